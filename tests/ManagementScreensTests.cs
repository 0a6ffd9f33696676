using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Domain.Other_Classes;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsObjects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.EvnoriaHR;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ImportarImagenes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.LimpiarFicherosAntiguos;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Formas;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.SearchPrinters;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas;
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
    /// treatment, custom dates, the printer search and the Download Centre.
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
            /// <summary>The text of each plain message (frmMensajeUnicoOk) that was closed.</summary>
            public readonly List<string> Mensajes = new List<string>();
            /// <summary>The text of each release notes window (frmMensajeReleaseNotes).</summary>
            public readonly List<string> Notas = new List<string>();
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
                        if (f is frmMensajeUnicoOk) Mensajes.Add(Campo<Label>(f, "lblCuerpo").Text);
                        if (f is frmMensajeReleaseNotes) Notas.Add(Campo<TextBox>(f, "txtReleaseNotes").Text);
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
        public void ExcelAndCsvConnections_AreCreated_Read_AndARowIsPicked()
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
                // Tools > Load External Variables > Create connection: FormMain.DataSourceConnections writes each
                // connection file once its dialogs have given the driver, the file and the name.
                using (var main = new FormMain(new LecturaEscrituraFicheroConfiguacionVersionEscritorio(carpeta.Profile).getIdiomaGuardado(), ""))
                {
                    Pantalla.EsperarBienvenida();
                    Llamar(main, "CrearConexionNueva", "excel", xlsx, "Lotes", "");
                    Llamar(main, "CrearConexionNueva", "csv", csv, "Operarios", "");
                }

                Assert.Equal("L002", ElegirFila(ctrl, "Lotes", 1)["Lote"]);
                Assert.Equal("LUIS", ElegirFila(ctrl, "Operarios", 1)["Operario"]);
            }
        }

        /// <summary>Tools > Load External Variables > Create connection to an .mdb with a password: the connection opens it with that database password.</summary>
        [Fact]
        public void AccessMdbConnection_WithAPassword_GivesItAsTheDatabasePassword()
        {
            using (var carpeta = new ProgramFolder())
            using (new Dialogos())
            {
                var ctrl = Controlador();
                string mdb = Path.Combine(carpeta.Root, "clientes.mdb");
                using (var main = new FormMain(new LecturaEscrituraFicheroConfiguacionVersionEscritorio(carpeta.Profile).getIdiomaGuardado(), ""))
                {
                    Pantalla.EsperarBienvenida();
                    Llamar(main, "CrearConexionNueva", "acces", mdb, "Clientes", "secreto");
                }

                string conexion = ctrl.desEncriptarUnaPalabra(File.ReadAllLines("C:/BRIRITOR/CONNECTIONS/Clientes.txt")[2]);
                Assert.EndsWith(";Jet OLEDB:Database Password=secreto", conexion);
            }
        }

        /// <summary>FormMain.DataSourceConnections (select connection) then FormMain.DataSourceTreeEvents (pick the row to print).</summary>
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

        /// <summary>
        /// FormMain.DataSourceTreeEvents's row picker: searching a column whose name holds a hyphen, or a numeric
        /// column as an Access or SQL table brings, filters the rows.
        /// </summary>
        [Fact]
        public void RowSearch_OnAHyphenatedOrNumericColumn_FiltersTheRows()
        {
            using (new ProgramFolder())
            {
                var tabla = new DataTable("Lotes");
                tabla.Columns.Add("Lote-N");
                tabla.Columns.Add("Cantidad", typeof(int));
                tabla.Rows.Add("A-1", 10);
                tabla.Rows.Add("B-2", 25);
                var ds = new DataSet();
                ds.Tables.Add(tabla);
                using (var filas = new frmSeleccionarFilaAImprimirEImprimir(Controlador(), ds, "Lotes", 0, 100, 50))
                {
                    var campo = Campo<ComboBox>(filas, "cmbCampoDeBusqueda");
                    var texto = Campo<TextBox>(filas, "txtCadenaDeBusqueda");
                    var registros = Campo<DataGridView>(filas, "dgRegistros");
                    campo.SelectedItem = "Lote-N";
                    texto.Text = "B";
                    Assert.Equal("B-2", ((DataSet)registros.DataSource).Tables["Lotes"].Rows.Cast<DataRow>().Single()["Lote-N"]);
                    texto.Text = "";
                    campo.SelectedItem = "Cantidad";
                    texto.Text = "2";
                    Assert.Equal(25, ((DataSet)registros.DataSource).Tables["Lotes"].Rows.Cast<DataRow>().Single()["Cantidad"]);
                }
            }
        }

        /// <summary>Data sources > Select connection with an empty file among the saved connections: the others are still listed.</summary>
        [Fact]
        public void SelectConnection_WithAnEmptyConnectionFile_ListsTheOthers()
        {
            using (var carpeta = new ProgramFolder())
            {
                var ctrl = Controlador();
                string csv = Path.Combine(carpeta.Root, "operarios.csv");
                File.WriteAllText(csv, "Operario;Turno\r\nANA;1\r\n");
                Directory.CreateDirectory("C:/BRIRITOR/CONNECTIONS");
                File.WriteAllText("C:/BRIRITOR/CONNECTIONS/Operarios.txt", "csv\r\n" + ctrl.EncriptarUnaPalabra("") + "\r\n"
                    + ctrl.EncriptarUnaPalabra("Nothing special") + "\r\n" + csv + "\r\n");
                File.WriteAllText("C:/BRIRITOR/CONNECTIONS/Vacia.txt", "");
                using (var conexiones = new frmSeleccionarConexionExistente(ctrl))
                {
                    var grid = Campo<DataGridView>(conexiones, "dgConnections");
                    Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "Operarios" && (string)r.Tag == "on");
                }
            }
        }

        /// <summary>Data sources > Select connection on a connection-string SQL connection (mdf_conn): accepting tries its connection string.</summary>
        [Fact]
        public void SelectConnection_OfAConnectionStringSqlConnection_UsesItsConnectionString()
        {
            using (new ProgramFolder())
            using (var dialogos = new Dialogos())
            {
                var ctrl = Controlador();
                string conexion = "Data Source=127.0.0.1,1;Initial Catalog=Ventas;User ID=sa;Password=x;Connect Timeout=2";
                Directory.CreateDirectory("C:/BRIRITOR/CONNECTIONS");
                File.WriteAllText("C:/BRIRITOR/CONNECTIONS/Ventas.txt", "mdf_conn\r\n" + ctrl.EncriptarUnaPalabra(conexion) + "\r\n");
                using (var conexiones = new frmSeleccionarConexionExistente(ctrl))
                {
                    var grid = Campo<DataGridView>(conexiones, "dgConnections");
                    Llamar(conexiones, "dgConnections_CellClick", grid, new DataGridViewCellEventArgs(0, grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Ventas").Index));
                    Llamar(conexiones, "picAccept_Click", null, EventArgs.Empty);

                    // No server listens there: the load error is shown and nothing is accepted.
                    Assert.Equal(conexion, Configuracion.getConfig().pConexion);
                    Assert.False(conexiones.SalirYGuardar);
                    Assert.Single(dialogos.Mensajes);
                }
            }
        }

        /// <summary>A CSV connection whose second row has more fields than headers: the load error is shown, as for an Access file.</summary>
        [Fact]
        public void CsvConnection_WithARowLongerThanItsHeaders_ShowsTheLoadError()
        {
            using (var carpeta = new ProgramFolder())
            using (var dialogos = new Dialogos())
            {
                string csv = Path.Combine(carpeta.Root, "lotes.csv");
                File.WriteAllText(csv, "Lote\r\nL001;extra\r\n");
                var ds = new Configuracion().getBBDDAll(csv, "csv", new Configuracion());
                Assert.Empty(ds.Tables);
                Assert.Single(dialogos.Mensajes);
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

                // FormMain.NewImageDialog: an imported image goes through the treatment dialog.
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

        /// <summary>Image treatment > crop (frmRecortar): a frame dragged up and to the left crops the area it covers.</summary>
        [Fact]
        public void ImageCrop_DraggedUpAndLeft_CropsTheFramedArea()
        {
            using (new ProgramFolder())
            {
                var imagen = new Bitmap(100, 100);
                using (Graphics g = Graphics.FromImage(imagen))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 0, 0, 50, 50);
                }
                using (var frm = new frmRecortar(Controlador(), imagen))
                {
                    frm.Show();
                    Llamar(frm, "picBitmap_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 40, 40, 0));
                    Llamar(frm, "picBitmap_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 10, 10, 0));
                    Llamar(frm, "picSend_Click", null, EventArgs.Empty);

                    Assert.True(frm.salirYGuardar);
                    Assert.Equal(Color.Black.ToArgb(), frm.bmpGuardada.GetPixel(frm.bmpGuardada.Width / 2, frm.bmpGuardada.Height / 2).ToArgb());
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
                // FormMain.NetworkAndClosing: Tools > Custom dates.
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
        /// A saved set whose items are not in id order (the seconds grid sorted by its first
        /// column before saving, or a file written elsewhere): each row shows the value of its id.
        /// </summary>
        [Fact]
        public void CustomDates_LoadedOutOfIdOrder_ShowEachValueOnItsRow()
        {
            using (new ProgramFolder())
            using (new Dialogos())
            {
                var coleccion = new CustomDateCollection();
                foreach (var periodo in new[] { Tuple.Create("seconds", 60), Tuple.Create("minutes", 60), Tuple.Create("hours", 24), Tuple.Create("days", 31), Tuple.Create("months", 12), Tuple.Create("years", 500) })
                {
                    var valores = new CustomDate();
                    for (int id = periodo.Item2 - 1; id >= 0; id--) valores.Add(new CustomDateItem(periodo.Item1, id, "V" + id));
                    coleccion.coleccion.Add(valores);
                }
                using (var frm = new frmCustomDates(Controlador(), coleccion))
                {
                    foreach (var grid in new[] { Campo<pnlSeconds>(frm, "pnlseconds").dgSeconds, Campo<pnlMinutes>(frm, "pnlminutes").dgMinutes, Campo<pnlHour>(frm, "pnlhours").dgHour,
                                                 Campo<pnlDay>(frm, "pnlday").dgDay, Campo<pnlMonth>(frm, "pnlmonth").dgMonth, Campo<pnlYears>(frm, "pnlyears").dgYears })
                        Assert.Equal("V1", grid.Rows[1].Cells[1].Value);
                }
            }
        }

        /// <summary>
        /// Custom dates sent to an older Aplink printer (an MRX 735) go up by FTP to its root; the
        /// printer's FTP stand-in (port 21, which Rebex.Net.Ftp.Connect(host) fixes) is started here.
        /// </summary>
        [Fact]
        public void CustomDates_SentToAnOlderAplinkPrinter_ReachItsFtpFolder()
        {
            using (var carpeta = new ProgramFolder())
            using (var dialogos = new Dialogos(nombre: "Turnos", seleccion: "1"))
            {
                string xml = Path.Combine(carpeta.Profile, "printers.xml");
                File.WriteAllText(xml, File.ReadAllText(xml).Replace("<NAME>MRX72", "<NAME>MRX 735"));
                string dir = Path.Combine(carpeta.Root, "printer");
                Directory.CreateDirectory(dir);
                string stubs = Path.Combine(ProgramFolder.RepoRoot, "stubs");
                using (new StandIn(21, "/usr/bin/python3", "\"" + Path.Combine(stubs, "ftp-standin.py") + "\" --host 127.0.0.1 --port 21 --root \"" + dir + "\" --users \"" + Path.Combine(stubs, "data", "ftp-users.txt") + "\""))
                using (var frm = new frmCustomDates(Controlador(), new CustomDateCollection()))
                {
                    // FormMain.NetworkAndClosing: Tools > Custom dates; saved, then the saved file's "send" node.
                    Campo<pnlSeconds>(frm, "pnlseconds").dgSeconds.Rows[5].Cells[1].Value = "CINCO";
                    Llamar(frm, "picAccept_Click", null, EventArgs.Empty);
                    var arbol = Campo<TreeView>(frm, "treeCustomDatesGuardadas");
                    arbol.SelectedNode = arbol.Nodes.Cast<TreeNode>().First(n => n.Text == "Turnos.xml").Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "enviar");
                    Llamar(frm, "treeCustomDatesGuardadas_DoubleClick", arbol, EventArgs.Empty);
                }
                Assert.True(File.Exists(Path.Combine(dir, "FormatDate.xml")), string.Join(",", dialogos.Vistos));
                Assert.Contains("<SECOND id=\"5\" value=\"CINCO\" />", File.ReadAllText(Path.Combine(dir, "FormatDate.xml")));
            }
        }

        /// <summary>
        /// Custom dates sent to the saved newer printer (MRX72) whose FTP login answers but whose
        /// TCP port 9900 does not: the screen warns that the printer does not respond, and does
        /// not ask for a restart.
        /// </summary>
        [Fact]
        public void CustomDates_SentToANewerPrinterNotListening_WarnItDoesNotRespond()
        {
            using (var carpeta = new ProgramFolder())
            using (var dialogos = new Dialogos(nombre: "Turnos", seleccion: "1"))
            {
                string stubs = Path.Combine(ProgramFolder.RepoRoot, "stubs");
                var ctrl = Controlador();
                Assert.False(StandIn.Answers(9900));
                using (new StandIn(21, "/usr/bin/python3", "\"" + Path.Combine(stubs, "ftp-standin.py") + "\" --host 127.0.0.1 --port 21 --root \"" + carpeta.Root + "\" --users \"" + Path.Combine(stubs, "data", "ftp-users.txt") + "\""))
                using (var frm = new frmCustomDates(ctrl, new CustomDateCollection()))
                {
                    // Tools > Custom dates; saved, then the saved file's "send" node, to printer 1.
                    Llamar(frm, "picAccept_Click", null, EventArgs.Empty);
                    var arbol = Campo<TreeView>(frm, "treeCustomDatesGuardadas");
                    arbol.SelectedNode = arbol.Nodes.Cast<TreeNode>().First(n => n.Text == "Turnos.xml").Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "enviar");
                    Llamar(frm, "treeCustomDatesGuardadas_DoubleClick", arbol, EventArgs.Empty);
                }
                Assert.Contains(ctrl.Traductor("Frm_Print_Aplink_No_Responding"), dialogos.Mensajes);
                Assert.DoesNotContain(ctrl.Traductor("Frm_Message_Restart_Machine_Apply_Update"), dialogos.Mensajes);
            }
        }

        /// <summary>
        /// Printer upgrades (frmDownloadsPrinterUpgrades) for an MRX whose upgrade file does not
        /// download: the empty file the download leaves is not sent to the printer's FTP, and the
        /// list of printers to upgrade is emptied.
        /// </summary>
        [Fact]
        public void MrxUpgrade_NotDownloaded_SendsNothingToThePrinter()
        {
            using (var carpeta = new ProgramFolder())
            {
                string dir = Path.Combine(carpeta.Root, "printer");
                Directory.CreateDirectory(dir);
                string stubs = Path.Combine(ProgramFolder.RepoRoot, "stubs");
                using (new StandIn(21, "/usr/bin/python3", "\"" + Path.Combine(stubs, "ftp-standin.py") + "\" --host 127.0.0.1 --port 21 --root \"" + dir + "\" --users \"" + Path.Combine(stubs, "data", "ftp-users.txt") + "\""))
                {
                    var ctrl = Controlador();
                    var cerrado = new TcpListener(IPAddress.Loopback, 0);
                    cerrado.Start();
                    int puerto = ((IPEndPoint)cerrado.LocalEndpoint).Port;
                    cerrado.Stop();
                    var pendientes = ctrl.UpdateActualPrinterMRX;
                    pendientes.Add("127.0.0.1");
                    ctrl.EnviarActualizacionAImpresoraMRX("http://127.0.0.1:" + puerto + "/", "aplinkupgrade.afp", "3.1.0", "12");
                    for (DateTime fin = DateTime.Now.AddSeconds(20); DateTime.Now < fin && ctrl.UpdateActualPrinterMRX == pendientes; Thread.Sleep(50)) Application.DoEvents();
                    Assert.Empty(ctrl.UpdateActualPrinterMRX);
                    Assert.False(File.Exists(Path.Combine(dir, "aplinkupgrade.afp")));
                }
            }
        }

        /// <summary>
        /// File > Export > BMP on an HR printer, the advanced answer (FormMain.SaveAsEvnoriaAndPrinter): the consumption
        /// screen lists the HR PC install's waveforms (laid out as start.sh lays them out from
        /// stubs/data) and computes a row's ink through the render (127.0.0.1:9901, fixed in the code).
        /// </summary>
        [Fact]
        public void HrInkConsumption_Advanced_ListsTheWaveforms_AndComputes()
        {
            using (var carpeta = new ProgramFolder())
            using (var dialogos = new Dialogos())
            {
                string xml = Path.Combine(carpeta.Profile, "printers.xml");
                File.WriteAllText(xml, File.ReadAllText(xml).Replace("<NAME>MRX72", "<NAME>HRX GS05").Replace("<PRINTER_TYPE>Aplink", "<PRINTER_TYPE>HR"));
                string hr = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "BRIRITOR Designer", "BRIRITOR_HR_PC");
                bool nuevo = !Directory.Exists(hr);
                StandIn render = StandIn.Answers(9901) ? null : new StandIn("render --dir \"" + Path.Combine(carpeta.Root, "render") + "\"", 9901);
                try
                {
                    foreach (string d in new[] { "wve", "pc/app/data/ph", "pc/data/jsons" }) Directory.CreateDirectory(Path.Combine(hr, d));
                    foreach (string f in Directory.GetFiles(Path.Combine(ProgramFolder.RepoRoot, "stubs", "data", "BRIRITOR_HR_PC", "wve")))
                        File.Copy(f, Path.Combine(hr, "wve", Path.GetFileName(f)), true);
                    var ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.HR, ProgramFolder.AppName);
                    ctrl.leerConfiguracio(ProgramFolder.AppName);
                    ctrl.machine = ctrl.getPrinter(1);
                    var marco = (FrameAplink)ctrl.CrearObjetoRecuadro();
                    marco.Name = "Frame0"; marco.PositionX = 5; marco.PositionY = 5; marco.objectWidth = 100; marco.objectHeight = 40;
                    marco.FrameWidth = 2; marco.Printable = "Yes"; marco.Color = Color.Black;
                    using (var lienzo = new Bitmap(10, 10))
                    using (Graphics g = Graphics.FromImage(lienzo))
                        ctrl.addListObject(marco, g, ctrlPrincipal.FieldTypes.Frame, true);
                    using (var frm = new frmHREvnoria(ctrl, Path.Combine(@"C:\BRIRITOR\FORMAT", "consumo.ubf")))
                    {
                        Campo<ComboBox>(frm, "cmbInkType").SelectedIndex = 0;
                        Campo<ComboBox>(frm, "cmbColor").SelectedIndex = 0;
                        Assert.NotEmpty(Campo<DataGridView>(frm, "dgGrid").Rows);
                        Llamar(frm, "PedirPreviewAlRender", 0, false);
                        Assert.Empty(dialogos.Vistos);
                        Assert.NotNull(Campo<PictureBox>(frm, "picPreview").BackgroundImage);
                    }
                }
                finally
                {
                    render?.Dispose();
                    if (nuevo) Directory.Delete(hr, true);
                }
            }
        }

        /// <summary>
        /// Tools > Clean old files (FormMain.PrinterVersionQuery) with no IMAGES folder: the image tree stays empty,
        /// the wait notice of its fill closes, and Expand all / Collapse still act on the others.
        /// </summary>
        [Fact]
        public void CleanFiles_WithoutImagesFolder_ClosesItsNotice_AndExpandsAndCollapses()
        {
            using (new ProgramFolder())
            {
                File.WriteAllText("C:/BRIRITOR/CONFIGURATION/viejo.ubc", "");
                Directory.Delete("C:/BRIRITOR/IMAGES");
                using (var frm = new frmCleanFiles(Controlador()))
                {
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Name == "frmAviso");
                    TreeNode viejo = Campo<TreeView>(frm, "treeConfigurations").Nodes[0].Nodes[0];
                    Llamar(frm, "rdoExpandAll_MouseClick", null, null);
                    Assert.True(viejo.IsExpanded);
                    Llamar(frm, "rdoCollect_MouseClick", null, null);
                }
            }
        }

        /// <summary>
        /// The folders shipped beside the program (as the build copies them beside its assembly);
        /// the screens read them from Application.StartupPath, which here is the test host's folder,
        /// so their trees are handed the shipped folders as they hand them on themselves.
        /// </summary>
        private static string JuntoAlPrograma(string carpeta)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(FormMain).Assembly.Location), carpeta);
        }

        /// <summary>Help > Help (FormMain.HelpMenuAndMainToolbar): the manual opens a category on its first page.</summary>
        [Fact]
        public void HelpManual_ShowsACategorysFirstPage()
        {
            using (new ProgramFolder())
            using (var frm = new frmManualConImagenes(Controlador()))
            {
                var categoria = new TreeNode { Tag = Directory.GetDirectories(JuntoAlPrograma("Manual"))[0] };
                Llamar(frm, "tree_AfterSelect", null, new TreeViewEventArgs(categoria));
                Assert.NotNull(Campo<PictureBox>(frm, "picImagen").BackgroundImage);
                Assert.StartsWith("1/", Campo<Label>(frm, "lblStatus").Text);
            }
        }

        /// <summary>Objects > Pre-Design images (FormMain.VoicePickAndFormatParameters): a shipped image is chosen in frmFormas.</summary>
        [Fact]
        public void PreDesignImages_AnImageIsChosen()
        {
            using (new ProgramFolder())
            using (new Dialogos())
            using (var frm = new frmFormas(Controlador()))
            {
                frm.Show();
                foreach (string c in Directory.GetDirectories(JuntoAlPrograma("FormasDeIconos")))
                    frm.dicRutasImagenesTree2[Path.GetFileName(c)] = Directory.GetFiles(c).ToList();
                frm.llenarArbol_2();
                var arbol = Campo<TreeView>(frm, "treeTab2");
                Llamar(frm, "treeTab2_AfterSelect", arbol, new TreeViewEventArgs(arbol.Nodes[0].Nodes[0]));
                // Accept with nothing chosen only asks for a choice: the caller must not load an image.
                Llamar(frm, "picAccept_Click", null, EventArgs.Empty);
                Assert.False(frm.SaliryGuardar);
                Campo<ListView>(frm, "lstImagenes").Items[0].Selected = true;
                Llamar(frm, "picAccept_Click", null, EventArgs.Empty);
                Assert.True(frm.SaliryGuardar);
                Assert.True(File.Exists(frm.pRetorno));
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
                    // FormMain.FormatParameters: the search opens and asks for the range to scan.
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
        /// FormMain.NetworkAndClosing's remote screen lists a printer whose version answer holds one entry: its
        /// machine version, missing, is taken as the minimum.
        /// </summary>
        [Fact]
        public void RemoteScreen_APrinterAnsweringOneVersion_IsSupported()
        {
            using (var carpeta = new ProgramFolder())
            using (new StandIn("printer --dir \"" + Path.Combine(carpeta.Root, "printer") + "\" --model aplink --versions \"Aplink Runtime=2.18\"", 9900))
            using (var frm = new BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.VNC.frmGeneralVNC(Controlador()))
                Assert.True(frm.VersionV2Soportada("127.0.0.1"));
        }

        /// <summary>
        /// FormMain.FormatParameters shows the search modally; Cancel in its range dialog closes the search
        /// without a scan, and the program goes on.
        /// </summary>
        [Fact]
        public void SearchPrinters_CancellingTheRange_ClosesTheSearch()
        {
            using (new ProgramFolder())
            using (var rango = new Timer { Interval = 50 })
            {
                rango.Tick += (s, e) => { foreach (frmCombo f in Application.OpenForms.OfType<frmCombo>().Where(f => f.Visible).ToList()) Click(f, "picCancel_Click"); };
                rango.Start();
                using (var frm = new frmSearchPrinters(Controlador()))
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowInTaskbar = false;
                    frm.ShowDialog();
                    Assert.False(frm.Visible);
                    Assert.False(Campo<BackgroundWorker>(frm, "worker").IsBusy);
                }
            }
        }

        /// <summary>
        /// Download Centre, new printers (pnlAzules) > Fonts: FormMain.MenuClicks opens frmFontUploader on the
        /// LCX printers; the fonts of the chosen folder go over FTP to the printer's SD card, and the
        /// printer's answer to RELOAD_FONTS keeps them off the fallback disk.
        /// </summary>
        [Fact]
        public void DownloadCentre_Fonts_ReachTheLcxPrinter()
        {
            using (var carpeta = new ProgramFolder())
            using (new Dialogos())
            {
                string dir = Path.Combine(carpeta.Root, "printer"), fuentes = Path.Combine(carpeta.Root, "fuentes"), stubs = Path.Combine(ProgramFolder.RepoRoot, "stubs");
                Directory.CreateDirectory(fuentes);
                File.WriteAllBytes(Path.Combine(fuentes, "Uno.ttf"), new byte[] { 0, 1, 0, 0, 7 });
                File.WriteAllBytes(Path.Combine(fuentes, "Dos.ttf"), Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray());
                using (new StandIn("printer --dir \"" + dir + "\" --model aplink", 9900))
                using (new StandIn(21, "/usr/bin/python3", "\"" + Path.Combine(stubs, "ftp-standin.py") + "\" --host 127.0.0.1 --port 21 --root \"" + dir + "\" --users \"" + Path.Combine(stubs, "data", "ftp-users.txt") + "\""))
                using (var frm = new frmFontUploader(Controlador(), true))
                {
                    Llamar(frm, "cargarFuentes", fuentes); // picChangeRuta_Click, on the folder chosen
                    Campo<CheckBox>(frm, "chkSelectAll").Checked = true;
                    Click(frm, "picTraspasarFuentes_Click");
                    foreach (string f in new[] { "Uno.ttf", "Dos.ttf" })
                        Assert.Equal(File.ReadAllBytes(Path.Combine(fuentes, f)), File.ReadAllBytes(Path.Combine(dir, "SDCARD", "FONTS", f)));
                    Assert.Empty(Directory.GetFiles(Path.Combine(dir, "FFSDISK", "FONTS")));
                }
            }
        }

        /// <summary>
        /// Download Centre > Fonts: a folder without fonts chosen after one with fonts lists none,
        /// so the old names are not sent from the new folder.
        /// </summary>
        [Fact]
        public void DownloadCentre_Fonts_AFolderWithoutFontsChosen_ListsNone()
        {
            using (var carpeta = new ProgramFolder())
            using (new Dialogos())
            {
                string fuentes = Path.Combine(carpeta.Root, "fuentes"), vacia = Path.Combine(carpeta.Root, "vacia");
                Directory.CreateDirectory(fuentes);
                Directory.CreateDirectory(vacia);
                File.WriteAllBytes(Path.Combine(fuentes, "Uno.ttf"), new byte[] { 0, 1, 0, 0, 7 });
                using (var frm = new frmFontUploader(Controlador(), true))
                {
                    Llamar(frm, "cargarFuentes", fuentes); // picChangeRuta_Click, twice
                    Llamar(frm, "cargarFuentes", vacia);
                    Assert.Empty(Campo<CheckedListBox>(frm, "chkListFonts").Items);
                }
            }
        }

        /// <summary>
        /// Download Centre, older printers > Fonts, with the LCX current: the ticked older printer
        /// (an MRX 735) gets the fonts by its own protocol, in its FONTS folder.
        /// </summary>
        [Fact]
        public void DownloadCentre_Fonts_ReachTheTickedOlderPrinter_WhileAnLcxIsCurrent()
        {
            using (var carpeta = new ProgramFolder())
            using (new Dialogos())
            {
                string xml = Path.Combine(carpeta.Profile, "printers.xml");
                XDocument doc = XDocument.Load(xml);
                var antigua = new XElement(doc.Descendants("Printer").First());
                antigua.Element("ID").Value = "2";
                antigua.Element("PMAQUINA").Element("NAME").Value = "MRX 735";
                doc.Descendants("listPrinters").First().Add(antigua);
                doc.Save(xml);
                string dir = Path.Combine(carpeta.Root, "printer"), fuentes = Path.Combine(carpeta.Root, "fuentes"), stubs = Path.Combine(ProgramFolder.RepoRoot, "stubs");
                Directory.CreateDirectory(Path.Combine(dir, "FONTS"));
                Directory.CreateDirectory(fuentes);
                File.WriteAllBytes(Path.Combine(fuentes, "Uno.ttf"), new byte[] { 0, 1, 0, 0, 7 });
                using (new StandIn(21, "/usr/bin/python3", "\"" + Path.Combine(stubs, "ftp-standin.py") + "\" --host 127.0.0.1 --port 21 --root \"" + dir + "\" --users \"" + Path.Combine(stubs, "data", "ftp-users.txt") + "\""))
                using (var frm = new frmFontUploader(Controlador(), false))
                {
                    Llamar(frm, "cargarFuentes", fuentes);
                    Campo<CheckBox>(frm, "chkSelectAll").Checked = true;
                    Campo<CheckedListBox>(frm, "chkListImpresoras").SetItemChecked(0, true);
                    Click(frm, "picTraspasarFuentes_Click");
                    Assert.Equal(File.ReadAllBytes(Path.Combine(fuentes, "Uno.ttf")), File.ReadAllBytes(Path.Combine(dir, "FONTS", "Uno.ttf")));
                }
            }
        }

        /// <summary>
        /// Download Centre, new printers > Pictures: FormMain.MenuClicks opens ImportarImagenesAMaquina on the
        /// LCX printers; with two of them ticked (the second at 127.0.0.2, as the upload's port 9900
        /// is fixed) each gets both pictures over TCP.
        /// </summary>
        [Fact]
        public void DownloadCentre_Pictures_ReachEachTickedLcxPrinter()
        {
            using (var carpeta = new ProgramFolder())
            using (new Dialogos())
            {
                string xml = Path.Combine(carpeta.Profile, "printers.xml");
                XDocument doc = XDocument.Load(xml);
                var segunda = new XElement(doc.Descendants("Printer").First());
                segunda.Element("ID").Value = "2";
                segunda.Element("PRINTER_IP").Value = "127.0.0.2";
                doc.Descendants("listPrinters").First().Add(segunda);
                doc.Save(xml);
                string[] dirs = { Path.Combine(carpeta.Root, "printer1"), Path.Combine(carpeta.Root, "printer2") };
                using (new StandIn("printer --dir \"" + dirs[0] + "\" --model aplink", 9900))
                using (new StandIn("printer --dir \"" + dirs[1] + "\" --model aplink --host 127.0.0.2", 9900))
                using (var frm = new ImportarImagenesAMaquina(Controlador(), true))
                {
                    Assert.True(SpinWait.SpinUntil(() => { try { new TcpClient("127.0.0.2", 9900).Close(); return true; } catch (SocketException) { return false; } }, 30000));
                    var impresoras = Campo<CheckedListBox>(frm, "lstChecksImpresoras");
                    for (int i = 0; i < impresoras.Items.Count; i++) impresoras.SetItemChecked(i, true);
                    foreach (string nombre in new[] { "uno", "dos" })
                    {
                        // What CargarImagen does with each file the open dialog returns.
                        string ruta = Path.Combine(carpeta.Root, nombre + ".png");
                        using (var b = new Bitmap(8, 4)) b.Save(ruta, System.Drawing.Imaging.ImageFormat.Png);
                        Llamar(frm, "CargarImagenEnLista", ruta, new Bitmap(ruta));
                        Llamar(frm, "IntroducirNombresEnLaLista", ruta, nombre);
                    }
                    Click(frm, "picAccept_Click");
                    foreach (string d in dirs)
                        Assert.Equal(new[] { "dos.bmp", "uno.bmp" }, Directory.GetFiles(Path.Combine(d, "IMAGES")).Select(Path.GetFileName).OrderBy(n => n));
                }
            }
        }

        /// <summary>
        /// Pictures (ImportarImagenesAMaquina): a width and a height typed in millimetres that are
        /// not in the picture's proportion are the size kept for the upload (180 dots an inch).
        /// </summary>
        [Fact]
        public void Pictures_WidthAndHeightInMillimetres_KeepTheTypedSize()
        {
            using (var carpeta = new ProgramFolder())
            using (var frm = new ImportarImagenesAMaquina(Controlador(), true))
            {
                string ruta = Path.Combine(carpeta.Root, "logo.png");
                using (var b = new Bitmap(360, 180)) b.Save(ruta, System.Drawing.Imaging.ImageFormat.Png);
                Llamar(frm, "CargarImagenEnLista", ruta, new Bitmap(ruta));
                Campo<TextBox>(frm, "txtWidth").Text = "20";
                Campo<TextBox>(frm, "txtHeigth").Text = "30";
                Llamar(frm, "txtHeigth_Leave", null, EventArgs.Empty);
                Assert.Equal(new Size(142, 213), Campo<Dictionary<string, Size>>(frm, "listaDeMedidas")[ruta]);
            }
        }

        /// <summary>
        /// Pictures (ImportarImagenesAMaquina) in inches: a 360 px picture shows as 2 inches, and
        /// 1 x 1 inch typed is kept as 180 x 180 dots for the upload.
        /// </summary>
        [Fact]
        public void Pictures_SizeInInches_Is180DotsAnInch()
        {
            using (var carpeta = new ProgramFolder())
            using (var frm = new ImportarImagenesAMaquina(Controlador(), true))
            {
                string ruta = Path.Combine(carpeta.Root, "logo.png");
                using (var b = new Bitmap(360, 180)) b.Save(ruta, System.Drawing.Imaging.ImageFormat.Png);
                Llamar(frm, "CargarImagenEnLista", ruta, new Bitmap(ruta));
                // As CargarImagen and the open button go on: the preview, then its size shown.
                Campo<PictureBox>(frm, "picMuestra").BackgroundImage = new Bitmap(ruta);
                Campo<PictureBox>(frm, "picMuestra").Tag = ruta;
                Llamar(frm, "CargarDatosImagen");
                Campo<ComboBox>(frm, "cmbTipoMedida").SelectedIndex = 1;
                Assert.Equal("2", Campo<TextBox>(frm, "txtWidth").Text);
                Campo<TextBox>(frm, "txtWidth").Text = "1";
                Campo<TextBox>(frm, "txtHeigth").Text = "1";
                Llamar(frm, "txtHeigth_Leave", null, EventArgs.Empty);
                Assert.Equal(new Size(180, 180), Campo<Dictionary<string, Size>>(frm, "listaDeMedidas")[ruta]);
            }
        }

        /// <summary>
        /// Pictures (ImportarImagenesAMaquina): seven pictures, paged back and forward to the last
        /// page of two; a change of algorithm leaves its three empty slots empty.
        /// </summary>
        [Fact]
        public void Pictures_ShortLastPage_KeepsItsEmptySlotsEmpty()
        {
            using (var carpeta = new ProgramFolder())
            using (var frm = new ImportarImagenesAMaquina(Controlador(), true))
            {
                for (int i = 1; i <= 7; i++)
                {
                    string ruta = Path.Combine(carpeta.Root, "logo" + i + ".png");
                    using (var b = new Bitmap(8, 4)) b.Save(ruta, System.Drawing.Imaging.ImageFormat.Png);
                    Llamar(frm, "CargarImagenEnLista", ruta, new Bitmap(ruta));
                }
                Llamar(frm, "CargarComboTipoDeTransicciones");
                Click(frm, "picAtras_Click");
                Click(frm, "picDelante_Click");
                var algoritmo = Campo<ComboBox>(frm, "cmbAlgorithm");
                algoritmo.SelectedIndex = 1 - algoritmo.SelectedIndex;
                Assert.Null(Campo<PictureBox>(frm, "pic3").BackgroundImage);
            }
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

        /// <summary>The stand-ins as start.sh starts them (printer, its FTP, update web and FTP), in the test's folder.</summary>
        private sealed class StandIns : IDisposable
        {
            private readonly string script = Path.Combine(ProgramFolder.RepoRoot, "stubs", "start-standins.sh");
            public readonly string Dir;
            public StandIns(ProgramFolder carpeta) { Dir = Path.Combine(carpeta.Root, "standins"); Bash(""); }
            private void Bash(string orden) { Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" " + orden + "\"" + Dir + "\"") { UseShellExecute = false }).WaitForExit(); }
            public void Dispose() { Bash("stop "); }
        }

        /// <summary>
        /// Tools > Download Center as a Lite user goes: Designer > BRIRITOR Designer, LCX >
        /// Languages, then LCX > UI online, yes to the update. The requests before leave no
        /// connection to the update host held (the Framework's two per host), so the release notes
        /// show and the upgrade reaches the printer whole.
        /// </summary>
        [Fact]
        public void DownloadCentre_LcxUpgradeOnline_ReachesThePrinterWhole()
        {
            using (var carpeta = new ProgramFolder())
            using (var servidores = new StandIns(carpeta))
            using (var dialogos = new Dialogos())
            {
                FormMain main = new FormMain("English", "");
                try
                {
                    main.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    var centro = new frmDownloadsCenter(main.ctrl, main);
                    Click(Campo<pnlDesigner>(centro, "pnlDesigner"), "picDesigner_Click");
                    var lcx = Campo<pnlAzules>(centro, "pnlAzules");
                    Click(lcx, "picLanguages_Click");
                    // The download ends on the window's thread, as under the program's Application.Run.
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new ContextoDeVentana(main));
                    Click(lcx, "picUIOnline_Click");
                    string enviado = Path.Combine(servidores.Dir, "printer", "SDCard", "aplinkupgrade_2_19.afp");
                    for (DateTime fin = DateTime.Now.AddSeconds(30); DateTime.Now < fin && !File.Exists(enviado); Thread.Sleep(50)) Application.DoEvents();
                    Thread.Sleep(500);
                    // The release notes, the question and the "restart the printer" notice: no error on the way.
                    Assert.Equal(new[] { "frmDownload", "frmDownloadLanguagesLCX", "frmMensajeReleaseNotes", "frmMensajePreguntaSioNo", "frmMensajeUnicoOk" }, dialogos.Vistos);
                    Assert.True(File.Exists(enviado));
                    Assert.Equal(File.ReadAllBytes(Path.Combine(servidores.Dir, "www", "UPDATE", "LCX", "aplinkupgrade_2_19.afp")), File.ReadAllBytes(enviado));
                }
                finally
                {
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                    SynchronizationContext.SetSynchronizationContext(null);
                    main.Dispose();
                }
            }
        }

        /// <summary>
        /// Printer upgrades (frmDownloadsPrinterUpgrades) with the run's MRX72, a new-model Aplink
        /// printer, ticked and accepted: it gets the LCX upgrade on its SD card and nothing over
        /// the HR file download (the HRX firmware is for HR printers).
        /// </summary>
        [Fact]
        public void PrinterUpgrades_NewModelAplinkPrinter_GetsTheLcxUpgradeOnly()
        {
            using (var carpeta = new ProgramFolder())
            using (var servidores = new StandIns(carpeta))
            using (new Dialogos())
            {
                // The LCX partner file the upgrade fetches from the update server.
                File.WriteAllBytes(Path.Combine(servidores.Dir, "www", "UPDATE", "LCX", "aplinkce.afp"), Enumerable.Repeat((byte)7, 100).ToArray());
                string impresora = Path.Combine(servidores.Dir, "printer");
                ActualizarPrimeraImpresora(Controlador(), carpeta.Root, Path.Combine(impresora, "SDCard", "aplinkce.afp"), 5000);
                Assert.Equal(new[] { "SDCard/aplinkce.afp" }, Directory.GetFiles(impresora, "aplinkce.afp", SearchOption.AllDirectories).Select(f => f.Substring(impresora.Length + 1)));
            }
        }

        /// <summary>
        /// Printer upgrades (frmDownloadsPrinterUpgrades) with two new-model printers ticked, the
        /// second reporting only two versions (no driver): it is not sent the LCX upgrade on the
        /// first's answer, the user is told to update its loader first.
        /// </summary>
        [Fact]
        public void PrinterUpgrades_SecondPrinterWithoutDriverVersion_IsNotUpgraded()
        {
            using (var carpeta = new ProgramFolder())
            using (var servidores = new StandIns(carpeta))
            using (var dialogos = new Dialogos())
            {
                int puerto = StandIn.FreePort();
                string xml = Path.Combine(carpeta.Profile, "printers.xml");
                XDocument doc = XDocument.Load(xml);
                XElement otra = new XElement(doc.Descendants("Printer").First());
                otra.Element("ID").Value = "2";
                otra.Element("PRINTER_NAME").Value = "Line 2";
                otra.Element("PRINTER_PORT").Value = puerto.ToString();
                doc.Descendants("listPrinters").First().Add(otra);
                doc.Save(xml);
                var ctrl = Controlador();
                ctrl.CambiarIdiomaAplicacion("English", "");
                using (new StandIn("printer --dir \"" + Path.Combine(carpeta.Root, "printer2") + "\" --versions \"Aplink Runtime=2.18;Aplink Revision=2400\"", puerto))
                    ActualizarPrimeraImpresora(ctrl, carpeta.Root, Path.Combine(servidores.Dir, "printer", "SDCard", "aplinkce.afp"), 5000, 2);
                Assert.Contains(dialogos.Mensajes, m => m.Contains("Update the loader of " + otra.Element("PRINTER_IP").Value + "-Line 2 first."));
            }
        }

        /// <summary>
        /// Printer upgrades (frmDownloadsPrinterUpgrades) with its first printer (or first
        /// <paramref name="marcadas"/>) ticked and accepted,
        /// the printer list and the downloads ending on a window's thread, as under the program's
        /// Application.Run; that thread is pumped until <paramref name="enviado"/> is there, then
        /// <paramref name="despuesMs"/> more.
        /// </summary>
        private static void ActualizarPrimeraImpresora(ctrlPrincipal ctrl, string raiz, string enviado, int despuesMs, int marcadas = 1)
        {
            using (var ventana = new Form { ShowInTaskbar = false })
            {
                try
                {
                    ventana.Show();
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new ContextoDeVentana(ventana));
                    using (var frm = new frmDownloadsPrinterUpgrades(ctrl, raiz))
                    {
                        frm.Show();
                        var filas = Campo<DataGridView>(frm, "dgPrinters");
                        for (DateTime fin = DateTime.Now.AddSeconds(30); DateTime.Now < fin && filas.Rows.Count == 0; Thread.Sleep(50)) Application.DoEvents();
                        for (int f = 0; f < marcadas; f++) Llamar(frm, "dgPrinters_CellClick", filas, new DataGridViewCellEventArgs(0, f));
                        Click(frm, "picAccept_Click");
                    }
                    for (DateTime fin = DateTime.Now.AddSeconds(30); DateTime.Now < fin && !File.Exists(enviado); Thread.Sleep(50)) Application.DoEvents();
                    for (DateTime fin = DateTime.Now.AddMilliseconds(despuesMs); DateTime.Now < fin; Thread.Sleep(50)) Application.DoEvents();
                }
                finally
                {
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                    SynchronizationContext.SetSynchronizationContext(null);
                }
            }
        }

        /// <summary>
        /// Printer upgrades (frmDownloadsPrinterUpgrades) with an MRX 735 ticked while the editor's
        /// printer is another one that does not answer: the MRX is checked over its own FTP and
        /// gets its upgrade whole.
        /// </summary>
        [Fact]
        public void PrinterUpgrades_MrxOtherThanTheEditorsPrinter_GetsItsUpgrade()
        {
            using (var carpeta = new ProgramFolder())
            {
                string xml = Path.Combine(carpeta.Profile, "printers.xml");
                XDocument doc = XDocument.Load(xml);
                doc.Descendants("NAME").First().Value = "MRX 735";
                var otra = new XElement(doc.Descendants("Printer").First());
                otra.Element("ID").Value = "2";
                otra.Element("PRINTER_NAME").Value = "Line 2";
                otra.Element("PRINTER_IP").Value = "127.0.0.3";
                doc.Descendants("listPrinters").First().Add(otra);
                doc.Save(xml);
                Environment.SetEnvironmentVariable("PRINTER_MODEL", "mr2");
                try
                {
                    using (var servidores = new StandIns(carpeta))
                    using (new Dialogos())
                    {
                        var ctrl = Controlador();
                        ctrl.machine = ctrl.getPrinter(2);
                        string enviado = Path.Combine(servidores.Dir, "printer", "aplinkupgrade.afp");
                        ActualizarPrimeraImpresora(ctrl, carpeta.Root, enviado, 500);
                        Assert.Equal(File.ReadAllBytes(Path.Combine(servidores.Dir, "www", "UPDATE", "MRX-UVX", "aplinkupgrade.afp")), File.ReadAllBytes(enviado));
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PRINTER_MODEL", null);
                }
            }
        }

        /// <summary>
        /// Download Centre, LCX > Offline (frmDownloadsPrinterOffline) to a pen drive, when the LCX
        /// firmware comes down shorter than 10 bytes: the file is refused and the screen reports a
        /// failed export, not a correct one.
        /// </summary>
        [Fact]
        public void OfflineUpgrade_LcxFirmwareTooShort_ReportsAFailure()
        {
            using (var carpeta = new ProgramFolder())
            using (var servidores = new StandIns(carpeta))
            using (var dialogos = new Dialogos())
            {
                File.WriteAllBytes(Path.Combine(servidores.Dir, "www", "UPDATE", "LCX", "aplinkupgrade_2_19.afp"), new byte[5]);
                string pen = Path.Combine(carpeta.Root, "pen");
                Directory.CreateDirectory(pen);
                var ctrl = Controlador();
                using (var frm = new frmDownloadsPrinterOffline(ctrl, "MRX72"))
                {
                    // What the screen's Shown does, with the pen drive Mono does not list.
                    Llamar(frm, "verTiposDeMaquinas");
                    var rutas = Campo<ComboBox>(frm, "cmbRutaPen");
                    rutas.Items.Add(pen);
                    rutas.SelectedIndex = 0;
                    Click(frm, "picAccept_Click");
                }
                Assert.Contains(ctrl.Traductor("Frm_Export_Error_Export"), dialogos.Mensajes);
                Assert.DoesNotContain(ctrl.Traductor("Frm_Export_Correct_Export"), dialogos.Mensajes);
            }
        }

        /// <summary>
        /// Download Centre, TJX > Offline (frmDownloadsPrinterOffline) to a pen drive, when the
        /// update server has no list of the TJX files: nothing is copied and the screen reports a
        /// failed export, not a correct one.
        /// </summary>
        [Fact]
        public void OfflineUpgrade_TjxFileListMissing_ReportsAFailure()
        {
            using (var carpeta = new ProgramFolder())
            using (var servidores = new StandIns(carpeta))
            using (var dialogos = new Dialogos())
            {
                File.Delete(Path.Combine(servidores.Dir, "www", "UPDATE", "TJX", "FilesUpdates.txt"));
                string pen = Path.Combine(carpeta.Root, "pen") + "/";
                Directory.CreateDirectory(pen);
                var ctrl = Controlador();
                using (var frm = new frmDownloadsPrinterOffline(ctrl, "TJX"))
                {
                    Llamar(frm, "verTiposDeMaquinas");
                    var rutas = Campo<ComboBox>(frm, "cmbRutaPen");
                    rutas.Items.Add(pen);
                    rutas.SelectedIndex = 0;
                    Click(frm, "picAccept_Click");
                }
                Assert.Contains(ctrl.Traductor("Frm_Export_Error_Export"), dialogos.Mensajes);
                Assert.DoesNotContain(ctrl.Traductor("Frm_Export_Correct_Export"), dialogos.Mensajes);
            }
        }

        /// <summary>
        /// Download Centre, Offline (frmDownloadsPrinterOffline) for a GS05: read more shows the
        /// release notes of the HRX updates, not those of the LCX.
        /// </summary>
        [Fact]
        public void OfflineUpgrade_Gs05ReadMore_ShowsTheHrxNotes()
        {
            using (var carpeta = new ProgramFolder())
            using (var servidores = new StandIns(carpeta))
            using (var dialogos = new Dialogos())
            {
                File.WriteAllText(Path.Combine(servidores.Dir, "www", "UPDATE", "HRX", "releasenotes.txt"), "HRX notes");
                using (var frm = new frmDownloadsPrinterOffline(Controlador(), "GS05"))
                {
                    Llamar(frm, "verTiposDeMaquinas");
                    Click(frm, "lblReadMore_Click");
                }
                Assert.Equal(new[] { "HRX notes" }, dialogos.Notas);
            }
        }

        /// <summary>
        /// Head-to-colour assignment (frmAsignarCabezalAColor) opened on four heads whose IDs an
        /// earlier Accept stored swapped as 3, 1, 2, 4: each ID combo and its label show the
        /// stored ID.
        /// </summary>
        [Fact]
        public void HeadColours_StoredSwappedIds_OpenAsStored()
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador();
                var ids = new Dictionary<int, int> { { 1, 3 }, { 2, 1 }, { 3, 2 }, { 4, 4 } };
                var colores = ids.Values.ToDictionary(id => id, id => ctrl.Traductor("Frm_Tools_Black"));
                using (var frm = new frmAsignarCabezalAColor(ctrl, 4, ids, colores))
                    Assert.Equal(new[] { "3/3", "1/1", "2/2", "4/4" }, Enumerable.Range(1, 4).Select(i => Campo<ComboBox>(frm, "cmbIDCabezal" + i).SelectedValue + "/" + Campo<Label>(frm, "lblCabezal" + i).Text));
            }
        }

        /// <summary>
        /// Designer > Languages Pack and LCX > Keyboards (FormMain.HelpMenuAndMainToolbar and .LoadersAndAdvertising open these screens)
        /// list what the update server holds; one language is downloaded into the profile's LANG, one keyboard
        /// sent to the printer's SD card.
        /// </summary>
        [Fact]
        public void DownloadCentre_LanguagesAndKeyboards_ListTheServers_AndFetchOne()
        {
            using (var carpeta = new ProgramFolder())
            using (var servidores = new StandIns(carpeta))
            using (new Dialogos())
            {
                var ctrl = Controlador();
                string www = Path.Combine(servidores.Dir, "www", "UPDATE");
                string ltf = Path.Combine(carpeta.Profile, "LANG", "Spanish.ltf");
                try
                {
                    using (var idiomas = new frmDownloadsLanguages(ctrl, carpeta.Profile))
                    {
                        var lista = Campo<CheckedListBox>(idiomas, "chkListIdiomas");
                        Assert.Equal(new[] { "Spanish.ltf" }, lista.Items.Cast<string>());
                        lista.SetItemChecked(0, true);
                        Click(idiomas, "picDescargar_Click");
                    }
                    Assert.Equal(File.ReadAllBytes(Path.Combine(www, "DESIGNER", "Languages", "Spanish.ltf")), File.ReadAllBytes(ltf));
                }
                finally
                {
                    File.Delete(ltf);
                }
                using (var teclados = new frmDownloadKeyboardsLCX(ctrl))
                {
                    var lista = Campo<CheckedListBox>(teclados, "chkListTeclados");
                    Assert.Equal(new[] { "Spanish.kbd" }, lista.Items.Cast<string>());
                    lista.SetItemChecked(0, true);
                    Click(teclados, "picDescargar_Click");
                }
                Assert.Equal(File.ReadAllBytes(Path.Combine(www, "LCX", "Keyboards", "Spanish.kbd")), File.ReadAllBytes(Path.Combine(servidores.Dir, "printer", "SDCARD", "Spanish.kbd")));
            }
        }
    }
}
