using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.GS1_128_Asistent;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion;
using BRIRITOR.Editor.Interface.Desktop.Keyboards;
using BRIRITOR.Editor.Interface.Desktop.RichTextBox;
using BRIRITOR.Editor.Persistance;
using Neodynamic.WinControls.BarcodeProfessional;
using Xunit;
using static BRIRITOR.Tests.Pantalla;

namespace BRIRITOR.Tests
{
    /// <summary>
    /// The editing screens, driven as FormMain drives them: a controller for the first saved
    /// printer, the object from the controller's factory or as FormMain builds it, the form's own
    /// controls changed and its accept handler called, then the object drawn again for the canvas.
    /// </summary>
    [Collection("Program")]
    public class EditingScreensTests
    {
        private static ctrlPrincipal Controlador()
        {
            ctrlPrincipal ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.Aplink, ProgramFolder.AppName);
            ctrl.machine = new LecturaEscriturArchivoPrintersXML().Load(ProgramFolder.AppName).listPrinters[0];
            // As FormMain fills it when the saved printer names no type.
            ctrl.machine.PMAQUINA.TYPE = ctrl.machine.PRINTER_TYPE.ToString();
            ctrl.CambiarIdiomaAplicacion("English", "");
            return ctrl;
        }

        private static T Buscar<T>(Control form, string nombre) where T : Control
        {
            return (T)form.Controls.Find(nombre, true).Single();
        }

