using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.Printers_HR;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using GenericCanvas;
using Xunit;
using static BRIRITOR.Tests.Pantalla;

namespace BRIRITOR.Tests
{
    /// <summary>
    /// The HR print job: a label object drawn by the HR render (127.0.0.1:9901, fixed in the code,
    /// so this test is serialized with the program's and uses the render running there or starts
    /// stubs/BRIRITOR.Devices on it), then File > Print in Lite mode (frmPrintHRLite) sends the
    /// label's package to the HR printer stand-in on a free port.
    /// </summary>
    [Collection("Program")]
    public class PrintHrTests
    {
        /// <summary>
        /// Runs body on an HR printer: printers.xml names it (with its type, as the program writes
        /// it) at the printer stand-in (HR) on a free port, and the render answers on 9901.
        /// </summary>
        private static void ConImpresoraHR(Action<string> body)
        {
            using (var carpeta = new ProgramFolder())
            {
                int port = StandIn.FreePort();
                File.WriteAllText(Path.Combine(carpeta.Profile, "printers.xml"), File.ReadAllText(Path.Combine(carpeta.Profile, "printers.xml"))
                    .Replace("<PRINTER_MODEL>MRX72", "<PRINTER_MODEL>HRX GS05").Replace("<PRINTER_TYPE>Aplink", "<PRINTER_TYPE>HR")
                    .Replace("<PRINTER_PORT>9900", "<PRINTER_PORT>" + port).Replace("<NAME>MRX72</NAME>", "<NAME>HRX GS05</NAME>").Replace("<TYPE>APLINK", "<TYPE>HR"));
                // The render's install folder, as start.sh lays it out.
                string app = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "BRIRITOR Designer", "BRIRITOR_HR_PC");
                bool appNuevo = !Directory.Exists(app);
                Directory.CreateDirectory(Path.Combine(app, "pc", "app"));
                string dirImpresora = Path.Combine(carpeta.Root, "printer");
                var impresora = new StandIn("printer --dir \"" + dirImpresora + "\" --model hr", port);
                StandIn render = StandIn.Answers(9901) ? null : new StandIn("render --dir \"" + Path.Combine(carpeta.Root, "render") + "\"", 9901);
                try
                {
                    body(dirImpresora);
                }
                finally
                {
                    impresora.Dispose();
                    render?.Dispose();
                    if (appNuevo) Directory.Delete(app, true);
                }
            }
        }

        [Fact]
        public void LitePrint_DrawsTheLabelThroughTheRender_AndSendsItsPackageToTheHrPrinter()
        {
            ConImpresoraHR(dirImpresora =>
            {
                var ctrl = ControladorLite();
                var marco = (FrameAplink)ctrl.CrearObjetoRecuadro();
                marco.Name = "Frame0"; marco.PositionX = 5; marco.PositionY = 5; marco.objectWidth = 100; marco.objectHeight = 40;
                marco.FrameWidth = 2; marco.Printable = "Yes"; marco.Color = Color.Black;
                long id;
                using (Form f = new Form())
                using (Graphics g = f.CreateGraphics())
                    id = ctrl.addListObject(marco, g, ctrlPrincipal.FieldTypes.Frame, true);
                // The canvas bitmap is the render's 360 x 180 drawing at 102.25/180, turned a quarter.
                Bitmap dibujo = ctrl.getListObjectsBitmap(id);
                Assert.Equal(new Size(102, 204), dibujo.Size);

                Assert.Equal(new[] { ctrl.Traductor("Frm_Print_BODY_OK") }, ImprimirLite(ctrl, "etiquetahr.ubf"));
                using (var zip = new ZipArchive(File.OpenRead(Path.Combine(dirImpresora, "FORMAT", "etiquetahr.json"))))
                    Assert.Contains(zip.Entries, e => e.FullName.Replace('\\', '/') == "etiquetahr/etiquetahr.json");
            });
        }

