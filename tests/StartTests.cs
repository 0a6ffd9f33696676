using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using BRIRITOR.Editor.Persistance;
using GenericCanvas;
using Neodynamic.WinControls.BarcodeProfessional;
using Xunit;

namespace BRIRITOR.Tests
{
    /// <summary>
    /// Part 001: the start as Programini.Main makes it (language from the profile's
    /// Configuration.xml, then FormMain), with the printer list it finds in the profile.
    /// </summary>
    [Collection("Program")]
    public class StartTests
    {
        [Fact]
        public void StartWithAPrinterAt127OpensTheMainWindowOnAnEmptyLabel()
        {
            using (var folder = new ProgramFolder())
            {
                string idioma = new LecturaEscrituraFicheroConfiguacionVersionEscritorio(folder.Profile).getIdiomaGuardado();
                FormMain form = new FormMain(idioma, "");
                try
                {
                    Pantalla.EsperarBienvenida();
                    Assert.False(form.forzarSalir);
                    Assert.False(form.aplicacionCerradaPorUsuario);
                    form.getForm().Show();
                    Application.DoEvents();
                    Assert.Equal("Line 1", form.ctrl.machine.PRINTER_NAME);
                    Assert.Equal("127.0.0.1", form.ctrl.machine.PRINTER_IP);
                    Assert.Contains(Controles(form).OfType<BriritorCanvas>(), c => c.Visible);
                    Assert.Empty(form.ctrl.ColeccionDeObjetos);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>The buttons are set for the printer (EsconderBotones) also with no printer selected, as its guard has it.</summary>
        [Fact]
        public void ButtonsAreSetWithNoPrinterSelected()
        {
            using (var folder = new ProgramFolder())
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    Pantalla.EsperarBienvenida();
                    form.ctrl.machine = null;
                    Assert.Null(Record.Exception(() => form.EsconderBotones()));
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// A first run with no printers.xml writes the default printer and reads it back; when the
        /// list still comes back empty (here printers.xml keeps nothing written to it), the start
        /// shows the no-printer notice and then the printer set-up. Cancelling the set-up stops the
        /// start (forzarSalir, which Programini turns into "You need to select a printer").
        /// </summary>
        [Fact]
        public void StartWithNoPrinterListedOpensThePrinterSetUp()
        {
            using (var folder = new ProgramFolder())
            {
                string printers = Path.Combine(folder.Profile, "printers.xml");
                File.Delete(printers);
                Process.Start(new ProcessStartInfo("ln", "-s /dev/null \"" + printers + "\"") { UseShellExecute = false }).WaitForExit();
                var abiertos = new List<string>();
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.Name == "frmInitialNoPrinterDetected" || f.GetType().Name == "frmNewPrinter")
                        {
                            abiertos.Add(f.GetType().Name);
                            f.Close();
                        }
                    }
                };
                timer.Start();
                FormMain form = new FormMain("English", "");
                Pantalla.EsperarBienvenida();
                timer.Dispose();
                form.Dispose();
                Assert.Equal(new[] { "frmInitialNoPrinterDetected", "frmNewPrinter" }, abiertos);
                Assert.True(form.forzarSalir);
            }
        }

        /// <summary>
        /// File > Save adds the label to File's recent list (setUltimosFormatos, into the profile's
        /// Configuration.xml); the next start reads the list back (cargarListaDeUltimosFormatos) and
        /// clicking its entry opens the saved label.
        /// </summary>
        [Fact]
        public void ALabelSavedIsInFilesRecentListAfterARestart()
        {
            using (var folder = new ProgramFolder())
            using (Pantalla.Dialogos("reciente"))
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    Pantalla.EsperarBienvenida();
                    TextLiteralAplink texto = (TextLiteralAplink)form.ctrl.CrearObjetoFixedText();
                    texto.text = "RECIENTE"; texto.fuente = "DejaVu Sans"; texto.tamano = 12; texto.PositionX = 10; texto.PositionY = 5;
                    using (var lienzo = new Bitmap(10, 10))
                    using (Graphics g = Graphics.FromImage(lienzo))
                        form.ctrl.addListObject(texto, g, ctrlPrincipal.FieldTypes.FixedText, true);
                    typeof(FormMain).GetField("bolTeCanvis", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    Pantalla.Click(form, "btnLabelSave_Click");
                }
                finally
                {
                    form.Dispose();
                }

                form = new FormMain(new LecturaEscrituraFicheroConfiguacionVersionEscritorio(folder.Profile).getIdiomaGuardado(), "");
                try
                {
                    Pantalla.EsperarBienvenida();
                    Pantalla.Llamar(form, "FormMain_Load", null, EventArgs.Empty);
                    Assert.Empty(form.ctrl.ColeccionDeObjetos.getObjectCollection());
                    ToolStripMenuItem archivo = Pantalla.Campo<ToolStripMenuItem>(form, "mnuMainFile");
                    archivo.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "reciente.ubf").PerformClick();
                    Assert.Equal("RECIENTE", form.ctrl.ColeccionDeObjetos.getObjectCollection().OfType<TextLiteralAplink>().Single().text);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// A label opened from File's recent list after a restart is no new label: File > Save
        /// writes it back under its own name and asks none (only its first save asked one).
        /// </summary>
        [Fact]
        public void ALabelOpenedFromTheRecentListIsSavedWithNoNameAsked()
        {
            int nombresPedidos = 0;
            using (new ProgramFolder())
            using (Pantalla.Dialogos("abierto", f => { nombresPedidos += f is BRIRITOR.Editor.Interface.Desktop.Keyboards.frmKeyboard ? 1 : 0; return false; }))
            {
                for (int vez = 0; vez < 2; vez++)
                {
                    FormMain form = new FormMain("English", "");
                    try
                    {
                        Pantalla.EsperarBienvenida();
                        Pantalla.Llamar(form, "FormMain_Load", null, EventArgs.Empty);
                        if (vez == 0)
                        {
                            TextLiteralAplink texto = (TextLiteralAplink)form.ctrl.CrearObjetoFixedText();
                            texto.text = "ABIERTO"; texto.fuente = "DejaVu Sans"; texto.tamano = 12;
                            using (var lienzo = new Bitmap(10, 10))
                            using (Graphics g = Graphics.FromImage(lienzo))
                                form.ctrl.addListObject(texto, g, ctrlPrincipal.FieldTypes.FixedText, true);
                        }
                        else
                            Pantalla.Campo<ToolStripMenuItem>(form, "mnuMainFile").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "abierto.ubf").PerformClick();
                        typeof(FormMain).GetField("bolTeCanvis", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                        Pantalla.Click(form, "btnLabelSave_Click");
                    }
                    finally
                    {
                        form.Dispose();
                    }
                }
                Assert.Equal(1, nombresPedidos);
            }
        }

        /// <summary>
        /// A label with seven barcodes (a GS1 wizard Data Matrix and a 2 of 5 among them) saved by
        /// File > Save and opened again from File, with the printer answering firmware 2.18 (format
        /// 2) and above it (format 3): each barcode comes back with the symbology and code it was
        /// saved with (the reader takes the codes its writer writes), and keeps them when the wizard
        /// barcodes' properties dialogs are cancelled and the Data Matrix's is accepted unchanged.
        /// </summary>
        [Theory, InlineData("2.18"), InlineData("2.20")]
        public void ALabelsBarcodesSavedAndOpenedFromFileKeepTheirSymbologyAndCode(string firmware)
        {
            var barras = new List<Tuple<Symbology, string>>
            {
                Tuple.Create(Symbology.EAN13, "5901234123457"),
                Tuple.Create(Symbology.Code128, "ABC-123"),
                Tuple.Create(Symbology.QRCode, "QR 42"),
                Tuple.Create(Symbology.DataMatrix, "DM 42"),
                Tuple.Create(Symbology.GS1_128, "(01)05901234123457"),
                Tuple.Create(Symbology.GS1DataMatrix, "(01)05901234123457"),
                Tuple.Create(Symbology.Industrial2of5, "620394"),
            };
            bool aceptar = false; // the next barcode dialog is accepted as it opens; otherwise the timer closes it (Cancel)
            using (var folder = new ProgramFolder())
            using (new StandIn("printer --dir \"" + Path.Combine(folder.Root, "printer") + "\" --model aplink --versions \"Aplink Runtime=" + firmware + "\"", 9900))
            using (Pantalla.Dialogos("barras", f =>
            {
                if (!aceptar || !(f is frmPropertiesBase)) return false;
                aceptar = false;
                ((frmPropertiesBase)f).picAccept_Click(null, EventArgs.Empty);
                return true;
            }))
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    Pantalla.EsperarBienvenida();
                    using (var lienzo = new Bitmap(10, 10))
                    using (Graphics g = Graphics.FromImage(lienzo))
                    {
                        foreach (var b in barras)
                        {
                            var barcode = new BarcodeFormulaAplink { Symbology = b.Item1, code = b.Item2, text = b.Item2, FormulaName = b.Item2, WizardGS1 = b.Item1.ToString().StartsWith("GS1") };
                            barcode.BarWidth = 0.3; barcode.BarHeight = 8; barcode.PositionX = 5; barcode.PositionY = 5;
                            form.ctrl.addListObject(barcode, g, ctrlPrincipal.FieldTypes.Barcode, true);
                        }
                    }
                    typeof(FormMain).GetField("bolTeCanvis", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true);
                    Pantalla.Click(form, "btnLabelSave_Click");
                }
                finally
                {
                    form.Dispose();
                }

                form = new FormMain("English", "");
                try
                {
                    Pantalla.EsperarBienvenida();
                    Pantalla.Llamar(form, "FormMain_Load", null, EventArgs.Empty);
                    ToolStripMenuItem archivo = Pantalla.Campo<ToolStripMenuItem>(form, "mnuMainFile");
                    archivo.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "barras.ubf").PerformClick();
                    Func<IEnumerable<Tuple<Symbology, string>>> leidas = () => form.ctrl.ColeccionDeObjetos.getObjectCollection().OfType<BarcodeFormulaAplink>().Select(b => Tuple.Create(b.Symbology, b.code));
                    Assert.Equal(barras, leidas());
                    // Each wizard barcode's dialog cancelled, then the Data Matrix's accepted unchanged: both keep symbology and code.
                    foreach (var b in form.ctrl.ColeccionDeObjetos.getObjectCollection().OfType<BarcodeFormulaAplink>().Where(b => b.WizardGS1).ToList())
                        form.PropiedadesBarcode("", b, b.intIdOrden);
                    Assert.Equal(barras, leidas());
                    aceptar = true;
                    var dm = form.ctrl.ColeccionDeObjetos.getObjectCollection().OfType<BarcodeFormulaAplink>().Single(b => b.Symbology == Symbology.GS1DataMatrix);
                    form.PropiedadesBarcode("", dm, dm.intIdOrden);
                    Assert.Equal(barras, leidas());
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// A language the program takes into the profile's LANG folder (not in languages.ini) is
        /// listed under Tools > Language; choosing it shows its texts, and English comes back.
        /// </summary>
        [Fact]
        public void ASecondLanguageChosenFromToolsLanguageShowsItsTextsAndEnglishComesBack()
        {
            using (var folder = new ProgramFolder())
            {
                Directory.CreateDirectory(Path.Combine(folder.Profile, "LANG"));
                File.WriteAllText(Path.Combine(folder.Profile, "LANG", "Deutsch.ltf"), "Frm_Main_File\tDatei\nFrm_Tag_Language_Name\tDeutsch\n");
                FormMain form = new FormMain(new LecturaEscrituraFicheroConfiguacionVersionEscritorio(folder.Profile).getIdiomaGuardado(), "");
                try
                {
                    Pantalla.EsperarBienvenida();
                    ToolStripMenuItem idiomas = Pantalla.Campo<ToolStripMenuItem>(form, "mnuToolsLanguage");
                    Pantalla.Llamar(form, "mnuToolsLanguage_Click", null, EventArgs.Empty);
                    idiomas.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Deutsch").PerformClick();
                    Assert.Equal("Datei", Pantalla.Campo<ToolStripMenuItem>(form, "mnuMainFile").Text);
                    Assert.Equal("Deutsch", new LecturaEscrituraFicheroConfiguacionVersionEscritorio(folder.Profile).getIdiomaGuardado());
                    idiomas.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "English").PerformClick();
                    Assert.NotEqual("Datei", Pantalla.Campo<ToolStripMenuItem>(form, "mnuMainFile").Text);
                    Assert.Equal("English", new LecturaEscrituraFicheroConfiguacionVersionEscritorio(folder.Profile).getIdiomaGuardado());
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// With English loaded, no item of the main window's menus, at any level, that the window
        /// shows (a hidden menu's items left out) reads as a translation key (a word joined by underscores or run together, as the
        /// keys are): English.ltf has a line for each key the menus pass to Traductor.
        /// </summary>
        [Fact]
        public void TheMainWindowsMenusShowNoTranslationKeyInEnglish()
        {
            using (var folder = new ProgramFolder())
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    Pantalla.EsperarBienvenida();
                    Pantalla.Llamar(form, "FormMain_Load", null, EventArgs.Empty);
                    var claves = Elementos(Pantalla.Campo<MenuStrip>(form, "mnuMainMenu").Items)
                        .Where(i => Regex.IsMatch(i.Text ?? "", @"^\S*(_|[a-z][A-Z])\S*$"))
                        .Select(i => i.Name + ": " + i.Text);
                    Assert.Empty(claves);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        private static IEnumerable<ToolStripItem> Elementos(ToolStripItemCollection items)
        {
            foreach (ToolStripItem i in items.Cast<ToolStripItem>().Where(i => i.Available))
            {
                yield return i;
                if (i is ToolStripDropDownItem d)
                    foreach (ToolStripItem h in Elementos(d.DropDownItems)) yield return h;
            }
        }

        /// <summary>
        /// The welcome video runs on a thread of its own (FormMain.Startup) and closes itself within five
        /// seconds; under Mono's X11 driver a second UI thread can take the events a shown main
        /// window's tree waits for (TreeView.Clear scrolling it), so these tests leave the window
        /// unshown (its Load handler called as Show calls it) and go on once the video has gone.
        /// </summary>
        private static IEnumerable<Control> Controles(Control padre)
        {
            foreach (Control c in padre.Controls)
            {
                yield return c;
                foreach (Control h in Controles(c)) yield return h;
            }
        }
    }
}
