using System;
using System.Collections.Generic;
using System.IO;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Domain.Base_Objects;
using Xunit;

namespace BRIRITOR.Tests
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Part 004: a label saved to .ubf and read back through ctrlPrincipal, printers.xml read into
    /// Printer records, and a corrupt .ubf.
    /// </summary>
    public class CoreTests : IDisposable
    {
        private readonly string appName = "BRIRITOR_CoreTests_" + Guid.NewGuid().ToString("N");
        private readonly string dir = Path.Combine(Path.GetTempPath(), "core_" + Guid.NewGuid().ToString("N"));

        public CoreTests()
        {
            Directory.CreateDirectory(dir);
            // The writers keep the .ubc and images under the fixed C:\BRIRITOR folders.
            Directory.CreateDirectory(@"C:\BRIRITOR\CONFIGURATION");
            Directory.CreateDirectory(@"C:\BRIRITOR\IMAGES");
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
            string perfil = CarpetaDeUsuario();
            if (Directory.Exists(perfil)) Directory.Delete(perfil, true);
        }

        /// <summary>The per-user folder the core computes for AppName (printers.xml, Configuration.xml).</summary>
        private string CarpetaDeUsuario()
        {
            string carpeta = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)
                carpeta = Directory.GetParent(carpeta).ToString();
            return Path.Combine(carpeta, appName);
        }

        private ctrlPrincipal Controlador()
        {
            var ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.Aplink, appName);
            // This model picks the version-3 format without asking a printer for its firmware.
            ctrl.machine = new Printer
            {
                ID = 1,
                PRINTER_NAME = "Bicolor",
                PRINTER_MODEL = "BICOLOR MRX 72",
                PRINTER_TYPE = ctrlPrincipal.MachineTypes.Aplink,
                PRINTER_IP = "127.0.0.1",
                PRINTER_PORT = 9900,
                PMAQUINA = new BaseMachine { NAME = "BICOLOR MRX 72", TYPE = "APLINK", HEIGHT = "72", WIDTH = "500" }
            };
            return ctrl;
        }

        [Fact]
        public void Label_SavedAsUbf_LoadsBackWithItsObjects()
        {
            var ctrl = Controlador();
            var texto = new TextLiteralAplink
            {
                Name = "Lote",
                text = "LOTE 42",
                fuente = "Arial",
                tamano = 12,
                PositionX = 10,
                PositionY = 5,
                Rotation = RotationAngle.Rotate_90,
                Printable = "Yes",
                Color = System.Drawing.Color.Black,
                negrita = "No",
                cursiva = "No",
                subrayado = "No",
                inverso = "No",
            };
            var variable = new TextVariableAplink
            {
                Name = "Operario", NombreVariable = "OPERARIO", text = "ANA", fuente = "Arial", tamano = 10,
                PositionX = 20, PositionY = 15, Printable = "Yes", Color = System.Drawing.Color.Black,
                negrita = "No", cursiva = "No", subrayado = "No", inverso = "No",
            };
            string nombre = "etiqueta_" + Guid.NewGuid().ToString("N");
            // The writer saves in the format folder (both spellings of it, as the start command makes them),
            // measuring objects not on the canvas by their own size.
            using var carpeta = new ProgramFolder(false);
            string fichero = Path.Combine(@"C:\BRIRITOR\FORMAT", nombre + ".ubf");
            texto.objectWidth = variable.objectWidth = 40; texto.objectHeight = variable.objectHeight = 10;

            Assert.True(ctrl.GuardarListaComoUbf(fichero, 100, 50, "APLINK", new List<BaseObject> { texto, variable }, true));

            List<BaseObject> leidos = ctrl.CargarUbf(fichero, out double ancho, out double alto);

            File.Delete(@"C:\BRIRITOR\CONFIGURATION\" + nombre + ".ubc");
            Assert.Equal(2, leidos.Count);
            var t = Assert.IsType<TextLiteralAplink>(leidos.Find(o => o is TextLiteralAplink));
            Assert.Equal("LOTE 42", t.text);
            Assert.Equal(RotationAngle.Rotate_90, t.Rotation);
            Assert.Equal(10, t.PositionX, 1);
            var v = Assert.IsType<TextVariableAplink>(leidos.Find(o => o is TextVariableAplink));
            Assert.Equal("OPERARIO", v.NombreVariable);
        }

        [Fact]
        public void PrintersXml_IsReadIntoPrinters_AndRepeatedNamesAreNumbered()
        {
            Directory.CreateDirectory(CarpetaDeUsuario());
            File.WriteAllText(Path.Combine(CarpetaDeUsuario(), "printers.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><PrinterList><listPrinters>"
                + "<Printer><ID>1</ID><PRINTER_NAME>Linea</PRINTER_NAME><PRINTER_MODEL>MRX</PRINTER_MODEL><PRINTER_TYPE>Aplink</PRINTER_TYPE>"
                + "<PRINTER_IP>127.0.0.1</PRINTER_IP><PRINTER_PORT>9900</PRINTER_PORT><PMAQUINA><NAME>MRX</NAME><HEIGHT>3</HEIGHT></PMAQUINA></Printer>"
                + "<Printer><ID>2</ID><PRINTER_NAME>Linea</PRINTER_NAME><PRINTER_MODEL>TJX</PRINTER_MODEL><PRINTER_TYPE>TJX</PRINTER_TYPE>"
                + "<PRINTER_IP>127.0.0.1</PRINTER_IP><PRINTER_PORT>9900</PRINTER_PORT><PMAQUINA><NAME>TJX</NAME><WIDTH>300</WIDTH></PMAQUINA>"
                + "<tijBasetime><speed>25.5</speed></tijBasetime><PRINT_SETTINGS_SEND_FONTS>true</PRINT_SETTINGS_SEND_FONTS></Printer>"
                + "</listPrinters></PrinterList>");

            var ctrl = new ctrlPrincipal(ctrlPrincipal.MachineTypes.Aplink, appName);
            Printer tjx = ctrl.getPrinter(2);

            Assert.NotNull(tjx);
            Assert.Equal(ctrlPrincipal.MachineTypes.TJX, tjx.PRINTER_TYPE);
            Assert.Equal("300", tjx.PMAQUINA.WIDTH);
            Assert.Equal(25.5, tjx.tijBasetime.speed);
            Assert.True(tjx.PRINT_SETTINGS_SEND_FONTS);
            Assert.Equal("Linea_2", tjx.PRINTER_NAME);
            Assert.Equal("Linea_1", ctrl.getPrinter(1).PRINTER_NAME);
        }

        /// <summary>
        /// A label in the version-3 writer's layout (FORMAT with no Version and no CONFIGURATION)
        /// keeps its bar height in dots at 180 dpi: 71 dots reopen as 10 mm. A .ubc beside it that
        /// is not well formed leaves the label's own sizes.
        /// </summary>
        [Fact]
        public void Version3Label_ReopensWithItsBarHeightInMillimetres()
        {
            var ctrl = Controlador();
            string fichero = Path.Combine(dir, "v3_" + Guid.NewGuid().ToString("N") + ".ubf");
            File.WriteAllText(fichero, "<FORMAT><MACHINE_TYPE>Aplink</MACHINE_TYPE><LABEL_WIDTH>100</LABEL_WIDTH><LABEL_HEIGHT>50</LABEL_HEIGHT>"
                + "<NUMERO_CAMPO Numero=\"0\"><CLASE_CAMPO>02</CLASE_CAMPO><TIPO_CAMPO>4</TIPO_CAMPO><IMPRIMIR>Yes</IMPRIMIR><POSICION_X>71</POSICION_X>"
                + "<POSICION_Y>35</POSICION_Y><TEXTO_FIJO>12345678</TEXTO_FIJO><SIMBOLOGIA>03</SIMBOLOGIA><ALTURA_CODBAR>71</ALTURA_CODBAR></NUMERO_CAMPO></FORMAT>");
            File.WriteAllText(Path.ChangeExtension(fichero, "ubc"), "<CONFIGURACION><MODELO>");

            var codigo = Assert.IsType<BarcodeFormulaAplink>(Assert.Single(ctrl.CargarUbf(fichero, out double ancho, out double alto)));
            Assert.Equal(10, codigo.BarHeight, 1);
            Assert.Equal(new[] { 100.0, 50.0 }, new[] { ancho, alto });
        }

        [Fact]
        public void CorruptUbf_IsNotLoaded()
        {
            var ctrl = Controlador();
            string fichero = Path.Combine(dir, "roto.ubf");
            File.WriteAllText(fichero, "<FORMAT><NUMERO_CAMPO Numero=\"1\"><CLASE_CAMPO>01</CLASE");

            // The reader refuses the whole label (a plain Exception), rather than returning part of it.
            Assert.Throws<Exception>(() => ctrl.CargarUbf(fichero, out double ancho, out double alto));
        }
    }
}
