using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Keyboards;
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

    /// <summary>
    /// A stand-in process a test starts (stubs/BRIRITOR.Devices, or another program): waits until
    /// its port answers and fails when it stops first; killed on Dispose.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public static readonly string Devices = Path.Combine(ProgramFolder.RepoRoot, "stubs", "BRIRITOR.Devices", "bin", "Debug", "net48", "BRIRITOR.Devices.exe");
        private readonly Process proceso;

        /// <summary>BRIRITOR.Devices with its arguments, on port.</summary>
        public StandIn(string args, int port) : this(port, "mono", "\"" + Devices + "\" " + args + " --port " + port) { }

        public StandIn(int port, string exe, string args)
        {
            proceso = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false });
            for (int i = 0; i < 300 && !proceso.HasExited && !Answers(port); i++) Thread.Sleep(100);
            Assert.False(proceso.HasExited, exe + " " + args + " stopped (is port " + port + " taken?)");
            if (!Answers(port)) { Dispose(); throw new TimeoutException(exe + " " + args + " does not answer on port " + port); }
        }

        public static bool Answers(int port)
        {
            try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return true; } }
            catch (SocketException) { return false; }
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose() { try { proceso.Kill(); proceso.WaitForExit(5000); } catch (InvalidOperationException) { } proceso.Dispose(); }
    }

    /// <summary>A screen's own fields and handlers, reached as its code reaches them (private ones included).</summary>
    public static class Pantalla
    {
        private const BindingFlags Todos = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Campo<T>(object o, string nombre)
        {
            Type t = o.GetType();
            while (t.GetField(nombre, Todos) == null) t = t.BaseType;
            return (T)t.GetField(nombre, Todos).GetValue(o);
        }

        public static object Llamar(object o, string metodo, params object[] args)
        {
            Type t = o.GetType();
            while (t.GetMethod(metodo, Todos) == null) t = t.BaseType;
            return t.GetMethod(metodo, Todos).Invoke(o, args);
        }

        /// <summary>Waits (up to 20 s) for the main window's welcome video to open, then (up to 10 s) for it to close: it runs its own window on its own thread beside the test's, and the two threads' windows share one X connection. Called after each main window is made.</summary>
        public static void EsperarBienvenida()
        {
            // The video closes on its own thread, which may change the list while it is read: then look again.
            Func<bool> abierta = () => { try { return Application.OpenForms.Cast<Form>().Any(f => f.Name == "frmBienvenidaVideo"); } catch (InvalidOperationException) { return true; } };
            // It opens on that thread too, maybe only after this is called: wait for it to open first.
            for (int i = 0; i < 400 && !abierta(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            for (int i = 0; i < 200 && abierta(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Answers the main window's dialogs as a user does: <paramref name="pantalla"/> fills the
        /// screens it knows (true when it took one), then the label's name where one is asked, yes
        /// to questions; other messages are closed.
        /// </summary>
        public static System.Windows.Forms.Timer Dialogos(string nombre, Func<Form, bool> pantalla = null)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Modal && f.Visible).ToList())
                {
                    if (pantalla != null && pantalla(f)) continue;
                    if (f is frmKeyboard) { ((frmKeyboard)f).valor = nombre; ((frmKeyboard)f).SalirYGuardar = true; }
                    if (f is frmMensajePreguntaSioNo) ((frmMensajePreguntaSioNo)f).RespuestaAfirmativa = true;
                    f.Close();
                }
            };
            t.Start();
            return t;
        }

        /// <summary>Types into a box as a user does: a key press (which a screen may listen for), then the text.</summary>
        public static void Escribir(Control caja, string texto)
        {
            Llamar(caja, "OnKeyPress", new KeyPressEventArgs(texto[0]));
            caja.Text = texto;
        }

        /// <summary>Calls a click handler (the pictures that act as the screens' buttons).</summary>
        public static object Click(object o, string handler)
        {
            return Llamar(o, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Posts to the window's own thread, as under the program's Application.Run (Mono's
        /// WindowsFormsSynchronizationContext, which each new control installs, posts to the
        /// first thread that used it, here another test's).
        /// </summary>
        public sealed class ContextoDeVentana : SynchronizationContext
        {
            private readonly Control ventana;
            public ContextoDeVentana(Control ventana) { this.ventana = ventana; ventana.CreateControl(); }
            public override void Post(SendOrPostCallback d, object state) { ventana.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { ventana.Invoke(d, state); }
        }
    }
}
