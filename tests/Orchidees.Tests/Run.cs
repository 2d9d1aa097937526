using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// The program keeps its data path and memo in static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the built program as a user would, on a fresh copy of example/, and reads what it wrote.
/// </summary>
internal static class Run
{
    private static readonly string Example = FindExample();

    /// <summary>
    /// A fresh copy of example/; the path ends with a separator, as the program wants.
    /// </summary>
    public static string Data()
    {
        string target = Path.Combine(Path.GetTempPath(), "orchidees-" + Guid.NewGuid().ToString("N"));
        foreach (string file in Directory.GetFiles(Example, "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(target, Path.GetRelativePath(Example, file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        return target + Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// Starts `dotnet Orchidees.dll args`, checks it exits 0 and gives what it printed.
    /// </summary>
    public static string Program(params string[] args) => Start(true, args);

    /// <summary>
    /// Starts the program the same way, checks it fails (an exit code other than 0) and gives what it printed.
    /// </summary>
    public static string Failing(params string[] args) => Start(false, args);

    /// <summary>
    /// Sets the layout (1 to 4) of the record sheets in the settings of a data folder.
    /// </summary>
    public static void Layout(string data, string layout)
    {
        string settings = data + "data/settings.xml";
        File.WriteAllText(settings, Regex.Replace(File.ReadAllText(settings), "<affichage>.</affichage>", "<affichage>" + layout + "</affichage>"));
    }

    private static string Start(bool succeeds, string[] args)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Orchidees.dll"));
        foreach (string arg in args)
        {
            start.ArgumentList.Add(arg);
        }
        using Process process = Process.Start(start);
        string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
        process.WaitForExit();
        Assert.True(process.ExitCode == 0 == succeeds, output);
        return output;
    }

    /// <summary>
    /// The text of an RTF file, its control words taken out and its \uN? characters decoded.
    /// </summary>
    public static string Text(string rtf)
    {
        string text = Regex.Replace(File.ReadAllText(rtf, Encoding.Latin1), @"\\u(\d+)\?", m => ((char)int.Parse(m.Groups[1].Value)).ToString());
        return Regex.Replace(text, @"\\[a-z]+-?\d* ?|[{}]", "");
    }

    /// <summary>
    /// Width and height in points of each PNG picture of an RTF file.
    /// </summary>
    public static (int, int)[] Pictures(string rtf)
    {
        return Regex.Matches(File.ReadAllText(rtf), @"\\pngblip\\picw\d+\\pich\d+\\picwgoal(\d+)\\pichgoal(\d+)")
            .Select(m => ((int)Math.Round(int.Parse(m.Groups[1].Value) / 20.0), (int)Math.Round(int.Parse(m.Groups[2].Value) / 20.0)))
            .ToArray();
    }

    private static string FindExample()
    {
        string folder = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(folder, "example", "data")))
        {
            folder = Path.GetDirectoryName(folder);
        }
        return Path.Combine(folder, "example");
    }
}
