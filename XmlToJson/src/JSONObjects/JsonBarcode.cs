/*
 * Converts one parsed XML barcode format into a barcode object node for JSON output, or into null
 * when the format is not marked for printing. A constructor stores the id and the optional alias
 * list, then runs GetObject. GetObject fills the common fields through the base class and sets
 * defaults and sizes. It then hands the node to SpecialParametersBySymbology, which sends it to
 * one handler per symbology family. The handlers override the symbology code, the options and the
 * input and output modes. Measurements go through x_dimension, which GetObject must compute before
 * any CalculateBasedBarWidth call.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using XmlToJson.JSONNodeDefinition;
using XmlToJson.Utilities;
using XmlToJson.XMLClasses;

namespace XmlToJson.JSONObjects
{
    public class JsonBarcode : AbstractJsonNodeElement
    {
        /// <summary>
        /// Public properties without [JsonIgnore] are written by Newtonsoft.Json when this object
        /// is serialized; jo holds the node built by GetObject.
        /// </summary>
        public ObjectNodeElement jo { get; set; }
        public StringNodeElement js { get; set; }
        public AliasNodeElement ja { get; set; }
        public FontNodeElement jf { get; set; }
        public IncludeNodeElement jInclude { get; set; }

        /// <summary>
        /// The members marked [JsonIgnore] below stay out of the JSON output.
        /// </summary>
        [JsonIgnore]
        public List<String> listIdAlias { get; set; }
        [JsonIgnore]
        public List<AliasNodeElement> listAliases { get; set; }
        [JsonIgnore]
        public List<StringNodeElement> listStringVar { get; set; }
        [JsonIgnore]
        private Boolean hasNameDays { get; set; }

        /// <summary>
        /// Stored by both constructors; nothing in the code shown reads it.
        /// </summary>
        [JsonIgnore]
        protected String id = String.Empty;
        private Double barWidth;
        private double factor;
        /// <summary>
        /// Half of the module size taken from the XML, set in GetObject before it is scaled by 1000
        /// into barcode_Scale1000.
        /// </summary>
        private double magnification;
        /// <summary>
        /// Width of one module in the XML's length units at the given resolution: 0.14 scaled by
        /// 180/resolution and by the module size. CalculateBasedBarWidth divides by it, so it must
        /// be set before that method runs.
        /// </summary>
        private double x_dimension;

        /// <summary>
        /// Builds the node without an alias list, so barcode_IdxString is never set on this path.
        /// </summary>
        public JsonBarcode(String id, XMLFormat objXML, String type, XMLConfig objConfig, Json j)
            : base(j)
        {
            try
            {
                this.id = id;
                hasNameDays = false;
                jo = new ObjectNodeElement();
                js = new StringNodeElement();
                this.j = j;

                jo = GetObject(objXML, jo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies the alias ids from the text element before calling GetObject, because GetObject
        /// scans listIdAlias to pick barcode_IdxString.
        /// </summary>
        public JsonBarcode(String id, XMLFormat objXML, String type, XMLConfig objConfig, Json j, JsonText jtext)
            : base(j)
        {
            try
            {
                hasNameDays = false;
                this.id = id;
                jo = new ObjectNodeElement();
                js = new StringNodeElement();
                this.j = j;
                listIdAlias = jtext.listIdAlias;

                jo = GetObject(objXML, jo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null unless IMPRIMIR equals "yes" in any letter case. A printable format with no
        /// SIMBOLOGIA gets only the base fields, the type and the index defaults.
        /// </summary>
        public override ObjectNodeElement GetObject(XMLFormat objXML, ObjectNodeElement jo)
        {
            if (!String.IsNullOrEmpty(objXML.IMPRIMIR) && objXML.IMPRIMIR.ToLower() == "yes")
            {
                jo = base.GetObject(objXML, jo);
                try
                {
                    jo.type = "barcode";
                    jo.barcode_IdxPrimary = -1;
                    jo.barcode_IdxUserText = -1;
                    jo.barcode_Option1 = null;
                    // The same XML resolution goes to both X and Y.
                    jo.barcode_originalResolution_X = Convert.ToInt32(objXML.resolution);
                    jo.barcode_originalResolution_Y = Convert.ToInt32(objXML.resolution);

                    // When several aliases start with "_B", the last one in the list wins.
                    if (listIdAlias != null)
                    {
                        foreach (String alias in listIdAlias)
                        {
                            if (alias.StartsWith("_B"))
                                jo.barcode_IdxString = alias;
                        }
                    }

                    if (objXML.SIMBOLOGIA != null)
                    {
                        // These are defaults: the family handlers and the WIZARD_GS1 check in
                        // SpecialParametersBySymbology may overwrite the input and output modes.
                        jo.barcode_Symbology = Utils.getInteger(objXML.SIMBOLOGIA);
                        jo.barcode_InputMode = 1;
                        jo.barcode_OutputOptions = 0;

                        int mag = Utils.getInteger(objXML.MAGNIFICACION);
                        // A non-empty CODE2D_MODULE replaces MAGNIFICACION as the module size.
                        mag = String.IsNullOrEmpty(objXML.CODE2D_MODULE) ? mag : Utils.getInteger(objXML.CODE2D_MODULE);

                        magnification = mag / 2d;

                        // Example: resolution 300 and mag 2 give a factor of 0.6, so x_dimension =
                        // 0.14 × 0.6 × 2 = 0.168.
                        float factor = 180f / objXML.resolution;
                        x_dimension = 0.14;
                        x_dimension *= factor;
                        x_dimension *= mag;

                        int rat = String.IsNullOrEmpty(objXML.RATIO) ? 3 : Utils.getInteger(objXML.RATIO);

                        // Example: mag 4 gives magnification 2.0, and barcode_Scale1000 becomes
                        // 2000.
                        jo.barcode_Scale1000 = (int)(magnification * 1000);
                        // Height and quiet zone become counts of modules, truncated to int. With
                        // x_dimension 0.168, an ALTURA_CODBAR of 16.8 gives 100. An empty value
                        // leaves the field null.
                        jo.barcode_Height = String.IsNullOrEmpty(objXML.ALTURA_CODBAR) ? null : (int)CalculateBasedBarWidth(objXML.ALTURA_CODBAR);
                        jo.barcode_WhitespaceWidth = String.IsNullOrEmpty(objXML.QUIET_ZONE) ? null : (int)CalculateBasedBarWidth(objXML.QUIET_ZONE);
                        // POSTEX_CODBAR "0" turns text off, any other non-empty value turns it on,
                        // and empty leaves it null.
                        jo.barcode_TextShow = String.IsNullOrEmpty(objXML.POSTEX_CODBAR) ? null : (objXML.POSTEX_CODBAR.Equals("0") ? 0 : 1);

                        jo = SpecialParametersBySymbology(jo.barcode_Symbology.Value, objXML, jo);
                    }
                }
                catch
                {
                    throw;
                }
            }
            else
                return null;

            return jo;
        }

        /// <summary>
        /// Converts a length from the XML into a count of modules by dividing by x_dimension, using
        /// the value GetObject set for this object. Returns 0 for null or empty input.
        /// </summary>
        private double CalculateBasedBarWidth(String value)
        {
            double dimension = 0;
            if (!String.IsNullOrEmpty(value))
            {
                dimension = Utils.getDouble(value) / x_dimension;
            }
            return dimension;
        }

        /// <summary>
        /// Sends the node to one handler per symbology group. Symbologies in no group keep the
        /// defaults from GetObject. The WIZARD_GS1 check runs after every branch, so a true value
        /// always ends with output 512 and input mode 2, even for groups that set other modes.
        /// </summary>
        private ObjectNodeElement SpecialParametersBySymbology(int simbologia, XMLFormat objXML, ObjectNodeElement jo)
        {
            if (simbologia == (int)Utils.Symbology.Itf14)//(13)
            {
                jo = BarcodesITF14(simbologia, objXML, jo);
            }
            else if (simbologia == (int)Utils.Symbology.Ean13 ||
                     simbologia == (int)Utils.Symbology.Ean13_5 ||
                     simbologia == (int)Utils.Symbology.Ean8 ||
                     simbologia == (int)Utils.Symbology.UccEan128 ||
                     simbologia == (int)Utils.Symbology.GS1DataBarExpandedStacked)
            {
                jo = BarCodesGS1(simbologia, objXML, jo);
            }
            else if (simbologia == (int)Utils.Symbology.Code39 ||
                     simbologia == (int)Utils.Symbology.UpcA ||
                     simbologia == (int)Utils.Symbology.UpcE)
            {
                jo = BarCodes1D(simbologia, objXML, jo);
            }
            else if (simbologia == (int)Utils.Symbology.AztecCode ||
                     simbologia == (int)Utils.Symbology.DataMatrix ||
                     simbologia == (int)Utils.Symbology.CompactPdf417 ||
                     simbologia == (int)Utils.Symbology.MacroPdf417 ||
                     simbologia == (int)Utils.Symbology.MicroPdf417 ||
                     simbologia == (int)Utils.Symbology.Pdf417 ||
                     simbologia == (int)Utils.Symbology.MicroQRCode||
                     simbologia == (int)Utils.Symbology.QRCode)
            {
                jo = BarCodes2D(simbologia, objXML, jo);
            }
            else if (simbologia == (int)Utils.Symbology.GS1DataBarExpanded ||
                     simbologia == (int)Utils.Symbology.GS1DataBarExpandedCCA ||
                     simbologia == (int)Utils.Symbology.GS1DataBarExpandedCCB ||
                     simbologia == (int)Utils.Symbology.GS1DataBarExpandedStackedCCA ||
                     simbologia == (int)Utils.Symbology.GS1DataBarExpandedStackedCCB ||
                     simbologia == (int)Utils.Symbology.GS1128CCA ||
                     simbologia == (int)Utils.Symbology.GS1128CCB ||
                     simbologia == (int)Utils.Symbology.GS1128CCC)
            {
                jo = BarCodesGS1NotVariable(simbologia, objXML, jo);
            }
            // Convert.ToBoolean accepts only "true" or "false" (any case), so any other non-empty
            // WIZARD_GS1 value throws a FormatException.
            if (!String.IsNullOrEmpty(objXML.WIZARD_GS1) && Convert.ToBoolean(objXML.WIZARD_GS1.ToLower()))
            {
                jo.barcode_OutputOptions = 512;
                jo.barcode_InputMode = 2;
            }
            return jo;
        }

        /// <summary>
        /// Bearer style "0" turns the symbology into plain Interleaved 2 of 5 with no border. Any
        /// other style, including a missing or unknown one that maps to null, takes its border
        /// width from BEARERBAR_WIDTH.
        /// </summary>
        private ObjectNodeElement BarcodesITF14(int simbologia, XMLFormat objXML, ObjectNodeElement jo)
        {
            jo.barcode_OutputOptions = GetOutputOptions(objXML.BEARERBAR_STYLE);
            if (jo.barcode_OutputOptions == 0)
            {
                jo.barcode_Symbology = (int)Utils.Symbology.Interleaved2of5;
                jo.barcode_BorderWidth = 0;
                jo.barcode_OutputOptions = 0;
            }
            else
            {
                jo.barcode_BorderWidth = String.IsNullOrEmpty(objXML.BEARERBAR_WIDTH) ? null : (int)CalculateBasedBarWidth(objXML.BEARERBAR_WIDTH);
                // Takes the border out of the quiet zone, so the total stays the same: whitespace
                // 20 and border 5 give 15. If either is null, the nullable subtraction gives null.
                jo.barcode_WhitespaceWidth = jo.barcode_WhitespaceWidth - jo.barcode_BorderWidth;
            }
            return jo;
        }

        /// <summary>
        /// SEGMENTS_PER_ROW is copied to Option3 for every symbology in this group.
        /// </summary>
        private ObjectNodeElement BarCodesGS1(int simbologia, XMLFormat objXML, ObjectNodeElement jo)
        {
            jo.barcode_Option3 = String.IsNullOrEmpty(objXML.SEGMENTS_PER_ROW) ? null : Utils.getInteger(objXML.SEGMENTS_PER_ROW);
            // GS1 data is assumed when the wizard flag is true or the fixed text holds a "("
            // (parenthesised application identifiers). The mode is then Option1 = 2, and
            // UCC/EAN-128 gets its own code.
            if ((!String.IsNullOrEmpty(objXML.WIZARD_GS1) && Convert.ToBoolean(objXML.WIZARD_GS1.ToLower())) || (objXML.TEXTO_FIJO.Contains("(")))
            {
                jo.barcode_Option1 = 2;
                switch (simbologia)
                {
                    case (int)Utils.Symbology.UccEan128:
                        jo.barcode_Symbology = -16;
                        break;
                }
            }
            else
            {
                switch (simbologia)
                {
                    // Outside GS1 mode, EAN-13 with a 5-digit add-on is encoded as plain EAN-13,
                    // and UCC/EAN-128 gets a different code from the GS1 branch.
                    case (int)Utils.Symbology.Ean13_5:
                        jo.barcode_Symbology = (int)Utils.Symbology.Ean13;
                        break;
                    case (int)Utils.Symbology.UccEan128:
                        jo.barcode_Symbology = -20;
                        break;
                }
            }

            return jo;
        }

        /// <summary>
        /// A CHECK_DIGIT of "yes" (any case) sets Option2 for Code 39 and picks one of two
        /// symbology codes for UPC-A and UPC-E. Each UPC type always gets its code replaced.
        /// </summary>
        private ObjectNodeElement BarCodes1D(int simbologia, XMLFormat objXML, ObjectNodeElement jo)
        {
            switch (simbologia)
            {
                case (int)Utils.Symbology.Code39:
                    if (!String.IsNullOrEmpty(objXML.CHECK_DIGIT) && objXML.CHECK_DIGIT.ToLower() == "yes")
                    {
                        jo.barcode_Option2 = 1;
                    }
                    break;
                case (int)Utils.Symbology.UpcA:
                    if (!String.IsNullOrEmpty(objXML.CHECK_DIGIT) && objXML.CHECK_DIGIT.ToLower() == "yes")
                    {
                        jo.barcode_Symbology = -35;
                    }
                    else
                    {
                        jo.barcode_Symbology = -34;
                    }
                    break;
                case (int)Utils.Symbology.UpcE:
                    if (!String.IsNullOrEmpty(objXML.CHECK_DIGIT) && objXML.CHECK_DIGIT.ToLower() == "yes")
                    {
                        jo.barcode_Symbology = -38;
                    }
                    else
                    {
                        jo.barcode_Symbology = -37;
                    }
                    break;
            }
           
            return jo;
        }

        private ObjectNodeElement BarCodes2D(int simbologia, XMLFormat objXML, ObjectNodeElement jo)
        {
            // An empty CODE2D_ENCODING keeps the input mode already set, which is 1 from
            // GetObject.
            jo.barcode_InputMode = String.IsNullOrEmpty(objXML.CODE2D_ENCODING) ? jo.barcode_InputMode : Utils.getInteger(QREncoding.ParseQREncoding(objXML.CODE2D_ENCODING));
            jo.barcode_Option1 = String.IsNullOrEmpty(objXML.CODE2D_ERRORLVL) ? null : QRCodeErrorCorrectionLevel.ParseErrorLevel(objXML.CODE2D_ERRORLVL);
            // When rows or columns are empty, the key becomes "x" or a partial key, which
            // Get2DMeasure maps to its default of 1.
            jo.barcode_Option2 = Get2DMeasure(objXML.CODE2D_ROWS, objXML.CODE2D_COLS);

            // Only DataMatrix and QR Code honour the wizard flag here, but a "(" in the fixed text
            // puts any 2D symbology into GS1 mode. Either case skips the PDF417 handling below.
            if (((simbologia == (int)Utils.Symbology.DataMatrix || simbologia == (int)Utils.Symbology.QRCode) && !String.IsNullOrEmpty(objXML.WIZARD_GS1) && Convert.ToBoolean(objXML.WIZARD_GS1.ToLower())) || (objXML.TEXTO_FIJO.Contains("(")))
            {
                jo.barcode_OutputOptions = 512;
                jo.barcode_InputMode = 2;
            }
            else
            {
                switch (simbologia)
                {
                    case (int)Utils.Symbology.CompactPdf417:
                    case (int)Utils.Symbology.MacroPdf417:
                    case (int)Utils.Symbology.MicroPdf417:
                    case (int)Utils.Symbology.Pdf417:
                            // Only Compact and Macro PDF417 get new codes; Micro PDF417 and PDF417
                            // keep the symbology from SIMBOLOGIA.
                            switch (simbologia)
                            {
                                case (int)Utils.Symbology.CompactPdf417:
                                    jo.barcode_Symbology = -56;
                                    break;
                                case (int)Utils.Symbology.MacroPdf417:
                                    jo.barcode_Symbology = -55;
                                    break;
                        }
                        if (!String.IsNullOrEmpty(objXML.ALTURA_CODBAR) && !String.IsNullOrEmpty(objXML.RATIO))
                        {
                            // Both values are divided by x_dimension, so it cancels: the height is
                            // ALTURA_CODBAR / RATIO, truncated. For example, 10 / 0.5 gives 20.
                            jo.barcode_Height = (int)(CalculateBasedBarWidth(objXML.ALTURA_CODBAR) / CalculateBasedBarWidth(objXML.RATIO));
                        }
                        break;
                }
            }
            // DataMatrix runs last and overwrites the options set above. If rows or columns are
            // missing, Option2 here is 0 rather than the default of 1 from Get2DMeasure.
            if (simbologia == (int)Utils.Symbology.DataMatrix)
            {
                jo.barcode_Option1 = 0;
                jo.barcode_Option2 = String.IsNullOrEmpty(objXML.CODE2D_ROWS) || String.IsNullOrEmpty(objXML.CODE2D_COLS) ? 0 : Get2DMeasure(objXML.CODE2D_ROWS, objXML.CODE2D_COLS);
                jo.barcode_Option3 = 100;                
            }

            return jo;
        }

        /// <summary>
        /// GS1 DataBar Expanded and GS1-128 composite types always use GS1 output 512 and input
        /// mode 2. Each gets a family code, and Option1 is 1, 2 or 3 following the CCA, CCB or CCC
        /// suffix of its name.
        /// </summary>
        private ObjectNodeElement BarCodesGS1NotVariable(int simbologia, XMLFormat objXML, ObjectNodeElement jo)
        {
            jo.barcode_OutputOptions = 512;
            jo.barcode_InputMode = 2;

            switch (simbologia)
            {
                case (int)Utils.Symbology.GS1DataBarExpanded:
                    jo.barcode_Symbology = -31;
                    break;
                case (int)Utils.Symbology.GS1DataBarExpandedCCA:
                    jo.barcode_Symbology = -134;
                    jo.barcode_Option1 = 1;
                    break;
                case (int)Utils.Symbology.GS1DataBarExpandedCCB:
                    jo.barcode_Symbology = -134;
                    jo.barcode_Option1 = 2;
                    break;
                case (int)Utils.Symbology.GS1DataBarExpandedStackedCCA:
                    jo.barcode_Symbology = -139;
                    jo.barcode_Option1 = 1;
                    break;
                case (int)Utils.Symbology.GS1DataBarExpandedStackedCCB:
                    jo.barcode_Symbology = -139;
                    jo.barcode_Option1 = 2;
                    break;
                case (int)Utils.Symbology.GS1128CCA:
                    jo.barcode_Symbology = -131;
                    jo.barcode_Option1 = 1;
                    break;
                case (int)Utils.Symbology.GS1128CCB:
                    jo.barcode_Symbology = -131;
                    jo.barcode_Option1 = 2;
                    break;
                case (int)Utils.Symbology.GS1128CCC:
                    jo.barcode_Symbology = -131;
                    jo.barcode_Option1 = 3;
                    break;
            }
            return jo;
        }

        /// <summary>
        /// Maps the bearer-bar style: "2"→2, "1"→4, "0"→0, anything else (null included)→null. For
        /// "0" it also zeroes the border on the instance's jo property, which may not be the node
        /// object passed through the handlers; BarcodesITF14 then zeroes the border on the node as
        /// well.
        /// </summary>
        private int? GetOutputOptions(String option)
        {
            if (option == "0")
            {
                jo.barcode_BorderWidth = 0;
            }
            switch (option)
            {
                case "2":
                    return 2;
                case "1":
                    return 4;
                case "0":
                    return 0;
            }
            return null;
        }
        /// <summary>
        /// Looks up a DataMatrix size index by the key "rowsxcols". Square sizes 10×10 to 144×144
        /// map to 1–24 in ascending order, and the six rectangular sizes map to 25–30; "16x36"
        /// gives 29. Any key not in the table, including reversed rectangles such as "18x8",
        /// returns 1.
        /// </summary>
        public int Get2DMeasure(String row, String col)
        {
            int measure2D = 1;
            switch (row + "x" + col)
            {
                case "10x10":
                    measure2D = 1;
                    break;
                case "12x12":
                    measure2D = 2;
                    break;
                case "14x14":
                    measure2D = 3;
                    break;
                case "16x16":
                    measure2D = 4;
                    break;
                case "18x18":
                    measure2D = 5;
                    break;
                case "20x20":
                    measure2D = 6;
                    break;
                case "22x22":
                    measure2D = 7;
                    break;
                case "24x24":
                    measure2D = 8;
                    break;
                case "26x26":
                    measure2D = 9;
                    break;
                case "32x32":
                    measure2D = 10;
                    break;
                case "36x36":
                    measure2D = 11;
                    break;
                case "40x40":
                    measure2D = 12;
                    break;
                case "44x44":
                    measure2D = 13;
                    break;
                case "48x48":
                    measure2D = 14;
                    break;
                case "52x52":
                    measure2D = 15;
                    break;
                case "64x64":
                    measure2D = 16;
                    break;
                case "72x72":
                    measure2D = 17;
                    break;
                case "80x80":
                    measure2D = 18;
                    break;
                case "88x88":
                    measure2D = 19;
                    break;
                case "96x96":
                    measure2D = 20;
                    break;
                case "104x104":
                    measure2D = 21;
                    break;
                case "120x120":
                    measure2D = 22;
                    break;
                case "132x132":
                    measure2D = 23;
                    break;
                case "144x144":
                    measure2D = 24;
                    break;
                case "8x18":
                    measure2D = 25;
                    break;
                case "8x32":
                    measure2D = 26;
                    break;
                case "12x26":
                    measure2D = 27;
                    break;
                case "12x36":
                    measure2D = 28;
                    break;
                case "16x36":
                    measure2D = 29;
                    break;
                case "16x48":
                    measure2D = 30;
                    break;
            }
            return measure2D;
        }
    }
}
