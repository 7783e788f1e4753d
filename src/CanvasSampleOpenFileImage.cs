/*
 * When the attached button is clicked, opens a native single-file picker filtered to .png, turns
 * the first chosen path into a file URI and loads it in a coroutine as the RawImage texture.
 */
using SFB;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Button))]
public class CanvasSampleOpenFileImage : MonoBehaviour, IPointerDownHandler{
    public RawImage output;
    public void OnPointerDown(PointerEventData eventData)
    {
       
    }
    void Start() {
        var button = GetComponent<Button>();
        button.onClick.AddListener(OnClick);
    }

    private void OnClick() {
        var paths = StandaloneFileBrowser.OpenFilePanel("Title", "", ".png", false);
        // Multiselect is false, so only the first path is used; an empty result starts no load.
        if (paths.Length > 0) {  StartCoroutine(OutputRoutine(new System.Uri(paths[0]).AbsoluteUri)); }
    }

    private IEnumerator OutputRoutine(string url) {
        var loader = new UnityEngine.WWW(url);
        yield return loader;
        output.texture = loader.texture;
    }
}
