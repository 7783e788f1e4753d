/*
 * A custom UI Graphic that builds its mesh from the points passed to SetNuclideData. Each visible
 * point becomes a filled square, or, for an isomer with one level, a half-side square in the
 * lower-left corner. Any point with a nonzero error bar also gets a thin vertical bar in the same
 * colour. SetNuclideData marks the vertices dirty, and Unity's UI then calls OnPopulateMesh, which
 * clears the mesh and rebuilds it from the whole list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class NuclideMapGraphic : Graphic
{
    // 存储所有数据点
    private List<NuclidePoint> points = new List<NuclidePoint>();

    // 单个节点的数据结构
    public struct NuclidePoint
    {
        public Vector2 pos;     // 节点中心位置
        public Color color;     // 节点颜色
        public float size;      // 方格边长
        public float errorBar;
        public bool is_Isomer;
        public int Isomer_Levels;
    }

    // 动态更新数据
    public void SetNuclideData(List<NuclidePoint> data)
    {
        // Only a reference to the list is stored, so later changes the caller makes to it are
        // drawn only after another dirty mark.
        points = data;
        SetVerticesDirty(); // 标记需要重绘
    }


    // 绘制主逻辑
    protected override void OnPopulateMesh(VertexHelper vh)
    {
        Debug.Log("OnPopulateMesh called, points count=" + (points?.Count ?? -1));
        vh.Clear(); // 清空原有顶点
        // A null list leaves the mesh empty because vh was already cleared. Points with alpha
        // under 0.02 are skipped entirely, error bar included.
        if (points == null)
            return;
        // 遍历所有数据点
        foreach (var p in points)
        {
            // 创建局部副本避免闭包问题
            var localPoint = p;
            // 跳过非常透明的颜色
            if (localPoint.color.a < 0.02f)
                continue;

            // 绘制方格
            if(localPoint.is_Isomer==true)
            {
                // An isomer point whose Isomer_Levels is not 1 gets no square, but its error bar
                // is still drawn.
                if (localPoint.Isomer_Levels == 1)
                {
                    AddIsomer_Square(localPoint.pos, localPoint.size, localPoint.color, vh);
                }
            }
            else { AddSquare(localPoint.pos, localPoint.size, localPoint.color, vh); }
            


            // 绘制误差线（仅中心）
            if (localPoint.errorBar > 0.001f)
            {
                // The bar spans errorBar above and below the centre. With pos.y 10 and errorBar 2
                // it runs from y 8 to y 12, drawn as a strip 0.4 wide (width 1 × 0.2 on each side
                // in AddLine).
                Vector2 top = new Vector2(localPoint.pos.x, localPoint.pos.y + localPoint.errorBar);
                Vector2 bottom = new Vector2(localPoint.pos.x, localPoint.pos.y - localPoint.errorBar);
                AddLine(bottom, top, 1f, localPoint.color, vh);
            }
        }
    }

    // 绘制方格（四边形）
    private void AddSquare(Vector2 center, float size, Color clr, VertexHelper vh)
    {
        // Drawing at 98% leaves a gap between cells whose centres are size apart. For size 10,
        // half is 4.9, giving a 9.8 square and a 0.2 space between neighbours.
        float half = size * 0.5f*0.98f;
        int base0 = vh.currentVertCount; // 记录起始顶点索引
        // 添加顶点
        vh.AddVert(new Vector3(center.x - half, center.y - half, 0), clr, Vector2.zero); // 左下
        vh.AddVert(new Vector3(center.x - half, center.y + half, 0), clr, Vector2.zero); // 左上
        vh.AddVert(new Vector3(center.x + half, center.y + half, 0), clr, Vector2.zero); // 右上
        vh.AddVert(new Vector3(center.x + half, center.y - half, 0), clr, Vector2.zero); // 右下

        // The two triangles share the diagonal from corner 0 to corner 2, covering the quad listed
        // as bottom-left, top-left, top-right, bottom-right.
        vh.AddTriangle(base0, base0 + 1, base0 + 2);
        vh.AddTriangle(base0, base0 + 2, base0 + 3);
    }

    private void AddIsomer_Square(Vector2 center, float size, Color clr, VertexHelper vh)
    {
        // The half-size is halved, then the centre moves down and left by that same amount. For
        // size 10, half is 2.45 and the centre shifts by 2.45 on each axis, so the corners run
        // from −4.9 to 0 relative to the old centre, filling the lower-left quarter of a normal
        // square.
        float half = size * 0.5f * 0.98f  *0.5f;
        center.x= center.x - 0.5f*size * 0.5f * 0.98F;
        center.y = center.y - 0.5f* size * 0.5f * 0.98f;
        int base0 = vh.currentVertCount; // 记录起始顶点索引
        // 添加顶点
        vh.AddVert(new Vector3(center.x - half, center.y - half, 0), clr, Vector2.zero); // 左下
        vh.AddVert(new Vector3(center.x - half, center.y + half, 0), clr, Vector2.zero); // 左上
        vh.AddVert(new Vector3(center.x + half, center.y + half, 0), clr, Vector2.zero); // 右上
        vh.AddVert(new Vector3(center.x + half, center.y - half, 0), clr, Vector2.zero); // 右下

        vh.AddTriangle(base0, base0 + 1, base0 + 2);
        vh.AddTriangle(base0, base0 + 2, base0 + 3);
    }

    private void AddTriangle(Vector2 center, float size, Color clr, VertexHelper vh)
    {
        // 计算三边尺寸（保持与方形相同的外接圆半径）
        float a = size / Mathf.Sqrt(3); // 等边三角形边长公式
        float b = size;                 // 水平方向的宽度

        int base0 = vh.currentVertCount; // 记录起始顶点索引

        // 添加三个顶点（按逆时针顺序）
        vh.AddVert(new Vector3(center.x, center.y + a, 0), clr, Vector2.zero); // 顶部顶点
        // The base corners lie a/2 below the centre and size/2 to each side. For size 10, a ≈
        // 5.77, so the top is at +5.77 and the base at −2.89, which gives an equilateral triangle
        // of side 10.
        vh.AddVert(new Vector3(center.x - b * 0.5f, center.y - a * 0.5f, 0), clr, Vector2.zero); // 左下顶点
        vh.AddVert(new Vector3(center.x + b * 0.5f, center.y - a * 0.5f, 0), clr, Vector2.zero); // 右下顶点

        // 添加三角形面（需要按顺序连接顶点）
        vh.AddTriangle(base0, base0 + 1, base0 + 2);
    }

    // 绘制线段（误差线）
    private void AddLine(Vector2 from, Vector2 to, float width, Color clr, VertexHelper vh)
    {
        // 计算垂直方向向量
        Vector2 dir = (to - from).normalized;
        // perp is the unit normal of the segment times width × 0.2, and each end is offset by
        // ±perp. A zero-length segment normalizes to zero, so it would give a quad with no area.
        Vector2 perp = new Vector2(-dir.y, dir.x) * width * 0.2f;

        int base0 = vh.currentVertCount;

        // 添加矩形顶点（实际上是线段）
        vh.AddVert(new Vector3(from.x - perp.x, from.y - perp.y, 0), clr, Vector2.zero);
        vh.AddVert(new Vector3(from.x + perp.x, from.y + perp.y, 0), clr, Vector2.zero);
        vh.AddVert(new Vector3(to.x + perp.x, to.y + perp.y, 0), clr, Vector2.zero);
        vh.AddVert(new Vector3(to.x - perp.x, to.y - perp.y, 0), clr, Vector2.zero);
        
        // 连接顶点
        vh.AddTriangle(base0, base0 + 1, base0 + 2);
        vh.AddTriangle(base0, base0 + 2, base0 + 3);
    }
}
