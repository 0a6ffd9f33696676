using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Domain.Other_Classes;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsObjects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.SearchPrinters;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Persistance;
using ClosedXML.Excel;
using Xunit;
using static BRIRITOR.Tests.Pantalla;
using Timer = System.Windows.Forms.Timer;

namespace BRIRITOR.Tests
{
    /// <summary>
    /// Part 001, the management screens as FormMain opens them: external data sources, image
    /// treatment, custom dates and the printer search.
    /// </summary>
    [Collection("Program")]
    public class ManagementScreensTests
    {
        /// <summary>The controller as FormMain sets it up: the run's configuration and the first saved printer.</summary>
        private static ctrlPrincipal Controlador()
        {
            var ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.Aplink, ProgramFolder.AppName);
            ctrl.leerConfiguracio(ProgramFolder.AppName);
            ctrl.machine = ctrl.getPrinter(1);
            return ctrl;
        }

        /// <summary>
        /// Answers each modal dialog the code opens, as a user would: yes to questions, a name
        /// where one is asked, the given choice in a list; plain messages are closed. Keeps the
        /// type names it saw. The wait window (frmAviso), shown from its own thread, is left to
        /// the code that opened it.
        /// </summary>
        private sealed class Dialogos : IDisposable
        {
            private readonly Timer timer = new Timer { Interval = 50 };
            public readonly List<string> Vistos = new List<string>();
            /// <summary>What each new-printer screen showed (address and model) when it was accepted.</summary>
            public readonly List<string> Nuevas = new List<string>();

