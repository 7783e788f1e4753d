using System.Diagnostics;

// Runs the built program as a user does: its start, then a command script on standard input; returns what it prints.
public sealed class Run
{
    public string Out = "", Err = "";
    public string DataPath;

    public static Run Program(string script, string dataPath = null, bool mobile = false)
    {
        var run = new Run { DataPath = dataPath ?? Directory.CreateTempSubdirectory("nuclidemap").FullName };
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "NuclideMap.dll") + (mobile ? " --mobile" : ""))
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            WorkingDirectory = AppContext.BaseDirectory,
        };
        start.Environment["PERSISTENT_DATA_PATH"] = run.DataPath;
        using var p = Process.Start(start);
        var err = p.StandardError.ReadToEndAsync();
        var output = p.StandardOutput.ReadToEndAsync();
        p.StandardInput.Write(script.Replace("\r", "") + "\nquit\n");
        p.StandardInput.Close();
        if (!p.WaitForExit(180_000)) { p.Kill(true); throw new TimeoutException(script); }
        run.Out = output.Result;
        run.Err = err.Result;
        return run;
    }

    // The lines that `show` printed for objects of that name (indented or not).
    public IEnumerable<string> Lines(string name) =>
        Out.Split('\n').Where(l => l.TrimStart().StartsWith(name + " ") || l.TrimStart() == name);

    public string Line(string name) => Lines(name).FirstOrDefault() ?? throw new Xunit.Sdk.XunitException($"no line for {name} in:\n{Out}");
}
