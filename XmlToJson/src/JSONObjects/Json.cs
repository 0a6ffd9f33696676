using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media;
using XmlToJson.JSONNodeDefinition;
using XmlToJson.Utilities;
using XmlToJson.XMLClasses;

namespace XmlToJson.JSONObjects
{
    /// <summary>
    /// Class Json that represents all elements nodes of the JSON File
    /// </summary>
    public class Json
    {
        #region property(Json)
        #region componentsAll

        // Nodes of JSON File
        public int version { get; set; }

        public int instance { get; set; }

        public string author { get; set; }

        public int worldSizeX_um { get; set; }

        public int worldSizeY_um { get; set; }

        public int dpiX { get; set; }

        public int dpiY { get; set; }

        // Component list
        #region componentsNodes

        //! PHYSICAL NODE ELEMENT ITEMS !//
        public PhysicalNodeElement physical { get; set; }

        //! INCLUDE NODE ELEMENT ITEMS !//
        public List<IncludeNodeElement> include { get; set; }

        //! ALIAS NODE ELEMENT ITEMS !//
        public List<AliasNodeElement> aliases { get; set; }

        //! STRING NODE ELEMENT ITEMS !//
        public List<StringNodeElement> strings { get; set; }

        //! FONT NODE ELEMENT ITEMS !//
        public List<FontNodeElement> fonts { get; set; }

        //! IMAGE NODE ELEMENT ITEMS !//
        public List<ImageNodeElement> images { get; set; }

        //! OBJECT NODE ELEMENT ITEMS !//
        public List<ObjectNodeElement> objects { get; set; }
        #endregion componentNode

        // List of Variables
        [JsonIgnore]
        public Dictionary<string, string[]> dicPrinterFonts;

        [JsonIgnore]
        public List<string[]> VariablesList;

        // To determine the formula contained in a variable
        [JsonIgnore]
        public List<string> arithmeticFormulasList;

        // To determine the status of each component
        public string endJSON { get; set; }

        //! INITIALIZATION COUNTERS OBJECTS !//
        [JsonIgnore]
        public int countS = 1;

        [JsonIgnore]
        public int countF = 1;

        [JsonIgnore]
        public int countI = 1;

        // Image(s) and Font(s) to copy
        #region imageAndFontsToCopy
        [JsonIgnore]
        public Dictionary<string, string[]> imagesToCopy { get; set; }

        [JsonIgnore]
        public Dictionary<string, string> fontsToCopy { get; set; }
        #endregion imageAndFontsToCopy

        #endregion componentsAll
        #endregion property

        #region constructor(Json)
        /// <summary>
        /// Method Constructor to initialize the structure
        /// </summary>
        /// <param name="objConfig">XML Configuration File</param>
        /// <param name="versionRender">Version of the render</param>
        public Json(XMLConfig objConfig, string versionRender)
        {

            InitializeLists();
            InitializeNodes();

            JsonHeader(objConfig, versionRender);
        }
        public Json()
        {

        }
        #endregion constructor

        #region initializeList(Json)
        /// <summary>
        /// Method that initializes all the components of the JSON file
        /// </summary>
        private void InitializeNodes()
        {
            include = new List<IncludeNodeElement>();
            aliases = new List<AliasNodeElement>();
            strings = new List<StringNodeElement>();
            fonts = new List<FontNodeElement>();
            images = new List<ImageNodeElement>();
            objects = new List<ObjectNodeElement>();

            imagesToCopy = new Dictionary<string, string[]>();
            fontsToCopy = new Dictionary<string, string>();
        }
        #endregion initializeList

        #region JSON_ELEMENT_GENERATOR
        #region json_ELEMENTS
        #region json_JSON_HEADER
        /// <summary>
        /// Methods to construct the JSON file HEADER
        /// </summary>
        /// <param name="objConfig"></param>
        /// <param name="versionRender">Version of the render</param>
        public void JsonHeader(XMLConfig objConfig, string versionRender)
        {
            try
            {
                version = Convert.ToInt32(versionRender);
            }
            catch
            {
                version = 0;
            }
            instance = 0;
            author = "Active X";
            worldSizeX_um = Convert.ToInt32(objConfig.LONGITUD);
            worldSizeY_um = Convert.ToInt32(objConfig.ALTURA);
            dpiX = Convert.ToInt32(objConfig.RESOLUTION);
            dpiY = Convert.ToInt32(objConfig.RESOLUTION);
            physical = CreatePhysicalNode(objConfig);

            ObjectNodeElement jo = new ObjectNodeElement();
            objects.Add(ObjectClear(jo));
        }
        #endregion json_JSON_HEADER

