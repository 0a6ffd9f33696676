using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.TJX.Control;
using BRIRITOR.TJX.Control.Funciones_Versiones_TJX;
using Xunit;
using static BRIRITOR.Tests.Pantalla;

namespace BRIRITOR.Tests
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Part 001's TJX print dialog (frmPrintTJX), as FormMain opens it for a TJX printer in Lite
    /// mode, against the TJX printer stand-in. The dialog talks to port 9900 whatever the printer
    /// says, so the stand-in listens there (the Program collection runs one test at a time).
    /// </summary>
    [Collection("Program")]
    public class PrintTjxTests
    {
        [Fact]
        public void PrintTjx_WritesFormatC_AndSendsTheJobToThePrinter()
        {
            ConImpresoraTJX((carpeta, dirImpresora, p, ctrl) =>
            {
                var texto = new TextLiteralAplink
                {
                    Name = "Lote", text = "LOTE 42", fuente = "DejaVu Sans", tamano = 12, PositionX = 2, PositionY = 2, Printable = "Yes",
                    Color = Color.Black, negrita = "No", cursiva = "No", subrayado = "No", inverso = "No",
                };
                var codigo = new BarcodeFormulaAplink
                {
                    Name = "Codigo", text = "12345678", code = "12345678", Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128, BarWidth = 0.3, BarHeight = 8,
                    fuente = "DejaVu Sans", tamano = 8, PositionX = 40, PositionY = 1, Printable = "Yes", Color = Color.Black, negrita = "No", cursiva = "No", subrayado = "No", inverso = "No",
                };
                // FormMain saves the canvas to C:/BRIRITOR/FORMAT before the dialog opens.
                using (var lienzo = new Bitmap(10, 10))
                using (Graphics g = Graphics.FromImage(lienzo))
                    ctrl.addListObjectLista(new List<BaseObject> { texto, codigo }, g);
                Assert.True(ctrl.GuardarUbf("Label1.ubf", 300, 12.7, "TJX", true, p, true, false));
                var lista = new PrinterList();
                lista.listPrinters.Add(p);

                var dialogo = new frmPrintTJX(ctrl, lista, Path.Combine("C:\\BRIRITOR\\FORMAT", "Label1"), "TJX", true);
                Mostrar(dialogo, () => Click(dialogo, "picAccept_Click"));

                // The job takes the printer's first job folder: format.c as the dialog wrote it,
                // the fixed text as a 1-bit image that format.c draws, the barcode's image and
                // the label itself.
                string job = Path.Combine(dirImpresora, "TJX", "001");
                string formatC = File.ReadAllText(Path.Combine(job, "format.c"));
                Assert.Equal(File.ReadAllText(Path.Combine(carpeta.Profile, "TJX", "format.c")), formatC);
                string imagen = Directory.GetFiles(job, "*.bmp").First(f => !f.EndsWith("Codigo.bmp"));
                Assert.Contains("tijvm_draw_image_file(\"0:/root/jobs/001/images/" + Path.GetFileName(imagen) + "\"", formatC);
                using (var bmp = new Bitmap(imagen)) Assert.Equal(System.Drawing.Imaging.PixelFormat.Format1bppIndexed, bmp.PixelFormat);
                // The barcode goes to the job as a 1-bit image too, named after the object.
                using (var bmp = new Bitmap(Path.Combine(job, "Codigo.bmp")))
                {
                    Assert.Equal(System.Drawing.Imaging.PixelFormat.Format1bppIndexed, bmp.PixelFormat);
                    Assert.Equal(2, Enumerable.Range(0, bmp.Width).Select(x => bmp.GetPixel(x, bmp.Height / 2).ToArgb()).Distinct().Count());
                }
                Assert.Equal(File.ReadAllBytes("C:/BRIRITOR/FORMAT/Label1.ubf"), File.ReadAllBytes(Path.Combine(job, "Label1.ubf")));
                // The print switch is on by default: the printer, paused before, prints the job.
                Assert.Equal(AtributosComunesITJX.TJXStatusEnum.Print, new TJXControl("127.0.0.1").instancia.GetStatus("127.0.0.1"));
            });
        }

        /// <summary>
        /// A barcode made on a TJX label as FormMain makes it (Handle_AddBarcode: the properties
        /// dialog, its barcode page, symbology and data, accept) is drawn by format.c in the job
        /// the TJX print sends to the printer.
        /// </summary>
        [Fact]
        public void BarcodeMadeInThePropertiesDialog_IsDrawnByFormatC()
        {
            ConImpresoraTJX((carpeta, dirImpresora, p, ctrl) =>
            {
                var codigo = new BarcodeFormulaAplink
                {
                    Name = "Barcode1", Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128, fuente = "DejaVu Sans", tamano = 8, PositionX = 60, PositionY = 1,
                    Printable = "Yes", Color = Color.Black, negrita = "No", cursiva = "No", subrayado = "No", Alignment = "1", tipoDeCodigoVariableOFijo = BRIRITOR.Editor.Domain.Barcodes.TipoDeCodigoVariableOFijo.Fijo,
                    Rotation = RotationAngle.Rotate_90,
                };
                using (var form = new BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties.frmPropertiesBase(codigo, ctrl, null, false))
                {
                    form.Show();
                    Llamar(form, "picInfo_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); // the barcode button
                    var lista = (ListView)form.Controls.Find("lstSymbolgy", true).Single();
                    lista.Items.Cast<ListViewItem>().First(i => (Neodynamic.WinControls.BarcodeProfessional.Symbology)i.Tag == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128).Selected = true;
                    ((ComboBox)form.Controls.Find("cmbDataSource", true).Single()).SelectedIndex = 0; // fixed data
                    Escribir(form.Controls.Find("txtValueFixed", true).Single(), "12345678");
                    form.picAccept_Click(null, EventArgs.Empty);
                    Assert.False(form.salirSinGuardar);
                }
                Assert.Equal("12345678", codigo.code);
                using (var lienzo = new Bitmap(10, 10))
                using (Graphics g = Graphics.FromImage(lienzo))
                    ctrl.addListObjectLista(new List<BaseObject> { codigo }, g);
                Assert.True(ctrl.GuardarUbf("Label1.ubf", 300, 12.7, "TJX", true, p, true, false));
                var lista2 = new PrinterList();
                lista2.listPrinters.Add(p);
                var dialogo = new frmPrintTJX(ctrl, lista2, Path.Combine("C:\\BRIRITOR\\FORMAT", "Label1"), "TJX", true);
                Mostrar(dialogo, () => Click(dialogo, "picAccept_Click"));

                string job = Path.Combine(dirImpresora, "TJX", "001");
                // A fixed barcode is drawn from its own image, which the job carries.
                Assert.Contains("tijvm_draw_image_file(\"0:/root/jobs/001/images/Barcode1.bmp\"", File.ReadAllText(Path.Combine(job, "format.c")));
                // Turned +90 about its top left, the canvas draws it left of its anchor (60 mm): format.c's x (300 dpi) puts its right edge there.
                using (var bmp = new Bitmap(Path.Combine(job, "Barcode1.bmp")))
                    Assert.InRange(int.Parse(System.Text.RegularExpressions.Regex.Match(File.ReadAllText(Path.Combine(job, "format.c")), "Barcode1.bmp\",(-?[0-9]+),").Groups[1].Value) + bmp.Width, 60 / 25.4 * 300 - 3, 60 / 25.4 * 300 + 3);
                Assert.True(File.Exists(Path.Combine(job, "Barcode1.bmp")));
            });
        }

        /// <summary>
        /// A label with a text, a fixed EAN-13 and a fixed Interleaved 2 of 5 made in the properties
        /// dialog, printed: each barcode's picture on the printer (drawn by 007's SymbologiaBarcode
        /// through ZINTDLL) decodes to the label's data in its own symbology.
        /// </summary>
        [Fact]
        public void PrintTjx_TheBarcodePictureOnThePrinter_DecodesToTheLabelsData()
        {
            ConImpresoraTJX((carpeta, dirImpresora, p, ctrl) =>
            {
                var texto = new TextLiteralAplink { Name = "Lote", text = "LOTE 42", fuente = "DejaVu Sans", tamano = 12, PositionX = 2, PositionY = 2, Printable = "Yes", Color = Color.Black };
                Func<string, string, string, double, BarcodeFormulaAplink> hacer = (nombre, simbologia, datos, x) =>
                {
                    var codigo = new BarcodeFormulaAplink
                    {
                        Name = nombre, Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128, fuente = "DejaVu Sans", tamano = 8, PositionX = x, PositionY = 1,
                        Printable = "Yes", Color = Color.Black, negrita = "No", cursiva = "No", subrayado = "No", Alignment = "1", tipoDeCodigoVariableOFijo = BRIRITOR.Editor.Domain.Barcodes.TipoDeCodigoVariableOFijo.Fijo,
                    };
                    using (var form = new BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties.frmPropertiesBase(codigo, ctrl, null, false))
                    {
                        form.Show();
                        Llamar(form, "picInfo_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); // the barcode button
                        var simbologias = (ListView)form.Controls.Find("lstSymbolgy", true).Single();
                        simbologias.Items.Cast<ListViewItem>().First(i => i.Text == simbologia).Selected = true;
                        ((ComboBox)form.Controls.Find("cmbDataSource", true).Single()).SelectedIndex = 0; // fixed data
                        Escribir(form.Controls.Find("txtValueFixed", true).Single(), datos);
                        form.Controls.Find("cmbBarWidth", true).Single().Text = "4"; // dots a bar
                        form.Controls.Find("txtValueBarHeight", true).Single().Text = "15";
                        form.picAccept_Click(null, EventArgs.Empty);
                    }
                    return codigo;
                };
                var ean = hacer("Barcode0", "EAN - 13", "590123412345", 40);
                var itf = hacer("Barcode1", "Interleaved 2 / 5", "12345678", 120);
                var contador = new TextCounterAplink { Name = "Contador", text = "0001", fuente = "DejaVu Sans", tamano = 12, PositionX = 2, PositionY = 6, Printable = "Yes", Color = Color.Black, NombreVariable = "CNT", CounterValue = 1, CounterJump = 1, CounterMinimumDigits = 4, CounterEndValue = 9999 };
                using (var lienzo = new Bitmap(10, 10))
                using (Graphics g = Graphics.FromImage(lienzo))
                    ctrl.addListObjectLista(new List<BaseObject> { texto, ean, itf, contador }, g);
                Assert.True(ctrl.GuardarUbf("Label1.ubf", 300, 12.7, "TJX", true, p, true, false));
                var lista = new PrinterList();
                lista.listPrinters.Add(p);
                var dialogo = new frmPrintTJX(ctrl, lista, Path.Combine("C:\\BRIRITOR\\FORMAT", "Label1"), "TJX", true);
                Mostrar(dialogo, () => Click(dialogo, "picAccept_Click"));
                // With a counter the label has a dynamic part, which format.c prints the counter in.
                Assert.Contains("sprintf(buffer,\"%4.4d\",", File.ReadAllText(Path.Combine(dirImpresora, "TJX", "001", "format.c")));

                foreach (var esperado in new[] { Tuple.Create("Barcode0", ZXing.BarcodeFormat.EAN_13, "5901234123457"), Tuple.Create("Barcode1", ZXing.BarcodeFormat.ITF, "12345678") })
                    using (var bmp = new Bitmap(Path.Combine(dirImpresora, "TJX", "001", esperado.Item1 + ".bmp")))
                    using (var etiqueta = new Bitmap(bmp.Width + 40, bmp.Height + 40))
                    using (Graphics papel = Graphics.FromImage(etiqueta))
                    {
                        // On the white label, which gives the picture the quiet zone an ITF reader wants.
                        papel.Clear(Color.White);
                        papel.DrawImage(bmp, 20, 20, bmp.Width, bmp.Height);
                        ZXing.Result leido = new ZXing.BarcodeReader { Options = { TryHarder = true } }.Decode(etiqueta);
                        Assert.True(leido != null, esperado.Item1 + " not decodable: " + bmp.Width + "x" + bmp.Height);
                        Assert.Equal(esperado.Item2, leido.BarcodeFormat);
                        Assert.Equal(esperado.Item3, leido.Text); // the data, the EAN-13 with its check digit
                    }
            });
        }

        /// <summary>
        /// The TJX format list as FormMain opens it: Import of a job the printer holds under a
        /// mixed-case name (H6TJX) fetches the label and names the local file FormMain opens.
        /// </summary>
        [Fact]
        public void FormatListImport_FindsTheFetchedLabelUnderItsOwnName()
        {
            ConImpresoraTJX((carpeta, dirImpresora, p, ctrl) =>
            {
                using (var lienzo = new Bitmap(10, 10))
                using (Graphics g = Graphics.FromImage(lienzo))
                    ctrl.addListObjectLista(new List<BaseObject> { new TextLiteralAplink { Name = "Lote", text = "LOTE 42", fuente = "DejaVu Sans", tamano = 12, PositionX = 2, PositionY = 2, Printable = "Yes", Color = Color.Black } }, g);
                // The printer holds the label in its first job folder (saved here, then moved there).
                Assert.True(ctrl.GuardarUbf("H6TJX.ubf", 300, 12.7, "TJX", true, p, true, false));
                Directory.CreateDirectory(Path.Combine(dirImpresora, "TJX", "001", "images"));
                File.Move("C:/BRIRITOR/FORMAT/H6TJX.ubf", Path.Combine(dirImpresora, "TJX", "001", "H6TJX.ubf"));

                var lista = new BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ListaDeFormatosTIJ.frmListaFormatosTIJ(ctrl);
                Mostrar(lista, () =>
                {
                    Campo<TreeView>(lista, "treeArbolDirectoriosMaquina").Nodes[0].Nodes[0].Checked = true;
                    Click(lista, "picImortarFormato_Click");
                });
                Assert.True(lista.salirEImportar);
                Assert.Equal(new[] { "C:/BRIRITOR/FORMAT/H6TJX.ubf" }, lista.ficherosAAbrir);
                Assert.True(File.Exists(lista.ficherosAAbrir[0]));
            });
        }

        /// <summary>
        /// The TJX format list's print button on a job the printer no longer holds: the printer
        /// refuses the print and stays paused, and the list shows the print error and stays paused
        /// instead of waiting on it.
        /// </summary>
        [Fact]
        public void FormatListPrint_OfAJobThePrinterRefuses_ShowsTheErrorAndStaysPaused()
        {
            ConImpresoraTJX((carpeta, dirImpresora, p, ctrl) =>
            {
                Directory.CreateDirectory(Path.Combine(dirImpresora, "TJX", "001", "images"));
                var lista = new BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ListaDeFormatosTIJ.frmListaFormatosTIJ(ctrl);
                object estado = null;
                Mostrar(lista, () =>
                {
                    TreeView arbol = Campo<TreeView>(lista, "treeArbolDirectoriosMaquina");
                    arbol.SelectedNode = arbol.Nodes[0].Nodes[0];
                    Directory.Delete(Path.Combine(dirImpresora, "TJX", "001"), true);
                    // Should the list wait on the printer, it is set printing after 20 s, so the test fails instead of hanging.
                    using (new System.Threading.Timer(_ => new TJXControl("127.0.0.1").instancia.protocol_Print_Status(true), null, 20000, Timeout.Infinite))
                        Click(lista, "picImprimirEnTIJ_Click");
                    estado = Campo<PictureBox>(lista, "picImprimirEnTIJ").Tag;
                    lista.Close();
                });
                Assert.Equal("pausada", estado);
            });
        }

        /// <summary>
        /// The TJX format list FormMain opens offline (the printer did not answer its ping): when
        /// its timer ticks and the printer answers again, the tick runs through and the list stays up.
        /// </summary>
        [Fact]
        public void OfflineFormatList_TimerTick_KeepsTheListUp()
        {
            ConImpresoraTJX((carpeta, dirImpresora, p, ctrl) =>
            {
                var lista = new BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ListaDeFormatosTIJ.frmListaFormatosTIJ(ctrl, false, "offline");
                Exception fallo = null;
                bool arriba = false;
                Mostrar(lista, () =>
                {
                    // What the designer's 5 s timer calls.
                    try { Llamar(lista, "timer_Tick", null, EventArgs.Empty); } catch (TargetInvocationException e) { fallo = e.InnerException; }
                    arriba = lista.Visible;
                    lista.Close();
                });
                Assert.Null(fallo);
                Assert.True(arriba);
                Assert.False(lista.cerrarPorConexion);
            });
        }

        /// <summary>
        /// The format list of a printer on firmware 2.6 (the control TJXControl picks for it)
        /// holds the jobs the printer lists, which it answers with Value="OK".
        /// </summary>
        [Fact]
        public void FormatList_OfAPrinterOnFirmware26_HoldsItsJobs()
        {
            using (var carpeta = new ProgramFolder())
            {
                string dirImpresora = Path.Combine(carpeta.Root, "printer");
                Directory.CreateDirectory(Path.Combine(dirImpresora, "TJX", "001"));
                File.WriteAllText(Path.Combine(dirImpresora, "TJX", "001", "H6TJX.ubf"), "<FORMAT/>");
                using (new StandIn("printer --dir \"" + dirImpresora + "\" --model tjx --versions \"TJX Runtime=2.6;Firmware=v02.06\"", 9900))
                {
                    var control = new TJXControl("127.0.0.1");
                    Assert.IsType<TJX_2_6>(control.instancia);
                    Assert.Equal(new[] { "001=H6TJX.ubf" }, control.instancia.protocol_Format_List().Select(f => f.Key + "=" + f.Value));
                }
            }
        }

        /// <summary>
        /// The format.ini of a saved label (the basic settings' import, CrearFicheroformatIniBasic)
        /// takes the horizontal reversal from the label's settings and leaves the printer's
        /// horizontal resolution as it was.
        /// </summary>
        [Fact]
        public void FormatIniOfASavedLabel_TakesItsHorizontalReversal_AndKeepsTheResolution()
        {
            ConImpresoraTJX((carpeta, dirImpresora, p, ctrl) =>
            {
                var objetos = new List<BaseObject> { new TextLiteralAplink { Name = "Lote", text = "LOTE 42", fuente = "DejaVu Sans", tamano = 12, PositionX = 2, PositionY = 2, Printable = "Yes", Color = Color.Black } };
                using (var lienzo = new Bitmap(10, 10))
                using (Graphics g = Graphics.FromImage(lienzo))
                    ctrl.addListObjectLista(objetos, g);
                p.tijPrint.horizres = 600;
                p.tijPrint.rev_hor = 1;
                Assert.True(ctrl.GuardarUbf("REVH.ubf", 300, 12.7, "TJX", true, p, true, false));
                p.tijPrint.rev_hor = 0;
                string ini = ctrl.CrearFicheroformatIniBasic("C:/BRIRITOR/FORMAT/REVH.ubf", objetos, p);
                Assert.Contains("rev_horiz=1", File.ReadAllLines(ini));
                Assert.Equal(600, p.tijPrint.horizres);
            });
        }

        /// <summary>
        /// The TIJ Pro print screen (frmPrintFormatTIJ), as FormMain opens it for a TJX label, with a
        /// second TJX printer whose IP box holds a name, not an address: once its workers are done,
        /// the printer grid lists both printers, the named one as not answering.
        /// </summary>
        [Fact]
        public void ProPrintTij_PrinterIpNotAnAddress_IsListedAsNotAnswering()
        {
            ConImpresoraTJX((carpeta, dirImpresora, p, ctrl) =>
            {
                var escritura = new LecturaEscriturArchivoPrintersXML();
                escritura.setListaDeImpresoras(new List<Printer> { p, new Printer { ID = 2, PRINTER_NAME = "TJX 2", PRINTER_MODEL = "TJX", PRINTER_TYPE = ctrlPrincipal.MachineTypes.TJX, PRINTER_IP = "tjx-line", PRINTER_PORT = 9900, PMAQUINA = p.PMAQUINA } });
                escritura.Save(ProgramFolder.AppName);
                var dialogo = new frmPrintFormatTIJ(ctrl, "Label1", "TJX");
                var filas = new List<string>();
                MostrarHastaQueTerminen(dialogo, () => filas.AddRange(Campo<DataGridView>(dialogo, "dgPrinters").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Tag)));
                Assert.Equal(new[] { "TJX 1|True", "TJX 2|False" }, filas);
            });
        }

        /// <summary>
        /// The TIJ Pro print screen as FormMain opens it: its printer and format grids, filled by
        /// its workers, are restyled on the screen's own thread, never on a worker's.
        /// </summary>
        [Fact]
        public void ProPrintTij_GridsAreRestyledOnTheScreensThread()
        {
            ConImpresoraTJX((carpeta, dirImpresora, p, ctrl) =>
            {
                var escritura = new LecturaEscriturArchivoPrintersXML();
                escritura.setListaDeImpresoras(new List<Printer> { p });
                escritura.Save(ProgramFolder.AppName);
                var dialogo = new frmPrintFormatTIJ(ctrl, "Label1", "TJX");
                var hilos = new System.Collections.Concurrent.ConcurrentBag<int>();
                foreach (string rejilla in new[] { "dgPrinters", "dgFormats" })
                    Campo<DataGridView>(dialogo, rejilla).ColumnDefaultCellStyleChanged += (s, e) => hilos.Add(Thread.CurrentThread.ManagedThreadId);
                MostrarHastaQueTerminen(dialogo, () => { });
                Assert.NotEmpty(hilos);
                Assert.All(hilos, h => Assert.Equal(Thread.CurrentThread.ManagedThreadId, h));
            });
        }

        /// <summary>
        /// Runs a test with the TJX printer stand-in on port 9900 (its folder passed on), a TJX
        /// printer and a controller for it; XDG_DATA_HOME points into the program folder meanwhile.
        /// </summary>
        private static void ConImpresoraTJX(Action<ProgramFolder, string, Printer, ctrlPrincipal> prueba)
        {
            using (var carpeta = new ProgramFolder())
            {
                string datos = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(carpeta.Root, "home", "AppData", "Local"));
                string dirImpresora = Path.Combine(carpeta.Root, "printer");
                var impresora = new StandIn("printer --dir \"" + dirImpresora + "\" --model tjx", 9900);
                try
                {
                    var p = new Printer
                    {
                        ID = 1, PRINTER_NAME = "TJX 1", PRINTER_MODEL = "TJX", PRINTER_TYPE = ctrlPrincipal.MachineTypes.TJX, PRINTER_IP = "127.0.0.1", PRINTER_PORT = 9900,
                        PMAQUINA = new BaseMachine { NAME = "TJX", TYPE = "TJX", HEIGHT = "12.7", WIDTH = "300", HEADS = 1, RESOLUCION_HORIZONTAL = 300, RESOLUCION_VERTICAL = 300 }
                    };
                    prueba(carpeta, dirImpresora, p, new ctrlPrincipal(p.PRINTER_TYPE, ProgramFolder.AppName) { machine = p, canvasWidth = 300 });
                }
                finally
                {
                    impresora.Dispose();
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", datos);
                }
            }
        }

        /// <summary>
        /// Shows the TIJ Pro print screen with its workers reporting to its thread, as under the
        /// program's Application.Run, runs <paramref name="act"/> once it is shown and both workers
        /// are done (up to 30 s), then closes it.
        /// </summary>
        private static void MostrarHastaQueTerminen(frmPrintFormatTIJ dialogo, Action act)
        {
            bool mostrado = false;
            dialogo.Shown += (s, e) => mostrado = true;
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new ContextoDeVentana(dialogo));
            try
            {
                Mostrar(dialogo, () =>
                {
                    for (var fin = DateTime.Now.AddSeconds(30); DateTime.Now < fin && (!mostrado || Campo<System.ComponentModel.BackgroundWorker>(dialogo, "worker").IsBusy || Campo<System.ComponentModel.BackgroundWorker>(dialogo, "workerFormatos").IsBusy); Thread.Sleep(20))
                        Application.DoEvents();
                    act();
                    dialogo.Close();
                });
            }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
                SynchronizationContext.SetSynchronizationContext(null);
            }
        }

        /// <summary>
        /// Runs the dialog's ShowDialog() and, once it is up, act on it; the modal messages it opens
        /// meanwhile are closed. After two minutes every open form is closed, so nothing hangs.
        /// </summary>
        private static void Mostrar(Form dialogo, Action act)
        {
            bool hecho = false;
            var inicio = DateTime.Now;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && (f != dialogo && f.Modal || DateTime.Now - inicio > TimeSpan.FromMinutes(2))).ToList())
                    f.Close();
                if (!hecho && dialogo.Visible)
                {
                    hecho = true;
                    // Queued, not run in the tick: Mono fires no tick while one waits in a modal loop.
                    dialogo.BeginInvoke(act);
                }
            };
            timer.Start();
            dialogo.ShowDialog();
            timer.Dispose();
        }
    }
}
