using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace BRIRITOR.Tests
{
    /// <summary>
    /// Tests that run the program's own classes share the working folder and the per-user folder
    /// the code computes, so they run one at a time.
    /// </summary>
    [CollectionDefinition("Program", DisableParallelization = true)]
    public class ProgramCollection { }

    /// <summary>
    /// A working folder laid out as the start command lays it (start.sh): the C:\BRIRITOR folders
    /// under both spellings (mono-paths.sh), the current directory there, and a per-user folder
    /// (ApplicationData two levels down, as the code climbs it) holding printers.xml and
    /// Configuration.xml from stubs/data when asked.
    /// </summary>
    public sealed class ProgramFolder : IDisposable
    {
        public const string AppName = "BRIRITOR.Editor.Interface.Desktop";
        public static readonly string RepoRoot = FindRepoRoot();
        public readonly string Root = Path.Combine(Path.GetTempPath(), "briritor_" + Guid.NewGuid().ToString("N"));
        public readonly string Profile;
        private readonly string oldCurrent = Environment.CurrentDirectory;
        private readonly string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public ProgramFolder(bool withPrinters = true)
        {
            string roaming = Path.Combine(Root, "home", "AppData", "Roaming");
            Directory.CreateDirectory(roaming);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", roaming);
            Profile = Directory.GetParent(Directory.GetParent(roaming).FullName).FullName;
            if (Environment.OSVersion.Version.Major < 6) Profile = Directory.GetParent(roaming).FullName;
            Profile = Path.Combine(Profile, AppName);
            Directory.CreateDirectory(Profile);
            if (withPrinters)
            {
                File.Copy(Path.Combine(RepoRoot, "stubs", "data", "printers.xml"), Path.Combine(Profile, "printers.xml"));
                File.Copy(Path.Combine(RepoRoot, "stubs", "data", "Configuration.xml"), Path.Combine(Profile, "Configuration.xml"));
            }
            Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(RepoRoot, "mono-paths.sh") + "\" \"" + Root + "\"") { UseShellExecute = false }).WaitForExit();
            Environment.CurrentDirectory = Root;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldCurrent;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        private static string FindRepoRoot()
        {
            string d = Path.GetDirectoryName(typeof(ProgramFolder).Assembly.Location);
            while (d != null && !File.Exists(Path.Combine(d, "BRIRITOR.slnx"))) d = Path.GetDirectoryName(d);
            return d;
        }
    }
}