        #region json_JSON_PHYSICAL_NODE
        /// <summary>
        /// Method that initializes the property values of the Physical Node 
        /// </summary>
        /// <param name="objConfig">Settings object used to initialize its node properties</param>
        /// <returns>Object Physical Node Element</returns>
        private PhysicalNodeElement CreatePhysicalNode(XMLConfig objConfig)
        {
            PhysicalNodeElement jPhysical = new PhysicalNodeElement();
            jPhysical.macroOrientation = null;
            jPhysical.macroDist2Print = null;
            jPhysical.macroDistPhotocell = null;
            jPhysical.macroPrnPhotocell = null;
            jPhysical.macroPrnContinuousTime = null;
            jPhysical.macroPrnContinuousDistance = null;
            jPhysical.macroEncoderSpeed = null;

            // Encoder speed
            jPhysical.macroEncoderSpeed = Convert.ToInt32(objConfig.VELOCIDAD);

            // distance between printheads
            jPhysical.macroDist2Print = Convert.ToInt32(objConfig.RETARDO_DISPARO);

            if (objConfig.DIRECCION_IMPRESION != null)
            {
                if (objConfig.DIRECCION_IMPRESION.ToUpper() == "DI")
                {
                    jPhysical.macroOrientation = 132;
                    // Inverted Image applicable to bi because the printhead is mirrored from right to left
                    if (objConfig.IMAGEN_INVERTIDA != null)
                    {
                        jPhysical.macroOrientation = objConfig.IMAGEN_INVERTIDA.ToUpper() == "NO" ? 132 : 135;
                    }
                }
                else // front to back
                {
                    jPhysical.macroOrientation = 128;
                    // Inverted Image (mirror) applicable to uni because the printhead is mirrored from left to right
                    if (objConfig.IMAGEN_INVERTIDA != null)
                    {
                        jPhysical.macroOrientation = objConfig.IMAGEN_INVERTIDA.ToUpper() == "NO" ? 128 : 131;
                    }
                }
            }

            if (objConfig.CELULA1 != null && objConfig.CELULA1.ToUpper() == "YES")
            {
                jPhysical.macroPrnPhotocell = 0;

            }
            else if (objConfig.IMPRESION_CONTINUO != null && objConfig.IMPRESION_CONTINUO.ToUpper() == "DIST")
            {
                jPhysical.macroPrnPhotocell = 1;
                jPhysical.macroPrnContinuousDistance = Convert.ToInt32(objConfig.TIEMPO_ESPERA_CONTINUO);

            }
            else if (objConfig.IMPRESION_CONTINUO != null && objConfig.IMPRESION_CONTINUO.ToUpper() == "YES")
            {
                jPhysical.macroPrnPhotocell = 2;
                jPhysical.macroPrnContinuousTime = Convert.ToInt32(objConfig.TIEMPO_ESPERA_CONTINUO);
            }
            return jPhysical;
        }
        #endregion json_PHYSICAL_NODE

        #region json_JSON_END
        /// <summary>
        /// Method that for to assign a value at the end of the file
        /// </summary>
        public void JsonEnd()
        {
            endJSON = "true";

            // Empty lists are left out of the file
            if (include != null && include.Count == 0)
                include = null;
            if (aliases != null && aliases.Count == 0)
                aliases = null;
            if (strings != null && strings.Count == 0)
                strings = null;
            if (fonts != null && fonts.Count == 0)
                fonts = null;
            if (images != null && images.Count == 0)
                images = null;
        }
        #endregion json_JSON_END

        #region json_JSON_OBJECT
        /// <summary>
        /// Method that clears the properties of an Island Node object
        /// </summary>
        /// <param name="jo">Property of the object that you want to initialize</param>
        /// <returns>Object Node Element wiht default value</returns>
        public virtual ObjectNodeElement ObjectClear(ObjectNodeElement jo)
        {
            jo.numIdx = -1;
            jo.type = "clear";
            jo.x_um = 0;
            jo.y_um = 0;
            jo.dx_um = 0;
            jo.dy_um = 0;
            jo.anchor = 0;
            jo.rotation = 0;
            jo.groupsVisual = 2;
            jo.tagBits = 0;
            jo.ULabs = string.Empty;
            return jo;
        }
        #endregion json_JSON_OBJECT

