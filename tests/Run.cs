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

    // The cell of a ground state (A, Z): cells are made in the order of the ground-state rows (A > 0, level 0) of AME_TXT.
    public static string Cell(int a, int z)
    {
        int k = 0;
        foreach (var l in File.ReadLines(Path.Combine(AppContext.BaseDirectory, "Data", "AME_TXT.txt")))
        {
            if (l.Length < 8 || !int.TryParse(l.Substring(0, 3), out int la) || la <= 0 || l[7] != '0') continue;
            if (la == a && int.Parse(l.Substring(4, 3)) == z) return $"NuclideMap/Square(Clone)[{k}]";
            k++;
        }
        throw new Exception($"no ground state {a},{z} in Data");
    }
}
