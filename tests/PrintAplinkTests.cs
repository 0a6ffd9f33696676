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
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using Xunit;
using static BRIRITOR.Tests.Pantalla;

namespace BRIRITOR.Tests
{
    /// <summary>
    /// The Lite print job for an Aplink printer, as FormMain runs it (Handle_FilePrint without a
    /// dongle: frmPrint on the printers of printers.xml), against the printer stand-in
    /// (stubs/BRIRITOR.Devices) on a free port and the printer's FTP (stubs/ftp-standin.py) on
    /// port 21, which Rebex.Net.Ftp.Connect(host) hard-codes; both are started and killed here.
    /// </summary>
    [Collection("Program")]
    public class PrintAplinkTests
    {
        /// <summary>
        /// One printer port for the class: 004's EscrituraConvertirUbYEnviarMRXCE.Instance keeps the
        /// first printer it meets for the same IP, port included.
        /// </summary>
        private static readonly int Puerto = StandIn.FreePort();

        [Fact]
        public void LitePrint_SendsTheOpenLabelToTheAplinkPrinter_AndReportsSuccess()
        {
            ConImpresoraAplink((dir, ctrl) =>
            {
                var dongle = new BRIRITOR.Util.Dongle();
                dongle.Watch();
                ctrl.setDongle(dongle.Info.HID.ToString(), dongle.Info.License.ToString(), dongle.Info.SerialNumber.ToString(), dongle.Info.Software.ToString(), dongle.Info.Version.ToString());
                string nombre = Etiqueta(ctrl);

                // The dialog runs on its own thread so that a hang fails the test instead of the run.
                var mensajes = new List<string>();
                Exception error = null;
                var hilo = new Thread(() =>
                {
                    try
                    {
                        var dialogo = new frmPrint(ctrl, new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName), Path.Combine("C:\\BRIRITOR\\FORMAT", nombre), "Aplink", true);
                        bool aceptado = false;
                        var timer = new System.Windows.Forms.Timer { Interval = 200 };
                        timer.Tick += (s, e) =>
                        {
                            foreach (var m in Application.OpenForms.OfType<frmMensajeUnicoOk>().Where(f => f.Modal).ToList())
                            {
                                mensajes.Add(Campo<Label>(m, "lblTitulo").Text + "|" + Campo<Label>(m, "lblCuerpo").Text);
                                m.Close();
                            }
                            if (!aceptado && dialogo.Visible)
                            {
                                aceptado = true;
                                // Posted, not run inside this tick: Mono does not fire a timer again while its
                                // tick runs, so the messages the click opens could not be closed from here.
                                dialogo.BeginInvoke(new Action(() => Click(dialogo, "picAccept_Click")));
                            }
                        };
                        timer.Start();
                        dialogo.ShowDialog();
                        timer.Dispose();
                    }
                    catch (Exception ex) { error = ex; }
                }) { IsBackground = true };
                hilo.SetApartmentState(ApartmentState.STA);
                hilo.Start();
                Assert.True(hilo.Join(TimeSpan.FromSeconds(60)), "the Lite print dialog did not finish within 60 s");
                Assert.Null(error);

                SeImprimio(dir, nombre, ctrl, mensajes);
            });
        }