        #region json_JSON_VARIABLES
        /// <summary>
        /// Method to initialize JsonVariables and in addition check the existence of aliases
        /// </summary>
        /// <param name="id">Variable ID</param>
        /// <param name="objXML">Variable definition object within the template</param>
        /// <param name="type">Type of field to convert ('VC', 'V', 'FC') <= these are the fields that are converted to fixed data</param>
        /// <param name="objConfig">XML Configuration Object</param>
        /// <returns>Class Json Variable</returns>
        public JsonVariables Variables(string id, XMLFormat objXML,
            string type, XMLConfig objConfig)
        {
            JsonVariables jVariables = null;
            jVariables = new JsonVariables(id, objXML, type, objConfig, this, "_S");

            if (jVariables != null)
            {
                if (jVariables.listAliases != null &&
                    jVariables.listAliases.Count > 0)
                    Alias(objXML, jVariables.listAliases);
            }

            return jVariables;
        }
        #endregion json_JSON_VARIABLES

        #region json_JSON_TEXT

        /// <summary>
        /// Method to initialize JsonText and in addition check the existence of aliases
        /// </summary>
        /// <param name="id">Text ID</param>
        /// <param name="objXML">Text Object</param>
        /// <param name="type">Type of field to convert ('C', 'CXX') <= These are the texts that are converted</param>
        /// <param name="objConfig">XML Configuration Object</param>
        /// <returns>Object JsonText</returns>
        public JsonText Text(string id, XMLFormat objXML, string type,
            XMLConfig objConfig)
        {
            JsonText jText = null;

            jText = new JsonText(id, objXML, type, objConfig, this, "_S");

            if (jText != null)
            {
                if (jText.js != null && jText.js.value != null)
                    strings.Add(jText.js);

                if (jText.jf != null && jText.jf.nameFile != null)
                    fonts.Add(jText.jf);

                if (!string.IsNullOrEmpty(objXML.IMPRIMIR) &&
                    objXML.IMPRIMIR.ToLower() == "yes")
                {
                    if (jText.jo != null)
                        objects.Add(jText.jo);
                }
            }

            return jText;
        }
        #endregion json_JSON_TEXT

        #region json_JSON_BARCODE
        /// <summary>
        /// Method to initialize JsonText and in addition check the existence of aliases (only for Codesoft)
        /// </summary>
        /// <param name="id">Barcode ID</param>
        /// <param name="objXML">Barcode Object</param>
        /// <param name="type">Type of field to convert ('C1', 'CB', 'CM') <= this one is a bar code or a mix between text and barcode type</param>
        /// <param name="objConfig">XML Configuration Object</param>
        /// <returns>Object JsonText</returns>
        public JsonBarcode BarcodeCodesoft(string id, XMLFormat objXML, string type, XMLConfig objConfig)
        {
            JsonText jText = null;
            JsonBarcode jBarcode = null;
            jText = new JsonTextBarcode(id, objXML, type, objConfig, this, "_B");

            if (jText != null)
            {
                if (jText.js != null && jText.js.value != null)
                    strings.Add(jText.js);
            }

            jBarcode = new JsonBarcode(id, objXML, type, objConfig, this, jText);
            if (jBarcode != null)
            {
                if (!string.IsNullOrEmpty(objXML.IMPRIMIR) &&
                    objXML.IMPRIMIR.ToLower() == "yes")
                {
                    if (jBarcode.jo != null)
                        objects.Add(jBarcode.jo);
                }

                if (jBarcode.listAliases != null &&
                    jBarcode.listAliases.Count > 0)
                    Alias(objXML, jBarcode.listAliases);
            }
            return jBarcode;
        }

