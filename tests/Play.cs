using System;
using System.Diagnostics;
using System.IO;
using System.Text;

/// <summary>Runs the example program in a folder of the test's own, so that every run starts
/// fresh, as a new Play does.</summary>
static class Play
{
    public const string Header = "番号,色,X座標,Y座標,Z座標,角度,サイズ,幅,縦横";

    /// <summary>Four rows: categories 0, 3, 11 and 5; angles 0, 30, 180; the last is vertical.</summary>
    public const string Rows = Header + "\n0,東京,120,5,-80,0,60,-25,0\n3,富士山,40,9,-120,30,50,-20,0\n" +
        "11,大阪,-260,5,-200,180,40,-25,0\n5,日本海,-300,2,250,0,80,-25,1\n";

    /// <summary>What the program printed: [0] at the start, [i] after command i.</summary>
    public static string[] Steps(params string[] commands) => Steps(Rows, out _, commands);

    /// <summary>csv null leaves the folder without positiondata.csv.</summary>
    public static string[] Steps(string csv, out string folder, params string[] commands) =>
        Steps(null, csv, out folder, commands);

    /// <summary>lang, where given, is the system's language and culture, as LANG sets it.</summary>
    public static string[] Steps(string lang, string csv, out string folder, params string[] commands)
    {
        folder = Path.Combine(Path.GetTempPath(), "map-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        if (csv != null) File.WriteAllText(Path.Combine(folder, "positiondata.csv"), csv);
        string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example.exe");
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + program + "\"")
        {
            WorkingDirectory = folder,
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardOutputEncoding = Encoding.UTF8,
        };
        if (lang != null) start.EnvironmentVariables["LANG"] = lang;
        using (Process p = Process.Start(start))
        {
            StreamWriter input = new StreamWriter(p.StandardInput.BaseStream, new UTF8Encoding(false));
            foreach (string c in commands) input.WriteLine(c);
            input.Close();
            string output = p.StandardOutput.ReadToEnd().Replace("\r\n", "\n");
            p.WaitForExit();
            string[] steps = ("\n" + output).Split(new[] { "\n> " }, StringSplitOptions.None);
            if (steps.Length != commands.Length + 1) throw new Exception("the program stopped early:\n" + output);
            return steps;
        }
    }
}
