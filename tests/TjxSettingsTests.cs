using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.pnlSpecialNewPrinter;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using Xunit;
using static BRIRITOR.Tests.Pantalla;

namespace BRIRITOR.Tests
{
    /// <summary>
    /// The TJX settings screens, opened from the TJX printer's panel (formSpecialTIJ) as the
    /// new-printer screen shows it, against the printer stand-in in TJX mode. 007 talks to the
    /// printer on port 9900, which it fixes, so the stand-in takes that port (the Program
    /// collection runs these tests one at a time).
    /// </summary>
    [Collection("Program")]
    public class TjxSettingsTests
    {
        private const string PrintersXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><PrinterList><listPrinters><Printer><ID>1</ID>"
            + "<PRINTER_NAME>TJX Line</PRINTER_NAME><PRINTER_MODEL>TJX</PRINTER_MODEL><PRINTER_TYPE>TJX</PRINTER_TYPE>"
            + "<PRINTER_IP>127.0.0.1</PRINTER_IP><PRINTER_PORT>9900</PRINTER_PORT>"
            + "<PMAQUINA><HEIGHT>12.7</HEIGHT><WIDTH>300</WIDTH><NAME>TJX</NAME><TYPE>TJX</TYPE><HEADS>1</HEADS></PMAQUINA></Printer></listPrinters></PrinterList>";