        /// <summary>A click on a picture button, through the event its form wired.</summary>
        private static void Pulsar(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>A press on a picture button whose form listens for MouseDown.</summary>
        private static void Presionar(Control c)
        {
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>Runs accion; any message box it opens is closed and its text returned.</summary>
        private static List<string> SinMensajes(Action accion)
        {
            List<string> vistos = new List<string>();
            using (Timer t = new Timer { Interval = 200 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.OfType<frmMensajeUnicoOk>().ToList())
                    {
                        vistos.Add(f.Text + ": " + ((frmMensajeUnicoOk)f).Cuerpo);
                        f.Close();
                    }
                };
                t.Start();
                accion();
            }
            return vistos;
        }

        /// <summary>Adds the object to the label as FormMain does and returns its canvas bitmap.</summary>
        private static Bitmap Dibujar(ctrlPrincipal ctrl, BaseObject obj, ctrlPrincipal.FieldTypes tipo, ref long id)
        {
            using (Form f = new Form())
            using (Graphics g = f.CreateGraphics())
            {
                if (id >= 0) ctrl.deleteObjectToList(id);
                id = ctrl.addListObject(obj, g, tipo, true);
                Assert.True(id >= 0);
                return ctrl.getListObjectsBitmap(id, null);
            }
        }

        [Fact]
        public void Properties_dialog_changes_a_texts_font_size_and_the_canvas_bitmap_follows()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                TextLiteralAplink texto = (TextLiteralAplink)ctrl.CrearObjetoFixedText();
                texto.text = "HELLO";
                texto.fuente = "DejaVu Sans";
                texto.tamano = 10;
                texto.Alignment = "1";
                long id = -1;
                Bitmap antes = Dibujar(ctrl, texto, ctrlPrincipal.FieldTypes.FixedText, ref id);
                texto.TextOrigen = texto.text; // as FormMain keeps it once the text is on the canvas

                using (frmPropertiesBase form = new frmPropertiesBase(texto, ctrl, null, false))
                {
                    form.Show();
                    Buscar<ComboBox>(form, "cmbFontSize").Text = "20";
                    Assert.Empty(SinMensajes(() => form.picAccept_Click(null, EventArgs.Empty)));
                    Assert.False(form.salirSinGuardar);
                }
                Assert.Equal(20, texto.tamano);
                Bitmap despues = Dibujar(ctrl, texto, ctrlPrincipal.FieldTypes.FixedText, ref id);
                Assert.True(despues.Height > antes.Height * 3 / 2, antes.Height + " -> " + despues.Height);
            }
        }

        [Fact]
        public void Properties_dialog_takes_a_font_size_typed_with_a_decimal_comma()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                TextLiteralAplink texto = (TextLiteralAplink)ctrl.CrearObjetoFixedText();
                texto.text = "HELLO";
                texto.fuente = "DejaVu Sans";
                texto.tamano = 10;
                texto.Alignment = "1";
                long id = -1;
                Dibujar(ctrl, texto, ctrlPrincipal.FieldTypes.FixedText, ref id);
                texto.TextOrigen = texto.text;

                using (frmPropertiesBase form = new frmPropertiesBase(texto, ctrl, null, false))
                {
                    form.Show();
                    Buscar<ComboBox>(form, "cmbFontSize").Text = "10,5";
                    Assert.Empty(SinMensajes(() => form.picAccept_Click(null, EventArgs.Empty)));
                }
                Assert.Equal(10.5, texto.tamano);
            }
        }

        [Fact]
        public void Date_dialog_on_a_TJX_printer_takes_the_name_typed()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                ctrl.machine.PRINTER_TYPE = ctrlPrincipal.MachineTypes.TJX;
                ctrl.machine.PMAQUINA.TYPE = "TJX";
                TextDateTimeAplink fecha = (TextDateTimeAplink)ctrl.CrearObjetoData();
                fecha.Name = fecha.NombreVariable = "Date0";
                fecha.FormatoFecha = "dd/MM/yy";
                fecha.text = "20/12/26";
                fecha.fuente = "DejaVu Sans";
                fecha.tamano = 10;
                fecha.Alignment = "1";

                using (frmPropertiesBase form = new frmPropertiesBase(fecha, ctrl, null, false))
                {
                    form.Show();
                    Buscar<TextBox>(form, "txtValueName").Text = "EXPIRY";
                    Assert.Empty(SinMensajes(() => form.picAccept_Click(null, EventArgs.Empty)));
                }
                Assert.Equal("EXPIRY EXPIRY", fecha.Name + " " + fecha.NombreVariable);
            }
        }

        /// <summary>
        /// On a thermal printer, after a text set to graphic fonts, the font panel of a variable
        /// (which takes printer fonts only) lists the printer fonts.
        /// </summary>
        [Fact]
        public void Thermal_font_panel_of_a_variable_lists_the_printer_fonts()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                ctrl.machine.PRINTER_TYPE = ctrlPrincipal.MachineTypes.Externo;
                ctrl.PrinterFontsList = new List<string> { "Printer Sans" };
                ctrl.GraphicFontsList = new List<string> { "DejaVu Sans" };
                ctrl.mostrarPrinterFonts = false;
                TextVariableAplink variable = (TextVariableAplink)ctrl.CrearObjetoVar();
                variable.NombreVariable = "LOTE";
                variable.text = "A1";
                variable.fuente = "Printer Sans";
                variable.tamano = 10;
                using (pnlTextFix panel = new pnlTextFix(variable, ctrl, ctrlPrincipal.FieldTypes.VariableText))
                    Assert.Equal(new[] { "Printer Sans" }, Campo<ListBox>(panel, "lstFonts").Items.Cast<string>());
            }
        }

        /// <summary>
        /// The image page enables only the panel of the unit chosen: switched to inches and back,
        /// the millimetre size boxes look enabled again.
        /// </summary>
        [Fact]
        public void Image_page_switched_to_inches_and_back_shows_the_millimetre_boxes_enabled()
        {
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Form form = new Form())
            {
                string ruta = Path.Combine(carpeta.Root, "logo.png");
                using (Bitmap b = new Bitmap(40, 20)) b.Save(ruta, System.Drawing.Imaging.ImageFormat.Png);
                form.Controls.Add(new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoImageConsulta(new ImageAplink { Name = "Logo", Path = ruta }, Controlador()));
                form.Show();
                ComboBox unidad = Buscar<ComboBox>(form, "cmbTipoMedida");
                unidad.SelectedIndex = 1;
                unidad.SelectedIndex = 0;
                Assert.Equal(Color.White, Buscar<TextBox>(form, "txtWidth").BackColor);
            }
        }

        /// <summary>
        /// The image page's size lock in inches scales from the size shown: 101.6 x 50.8 mm made
        /// 254 mm wide (so 127 high), switched to inches (10 x 5) and made 20 inches wide, is 10
        /// inches high.
        /// </summary>
        [Fact]
        public void Image_page_size_lock_in_inches_scales_from_the_size_shown()
        {
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Form form = new Form())
            {
                string ruta = Path.Combine(carpeta.Root, "logo.png");
                using (Bitmap b = new Bitmap(720, 360)) b.Save(ruta, System.Drawing.Imaging.ImageFormat.Png);
                form.Controls.Add(new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoImageConsulta(new ImageAplink { Name = "Logo", Path = ruta }, Controlador()));
                form.Show();
                Escribir(Buscar<TextBox>(form, "txtWidth"), "254");
                Buscar<ComboBox>(form, "cmbTipoMedida").SelectedIndex = 1;
                Escribir(Buscar<TextBox>(form, "txtWidthInches"), "20");
                Assert.Equal("10", Buscar<TextBox>(form, "txtHeigthInches").Text);
            }
        }

        [Fact]
        public void Barcode_panel_changes_symbology_and_code_and_the_barcode_is_drawn()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                // As FormMain.Handle_AddBarcode makes a new barcode.
                BarcodeFormulaAplink codigo = new BarcodeFormulaAplink();
                codigo.Symbology = Symbology.UccEan128;
                codigo.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                codigo.Alignment = "1";

                long id = -1;
                // Then changed again to an Industrial 2 of 5, which ZXing.Net does not write.
                foreach (string[] caso in new[] { new[] { "EAN - 13", "590123412345" }, new[] { "Industrial 2 / 5", "620394" } })
                {
                    Symbology elegida;
                    using (frmPropertiesBase form = new frmPropertiesBase(codigo, ctrl, null, false))
                    {
                        form.Show();
                        Presionar(Buscar<Control>(form, "picInfo")); // the barcode page of the dialog
                        ListView lista = Buscar<ListView>(form, "lstSymbolgy");
                        ListViewItem item = lista.Items.Cast<ListViewItem>().First(i => i.Text == caso[0]);
                        elegida = (Symbology)item.Tag;
                        item.Selected = true;
                        Escribir(Buscar<TextBox>(form, "txtValueFixed"), caso[1]);
                        Buscar<TextBox>(form, "txtValueBarHeight").Text = "15";
                        Assert.Empty(SinMensajes(() => form.picAccept_Click(null, EventArgs.Empty)));
                        Assert.False(form.salirSinGuardar);
                    }
                    Assert.Equal(elegida, codigo.Symbology);
                    Assert.Equal(caso[1], codigo.code);
                    Bitmap dibujo = Dibujar(ctrl, codigo, ctrlPrincipal.FieldTypes.Barcode, ref id);
                    Assert.True(dibujo.Width > 50 && dibujo.Height > 10, dibujo.Width + "x" + dibujo.Height);
                }
            }
        }

        [Fact]
        public void Barcode_dialog_reopened_and_accepted_keeps_the_symbology()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                // An EAN-13 on the label, as FormMain.PropiedadesBarcode opens its dialog.
                BarcodeFormulaAplink codigo = new BarcodeFormulaAplink();
                codigo.Symbology = Symbology.EAN13;
                codigo.code = "590123412345";
                codigo.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                codigo.Alignment = "1";

                using (frmPropertiesBase form = new frmPropertiesBase(codigo, ctrl, null, false))
                {
                    form.Show();
                    Assert.Empty(SinMensajes(() => form.picAccept_Click(null, EventArgs.Empty)));
                    Assert.False(form.salirSinGuardar);
                }
                Assert.Equal(Symbology.EAN13, codigo.Symbology);
                Assert.Equal("590123412345", codigo.code);
            }
        }

        [Fact]
        public void Barcode_dialog_gives_a_new_barcode_its_defaults_and_keeps_fixed_and_counter_data()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                // As FormMain.EnviarAPropieadadesBarcodes opens a new barcode: marked fixed, no code.
                BarcodeFormulaAplink nuevo = new BarcodeFormulaAplink { Symbology = Symbology.UccEan128, tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo, Alignment = "1" };
                Aceptar(ctrl, nuevo);
                Assert.Equal(20, nuevo.BarHeight);
                Assert.Equal(PosicionDelCodigo.Debajo, nuevo.posicionDelCodigo);
                long id = -1;
                Assert.NotNull(Leer(Dibujar(ctrl, nuevo, ctrlPrincipal.FieldTypes.Barcode, ref id)));
                // Opened again and accepted unchanged: still fixed, with the same code and formula.
                string code = nuevo.code, formula = nuevo.FormulaName;
                Aceptar(ctrl, nuevo);
                Assert.Equal(TipoDeCodigoVariableOFijo.Fijo, nuevo.tipoDeCodigoVariableOFijo);
                Assert.Equal(code + "|" + formula, nuevo.code + "|" + nuevo.FormulaName);

                // A barcode bound to the label's counter CNT keeps that binding.
                TextCounterAplink contador = (TextCounterAplink)ctrl.CrearObjetoCounter();
                contador.text = "0007"; contador.NombreVariable = "CNT"; contador.fuente = "DejaVu Sans"; contador.tamano = 10; contador.Alignment = "1";
                long idContador = -1;
                Dibujar(ctrl, contador, ctrlPrincipal.FieldTypes.Counter, ref idContador);
                BarcodeFormulaAplink ligado = new BarcodeFormulaAplink { Symbology = Symbology.Code128, code = "0007", FormulaName = "CNT", FormulaValue = "CNT", tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable, Alignment = "1" };
                Aceptar(ctrl, ligado);
                Assert.Equal(TipoDeCodigoVariableOFijo.Variable, ligado.tipoDeCodigoVariableOFijo);
                Assert.Equal("CNT", ligado.FormulaName);
            }
        }

        /// <summary>The barcode's properties dialog opened as FormMain opens it and accepted as it stands.</summary>
        private static void Aceptar(ctrlPrincipal ctrl, BarcodeFormulaAplink codigo)
        {
            using (frmPropertiesBase form = new frmPropertiesBase(codigo, ctrl, null, false))
            {
                form.Show();
                Assert.Empty(SinMensajes(() => form.picAccept_Click(null, EventArgs.Empty)));
                Assert.False(form.salirSinGuardar);
            }
        }

        /// <summary>
        /// A text turned 90 degrees, saved with the main window's controller (which stamps the
        /// program's version), opened by File > Open and saved again, keeps its place: a label of
        /// this designer is not corrected as one of a designer older than 2.7.
        /// </summary>
        [Fact]
        public void A_rotated_text_saved_and_reopened_from_the_main_window_keeps_its_place()
        {
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            using (Dialogos("girado"))
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    TextLiteralAplink texto = (TextLiteralAplink)form.ctrl.CrearObjetoFixedText();
                    texto.text = "HELLO"; texto.fuente = "DejaVu Sans"; texto.tamano = 10; texto.Alignment = "1";
                    texto.Rotation = RotationAngle.Rotate_90; texto.PositionX = 30; texto.PositionY = 5;
                    long id = -1;
                    Dibujar(form.ctrl, texto, ctrlPrincipal.FieldTypes.FixedText, ref id);
                    Assert.True(form.ctrl.GuardarUbf("girado.ubf", 50, 12, form.ctrl.machine.PMAQUINA.TYPE, true, form.ctrl.machine, true, false));
                    string antes = PosicionX("C:/BRIRITOR/FORMAT/girado.ubf");
                    Llamar(form, "Abrir", "C:/BRIRITOR/FORMAT/girado.ubf");
                    Click(form, "mnuFileSave_Click"); // File > Save
                    Assert.Equal(antes, PosicionX("C:/BRIRITOR/FORMAT/girado.ubf"));
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// A text of a data-source column whose name has a space (the object named with an
        /// underscore, as the tree's name turns into an object name) stays on the label when the
        /// canvas repaints its data-source objects, and is not taken for a lost column.
        /// </summary>
        [Fact]
        public void A_text_of_a_data_source_column_with_a_space_stays_on_the_label_when_repainted()
        {
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    TextLiteralAplink texto = (TextLiteralAplink)form.ctrl.CrearObjetoFixedText();
                    texto.Name = "Fecha_caducidad"; texto.text = "2027-01"; texto.fuente = "DejaVu Sans"; texto.tamano = 10; texto.Alignment = "1";
                    long id = -1;
                    Bitmap dibujo = Dibujar(form.ctrl, texto, ctrlPrincipal.FieldTypes.FixedText, ref id);
                    Campo<GenericCanvas.BriritorCanvas>(form, "canvas").AddItem(id, dibujo, 5, 5, texto.Alignment, texto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.FixedText);
                    Campo<TreeView>(form, "treeDataSources").Nodes.Add("Fecha caducidad"); // the column, as the tree shows it
                    Assert.Empty(SinMensajes(() => Llamar(form, "refrescarObjetosDelCanvasColorExternalDataSources")));
                    BaseObject enLaEtiqueta = form.ctrl.getColeccionDeObjetos().getObjectCollection().Single(o => o.Name == "Fecha_caducidad");
                    Assert.False(enLaEtiqueta.EsDeExternalDatasourcePerdidaLAConexion);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// A label 17 high opened on a printer that is no LCX17, with no LCX17 to pick: the printer
        /// list is shown once and the open ends, as for the MRX 1435 labels, rather than asking again.
        /// </summary>
        [Fact]
        public void A_label_for_an_LCX17_opened_on_another_printer_asks_for_the_printer_once()
        {
            int listas = 0;
            FormMain form = null;
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            using (Dialogos("alto17", f =>
            {
                if (!(f is frmSelectExistingPrinter)) return false;
                if (++listas > 3) form.ctrl.machine.PMAQUINA.NAME = "LCX17"; // past three lists, a failure rather than a hang
                f.Close();
                return true;
            }))
            {
                form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    TextLiteralAplink texto = (TextLiteralAplink)form.ctrl.CrearObjetoFixedText();
                    texto.text = "LOTE"; texto.fuente = "DejaVu Sans"; texto.tamano = 10; texto.PositionX = 5; texto.PositionY = 5;
                    long id = -1;
                    Dibujar(form.ctrl, texto, ctrlPrincipal.FieldTypes.FixedText, ref id);
                    string alto = form.ctrl.machine.PMAQUINA.HEIGHT;
                    form.ctrl.machine.PMAQUINA.HEIGHT = "17"; // the label as an LCX17 saves it
                    Assert.True(form.ctrl.GuardarUbf("alto17.ubf", 50, 17, form.ctrl.machine.PMAQUINA.TYPE, true, form.ctrl.machine, true, false));
                    form.ctrl.machine.PMAQUINA.HEIGHT = alto;
                    Llamar(form, "Abrir", "C:/BRIRITOR/FORMAT/alto17.ubf");
                    Assert.Equal(1, listas);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// The Pro print (frmPrintFormat) sends each label as it saves it again from its file: the
        /// objects read back have no picture in the label's collection, so the writer takes a
        /// barcode's anchor from its position, which must be in dots as a drawn one's; on a V2
        /// printer that anchor is written as POSICION_X.
        /// </summary>
        [Fact]
        public void A_barcode_saved_again_by_the_Pro_print_keeps_its_place_in_dots()
        {
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            {
                ctrlPrincipal ctrl = Controlador();
                BarcodeFormulaAplink codigo = new BarcodeFormulaAplink { Symbology = Symbology.Code128, BarWidth = 3, BarHeight = 15, code = "1234567", text = "1234567", PositionX = 32, PositionY = 5 };
                codigo.fuente = "DejaVu Sans"; codigo.tamano = 10; codigo.Alignment = "1"; codigo.Printable = "Yes"; codigo.Color = Color.Black;
                long id = -1;
                Dibujar(ctrl, codigo, ctrlPrincipal.FieldTypes.Barcode, ref id);
                Assert.True(ctrl.GuardarUbf("csv.ubf", 50, 12, ctrl.machine.PMAQUINA.TYPE, true, ctrl.machine, true, false)); // File > Save
                // As frmPrintFormat saves the label it sends.
                string fichero = "C:/BRIRITOR/FORMAT/csv.ubf";
                int version = ctrl.ComprobarVersionDeUnFormato(fichero, ctrl.machine);
                List<BaseObject> leidos = ctrl.CargarUbf(fichero, out double ancho, out double alto, ctrlPrincipal.MachineTypes.Aplink);
                FachadaAplink.getControlLecturaEscritura(version).SaveLabel("csv.ubf", leidos, ancho, alto, version, ctrl.machine, ctrl, false);
                Assert.Equal(32 * 180 / 25.4, double.Parse(PosicionX(fichero)), 0);
            }
        }

        /// <summary>The first POSICION_X a saved label holds.</summary>
        private static string PosicionX(string fichero)
        {
            return System.Text.RegularExpressions.Regex.Match(File.ReadAllText(fichero), "<POSICION_X>([^<]*)<").Groups[1].Value;
        }

        [Fact]
        public void GS1_wizard_builds_a_GS1_128_code_from_application_identifiers()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                using (frmGS1Wizard wizard = new frmGS1Wizard(ctrl, Symbology.GS1_128, null, false))
                {
                    wizard.Show();
                    ListView ias = Buscar<ListView>(wizard, "lstIAS");
                    foreach (string[] parte in new[] { new[] { "(01)", "09501101530003" }, new[] { "(10)", "ABC123" } })
                    {
                        ias.SelectedItems.Clear();
                        ias.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(parte[0])).Selected = true;
                        Assert.Empty(SinMensajes(() =>
                        {
                            Pulsar(Buscar<Control>(wizard, "picIAS"));
                            Pulsar(Buscar<Control>(wizard, "picFixed"));
                            Buscar<TextBox>(wizard, "txtDatosFixed").Text = parte[1];
                            Pulsar(Buscar<Control>(wizard, "picAddFixed"));
                        }));
                    }
                    Pulsar(Buscar<Control>(wizard, "picAccept"));
                    Assert.True(wizard.SalirYGuardar);
                    BarcodeFormulaAplink codigo = wizard.getObjetoBarcode();
                    Assert.Equal(Symbology.GS1_128, codigo.Symbology);
                    // The parts as a formula of fixed texts, each AI with its data; the code is its value.
                    Assert.Equal("\"(01)09501101530003\"&\"(10)ABC123\"", codigo.FormulaName);
                    Assert.Equal("(01)09501101530003(10)ABC123", codigo.code);
                    // A new wizard barcode keeps its readable text above the bars.
                    Assert.Equal(PosicionDelCodigo.Arriba, codigo.posicionDelCodigo);
                    // As FormMain places it.
                    codigo.FormulaName = codigo.code;
                    codigo.Alignment = "1";
                    long id = -1;
                    Bitmap dibujo = Dibujar(ctrl, codigo, ctrlPrincipal.FieldTypes.Barcode, ref id);
                    Assert.True(dibujo.Width > 100 && dibujo.Height > 20, dibujo.Width + "x" + dibujo.Height);
                }
            }
        }

        /// <summary>Adds the fixed data of one AI in the wizard, its check digit switch turned on when asked.</summary>
        private static void AnadirFijo(frmGS1Wizard wizard, string ia, string datos, bool digitoDeControl)
        {
            ListView ias = Buscar<ListView>(wizard, "lstIAS");
            ias.SelectedItems.Clear();
            ias.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(ia)).Selected = true;
            Assert.Empty(SinMensajes(() =>
            {
                Pulsar(Buscar<Control>(wizard, "picIAS"));
                Pulsar(Buscar<Control>(wizard, "picFixed"));
                if (digitoDeControl) Pulsar(Buscar<Control>(wizard, "picCheckDigit"));
                Buscar<TextBox>(wizard, "txtDatosFixed").Text = datos;
                Pulsar(Buscar<Control>(wizard, "picAddFixed"));
            }));
        }

        [Fact]
        public void GS1_wizard_with_the_check_digit_on_completes_a_GTIN_typed_without_it_and_keeps_one_typed_with_it()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                foreach (string gtin in new[] { "0950110153000", "09501101530003" })
                {
                    using (frmGS1Wizard wizard = new frmGS1Wizard(ctrl, Symbology.GS1_128, null, false))
                    {
                        wizard.Show();
                        AnadirFijo(wizard, "(01)", gtin, true);
                        Pulsar(Buscar<Control>(wizard, "picAccept"));
                        BarcodeFormulaAplink codigo = wizard.getObjetoBarcode();
                        Assert.Equal("\"(01)09501101530003\"", codigo.FormulaName);
                        Assert.Equal("(01)09501101530003", codigo.code);
                    }
                }
            }
        }

        /// <summary>
        /// A GTIN variable of 13 digits, added with the check digit on: the code map pads it to 14
        /// and the formula's Modulo10 puts the check digit in place of the padding zero.
        /// </summary>
        [Fact]
        public void GS1_wizard_with_a_variable_GTIN_and_the_check_digit_on_codes_the_GTIN_with_its_digit()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                TextVariableAplink gtin = (TextVariableAplink)ctrl.CrearObjetoVar();
                gtin.NombreVariable = gtin.Name = "GTIN";
                gtin.text = "0950110153000";
                ctrl.ColeccionDeObjetos.Add(gtin, (Bitmap)null);
                using (frmGS1Wizard wizard = new frmGS1Wizard(ctrl, Symbology.GS1_128, null, false))
                {
                    wizard.Show();
                    ListView ias = Buscar<ListView>(wizard, "lstIAS");
                    ias.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith("(01)")).Selected = true;
                    Assert.Empty(SinMensajes(() =>
                    {
                        Pulsar(Buscar<Control>(wizard, "picIAS"));
                        Pulsar(Buscar<Control>(wizard, "picVariable"));
                        Pulsar(Buscar<Control>(wizard, "picCheckDigit"));
                        Buscar<ComboBox>(wizard, "cmbVariables").SelectedIndex = 0;
                        Pulsar(Buscar<Control>(wizard, "picAddVariables"));
                    }));
                    Pulsar(Buscar<Control>(wizard, "picAccept"));
                    Assert.Equal("(01)09501101530003", wizard.getObjetoBarcode().code);
                }
            }
        }

        [Fact]
        public void GS1_wizard_cancelled_on_an_existing_barcode_leaves_its_parts_as_they_were()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                BarcodeFormulaAplink codigo;
                using (frmGS1Wizard wizard = new frmGS1Wizard(ctrl, Symbology.GS1_128, null, false))
                {
                    wizard.Show();
                    AnadirFijo(wizard, "(01)", "0950110153000", true);
                    Pulsar(Buscar<Control>(wizard, "picAccept"));
                    codigo = wizard.getObjetoBarcode();
                }
                // As the barcode panel reopens it: a part added, then Cancel.
                using (frmGS1Wizard wizard = new frmGS1Wizard(ctrl, Symbology.GS1_128, codigo, true))
                {
                    wizard.Show();
                    AnadirFijo(wizard, "(10)", "LOT1", false);
                    Pulsar(Buscar<Control>(wizard, "picCancel"));
                    Assert.False(wizard.SalirYGuardar);
                }
                Assert.Equal(new[] { "(01)" }, codigo.diccodigoMasterGS1.Keys);
                Assert.Equal(new[] { "(01)" }, codigo.dicformulaCreadaGS1.Keys);
            }
        }

        /// <summary>The printer of the run's printers.xml, as start.sh starts it: the main window polls it.</summary>
        private static StandIn Impresora(ProgramFolder carpeta)
        {
            return new StandIn("printer --dir \"" + Path.Combine(carpeta.Root, "printer") + "\" --model aplink", 9900);
        }

        private static string Leer(Bitmap imagen)
        {
            ZXing.Result r = new ZXing.BarcodeReader { Options = { TryHarder = true } }.Decode(imagen);
            return r == null ? null : r.Text;
        }

        [Fact]
        public void GS1_wizard_from_the_main_window_draws_saves_and_exports_the_data_of_the_AIs()
        {
            bool rellenado = false;
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            using (Dialogos("gs1", f =>
            {
                frmGS1Wizard wizard = f as frmGS1Wizard;
                if (wizard == null || rellenado) return wizard != null;
                rellenado = true;
                ListView ias = Buscar<ListView>(wizard, "lstIAS");
                foreach (string[] parte in new[] { new[] { "(01)", "04006381333931" }, new[] { "(10)", "LOTH3A" } })
                {
                    ias.SelectedItems.Clear();
                    ias.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(parte[0])).Selected = true;
                    Pulsar(Buscar<Control>(wizard, "picIAS"));
                    Pulsar(Buscar<Control>(wizard, "picFixed"));
                    Buscar<TextBox>(wizard, "txtDatosFixed").Text = parte[1];
                    Pulsar(Buscar<Control>(wizard, "picAddFixed"));
                }
                Pulsar(Buscar<Control>(wizard, "picAccept"));
                return true;
            }))
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    // Tools > GS1 Wizard > GS1-128 (Pro: its handler, behind the dongle check).
                    Llamar(form, "gS1WizardToolStripMenuItem_Click", Campo<ToolStripMenuItem>(form, "gS1WizardToolStripMenuItem128"), EventArgs.Empty);
                    BarcodeFormulaAplink codigo = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<BarcodeFormulaAplink>().Single();
                    Assert.Equal("010400638133393110LOTH3A", Leer(form.ctrl.getListObjectsBitmap(codigo.intIdOrden, null)));

                    typeof(FormMain).GetField("bolTeCanvis", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, true); // as a click on the canvas sets it
                    Click(form, "mnuFileExportBMP_Click"); // saves the label, then draws it
                    Assert.Contains("<TEXTO_FIJO>(01)04006381333931(10)LOTH3A</TEXTO_FIJO>", File.ReadAllText("C:/BRIRITOR/FORMAT/gs1.ubf"));
                    using (Bitmap exportado = new Bitmap("C:/BRIRITOR/BITMAPS/gs1.bmp"))
                    {
                        Assert.Equal("010400638133393110LOTH3A", Leer(exportado));
                    }
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void A_barcode_placed_from_the_main_window_and_rotated_by_the_toolbar_stays_on_the_label_rotated()
        {
            ConCodigoColocado("rotado", 0, form =>
            {
                Assert.Single(form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<BarcodeFormulaAplink>());
                Click(form, "btnSumar90_Click"); // the toolbar's rotate +90
                BarcodeFormulaAplink codigo = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<BarcodeFormulaAplink>().Single();
                Assert.Equal(RotationAngle.Rotate_90, codigo.Rotation);
                GenericCanvas.CanvasItem item = Campo<GenericCanvas.BriritorCanvas>(form, "canvas").Items[codigo.intIdOrden];
                Assert.Equal("Rotate_90", item.rotacion);
                Assert.True(item.Image.Height > item.Image.Width, item.Image.Width + "x" + item.Image.Height); // the wide code drawn turned
            });
        }

        /// <summary>
        /// A voice pick code turned 90 degrees, its properties saved with "send as image" on: the
        /// image that takes its place (drawn unturned) goes on the canvas as an image, unturned.
        /// </summary>
        [Fact]
        public void A_voice_pick_code_saved_as_an_image_goes_on_the_canvas_as_an_image()
        {
            int intentos = 0;
            EnLaVentana("vozimagen", f =>
            {
                if (f.GetType().Name != "frmVoicePickCode" || intentos++ > 20) return false;
                Click(f, "picSendToImage_Click");
                Click(f, "picAccept_Click");
                return true;
            }, form =>
            {
                BarcodeFormulaAplink codigo = new BarcodeFormulaAplink { Name = "Barcode0", PositionX = 10, PositionY = 10, Rotation = RotationAngle.Rotate_90 };
                codigo.PickCode = new BarcodeFormulaAplink.VoicePickCode { NombreVariableGtin = "1234567890123", NombreVariableLote = "L1", NombreVariableDate = "", height = 30 };
                long id = -1;
                Bitmap dibujo = Dibujar(form.ctrl, codigo, ctrlPrincipal.FieldTypes.Barcode, ref id);
                GenericCanvas.BriritorCanvas canvas = Campo<GenericCanvas.BriritorCanvas>(form, "canvas");
                canvas.AddItem(id, dibujo, 10, 10, codigo.Alignment, codigo.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Barcode);
                form.PropiedadesVoicePickCode("barcodeformulaaplink", codigo, id);
                ImageAplink imagen = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<ImageAplink>().Single();
                GenericCanvas.CanvasItem item = canvas.Items[imagen.intIdOrden];
                Assert.Equal(GenericCanvas.CanvasItem.FieldTypes.Image, item.tipoDeObjeto);
                Assert.Equal(imagen.Rotation.ToString(), item.rotacion);
            });
        }

        /// <summary>
        /// A voice pick code's properties opened with the printer answering runtime 3.0, past the
        /// 2.10 the code needs: its dialog is told the printer supports it.
        /// </summary>
        [Fact]
        public void A_voice_pick_codes_dialog_takes_a_printer_at_version_3_0_as_supporting_it()
        {
            bool? soportada = null;
            using (ProgramFolder carpeta = new ProgramFolder())
            using (new StandIn("printer --dir \"" + Path.Combine(carpeta.Root, "printer") + "\" --model aplink --versions \"Aplink Runtime=3.0\"", 9900))
            using (Dialogos("voz30", f =>
            {
                if (f.GetType().Name == "frmVoicePickCode") soportada = Campo<bool>(f, "versionMaquinaSoportada");
                return false;
            }))
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    BarcodeFormulaAplink codigo = new BarcodeFormulaAplink { Name = "Barcode0", PositionX = 10, PositionY = 10 };
                    codigo.PickCode = new BarcodeFormulaAplink.VoicePickCode { NombreVariableGtin = "1234567890123", NombreVariableLote = "L1", NombreVariableDate = "", height = 30 };
                    long id = -1;
                    Dibujar(form.ctrl, codigo, ctrlPrincipal.FieldTypes.Barcode, ref id);
                    form.PropiedadesVoicePickCode("barcodeformulaaplink", codigo, id);
                    Assert.True(soportada);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// Updates > Printer software with the update server out of reach: the user is told to
        /// check the connection, as the release notes' download tells it.
        /// </summary>
        [Fact]
        public void Printer_software_update_with_the_server_out_of_reach_says_so()
        {
            List<string> vistos = new List<string>();
            EnLaVentana("actualizar", f =>
            {
                if (f is frmMensajeUnicoOk) vistos.Add(Campo<Label>(f, "lblCuerpo").Text);
                return false;
            }, form =>
            {
                vistos.Clear();
                Click(form, "printerSoftwareToolStripMenuItem_Click");
                Assert.Contains("Check the printer connection.", vistos);
            });
        }

        /// <summary>
        /// Objects > Voice pick code, a GTIN and a lot typed: the code goes on the canvas as a barcode.
        /// </summary>
        [Fact]
        public void A_voice_pick_code_added_from_its_menu_goes_on_the_canvas_as_a_barcode()
        {
            int intentos = 0;
            EnLaVentana("vozmenu", f =>
            {
                if (f.GetType().Name != "frmVoicePickCode" || intentos++ > 20) return false;
                Campo<TextBox>(f, "txtGtinFixed").Text = "1234567890123";
                Campo<TextBox>(f, "txtLoteFixed").Text = "L1";
                Click(f, "picAccept_Click");
                return true;
            }, form =>
            {
                Click(form, "voicePickCodeToolStripMenuItem_Click");
                BarcodeFormulaAplink codigo = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<BarcodeFormulaAplink>().Single();
                GenericCanvas.CanvasItem item = Campo<GenericCanvas.BriritorCanvas>(form, "canvas").Items[codigo.intIdOrden];
                Assert.Equal(GenericCanvas.CanvasItem.FieldTypes.Barcode, item.tipoDeObjeto);
            });
        }

        /// <summary>
        /// A barcode and a formula copied from the canvas's menu and pasted after a click on an
        /// empty place, the question answered No (paste at the click): the barcode lands at the
        /// click at 150 % zoom, which the canvas keeps in millimetres times the zoom, and the
        /// formula goes on the canvas as a formula.
        /// </summary>
        [Fact]
        public void A_barcode_and_a_formula_pasted_at_the_clicked_point_land_there()
        {
            ConCodigoColocado("pegado", 5, form =>
            {
                GenericCanvas.BriritorCanvas canvas = Campo<GenericCanvas.BriritorCanvas>(form, "canvas");
                TextFormulaAplink formula = (TextFormulaAplink)form.ctrl.CrearObjetoFormula();
                formula.Name = formula.FormulaName = "LOTE"; formula.FormulaValue = "\"L1\""; formula.text = "L1"; formula.fuente = "DejaVu Sans"; formula.tamano = 10; formula.Alignment = "1";
                long id = -1;
                Bitmap dibujo = Dibujar(form.ctrl, formula, ctrlPrincipal.FieldTypes.Formula, ref id);
                canvas.AddItem(id, dibujo, 30, 5, formula.Alignment, formula.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Formula);
                canvas.SelectItem(id); // beside the barcode, as a Ctrl+click adds it
                Click(canvas, "copyToolStripMenuItem_Click");
                Click(form, "btnZoomIn_Click"); Click(form, "btnZoomIn_Click"); // 150 %
                canvas.puntoDeClick = new Point(225, 15); // as picCanvas_MouseClick keeps a click at (150, 10) mm at 150 %
                Click(canvas, "pasteToolStripMenuItem_Click");
                BarcodeFormulaAplink copia = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<BarcodeFormulaAplink>().Last();
                Assert.Equal("150,10", copia.PositionX + "," + copia.PositionY);
                TextFormulaAplink copiaFormula = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<TextFormulaAplink>().Last();
                Assert.NotEqual(id, copiaFormula.intIdOrden);
                Assert.Equal(GenericCanvas.CanvasItem.FieldTypes.Formula, canvas.Items[copiaFormula.intIdOrden].tipoDeObjeto);
            });
        }

        /// <summary>
        /// A line from (10, 20) to (50, 20) copied and pasted after a click at (100, 30), the
        /// question answered No: the copy runs from the click to (140, 30), as long as the line.
        /// </summary>
        [Fact]
        public void A_line_pasted_at_the_clicked_point_keeps_its_length()
        {
            ConCodigoColocado("pegadolinea", 5, form =>
            {
                GenericCanvas.BriritorCanvas canvas = Campo<GenericCanvas.BriritorCanvas>(form, "canvas");
                LineAplink linea = (LineAplink)form.ctrl.CrearObjetoLinea();
                linea.PositionX = 10; linea.PositionY = 20; linea.posicionXFinal = 50; linea.posicionYFinal = 20; linea.LineLength = 40; linea.LineWidth = 0.5;
                long id = -1;
                Bitmap dibujo = Dibujar(form.ctrl, linea, ctrlPrincipal.FieldTypes.Line, ref id);
                canvas.AddLine(GenericCanvas.CanvasItem.FieldTypes.Line, id, dibujo, 10, 20, 50, 20, 0.5, Color.Black, GenericCanvas.AnchorPoint.TopLeft, "Rotate_0");
                canvas.UnselectAllItems();
                canvas.SelectItem(id);
                Click(canvas, "copyToolStripMenuItem_Click");
                canvas.puntoDeClick = new Point(100, 30); // at 100 % zoom
                Click(canvas, "pasteToolStripMenuItem_Click");
                LineAplink copia = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<LineAplink>().Last();
                Assert.Equal("100,30 140,30", copia.PositionX + "," + copia.PositionY + " " + copia.posicionXFinal + "," + copia.posicionYFinal);
            });
        }

        /// <summary>
        /// On a TJX printer, a barcode and a line copied together and pasted after a click, the
        /// question answered No: the line keeps its place beside the barcode.
        /// </summary>
        [Fact]
        public void A_line_pasted_with_a_barcode_at_the_clicked_point_keeps_its_place_beside_it()
        {
            ConCodigoColocado("pegadogrupo", 5, form =>
            {
                form.ctrl.machine.PRINTER_TYPE = ctrlPrincipal.MachineTypes.TJX;
                GenericCanvas.BriritorCanvas canvas = Campo<GenericCanvas.BriritorCanvas>(form, "canvas");
                BarcodeFormulaAplink codigo = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<BarcodeFormulaAplink>().Single();
                LineAplink linea = (LineAplink)form.ctrl.CrearObjetoLinea();
                linea.PositionX = 30; linea.PositionY = 20; linea.posicionXFinal = 50; linea.posicionYFinal = 20; linea.LineLength = 20; linea.LineWidth = 0.5;
                long id = -1;
                Bitmap dibujo = Dibujar(form.ctrl, linea, ctrlPrincipal.FieldTypes.Line, ref id);
                canvas.AddLine(GenericCanvas.CanvasItem.FieldTypes.Line, id, dibujo, 30, 20, 50, 20, 0.5, Color.Black, GenericCanvas.AnchorPoint.TopLeft, "Rotate_0");
                canvas.SelectItem(id); // beside the barcode, as a Ctrl+click adds it
                Click(canvas, "copyToolStripMenuItem_Click");
                canvas.puntoDeClick = new Point(100, 30); // at 100 % zoom
                Click(canvas, "pasteToolStripMenuItem_Click");
                BarcodeFormulaAplink copia = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<BarcodeFormulaAplink>().Last();
                LineAplink copiaLinea = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<LineAplink>().Last();
                Assert.Equal((30 - codigo.PositionX) + "," + (20 - codigo.PositionY), (copiaLinea.PositionX - copia.PositionX) + "," + (copiaLinea.PositionY - copia.PositionY));
            });
        }

        /// <summary>
        /// A line whose canvas ends are kept (as a drag keeps them) copied and pasted after a
        /// click: the copied line keeps its own ends, the copy gets its own.
        /// </summary>
        [Fact]
        public void A_line_pasted_leaves_the_copied_lines_canvas_ends_as_they_were()
        {
            ConCodigoColocado("pegadoextremos", 5, form =>
            {
                GenericCanvas.BriritorCanvas canvas = Campo<GenericCanvas.BriritorCanvas>(form, "canvas");
                LineAplink linea = (LineAplink)form.ctrl.CrearObjetoLinea();
                linea.PositionX = 10; linea.PositionY = 20; linea.posicionXFinal = 50; linea.posicionYFinal = 20; linea.LineLength = 40; linea.LineWidth = 0.5;
                linea.dicLinePorCanvas = new Dictionary<string, string> { { "posicionInicialX", "40" }, { "posicionInicialY", "81" }, { "posicionFinalX", "201" }, { "posicionFinalY", "81" } };
                long id = -1;
                Bitmap dibujo = Dibujar(form.ctrl, linea, ctrlPrincipal.FieldTypes.Line, ref id);
                canvas.AddLine(GenericCanvas.CanvasItem.FieldTypes.Line, id, dibujo, 10, 20, 50, 20, 0.5, Color.Black, GenericCanvas.AnchorPoint.TopLeft, "Rotate_0");
                canvas.UnselectAllItems();
                canvas.SelectItem(id);
                Click(canvas, "copyToolStripMenuItem_Click");
                canvas.puntoDeClick = new Point(100, 30); // at 100 % zoom
                Click(canvas, "pasteToolStripMenuItem_Click");
                Assert.Equal("40,81 201,81", string.Join(" ", linea.dicLinePorCanvas["posicionInicialX"] + "," + linea.dicLinePorCanvas["posicionInicialY"], linea.dicLinePorCanvas["posicionFinalX"] + "," + linea.dicLinePorCanvas["posicionFinalY"]));
            });
        }

        /// <summary>
        /// A rich text at (40, 20) accepted again from its editor at 150 % zoom stays at (40, 20):
        /// its stored place is in millimetres already, not in zoomed canvas units.
        /// </summary>
        [Fact]
        public void A_rich_text_accepted_again_at_150_percent_zoom_keeps_its_place()
        {
            EnLaVentana("rico", f => false, form =>
            {
                Click(form, "btnZoomIn_Click"); Click(form, "btnZoomIn_Click"); // 150 %
                TextRichObject rico = new TextRichObject { PositionX = 40, PositionY = 20 };
                form.GestionDelRichTextBoxDespuesDeSalirYAceptar(rico, new Bitmap(60, 20), "<p>LOTE</p>");
                Assert.Equal("40,20", rico.PositionX + "," + rico.PositionY);
            });
        }

        /// <summary>Opens the main window on the printer stand-in, its dialogs answered by Dialogos, and runs the test.</summary>
        private static void EnLaVentana(string etiqueta, Func<Form, bool> pantalla, Action<FormMain> prueba)
        {
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            using (Dialogos(etiqueta, pantalla))
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    prueba(form);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>A fixed text LOTE placed on the label's canvas at (x, 5).</summary>
        private static void TextoEnElCanvas(FormMain form, float x)
        {
            TextLiteralAplink texto = (TextLiteralAplink)form.ctrl.CrearObjetoFixedText();
            texto.Name = texto.text = "LOTE"; texto.fuente = "DejaVu Sans"; texto.tamano = 10; texto.Alignment = "1";
            long id = -1;
            Bitmap dibujo = Dibujar(form.ctrl, texto, ctrlPrincipal.FieldTypes.FixedText, ref id);
            Campo<GenericCanvas.BriritorCanvas>(form, "canvas").AddItem(id, dibujo, x, 5, texto.Alignment, texto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.FixedText);
        }

        /// <summary>
        /// On a label 200 wide with a text at x = 100, the canvas's height dialog given 50: the
        /// text still fits, so the label takes the height with no warning.
        /// </summary>
        [Fact]
        public void Canvas_height_lowered_below_the_width_is_taken_when_the_objects_still_fit()
        {
            List<string> avisos = new List<string>();
            EnLaVentana("alto", f =>
            {
                if (f is frmMensajeUnicoOk) avisos.Add(Campo<Label>(f, "lblCuerpo").Text);
                if (!(f is frmKeyboardNumeric)) return false;
                Buscar<TextBox>(f, "txtValor").Text = "50";
                Click(f, "picAccept_Click");
                return true;
            }, form =>
            {
                GenericCanvas.BriritorCanvas canvas = Campo<GenericCanvas.BriritorCanvas>(form, "canvas");
                Assert.Equal(200, canvas.intCanvasWidthMilimeters);
                TextoEnElCanvas(form, 100);
                Llamar(form, "canvas_heigthCanvas", 0L, true); // the height ruler's dialog
                Assert.Empty(avisos);
                Assert.Equal(50, canvas.intCanvasHeightMilimeters);
            });
        }

        /// <summary>
        /// Objects > Formula named LOTE, the name of a text on the label: the name keyboard is
        /// shown again, and Cancel there ends it with no formula added.
        /// </summary>
        [Fact]
        public void New_formula_given_a_taken_name_ends_when_the_name_is_cancelled()
        {
            int teclados = 0;
            EnLaVentana("LOTE", f =>
            {
                if (!(f is frmKeyboard) || ++teclados == 1) return false; // the first: LOTE accepted
                if (teclados > 3) { ((frmKeyboard)f).valor = "OTRO"; f.Close(); } // past three, a failure rather than a hang
                else Click(f, "picCancel_Click");
                return true;
            }, form =>
            {
                TextoEnElCanvas(form, 5);
                Click(form, "mnuObjectFormula_Click");
                Assert.Equal(2, teclados);
                Assert.Empty(form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<TextFormulaAplink>());
            });
        }

        /// <summary>
        /// A column the data-source tree shows as LOT NUMBER, held in the sheet as LOT_NUMBER,
        /// dropped on the label (canvas_DragDrop): the menu it opens carries the shown row's value.
        /// </summary>
        [Fact]
        public void A_data_source_column_with_a_space_dropped_on_the_label_carries_the_rows_value()
        {
            EnLaVentana("lote", null, form =>
            {
                System.Data.DataTable hoja = form.dtsExternalVariables.Tables.Add("Hoja1");
                hoja.Columns.Add("LOT_NUMBER");
                hoja.Rows.Add("L2401");
                Campo<GenericCanvas.BriritorCanvas>(form, "canvas").dataBaseConnectionHojaSeleccionada = "Hoja1";
                Campo<ToolStripStatusLabel>(form, "lblNumberRegisterConnectionDataBase").Text = "1"; // the row shown, as the connection sets it
                form.nombreCampoDataSourcesDrapDrop = "LOT NUMBER"; // as treeDataSources_ItemDrag keeps the node dragged
                // The drop's menu (which runs its own message loop, where timers do not tick) is
                // closed as Escape closes it, by a call queued to the window before the drop.
                form.BeginInvoke((Action)(() =>
                {
                    object tracker = typeof(Control).GetProperty("ActiveTracker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    if (tracker != null) Llamar(tracker, "Deactivate");
                }));
                Llamar(form, "canvas_DragDrop", "450,250");
                Assert.Equal("L2401", form.valorArrastradoDesdeElArbolDelDAtaSources);
            });
        }

        /// <summary>
        /// A sheet of three rows, the last one shown (its right arrows off), then the record
        /// number clicked and 2 entered: the arrows both ways are on again.
        /// </summary>
        [Fact]
        public void Jumping_from_the_last_record_to_a_middle_one_turns_the_right_arrows_on()
        {
            EnLaVentana("lote", f =>
            {
                if (!(f is frmBallonEntradaTextoDataBaseConnections)) return false;
                Campo<TextBox>(f, "txtLinea").Text = "2";
                Click(f, "picAccept_Click");
                return true;
            }, form =>
            {
                System.Data.DataTable hoja = form.dtsExternalVariables.Tables.Add("Hoja1");
                hoja.Columns.Add("LOT_NUMBER");
                hoja.Rows.Add("L1"); hoja.Rows.Add("L2"); hoja.Rows.Add("L3");
                Campo<GenericCanvas.BriritorCanvas>(form, "canvas").dataBaseConnectionHojaSeleccionada = "Hoja1";
                Campo<ToolStripStatusLabel>(form, "lblNumberRegisterConnectionDataBase").Text = "1";
                Click(form, "lblFlechaTodoDerechaConnectionDataBase_Click"); // to the last record
                Assert.Equal("off", Campo<ToolStripStatusLabel>(form, "lblFlechaUnoALaDerechaConnectionDataBase").Tag);
                Click(form, "lblImagenConnectionDataBase_Click");
                Assert.Equal("2", Campo<ToolStripStatusLabel>(form, "lblNumberRegisterConnectionDataBase").Text);
                Assert.Equal("on", Campo<ToolStripStatusLabel>(form, "lblFlechaUnoALaDerechaConnectionDataBase").Tag);
                Assert.Equal("on", Campo<ToolStripStatusLabel>(form, "lblFlechaTodoDerechaConnectionDataBase").Tag);
            });
        }

        /// <summary>
        /// Opens the main window on the printer stand-in, places a GS1-128 through Objects > Barcode
        /// (its properties dialog filled and accepted) at (<paramref name="lugar"/>, <paramref name="lugar"/>)
        /// and runs the test; a yes/no question is answered No.
        /// </summary>
        private static void ConCodigoColocado(string etiqueta, int lugar, Action<FormMain> prueba)
        {
            int intentos = 0;
            EnLaVentana(etiqueta, f =>
            {
                if (f is frmMensajePreguntaSioNo) { Pulsar(Buscar<Control>(f, "picCancel")); return true; }
                frmPropertiesBase dialogo = f as frmPropertiesBase;
                if (dialogo == null || intentos++ > 20) return false; // filled and accepted on each tick until it closes; past that closed, a failure rather than a hang
                Presionar(Buscar<Control>(dialogo, "picInfo"));
                Buscar<TextBox>(dialogo, "txtValueFixed").Text = "(01)09501101530003";
                dialogo.picAccept_Click(null, EventArgs.Empty);
                return true;
            }, form =>
            {
                Llamar(form, "Handle_AddBarcode", lugar, lugar);
                prueba(form);
            });
        }

        [Fact]
        public void A_fixed_EAN_13_from_the_main_windows_barcode_dialog_is_saved_with_its_code()
        {
            int intentos = 0;
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            using (Dialogos("ean13", f =>
            {
                frmPropertiesBase dialogo = f as frmPropertiesBase;
                if (dialogo == null || intentos++ > 20) return false; // filled and accepted on each tick until it closes; past that closed, a failure rather than a hang
                Buscar<ListView>(dialogo, "lstSymbolgy").Items.Cast<ListViewItem>().First(i => i.Text == "EAN - 13").Selected = true;
                Buscar<ComboBox>(dialogo, "cmbDataSource").SelectedIndex = 0; // Fixed
                Escribir(Buscar<TextBox>(dialogo, "txtValueFixed"), "590123412345");
                dialogo.picAccept_Click(null, EventArgs.Empty);
                return true;
            }))
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    Click(form, "mnuObjectsBarcode_Click"); // Objects > Barcode
                    Click(form, "mnuFileSave_Click"); // File > Save
                    Assert.Contains("590123412345", File.ReadAllText("C:/BRIRITOR/FORMAT/ean13.ubf"));
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void Formula_button_in_place_by_click_mode_lights_itself()
        {
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            using (Dialogos("formula"))
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    form.configuracion.setPrimeroPosicionDelObjeto("Yes"); // Tools > Configuration > Display's choice
                    ToolStripButton formula = Campo<ToolStripButton>(form, "btnAddFormula");
                    formula.PerformClick();
                    Assert.Equal(Color.LightBlue, formula.BackColor);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void Export_BMP_draws_texts_bound_to_external_data_where_the_label_has_them()
        {
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            using (Dialogos("operarios"))
            {
                string csv = Path.Combine(carpeta.Root, "operarios.csv");
                File.WriteAllText(csv, "Operario;Turno\r\nANA;1\r\nLUIS;2\r\n");
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    // The CSV connection as ManagementScreensTests builds it: the connection file
                    // (type, encrypted password, encrypted connection string, path), then Data
                    // sources > Select connection's screens.
                    File.WriteAllText("C:/BRIRITOR/CONNECTIONS/Operarios.txt", "csv\r\n" + form.ctrl.EncriptarUnaPalabra("") + "\r\n"
                        + form.ctrl.EncriptarUnaPalabra("Nothing special") + "\r\n" + csv + "\r\n");
                    frmSeleccionarConexionExistente conexiones = new frmSeleccionarConexionExistente(form.ctrl);
                    DataGridView grid = Campo<DataGridView>(conexiones, "dgConnections");
                    Llamar(conexiones, "dgConnections_CellClick", grid, new DataGridViewCellEventArgs(0, grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Operarios").Index));
                    Click(conexiones, "picAccept_Click");
                    frmSeleccionarHoja_Table_Existentecs hojas = new frmSeleccionarHoja_Table_Existentecs(form.ctrl, conexiones.listHojas_Tables);
                    Click(hojas, "picAccept_Click");
                    System.Data.DataRow fila = hojas.dtsExternalVariables.Tables[0].Rows[0];

                    // A column dragged from the data-source tree and dropped on the label: the drop
                    // (canvas_DragDrop) keeps the column, its value in the row shown and the point,
                    // then its menu's Variable item runs mnuItemVariable_click.
                    form.nombreArrastradoDesdeElArbolDelDAtaSources = "Turno";
                    form.valorArrastradoDesdeElArbolDelDAtaSources = fila["Turno"].ToString();
                    form.posicionArrastradoDesdeElArbolDelDAtaSources = "450,250";
                    Click(form, "mnuItemVariable_click");
                    TextVariableAplink texto = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<TextVariableAplink>().Single();
                    Assert.Equal("1", texto.text);

                    Click(form, "mnuFileExportBMP_Click");
                    using (Bitmap exportado = new Bitmap("C:/BRIRITOR/BITMAPS/operarios.bmp"))
                    {
                        // Ink within 40 pixels right of and below where the label has the text (180 dpi).
                        int x = (int)(texto.PositionX * 180 / 25.4), y = (int)(texto.PositionY * 180 / 25.4);
                        Assert.True(x > 40 && y > 40, x + "," + y);
                        Assert.True(Enumerable.Range(x, 40).Any(i => Enumerable.Range(y, 40).Any(j => exportado.GetPixel(i, j).GetBrightness() < 0.5f)), "nothing drawn at " + x + "," + y);
                    }
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// Print with a sheet connected (FormMain.DataSourceTreeEvents): the row picked is written into the objects
        /// bound to its columns, and none is lost on the way: not a frame named like a column,
        /// nor a date whose offset cell is empty.
        /// </summary>
        [Fact]
        public void The_row_picked_to_print_leaves_a_frame_named_like_a_column_and_a_date_with_an_empty_offset_on_the_label()
        {
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            using (Dialogos("operarios", f =>
            {
                if (!(f is frmSeleccionarFilaAImprimirEImprimir)) return false;
                DataGridView registros = Buscar<DataGridView>(f, "dgRegistros");
                registros.ClearSelection();
                registros.Rows[0].Selected = true;
                Click(f, "picAccept_Click");
                return true;
            }))
            {
                string csv = Path.Combine(carpeta.Root, "operarios.csv");
                File.WriteAllText(csv, "Operario;Dias\r\nANA;\r\nLUIS;5\r\n");
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    // The CSV connection as in the test above, then the canvas told of it as
                    // Data sources > Select connection does (FormMain.DataSourceConnections).
                    File.WriteAllText("C:/BRIRITOR/CONNECTIONS/Operarios.txt", "csv\r\n" + form.ctrl.EncriptarUnaPalabra("") + "\r\n"
                        + form.ctrl.EncriptarUnaPalabra("Nothing special") + "\r\n" + csv + "\r\n");
                    frmSeleccionarConexionExistente conexiones = new frmSeleccionarConexionExistente(form.ctrl);
                    DataGridView grid = Campo<DataGridView>(conexiones, "dgConnections");
                    Llamar(conexiones, "dgConnections_CellClick", grid, new DataGridViewCellEventArgs(0, grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Operarios").Index));
                    Click(conexiones, "picAccept_Click");
                    frmSeleccionarHoja_Table_Existentecs hojas = new frmSeleccionarHoja_Table_Existentecs(form.ctrl, conexiones.listHojas_Tables);
                    Click(hojas, "picAccept_Click");
                    form.dtsExternalVariables = hojas.dtsExternalVariables;
                    GenericCanvas.BriritorCanvas canvas = Campo<GenericCanvas.BriritorCanvas>(form, "canvas");
                    canvas.dataBaseConnection = "Operarios";
                    canvas.dataBaseConnectionHojaSeleccionada = form.dtsExternalVariables.Tables[0].TableName;

                    FrameAplink marco = (FrameAplink)form.ctrl.CrearObjetoRecuadro();
                    marco.Name = "Operario"; marco.FrameWidth = 20; marco.FrameHeight = 8; marco.LineWidth = 1;
                    TextDateTimeAplink fecha = (TextDateTimeAplink)form.ctrl.CrearObjetoData();
                    fecha.Name = "Caducidad"; fecha.text = "01/01/26"; fecha.FormatoFecha = "dd/MM/yy"; fecha.UnidadCaducidad = "3"; // days
                    fecha.EsDeExternalDatasource = true; fecha.NombreDelCampooffsetCaducidadExternalDatasoruce = "Dias";
                    long id = -1;
                    Dibujar(form.ctrl, marco, ctrlPrincipal.FieldTypes.Frame, ref id);
                    id = -1;
                    Dibujar(form.ctrl, fecha, ctrlPrincipal.FieldTypes.Datetime, ref id);

                    Assert.True((bool)Llamar(form, "MirarSiEsUnaConexion"));
                    List<BaseObject> objetos = form.ctrl.ColeccionDeObjetos.getObjectCollection();
                    Assert.Single(objetos.OfType<FrameAplink>());
                    Assert.Equal("01/01/26", objetos.OfType<TextDateTimeAplink>().Single().text);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// An image dragged from the data-source tree (a file outside the program's image folders)
        /// and dropped on the label (mnuitemImage_click): one wider than the label is scaled down
        /// to fit it, its stored size is the picture's, and a one-colour BMP keeps its picture.
        /// </summary>
        [Fact]
        public void An_image_dropped_from_a_data_source_fits_the_label_and_keeps_its_picture()
        {
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            using (Dialogos("imagen"))
            {
                string grande = Path.Combine(carpeta.Root, "grande.png"), mono = Path.Combine(carpeta.Root, "mono.bmp");
                using (Bitmap b = new Bitmap(3000, 300))
                {
                    using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red);
                    b.Save(grande, System.Drawing.Imaging.ImageFormat.Png);
                }
                using (Bitmap b = new Bitmap(64, 32, System.Drawing.Imaging.PixelFormat.Format1bppIndexed)) b.Save(mono, System.Drawing.Imaging.ImageFormat.Bmp);
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    foreach (string imagen in new[] { grande, mono })
                    {
                        if (imagen == mono) // Tools > Options: image processing None, for the one-colour BMP
                        {
                            string opciones = Path.Combine(carpeta.Profile, "Configuration.xml");
                            File.WriteAllText(opciones, File.ReadAllText(opciones).Replace(">FloydSteinberg<", ">None<"));
                        }
                        form.nombreArrastradoDesdeElArbolDelDAtaSources = "Logo";
                        form.valorArrastradoDesdeElArbolDelDAtaSources = imagen;
                        form.posicionArrastradoDesdeElArbolDelDAtaSources = "450,250";
                        Click(form, "mnuitemImage_click");
                    }
                    List<ImageAplink> imagenes = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<ImageAplink>().ToList();
                    Assert.Equal(2, imagenes.Count);
                    double anchoEtiqueta = Campo<GenericCanvas.BriritorCanvas>(form, "canvas").intCanvasWidthMilimeters;
                    foreach (ImageAplink imagen in imagenes)
                    {
                        Bitmap dibujo = form.ctrl.getColeccionDeObjetos().getBitmap(imagen.intIdOrden);
                        Assert.True(dibujo.Width * 25.4 / 102.25 <= anchoEtiqueta + 1, dibujo.Width + " px on " + anchoEtiqueta + " mm");
                        Assert.Equal(dibujo.Width, imagen.ImgWidth);
                        Assert.Equal(dibujo.Height, imagen.ImgHeight);
                    }
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// An image from a data source that carries no path goes on the label as the crossed
        /// placeholder, as one with an empty path does.
        /// </summary>
        [Fact]
        public void An_image_from_a_data_source_with_no_path_goes_on_the_label_as_the_placeholder()
        {
            EnLaVentana("sinruta", f => false, form =>
            {
                ImageAplink imagen = new ImageAplink { Name = "Logo", Alignment = "1", PositionX = 10, PositionY = 10 };
                Llamar(form, "CargarImagenDeLaBaseDeDatos", imagen, null);
                Bitmap dibujo = form.ctrl.getColeccionDeObjetos().getBitmap(imagen.intIdOrden);
                Assert.Equal("100x100", dibujo.Width + "x" + dibujo.Height);
            });
        }

        /// <summary>
        /// A multi-line fixed text laid out again for its box (SepararLineas2, as a resize of the
        /// box does) keeps its text and adds no empty line.
        /// </summary>
        [Fact]
        public void A_multiline_text_wrapped_to_its_box_keeps_its_text_in_lines_that_are_not_empty()
        {
            using (ProgramFolder carpeta = new ProgramFolder())
            using (Impresora(carpeta))
            using (Dialogos("multilinea"))
            {
                FormMain form = new FormMain("English", "");
                try
                {
                    form.getForm().Show();
                    Pantalla.EsperarBienvenida();
                    TextLiteralAplink texto = (TextLiteralAplink)form.ctrl.CrearObjetoFixedText();
                    texto.text = "LOT 2024 BESTBEFOREENDOFDECEMBER 31/12"; texto.fuente = "DejaVu Sans"; texto.tamano = 10;
                    texto.Multilinea = true;
                    texto.Multilinea_Ancho = TextRenderer.MeasureText("EXPIRY DA\r\n", form.ctrl.TraerFuenteDelObjetoBMP(0, texto)).Width;
                    string[] lineas = ((string)Llamar(form, "SepararLineas2", texto)).Split(new[] { form.ctrl.espacioMultilinea }, StringSplitOptions.None);
                    Assert.Equal("", lineas.Last());
                    lineas = lineas.Take(lineas.Length - 1).ToArray();
                    Assert.True(lineas.Length > 2, string.Join("|", lineas));
                    Assert.Equal(texto.text, string.Concat(lineas));
                    Assert.DoesNotContain(lineas, l => l.Trim().Length == 0);
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// A multiline text of a data source column laid out again in a box narrower than its
        /// text: its lines are marked as lines and keep the spaces between their words.
        /// </summary>
        [Fact]
        public void A_multiline_data_source_text_wrapped_to_its_box_keeps_its_lines_and_spaces()
        {
            EnLaVentana("multilineadatos", f => false, form =>
            {
                TextLiteralAplink texto = (TextLiteralAplink)form.ctrl.CrearObjetoFixedText();
                texto.text = "LOT 2024 BEST BEFORE END OF DECEMBER"; texto.fuente = "DejaVu Sans"; texto.tamano = 10; texto.Multilinea = true;
                Llamar(form, "CargarTextoDeLaBaseDeDatos", texto, false, 150.0, 80.0);
                TextLiteralAplink cargado = form.ctrl.getColeccionDeObjetos().getObjectCollection().OfType<TextLiteralAplink>().Single();
                Assert.Contains(form.ctrl.espacioMultilinea, cargado.text);
                Assert.Equal("LOT 2024 BEST BEFORE END OF DECEMBER", cargado.text.Replace(form.ctrl.espacioMultilinea, ""));
            });
        }

        /// <summary>
        /// A counter placed at one minimum digit (as FormMain places one) whose value has grown
        /// to two digits, opened in its dialog and accepted: the value stays whole.
        /// </summary>
        [Fact]
        public void Counter_dialog_keeps_a_value_longer_than_its_minimum_digits()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                TextCounterAplink contador = (TextCounterAplink)ctrl.CrearObjetoCounter();
                contador.text = "42"; contador.CounterValue = 42; contador.CounterMinimumDigits = 1; contador.CounterStartValue = 1;
                contador.CounterEndValue = 9999; contador.CounterJump = 1; contador.CounterDirection = 1; contador.NombreVariable = "CNT";
                using (frmPropertiesBase form = new frmPropertiesBase(contador, ctrl, null, false))
                {
                    form.Show();
                    Assert.Empty(SinMensajes(() => form.picAccept_Click(null, EventArgs.Empty)));
                }
                Assert.Equal("42|42", contador.text + "|" + contador.CounterValue);
            }
        }

        /// <summary>A line given a width of 0 is told that 1 is used, and 1 is what it keeps.</summary>
        [Fact]
        public void Line_dialog_saves_a_width_of_0_as_the_1_its_message_names()
        {
            using (new ProgramFolder())
            {
                ctrlPrincipal ctrl = Controlador();
                LineAplink linea = (LineAplink)ctrl.CrearObjetoLinea();
                linea.PositionX = 2; linea.PositionY = 11; linea.LineLength = 30; linea.LineWidth = 0.5;
                linea.posicionXFinal = 32; linea.posicionYFinal = 11; linea.Alignment = "1";
                using (frmPropertiesBase form = new frmPropertiesBase(linea, ctrl, null, false))
                {
                    form.Show();
                    Buscar<Control>(form, "txtValueWidth").Text = "0";
                    Assert.NotEmpty(SinMensajes(() => form.picAccept_Click(null, EventArgs.Empty)));
                }
                Assert.Equal(1, linea.LineWidth);
            }
        }

        /// <summary>
        /// A formula of 20 digits, too long for a check digit: asking for one is refused with a
        /// message, and text added after it goes in plainly.
        /// </summary>
        [Fact]
        public void Formula_panel_refuses_a_check_digit_on_20_digits_and_then_takes_more_text()
        {
            using (new ProgramFolder())
            using (Form f = new Form())
            {
                ctrlPrincipal ctrl = Controlador();
                pnlFormula panel = new pnlFormula((TextFormulaAplink)ctrl.CrearObjetoFormula(), ctrl);
                f.Controls.Add(panel);
                f.Show();
                Control texto = Buscar<Control>(panel, "txtTextoFijo");
                texto.Text = "12345678901234567890";
                Pulsar(Buscar<Control>(panel, "picIntroducirTextoFijo"));
                Assert.NotEmpty(SinMensajes(() => Buscar<CheckBox>(panel, "ChkModul10").Checked = true));
                texto.Text = "5";
                SinMensajes(() => Pulsar(Buscar<Control>(panel, "picIntroducirTextoFijo")));
                Assert.Equal("\"12345678901234567890\"&\"5\"", Buscar<Control>(panel, "lblValueFormula").Text);
            }
        }

        /// <summary>A fixed text with the word Right in it is previewed as it was typed.</summary>
        [Fact]
        public void Formula_panel_previews_a_fixed_text_with_the_word_Right()
        {
            using (new ProgramFolder())
            using (Form f = new Form())
            {
                ctrlPrincipal ctrl = Controlador();
                pnlFormula panel = new pnlFormula((TextFormulaAplink)ctrl.CrearObjetoFormula(), ctrl);
                f.Controls.Add(panel);
                f.Show();
                Buscar<Control>(panel, "txtTextoFijo").Text = "Right side up";
                SinMensajes(() => Pulsar(Buscar<Control>(panel, "picIntroducirTextoFijo")));
                Assert.Equal("Right side up", Buscar<Control>(panel, "txtMuestraDeLaFormula").Text);
            }
        }

        [Fact]
        public void Message_boxes_return_the_answer_clicked()
        {
            using (new ProgramFolder())
            {
                foreach (bool si in new[] { true, false })
                {
                    using (frmMensajePreguntaSioNo pregunta = new frmMensajePreguntaSioNo("Title", "Question?", false))
                    {
                        pregunta.Shown += (s, e) => Pulsar(Buscar<Control>(pregunta, si ? "picAccept" : "picCancel"));
                        pregunta.ShowDialog();
                        Assert.Equal(si, pregunta.RespuestaAfirmativa);
                    }
                }
                using (frmMensajeUnicoOk aviso = new frmMensajeUnicoOk("Title", "Body", 2, true, true, "Do not show again"))
                {
                    aviso.Shown += (s, e) =>
                    {
                        Buscar<CheckBox>(aviso, "chkNoMostrarMas").Checked = true;
                        Presionar(Buscar<Control>(aviso, "picAccept"));
                    };
                    aviso.ShowDialog();
                    Assert.True(aviso.pNoMostrarMas);
                }
            }
        }

        /// <summary>
        /// Rich text > Find/Replace (frmReplace): Find selects a match at the very start, and
        /// Replace All, with Match Case off, replaces every match whatever its case.
        /// </summary>
        [Fact]
        public void Find_selects_a_match_at_the_start_and_Replace_All_ignores_case_when_asked()
        {
            using (new ProgramFolder())
            using (frmTextRichBox editor = new frmTextRichBox(Controlador(), null, new Size(600, 400)))
            using (frmReplace buscar = new frmReplace(editor))
            using (Timer t = new Timer { Interval = 200 })
            {
                // A "not found" or error box is closed as a user would.
                t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
                t.Start();
                editor.Show();
                editor.RichTextBox.Text = "abc and ABC";
                Buscar<TextBox>(buscar, "txtSearchTerm").Text = "abc";
                Buscar<CheckBox>(buscar, "chkMatchCase").Checked = false;

                Pulsar(Buscar<Control>(buscar, "picFind"));
                Assert.Equal(0, editor.RichTextBox.SelectionStart);
                Assert.Equal(3, editor.RichTextBox.SelectionLength);

                Buscar<TextBox>(buscar, "txtReplacementText").Text = "xyz";
                Pulsar(Buscar<Control>(buscar, "picRemplaceAll"));
                Assert.Equal("xyz and xyz", editor.RichTextBox.Text);
            }
        }
    }
}
