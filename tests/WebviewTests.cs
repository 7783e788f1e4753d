// The Webview API (src/UnityEngine) hands its queued calls to the OpenHarmony web side
// (the stand-in in stubs/OpenHarmony) in queue order, only once the page has reported Loaded; the
// page's events reach the view's handlers, and a load the web side skips rolls the navigation back.
// Runs the example examples/WebviewExample as a separate process (Webview keeps its views in
// statics) and asserts on what it prints: each step, then what the web side received after it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public class WebviewTests
{
    private static readonly Lazy<string[]> Output = new(RunExample);

    [Fact]
    public void CallsReachTheWebSideInQueueOrderOnlyAfterLoaded()
    {
        Assert.Equal(new[] { "view 0 created (instance 1)" }, Step("new Webview() -> Index 0"));
        Assert.Equal(new[] { "(nothing)" }, Step("Url = \"https://example.org/\""));
        Assert.Equal(new[] { "(nothing)" }, Step("EvaluateJS(\"document.title\")"));
        Assert.Equal(new[]
        {
            "state Initialized (index 0, instance 1, navigation 0)",
            "state Loaded (index 0, instance 1, navigation 0)",
            "call RegisterJavaScriptProxy(0, \"WebviewUtils\", [\"RegisterCSharpMessageListener\", \"UnregisterCSharpMessageListener\", \"SendMessageToCSharp\"], [], \"\")",
            "call Reload(0)",
            "state Loaded (index 0, instance 1, navigation 1)",
            "call LoadUrl(0, \"https://example.org/\")",
            "state Loaded (index 0, instance 1, navigation 2)",
            "call EvaluateJS(0, \"document.title\")",
        }, Step("the web side runs"));
        Assert.Equal(new[] { "post message greeting: hello page" }, Step("PostMessageToJavaScript(\"greeting\", \"hello page\")"));
        Assert.Equal(new[] { "message to C# reply: hello C#", "OnReceiveMessage reply: hello C#" }, Step("the page sends a message to C#"));
    }

    [Fact]
    public void SameUrlStartsNoLoadAndDeleteFreesTheIndex()
    {
        Assert.Equal(new[] { "(nothing)" }, Step("Url = \"https://example.org/\" again"));
        Assert.Equal(new[] { "call DeleteJavaScriptRegister(0, \"WebviewUtils\")", "view 0 removed (instance 1)" }, Step("Delete() -> IsValid False"));
        Assert.Equal(new[] { "view 0 created (instance 2)", "state Initialized (index 0, instance 2, navigation 0)" },
            Step("new Webview() -> Index 0", 1).Take(2));
    }

    [Fact]
    public void PageEventsReachTheHandlersButNotThoseOfADeletedView()
    {
        Assert.Equal(new[]
        {
            "event Console (index 0, instance 1): console.log: page ready",
            "event Error (index 0, instance 1): ReferenceError: x is not defined",
            "event HttpError (index 0, instance 1): 404 https://example.org/logo.png",
            "OnConsole console.log: page ready",
            "OnError ReferenceError: x is not defined",
            "OnHttpError 404 https://example.org/logo.png",
        }, Step("the page raises Console, Error and HttpError"));
        Assert.Equal(new[]
        {
            "call DeleteJavaScriptRegister(0, \"WebviewUtils\")",
            "view 0 removed (instance 2)",
            "event Console (index 0, instance 2): console.log: too late",
        }, Step("the page raises Console, then Delete()"));
    }

    [Fact]
    public void FragmentOnlyLoadIsSkippedAndTheNavigationIdRollsBack()
    {
        // The load has navigation 3; the one before it, 2 (see the first test).
        Assert.Equal(new[] { "call LoadUrl(0, \"https://example.org/#part\")" }, Step("Url = \"https://example.org/#part\" -> navigation id 3"));
        Assert.Equal(new[] { "state NavigationSkipped (index 0, instance 1, navigation 3)" }, Step("the web side answers -> navigation id 2"));
        // Loaded again: the next call is not held back until a state arrives.
        Assert.Equal(new[] { "call EvaluateJS(0, \"location.hash\")" }, Step("EvaluateJS(\"location.hash\") -> state Loaded: the call goes out at once"));
    }

    // The indented lines under the n-th line equal to title.
    private static string[] Step(string title, int n = 0)
    {
        int at = Enumerable.Range(0, Output.Value.Length).Where(i => Output.Value[i] == title).ElementAt(n);
        return Output.Value.Skip(at + 1).TakeWhile(l => l.StartsWith("  ")).Select(l => l.Trim()).ToArray();
    }

    private static string[] RunExample()
    {
        string root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "examples", "WebviewExample", "WebviewExample.csproj")))
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        string project = Path.Combine(root, "examples", "WebviewExample");
        // Built with the tests (the test project references it); else built here.
        string configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;
        string dll = Path.Combine(project, "bin", configuration, "net10.0", "WebviewExample.dll");
        var start = File.Exists(dll) ? new ProcessStartInfo("dotnet", new[] { dll })
                                     : new ProcessStartInfo("dotnet", new[] { "run", "--project", project });
        start.RedirectStandardOutput = true;
        using var process = Process.Start(start);
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        return output.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
    }
}
