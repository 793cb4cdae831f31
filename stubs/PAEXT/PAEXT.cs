using System;
using System.IO;
using System.IO.Compression;

// Stand-in for the outside unzip tool the update helper runs as `PAEXT.EXE *.zip`: extracts every zip
// that matches each argument (a file name or pattern, in the current directory) into the current
// directory, overwriting files. Exit code 1 when nothing matched or a zip could not be read.
static class PAEXT
{
    static int Main(string[] args)
    {
        int found = 0, rc = 0;
        string here = Directory.GetCurrentDirectory();
        foreach (string arg in args)
            foreach (string zip in Directory.GetFiles(here, arg))
            {
                found++;
                try
                {
                    using (ZipArchive archive = ZipFile.OpenRead(zip))
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            string target = Path.GetFullPath(Path.Combine(here, entry.FullName));
                            if (!target.StartsWith(here + Path.DirectorySeparatorChar)) continue;
                            if (entry.Name.Length == 0) { Directory.CreateDirectory(target); continue; }
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            entry.ExtractToFile(target, true);
                        }
                }
                catch (Exception e) { Console.Error.WriteLine(zip + ": " + e.Message); rc = 1; }
            }
        return found == 0 ? 1 : rc;
    }
}
