using System;
using System.IO;

// Stand-in for Google Earth, the host program the main program opens KML/KMZ files in (GoogleEarth.exe,
// found through the registry). `GoogleEarth.exe FILE...` appends one line per file to opened.log next to
// itself: the time, the file, and whether it exists. `GoogleEarth.exe --register` writes the registry key
// the installer writes (HKCU\Software\Google\Google Earth\autoupdate, AppPath = this folder), so that
// Program.GoogleEarth_IsInstalled finds it; under Mono that registry is the files of ~/.mono/registry.
static class GoogleEarth
{
    static int Main(string[] args)
    {
        string sFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        if (args.Length == 1 && args[0] == "--register")
        {
            using (var oKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Google\Google Earth\autoupdate"))
                oKey.SetValue("AppPath", sFolder);
            Console.WriteLine(sFolder);
            return 0;
        }
        foreach (string sFile in args)
            File.AppendAllText(Path.Combine(sFolder, "opened.log"), DateTime.Now.ToString("s") + "\t" + sFile + "\t" + (File.Exists(sFile) ? "exists" : "missing") + Environment.NewLine);
        return 0;
    }
}
