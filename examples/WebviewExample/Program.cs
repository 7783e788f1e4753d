// Creates a Webview, sets its Url, evaluates a script and posts a message, and prints, step by
// step, what the OpenHarmony web side (the stand-in in stubs/OpenHarmony) received and the states
// it reported back to the view. Then: the page raises the view's events (Console, Error, HttpError),
// the same Url again, the Url with only '#part' added (the web side answers NavigationSkipped, the
// view's navigation id goes back to the previous one and, Loaded, it runs the next call at once),
// Delete, a new view, and an event the page raised just before that view was deleted (dropped).
using System;
using System.Collections.Generic;
using UnityEngine.OpenHarmony;

static class Program
{
    private static int _printed;
    // What the page's messages and the view's events gave C#, in the order they arrived.
    private static readonly List<string> _fromPage = new();

    static void Main()
    {
        Webview.OnReceiveMessage += (type, data) => _fromPage.Add($"OnReceiveMessage {type}: {data}");

        var webview = new Webview();
        Listen(webview);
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

        OpenHarmonyWebSide.RaiseEvent(webview.Index, "Console", "console.log: page ready");
        OpenHarmonyWebSide.RaiseEvent(webview.Index, "Error", "ReferenceError: x is not defined");
        OpenHarmonyWebSide.RaiseEvent(webview.Index, "HttpError", "404 https://example.org/logo.png");
        OpenHarmonyWebSide.ProcessEvents();
        Step("the page raises Console, Error and HttpError");

        webview.Url = "https://example.org/";
        OpenHarmonyWebSide.ProcessEvents();
        Step("Url = \"https://example.org/\" again");

        webview.Url = "https://example.org/#part";
        Step($"Url = \"https://example.org/#part\" -> navigation id {OpenHarmonyWebSide.NavigationId(webview.Index)}");
        OpenHarmonyWebSide.ProcessEvents();
        Step($"the web side answers -> navigation id {OpenHarmonyWebSide.NavigationId(webview.Index)}");
        webview.EvaluateJS("location.hash");
        Step("EvaluateJS(\"location.hash\") -> state Loaded: the call goes out at once");

        webview.Delete();
        OpenHarmonyWebSide.ProcessEvents();
        Step($"Delete() -> IsValid {webview.IsValid}");

        var second = new Webview();
        OpenHarmonyWebSide.ProcessEvents();
        Step($"new Webview() -> Index {second.Index}");

        Listen(second);
        OpenHarmonyWebSide.RaiseEvent(second.Index, "Console", "console.log: too late");
        second.Delete();
        OpenHarmonyWebSide.ProcessEvents();
        Step("the page raises Console, then Delete()");
    }

    private static void Listen(Webview view)
    {
        view.OnConsole += message => _fromPage.Add("OnConsole " + message);
        view.OnError += message => _fromPage.Add("OnError " + message);
        view.OnHttpError += message => _fromPage.Add("OnHttpError " + message);
    }

    // Prints the step, what the web side received or reported since the previous step, and what
    // that gave C#.
    private static void Step(string title)
    {
        Console.WriteLine(title);
        var received = OpenHarmonyWebSide.Received;
        if (_printed == received.Count)
            Console.WriteLine("  (nothing)");
        for (; _printed < received.Count; _printed++)
            Console.WriteLine("  " + received[_printed]);
        foreach (string line in _fromPage)
            Console.WriteLine("  " + line);
        _fromPage.Clear();
    }
}
