using System;
using System.Diagnostics;
using System.IO;
using System.Text;

/// <summary>Runs the example program in a folder of the test's own, as a new Play, and returns
/// what it prints.</summary>
static class Play
{
    public static readonly string Header = "番号,色,X座標,Y座標,Z座標,角度,サイズ,幅,縦横";

    public static string Run(string csv, params string[] commands) => Run(csv, out _, commands);

    /// <summary>csv null leaves the folder without positiondata.csv.</summary>
    public static string Run(string csv, out string folder, params string[] commands)
    {
        folder = Path.Combine(Path.GetTempPath(), "map-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        if (csv != null) File.WriteAllText(Path.Combine(folder, "positiondata.csv"), csv);
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe") + "\"")
        {
            WorkingDirectory = folder,
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardOutputEncoding = Encoding.UTF8,
        };
        using (Process p = Process.Start(start))
        {
            StreamWriter input = new StreamWriter(p.StandardInput.BaseStream, new UTF8Encoding(false));
            foreach (string c in commands) input.WriteLine(c);
            input.Close();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }
}
