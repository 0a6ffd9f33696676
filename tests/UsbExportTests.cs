using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Keyboards;
using GenericCanvas;
using Xunit;
using static BRIRITOR.Tests.Pantalla;
using Timer = System.Windows.Forms.Timer;

namespace BRIRITOR.Tests
{
    /// <summary>
    /// Part 001, File > Export > to USB and Import from USB (FormMain.MenuClicks): a label saved with
    /// File > Save goes to a folder standing for the pen drive, with its image, and comes back from it. Mono lists
    /// no removable drive, so the folder is given to each screen in its drive list, where
    /// getUSBConectados' drives go.
    /// </summary>
    [Collection("Program")]
    public class UsbExportTests
    {
        [Fact]
        public void SavedLabel_ExportedToThePen_AndImportedBack_KeepsItsTextAndImage()
        {
            using (var carpeta = new ProgramFolder())
            using (var dialogos = new Timer { Interval = 100 })
            {
                // As a user answers: the label's name, yes to "export with the LCX settings", OK to messages.
                dialogos.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !f.InvokeRequired).ToList())
                    {
                        if (f is frmKeyboard) { ((frmKeyboard)f).valor = "lote"; ((frmKeyboard)f).SalirYGuardar = true; }
                        if (f is frmMensajePreguntaSioNo) ((frmMensajePreguntaSioNo)f).RespuestaAfirmativa = true;
                        f.Close();
                    }
                };
                dialogos.Start();
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    ctrlPrincipal ctrl = form.ctrl;
                    TextLiteralAplink texto = (TextLiteralAplink)ctrl.CrearObjetoFixedText();
                    texto.text = "LOTE 42"; texto.fuente = "DejaVu Sans"; texto.tamano = 12; texto.PositionX = 10; texto.PositionY = 5;
                    string logo = "C:/BRIRITOR/IMAGES/logo.bmp";
                    using (var bmp = new Bitmap(40, 20))
                    {
                        using (Graphics g = Graphics.FromImage(bmp)) g.FillRectangle(Brushes.Black, 5, 5, 30, 10);
                        bmp.Save(logo, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                    ImageAplink imagen = (ImageAplink)ctrl.CrearObjetoImagen();
                    imagen.Path = logo; imagen.ImageName = "logo.bmp"; imagen.ImgWidth = 40; imagen.ImgHeight = 20; imagen.PositionX = 40; imagen.PositionY = 5;
                    using (Graphics g = form.getForm().CreateGraphics())
                    {
                        ctrl.addListObject(texto, g, ctrlPrincipal.FieldTypes.FixedText, true);
                        ctrl.addListObject(imagen, g, ctrlPrincipal.FieldTypes.Image, true);
                    }
                    typeof(FormMain).GetField("bolTeCanvis", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    Click(form, "btnLabelSave_Click");
                    Assert.Equal("lote", Campo<string>(form, "strNombreFormato"));
                    string pen = Path.Combine(carpeta.Root, "pen") + "/";
                    Directory.CreateDirectory(pen);

                    // mnuFileExportarFormatoAUnPen_Click's screen, the pen chosen, then Accept.
                    var exportar = new frmExportarFormatos(ctrl, "lote", Campo<BriritorCanvas>(form, "canvas").guardarConfiguraciondelFormato);
                    ComboBox unidades = Campo<ComboBox>(exportar, "cmbUnidadesUSB");
                    unidades.Items.Add(pen);
                    unidades.SelectedIndex = 0;
                    Click(exportar, "picAccept_Click");
                    Assert.True(exportar.pexportarCorrecto);
                    Assert.Contains("LOTE 42", File.ReadAllText(pen + "FORMAT/lote.ubf"));
                    Assert.True(File.Exists(pen + "IMAGES/logo.bmp"));
                    // The MRX72 copy, converted with the printer's line settings.
                    string lcx = File.ReadAllText(pen + "FORMATLCX/lote.ubf");
                    Assert.Contains("LOTE 42", lcx);
                    Assert.Contains("<DIRECTION>DI</DIRECTION>", lcx);

                    // The label changes on the PC, then mnuFileExportFormatAUSB_Click's screen brings the pen's back.
                    texto.text = "LOTE 43";
                    Click(form, "btnLabelSave_Click");
                    Assert.Contains("LOTE 43", File.ReadAllText("C:/BRIRITOR/FORMAT/lote.ubf"));
                    File.Delete(logo);
                    var importar = new frmImportarFormatoDesdePen(ctrl);
                    ComboBox rutas = Campo<ComboBox>(importar, "cmbRutaPen");
                    rutas.Items.Add(pen);
                    rutas.SelectedIndex = 0;
                    Campo<ListView>(importar, "listViewUSB").Items.Cast<ListViewItem>().Single(i => (string)i.Tag == "mrx").Checked = true;
                    Click(importar, "picPasarFormato_Click");

                    var leidos = ctrl.CargarUbf("C:/BRIRITOR/FORMAT/lote.ubf", out double ancho, out double alto, ctrlPrincipal.MachineTypes.Aplink);
                    Assert.Equal("LOTE 42", leidos.OfType<TextLiteralAplink>().Single().text);
                    Assert.Equal(logo, leidos.OfType<ImageAplink>().Single().Path);
                    Assert.True(File.Exists(logo));

                    // Two local labels selected on the export screen and deleted, yes answered: both leave the disk.
                    File.Copy("C:/BRIRITOR/FORMAT/lote.ubf", "C:/BRIRITOR/FORMAT/lote2.ubf");
                    var borrar = new frmExportarFormatos(ctrl, "lote", false);
                    Llamar(borrar, "CargarArbolC"); // as InicializarObjetos does once a drive is listed
                    ListView locales = Campo<ListView>(borrar, "listViewC");
                    Assert.NotEqual(IntPtr.Zero, locales.Handle); // Mono keeps a selection only once the list has its window
                    foreach (ListViewItem i in locales.Items) i.Selected = true;
                    Click(borrar, "picBorrarFormatoC_Click");
                    Assert.False(File.Exists("C:/BRIRITOR/FORMAT/lote.ubf"));
                    Assert.False(File.Exists("C:/BRIRITOR/FORMAT/lote2.ubf"));
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// The line settings that the LCX export writes come from the printer: File > Printer
        /// settings (FormMain.Handlers, frmNewPrinter on the current printer) saves its panel's
        /// speed, direction and cell delay with the printer.
        /// </summary>
        [Fact]
        public void PrinterSettings_SaveTheLineSettings_ThatTheLcxExportWrites()
        {
            using (new ProgramFolder())
            using (var mensajes = new Timer { Interval = 100 })
            {
                mensajes.Tick += (s, e) => { foreach (Form f in Application.OpenForms.OfType<frmMensajeUnicoOk>().Where(f => f.Modal).ToList()) f.Close(); };
                mensajes.Start();
                var ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.Aplink, ProgramFolder.AppName);
                ctrl.leerConfiguracio(ProgramFolder.AppName);
                ctrl.machine = ctrl.getPrinter(1);
                ctrl.machine.PMAQUINA.TYPE = ctrl.machine.PRINTER_TYPE.ToString(); // as FormMain fills it
                using (var ajustes = new frmNewPrinter(ctrl, ctrl.machine, true))
                {
                    ajustes.Show();
                    Control panel = Campo<Panel>(ajustes, "pnlSpecialPrinters").Controls[0];
                    Campo<TextBox>(panel, "txtValueVelocidad").Text = "25";
                    Click(panel, "picDireccion_Click");
                    Click(ajustes, "picAccept_Click");
                    Assert.True(ajustes.SalirYGuardar);
                }
                BaseMachine guardada = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName).listPrinters[0].PMAQUINA;
                Assert.Equal("ID", guardada.PRINT_DIRECTION);
                Assert.Equal(25, guardada.PRINT_SPEED);
                Assert.Equal(50, guardada.CELL_DELAY);
            }
        }
    }
}