        /// <summary>
        /// The render's picture, its bytes 7B/7C/7D sent as 7C 5B/5C/5D, is read as drawn: here a
        /// 7C followed by 5D, and the bytes A7 C5 B0 that hold "7c5b" across a byte boundary.
        /// </summary>
        [Fact]
        public void RenderPicture_WithEscapedBytes_IsReadAsDrawn()
        {
            using (new ProgramFolder())
            using (var dibujo = new Bitmap(2, 1, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            using (var bmp = new MemoryStream())
            {
                // Stored blue, green, red: 7C 5D A7, then C5 B0 00.
                dibujo.SetPixel(0, 0, Color.FromArgb(0xA7, 0x5D, 0x7C));
                dibujo.SetPixel(1, 0, Color.FromArgb(0x00, 0xB0, 0xC5));
                dibujo.Save(bmp, System.Drawing.Imaging.ImageFormat.Bmp);
                var respuesta = new List<byte> { 0x7B, (byte)'I', 0, 0, 0, 0, 0 };
                foreach (byte b in bmp.ToArray())
                    respuesta.AddRange(b >= 0x7B && b <= 0x7D ? new byte[] { 0x7C, (byte)(b - 0x20) } : new[] { b });
                respuesta.AddRange(new byte[] { 0, 0x7D });

                var leido = (Bitmap)new ctrlPrincipal(ctrlPrincipal.MachineTypes.HR, ProgramFolder.AppName).byteArrayToImage(respuesta.ToArray());

                Assert.Equal(dibujo.GetPixel(0, 0).ToArgb(), leido.GetPixel(0, 0).ToArgb());
                Assert.Equal(dibujo.GetPixel(1, 0).ToArgb(), leido.GetPixel(1, 0).ToArgb());
            }
        }

        /// <summary>
        /// A circle printed to the HR printer reaches it: the label this program saves is converted
        /// by 010 as a label of this program, whose objects include circles (class 06).
        /// </summary>
        [Fact]
        public void LitePrint_SendsTheCircleWithItsSizeAndPlace_ToTheHrPrinter()
        {
            ConImpresoraHR(dirImpresora =>
            {
                var ctrl = ControladorLite();
                var circulo = (CercleAplink)ctrl.CrearObjetoCirculo();
                circulo.Name = "Cercle0"; circulo.PositionX = 10; circulo.PositionY = 5; circulo.CercleWidth = 20; circulo.CercleHeight = 10;
                circulo.LineWidth = 1; circulo.Printable = "Yes"; circulo.Color = Color.Black;
                using (Form f = new Form())
                using (Graphics g = f.CreateGraphics())
                    ctrl.addListObject(circulo, g, ctrlPrincipal.FieldTypes.Cercle, true);

                Assert.Equal(new[] { ctrl.Traductor("Frm_Print_BODY_OK") }, ImprimirLite(ctrl, "circulohr.ubf"));
                string json;
                using (var zip = new ZipArchive(File.OpenRead(Path.Combine(dirImpresora, "FORMAT", "circulohr.json"))))
                using (var lector = new StreamReader(zip.Entries.Single(e => e.FullName.Replace('\\', '/') == "circulohr/circulohr.json").Open()))
                    json = lector.ReadToEnd();
                // The circle (graphic type 2) in micrometres of the label's 180 dpi dots: half width and
                // height 71 and 35.5, centre 71 + 71 across and 35 + 35.5 down turned a quarter, line 7.
                var paquete = Newtonsoft.Json.Linq.JObject.Parse(json);
                var circuloEnviado = paquete["objects"].Single(o => (string)o["type"] == "graphic" && (int?)o["graphic_Type"] == 2);
                Assert.Equal(10019, (int)circuloEnviado["graphic_Coords_X1"]);
                Assert.Equal(5009, (int)circuloEnviado["graphic_Coords_Y1"]);
                Assert.Equal(20038, (int)circuloEnviado["graphic_Coords_Y0"]);
                Assert.Equal((int)paquete["worldSizeX_um"] - 9948, (int)circuloEnviado["graphic_Coords_X0"]);
                Assert.Equal(988, (int)circuloEnviado["graphic_Border_um"]);
            });
        }

        /// <summary>
        /// A variable text with "multi-line" ticked (its value keyboard's box) on an HR printer is
        /// measured, drawn by the render and put on the label.
        /// </summary>
        [Fact]
        public void MultilineVariableText_OnAnHrPrinter_IsAddedToTheLabel()
        {
            ConImpresoraHR(dirImpresora =>
            {
                var ctrl = ControladorLite();
                var variable = (TextVariableAplink)ctrl.CrearObjetoVar();
                variable.Name = variable.NombreVariable = "Var0"; variable.text = "LOTE\r\n42"; variable.Multilinea = true;
                variable.fuente = "DejaVu Sans"; variable.tamano = 12; variable.PositionX = 5; variable.PositionY = 5;
                variable.Printable = "Yes"; variable.Color = Color.Black;
                using (Form f = new Form())
                using (Graphics g = f.CreateGraphics())
                    ctrl.addListObject(variable, g, ctrlPrincipal.FieldTypes.VariableText, true);

                Assert.Same(variable, ctrl.getColeccionDeObjetos().getObjectCollection().Single());
            });
        }

        /// <summary>
        /// The controller as FormMain makes it, on the printer of printers.xml, Lite (the dongle
        /// stand-in finds no key).
        /// </summary>
        private static ctrlPrincipal ControladorLite()
        {
            var ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.HR, ProgramFolder.AppName);
            ctrl.machine = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName).listPrinters[0];
            var dongle = new BRIRITOR.Util.Dongle();
            dongle.Watch();
            ctrl.setDongle(dongle.Info.HID.ToString(), dongle.Info.License.ToString(), dongle.Info.SerialNumber.ToString(), dongle.Info.Software.ToString(), dongle.Info.Version.ToString());
            Assert.True(ctrl.getNoDongle());
            return ctrl;
        }