        /// <summary>
        /// The Lite print dialog on a saved printer that printers.xml no longer lists (renamed
        /// there): no printer is chosen, so Accept is not offered until one is.
        /// </summary>
        [Fact]
        public void LitePrint_SavedPrinterNotInTheList_OffersNoAccept()
        {
            ConImpresoraAplink((dir, ctrl) =>
            {
                ctrl.machine.PRINTER_NAME = "Line 2";
                using (var dialogo = new frmPrint(ctrl, new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName), Path.Combine("C:\\BRIRITOR\\FORMAT", "Label1"), "Aplink", true))
                {
                    dialogo.Show();
                    Assert.Null(Campo<ComboBox>(dialogo, "cmbPrinter").SelectedItem);
                    Assert.False(Campo<PictureBox>(dialogo, "picAccept").Visible);
                }
            });
        }

        /// <summary>
        /// The Pro print screen (frmPrintFormat), opened directly as FormMain opens it behind the
        /// dongle check once the label is saved: the printer grid fills, Accept shows, and the
        /// saved format reaches the printer, which prints it.
        /// </summary>
        [Fact]
        public void ProPrint_ShowsThePrinter_AndSendsTheSavedLabelToTheAplinkPrinter()
        {
            ConImpresoraAplink((dir, ctrl) =>
            {
                string nombre = Etiqueta(ctrl);
                // FormMain saves the label (Handle_SaveLabel) before the screen opens.
                Assert.True(ctrl.GuardarUbf(nombre + ".ubf", ctrl.canvasWidth, 12.7, "Aplink", true, ctrl.machine, true, false));

                var mensajes = new List<string>();
                var dialogo = new frmPrintFormat(ctrl, nombre, "Aplink", true);
                // The screen's workers report to its thread, as under the program's Application.Run.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new ContextoDeVentana(dialogo));
                bool aceptado = false;
                var inicio = DateTime.Now;
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (var m in Application.OpenForms.OfType<frmMensajeUnicoOk>().Where(f => f.Modal).ToList())
                    {
                        mensajes.Add(Campo<Label>(m, "lblTitulo").Text + "|" + Campo<Label>(m, "lblCuerpo").Text);
                        m.Close();
                    }
                    if (!aceptado && DateTime.Now - inicio > TimeSpan.FromSeconds(60))
                        dialogo.Close();
                    // Accept shows once the printer grid and the format list are filled.
                    else if (!aceptado && Campo<PictureBox>(dialogo, "picAccept").Visible)
                    {
                        aceptado = true;
                        dialogo.BeginInvoke(new Action(() => Click(dialogo, "picAccept_Click")));
                    }
                };
                timer.Start();
                try { dialogo.ShowDialog(); }
                finally
                {
                    timer.Dispose();
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                    SynchronizationContext.SetSynchronizationContext(null);
                }
                Assert.True(aceptado, "the Pro print screen showed no Accept within 60 s");

                SeImprimio(dir, nombre, ctrl, mensajes);
            });
        }

        /// <summary>
        /// A saved label with no .ubc of its own reaches the printer with the printer's height, from
        /// the older (v2) converter and the current one.
        /// </summary>
        [Fact]
        public void LabelWithoutItsUbc_IsSentWithThePrintersHeight()
        {
            ConImpresoraAplink((dir, ctrl) =>
            {
                string nombre = Etiqueta(ctrl);
                Assert.True(ctrl.GuardarUbf(nombre + ".ubf", ctrl.canvasWidth, 12.7, "Aplink", true, ctrl.machine, true, false));
                File.Delete("C:/BRIRITOR/CONFIGURATION/" + nombre + ".ubc");
                ctrl.machine.PMAQUINA.HEIGHT = "143.6"; // an MRX140's
                // The v2 converter keeps the first printer it meets for an IP: one of another IP first, so that it takes this one.
                EscrituraConvertirUbYEnviarMRXCE.Instance(ctrl, new BRIRITOR.Editor.Domain.Base_Objects.Printer { PRINTER_IP = "0.0.0.0" });
                foreach (int version in new[] { 2, 3 })
                {
                    Assert.True(FachadaAplink.getControlConvertirUbYEnviarMRXCE(ctrl, ctrl.machine, version).ConvertirYENviarFichero("C:/BRIRITOR/FORMAT/" + nombre + ".ubf", null, out bool enviado, false));
                    Assert.Contains("<HEIGHT>143.6</HEIGHT>", File.ReadAllText(Path.Combine(dir, "FORMAT", nombre + ".ubf")));
                }
            });
        }

        /// <summary>
        /// Runs a test with the printer stand-in and its FTP started and FormMain's controller on the
        /// printer of printers.xml, pointed at the stand-in's port (the stand-in's folder passed on).
        /// </summary>
        private static void ConImpresoraAplink(Action<string, ctrlPrincipal> prueba)
        {
            using (var carpeta = new ProgramFolder())
            {
                string dir = Path.Combine(carpeta.Root, "printer");
                string stubs = Path.Combine(ProgramFolder.RepoRoot, "stubs");
                using (new StandIn("printer --dir \"" + dir + "\" --model aplink", Puerto))
                using (new StandIn(21, "/usr/bin/python3", "\"" + Path.Combine(stubs, "ftp-standin.py") + "\" --host 127.0.0.1 --port 21 --root \"" + dir + "\" --users \"" + Path.Combine(stubs, "data", "ftp-users.txt") + "\""))
                {
                    // FormMain's controller on the printer of printers.xml, pointed at the stand-in's port.
                    var escritura = new LecturaEscriturArchivoPrintersXML();
                    PrinterList lista = escritura.Load(ProgramFolder.AppName);
                    lista.listPrinters[0].PRINTER_PORT = Puerto;
                    escritura.setListaDeImpresoras(lista.listPrinters);
                    escritura.Save(ProgramFolder.AppName);
                    var ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.Aplink, ProgramFolder.AppName);
                    ctrl.machine = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName).listPrinters[0];
                    ctrl.machine.PMAQUINA.TYPE = ctrl.machine.PRINTER_TYPE.ToString(); // as FormMain fills it when printers.xml names no type
                    prueba(dir, ctrl);
                }
            }
        }

        /// <summary>
        /// A fixed text and a barcode placed on the canvas (rendered as the program renders it);
        /// returns a new label name.
        /// </summary>
        private static string Etiqueta(ctrlPrincipal ctrl)
        {
            var texto = (TextLiteralAplink)ctrl.CrearObjetoFixedText();
            texto.text = "LOTE 42"; texto.fuente = "DejaVu Sans"; texto.tamano = 12; texto.PositionX = 10; texto.PositionY = 5;
            texto.Printable = "Yes"; texto.Color = System.Drawing.Color.Black; texto.negrita = "No"; texto.cursiva = "No"; texto.subrayado = "No"; texto.inverso = "No";
            var codigo = Codigo();
            using (var lienzo = new System.Drawing.Bitmap(10, 10))
            using (var g = System.Drawing.Graphics.FromImage(lienzo))
                ctrl.addListObjectLista(new List<BaseObject> { texto, codigo }, g);
            return "Etiqueta" + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>
        /// The print reported success, and the printer holds the label and prints it.
        /// </summary>
        private static void SeImprimio(string dir, string nombre, ctrlPrincipal ctrl, List<string> mensajes)
        {
            Assert.Equal(new[] { ctrl.Traductor("Frm_Print_TIT_OK") + "|" + ctrl.Traductor("Frm_Print_BODY_OK") }, mensajes);
            Assert.Contains(nombre + ".ubf", Directory.GetFiles(Path.Combine(dir, "FORMAT")).Select(Path.GetFileName));
            // The printer holds the text and the barcode, the barcode as its image.
            string recibido = File.ReadAllText(Path.Combine(dir, "FORMAT", nombre + ".ubf"));
            Assert.Contains("<TEXTO_FIJO>LOTE 42</TEXTO_FIJO>", recibido);
            Assert.Matches("<CLASE_CAMPO>03</CLASE_CAMPO>.*<DATOS_GRAFICO>[A-Za-z0-9+/=]+</DATOS_GRAFICO>", recibido);
            var impresora = new BRIRITOR.Aplink.API.Printer { IpAddress = "127.0.0.1", TcpPort = Puerto, Encoding = ctrl.configuracion.getEncoding(), Timeout = 5000 };
            Assert.Equal(BRIRITOR.Aplink.API.Commands.GetStatusAnswer.PrinterStatus.Printing, new BRIRITOR.Aplink.API.Commands.GetStatus().Send(impresora, 0).Status);
        }

        /// <summary>
        /// A fixed Code 128 barcode as the properties dialog leaves it (Handle_AddBarcode, Fixed data,
        /// "send as fixed image" on, as the dialog forces it for the GS1 DataBar and composite codes).
        /// </summary>
        private static BarcodeFormulaAplink Codigo()
        {
            return new BarcodeFormulaAplink
            {
                code = "12345678", Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128, BarWidth = 1, BarHeight = 8,
                tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo, fuente = "DejaVu Sans", tamano = 10, PositionX = 10, PositionY = 30,
                Printable = "Yes", Color = System.Drawing.Color.Black, negrita = "No", cursiva = "No", subrayado = "No", enviarComoImagenFija = true,
            };
        }
    }
}
