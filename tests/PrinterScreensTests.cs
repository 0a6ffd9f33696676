using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using Xunit;

namespace BRIRITOR.Tests
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Part 001's printer screens, opened as FormMain opens them (Handle_SelectPrinter,
    /// Handle_FilePrint), against the printer stand-in (stubs/BRIRITOR.Devices) on a free port.
    /// The Aplink print also logs in to the printer's FTP, which Rebex.Net.Ftp.Connect(host) takes
    /// on the fixed port 21: the test uses the one running there, or starts stubs/ftp-standin.py.
    /// </summary>
    [Collection("Program")]
    public class PrinterScreensTests
    {
        private static readonly string Devices = Path.Combine(ProgramFolder.RepoRoot, "stubs", "BRIRITOR.Devices", "bin", "Debug", "net48", "BRIRITOR.Devices.exe");

        /// <summary>A stand-in process (printer, render, FTP); killed on Dispose.</summary>
        private sealed class StandIn : IDisposable
        {
            private readonly Process proceso;
            public readonly int Port;
            public readonly string Dir;

            public StandIn(string dir, int port, string exe, string args)
            {
                Dir = dir;
                Port = port;
                proceso = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false });
                for (int i = 0; i < 100 && !Answers(port); i++) Thread.Sleep(100);
            }

            public static StandIn Printer(string dir, string model)
            {
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                return new StandIn(dir, port, "mono", "\"" + Devices + "\" printer --dir \"" + dir + "\" --port " + port + " --model " + model);
            }

            public static bool Answers(int port)
            {
                try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return true; } }
                catch (SocketException) { return false; }
            }

            public void Dispose() { try { proceso.Kill(); } catch (InvalidOperationException) { } proceso.Dispose(); }
        }

        /// <summary>
        /// Makes the dialog and runs its ShowDialog(); once it is up, act runs on it. Modal messages
        /// (frmMensajeUnicoOk) that come up meanwhile, from its constructor on, are recorded as
        /// "title|body" and closed.
        /// </summary>
        private static List<string> ShowDialog<T>(Func<T> crear, Action<T> act, out T form) where T : Form
        {
            var mensajes = new List<string>();
            bool hecho = false;
            T f = null;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var m in Application.OpenForms.OfType<frmMensajeUnicoOk>().Where(f => f.Modal).ToList())
                {
                    mensajes.Add(Campo<Label>(m, "lblTitulo").Text + "|" + Campo<Label>(m, "lblCuerpo").Text);
                    m.Close();
                }
                if (!hecho && f != null && f.Visible)
                {
                    hecho = true;
                    act(f);
                }
            };
            timer.Start();
            form = f = crear();
            f.ShowDialog();
            timer.Dispose();
            return mensajes;
        }

        private static T Campo<T>(object o, string nombre)
        {
            return (T)o.GetType().GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Calls a screen's own click handler (the pictures that act as its buttons).</summary>
        private static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The controller as FormMain makes it, on the printer of printers.xml at the stand-in's port.</summary>
        private static ctrlPrincipal Controlador(int port)
        {
            var ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.Aplink, ProgramFolder.AppName);
            PrinterList lista = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName);
            lista.listPrinters[0].PRINTER_PORT = port;
            var escritura = new LecturaEscriturArchivoPrintersXML();
            escritura.setListaDeImpresoras(lista.listPrinters);
            escritura.Save(ProgramFolder.AppName);
            ctrl.machine = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName).listPrinters[0];
            // FormMain hands the dongle's details on; the dongle stand-in finds no key (Lite).
            var dongle = new BRIRITOR.Util.Dongle();
            dongle.Watch();
            ctrl.setDongle(dongle.Info.HID.ToString(), dongle.Info.License.ToString(), dongle.Info.SerialNumber.ToString(), dongle.Info.Software.ToString(), dongle.Info.Version.ToString());
            return ctrl;
        }

        [Fact]
        public void NewPrinter_IsSavedToPrintersXml_AndListedBySelectExisting()
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador(9900);
                PrinterList lista = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName);
                // Handle_SelectPrinter -> frmSelectExistingPrinter -> its "new printer" picture -> frmNewPrinter.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var nueva = Application.OpenForms.OfType<frmNewPrinter>().FirstOrDefault(f => f.Visible);
                    if (nueva == null) return;
                    timer.Stop();
                    Campo<TextBox>(nueva, "txtNamePrinter").Text = "Line 2";
                    Campo<TextBox>(nueva, "txtIPAdress").Text = "127.0.0.1";
                    Campo<TextBox>(nueva, "txtPortAdress").Text = "9911";
                    Click(nueva, "picAccept_Click");
                };
                frmSelectExistingPrinter seleccion;
                ShowDialog(() => new frmSelectExistingPrinter(ctrl, lista, new System.Collections.ArrayList(), false),
                    f => { timer.Start(); Click(f, "picNewPrinter_Click"); }, out seleccion);
                timer.Dispose();

                Assert.True(seleccion.SalirYGuardar);
                Printer guardada = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName).listPrinters.Single(p => p.PRINTER_NAME == "Line 2");
                Assert.Equal(9911, guardada.PRINTER_PORT);
                Assert.Equal(2, guardada.ID);
                Assert.Equal("Line 2", ctrl.machine.PRINTER_NAME);

                var otra = new frmSelectExistingPrinter(ctrl, new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName), null, false);
                var textos = Campo<ListView>(otra, "lstPrinters").Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(x => x.Text).ToList();
                otra.Dispose();
                Assert.Contains("Line 1", textos);
                Assert.Contains("Line 2", textos);
            }
        }

        [Fact]
        public void LitePrint_SendsTheOpenLabelToTheAplinkPrinter_AndReportsItsAnswer()
        {
            using (var carpeta = new ProgramFolder())
            using (var impresora = StandIn.Printer(Path.Combine(carpeta.Root, "printer"), "aplink"))
            using (var ftp = StandIn.Answers(21) ? null : new StandIn(impresora.Dir, 21, "/usr/bin/python3",
                "\"" + Path.Combine(ProgramFolder.RepoRoot, "stubs", "ftp-standin.py") + "\" --host 127.0.0.1 --port 21 --root \"" + impresora.Dir
                + "\" --users \"" + Path.Combine(ProgramFolder.RepoRoot, "stubs", "data", "ftp-users.txt") + "\""))
            {
                var ctrl = Controlador(impresora.Port);
                ctrl.getColeccionDeObjetos().Add(1, new TextLiteralAplink
                {
                    Name = "Lote", text = "LOTE 42", fuente = "Arial", tamano = 12, PositionX = 10, PositionY = 5, Printable = "Yes",
                    Color = System.Drawing.Color.Black, negrita = "No", cursiva = "No", subrayado = "No", inverso = "No",
                }, null);
                // Handle_FilePrint, Lite (no dongle), Aplink: frmPrint on the list of printers.xml.
                string nombre = "Etiqueta" + Guid.NewGuid().ToString("N").Substring(0, 6);
                frmPrint dialogo;
                List<string> mensajes = ShowDialog(() => new frmPrint(ctrl, new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName), Path.Combine("C:\\BRIRITOR\\FORMAT", nombre), "Aplink", true),
                    f => Click(f, "picAccept_Click"), out dialogo);

                Assert.Equal(new[] { ctrl.Traductor("Frm_Print_TIT_OK") + "|" + ctrl.Traductor("Frm_Print_BODY_OK") }, mensajes);
                Assert.Contains(nombre + ".ubf", Directory.GetFiles(Path.Combine(impresora.Dir, "FORMAT")).Select(Path.GetFileName));
            }
        }
    }
}