        /// <summary>
        /// Handle_FilePrint on an HR printer without dongle: frmPrintHRLite on formato, then its
        /// accept picture; returns the messages shown.
        /// </summary>
        private static List<string> ImprimirLite(ctrlPrincipal ctrl, string formato)
        {
            var mensajes = new List<string>();
            frmPrintHRLite dialogo = null;
            bool pulsado = false;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            var reloj = Stopwatch.StartNew();
            timer.Tick += (s, e) =>
            {
                foreach (var m in Application.OpenForms.OfType<frmMensajeUnicoOk>().ToList()) { mensajes.Add(Campo<Label>(m, "lblCuerpo").Text); m.Close(); }
                if (!pulsado && dialogo != null && dialogo.Visible)
                {
                    pulsado = true;
                    dialogo.BeginInvoke((Action)(() => Click(dialogo, "picAccept_Click")));
                }
                if (reloj.Elapsed.TotalSeconds > 60 && dialogo != null) dialogo.Close();
            };
            timer.Start();
            dialogo = new frmPrintHRLite(ctrl, formato);
            dialogo.ShowDialog();
            timer.Dispose();
            return mensajes;
        }

        /// <summary>
        /// Objects > Frame in the main window on an HR printer (FormMain.MenuClicks, Handle_AddFrame): the
        /// frame's properties open and the accepted frame is on the label, drawn by the render.
        /// </summary>
        [Fact]
        public void ObjectsFrame_OnAnHrPrinter_PutsTheFrameDrawnByTheRenderOnTheLabel()
        {
            EnLaVentanaPrincipal(f => Click(f, "picAccept_Click"), (main, vistos) =>
            {
                Assert.Equal("HR", main.ctrl.machine.PMAQUINA.TYPE);
                Click(main, "MnuObjectShapeFrame_Click");
                Assert.Contains(vistos, f => f is frmPropertiesBase);
                long id = main.ctrl.getColeccionDeObjetos().objDictionary.Keys.Single();
                Assert.IsType<FrameAplink>(main.ctrl.getColeccionDeObjetos().getObject(id));
                Assert.True(Campo<BriritorCanvas>(main, "canvas").Items.ContainsKey(id));
            });
        }

        /// <summary>
        /// Objects > Picture in the main window on an HR printer (FormMain.MenuClicks, Handle_AddImage): the
        /// image's properties open on the images folder, logo.bmp is picked and accepted, and the
        /// image is on the label.
        /// </summary>
        [Fact]
        public void ObjectsPicture_OnAnHrPrinter_PutsThePickedImageOnTheLabel()
        {
            EnLaVentanaPrincipal(f =>
            {
                // The user clicks the first thumbnail (logo.bmp), then Accept.
                var imagenes = (pnlInfoImage)Campo<Control>(f, "pnlInfo").Controls[0];
                Llamar(imagenes, "ImagenClick_Click", Campo<PictureBox>(imagenes, "pic1"), EventArgs.Empty);
                Click(f, "picAccept_Click");
            }, (main, vistos) =>
            {
                // The picture the user puts in the images folder (the main window empties it on start).
                using (var logo = new Bitmap(40, 20))
                {
                    using (Graphics g = Graphics.FromImage(logo)) { g.Clear(Color.White); g.FillRectangle(Brushes.Black, 5, 5, 30, 10); }
                    logo.Save(Path.Combine(Environment.CurrentDirectory, "C:", "BRIRITOR", "IMAGES", "logo.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
                }
                Click(main, "mnuObjectsPicture_Click");
                Assert.Contains(vistos, f => f is frmPropertiesBase);
                long id = main.ctrl.getColeccionDeObjetos().objDictionary.Keys.Single();
                Assert.IsType<ImageAplink>(main.ctrl.getColeccionDeObjetos().getObject(id));
                Assert.True(Campo<BriritorCanvas>(main, "canvas").Items.ContainsKey(id));
                // The render drew the image's package (a blank drawing means no package was made).
                Bitmap dibujo = main.ctrl.getListObjectsBitmap(id);
                Assert.Contains(Enumerable.Range(0, dibujo.Width * dibujo.Height), i => dibujo.GetPixel(i % dibujo.Width, i / dibujo.Width).GetBrightness() < 0.5f);
            });
        }

        /// <summary>
        /// On an HR printer, shows the main window once its welcome video has gone and runs prueba
        /// with it and the dialogs seen so far; each properties dialog is handed to enPropiedades,
        /// any other dialog on the test's thread is closed (the welcome video has a thread of its own).
        /// </summary>
        private static void EnLaVentanaPrincipal(Action<Form> enPropiedades, Action<FormMain, List<Form>> prueba)
        {
            ConImpresoraHR(dirImpresora =>
            {
                var vistos = new List<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !f.InvokeRequired && !vistos.Contains(f)).ToList())
                    {
                        vistos.Add(f);
                        if (f is frmPropertiesBase) f.BeginInvoke((Action)(() => enPropiedades(f)));
                        else f.Close();
                    }
                };
                timer.Start();
                FormMain main = new FormMain("English", "");
                try
                {
                    main.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    prueba(main, vistos);
                }
                finally
                {
                    timer.Dispose();
                    main.Dispose();
                }
            });
        }
    }
}
