// Creates a Webview, sets its Url, evaluates a script and posts a message, and prints, step by
// step, what the OpenHarmony web side (the stand-in in stubs/OpenHarmony) received and the states
// it reported back to the view. Then: the same Url again, Delete, and a new view.
using System;
using System.Collections.Generic;
using UnityEngine.OpenHarmony;

static class Program
{
    private static int _printed;

    static void Main()
    {
        var fromPage = new List<string>();
        Webview.OnReceiveMessage += (type, data) => fromPage.Add($"OnReceiveMessage {type}: {data}");

        var webview = new Webview();
        Step($"new Webview() -> Index {webview.Index}");
        webview.Url = "https://example.org/";
        Step("Url = \"https://example.org/\"");
        webview.EvaluateJS("document.title");
        Step("EvaluateJS(\"document.title\")");
        OpenHarmonyWebSide.ProcessEvents();
        Step("the web side runs");

        Webview.PostMessageToJavaScript("greeting", "hello page");
        Step("PostMessageToJavaScript(\"greeting\", \"hello page\")");
        OpenHarmonyWebSide.SendMessageToCSharp("reply", "hello C#");
        OpenHarmonyWebSide.ProcessEvents();
        Step("the page sends a message to C#");
        foreach (string line in fromPage)
            Console.WriteLine("  " + line);

        webview.Url = "https://example.org/";
        OpenHarmonyWebSide.ProcessEvents();
        Step("Url = \"https://example.org/\" again");

        webview.Delete();
        OpenHarmonyWebSide.ProcessEvents();
        Step($"Delete() -> IsValid {webview.IsValid}");

        var second = new Webview();
        OpenHarmonyWebSide.ProcessEvents();
        Step($"new Webview() -> Index {second.Index}");
    }

    // Prints the step and what the web side received or reported since the previous step.
    private static void Step(string title)
    {
        Console.WriteLine(title);
        var received = OpenHarmonyWebSide.Received;
        if (_printed == received.Count)
            Console.WriteLine("  (nothing)");
        for (; _printed < received.Count; _printed++)
            Console.WriteLine("  " + received[_printed]);
    }
}