        /// <summary>
        /// Method to initialize JsonText and in addition check the existence of aliases
        /// </summary>
        /// <param name="id">Barcode ID</param>
        /// <param name="objXML">Objeto del código de barra</param>
        /// <param name="type">Tipo de Campo a convertir <= Este es un barcode, u ouna mezcla entre texto y tipo barcode</param>
        /// <param name="objConfig">Objeto Configuración del XML</param>
        /// <returns>Object JsonText</returns>
        public JsonBarcode BarcodeBRIRITOR(string id, XMLFormat objXML,
            string type, XMLConfig objConfig)
        {
            JsonText jText = null;
            JsonBarcode jBarcode = null;
            jText = new JsonTextBarcode(id, objXML, type, objConfig, this, "_B");

            if (jText != null)
            {
                if (jText.js != null && jText.js.value != null)
                    strings.Add(jText.js);
            }

            jBarcode = new JsonBarcode(id, objXML, type, objConfig, this, jText);
            if (jBarcode != null)
            {
                if (!string.IsNullOrEmpty(objXML.IMPRIMIR) &&
                    objXML.IMPRIMIR.ToLower() == "yes")
                {
                    if (jBarcode.jo != null)
                        objects.Add(jBarcode.jo);
                }

                if (jBarcode.listAliases != null &&
                    jBarcode.listAliases.Count > 0)
                    Alias(objXML, jBarcode.listAliases);
            }

            return jBarcode;
        }
        #endregion json_JSON_BARCODE

        #region json_JSON_ALIAS

        /// <summary>
        /// Method that checks the existence of variables in a list of aliases
        /// </summary>
        /// <param name="objXML">Variable object within the render</param>
        /// <param name="listaAlias">Alias Variable location</param>
        /// <returns>Alias List</returns>
        public List<AliasNodeElement> Alias(XMLFormat objXML, List<AliasNodeElement> listaAlias)
        {
            // Check that the variable contains an alias and add it at the end of the model
            if (listaAlias != null)
            {
                foreach (AliasNodeElement alias in listaAlias)
                {
                    aliases.Add(alias);
                }
            }
            return aliases;
        }

        #endregion json_JSON_ALIAS

        #region json_JSON_IMAGE

        /// <summary>
        /// Method to initialize JsonImage
        /// </summary>
        /// <param name="objXML">Image Object</param>
        /// <param name="type">Type of field to convert ("I")</param>
        /// <param name="objConfig">Settings Object XML</param>
        /// <returns>Object Image</returns>
        public JsonImage Image(XMLFormat objXML, string type, XMLConfig objConfig)
        {
            JsonImage jImage = null;
            if (!string.IsNullOrEmpty(objXML.IMPRIMIR) &&
                objXML.IMPRIMIR.ToLower() == "yes")
            {
                jImage = new JsonImage(objXML, type, objConfig, this);

                if (jImage.ji != null && jImage.ji.nameFileFactor != null)
                    images.Add(jImage.ji);

                objects.Add(jImage.jo);
            }
            return jImage;
        }

        #endregion json_JSON_IMAGE

        #region json_JSON_GRAPHIC

        /// <summary>
        /// Method to initialize JsonGraphic
        /// </summary>
        /// <param name="objXML">Graphics Object</param>
        /// <param name="type">Type of field to convert ("G")</param>
        /// <param name="objConfig">Settings Object XML</param>
        /// <returns>Object JsonGraphic</returns>
        public JsonGraphic Graphic(XMLFormat objXML, string type,
            XMLConfig objConfig)
        {
            JsonGraphic jGraphic = null;
            if (!string.IsNullOrEmpty(objXML.IMPRIMIR) &&
                objXML.IMPRIMIR.ToLower() == "yes")
            {
                jGraphic = new JsonGraphic(objXML, type, objConfig, this);

                if (jGraphic.jo != null)
                    objects.Add(jGraphic.jo);
            }

            return jGraphic;
        }
        #endregion json_JSON_GRAPHIC

        #endregion json_ELEMENTS
        #endregion JSON_ELEMENT_GENERATOR

        #region additionalMethod(Json)
        /// <summary>
        /// Method that initialize the lists
        /// </summary>
        private void InitializeLists()
        {
            VariablesList = new List<string[]>();

            arithmeticFormulasList = new List<string>();
        }

        #region enum_FontStyle
        /// <summary>
        /// Enum that defines the styling available to search for a font
        /// </summary>
        public enum FontStyle
        {
            bold,
            italic,
            boldItalic,
            normal
        };
        #endregion enum_FontStyle

        #region methods_GetFontName
        /// <summary>
        /// Method that returns the family font name according to the file name of the font using a private Font collection
        /// </summary>
        /// <param name="filename">Font file name</param>
        /// <param name="familyFontXML">Family name of the font assigned to the XML</param>
        /// <returns>Family name of the font asigned to the XML</returns>
        private static string GetFontNameFromFile(string filename, string familyFontXML)
        {
            PrivateFontCollection fonts = new PrivateFontCollection();

            fonts.AddFontFile(filename);

            foreach (System.Drawing.FontFamily ffamily in fonts.Families)
            {
                if (ffamily.Name == familyFontXML)
                    return ffamily.Name;
            }

            return string.Empty;
        }

