/*
 * Converts a label format XML (NUMERO_CAMPO elements) and its configuration XML (MODELO elements)
 * into an indented JSON string, starting either from a file path or from two XML strings. The
 * configuration is read first into objConfiguration, because GetJson needs it to build the Json
 * object and to stamp resolution and type onto every field. Fields are then routed by CLASE_CAMPO
 * to the text, barcode, image or graphic builders on that Json object. After that, the images and
 * fonts the Json collected are written under pathHRdata, or under a fixed default folder, and the
 * serialized JSON is saved to a jsons folder. Progress and errors are appended to outputLog, and
 * the rotation helpers rewrite images and coordinates for a quarter turn.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Linq;
using System.IO;
using Newtonsoft.Json;
using XmlToJson.Utilities;
using XmlToJson.XMLClasses;
using XmlToJson.JSONObjects;
using XmlToJson.JSONNodeDefinition;
using XmlToJson.Interfaces;
using u44Converter;

namespace XmlToJson.Domains
{
    public class Base_XmlToJson : IXmlToJson
    {
        /// <summary>
        /// Assigned by GetJson. CopyImagesToFolder, CopyFontsToFolder and the GetXToCopy methods
        /// read it, so a conversion must have run before any of them is called.
        /// </summary>
        public Json objJson = null;
        /// <summary>
        /// Receives the source path of every image key handled by CopyImagesToFolder, whether or
        /// not the file exists. Nothing here clears it, so it keeps growing across conversions on
        /// the same instance.
        /// </summary>
        public List<string> imagesList = new List<string>();
        /// <summary>
        /// Receives the full source path of each font that CopyFontsToFolder actually copied.
        /// </summary>
        public List<string> fontsList = new List<string>();
        /// <summary>
        /// Holds the mapped configuration of the last MODELO element read. GetJson dereferences it,
        /// so it must be set before GetJson runs.
        /// </summary>
        public XMLConfig objConfiguration;

        /// <summary>
        /// Root output folder. When it is null, images and JSON go to a fixed default jsons folder
        /// and fonts go to a fixed default renderFonts folder.
        /// </summary>
        public string pathHRdata { get; set; }
        public StringBuilder outputLog { get; set; }
        /// <summary>
        /// When true, every image gets one extra quarter turn through RotateImages90, and its log
        /// line is tagged with "+ 90º".
        /// </summary>
        public bool rotado { get; set; }
        /// <summary>
        /// Sets the default conversion palette for images whose own conversion code is empty or
        /// unrecognized.
        /// </summary>
        public Utils.ImageTypes imageType { get; set; }
        public string versionRender { get; set; }

        /// <summary>
        /// Path entry point: the configuration path is derived from this same path, images and
        /// fonts are copied out, and the JSON is saved under the input file name. Any exception is
        /// logged with its message and rethrown, so outputLog must be non-null by then.
        /// </summary>
        public virtual string GetJSONFromXML(string FilePath)
        {
            string fileName = string.Empty;
            try
            {
                fileName = Path.GetFileName(FilePath);
                // This call must come before the copy steps, because they read the objJson it
                // assigns.
                objJson = DeserializeXML(FilePath, fileName);
                CopyImagesToFolder();
                CopyFontsToFolder();
                // NullValueHandling.Ignore drops null properties, so node fields a given field
                // never set are left out of the output.
                string output = JsonConvert.SerializeObject(objJson, Formatting.Indented, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
                // Only the escaped parentheses JsonText writes (\( and \)) go out with one backslash.
                if (!string.IsNullOrEmpty(output))
                    output = output.Replace(@"\\(", @"\(").Replace(@"\\)", @"\)");

                // A failure to write the file is logged inside CopyJsonToFolder, and the string is
                // still returned.
                CopyJsonToFolder(output, fileName);

                return output;
            }
            catch (Exception ex)
            {
                outputLog.AppendLine("Error: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Runs the same pipeline on in-memory XML. fileName only names the saved JSON, and any
        /// directory part is stripped first.
        /// </summary>
        public virtual string GetJSONFromXML(string ubf_content, string ubc_content, string fileName)
        {
            try
            {
                fileName = Path.GetFileName(fileName);
                objJson = DeserializeXMLContent(ubf_content, ubc_content);
                CopyImagesToFolder();
                CopyFontsToFolder();
                string output = JsonConvert.SerializeObject(objJson, Formatting.Indented, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
                // Only the escaped parentheses JsonText writes (\( and \)) go out with one backslash.
                if (!string.IsNullOrEmpty(output))
                    output = output.Replace(@"\\(", @"\(").Replace(@"\\)", @"\)");

                CopyJsonToFolder(output, fileName );

                return output;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The configuration must be handled before the format, because GetJson, reached through
        /// FormatHandler, reads objConfiguration.
        /// </summary>
        public virtual Json DeserializeXMLContent(string ubf_content, string ubc_content)
        {
            try
            {
                //Deserialize the Configuration (.ubc)
                ConfigurationHandler(ubc_content);
                //Deserialize the Format file (.ubf)
                return FormatHandler(ubf_content);
                
            }
            catch (System.Xml.XmlException)
            {
                // Malformed XML adds one extra log line before rethrowing; all other exceptions
                // pass through without being logged.
                outputLog.AppendLine("Error: XML doesn't have the correct format");
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Both handlers receive the same path: the format file is read from it directly, and the
        /// configuration file is located from it.
        /// </summary>
        public virtual Json DeserializeXML(string xmlFile, string fileName)
        {
            try
            {
                //Deserialize the Configuration (.ubc)
                ConfigurationHandler(xmlFile, fileName);
                //Deserialize the Format file (.ubf)
                return FormatHandler(xmlFile, fileName);

            }
            catch (System.Xml.XmlException)
            {
                outputLog.AppendLine("Error: XML doesn't have the correct format");
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads every MODELO child of the root element. An empty or invalid string makes
        /// XElement.Parse throw.
        /// </summary>
        public virtual void ConfigurationHandler(string ubc_content)
        {
            try
            {
                IEnumerable<XElement> configurationNode = from c in XElement.Parse(ubc_content).Elements("MODELO") select c;
                SetConfigurationParams(configurationNode);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// xmlFile is the format file's path; the configuration file path is obtained from it
        /// through Utils.ConfigurationPath.
        /// </summary>
        public virtual void ConfigurationHandler(string xmlFile, string fileName)
        {
            string configurationFile = xmlFile;
            try
            {

                configurationFile = Utils.ConfigurationPath(xmlFile);

                // This check only writes a log line. XElement.Load still runs next and throws for
                // a missing file.
                if (!File.Exists(configurationFile))
                {
                    outputLog.AppendLine("Error: Configuration XML file not found");
                }

                IEnumerable<XElement> configurationNode = from c in XElement.Load(configurationFile).Elements("MODELO") select c;
                SetConfigurationParams(configurationNode);

                
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Selects the root's NUMERO_CAMPO children. GetJson enumerates this query several times,
        /// and each pass walks the same parsed tree.
        /// </summary>
        public virtual Json FormatHandler(string ubf_content)
        {
            try
            {
                IEnumerable<XElement> formatNode = from c in XElement.Parse(ubf_content).Elements("NUMERO_CAMPO") select c;

                Json json = GetJson(formatNode);

                return json;
                
            }
            catch
            {
                throw;
            }
        }

        public virtual Json FormatHandler(string xmlFile, string fileName)
        {
            string formatFile;
            try
            {
                  //Load XML into local variable
                formatFile = xmlFile;

                // This check only logs; XElement.Load below still runs on the same path.
                if (!File.Exists(formatFile))
                {
                    outputLog.AppendLine("Error: Format XML file not found");
                }

                IEnumerable<XElement> formatNode = from c in XElement.Load(formatFile).Elements("NUMERO_CAMPO") select c;

                Json json = GetJson(formatNode);

                return json;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Each MODELO element is deserialized and mapped, but each one overwrites
        /// objConfiguration, so only the last one remains. With no MODELO elements,
        /// objConfiguration keeps its previous value.
        /// </summary>
        public virtual void SetConfigurationParams( IEnumerable<XElement> configurationNode)
        {
            try
            {
                foreach (XElement res in configurationNode)
                {


                    // A MODELO element without a Modelo attribute leaves modelo null, and the
                    // assignment two lines down then throws.
                    XAttribute modelo = res.Attribute("Modelo");
                    XMLConfig configuration = XMLDocumentConfig.DeserializeXMLNode<XMLConfig>(res);
                    configuration.MODELO = modelo.Value;
                    objConfiguration = MappingXML(configuration);
                    
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Builds the Json in three passes over the same fields: first arithmetic formulas, then
        /// variables, then the drawn objects. This order registers formulas and variables on the
        /// Json before any field is rendered. JsonEnd finishes the object before it is returned.
        /// </summary>
        public virtual Json GetJson(IEnumerable<XElement> formatNode)
        {
            try
            {
                string numero_campo = "0";

                //Create Json Object
                objJson = new Json(objConfiguration, versionRender);

                //Search in label for arithmetic Variables
                FindArithmeticFormulasInLabel(formatNode);

                //Process of searching label variables
                CreateVariablesList(formatNode, objConfiguration);

                // Each field needs CLASE_CAMPO and TIPO_CAMPO children and a Numero attribute;
                // First() throws when any of them is missing.
                foreach (XElement item in formatNode)
                {
                    XElement clase_campo = item.Elements("CLASE_CAMPO").First();
                    XElement tipo_campo = item.Elements("TIPO_CAMPO").First();
                    XElement imageField = null;
                    if (item.Elements("OBJECT_AS_IMAGE").Count() > 0)
                    {
                        imageField = item.Elements("OBJECT_AS_IMAGE").First();
                    }
                    XElement graphicField = null;
                    if (item.Elements("NOMBRE_GRAFICO").Count() > 0)
                    {
                        graphicField = item.Elements("NOMBRE_GRAFICO").First();
                    }

                    // Each field is deserialized and stamped with the configuration's resolution
                    // and type before mapping, so objConfiguration must be non-null here.
                    XMLFormat deserializedObject = XMLDocumentFormat.DeserializeXMLNode<XMLFormat>(item);
                    deserializedObject.resolution = objConfiguration.RESOLUTION;
                    deserializedObject.tipo = objConfiguration.TIPO;

                    XMLFormat resultingObject = MappingXML(deserializedObject);
                    numero_campo = item.Attributes("Numero").First().Value;

                    //Check if object is a field to Convert to Image
                    if ((imageField != null && imageField.Value == "True") || (graphicField !=null && !string.IsNullOrEmpty(graphicField.Value)))
                    {
                        // Writing the value changes the element in the parsed tree itself. A field
                        // whose OBJECT_AS_IMAGE is exactly "True", or whose NOMBRE_GRAFICO is
                        // non-empty, is therefore emitted as an image whatever its class.
                        clase_campo.Value = "03";
                    }

                    // Codes 04 and 05 share the graphic builder. Any other class code produces no
                    // output.
                    switch(clase_campo.Value)
                    {
                        case "01":
                            objJson.Text(numero_campo, resultingObject, tipo_campo.Value, objConfiguration);
                            break;
                        case "02":
                            objJson.BarcodeBRIRITOR(numero_campo, resultingObject, tipo_campo.Value, objConfiguration);
                            break;
                        case "03":
                            objJson.Image(resultingObject, tipo_campo.Value, objConfiguration);
                            break;
                        case "04":
                        case "05":
                            objJson.Graphic(resultingObject, tipo_campo.Value, objConfiguration);
                            break;
                        default:
                                break;
                    }
                }

                objJson.JsonEnd();

                return objJson;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Look for variables in the label which are dependants of others in arithmetic-logic calculatios
        /// </summary>
        /// <param name="formatNode"></param>
        protected bool FindArithmeticFormulasInLabel(IEnumerable<XElement> formatNode)
        {
            bool found = false;
            foreach(XElement item in formatNode)
            {
                XElement clase_campo = item.Elements("CLASE_CAMPO").First();
                XElement tipo_campo = item.Elements("TIPO_CAMPO").First();
                // Only text fields (class 01) of type 4 are inspected.
                if (clase_campo.Value == "01" && tipo_campo.Value == "4")
                {
                    XElement nombre_campo = item.Elements("NOMBRE_VARIABLE").FirstOrDefault();
                    if (nombre_campo != null)
                    {
                        // A single operator character anywhere in the name is enough. For example,
                        // "A+B" or "X-1" is added, while "ABC" is not.
                        if (nombre_campo.Value.Contains("+") || nombre_campo.Value.Contains("-") || nombre_campo.Value.Contains("*") ||
                            nombre_campo.Value.Contains("/") || nombre_campo.Value.Contains("%") || nombre_campo.Value.Contains("&Modulo10("))
                        {
                            //It is a arithmetic formula -> add to the list in Json object
                            objJson.arithmeticFormulasList.Add(nombre_campo.Value);
                            // Returns true when at least one formula was added. A repeated formula
                            // is added again, since the list is not checked for duplicates.
                            found = true;
                        }
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Search in label the variables given a formatting node from a parsed XML
        /// </summary>
        /// <param name="formatNode"></param>
        protected virtual void CreateVariablesList(IEnumerable<XElement> formatNode, XMLConfig objConfig)
        {
            //Look for every node and search for attribute Numero:

            foreach (XElement item in formatNode)
            {
                // Has the same required children and Numero attribute as the rendering pass in
                // GetJson.
                XElement clase_campo = item.Elements("CLASE_CAMPO").First();
                XElement tipo_campo = item.Elements("TIPO_CAMPO").First();

                XMLFormat deserializedObject = XMLDocumentFormat.DeserializeXMLNode<XMLFormat>(item);
                deserializedObject.resolution = objConfig.RESOLUTION;
                deserializedObject.tipo = objConfig.TIPO;

                XMLFormat resultingObject = MappingXML(deserializedObject);

                //If the value of the field is a variable (001 to 999) to be replaced
                string numero_campo = item.Attributes("Numero").First().Value;

                // Only text fields (class 01) register variables; the other classes add nothing in
                // this pass.
                switch (clase_campo.Value)
                {
                    case "01":
                        objJson.Variables(numero_campo, resultingObject, tipo_campo.Value, objConfig);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Both MappingXML overloads return whatever the object's own MapXML produces.
        /// </summary>
        public XMLFormat MappingXML(XMLFormat inputXML)
        {
            return inputXML.MapXML();
        }

        public XMLConfig MappingXML(XMLConfig inputXML)
        {
            return inputXML.MapXML();
        }

        public virtual List<string> GetImagesList()
        {
            return imagesList;
        }

        public virtual List<string> GetFontsList()
        {
            return fontsList;
        }

        /// <summary>
        /// Reads objJson directly, so it needs a completed conversion first.
        /// </summary>
        public virtual Dictionary<string,string[]> GetImagesToCopy()
        {
            return objJson.imagesToCopy;
        }

        public virtual Dictionary<string, string> GetFontsToCopy()
        {
            return objJson.fontsToCopy;
        }

        /// <summary>
        /// Each entry maps a source image path to an array {output file name, rotation in degrees
        /// as text, conversion code}. The array must hold at least three items.
        /// </summary>
        public virtual void CopyImagesToFolder()
        {
            Dictionary<string, string[]> images = objJson.imagesToCopy;
            string path = pathHRdata;
            if (images != null && images.Count > 0)
            {
                if (path == null)
                {
                    // This default folder also receives the JSON file written by CopyJsonToFolder.
                    path = @"C:\BRIRITOR_HR_PC\pc\data\jsons\";
                }
                else
                {
                    path = Path.Combine(path, "jsons");
                }

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                if (outputLog == null)
                {
                    outputLog = new StringBuilder();
                }

                string fullPathToImage = string.Empty;
                string fullpathnoext = string.Empty;
                u44Converter.u44Converter converter = new u44Converter.u44Converter();
                // Chooses the default palette from imageType: FloydSteinberg or GreyScale4bpp when
                // set, otherwise BlackWhite.
                switch (imageType)
                {
                    case Utils.ImageTypes.FloydSteinberg: converter.Palette = ColorPalette.FloydSteinberg; break;
                    case Utils.ImageTypes.GreyScale4bpp: converter.Palette = ColorPalette.GreyScale4bpp; break;
                    default: converter.Palette = ColorPalette.BlackWhite; break;
                }
                // The default is saved so that per-image overrides can fall back to it.
                ColorPalette Palette = converter.Palette;

                foreach (KeyValuePair<string, string[]> image in images)
                {
                    // The key is recorded before the existence check, so missing images are listed
                    // too.
                    imagesList.Add(image.Key);

                    if (File.Exists(image.Key))
                    {
                        fullPathToImage = Path.Combine(path, image.Value[0]);
                        // Example: Value[0] "logo.GK.u44" gives an intermediate bitmap
                        // "<path>\logo" and a converted file "<path>\logo.GK.u44".
                        fullpathnoext = fullPathToImage.Replace(".GK.u44", "");
                        string value = "+ 90º";

                        if(rotado)
                        {
                            RotateImages90(image.Key, fullpathnoext, image.Value[1]);
                        }
                        else
                        {
                            RotateImages(image.Key, fullpathnoext, image.Value[1]);
                        }

                        //Set the convertion type of the image
                        if (string.IsNullOrEmpty(image.Value[2]))
                        {
                            converter.Palette = Palette;
                        }
                        else
                        {
                            // Code "2" selects FloydSteinberg, "1" GreyScale4bpp and "0"
                            // BlackWhite; anything else uses the default. The palette is
                            // reassigned for every image, so one image's override never carries
                            // over to the next.
                            switch(image.Value[2])
                            {
                                case "2": converter.Palette = ColorPalette.FloydSteinberg; break;
                                case "1": converter.Palette = ColorPalette.GreyScale4bpp; break;
                                case "0": converter.Palette = ColorPalette.BlackWhite; break;
                                default: converter.Palette = Palette; break;
                            }
                        }
                        // Reads the rotated intermediate bitmap and writes the converted file,
                        // which is why the intermediate can be deleted next.
                        converter.ConvertBmp2u44(fullpathnoext, fullPathToImage);

                        //After conversion, delete the GREY SCALE file (*.BMP)
                        File.Delete(fullpathnoext);

                        if(rotado)
                        {
                            outputLog.AppendLine("- Converted image: " + image.Key +  " to " + image.Value[0] + " rotation=" + image.Value[1] + value + " conversion=" + image.Value[2]);
                        }
                        else
                        {
                            outputLog.AppendLine("- Converted image: " + image.Key + " to " + image.Value[0] + " rotation=" + image.Value[1] + " conversion=" + image.Value[2]);
                        }

                        outputLog.AppendLine("- Copied image: " + image.Value[0]);
                    }
                    else
                    {
                        // A missing source image is only logged, and the loop moves on to the next
                        // entry.
                        outputLog.AppendLine("Error image not found: " + image.Key + Environment.NewLine);
                    }
                    
                }


            }

        }

        /// <summary>
        /// Copies each font named in objJson.fontsToCopy that is not in the list below. It looks in
        /// the Windows fonts folder first, then in the per-user fonts folder; only the dictionary
        /// keys are read.
        /// </summary>
        public virtual void CopyFontsToFolder()
        {
            Dictionary<string, string> fonts = objJson.fontsToCopy;
            string path = pathHRdata;
            string fontPath = @"C:\windows\fonts";
            string fontPathUser = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Windows\Fonts";
            string foundFontPath = string.Empty;
            bool copyFont = true;

            // Fonts named here are skipped entirely. Matching is exact and case-sensitive, so
            // "Arial.ttf" would not match "arial.ttf".
            List<string> fontsRENDERIncluded = new List<string>();

            fontsRENDERIncluded.Add("antquab.ttf");
            fontsRENDERIncluded.Add("antquabi.ttf");
            fontsRENDERIncluded.Add("antquai.ttf");
            fontsRENDERIncluded.Add("arial.ttf");
            fontsRENDERIncluded.Add("bkant.ttf");
            fontsRENDERIncluded.Add("courier_new.ttf");
            fontsRENDERIncluded.Add("frscript.ttf");
            fontsRENDERIncluded.Add("mingliu.ttc");
            fontsRENDERIncluded.Add("mingliub.ttc");
            fontsRENDERIncluded.Add("msgothic.ttc");
            fontsRENDERIncluded.Add("simpbdo.ttf");
            fontsRENDERIncluded.Add("simpo.ttf");
            fontsRENDERIncluded.Add("simsun.ttc");
            fontsRENDERIncluded.Add("simsunb.ttf");
            fontsRENDERIncluded.Add("univers_45_light_bold.ttf");
            fontsRENDERIncluded.Add("univers55roman.ttf");
            fontsRENDERIncluded.Add("yumin.ttf");
            fontsRENDERIncluded.Add("yumindb.ttf");
            fontsRENDERIncluded.Add("yuminl.ttf");

            string fontRenderFinded = string.Empty;

            if (fonts != null && fonts.Count > 0)
            {

              
                if (path == null)
                {
                    path = @"C:\BRIRITOR_HR_PC\pc\data\renderFonts\";
                }
                else
                {
                    path = Path.Combine(path, "renderFonts");
                }

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                if (outputLog == null)
                {
                    outputLog = new StringBuilder();
                }

                foreach (KeyValuePair<string, string> font in fonts)
                {

                    fontRenderFinded = fontsRENDERIncluded.Find(x => x.Equals(font.Key));

                    // Find returns null when the name is absent, and IsNullOrEmpty treats that as
                    // "not in the list".
                    if (string.IsNullOrEmpty(fontRenderFinded))
                    {

                        // copyFont is reset for each font, so an earlier miss does not block this
                        // one.
                        copyFont = true;
                        foundFontPath = Path.Combine(fontPath, font.Key);
                        if (!File.Exists(foundFontPath))
                        {
                            foundFontPath = Path.Combine(fontPathUser, font.Key);
                            if (!File.Exists(foundFontPath))
                            {
                                copyFont = false;
                                outputLog.AppendLine("Error font not found: " + font.Key + Environment.NewLine);
                            }
                        }

                        if (copyFont)
                        {
                            fontsList.Add(foundFontPath);

                            // An existing copy with the same name is overwritten.
                            File.Copy(foundFontPath, Path.Combine(path, font.Key), true);
                            outputLog.AppendLine("- Copied font:  " + foundFontPath);
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Writes under &lt;pathHRdata&gt;\jsons or the default folder. A ".ubf" extension, in any
        /// letter case, becomes ".json" (label.UBF becomes label.json), and other extensions are
        /// kept. Exceptions are caught and logged, not rethrown.
        /// </summary>
        public virtual void CopyJsonToFolder(string content, string filename)
        {
            //Create the path and save the file
            string path = pathHRdata;
            try
            {
                if (path == null)
                {
                    path = @"C:\BRIRITOR_HR_PC\pc\data\jsons\";
                }
                else
                {
                    path = Path.Combine(path, "jsons");
                }
            
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                path = Path.Combine(path, filename);
                if (Path.GetExtension(path).Equals(".ubf", StringComparison.OrdinalIgnoreCase))
                    path = Path.ChangeExtension(path, ".json");

                File.WriteAllText(path, content);
                // Paths containing APPDATA, in any letter case, get no success line and get a
                // shorter error message.
                if (!path.ToUpper().Contains("APPDATA"))
                {
                    outputLog.AppendLine("- Copied json:  " + path);
                }

            }
            catch (Exception ex)
            {

                if (!path.ToUpper().Contains("APPDATA"))
                {
                    outputLog.AppendLine("Error copying json to folder " + path + Environment.NewLine + ex.Message + Environment.NewLine);
                }
                else
                {
                    outputLog.AppendLine("Error copying json to temp folder - " + ex.Message + Environment.NewLine);
                }
               
            }
        }

        /// <summary>
        /// Adds one quarter turn to the requested rotation: "0" becomes 90°, "90" becomes 180° and
        /// "180" becomes 270°. "270" or any other value leaves the image unrotated. The bitmap is
        /// saved to dest in every case.
        /// </summary>
        public virtual void RotateImages90(string filePath, string dest, string rotation)
        {
            try
            {
                using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(filePath))
                {
                    if (rotation == "0")
                    {
                        image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                    }
                    else if (rotation == "90")
                    {
                        image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                    }
                    else if (rotation == "180")
                    {
                        image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                    }

                    image.Save(dest);
                }
            }
            catch
            {
                throw;
            }
        }
        
        /// <summary>
        /// Applies "90", "180" or "270" through RotateFlip. Any other value, including "0", saves
        /// an unchanged copy to dest.
        /// </summary>
        public virtual void RotateImages(string filePath, string dest, string rotation)
        {
            try
            {
                //Load the image from the file
                using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(filePath))
                {
                    if (rotation == "90")
                    {
                        image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                    }
                    else if (rotation == "180")
                    {
                        image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                    }
                    else if (rotation == "270")
                    {
                        image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                    }

                    //Save the new image into file
                    image.Save(dest);
                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Turns the whole layout a quarter turn. World width and height swap, and each object
        /// except "clear" has its rotation advanced by Utils.Rotation90 and its position mapped as
        /// newX = newWidth − oldY, newY = oldX.
        /// </summary>
        public virtual Json RotateFormat90(Json objJson)
        {
            int worldSizeX_um = objJson.worldSizeX_um;
            int worldSizeY_um = objJson.worldSizeY_um;

            objJson.worldSizeX_um = worldSizeY_um;
            objJson.worldSizeY_um = worldSizeX_um;

            foreach (ObjectNodeElement obj in objJson.objects)
            {
                if (obj.type != "clear")
                {
                    obj.rotation = Utils.Rotation90(obj.rotation);

                    int coord1 = obj.x_um;
                    int coord2 = obj.y_um;
                    obj.y_um = coord1;
                    // Example: a 100000×50000 µm world becomes 50000×100000, and an object at
                    // (10000, 20000) moves to (50000 − 20000, 10000) = (30000, 10000).
                    obj.x_um = objJson.worldSizeX_um - coord2;

                    if (obj.type == "graphic")
                    {
                        //Up left
                        obj.anchor = 0;

                        // Graphics of type 2 are placed through their X0/Y0 coordinates instead:
                        // the object origin is zeroed, and X0/Y0 get the same mapping. A null Y0
                        // makes the new X0 null.
                        if(obj.graphic_Type == 2)
                        {
                            obj.y_um = 0;
                            obj.x_um = 0;
                            int? temp_X0 = obj.graphic_Coords_X0;
                            int? temp_Y0 = obj.graphic_Coords_Y0;
                            
                            obj.graphic_Coords_Y0 = temp_X0;
                            obj.graphic_Coords_X0 = objJson.worldSizeX_um - temp_Y0;
                        }
                        

                    }
                    else 
                    {
                        obj.anchor = RecalculateAlignAnchor(obj);
                    }

                }
            }

            return objJson;
        }

        /// <summary>
        /// Maps an anchor code to its code after the turn. 1→3→9→7→1 and 2→6→8→4→2 form cycles, 5
        /// stays 5, and any unlisted value, including 0, yields 1.
        /// </summary>
        public virtual int RecalculateAlignAnchor(ObjectNodeElement obj)
        {
            int result = 1; //CENTER by default

            int currentAlign = 1;

            currentAlign = obj.anchor;

            switch (currentAlign)
            {
                #region Aligment Cases

                //-----TOP-----
                case 1: //Center
                    result = 3; //Right
                    break;
                case 3: //Right
                    result = 9; //Bottom
                    break;
                case 5: //Bottom
                    result = 5; //Center
                    break;
                case 9: //Left
                    result = 7; //Top
                    break;
                case 7: //Top
                    result = 1; //Center
                    break;

                //-----BOTTOM-----
                case 2: //Center
                    result = 6; //Right
                    break;
                case 6: //Right
                    result = 8; //Bottom
                    break;
                case 8: //Bottom
                    result = 4; //Center
                    break;
                case 4: //Left
                    result = 2; //Top
                    break;
                    #endregion
            }

            return result;
        }
    }
}
