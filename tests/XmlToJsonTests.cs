using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRIRITOR.Tests
{
    public class XmlToJsonTests
    {
        [Fact]
        public void Label_BecomesUbsxPackageWhoseJsonNamesTheLabelObjects()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xml2json_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string logo = Path.Combine(dir, "logo.bmp");
                using (var bmp = new Bitmap(8, 4))
                {
                    using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Black);
                    bmp.Save(logo);
                }
                // A format as part 004's HR writer lays it out: a line, a frame and an image.
                string ubf = "<FORMAT><REVISIONDESIGNER>1</REVISIONDESIGNER>"
                    + "<NUMERO_CAMPO Numero=\"001\"><CLASE_CAMPO>04</CLASE_CAMPO><TIPO_CAMPO>1</TIPO_CAMPO><IMPRIMIR>Yes</IMPRIMIR>"
                    + "<POSICION_X>10</POSICION_X><POSICION_Y>20</POSICION_Y><LONGITUD>100</LONGITUD><GROSOR>2</GROSOR><DIRECCION>0</DIRECCION></NUMERO_CAMPO>"
                    + "<NUMERO_CAMPO Numero=\"002\"><CLASE_CAMPO>05</CLASE_CAMPO><TIPO_CAMPO>1</TIPO_CAMPO><IMPRIMIR>Yes</IMPRIMIR>"
                    + "<POSICION_X>30</POSICION_X><POSICION_Y>5</POSICION_Y><LONGITUD>80</LONGITUD><ALTURA_BOX>40</ALTURA_BOX><GROSOR>2</GROSOR></NUMERO_CAMPO>"
                    + "<NUMERO_CAMPO Numero=\"003\"><CLASE_CAMPO>03</CLASE_CAMPO><TIPO_CAMPO>1</TIPO_CAMPO><IMPRIMIR>Yes</IMPRIMIR>"
                    + "<POSICION_X>0</POSICION_X><POSICION_Y>0</POSICION_Y><DIRECCION>0</DIRECCION><TYPE_CONVERSION>0</TYPE_CONVERSION>"
                    + "<NOMBRE_GRAFICO>" + logo + "</NOMBRE_GRAFICO></NUMERO_CAMPO></FORMAT>";
                string ubc = "<CONFIGURACION><MODELO Modelo=\"03\"><ALTURA>03</ALTURA><TIPO>02</TIPO><LONGITUD>50</LONGITUD></MODELO></CONFIGURACION>";

                var xml = new ObriDex.XmlToJson();
                xml.ConvertToEncryptedJson(ubf, ubc, "etiqueta.ubf");

                Assert.False(xml.MsgProcess.Error, xml.MsgProcess.MsgError);
                using (var zip = new ZipArchive(new MemoryStream(xml.EncryptedJson)))
                {
                    var names = zip.Entries.Select(e => e.FullName.Replace('\\', '/')).ToList();
                    Assert.Contains("etiqueta/logo.bmp.GK.u44", names);
                    JObject json;
                    using (var reader = new StreamReader(zip.Entries.First(e => e.FullName.Replace('\\', '/') == "etiqueta/etiqueta.json").Open()))
                        json = JObject.Parse(reader.ReadToEnd());
                    // The package opens with the "clear" object, then one object per label field.
                    Assert.Equal(new[] { "clear", "graphic", "graphic", "image" },
                        json["objects"].Select(o => (string)o["type"]).ToArray());
                    Assert.Equal("logo.bmp.GK.u44", (string)json["images"][0]["nameFileFactor"]);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MrxLabel_WorldSizeIsItsLengthAndHeightInMicrometres()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xml2json_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "FORMAT"));
            Directory.CreateDirectory(Path.Combine(dir, "CONFIGURATION"));
            try
            {
                // A format that carries its MRX configuration (a 180 mm long, 71.8 mm high label), with its .ubc beside it.
                string ubf = Path.Combine(dir, "FORMAT", "mrx.ubf");
                File.WriteAllText(ubf, "<FORMAT><REVISIONDESIGNER>1</REVISIONDESIGNER>"
                    + "<NUMERO_CAMPO Numero=\"001\"><CLASE_CAMPO>04</CLASE_CAMPO><TIPO_CAMPO>1</TIPO_CAMPO><IMPRIMIR>Yes</IMPRIMIR>"
                    + "<POSICION_X>10</POSICION_X><POSICION_Y>20</POSICION_Y><LONGITUD>100</LONGITUD><GROSOR>2</GROSOR><DIRECCION>0</DIRECCION></NUMERO_CAMPO>"
                    + "<CONFIGURATION Modelo=\"03\"><LENGTH>180</LENGTH><HEIGHT>71.8</HEIGHT><SPEED>0.5</SPEED></CONFIGURATION></FORMAT>");
                File.WriteAllText(Path.Combine(dir, "CONFIGURATION", "mrx.ubc"), "<CONFIGURACION/>");

                var xml = new ObriDex.XmlToJson { rotado = false };
                xml.ConvertToEncryptedJson(ubf);

                Assert.False(xml.MsgProcess.Error, xml.MsgProcess.MsgError);
                JObject json = JObject.Parse(xml.Json);
                Assert.Equal(new[] { 180000, 71800 }, new[] { (int)json["worldSizeX_um"], (int)json["worldSizeY_um"] });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
