/*
 * Turns label-format content into JSON and the files that go with it, and holds the conversion and
 * mapping helpers used while reading and writing formats. DevolverJson and DevolverJsonCompleto
 * run ObriDex.XmlToJson on UBF/UBC content. DevolverJson also writes the returned bytes to
 * imagen.zip and has Descomprimir unpack it into folders under the user profile. Other helpers
 * convert millimetres to dots at 96, 180 and 102 dpi and back, and map symbology, rotation, colour
 * and font type to and from stored codes. GuardarPictograma uses GetAllPages and BinaryImageBlack
 * to split a pictogram into black and red BMP layers, which it appends to pictogramas.
 * CambiarTextosCodabar and RetocarTextosCodabar add and remove Codabar start/stop characters.
 * CalculoDelDiccionarioTextoTurno and CalculoFormulaSegunDiccionario read and build Shift(...)
 * formulas.
 */
using Neodynamic.WinControls.BarcodeProfessional;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Media.Effects;
using System.Xml;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using ObriDex;

namespace BRIRITOR.Editor.Persistance
{
    // The class ObriDex.XmlToJson shares its name with the namespace XmlToJson (the XmlToJson project).
    using XmlToJson = ObriDex.XmlToJson;

    public partial class LecturaEscrituraHRUBF_V1 : BRIRITOR.Editor.Persistance.ILecturaEscrituraHRUBF
    {
        /// <summary>
        /// Unpacks the archive at ruta into folders under UserProfile\BRIRITOR
        /// Designer\BRIRITOR_HR_PC\pc\data, sorting entries into renderImages, renderFonts or
        /// jsons. Only the file name of each entry is kept, so two entries with the same name in
        /// different archive folders end up as one file, and the one extracted later wins.
        /// </summary>
        public void Descomprimir(string ruta)
        {
            // Any exception stops the extraction and is swallowed. Files written before the
            // failure stay on disk, and the caller gets no signal.
            try
            {
                // The ZipArchive takes the FileStream it is given and closes it when the using
                // block ends.
                using (ZipArchive archive = new ZipArchive(new FileStream(ruta, FileMode.Open, FileAccess.Read), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        // The entry name is matched case-sensitively here. An entry under
                        // renderImages, or one ending in u44, is written twice: into renderImages
                        // and into jsons. The continue then stops it from also reaching the font
                        // or jsons branches below.
                        if (entry.FullName.Contains("renderImages") || entry.FullName.EndsWith("u44"))
                        {
                            string pathUser = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                            string pathRenderImageUBSHR = Path.Combine(pathUser, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderImages");
                            if (!Directory.Exists(pathRenderImageUBSHR))
                            {
                                Directory.CreateDirectory(pathRenderImageUBSHR);
                            }
                            using (FileStream stream = File.Create(Path.Combine(pathRenderImageUBSHR, Path.GetFileName(entry.FullName))))
                            {
                                // File.Create truncates any file already at the target path, so
                                // extracting again replaces the earlier copies.
                                entry.Open().CopyTo(stream);
                            }


                            string pathUserUBSHR = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                            string pathJsonUBSHR = Path.Combine(pathUser, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "jsons");
                            if (!Directory.Exists(pathJsonUBSHR))
                            {
                                Directory.CreateDirectory(pathJsonUBSHR);
                            }
                            // entry.Open() returns a new stream from the start of the entry, so
                            // this second copy gets the full content too.
                            using (FileStream stream = File.Create(Path.Combine(pathJsonUBSHR, Path.GetFileName(entry.FullName))))
                            {
                                entry.Open().CopyTo(stream);
                            }


                            continue;
                        }
                        // Upper-casing makes the extension test case-insensitive: both "logo.ttf"
                        // and "LOGO.OTF" go to renderFonts.
                        if (entry.FullName.ToUpper().EndsWith(".TTF") || entry.FullName.ToUpper().EndsWith(".OTF"))
                        {
                            string userPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                            string pathRenderFontsUBSHR = Path.Combine(userPath, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");
                            if (!Directory.Exists(pathRenderFontsUBSHR))
                            {
                                Directory.CreateDirectory(pathRenderFontsUBSHR);
                            }
                            using (FileStream stream = File.Create(Path.Combine(pathRenderFontsUBSHR, Path.GetFileName(entry.FullName))))
                            {
                                entry.Open().CopyTo(stream);
                            }
                        }
                        else
                        {


                            // Every entry that is neither a render image nor a font lands in the
                            // jsons folder.
                            string pathUserUBSHR = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                            {

                                string pathJsonUBSHR = Path.Combine(pathUserUBSHR, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "jsons");
                                if (!Directory.Exists(pathJsonUBSHR))
                                {
                                    Directory.CreateDirectory(pathJsonUBSHR);
                                }
                                using (FileStream stream = File.Create(Path.Combine(pathJsonUBSHR, Path.GetFileName(entry.FullName))))
                                {
                                    entry.Open().CopyTo(stream);
                                }


                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {


            }


        }


        /// <summary>
        /// Builds JSON for one format from in-memory UBF and UBC text. The UBC label size is
        /// replaced by width and height first. Returns xml.Json, or null if any step throws.
        /// </summary>
        public string DevolverJson(string nombreFormato, string ubf_content, string ubc_content, ObjectTypes tipo, long width, long height, bool rotation90 = false)
        {
            try
            {
                // The check ignores case, so "Label.UBF" is kept as it is, while "Label" becomes
                // "Label.ubf".
                if (!nombreFormato.ToUpper().EndsWith(".UBF"))
                {
                    nombreFormato += ".ubf";
                }
                XmlToJson xml = new XmlToJson();
                xml.rotado = rotation90;

                XmlDocument ubcDoc = new XmlDocument();
                // With a null XmlResolver, the UBC text is parsed without fetching any external
                // DTD or entity it names.
                ubcDoc.XmlResolver = null;
                string contenido = ubc_content;

                ubcDoc.Load(new StringReader(contenido));

                // ALTURATOTAL is set only when LONGITUD exists. A UBC that has ALTURATOTAL but no
                // LONGITUD keeps both of its original values.
                XmlNode node = ubcDoc.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD");

                if (node != null)
                {
                    node.InnerText = width.ToString();

                    node = ubcDoc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL");

                    if (node != null)
                    {
                        node.InnerText = height.ToString();
                    }

                }



                // The edited UBC is passed as InnerXml, so XmlToJson sees the new width and height
                // and not ubc_content.
                xml.ConvertToEncryptedJson(ubf_content, ubcDoc.InnerXml, nombreFormato);

                // The byte array is treated as a zip archive: it is stored as pc\app\imagen.zip
                // and then unpacked by Descomprimir.
                if (xml.EncryptedJson != null)
                {
                    var encriptado = xml.EncryptedJson;

                    string userPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

                    userPath = Path.Combine(userPath, "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "app");


                    userPath = Path.Combine(userPath, "imagen.zip");

                    // The old imagen.zip is removed first. WriteAllBytes would overwrite it
                    // anyway, but this keeps the step explicit.
                    if (File.Exists(userPath))
                    {
                        File.Delete(userPath);
                    }

                    File.WriteAllBytes(userPath, encriptado);

                    Descomprimir(userPath);
                }

                // xml.Json is returned even when no archive came back. null means that an
                // exception was caught.
                return xml.Json;
            }
            catch (Exception ex)
            {


            }

            return null;




        }

        /// <summary>
        /// Converts a UBF file on disk whose companion UBC file must also exist. It returns the
        /// archive bytes and hands the JSON back through archivoJson. Unlike DevolverJson, rotation
        /// defaults to true here.
        /// </summary>
        public byte[] DevolverJsonCompleto(string path, ref string archivoJson, bool rotation90 = true)
        {
            try
            {
                XmlToJson xml = new XmlToJson();
                xml.rotado = rotation90;
                // This local is named Path, so inside this method the name Path refers to this
                // string and not to System.IO.Path.
                string Path = ctrl.getFilenameUBFToUBC(path);

                // If either file is missing, nothing is converted and the method falls through to
                // return null.
                if (File.Exists(path) && File.Exists(Path))
                {
                    xml.ConvertToEncryptedJson(path);

                    // archivoJson is assigned only on success. On an error, a missing file or an
                    // exception, the caller's value is left as it was.
                    if (!xml.MsgProcess.Error)
                    {
                        var encriptado = xml.EncryptedJson;
                        archivoJson = xml.Json;
                        return encriptado;
                    }
                    else
                        return null;
                }
            }
            catch (Exception ex)
            {


            }

            return null;
        }

        /// <summary>
        /// Accepts either a word code or its digit: "NUM" and "1" give Numeric, "ALPHA" and "2"
        /// give AlphaNumeric, "KANJI" and "3" give Kanji, "BYTE" and "4" give Byte. Any other
        /// value, null included, gives Automatic. The match is case-sensitive, so "num" also gives
        /// Automatic.
        /// </summary>
        private QRCodeEncoding getQREncoding(string value)
        {
            switch (value)
            {

                case "NUM":
                    return QRCodeEncoding.Numeric;

                case "1":
                    return QRCodeEncoding.Numeric;

                case "ALPHA":
                    return QRCodeEncoding.AlphaNumeric;

                case "2":
                    return QRCodeEncoding.AlphaNumeric;

                case "KANJI":
                    return QRCodeEncoding.Kanji;

                case "3":
                    return QRCodeEncoding.Kanji;

                case "BYTE":
                    return QRCodeEncoding.Byte;

                case "4":
                    return QRCodeEncoding.Byte;

                default:
                    return QRCodeEncoding.Automatic;
            }

        }

        /// <summary>
        /// The argument is ignored, and every call returns AutoSelect.
        /// </summary>
        private DataMatrixEncoding getDatamatrixEncoding(string value)
        {
            return DataMatrixEncoding.AutoSelect;
        }

        /// <summary>
        /// Treats a point as a 96-dpi dot: 96 points give 25.4 mm, and 48 give 12.7 mm.
        /// </summary>
        private double PointsToMM(double dPoints)
        {
            try
            {
                return (dPoints / 96) * 25.4;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The result is rounded to two decimals, then Convert.ToInt32 rounds to a whole dot: 10 mm
        /// gives 37.795, then 37.8, then 38. A value too large for Int32, or NaN, makes Convert
        /// throw, and the method returns 0.
        /// </summary>
        private Int32 MilimetersToPoints(double dMilimeters)
        {
            try
            {
                return Convert.ToInt32(Math.Round((dMilimeters * 96 / 25.4), 2));
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Same conversion at 180 dpi: 180 dots give 25.4 mm.
        /// </summary>
        private double PointsToMM180dpi(double dPoints)
        {
            try
            {
                return (dPoints / 180) * 25.4;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Same conversion at 102 dpi: 102 dots give 25.4 mm.
        /// </summary>
        private double PointsToMM102dpi(double dPoints)
        {
            try
            {
                return (dPoints / 102) * 25.4;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 10 mm gives 70.866, then 70.87, then 71 dots. An overflow returns 0, as in
        /// MilimetersToPoints.
        /// </summary>
        private Int32 MilimetersToPoints180(double dMilimeters)
        {
            try
            {
                return Convert.ToInt32(Math.Round((dMilimeters * 180 / 25.4), 2));
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// 10 mm gives 40.157, then 40.16, then 40 dots at 102 dpi.
        /// </summary>
        private Int32 MilimetersToPoints102(double dMilimeters)
        {
            try
            {
                return Convert.ToInt32(Math.Round((dMilimeters * 102 / 25.4), 2));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Color's == also compares how the colour was made. A colour set as Color.Red, as
        /// GuardarPictograma does, matches Color.Red but not Color.FromArgb(255, 0, 0).
        /// </summary>
        public List<BaseObject> devolverObjetosDeUnDeterminadoColor(Color color, List<BaseObject> lista)
        {
            List<BaseObject> listaAux = new List<BaseObject>();

            for (int i = 0; i < lista.Count; i++)
            {
                if (lista[i].Color == color)
                {
                    listaAux.Add(lista[i]);
                }
            }

            return listaAux;
        }



        /// <summary>
        /// Swaps the anchor values with POSICION_X/POSICION_Y on the node it was given and returns
        /// that same node. For example, anchor (5, 7) and position (20, 30) become anchor (20, 30)
        /// and position (5, 7). Each of the four child elements must exist, or the indexer returns
        /// null and InnerText throws.
        /// </summary>
        private XmlNode ajustarAnclaPosicionBarcodeSalida(XmlNode numCampoNode)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            var nodoAjustado = numCampoNode;
            string ancla_x = nodoAjustado[vAnclaX].InnerText;
            string ancla_y = nodoAjustado[vAnclaY].InnerText;
            string posx = nodoAjustado["POSICION_X"].InnerText;
            string posy = nodoAjustado["POSICION_Y"].InnerText;
            string altura = nodoAjustado["POSICION_Y"].InnerText;
            // Intercambio las posiciones por las ancla
            nodoAjustado[vAnclaX].InnerText = posx;
            nodoAjustado[vAnclaY].InnerText = posy;
            nodoAjustado["POSICION_X"].InnerText = ancla_x;
            nodoAjustado["POSICION_Y"].InnerText = ancla_y;

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return nodoAjustado;

        }



        /// <summary>
        /// For each Codabar barcode, sets text from code. A numeric code is wrapped in the start
        /// and stop characters: start "A", code "12345", stop "B" gives "A12345B". Any other code
        /// is copied unchanged. RetocarTextosCodabar removes these characters again.
        /// </summary>
        private void CambiarTextosCodabar(List<BaseObject> objectList)
        {
            for (int i = 0; i < objectList.Count; i++)
            {
                if (objectList[i] is BarcodeFormulaAplink)
                {
                    if (((BarcodeFormulaAplink)objectList[i]).Symbology == Symbology.Codabar)
                    {
                        string startCharacter = ((BarcodeFormulaAplink)objectList[i]).Characterstart;
                        string finishCharacter = ((BarcodeFormulaAplink)objectList[i]).Characterfinish;

                        string code = ((BarcodeFormulaAplink)objectList[i]).code;
                        bool CodeNumber = true;

                        // Only used as a numeric test. Letters, an empty string or a number
                        // outside the Int64 range throw, so the code counts as non-numeric. A null
                        // code converts to 0 and counts as numeric.
                        try
                        {
                            Convert.ToInt64(code);
                            CodeNumber = true;
                        }
                        catch
                        {
                            CodeNumber = false;
                        }
                        if (CodeNumber)
                        {
                            string sum = (startCharacter) + (code) + (finishCharacter);
                            ((BarcodeFormulaAplink)objectList[i]).text = sum;
                        }
                        else
                        {
                            ((BarcodeFormulaAplink)objectList[i]).text = code;
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Removes the Codabar start and stop characters from text. It does this only for barcodes
        /// linked to a PickCode whose NombreVariableGtin is not empty. A text that is null or only
        /// spaces is left alone.
        /// </summary>
        private void RetocarTextosCodabar(List<BaseObject> objectList)
        {
            for (int i = 0; i < objectList.Count; i++)
            {
                if (objectList[i] is BarcodeFormulaAplink && (((BarcodeFormulaAplink)objectList[i]).Symbology == Symbology.Codabar) && ((BarcodeFormulaAplink)objectList[i]).PickCode != null && ((BarcodeFormulaAplink)objectList[i]).PickCode.NombreVariableGtin != string.Empty)
                {
                    string actualText = ((BarcodeFormulaAplink)objectList[i]).text;

                    if (actualText != null && actualText.Replace(" ", "") != string.Empty)
                    {
                        // Replace removes every occurrence, not just the ends: with start "A" and
                        // stop "B", "A12A3B" becomes "123".
                        actualText = actualText.Replace(((BarcodeFormulaAplink)objectList[i]).Characterstart, "");
                        actualText = actualText.Replace(((BarcodeFormulaAplink)objectList[i]).Characterfinish, "");
                        ((BarcodeFormulaAplink)objectList[i]).text = actualText;
                    }

                }
            }
        }

        /// <summary>
        /// Maps a barcode to its two-digit stored code. The argument must be a
        /// BarcodeFormulaAplink, or the cast throws. A PickCode whose NombreVariableGtin is not
        /// empty wins over the symbology and gives "24". That includes a null NombreVariableGtin,
        /// since null is not equal to string.Empty.
        /// </summary>
        private string SymbologyToString(Object objeto)
        {
            BarcodeFormulaAplink aux = (BarcodeFormulaAplink)objeto;

            if (aux.PickCode != null && aux.PickCode.NombreVariableGtin != string.Empty)
            {
                return "24";
            }

            switch (aux.Symbology)
            {
                case Symbology.PDF417:
                    {

                        return "03";
                    }
                case Symbology.UPCA:

                    {

                        // UPC-A with a five-digit supplement is stored as "22". Any other UPC-A,
                        // including one with a null or empty eanSupplyType, is stored as "01".
                        if (aux.eanSupplyType != null && aux.eanSupplyType != string.Empty && aux.eanSupplyType.Equals("Digit5"))
                        {
                            return "22";
                        }
                        else
                        {
                            return "01";
                        }
                    }
                case Symbology.UPCE:

                    {
                        return "02";
                    }
                case Symbology.PDF417Truncated:
                    {
                        return "03";

                    }
                case Symbology.EAN8:
                    {
                        return "04";
                    }
                case Symbology.EAN13:
                    {
                        return "05";
                    }
                case Symbology.ISBN:
                    {
                        return "06";
                    }
                case Symbology.Codabar:
                    {
                        return "07";
                    }
                case Symbology.Code93:
                    {
                        return "08";
                    }
                case Symbology.Code128:
                    {
                        return "09";
                    }
                // Some codes are shared, so they cannot be mapped back to a single symbology:
                // INTELLIGENTMAIL and Code11 both give "10", PDF417 and PDF417Truncated both give
                // "03", and EANSAFER and EANACCELERATED both give "25".
                case Symbology.INTELLIGENTMAIL:
                    {
                        return "10";
                    }
                case Symbology.Code11:
                    {
                        return "10";
                    }
                case Symbology.MSI:
                    {
                        return "11";
                    }
                case Symbology.GS1DataBar14:
                    {
                        return "12";
                    }
                case Symbology.Code49:
                    {
                        return "13";
                    }
                case Symbology.Code16K:
                    {
                        return "14";
                    }
                case Symbology.Code128B:
                    {
                        return "15";
                    }
                case Symbology.Code128C:
                    {
                        return "16";
                    }
                case Symbology.ITF14:
                    {
                        return "17";
                    }
                case Symbology.Code39Extended:
                    {
                        return "18";
                    }
                case Symbology.Code39:
                    {
                        return "19";
                    }
                case Symbology.Industrial2of5:
                    {
                        return "20";
                    }
                case Symbology.DataMatrix:
                    {
                        return "21";
                    }
                case Symbology.QRCode:
                    {
                        return "23";
                    }

                case Symbology.EANSAFER:
                    {
                        return "25";
                    }
                case Symbology.EANACCELERATED:
                    {
                        return "25";
                    }
                case Symbology.GTIN:
                    {
                        return "26";
                    }
                case Symbology.UPCGS1:
                    {
                        return "27";
                    }
                case Symbology.GS1Composite:
                    {
                        return "28";
                    }
                case Symbology.GS1DataBarExpanded:
                    {
                        return "29";
                    }
                case Symbology.QRGS1:
                    {
                        return "30";
                    }
                case Symbology.GS1DataMatrix:
                    {
                        return "31";
                    }
                case Symbology.PDFGS1:
                    {
                        return "32";
                    }
                // Any symbology not listed here is stored as "03", the same code as PDF417.
                default://Por defecto
                    {

                        return "03";

                    }
            }
        }

        /// <summary>
        /// Parses the enum member name, with exact case. Any other string, null included, gives
        /// Rotate_0.
        /// </summary>
        private RotationAngle StringToRotation(string rotation)
        {
            switch (rotation)
            {
                case "Rotate_90":
                    {
                        return RotationAngle.Rotate_90;
                    }
                case "Rotate_180":
                    {
                        return RotationAngle.Rotate_180;
                    }
                case "Rotate_270":
                    {
                        return RotationAngle.Rotate_270;
                    }
                default:
                    {
                        return RotationAngle.Rotate_0;
                    }
            }
        }

        /// <summary>
        /// Writes rotation as a quarter-turn count: 0 degrees is "0", 90 is "1", 180 is "2", 270 is
        /// "3".
        /// </summary>
        private string rotationToString(RotationAngle rotationAngle)
        {
            switch (rotationAngle)
            {
                case RotationAngle.Rotate_90:
                    {
                        return "1";
                    }
                case RotationAngle.Rotate_180:
                    {
                        return "2";
                    }
                case RotationAngle.Rotate_270:
                    {
                        return "3";
                    }
                default:
                    {
                        return "0";
                    }
            }
        }

        /// <summary>
        /// CreateElement only creates the element. The caller must still add the returned node to a
        /// parent for it to appear in doc.
        /// </summary>
        private XmlNode crearNodo(XmlDocument doc, string nombre, string valor)
        {
            XmlElement nodo = doc.CreateElement(nombre);
            nodo.InnerText = valor;
            return nodo;
        }

        /// <summary>
        /// Same as the other overload, but also stores valorAtributo in a ValorOriginal attribute,
        /// for example &lt;X ValorOriginal="b"&gt;a&lt;/X&gt;.
        /// </summary>
        private XmlNode crearNodo(XmlDocument doc, string nombre, string valor, string valorAtributo)
        {
            XmlElement nodo = doc.CreateElement(nombre);
            nodo.InnerText = valor;
            XmlAttribute atributo = doc.CreateAttribute("ValorOriginal");
            atributo.Value = valorAtributo;
            nodo.Attributes.Append(atributo);

            return nodo;
        }

        /// <summary>
        /// Both ',' and '.' are turned into the current culture's decimal separator before parsing.
        /// So "2.5" and "2,5" both give 2.5 under an English or a Spanish culture.
        /// </summary>
        private double getDouble(string value)
        {
            string symbol = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            value = value.Replace(",", symbol).Replace(".", symbol);
            return double.Parse(value);
        }

        /// <summary>
        /// Swaps separators the same way as getDouble, then calls int.Parse. A value with a
        /// fractional part, such as "3.0", throws FormatException.
        /// </summary>
        private int getInteger(string value)
        {
            string symbol = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            value = value.Replace(",", symbol).Replace(".", symbol);
            return int.Parse(value);
        }

        /// <summary>
        /// Only the exact string "1" means Laser. Every other value, null included, means TrueType.
        /// </summary>
        private FuentesLaser getTipoFuente(string strTipoFuente)
        {
            if (strTipoFuente == "1")
            {
                return FuentesLaser.Laser;
            }
            return FuentesLaser.TrueType;
        }

        /// <summary>
        /// Uses a different numbering from rotationToString: here "2" means 90 degrees, "3" means
        /// 180 and "4" means 270. So a "1" written by rotationToString reads back as Rotate_0.
        /// </summary>
        private RotationAngle getRotation(string strRotation)
        {
            switch (strRotation)
            {
                case "2":
                    return RotationAngle.Rotate_90;

                case "3":
                    return RotationAngle.Rotate_180;

                case "4":
                    return RotationAngle.Rotate_270;

                default:
                    return RotationAngle.Rotate_0;
            }
        }

        /// <summary>
        /// Rebuilding the colour with FromArgb drops its known-colour name, so ToHtml always gives
        /// "#RRGGBB" and never a name such as "Red". Color.Red gives "FF0000". Alpha is dropped.
        /// </summary>
        private string ColorToHex(Color color)
        {
            return System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(color.ToArgb())).Replace("#", "");
        }

        /// <summary>
        /// Only the exact upper-case strings "FF0000", "0000FF" and "00FF00" are recognised.
        /// Anything else, lower-case hex included, gives Black.
        /// </summary>
        private Color HexToColor(string strColor)
        {
            if (strColor == "FF0000")
            {
                return System.Drawing.Color.Red;
            }
            if (strColor == "0000FF")
            {
                return System.Drawing.Color.Blue;
            }
            if (strColor == "00FF00")
            {
                return System.Drawing.Color.Green;
            }
            return System.Drawing.Color.Black;
        }

        /// <summary>
        /// Writes a two-colour pictogram as two 1-bit BMPs under C:/BRIRITOR/IMAGES: a black layer
        /// named with "d" and a red layer named with "t". Both are added to pictogramas.
        /// </summary>
        public void GuardarPictograma(ImageAplink item)
        {
            // GetAllPages runs outside the try, so a missing GIF or a missing triangle.png throws
            // to the caller instead of being logged.
            List<Image> ListaImagenesNegrasRojas = new List<Image>();
            ListaImagenesNegrasRojas = GetAllPages(item);

            try
            {

                // A BMP named after item.Path means the pictogram was saved before. Its old layer
                // files are deleted, and the last character is dropped from item.Name.
                if (System.IO.File.Exists(Path.Combine(@"C:/BRIRITOR/IMAGES/", Path.GetFileNameWithoutExtension(item.Path) + ".bmp")))
                {
                    // Takes item.Name without its final character and adds "t". For example,
                    // "flamed" becomes "flamet".
                    string nombreOriginal = item.Name.ToString().Substring(0, item.Name.Length - 1);

                    nombreOriginal += "t";

                    string nombreOriginalNegro = item.Name.ToString().Substring(0, item.Name.Length - 1);

                    nombreOriginalNegro += "d";

                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + nombreOriginal + ".bmp"))
                    {
                        System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + nombreOriginal + ".bmp");
                    }
                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + nombreOriginalNegro + ".bmp"))
                    {
                        System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + nombreOriginalNegro + ".bmp");
                    }
                    item.Name = item.Name.ToString().Substring(0, item.Name.Length - 1);
                }

                // The layers are written only when GetAllPages returned exactly two images, black
                // at index 0 and red at index 1. Otherwise nothing is added to pictogramas.
                if (ListaImagenesNegrasRojas.Count == 2)
                {
                    #region negra

                    object objetoClonado = item.Clone();

                    ImageAplink itemClonado = new ImageAplink();

                    itemClonado = (ImageAplink)objetoClonado;


                    float posicionX = System.Convert.ToSingle(item.PositionX);
                    float posicionY = System.Convert.ToSingle(item.PositionY);

                    //inicializamos el objeto
                    itemClonado.Alignment = item.Alignment;
                    // The black layer is named after the GIF file with "d" added. For example,
                    // "flame.gif" gives "flamed", saved as flamed.bmp.
                    itemClonado.Name = Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "d";
                    itemClonado.ImageName = Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "d";
                    itemClonado.RutaPictograma = item.RutaPictograma;
                    itemClonado.PositionX = posicionX;
                    itemClonado.PositionY = posicionY;

                    string rut = item.RutaPictograma;

                    // Turns RutaPictograma into a full path under C:/BRIRITOR/IMAGES ending in
                    // .gif, adding the extension when it has none. The rewritten path is stored
                    // back on item.
                    if (rut.Contains(".gif"))
                    {
                        rut = Path.Combine("C:/BRIRITOR/IMAGES/", rut);
                    }
                    else
                    {
                        rut = Path.Combine("C:/BRIRITOR/IMAGES/", rut + ".gif");
                    }

                    item.RutaPictograma = rut;


                    try
                    {
                        if (!File.Exists(rut))
                        {
                            // itemClonado still holds the old RutaPictograma, so the GIF is copied
                            // from there into the images folder, but only when the target does not
                            // exist yet. A failed copy is ignored.
                            File.Copy(itemClonado.RutaPictograma, rut);
                            itemClonado.RutaPictograma = rut;
                        }

                    }
                    catch { }

                    #endregion
                    #region roja
                    object objetoClonado2 = item.Clone();

                    ImageAplink itemClonado2 = new ImageAplink();

                    itemClonado2 = (ImageAplink)objetoClonado2;


                    float posicionX2 = System.Convert.ToSingle(item.PositionX);
                    float posicionY2 = System.Convert.ToSingle(item.PositionY);

                    //inicializamos el objeto
                    itemClonado2.Alignment = item.Alignment;
                    itemClonado2.Name = Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "t";
                    itemClonado2.ImageName = Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "t";
                    // item.RutaPictograma already holds the rewritten C:/BRIRITOR/IMAGES path
                    // here, so the red clone gets that path and not the original one.
                    itemClonado2.RutaPictograma = item.RutaPictograma;
                    itemClonado2.PositionX = posicionX2;
                    itemClonado2.PositionY = posicionY2;

                    #endregion

                    // BMPs left over with the same layer names are deleted before the new ones are
                    // saved.
                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + itemClonado.Name + ".bmp"))
                    {
                        System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + itemClonado.Name + ".bmp");
                    }
                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + itemClonado2.Name + ".bmp"))
                    {
                        System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + itemClonado2.Name + ".bmp");
                    }

                    System.Drawing.Bitmap imagenConInterpoladoNegra = new System.Drawing.Bitmap(ListaImagenesNegrasRojas[0]);

                    // For the two named BICOLOR MRX machines, the layers keep their source pixel
                    // size. For any other machine they are resized from the manual size. The
                    // machine name is compared after upper-casing.
                    if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 735") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 72"))
                    {

                        imagenConInterpoladoNegra = new Bitmap(ListaImagenesNegrasRojas[0], ListaImagenesNegrasRojas[0].Width, ListaImagenesNegrasRojas[0].Height);
                    }
                    else
                    {
                        // A manual size of 0 is replaced by the object's size. This changes item
                        // itself, not just the local values used for resizing.
                        if (item.ImgWidthManual == 0)
                        {
                            item.ImgWidthManual = Convert.ToInt32(item.objectWidth);
                        }
                        if (item.ImgHeightManual == 0)
                        {
                            item.ImgHeightManual = Convert.ToInt32(item.objectHeight);
                        }
                        // Each dimension is multiplied by 180/102.25. For example, a manual width
                        // of 100 gives 176.04, which becomes 176 pixels.
                        imagenConInterpoladoNegra = new Bitmap(ListaImagenesNegrasRojas[0], System.Convert.ToInt32((item.ImgWidthManual) * 180 / 102.25), System.Convert.ToInt32((item.ImgHeightManual) * 180 / 102.25));

                    }

                    System.Drawing.Bitmap imagen1bitConInterpoladoBN = BitmapConverter.ConvertBitmap(imagenConInterpoladoNegra, BitmapConverter.ConversionAlgorithm.None);

                    // The variable is reused for the red layer, which is resized by the same rule
                    // as the black one.
                    imagenConInterpoladoNegra = new Bitmap(ListaImagenesNegrasRojas[1]);

                    if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 735") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 72"))
                    {

                        imagenConInterpoladoNegra = new Bitmap(ListaImagenesNegrasRojas[1], ListaImagenesNegrasRojas[1].Width, ListaImagenesNegrasRojas[1].Height);
                    }
                    else
                    {
                        imagenConInterpoladoNegra = new Bitmap(ListaImagenesNegrasRojas[1], System.Convert.ToInt32((item.ImgWidthManual) * 180 / 102.25), System.Convert.ToInt32((item.ImgHeightManual) * 180 / 102.25));


                    }


                    System.Drawing.Bitmap imagen1bitConInterpoladoBN2 = BitmapConverter.ConvertBitmap(imagenConInterpoladoNegra, BitmapConverter.ConversionAlgorithm.None);

                    // Both BMPs are marked as 96 dpi before saving, whatever the scale used above.
                    imagen1bitConInterpoladoBN.SetResolution(96f, 96f);
                    imagen1bitConInterpoladoBN2.SetResolution(96f, 96f);

                    imagen1bitConInterpoladoBN.Save("C:/BRIRITOR/IMAGES/" + itemClonado.Name + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                    imagen1bitConInterpoladoBN2.Save("C:/BRIRITOR/IMAGES/" + itemClonado2.Name + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);

                    itemClonado2.Path = "C:/BRIRITOR/IMAGES/" + itemClonado2.Name + ".bmp";
                    itemClonado.Path = "C:/BRIRITOR/IMAGES/" + itemClonado.Name + ".bmp";

                    itemClonado2.Color = System.Drawing.Color.Red;
                    itemClonado.Color = System.Drawing.Color.Black;

                    // The red layer is appended before the black one.
                    pictogramas.Add(itemClonado2);
                    pictogramas.Add(itemClonado);
                }





            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex);
            }


        }

        /// <summary>
        /// Builds the two layers used by GuardarPictograma. The black layer is the thresholded GIF,
        /// and the red layer is triangle.png. Both are stretched to the GIF's pixel size, and they
        /// are returned in that order.
        /// </summary>
        private List<Image> GetAllPages(ImageAplink item)
        {
            string path = item.pathPictogramaGif;


            List<Image> ListaImagenesNegrasRojas = new List<Image>();
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {

                System.Drawing.Bitmap img = (System.Drawing.Bitmap)Image.FromStream(fs);


                //ajusto las imagenes a su tamaño correcto

                System.Drawing.Bitmap binaria = BinaryImageBlack(path);
                // BinaryImageBlack opens the same file again through its own stream. Its result is
                // resized to the GIF's dimensions.
                System.Drawing.Bitmap blackImagen = new System.Drawing.Bitmap(binaria, img.Width, img.Height);
                binaria.Dispose();

                if (blackImagen != null)
                {

                    // The parent of the ApplicationData folder is taken, and on Windows major
                    // version 6 or later one more parent is taken. The result is the base folder
                    // for <AppName>\Pictograms\triangle.png.
                    string userPath1 = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
                    if (Environment.OSVersion.Version.Major >= 6)
                    {

                        userPath1 = Directory.GetParent(userPath1 + "").ToString();

                    }



                    using (FileStream fs2 = new FileStream(Path.Combine(Path.Combine(Path.Combine(userPath1, ctrl.AppName + ""), "Pictograms"), "triangle.png"), FileMode.Open, FileAccess.Read))
                    {
                        System.Drawing.Bitmap trianguloOriginal = (System.Drawing.Bitmap)Image.FromStream(fs2);
                        System.Drawing.Bitmap redImage = new System.Drawing.Bitmap(trianguloOriginal, img.Width, img.Height);
                        trianguloOriginal.Dispose();

                        // Black is added first and red second, and GuardarPictograma depends on
                        // that order.
                        ListaImagenesNegrasRojas.Add(blackImagen);
                        ListaImagenesNegrasRojas.Add(redImage);
                        fs2.Close();
                        fs.Close();
                    }







                }
                img.Dispose();
            }

            return ListaImagenesNegrasRojas;

        }

        /// <summary>
        /// Makes an opaque black-and-white copy of the image at ruta. A pixel becomes black only
        /// when none of its R, G and B values is 255 and R is below 20. For example, (10, 10, 10)
        /// becomes black, while (100, 50, 50) and (10, 255, 0) become white. Returns null if
        /// reading or converting throws.
        /// </summary>
        public Bitmap BinaryImageBlack(string ruta)
        {
            using (FileStream fs = new FileStream(ruta, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    Bitmap orig = (System.Drawing.Bitmap)Image.FromStream(fs); ;
                    Bitmap blackImage = new Bitmap(orig.Width, orig.Height, PixelFormat.Format32bppArgb);



                    // The outer index runs across the width and the inner one down the height.
                    // GetPixel and SetPixel get them in (column, row) order.
                    for (int y = 0; y < orig.Width; y++)
                    {
                        for (int x = 0; x < orig.Height; x++)
                        {
                            Color actualColor = orig.GetPixel(y, x);

                            if (actualColor.R != 255 && actualColor.G != 255 && actualColor.B != 255)
                            {
                                if (actualColor.R < 20)
                                {

                                    Color blackColor = System.Drawing.Color.FromArgb(0, 0, 0);

                                    blackImage.SetPixel(y, x, blackColor);

                                }
                                else
                                {
                                    Color blackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                    blackImage.SetPixel(y, x, blackColor);
                                }
                            }
                            else
                            {
                                Color whiteColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                blackImage.SetPixel(y, x, whiteColor);
                            }


                        }


                    }
                    orig.Dispose();
                    return blackImage;
                }
                catch
                {
                    return null;
                }


            }
        }

        /// <summary>
        /// Reads a formula such as Shift("0600;A","1400;B","2200;C"). It stores the pairs in
        /// obj.dicTurno and sets obj.text to the shift in force at the current local time. In this
        /// example, 15:30 gives "B", and 05:00 gives "C", from the fallback below.
        /// </summary>
        private string CalculoDelDiccionarioTextoTurno(TextTurnoAplink obj, string formula)
        {


            Dictionary<string, string> diccConFormula = new Dictionary<string, string>();

            // Removing "Shift" and the parentheses, then splitting on commas, gives one
            // "HHMM;value" item per shift, with the quotes removed next. A shift value that
            // contains a comma or parenthesis breaks this parsing.
            string[] formulaDelShift = formula.Replace("Shift", "").Replace("(", "").Replace(")", "").Split(',');

            foreach (string item in formulaDelShift)
            {

                string[] itemSeparado = item.Split(';');
                string key = itemSeparado[0].Replace("\"", "");
                string val = itemSeparado[1].Replace("\"", "");
                // A repeated time makes Add throw ArgumentException. An item with no ';' makes the
                // index [1] throw.
                diccConFormula.Add(key, val);
            }

            obj.dicTurno = diccConFormula;
            ArrayList arrayTime = new ArrayList();

            foreach (KeyValuePair<String, String> entry in diccConFormula)
            {
                // Each key must have at least four characters, HHMM. "0600" becomes "06:00" for
                // the time comparison.
                string horaAux = entry.Key.Substring(0, 2);
                string minutosAux = entry.Key.Substring(2, 2);

                string horaYMin = horaAux + ":" + minutosAux;
                DateTime date1 = System.DateTime.Now;
                string horaActual = date1.ToString("HH:mm");
                // Both strings are parsed as times on today's date, so only the time of day is
                // compared. A start equal to the current minute counts as already begun.
                if (Convert.ToDateTime(horaActual) >= Convert.ToDateTime(horaYMin))
                {
                    arrayTime.Add(horaYMin);
                }

            }

            if (arrayTime.Count > 0)
            {
                // When only one shift has started, its value is used directly, read back through
                // the key with the colon removed.
                if (arrayTime.Count == 1)
                {
                    obj.text = obj.dicTurno[arrayTime[0].ToString().Replace(":", "")];
                    return obj.text;
                }
                else
                {
                    // Every entry in arrayTime has already passed, so this loop keeps the latest
                    // started shift, whatever the order of the formula; at 15:30 the example
                    // yields "B".
                    string turnoEscogido = arrayTime[0].ToString().Replace(":", "");
                    string masProxima = arrayTime[0].ToString();

                    for (int i = 0; i < arrayTime.Count; i++)
                    {
                        string horaTurno = arrayTime[i].ToString();
                        DateTime date2 = System.DateTime.Now;
                        string date2toString = date2.ToString("HH:mm");
                        if (Convert.ToDateTime(date2toString) >= Convert.ToDateTime(horaTurno)
                            && Convert.ToDateTime(horaTurno) >= Convert.ToDateTime(masProxima))
                        {
                            masProxima = horaTurno;
                            turnoEscogido = arrayTime[i].ToString().Replace(":", "");
                        }
                    }
                    obj.text = diccConFormula[turnoEscogido];
                }

            }
            else
            {
                // No shift has started yet today. Every key qualifies here, because a "0000" key
                // would already have counted as started. So obj.text ends as the value of the last
                // entry enumerated, which is the last shift of the previous day.
                foreach (KeyValuePair<String, String> entry in diccConFormula)
                {
                    string horaAux = entry.Key.Substring(0, 2);
                    string minutosAux = entry.Key.Substring(2, 2);

                    string horaYMin = horaAux + ":" + minutosAux;
                    DateTime date1 = System.DateTime.Parse("00:01");
                    string horaActual = date1.ToString("HH:mm");
                    if (Convert.ToDateTime(horaActual) <= Convert.ToDateTime(horaYMin))
                    {
                        horaActual = entry.Value;

                        obj.text = horaActual;
                    }
                }



            }

            return obj.text;
        }

        /// <summary>
        /// Builds the formula that CalculoDelDiccionarioTextoTurno reads, with colons removed from
        /// the keys. For example, {"06:00":"A","14:00":"B"} gives Shift("0600;A","1400;B").
        /// </summary>
        private string CalculoFormulaSegunDiccionario(Dictionary<string, string> diccionario)
        {
            if (diccionario != null && diccionario.Count > 0)
            {
                string formula = "Shift(";


                int cont = 0;
                foreach (KeyValuePair<string, string> item in diccionario)
                {
                    if (cont == 0)

                    {
                        string key = item.Key;
                        key = key.Replace(":", "");
                        string value = item.Value;
                        formula += "\"" + key + ";" + value + "\"";
                        cont++;
                    }

                    else
                    {
                        string key = item.Key;
                        key = key.Replace(":", "");
                        string value = item.Value;
                        formula += ",\"" + key + ";" + value + "\"";
                        cont++;
                    }
                }
                formula += ")";
                return formula;


            }
            // A null or empty dictionary gives just "Shift", with no parentheses or pairs.
            return "Shift";

        }
    }


}
