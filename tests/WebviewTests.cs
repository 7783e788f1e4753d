// Job 17: the Webview API (002_UnityEngine) hands its queued calls to the OpenHarmony web side
// (the stand-in in stubs/OpenHarmony) in queue order, only once the page has reported Loaded.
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