        /// <summary>
        /// Starts the printer stand-in (TJX) on 9900 with its folder in the working folder, runs
        /// body on the TJX printer's panel, and stops the stand-in.
        /// </summary>
        private static void ConImpresoraTJX(Action<formSpecialTIJ, string> body)
        {
            using (var carpeta = new ProgramFolder())
            {
                File.WriteAllText(Path.Combine(carpeta.Profile, "printers.xml"), PrintersXml);
                string dir = Path.Combine(carpeta.Root, "printer");
                var impresora = new StandIn("printer --dir \"" + dir + "\" --model tjx", 9900);
                try
                {
                    for (int i = 0; i < 100 && !Escucha(); i++) Thread.Sleep(100);
                    var ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.TJX, ProgramFolder.AppName);
                    ctrl.machine = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName).listPrinters[0];
                    using (var panel = new formSpecialTIJ(ctrl, ctrl.machine))
                        body(panel, dir);
                }
                finally
                {
                    impresora.Dispose();
                }
            }
        }

        /// <summary>
        /// True once the stand-in answers a VERSION request: 007 gives the printer 250 ms for that
        /// answer, so the stand-in is warmed up first.
        /// </summary>
        private static bool Escucha()
        {
            try
            {
                using (var c = new TcpClient("127.0.0.1", 9900))
                {
                    byte[] pedido = System.Text.Encoding.UTF8.GetBytes("<PROTOCOL><VERSION/></PROTOCOL>");
                    c.GetStream().Write(pedido, 0, pedido.Length);
                    c.ReceiveTimeout = 5000;
                    return c.GetStream().Read(new byte[4096], 0, 4096) > 0;
                }
            }
            catch (Exception e) when (e is SocketException || e is IOException) { return false; }
        }

        /// <summary>
        /// Runs paso on a timer until it has acted on the dialog the handler opens (paso posts what
        /// opens further dialogs, so the timer keeps ticking), closes the messages they raise
        /// (frmMensajeUnicoOk), and closes every open dialog after 60 s so that a broken job fails
        /// instead of hanging.
        /// </summary>
        private static void ConDialogos(Func<bool> paso, Action abrir)
        {
            bool hecho = false;
            var reloj = Stopwatch.StartNew();
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (var m in Application.OpenForms.OfType<frmMensajeUnicoOk>().Where(f => f.Modal).ToList())
                    m.Close();
                if (reloj.Elapsed.TotalSeconds > 60)
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
                else if (!hecho)
                    hecho = paso();
            };
            timer.Start();
            abrir();
            timer.Dispose();
        }

        [Fact]
        public void AdvancedSettings_SavedColumnChoice_IsSentToThePrinterAsConfigNew()
        {
            ConImpresoraTJX((panel, dir) =>
            {
                frmAdvancedContainer abierto = null;
                ConDialogos(() =>
                {
                    abierto = Application.OpenForms.OfType<frmAdvancedContainer>().FirstOrDefault(f => f.Visible);
                    if (abierto == null) return false;
                    // The print tab, its "B 300 dpi" column, then Accept.
                    Campo<TabControl>(abierto, "TabControl").SelectedIndex = 2;
                    Panel b = Campo<Panel>(Campo<object>(abierto, "pnlImpresion"), "pnlB");
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b, new object[] { EventArgs.Empty });
                    var aceptar = abierto;
                    aceptar.BeginInvoke((Action)(() => Click(aceptar, "picAccept_Click")));
                    return true;
                }, () => Click(panel, "picAdvancedSettings_Click"));

                Assert.NotNull(abierto);
                Assert.True(abierto.salirYGuardar);
                string enviado = File.ReadAllText(Path.Combine(dir, "TJX", "config.new"));
                Assert.Contains("[print]\nhorizres=300\nnozzle_col=1\n", enviado.Replace("\r", ""));
            });
        }

        /// <summary>
        /// The line and lamp tabs, left unchanged, send back the printer's own values: a speed of
        /// 15.5 (155 in tenths) and a lamp offset of 0.
        /// </summary>
        [Fact]
        public void AdvancedSettings_LineAndLampTabsLeftUnchanged_SendThePrintersValuesBack()
        {
            ConImpresoraTJX((panel, dir) =>
            {
                File.WriteAllText(Path.Combine(dir, "TJX", "config.new"), "[lamp]\ndistance=100\noffset=0\n[basetime]\nmode=0\nspeed=155\n");
                ConDialogos(() =>
                {
                    var abierto = Application.OpenForms.OfType<frmAdvancedContainer>().FirstOrDefault(f => f.Visible);
                    if (abierto == null) return false;
                    // The line tab, then the lamp tab (leaving the line tab saves it), then Accept.
                    Campo<TabControl>(abierto, "TabControl").SelectedIndex = 1;
                    Campo<TabControl>(abierto, "TabControl").SelectedIndex = 3;
                    abierto.BeginInvoke((Action)(() => Click(abierto, "picAccept_Click")));
                    return true;
                }, () => Click(panel, "picAdvancedSettings_Click"));

                string enviado = File.ReadAllText(Path.Combine(dir, "TJX", "config.new")).Replace("\r", "");
                Assert.Contains("\nspeed=155\n", enviado);
                Assert.Contains("\noffset=0\n", enviado);
            });
        }

        /// <summary>
        /// The print tab, left unchanged, sends back the printer's own nozzle column (2).
        /// </summary>
        [Fact]
        public void AdvancedSettings_PrintTabLeftUnchanged_SendsThePrintersColumnBack()
        {
            ConImpresoraTJX((panel, dir) =>
            {
                File.WriteAllText(Path.Combine(dir, "TJX", "config.new"), "[print]\nhorizres=300\nnozzle_col=2\n");
                ConDialogos(() =>
                {
                    var abierto = Application.OpenForms.OfType<frmAdvancedContainer>().FirstOrDefault(f => f.Visible);
                    if (abierto == null) return false;
                    Campo<TabControl>(abierto, "TabControl").SelectedIndex = 2;
                    abierto.BeginInvoke((Action)(() => Click(abierto, "picAccept_Click")));
                    return true;
                }, () => Click(panel, "picAdvancedSettings_Click"));

                Assert.Contains("\nnozzle_col=2\n", File.ReadAllText(Path.Combine(dir, "TJX", "config.new")).Replace("\r", ""));
            });
        }

        /// <summary>
        /// The cartridge tab reads the printer's error list and cartridge (pnlCartridge.cargarPanel)
        /// and shows the cartridge's batch and expiry date.
        /// </summary>
        [Fact]
        public void AdvancedSettings_CartridgeTab_ShowsThePrintersCartridge()
        {
            ConImpresoraTJX((panel, dir) =>
            {
                string lote = null, caducidad = null;
                ConDialogos(() =>
                {
                    var abierto = Application.OpenForms.OfType<frmAdvancedContainer>().FirstOrDefault(f => f.Visible);
                    if (abierto == null) return false;
                    abierto.BeginInvoke((Action)(() =>
                    {
                        Campo<TabControl>(abierto, "TabControl").SelectedIndex = 4;
                        object cartucho = Campo<object>(abierto, "pnlCartucho");
                        lote = Campo<TextBox>(cartucho, "txtCurrentCartridgeProductionBatch").Text;
                        caducidad = Campo<TextBox>(cartucho, "txtCurrentCartridgeExpiryDate").Text;
                        abierto.Close();
                    }));
                    return true;
                }, () => Click(panel, "picAdvancedSettings_Click"));

                Assert.Equal("B0001", lote);
                Assert.Matches(@"^\d{4}-\d{2}-\d{2}$", caducidad);
            });
        }

        /// <summary>
        /// File > Printer settings on the TJX printer (frmNewPrinter, as Handle_PrinterSettings
        /// opens it), then its panel's advanced icon: the settings open over the printer screen
        /// (the wait notice shows meanwhile), and once they close the printer screen keeps its
        /// windows and takes its Accept.
        /// </summary>
        [Fact]
        public void PrinterSettings_AdvancedIcon_LeavesThePrinterScreenUsable()
        {
            ConImpresoraTJX((solo, dir) =>
            {
                var ctrl = Campo<ctrlPrincipal>(solo, "ctrl");
                using (var ajustes = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmNewPrinter(ctrl, ctrl.machine, true))
                {
                    ajustes.Show();
                    Application.DoEvents();
                    Control panel = Campo<Panel>(ajustes, "pnlSpecialPrinters").Controls[0];
                    frmAdvancedContainer abierto = null;
                    ConDialogos(() =>
                    {
                        abierto = Application.OpenForms.OfType<frmAdvancedContainer>().FirstOrDefault(f => f.Visible);
                        if (abierto == null) return false;
                        abierto.BeginInvoke((Action)abierto.Close);
                        return true;
                    }, () => Click(panel, "picAdvancedSettings_Click"));
                    Application.DoEvents();

                    Assert.NotNull(abierto);
                    Assert.True(ajustes.Enabled);
                    Click(ajustes, "picAccept_Click");
                    Assert.True(ajustes.SalirYGuardar);
                }
            });
        }

        /// <summary>
        /// The older advanced settings screen opened with no printer (its first constructor, which
        /// then checks no connection) loads, with nothing to read the ink type from.
        /// </summary>
        [Fact]
        public void OlderAdvancedSettings_OpenedWithNoPrinter_Loads()
        {
            ConImpresoraTJX((panel, dir) =>
            {
                using (var ajustes = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmAdvancedSettingsTJX(Campo<ctrlPrincipal>(panel, "ctrl"), null))
                {
                    ajustes.Show();
                    Assert.True(ajustes.Visible);
                }
            });
        }

        /// <summary>
        /// The older advanced settings screen opened on a printer whose IP box holds a name, not
        /// an address: it opens as for a printer that does not answer.
        /// </summary>
        [Fact]
        public void OlderAdvancedSettings_PrinterIpNotAnAddress_OpensUnplugged()
        {
            ConImpresoraTJX((panel, dir) =>
            {
                var ctrl = Campo<ctrlPrincipal>(panel, "ctrl");
                ctrl.machine.PRINTER_IP = "tjx-line";
                using (var ajustes = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmAdvancedSettingsTJX(ctrl, ctrl.machine))
                {
                    ajustes.Show();
                    Assert.False(ajustes.estaEnchufada);
                }
            });
        }

        /// <summary>
        /// The older advanced settings screen opened on a printer that answers the ping but not
        /// the version request: it opens with the five print modes listed.
        /// </summary>
        [Fact]
        public void OlderAdvancedSettings_PrinterNotAnsweringItsVersion_ListsThePrintModes()
        {
            ConImpresoraTJX((panel, dir) =>
            {
                var ctrl = Campo<ctrlPrincipal>(panel, "ctrl");
                ctrl.machine.PRINTER_IP = "127.0.0.2";
                using (var ajustes = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmAdvancedSettingsTJX(ctrl, ctrl.machine))
                    Assert.Equal(5, Campo<ComboBox>(ajustes, "cmbPrintParameters300dpi").Items.Count);
            });
        }

        /// <summary>
        /// The basic settings screen sends what is accepted while the printer stays connected
        /// (CerradoPorConexion false); the connection-lost warning is for a screen the timer closed.
        /// </summary>
        [Fact]
        public void BasicSettings_AcceptedWhileConnected_SendsTheSpeedToThePrinter()
        {
            ConImpresoraTJX((panel, dir) =>
            {
                ConDialogos(() =>
                {
                    var basico = Application.OpenForms.OfType<BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmBasicSettingsTJX>().FirstOrDefault(f => f.Visible);
                    if (basico == null) return false;
                    Campo<TextBox>(basico, "txtBasetimeSpeedBaseTime").Text = "25";
                    basico.BeginInvoke((Action)(() => Click(basico, "picAccept_Click")));
                    return true;
                }, () => Click(panel, "picBasicSettings_Click"));

                Assert.Contains("[basetime]\nmode=0\nspeed=250\n", File.ReadAllText(Path.Combine(dir, "TJX", "config.new")).Replace("\r", ""));
            });
        }
    }
}
