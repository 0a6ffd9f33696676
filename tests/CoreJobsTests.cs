using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Persistance.InterpretarZPL;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Persistance.TJXFormatC;
using Neodynamic.WinControls.BarcodeProfessional;
using Xunit;

namespace BRIRITOR.Tests
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    using FieldTypes = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes;

    /// <summary>
    /// Part 004: the core's jobs as the program joins them through ctrlPrincipal — every object kind
    /// from its factory rendered to a bitmap, labels saved and loaded in format v2, v3 and HR, the
    /// per-user Configuration.xml and a language file, a ZPL import, the TJX format.c, a format copied
    /// from its archive, and a missing label file.
    /// </summary>
    [Collection("Program")]
    public class CoreJobsTests
    {
        /// <summary>A printer of the given kind whose model picks the format version without a network query.</summary>
        private static Printer Impresora(ctrlPrincipal.MachineTypes tipo, string tipoMaquina, string modelo)
        {
            return new Printer
            {
                ID = 1, PRINTER_NAME = "Linea", PRINTER_MODEL = modelo, PRINTER_TYPE = tipo, PRINTER_IP = "127.0.0.1", PRINTER_PORT = 9,
                PMAQUINA = new BaseMachine { NAME = modelo, TYPE = tipoMaquina, HEIGHT = "12", WIDTH = "50", RESOLUCION_VERTICAL = 300 }
            };
        }

        private static ctrlPrincipal Controlador(Printer p)
        {
            var ctrl = new ctrlPrincipal(p.PRINTER_TYPE, ProgramFolder.AppName);
            ctrl.machine = p;
            return ctrl;
        }

        private static T Texto<T>(T o, string texto, double x, double y) where T : TextObject
        {
            o.text = texto; o.fuente = "DejaVu Sans"; o.tamano = 12; o.PositionX = x; o.PositionY = y;
            o.Printable = "Yes"; o.Color = Color.Black; o.negrita = "No"; o.cursiva = "No"; o.subrayado = "No"; o.inverso = "No";
            return o;
        }

        private static string Imagen(string carpeta)
        {
            string ruta = Path.Combine(carpeta, "logo.bmp");
            using (var bmp = new Bitmap(40, 20))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 5, 5, 30, 10);
                bmp.Save(ruta, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            return ruta;
        }

        private static bool TieneTinta(Bitmap b)
        {
            for (int x = 0; x < b.Width; x++)
                for (int y = 0; y < b.Height; y++)
                {
                    Color c = b.GetPixel(x, y);
                    if (c.A > 0 && c.R + c.G + c.B < 600) return true;
                }
            return false;
        }

        [Fact]
        public void EveryObjectKind_FromItsFactory_RendersToABitmap()
        {
            using (var carpeta = new ProgramFolder())
            {
                var ctrl = Controlador(Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "BICOLOR MRX 72"));
                string imagen = Imagen(carpeta.Root);

                var literal = Texto(ctrl.CrearObjetoFixedText(), "LOTE", 1, 1);
                var variable = Texto(ctrl.CrearObjetoVar(), "ANA", 1, 1);
                ((TextVariableAplink)variable).NombreVariable = "OPERARIO";
                var contador = (TextCounterAplink)Texto(ctrl.CrearObjetoCounter(), "0001", 1, 1);
                contador.NombreVariable = "CNT"; contador.CounterValue = 1; contador.CounterJump = 1; contador.CounterMinimumDigits = 4; contador.CounterEndValue = 9999;
                var fecha = (TextDateTimeAplink)Texto(ctrl.CrearObjetoData(), "01/01/26", 1, 1);
                fecha.NombreVariable = "FECHA"; fecha.FormatoFecha = "dd/MM/yy"; fecha.IdiomaFecha = "en-US"; fecha.UnidadCaducidad = "D";
                var formula = (TextFormulaAplink)Texto(ctrl.CrearObjetoFormula(), "ABC", 1, 1);
                formula.FormulaValue = "\"ABC\"";
                var turno = Texto(ctrl.CrearObjetoTurno(), "M1", 1, 1);
                turno.NombreVariable = "Shift";
                var imagenObj = (ImageAplink)ctrl.CrearObjetoImagen();
                var rico = ctrl.CrearObjetoTextoEnriquecido();
                foreach (ImageAplink i in new ImageAplink[] { imagenObj, rico })
                {
                    i.Path = imagen; i.ImageName = "logo.bmp"; i.ImgWidth = 40; i.ImgHeight = 20; i.Printable = "Yes"; i.Color = Color.Black;
                }
                var linea = (LineAplink)ctrl.CrearObjetoLinea();
                linea.LineLength = 20; linea.LineWidth = 1; linea.posicionXFinal = 21; linea.posicionYFinal = 1;
                // Saved by designer 2.48, the line gets a bitmap of its own; a later designer draws it on the canvas.
                linea.versionDesignerComoSeGuardo = "2.48";
                var recuadro = (FrameAplink)ctrl.CrearObjetoRecuadro();
                recuadro.FrameWidth = 20; recuadro.FrameHeight = 8; recuadro.LineWidth = 1;
                var circulo = (CercleAplink)ctrl.CrearObjetoCirculo();
                circulo.CercleWidth = 10; circulo.CercleHeight = 10; circulo.LineWidth = 1;
                var barcode = Texto(new BarcodeFormulaAplink(), "12345678", 1, 1);
                barcode.code = "12345678"; barcode.Symbology = Symbology.Code128; barcode.BarWidth = 0.3; barcode.BarHeight = 8;
                foreach (BaseObject o in new BaseObject[] { linea, recuadro, circulo })
                {
                    o.PositionX = 1; o.PositionY = 1; o.Printable = "Yes"; o.Color = Color.Black;
                }

                var casos = new List<Tuple<BaseObject, FieldTypes>>
                {
                    Tuple.Create<BaseObject, FieldTypes>(literal, FieldTypes.FixedText),
                    Tuple.Create<BaseObject, FieldTypes>(variable, FieldTypes.VariableText),
                    Tuple.Create<BaseObject, FieldTypes>(contador, FieldTypes.Counter),
                    Tuple.Create<BaseObject, FieldTypes>(fecha, FieldTypes.Datetime),
                    Tuple.Create<BaseObject, FieldTypes>(formula, FieldTypes.Formula),
                    Tuple.Create<BaseObject, FieldTypes>(turno, FieldTypes.Turno),
                    Tuple.Create<BaseObject, FieldTypes>(imagenObj, FieldTypes.Image),
                    Tuple.Create<BaseObject, FieldTypes>(rico, FieldTypes.Image),
                    Tuple.Create<BaseObject, FieldTypes>(linea, FieldTypes.Line),
                    Tuple.Create<BaseObject, FieldTypes>(recuadro, FieldTypes.Frame),
                    Tuple.Create<BaseObject, FieldTypes>(circulo, FieldTypes.Cercle),
                    Tuple.Create<BaseObject, FieldTypes>(barcode, FieldTypes.Barcode),
                };
                var fallos = new List<string>();
                using (var lienzo = new Bitmap(10, 10))
                using (Graphics g = Graphics.FromImage(lienzo))
                {
                    foreach (var caso in casos)
                    {
                        long id = ctrl.addListObject(caso.Item1, g, caso.Item2, true);
                        Bitmap b = id < 0 ? null : ctrl.getListObjectsBitmap(id, null);
                        if (b == null || !TieneTinta(b)) fallos.Add(caso.Item1.GetType().Name + " (" + caso.Item2 + ")");
                    }
                }
                Assert.Empty(fallos);
            }
        }

        /// <summary>A text redrawn on its own (RefrescarBitmapDelObjecto) where its margins are not cropped: multiline, or on a TJX starting with a space.</summary>
        [Theory]
        [InlineData("BICOLOR MRX 72", "LOTE\r\n42", true)]
        [InlineData("TJX", " LOTE 42", false)]
        public void UncroppedText_Redrawn_GivesItsBitmap(string modelo, string texto, bool multilinea)
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador(modelo == "TJX" ? Impresora(ctrlPrincipal.MachineTypes.TJX, "TJX", modelo) : Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", modelo));
                var literal = Texto(new TextLiteralAplink(), texto, 1, 1);
                literal.Multilinea = multilinea;
                using (var lienzo = new Bitmap(10, 10))
                using (Graphics g = Graphics.FromImage(lienzo))
                {
                    Bitmap b = ctrl.RefrescarBitmapDelObjecto(literal, g, FieldTypes.FixedText);
                    Assert.True(b != null && TieneTinta(b));
                }
            }
        }

        /// <summary>Places the objects on the canvas (rendered as the program does) and saves the canvas as FormMain does.</summary>
        private static void GuardarLienzo(ctrlPrincipal ctrl, string fichero, List<BaseObject> objetos)
        {
            using (var lienzo = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(lienzo))
                ctrl.addListObjectLista(new List<BaseObject>(objetos), g);
            Assert.True(ctrl.GuardarUbf(fichero, 50, 12, ctrl.machine.PMAQUINA.TYPE, true, ctrl.machine, true, false));
        }

        [Theory]
        [InlineData("TJX", 2)]
        [InlineData("BICOLOR MRX 72", 3)]
        public void Label_SavedAndLoaded_KeepsTextsAndShapes(string modelo, int version)
        {
            using (var carpeta = new ProgramFolder())
            {
                var p = modelo == "TJX" ? Impresora(ctrlPrincipal.MachineTypes.TJX, "TJX", modelo) : Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", modelo);
                var ctrl = Controlador(p);
                var literal = Texto(new TextLiteralAplink(), "LOTE 42", 10, 5);
                var contador = Texto(new TextCounterAplink(), "0007", 20, 5);
                contador.NombreVariable = "CNT"; contador.CounterValue = 7; contador.CounterJump = 1; contador.CounterMinimumDigits = 4; contador.CounterEndValue = 9999;
                var recuadro = new FrameAplink { PositionX = 2, PositionY = 3, FrameWidth = 30, FrameHeight = 8, LineWidth = 0.5, Printable = "Yes", Color = Color.Black };
                var linea = new LineAplink { PositionX = 2, PositionY = 11, LineLength = 30, LineWidth = 0.5, posicionXFinal = 32, posicionYFinal = 11, Printable = "Yes", Color = Color.Black };

                // FormMain saves the canvas under the label's name and opens it from the format folder.
                GuardarLienzo(ctrl, "etiqueta.ubf", new List<BaseObject> { literal, contador, recuadro, linea });
                Assert.Equal(version, ctrl.formatVersion);
                List<BaseObject> leidos = ctrl.CargarUbf(Path.Combine("C://BRIRITOR/FORMAT/", "etiqueta.ubf"), out double ancho, out double alto, p.PRINTER_TYPE);

                Assert.Equal("LOTE 42", leidos.OfType<TextLiteralAplink>().Single().text);
                Assert.Equal(7, leidos.OfType<TextCounterAplink>().Single().CounterValue);
                var f = leidos.OfType<FrameAplink>().Single();
                Assert.Equal(30, f.FrameWidth, 0);
                Assert.Equal(8, f.FrameHeight, 0);
                Assert.Equal(30, leidos.OfType<LineAplink>().Single().LineLength, 0);
            }
        }

        /// <summary>The preview of a label saved by designer 2.7 (the open dialog's, getBitmapEvnoriaDelformatoX) draws its text where the label has it.</summary>
        [Fact]
        public void PreviewOfADesigner27Label_DrawsItsTextInPlace()
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador(Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "BICOLOR MRX 72"));
                GuardarLienzo(ctrl, "antigua.ubf", new List<BaseObject> { Texto(new TextLiteralAplink(), "LOTE 42", 20, 5) });
                string fichero = "C://BRIRITOR/FORMAT/antigua.ubf";
                File.WriteAllText(fichero, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(fichero), "<REVISIONDESIGNER>[^<]*<", "<REVISIONDESIGNER>2.7.0<"));
                Assert.Equal(2.7, ctrl.getVersiondesignerConLaQueSeGuardo(fichero));

                Bitmap vista = ctrl.getBitmapEvnoriaDelformatoX(fichero);
                // 20 mm is 141 dots at 180 dpi: nothing is drawn left of it.
                using (Bitmap izquierda = vista.Clone(new Rectangle(0, 0, 130, vista.Height), vista.PixelFormat))
                    Assert.False(TieneTinta(izquierda));
                Assert.True(TieneTinta(vista));
            }
        }

        /// <summary>The width that opening a label (FormMain.Abrir) and the open dialog read from its .ubc, for the V2 (TJX) and V3 readers.</summary>
        [Theory]
        [InlineData("TJX")]
        [InlineData("BICOLOR MRX 72")]
        public void Label_SavedWithAFractionalWidth_ReportsThatWidth(string modelo)
        {
            using (new ProgramFolder())
            {
                var p = modelo == "TJX" ? Impresora(ctrlPrincipal.MachineTypes.TJX, "TJX", modelo) : Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", modelo);
                p.PMAQUINA.WIDTH = "100.5"; // a TJX label takes the printer's width
                var ctrl = Controlador(p);
                Assert.True(ctrl.GuardarUbf("ancho.ubf", 100.5, 12, p.PMAQUINA.TYPE, true, p, true, false));

                Assert.Equal(100.5, ctrl.getTipoDeAnchuraDeUnFormato("C://BRIRITOR/FORMAT/ancho.ubf"));
            }
        }

        [Fact]
        public void Label_SavedForAPrinterWithFirmwareAbove218_KeepsItsTextSizes()
        {
            using (var carpeta = new ProgramFolder())
            {
                int puerto = StandIn.FreePort();
                using (new StandIn("printer --dir \"" + Path.Combine(carpeta.Root, "printer") + "\" --versions \"Aplink Runtime=2.20\"", puerto))
                {
                    var p = Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "MRX72");
                    p.PRINTER_PORT = puerto;
                    var ctrl = Controlador(p);
                    var grande = Texto(new TextLiteralAplink(), "LOTE 42", 10, 5);
                    var pequeno = Texto(new TextLiteralAplink(), "L1", 10, 20);
                    grande.tamano = 10; pequeno.tamano = 6;

                    GuardarLienzo(ctrl, "etiqueta.ubf", new List<BaseObject> { grande, pequeno });
                    Assert.Equal(3, ctrl.formatVersion);
                    List<BaseObject> leidos = ctrl.CargarUbf("C://BRIRITOR/FORMAT/etiqueta.ubf", out double ancho, out double alto, p.PRINTER_TYPE);
                    Assert.Equal(new[] { 10.0, 6.0 }, leidos.OfType<TextObject>().Select(t => t.tamano));
                }
            }
        }

        [Fact]
        public void HrLabel_SavedAndLoaded_ComesBackThroughTheHrReader_WithItsQrEncoding()
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador(Impresora(ctrlPrincipal.MachineTypes.HR, "HR", "HRX GS05"));
                var literal = Texto(new TextLiteralAplink(), "HR 1", 3, 2);
                var qr = Texto(new BarcodeFormulaAplink(), "A1", 10, 2);
                qr.code = "A1"; qr.Symbology = Symbology.QRCode;
                // Not on the canvas: the writer takes their size from the objects themselves.
                literal.objectWidth = qr.objectWidth = 40; literal.objectHeight = qr.objectHeight = 40;
                string fichero = Path.Combine("C://BRIRITOR/FORMAT/", "hr.ubf");

                Assert.True(ctrl.GuardarListaComoUbf("hr.ubf", 50, 12, "HR", new List<BaseObject> { literal, qr }, true));
                Assert.Equal("HR", ctrl.getTipoDeMaquinaDeUnFormato(fichero));
                // The barcode node as the HR writer gives it: QR is symbology 23, its encoding a number
                // (2 = alphanumeric). (The Aplink writer that saved it writes QR as 14.)
                string xml = File.ReadAllText(fichero).Replace("<SIMBOLOGIA>14</SIMBOLOGIA>", "<SIMBOLOGIA>23</SIMBOLOGIA>");
                int fin = xml.LastIndexOf("</NUMERO_CAMPO>");
                File.WriteAllText(fichero, xml.Substring(0, fin) + "<CODE2D_ENCODING>2</CODE2D_ENCODING>" + xml.Substring(fin));
                List<BaseObject> leidos = ctrl.CargarUbf(fichero, out double ancho, out double alto, ctrlPrincipal.MachineTypes.HR);

                Assert.Equal("HR 1", leidos.OfType<TextLiteralAplink>().Single().text);
                Assert.Equal(QRCodeEncoding.AlphaNumeric, leidos.OfType<BarcodeFormulaAplink>().Single().QREncoding);
            }
        }

        /// <summary>A QR code saved by the version 3 writer of its own keeps its encoding and module size in the file.</summary>
        [Fact]
        public void QrCode_SavedByTheV3Writer_KeepsItsEncodingAndModuleSize()
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador(Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "BICOLOR MRX 72"));
                var qr = Texto(new BarcodeFormulaAplink(), "A1", 10, 2);
                qr.code = "A1"; qr.Symbology = Symbology.QRCode; qr.QREncoding = QRCodeEncoding.AlphaNumeric; qr.QRModuleSize = 2;
                var v3 = BRIRITOR.Editor.Persistance.LecturaEscrituraAplinkUBF_V3.Instance;
                v3.ctrl = ctrl;
                Assert.True(v3.SaveLabel_ver("qr.ubf", new List<BaseObject> { qr }, 50, 12));
                var campo = System.Xml.Linq.XDocument.Load("C://BRIRITOR/FORMAT/qr.ubf").Root.Element("NUMERO_CAMPO");

                Assert.Equal("AlphaNumeric", (string)campo.Element("CODE2D_ENCODING"));
                Assert.Equal("2", (string)campo.Element("CODE2D_MODULE"));
            }
        }

        /// <summary>A version 1 HR layout (no CONFIGURATION element) keeps its bar height in points, which the HR reader turns into millimetres.</summary>
        [Fact]
        public void HrLabelOfVersion1_LoadsItsBarHeightInMillimetres()
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador(Impresora(ctrlPrincipal.MachineTypes.HR, "HR", "HRX GS05"));
                var codigo = Texto(new BarcodeFormulaAplink(), "12345678", 10, 2);
                codigo.code = "12345678"; codigo.Symbology = Symbology.Code128; codigo.BarWidth = 0.3; codigo.BarHeight = 8;
                codigo.objectWidth = 40; codigo.objectHeight = 10;
                string fichero = "C://BRIRITOR/FORMAT/hr.ubf";
                Assert.True(ctrl.GuardarListaComoUbf("hr.ubf", 50, 12, "HR", new List<BaseObject> { codigo }, true));
                // The same label as version 1 writes it: 8 mm is 56.7 points at 180 dpi.
                File.WriteAllText(fichero, File.ReadAllText(fichero).Replace("<FORMAT Version=\"2\">", "<FORMAT Version=\"1\">").Replace("<ALTURA_CODBAR>8</ALTURA_CODBAR>", "<ALTURA_CODBAR>56.7</ALTURA_CODBAR>"));
                List<BaseObject> leidos = ctrl.CargarUbf(fichero, out double ancho, out double alto, ctrlPrincipal.MachineTypes.HR);

                Assert.Equal(8, leidos.OfType<BarcodeFormulaAplink>().Single().BarHeight, 1);
            }
        }

        /// <summary>A label whose barcode field was saved without its text (no TEXTO_FIJO) still loads with its barcode, by the HR reader and by the Aplink reader.</summary>
        [Theory]
        [InlineData(ctrlPrincipal.MachineTypes.HR, "HR", "HRX GS05")]
        [InlineData(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "BICOLOR MRX 72")]
        public void Label_WithABarcodeSavedWithoutText_LoadsTheBarcode(ctrlPrincipal.MachineTypes tipo, string tipoMaquina, string modelo)
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador(Impresora(tipo, tipoMaquina, modelo));
                var codigo = Texto(new BarcodeFormulaAplink(), "12345678", 10, 2);
                codigo.code = "12345678"; codigo.Symbology = Symbology.Code128; codigo.BarWidth = 0.3; codigo.BarHeight = 8;
                codigo.objectWidth = 40; codigo.objectHeight = 10;
                string fichero = "C://BRIRITOR/FORMAT/codigo.ubf";
                Assert.True(ctrl.GuardarListaComoUbf("codigo.ubf", 50, 12, tipoMaquina, new List<BaseObject> { codigo }, true));
                File.WriteAllText(fichero, File.ReadAllText(fichero).Replace("<TEXTO_FIJO>12345678</TEXTO_FIJO>", ""));
                List<BaseObject> leidos = ctrl.CargarUbf(fichero, out double ancho, out double alto, tipo);

                Assert.Single(leidos.OfType<BarcodeFormulaAplink>());
            }
        }

        /// <summary>The .ubc of a label saved for an X series multi-head printer whose last module is not its tallest, by the v2 and v3 writers.</summary>
        [Theory]
        [InlineData(2)]
        [InlineData(3)]
        public void Label_SavedForAMultiHeadPrinter_RecordsItsTallestModulesHeight(int version)
        {
            using (new ProgramFolder())
            {
                var p = Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "MULTIHEAD (X Serie)");
                // As the X series set-up leaves it: each module's alturaMM is its top, the machine's height the tallest.
                p.IsModalPrinter = true; p.PMAQUINA.HEIGHT = "143.6";
                p.modalsPrinters.Add(new Printer.modalPrinter { id = 0, modelo = "MRX140", altura = 1, alturaMM = 143.6 });
                p.modalsPrinters.Add(new Printer.modalPrinter { id = 1, modelo = "MRX72", altura = 1, alturaMM = 71.8 });

                BRIRITOR.Editor.Persistance.FachadaAplink.getControlLecturaEscritura(version).SaveLabel("multi.ubf", new List<BaseObject>(), 50, 143.6, version, p, Controlador(p), true);

                Assert.Contains("<ALTURATOTAL>143.6</ALTURATOTAL>", File.ReadAllText("C:/BRIRITOR/CONFIGURATION/multi.ubc"));
            }
        }

        [Fact]
        public void ConfigurationXml_IsCreatedAndReadBack_AndTheLanguageFileTranslates()
        {
            using (var carpeta = new ProgramFolder(withPrinters: false))
            {
                var ctrl = Controlador(Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "BICOLOR MRX 72"));
                ctrl.machine.ID = 4;
                ctrl.CrearConfiguracionXML("English", ProgramFolder.AppName);

                Assert.True(File.Exists(Path.Combine(carpeta.Profile, "Configuration.xml")));
                var leido = new ctrlPrincipal(ctrlPrincipal.MachineTypes.Aplink, ProgramFolder.AppName);
                Assert.Equal("English", leido.getConfiguracio().getIdiomaGuardado());
                Assert.Equal("4", leido.getConfiguracio().getIDImpresoraSeleccionada());

                leido.CambiarIdiomaAplicacion("English");
                Assert.Equal("Warning", leido.Traductor("Frm_Message_Title_Warning"));
                Assert.Equal("No_Such_Key", leido.Traductor("No_Such_Key"));
            }
        }

        [Fact]
        public void ZplLabel_IsImportedIntoObjects()
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador(Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "BICOLOR MRX 72"));
                string zpl = "^XA^FO50,60^A0N,30,30^FDHELLO^FS^FO50,120^GB200,80,3^FS^XZ";

                var lectura = new LecturaFicheroZPL2(203, zpl, ctrl);
                List<BaseObject> objetos = lectura.lstBaseObject[0].getBaseObject(lectura.lstBaseObject, 203);
                using (var lienzo = new Bitmap(10, 10))
                using (Graphics g = Graphics.FromImage(lienzo))
                    ctrl.addListObjectLista(objetos, g);

                List<BaseObject> enLienzo = ctrl.ColeccionDeObjetos.getObjectCollection();
                Assert.Equal("HELLO", enLienzo.OfType<TextObject>().Single().text);
                Assert.Single(enLienzo.OfType<FrameAplink>());
            }
        }

        [Fact]
        public void ZplLabel_WithAClockField_KeepsItsOtherFields()
        {
            using (new ProgramFolder())
            {
                var ctrl = Controlador(Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "BICOLOR MRX 72"));
                // A ZPL file on one line: the header's ^MMT shares the first field.
                string zpl = "^XA^MMT^FO50,60^A0N,30,30^FDHELLO^FS^FO50,120^A0N,30,30^FC%^FD%I:%M^FS^FO50,180^A0N,30,30^FDWORLD^FS^XZ";

                var lectura = new LecturaFicheroZPL2(203, zpl, ctrl);
                List<BaseObject> objetos = lectura.lstBaseObject[0].getBaseObject(lectura.lstBaseObject, 203);

                Assert.Equal(new[] { "HELLO", "WORLD" }, objetos.OfType<TextVariableAplink>().Select(t => t.text));
                var hora = objetos.OfType<TextDateTimeAplink>().Single();
                // 12-hour hours and minutes, in the editor's date codes, and the time as its text.
                Assert.Equal("hhhh:nn", hora.FormatoFecha);
                Assert.Matches(@"^\d\d:\d\d$", hora.text);
            }
        }

        [Fact]
        public void TjxFormatC_IsWrittenForASmallLabel()
        {
            using (var carpeta = new ProgramFolder())
            {
                string datos = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(carpeta.Root, "home", "AppData", "Local"));
                try
                {
                    var p = Impresora(ctrlPrincipal.MachineTypes.TJX, "TJX", "TJX");
                    var ctrl = Controlador(p);
                    var literal = Texto(new TextLiteralAplink(), "LOTE 42", 2, 2);
                    // The print form renders each fixed text to an image first (EnviarFuentes).
                    literal.enviarComoImagenFijaPath = Imagen(carpeta.Root);
                    var contador = Texto(new TextCounterAplink(), "0007", 20, 2);
                    contador.Name = contador.NombreVariable = "CNT";
                    contador.CounterValue = 7; contador.CounterJump = 1; contador.CounterMinimumDigits = 4; contador.CounterEndValue = 9999;
                    var lista = new List<BaseObject> { literal, contador };

                    // No printer answers on this port, so the generator for older firmware is used.
                    var formatC = new TJXControlFormat_c(p.PRINTER_IP, null, LibreSinEscuchar(), false);
                    using (var lienzo = new Bitmap(10, 10))
                    using (Graphics g = Graphics.FromImage(lienzo))
                        formatC.instancia.CrearFromatC(ctrl, p, "C:\\root\\jobs\\001", new Dictionary<string, string> { { "CNT", "Count1" } }, lista, null, g);

                    string ruta = formatC.instancia.devolverRutaFichero();
                    Assert.True(File.Exists(ruta), "format.c at '" + ruta + "'");
                    string c = File.ReadAllText(ruta);
                    Assert.Contains("0:/root/jobs/001/images/logo.bmp", c);
                    Assert.Contains("tijvm_print_start();", c);
                    // The counter is read from the printer variable the job gave it, and printed with its minimum digits.
                    Assert.Contains("long CNT=tijvm_varnew_cnt_read(1);", c);
                    Assert.Contains("sprintf(buffer,\"%4.4d\",CNT);", c);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", datos);
                }
            }
        }

        [Fact]
        public void TjxFormatC_SecondLabelOfASession_UninstallsTheFontItSent_AndStepsADownCounterBackUp()
        {
            using (var carpeta = new ProgramFolder())
            {
                string datos = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(carpeta.Root, "home", "AppData", "Local"));
                try
                {
                    var p = Impresora(ctrlPrincipal.MachineTypes.TJX, "TJX", "TJX");
                    var ctrl = Controlador(p);
                    var variable = Texto(new TextVariableAplink(), "ANA", 2, 2);
                    variable.Name = variable.NombreVariable = "OPERARIO";
                    var contador = Texto(new TextCounterAplink(), "0007", 20, 2);
                    contador.Name = contador.NombreVariable = "CNT";
                    contador.CounterValue = 7; contador.CounterStartValue = 9; contador.CounterEndValue = 1; contador.CounterJump = 1; contador.CounterMinimumDigits = 4; contador.CounterDirection = 2;
                    // The print form names each font as it sent it to the printer.
                    variable.nombreDeLaFuenteEnviadaAlTJX = contador.nombreDeLaFuenteEnviadaAlTJX = "DejaVuSans_300_300_12_Label1";
                    var nombres = new Dictionary<string, string> { { "CNT", "Count1" }, { "OPERARIO", "Var1" } };
                    // The generator for older firmware (no printer answers) and the one for 3.0 and later.
                    foreach (var formatC in new[] { new TJXControlFormat_c(p.PRINTER_IP, null, LibreSinEscuchar(), false), new TJXControlFormat_c(p.PRINTER_IP, null, 9900, true) })
                    {
                        // Each generator keeps the last Graphics it is given for later labels, so this one stays undisposed.
                        Graphics g = Graphics.FromImage(new Bitmap(10, 10));
                        formatC.instancia.CrearFromatC(ctrl, p, "C:\\root\\jobs\\001", nombres, new List<BaseObject> { variable, contador }, null, g);
                        formatC.instancia.CrearFromatC(ctrl, p, "C:\\root\\jobs\\002", nombres, new List<BaseObject> { contador }, null, g);
                        string c = File.ReadAllText(formatC.instancia.devolverRutaFichero());
                        Assert.Contains("tijvm_draw_uninstall_font(\"DejaVuSans_300_300_12_Label1\");", c);
                        Assert.DoesNotContain("OPERARIO", c);
                        // On abort the counter steps back to the value last printed: up, as it counts down.
                        Assert.Contains("CNT=CNT + 1;", c);
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", datos);
                }
            }
        }

        [Fact]
        public void TjxFormatC_BarcodeOfALiteralAndACounter_KeepsTheLiteralsSpace()
        {
            using (var carpeta = new ProgramFolder())
            {
                string datos = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(carpeta.Root, "home", "AppData", "Local"));
                try
                {
                    var p = Impresora(ctrlPrincipal.MachineTypes.TJX, "TJX", "TJX");
                    var ctrl = Controlador(p);
                    var contador = Texto(new TextCounterAplink(), "0007", 20, 2);
                    contador.Name = contador.NombreVariable = "CNT";
                    contador.CounterValue = 7; contador.CounterJump = 1; contador.CounterMinimumDigits = 4; contador.CounterEndValue = 9999;
                    var codigo = Texto(new BarcodeFormulaAplink(), "LOT A0007", 1, 6);
                    codigo.Name = "Codigo"; codigo.code = codigo.text; codigo.FormulaName = "\"LOT A\" & CNT"; codigo.SymbologyTIJ = "8";
                    codigo.Symbology = Symbology.Code39; codigo.BarWidth = 4; codigo.Alignment = "1"; codigo.BarHeight = 8; codigo.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                    var lista = new List<BaseObject> { contador, codigo };
                    using (var lienzo = new Bitmap(10, 10))
                    {
                        ctrl.addListObjectLista(new List<BaseObject>(lista), Graphics.FromImage(lienzo));
                        // The generator for 3.0 and later, as the USB export forces it, called without a Graphics as the print forms call it.
                        var formatC = new TJXControlFormat_c(p.PRINTER_IP, null, 9900, true);
                        formatC.instancia.CrearFromatC(ctrl, p, "C:\\root\\jobs\\001", new Dictionary<string, string> { { "CNT", "Count1" } }, lista, null, null);
                        Assert.Contains("strcpy(str0,\"LOT A\");", File.ReadAllText(formatC.instancia.devolverRutaFichero()));
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", datos);
                }
            }
        }

        [Fact]
        public void TjxFormatC_AfterOneForAStoredLabel_TheNextWithoutALabelTakesThePrintersWidth()
        {
            using (var carpeta = new ProgramFolder())
            {
                string datos = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(carpeta.Root, "home", "AppData", "Local"));
                try
                {
                    var p = Impresora(ctrlPrincipal.MachineTypes.TJX, "TJX", "TJX");
                    var ctrl = Controlador(p);
                    var literal = Texto(new TextLiteralAplink(), "LOTE 42", 2, 2);
                    literal.enviarComoImagenFijaPath = Imagen(carpeta.Root);
                    var lista = new List<BaseObject> { literal };
                    // A label stored for a 100 mm printer; this printer is 50 mm wide (591 dots at 300 dpi).
                    var ancha = Impresora(ctrlPrincipal.MachineTypes.TJX, "TJX", "TJX");
                    ancha.PMAQUINA.WIDTH = "100";
                    Assert.True(ctrl.GuardarUbf("ANCHA.ubf", 100, 12.7, "TJX", true, ancha, true, false));
                    foreach (var formatC in new[] { new TJXControlFormat_c(p.PRINTER_IP, null, LibreSinEscuchar(), false), new TJXControlFormat_c(p.PRINTER_IP, null, 9900, true) })
                    {
                        Graphics g = Graphics.FromImage(new Bitmap(10, 10));
                        formatC.instancia.CrearFromatC(ctrl, p, "C:\\root\\jobs\\001", new Dictionary<string, string>(), lista, "C:/BRIRITOR/FORMAT/ANCHA.ubf", g);
                        Assert.Contains("imgStatic=tijvm_image_new(0,1181,150);", File.ReadAllText(formatC.instancia.devolverRutaFichero()));
                        formatC.instancia.CrearFromatC(ctrl, p, "C:\\root\\jobs\\002", new Dictionary<string, string>(), lista, null, g);
                        Assert.Contains("imgStatic=tijvm_image_new(0,591,150);", File.ReadAllText(formatC.instancia.devolverRutaFichero()));
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XDG_DATA_HOME", datos);
                }
            }
        }

        private static int LibreSinEscuchar()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return puerto;
        }

        /// <summary>A format kept as an archive (its FORMATLCX folder zipped under FORMAT), copied by name into another folder.</summary>
        [Fact]
        public void FormatArchive_CopiedByName_PutsTheFormatInTheDestination()
        {
            using (var carpeta = new ProgramFolder())
            {
                var ctrl = Controlador(Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "BICOLOR MRX 72"));
                var literal = Texto(new TextLiteralAplink(), "LOTE 42", 10, 5);
                literal.objectWidth = 40; literal.objectHeight = 10;
                Assert.True(ctrl.GuardarListaComoUbf("lote.ubf", 50, 12, "APLINK", new List<BaseObject> { literal }, true));
                string origen = Path.Combine(carpeta.Root, "pen"), destino = Path.Combine(carpeta.Root, "destino");
                Directory.CreateDirectory(Path.Combine(origen, "FORMAT"));
                byte[] ubf = File.ReadAllBytes("C://BRIRITOR/FORMAT/lote.ubf");
                using (var zip = new ZipArchive(File.Create(Path.Combine(origen, "FORMAT", "lote.ubf")), ZipArchiveMode.Create))
                using (Stream entrada = zip.CreateEntry("FORMATLCX/lote.ubf").Open())
                    entrada.Write(ubf, 0, ubf.Length);
                var barra = new NewProgressBar();
                var mensajes = new System.Windows.Forms.Label();

                Assert.False(ctrl.copiarUnFormatoHR(origen, destino, new Dictionary<string, string> { { "lote.ubf", "lcx" } }, ref barra, ref mensajes), mensajes.Text);
                Assert.True(File.Exists(Path.Combine(destino, "FORMAT", "lote.ubf")));
            }
        }

        /// <summary>A print-queue program running apart from the designer, ended by the name of the file it runs.</summary>
        [Fact]
        public void PrintQueueProcess_IsEndedByItsFileName()
        {
            using (var carpeta = new ProgramFolder())
            {
                var ctrl = Controlador(Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "BICOLOR MRX 72"));
                string programa = Path.Combine(carpeta.Root, "ilrdprn");
                File.Copy("/bin/sleep", programa);
                using (Process proceso = Process.Start(new ProcessStartInfo(programa, "60") { UseShellExecute = false }))
                {
                    try
                    {
                        ctrl.eliminarUnProcesoQueEjecutaUnArchivo("ilrdprn.exe");
                        Assert.True(proceso.WaitForExit(5000));
                    }
                    finally
                    {
                        if (!proceso.HasExited) proceso.Kill();
                    }
                }
            }
        }

        [Fact]
        public void MissingLabelFile_IsNotLoaded()
        {
            using (var carpeta = new ProgramFolder())
            {
                var ctrl = Controlador(Impresora(ctrlPrincipal.MachineTypes.Aplink, "APLINK", "BICOLOR MRX 72"));
                string fichero = Path.Combine(carpeta.Root, "no_existe.ubf");

                Assert.ThrowsAny<Exception>(() => ctrl.CargarUbf(fichero, out double ancho, out double alto));
            }
        }
    }
}
