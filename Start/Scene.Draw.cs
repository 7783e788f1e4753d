using UnityEngine;

static partial class Scene
{
    static void BuildDraw()
    {
    }
}