            public Dialogos(string nombre = "", string seleccion = "")
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !f.InvokeRequired).ToList())
                    {
                        Vistos.Add(f.GetType().Name);
                        if (f is frmMensajePreguntaSioNo) ((frmMensajePreguntaSioNo)f).RespuestaAfirmativa = true;
                        if (f is frmNewText) { ((frmNewText)f).pText = nombre; ((frmNewText)f).SalirYGuardar = true; }
                        if (f is frmCombo) ((frmCombo)f).Pseleccion = seleccion;
                        if (f is frmNewPrinter) { Nuevas.Add(Campo<TextBox>(f, "txtIPAdress").Text + " " + Campo<Label>(f, "lblValueModel").Text); Click(f, "picAccept_Click"); }
                        f.Close();
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void ExcelAndCsvSources_AreRead_AndARowIsPicked()
        {
            using (var carpeta = new ProgramFolder())
            using (new Dialogos())
            {
                var ctrl = Controlador();
                string xlsx = Path.Combine(carpeta.Root, "lotes.xlsx");
                using (var wb = new XLWorkbook())
                {
                    var ws = wb.AddWorksheet("Lotes");
                    ws.Cell(1, 1).Value = "Lote"; ws.Cell(1, 2).Value = "Fecha caducidad";
                    ws.Cell(2, 1).Value = "L001"; ws.Cell(2, 2).Value = "2027-01";
                    ws.Cell(3, 1).Value = "L002"; ws.Cell(3, 2).Value = "2027-02";
                    wb.SaveAs(xlsx);
                }
                string csv = Path.Combine(carpeta.Root, "operarios.csv");
                File.WriteAllText(csv, "Operario;Turno\r\nANA;1\r\nLUIS;2\r\n");
                // The connection files as FormMain.39 (CrearFicheroConexion) writes them: type,
                // encrypted password, encrypted connection string, path.
                File.WriteAllText(@"C:/BRIRITOR/CONNECTIONS/Lotes.txt", "excel\r\n" + ctrl.EncriptarUnaPalabra("") + "\r\n"
                    + ctrl.EncriptarUnaPalabra("provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + xlsx + "';Extended Properties=Excel 12.0;") + "\r\n" + xlsx + "\r\n");
                File.WriteAllText(@"C:/BRIRITOR/CONNECTIONS/Operarios.txt", "csv\r\n" + ctrl.EncriptarUnaPalabra("") + "\r\n"
                    + ctrl.EncriptarUnaPalabra("Nothing special") + "\r\n" + csv + "\r\n");

                Assert.Equal("L002", ElegirFila(ctrl, "Lotes", 1)["Lote"]);
                Assert.Equal("LUIS", ElegirFila(ctrl, "Operarios", 1)["Operario"]);
            }
        }

        /// <summary>FormMain.39 (select connection) then FormMain.41 (pick the row to print).</summary>
        private static Dictionary<string, string> ElegirFila(ctrlPrincipal ctrl, string conexion, int fila)
        {
            var conexiones = new frmSeleccionarConexionExistente(ctrl);
            var grid = Campo<DataGridView>(conexiones, "dgConnections");
            int n = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == conexion).Index;
            Llamar(conexiones, "dgConnections_CellClick", grid, new DataGridViewCellEventArgs(0, n));
            Llamar(conexiones, "picAccept_Click", null, EventArgs.Empty);
            Assert.True(conexiones.SalirYGuardar);

            var hojas = new frmSeleccionarHoja_Table_Existentecs(ctrl, conexiones.listHojas_Tables);
            Llamar(hojas, "picAccept_Click", null, EventArgs.Empty);
            string hoja = hojas.dtsExternalVariables.Tables[0].TableName;

            using (var filas = new frmSeleccionarFilaAImprimirEImprimir(ctrl, hojas.dtsExternalVariables, hoja, 0, 100, 50))
            {
                filas.Show();
                Application.DoEvents();
                var registros = Campo<DataGridView>(filas, "dgRegistros");
                registros.ClearSelection();
                registros.Rows[fila].Selected = true;
                Llamar(filas, "picAccept_Click", null, EventArgs.Empty);
                Assert.True(filas.SalirYGuardar);
                Assert.Equal(fila + 1, filas.pfilaDelaSeleccion);
                return filas.dicFilaSeleccionada;
            }
        }

        [Fact]
        public void ImageTreatment_BlackAndWhite_IsReturned()
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador();
                var imagen = new Bitmap(20, 10);
                using (Graphics g = Graphics.FromImage(imagen))
                {
                    g.Clear(Color.FromArgb(200, 200, 200));
                    g.FillRectangle(new SolidBrush(Color.FromArgb(90, 90, 90)), 0, 0, 10, 10);
                }
                var objeto = new ImageAplink { Name = "Logo", Color = Color.Black };

                // FormMain.28: an imported image goes through the treatment dialog.
                using (var frm = new frmTratamientoImagen(ctrl, objeto, imagen, "Inicial"))
                {
                    Llamar(frm, "seleccionBitmap_Click", Campo<PictureBox>(frm, "pic1"), EventArgs.Empty);
                    Llamar(frm, "picSend_Click", null, EventArgs.Empty);

                    Assert.True(frm.salirYGuardar);
                    Assert.Equal(Color.Black.ToArgb(), frm.bmpSeleccionado.GetPixel(2, 5).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), frm.bmpSeleccionado.GetPixel(17, 5).ToArgb());
                }
            }
        }

        [Fact]
        public void CustomDates_SavedAndLoadedBack()
        {
            using (new ProgramFolder())
            using (var dialogos = new Dialogos(nombre: "Turnos"))
            {
                var ctrl = Controlador();
                // FormMain.48: Tools > Custom dates.
                using (var frm = new frmCustomDates(ctrl, new CustomDateCollection()))
                {
                    var segundos = Campo<pnlSeconds>(frm, "pnlseconds").dgSeconds;
                    segundos.Rows[5].Cells[1].Value = "CINCO";
                    Llamar(frm, "picAccept_Click", null, EventArgs.Empty);
                }
                Assert.True(File.Exists(@"C:/BRIRITOR/CUSTOMDATES/Turnos.xml"), string.Join(",", dialogos.Vistos));

                using (var frm = new frmCustomDates(ctrl, new CustomDateCollection()))
                {
                    var arbol = Campo<TreeView>(frm, "treeCustomDatesGuardadas");
                    TreeNode fichero = arbol.Nodes.Cast<TreeNode>().First(n => n.Text == "Turnos.xml");
                    arbol.SelectedNode = fichero.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "cargar");
                    Llamar(frm, "treeCustomDatesGuardadas_DoubleClick", arbol, EventArgs.Empty);

                    Assert.Equal("CINCO", frm.pColeccion.coleccion.First(c => c[0].Name == "seconds")[5].value);
                    Assert.Equal("CINCO", Campo<pnlSeconds>(frm, "pnlseconds").dgSeconds.Rows[5].Cells[1].Value);
                }
            }
        }

        /// <summary>
        /// The search scans the chosen range's port 9900, which the code fixes; the printer here
        /// listens on 127.0.0.2 so that it does not meet the run's printer stand-in on 127.0.0.1.
        /// </summary>
        [Fact]
        public void SearchPrinters_FindsTheListeningPrinter_AndAddsItWithItsAddressAndModel()
        {
            var escucha = new TcpListener(IPAddress.Parse("127.0.0.2"), 9900);
            escucha.Start();
            var hilo = new Thread(() => ResponderVersion(escucha)) { IsBackground = true };
            hilo.Start();
            try
            {
                using (new ProgramFolder())
                using (var dialogos = new Dialogos(seleccion: "127.0.0"))
                {
                    var ctrl = Controlador();
                    // FormMain.46: the search opens and asks for the range to scan.
                    var frm = new frmSearchPrinters(ctrl);
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new ContextoDeVentana(frm));
                    frm.Show();
                    var impresoras = Campo<DataGridView>(frm, "dataGridPrinters");
                    DateTime fin = DateTime.Now.AddSeconds(60);
                    while (DateTime.Now < fin && !impresoras.Rows.Cast<DataGridViewRow>().Any(r => "127.0.0.2".Equals(r.Cells[1].Value)))
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    DataGridViewRow fila = impresoras.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => "127.0.0.2".Equals(r.Cells[1].Value));
                    // The row's add cell: yes to "add the printer?", then the new-printer screen, accepted as shown.
                    if (fila != null) Llamar(frm, "dataGridPrinters_CellClick", impresoras, new DataGridViewCellEventArgs(2, fila.Index));
                    frm.Close();
                    // Close leaves the scan running here (its FormClosing does not run): stop it, or it
                    // keeps pointing the shared TJX control at other addresses during later tests.
                    Campo<BackgroundWorker>(frm, "worker").CancelAsync();
                    Assert.NotNull(fila);
                    Assert.Equal("MRX735 : 3.1.0.12", fila.Cells[0].Value);
                    Assert.Equal(new[] { "127.0.0.2 APLINK MRX 735" }, dialogos.Nuevas);
                    var guardada = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName).listPrinters.Last();
                    Assert.Equal("127.0.0.2 9900 MRX 735", guardada.PRINTER_IP + " " + guardada.PRINTER_PORT + " " + guardada.PMAQUINA.NAME);
                }
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
                SynchronizationContext.SetSynchronizationContext(null);
                escucha.Stop();
            }
        }

        /// <summary>
        /// The scan's worker reports to the window's thread, as under the program's Application.Run
        /// (Mono's WindowsFormsSynchronizationContext, which each new control installs, posts to the
        /// first thread that used it, here another test's).
        /// </summary>
        private sealed class ContextoDeVentana : SynchronizationContext
        {
            private readonly Control ventana;
            public ContextoDeVentana(Control ventana) { this.ventana = ventana; ventana.CreateControl(); }
            public override void Post(SendOrPostCallback d, object state) { ventana.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { ventana.Invoke(d, state); }
        }

        /// <summary>A printer's TCP port: answers VERSION in the encoding it was asked in.</summary>
        private static void ResponderVersion(TcpListener escucha)
        {
            while (true)
            {
                TcpClient c;
                try { c = escucha.AcceptTcpClient(); } catch (Exception) { return; }
                try
                {
                    using (c)
                    {
                        var s = c.GetStream();
                        var buffer = new byte[4096];
                        var pedido = new MemoryStream();
                        s.ReadTimeout = 2000;
                        while (!Encoding.UTF8.GetString(pedido.ToArray()).Replace("\0", "").Contains("</PROTOCOL>"))
                        {
                            int n = s.Read(buffer, 0, buffer.Length);
                            if (n <= 0) break;
                            pedido.Write(buffer, 0, n);
                        }
                        if (pedido.Length == 0) continue;
                        Encoding enc = pedido.ToArray().Contains((byte)0) ? Encoding.Unicode : Encoding.UTF8;
                        byte[] r = enc.GetBytes("<PROTOCOL><ANSWER Command=\"VERSION\" Value=\"OK\"><APPLICATION Name=\"BRIRITOR.Servidor.General\" Value=\"3.1.0.12\"/></ANSWER></PROTOCOL>");
                        s.Write(r, 0, r.Length);
                    }
                }
                catch (Exception) { }
            }
        }
    }
}