        /// <summary>
        /// Method to search for the name of the font to font family
        /// </summary>
        /// <param name="familyName">Family Name</param>
        /// <returns>Font family name</returns>
        private static string GetFontFamilyNameFromFamily(string familyName)
        {
            System.Drawing.FontFamily family = new System.Drawing.FontFamily(familyName);

            return family.GetName(0);
        }

        /// <summary>
        /// Method that searches for a specific font according to your styles
        /// </summary>
        /// <param name="familyName">Font Family Name</param>
        /// <param name="style">Font Family Style</param>
        /// <returns>Font Path</returns>
        public string GetFuente(string familyName, FontStyle style)
        {
            string path = string.Empty;
            List<string> familiasLetra = new List<string>();
            try
            {
                string fontspath = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                System.Windows.Media.FontFamily wpfFamily = new System.Windows.Media.FontFamily(familyName);

                string familyFontXML = GetFontFamilyNameFromFamily(familyName);
                // Iteration of font files to locate and find the family to which it belongs
                // font type styles, then return the path in case of having an exact match of the file.
                foreach (string file in Directory.GetFiles(fontspath))
                {
                    path = GetFontFile(familyName, style, file, familyFontXML);
                    if (!string.IsNullOrEmpty(path))
                        return path;
                }

                if (string.IsNullOrEmpty(path))
                {
                    fontspath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    fontspath += "\\Microsoft\\Windows\\Fonts";

                    foreach (string file in Directory.GetFiles(fontspath))
                    {
                        path = GetFontFile(familyName, style, file, familyFontXML);
                        if (!string.IsNullOrEmpty(path))
                            return path;
                    }
                }

            }
            catch (Exception)
            {
                return string.Empty;
            }

            return path;
        }
        #endregion methods_GetFontName

        #region methods_GetFontFile
        /// <summary>
        /// Method that performs the search on a font file until finding its exact file
        /// </summary>
        /// <param name="familyName">Family name of the XML font</param>
        /// <param name="style">Assigned font style</param>
        /// <param name="file">Font file</param>
        /// <param name="familyFontXML">Family name of the font (only used in the case the TTF file or contains ttf)</param>
        /// <returns>Font Path</returns>
        private string GetFontFile(string familyName, FontStyle style, string file, string familyFontXML)
        {
            if (!string.IsNullOrEmpty(file))
            {
                string ext = Path.GetExtension(file);
                string fileName = Path.GetFileName(file);

                if (!string.IsNullOrEmpty(ext))
                {
                    if (ext.ToLower() == ".ttf" || ext.ToLower() == ".ttc")
                    {
                        string familyFont = GetFontNameFromFile(file, familyFontXML);
                        if (familyFontXML == familyFont)
                        {
                            GlyphTypeface glyph = new GlyphTypeface(new Uri(file));

                            if (style == FontStyle.boldItalic)
                            {
                                if (glyph.Style.Equals(System.Windows.FontStyles.Italic) &&
                                    glyph.Weight.Equals(System.Windows.FontWeights.Bold))
                                {
                                    return file;
                                }
                            }
                            else if (style == FontStyle.bold)
                            {
                                if (glyph.Weight.Equals(System.Windows.FontWeights.Bold) &&
                                    glyph.Style.Equals(System.Windows.FontStyles.Normal))
                                {
                                    return file;
                                }
                            }
                            else if (style == FontStyle.italic)
                            {
                                if (glyph.Style.Equals(System.Windows.FontStyles.Italic) &&
                                    !glyph.Weight.Equals(System.Windows.FontWeights.Bold))
                                {
                                    return file;
                                }
                            }
                            else if (style == FontStyle.normal)
                            {
                                if (glyph.Style.Equals(System.Windows.FontStyles.Normal) &&
                                    !glyph.Weight.Equals(System.Windows.FontWeights.Bold))
                                {
                                    return file;
                                }
                            }
                        }
                    }
                }
            }
            return string.Empty;
        }
        #endregion methods_GetFontFile

        #endregion additionalMethod
    }
}
