/*
 * Builds the printer-configuration XML text that goes with a saved label format, and passes the
 * objects on to SaveLabel_ver to save the label itself. A single lazily created instance holds a
 * ctrlPrincipal reference. SaveObjectHR sets that reference before calling SaveUbcObjectHR_ver,
 * which uses it to convert decimal separators and to read the format's TJX horizontal resolution.
 * SaveUbcObjectHR_ver chooses model codes by matching the machine name, then appends fixed and
 * machine-derived nodes under CONFIGURACION/MODELO and returns the XML through cfg. Along the way
 * it writes default speed, delay and (for multihead) height values back into the Printer it
 * receives. The string constants are the element names of the label file format, and
 * GetColorHRItensidad formats a color with its intensity values.
 */
using System;
using System.Collections.Generic;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using log4net;

using System.Linq;



namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    public partial class LecturaEscrituraHRUBF_V1 : ILecturaEscrituraHRUBF
    {
        /// <summary>
        /// Set by SaveObjectHR before any configuration work; SaveUbcObjectHR_ver dereferences it
        /// unconditionally when writing ALTURATOTAL, so calling that method with ctrl still null
        /// ends in its catch block and a false result.
        /// </summary>
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl { get; set; }

        /// <summary>
        /// Element names of the original label file format, keyed by field property; several groups
        /// below (barcode, counter, multiline, GS1) share prefixes so related settings stay
        /// together in the file.
        /// </summary>
        private const string Anchura = "LABEL_WIDTH";
        private const string Altura = "LABEL_HEIGHT";
        private const string Version = "VERSION";
        private const string Machine_Type = "MACHINE_TYPE";
        private const string ClaseCampo = "CLASE_CAMPO";
        private const string TipoCampo = "TIPO_CAMPO";
        private const string Imprimir = "IMPRIMIR";
        private const string PosicionX = "POSICION_X";
        private const string PosicionY = "POSICION_Y";
        private const string PosicionXFinal = "POSICION_XFinal";
        private const string PosicionYFinal = "POSICION_YFinal";
        private const string Alineacion = "ALINEACION";
        private const string EsDeExternalDatasource = "VALUEOFDATASOURCE";
        private const string Direccion = "DIRECCION";
        private const string Color = "COLOR";
        private const string Rutapictograma = "RUTAPICTOGRAMA";
        private const string Espictograma = "ESPICTOGRAMA";
        private const string Fuente = "FUENTE";
        private const string Font_file = "FONT_FILE";
        private const string Tamaño = "TAMANO";
        private const string Negrita = "NEGRITA";
        private const string Cursiva = "CURSIVA";
        private const string Subrayado = "SUBRAYADO";
        private const string Inverso = "INVERSO";
        private const string Texto = "TEXTO_FIJO";
        private const string RatioAlto = "TAMANO_ALTURA";
        private const string RatioAncho = "TAMANO_ANCHURA";
        private const string RecortarBitmapX = "TRIM_BITMAPX";
        private const string RecortarBitmapY = "TRIM_BITMAPY";
        private const string TextoVinculado = "TEXTO_VINCULADO";
        private const string Multilinea_Origen = "MULTILINEA_ORIGEN";
        private const string Multilinea = "MULTILINEA";
        private const string AlineacionTexto = "ALINEACION_TEXTO";
        private const string Multilinea_Alto = "MULTILINEA_ALTO";
        private const string Multilinea_AutoSize = "MULTILINEA_AUTOSIZE";
        private const string Multilinea_Ancho = "MULTILINEA_ANCHO";
        private const string Multilinea_Imagen = "IMAGE_MULTILINE";
        private const string NombreVariable = "NOMBRE_VARIABLE";
        private const string Dic128CheckDigits = "CHECK_DIGIT_GS1_128";
        private const string NombreOffsetCaducidadExterna = "NAME_EXTERNAL_OFFSET";
        private const string NombreIniciocontadorDatasourceExterna = "NAME_EXTERNAL_COUNTER";
        private const string PreguntarValorVariableAlImprimir = "AUTO_PROMPT";
        private const string FormatoFecha = "FORMATO_FECHA";
        private const string IdiomaFecha = "IDIOMA_FECHA";
        private const string CaducidadPeriodo = "OFFSET";
        private const string CaducidadUnidades = "FECHA_CADUCIDAD";
        private const string CounterValor = "VALOR_CONTADOR";
        private const string CounterSalto = "SALTO_CONTADOR";
        private const string CounterIncremento = "INCREMENTO";
        private const string CounterMinDigitos = "MIN_DIGITOS";
        private const string CounterFormat = "COUNTER_FORMAT";
        private const string CounterValorFinal = "FIN_CONTADOR";
        private const string CounterValorInicial = "REINICIO_CONTADOR";
        private const string GS1DiccionarioMaster = "DICMASTER";
        private const string GS1DiccionarioObjetos = "DICOBJETOS";
        private const string GS1Formula = "FORMULA_GS1";
        private const string BarcodeSymbology = "SIMBOLOGIA";
        private const string BarcodeBarWidth = "MAGNIFICACION";
        private const string BarcodeRatio = "RATIO";
        private const string BarcodeBarHeight = "ALTURA_CODBAR";
        private const string BarcodeReadablePosition = "POSTEX_CODBAR";
        private const string BarcodeCheckDigit = "CHECK_DIGIT";
        private const string BarcodeBarAdjust = "BAR_WIDTH_ADJUST";
        private const string BarcodeBearerBarStyle = "BEARERBAR_STYLE";
        private const string BarcodeBearerBarWidth = "BEARERBAR_WIDTH";
        private const string BarcodeQuietZone = "QUIET_ZONE";
        private const string Barcode2DRows = "CODE2D_ROWS";
        private const string Barcode2Dcolumns = "CODE2D_COLS";
        private const string Barcode2DModule = "CODE2D_MODULE";
        private const string Barcode2DEncoding = "CODE2D_ENCODING";
        private const string Barcode2DErrorLevel = "CODE2D_ERRORLVL";
        private const string BarcodeCodePage = "CODEPAGE";
        private const string BarcodeType = "TIPOBARCODE";
        private const string BarcodeEanSupplyType = "SUPPLYTYPE";
        private const string BarcodeEanSupplyCode = "SUPPLYCODE";
        private const string Voice_pick_Variables = "VOICE_PICK_VARIABLES";
        private const string Voice_Pick_Estado_Variables = "VOICE_PICK_VARIABLES_STATUS";
        private const string StartStopChar = "START_STOP_CHARS";
        /// <summary>
        /// Same tag text as Barcode2DRows and Barcode2Dcolumns above, so both constant pairs read
        /// and write the same CODE2D_ROWS and CODE2D_COLS elements.
        /// </summary>
        private const string BarcodeCode2D_Rows = "CODE2D_ROWS";
        private const string BarcodeCode2D_Cols = "CODE2D_COLS";
        private const string BarcodeISBNSupplement = "SUPPLEMENT_ISBN";
        private const string BarcodeISBNSupplementCode = "SUPPLEMENT_ISBN_CODE";
        private const string BarcodeISBNText = "TEXT_ISBN";
        private const string BarcodeISBNMargin = "MARGIN_ISBN";
        /// <summary>
        /// Besides line length, this tag also carries the format width in the configuration written
        /// by SaveUbcObjectHR_ver.
        /// </summary>
        private const string LineLength = "LONGITUD";
        private const string LineWidth = "GROSOR";
        private const string FrameHeight = "ALTURA_BOX";
        private const string NombreGrafico = "NOMBRE_GRAFICO";
        private const string ImagenMultilinea = "MULTILINE_IMAGE";
        private const string Redimensionada = "REDIMENSIONADA";
        private const string MetodoConversion = "CONVERSION";
        private const string ImagenVariable = "IMAGE_VARIABLE";
        private const string Codigo_TextRich = "CODIGO_TEXTRICH";
        private const string Codigo_TextRich_umbral = "TEXTRICH_UMBRAL";
        private const string NombreFormula = "NOMBRE_FORMULA";
        private const string NombreBarcode = "NOMBRE_BARCODE";
        
        /// DESDE LA VERSION 2.3 DE UBF SE CAMBIA TODA LA NOMENCLATURA DE LAS ETIQUETAS. TODAS LAS QUE NO SEAN ETIQUETAS EXCLUSIVAS DE LA VERSION 1.0
        private const string v2Anchura = "LABEL_WIDTH";
        /// <summary>
        /// LABEL_WIDTH, LABEL_HEIGHT, VERSION, CLASE_CAMPO, TIPO_CAMPO, IMPRIMIR, POSICION_X/Y,
        /// ALINEACION, DIRECCION, MACHINE_TYPE, COLOR and COUNTER_FORMAT keep the same text as the
        /// older names, so those elements are identical in both nomenclatures.
        /// </summary>
        private const string v2Altura = "LABEL_HEIGHT";
        private const string v2Version = "VERSION";

        private const string v2ClaseCampo = "CLASE_CAMPO";  
        private const string v2TipoCampo = "TIPO_CAMPO";
        private const string v2Imprimir = "IMPRIMIR";
        private const string v2PosicionX = "POSICION_X";
        private const string v2PosicionY = "POSICION_Y";
        private const string vAnclaX = "ANCLA_X";
        private const string vAnclaY = "ANCLA_Y";
        private const string v2Alineacion = "ALINEACION";
        private const string v2Direccion = "DIRECCION";
        private const string v2Machine_Type = "MACHINE_TYPE";
        private const string v2Color = "COLOR";  
        private const string v2Fuente = "FONT_NAME";
        private const string v2Tamaño = "FONT_SIZE";
        private const string v2Negrita = "FONT_BOLD";
        private const string v2Cursiva = "FONT_ITALIC";
        private const string v2Subrayado = "FONT_UNDER";
        private const string v2Inverso = "FIELD_INVERTED";
        private const string v2Texto = "TEXT";  
        private const string v2NombreVariable = "VAR_NAME";
        private const string v2FormatoFecha = "DATE_FORMAT";
        private const string v2IdiomaFecha = "DATE_LANG";
        private const string v2CaducidadPeriodo ="DATE_OFFSET";
        private const string v2CaducidadUnidades = "DATE_OFFSET_UNIT";
        private const string v2CounterValor = "COUNTER_VALUE";
        private const string v2CounterSalto = "COUNTER_STEP";
        private const string v2CounterIncremento = "COUNTER_DIRECTION";
        private const string v2CounterMinDigitos = "COUNTER_DIGITS";
        private const string v2CounterFormat = "COUNTER_FORMAT";
        private const string v2CounterValorFinal ="COUNTER_END";
        private const string v2CounterValorInicial = "COUNTER_START";
        private const string v2CounterStepEvery = "COUNTER_STEP_EVERY";
        private const string v2BarcodeSymbology = "BARCODE_SIMBOLOGY";
        private const string v2BarcodeBarWidth = "BARCODE_BAR_WIDTH";
        private const string v2BarcodeRatio = "BARCODE_RATIO";
        private const string v2BarcodeBarHeight = "BARCODE_BAR_HEIGHT";
        private const string v2BarcodeReadablePosition = "BARCODE_READABLE_POSITION";
        private const string v2BarcodeCheckDigit = "BARCODE_ADD_CHECK_DIGIT";
        private const string v2BarcodeBarAdjust = "BARCODE_BAR_WIDTH_ADJUST";
        private const string v2BarcodeBearerBarStyle = "BARCODE_BEARERBAR_STYLE";
        private const string v2BarcodeBearerBarWidth = "BARCODE_BEARERBAR_WIDTH";
        private const string v2BarcodeQuietZone = "BARCODE_QUIET_ZONE";
        private const string v2Barcode2DRows = "BARCODE_2D_ROWS";
        private const string v2Barcode2Dcolumns = "BARCODE_2D_COLS";
        private const string v2Barcode2DModule = "BARCODE_2D_MODULE";
        private const string v2Barcode2DEncoding = "BARCODE_2D_ENCODING";
        private const string v2Barcode2DErrorLevel = "BARCODE_2D_ERRORLVL";
        private const string v2BarcodeCodePage = "BARCODE2D_CODEPAGE";
        private const string v2WizardGS1 = "WIZARD_GS1";
        private const string v2Segments_Per_Row = "SEGMENTS_PER_ROW";
        private const string v2LineLength = "LINE_LENGHT";
        private const string v2LineWidth = "LINE_WIDTH";
        private const string v2FrameHeight = "FRAME_HEIGHT";
        private const string v2NombreGrafico = "BITMAP_PATH";
        private const string WIDTHOBJECT = "WIDTH";
        private const string HEIGHTOBJECT = "HEIGHT";
        
        
        /// <summary>
        /// Tags for text objects stored as a fixed image and for images composed of several
        /// objects.
        /// </summary>
        private const string OBJETODETEXTOENIMAGENFIJA = "OBJECT_AS_IMAGE";
        private const string IMAGENDEOBJETOS = "IMAGE_WITH_OBJETS";

        private const string datos_grafico = "DATOS_GRAFICO";
        /// <summary>
        /// Differs from ROTACION_MULTILINEA further down, which writes MULTILINE_ROTATION; the two
        /// constants name two distinct tags.
        /// </summary>
        private const string ROTATION_MULTILINEA = "ROTATION_MULTILINE";

        /// <summary>
        /// Image and color settings for HR output, including the original image path and its size;
        /// the color intensity string they relate to is built by GetColorHRItensidad.
        /// </summary>
        private const string FOREGROUND = "FOREGROUND";
        private const string INTENSIDADHR = "INTENSITYCOLORHR";
        private const string CONVERSOR_IMAGEN_HR = "TYPE_CONVERSION";
        private const string PATHORIGINAL_IMAGEN_HR = "PATH_ORIGINAL_IMAGEN_HR";
        private const string HEIGHT_IMAGEN_HR = "HEIGHT_IMAGEN_HR";
        private const string WIDTH_IMAGEN_HR = "WIDTH_IMAGEN_HR";
        private const string Background = "BACKGROUND";


        private const string FuenteTipoGrafico = "FUENTE_TIPO_GRAFICO";


        //propiedades para TIJ
        private const string BarcodeSymbologyTIJ = "SIMBOLOGIATIJ";
        /// <summary>
        /// Barcode settings stored only for TIJ printing, separate from the general barcode tags
        /// above.
        /// </summary>
        private const string BarcodeWidthTIJ = "BARCODE_WIDTH_TIJ";
        private const string BarcodeHeightTIJ = "BARCODE_HEIGHT_TIJ";
        private const string BarcodeRotateTIJ = "BARCODE_ROTATE_TIJ";
        private const string BarcodeModeTIJ = "BARCODE_MODE_TIJ";
        private const string BarcodeBoxTIJ = "BARCODE_BOX_TIJ";
        private const string BarcodeHrtTIJ = "BARCODE_HRT_TIJ";
        private const string BarcodeScaleTIJ = "BARCODE_SCALE_TIJ";

        /// <summary>
        /// Written into every configuration by SaveUbcObjectHR_ver: BITMAP always holds format.png
        /// and CONSUMPTION holds the machine's consumption value.
        /// </summary>
        private const string TIJBITMAP = "BITMAP";
        private const string TIJCONSUMPTION = "CONSUMPTION";

        private const string tijVerTextoBarcode = "VERTEXTOBARCODETIJ";
        private const string tijLetraGrande = "VERTEXTLETRAGRANDE";

        /// <summary>
        /// Resolution tags; HR machines get fixed 180 values, while other machines take theirs from
        /// the machine record or the format.
        /// </summary>
        private const string TIJRESOLUCION_HOTIZONTAL = "RESOLUCION_HORIZONTAL";
        private const string TIJRESOLUCION_VERTICAL = "RESOLUCION_VERTICAL";
        private const string TIJDPI = "DPI";

        /// <summary>
        /// Filled from the Printer's tijPrint settings inside the inner try of SaveUbcObjectHR_ver.
        /// </summary>
        private const string TIJDELAY = "DELAY";
        private const string TIJREV_VERT = "REV_VERT";
        private const string TIJREV_HORIZ = "REV_HORIZ";

        /// <summary>
        /// Filled from the Printer's tijCell settings in the same inner try block as the delay and
        /// reversal tags.
        /// </summary>
        private const string TIJMODE = "MODE";
        private const string TIJTIME_PERIOD = "TIME_PERIOD";
        private const string TIJDISTANCE = "DISTANCE";

        /// <summary>
        /// Backing field for Instance; stays null until the first read of Instance.
        /// </summary>
        private static LecturaEscrituraHRUBF_V1 _instance;

        /// <summary>
        /// Because the class is used as a single instance, anything added to these lists stays
        /// there across every save made through Instance.
        /// </summary>
        public List<ImageAplink> pictogramas = new List<ImageAplink>();
        public List<ImageAplink> pictogramasCargados = new List<ImageAplink>();

        public int ultimoCampo = 0;

        /// <summary>
        /// Writes MULTILINE_ROTATION, a tag name distinct from ROTATION_MULTILINEA above.
        /// </summary>
        const string ROTACION_MULTILINEA = "MULTILINE_ROTATION";

        /// <summary>
        /// Creates the instance on the first read and returns the same object on every later read,
        /// so ctrl and the public lists are shared by all callers.
        /// </summary>
        public static LecturaEscrituraHRUBF_V1 Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LecturaEscrituraHRUBF_V1();
                    return _instance;
                }
                else
                    return _instance;
            }
        }

        /// <summary>
        /// Private so that the only way to get an object is through Instance.
        /// </summary>
        private LecturaEscrituraHRUBF_V1() { }

        /// <summary>
        /// Stores ctrl first, because the configuration step reads this.ctrl. It then builds cfg
        /// and saves the label. If the configuration build fails, cfg keeps its incoming value, the
        /// label is not saved and false is returned.
        /// </summary>
        public bool SaveObjectHR(List<BaseObject> objectList, double formatWidth, double formatHeight, int version,
            Printer maquina, ctrlPrincipal ctrl, bool guardarConfiguracionFormato, ref string retorno, ref string cfg)
        {
            this.ctrl = ctrl;
            if (!SaveUbcObjectHR_ver(maquina, formatWidth, formatHeight, ref cfg))
                return false;
            // The label save gets an empty string as its last argument, and its result becomes the
            // result of the whole call; retorno is filled by SaveLabel_ver.
            return SaveLabel_ver(objectList, formatWidth, formatHeight, ctrl, ref retorno, "");
        }

        /// <summary>
        /// Builds the configuration XML for maquina and returns true after storing it in cfg; any
        /// exception outside the inner TIJ block returns false and leaves cfg as it was. It changes
        /// maquina: zero PRINT_SPEED and CELL_DELAY become 10, and multihead machines get a new
        /// PMAQUINA.HEIGHT.
        /// </summary>
        public bool SaveUbcObjectHR_ver(Printer maquina, double formatWidth, double formatHeight, ref string cfg)
        {
            XmlDocument doc = null;
            try
            {
                //0. CREACION DE OBJETOS.
                doc = new XmlDocument();
                // The declaration must be the first child, before the document type and the root
                // element.
                XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", "yes");
                doc.AppendChild(xmldecl);

                // The document type carries only a name, with no public or system identifier; with
                // XmlResolver set to null, the document resolves no external resources.
                XmlDocumentType doctype = doc.CreateDocumentType("PruebaConfiguracionDTDExterna", null, null, null);
                doc.AppendChild(doctype);
                doc.XmlResolver = null;
                XmlNode newElem = doc.CreateElement("CONFIGURACION");
                XmlNode modeloNode = doc.CreateElement("MODELO");
                XmlAttribute attribute = doc.CreateAttribute("Modelo");

                // The name is uppercased before matching, so a lowercase name still matches these
                // uppercase literals. Order matters: "MR" is a substring of the MRX names, so
                // those more specific names are tested first. For example, "MRX 1435" gets ALTURA
                // 04, while "MRX 900" falls through to the generic MR branch and gets ALTURA 03. A
                // null name throws and the method returns false.
                if (maquina.PMAQUINA.NAME.ToUpper().Contains("LC 735"))
                {
                    attribute.Value = "03";

                    modeloNode.Attributes.Append(attribute);
                    modeloNode.AppendChild(crearNodo(doc, "ALTURA", "03"));
                    modeloNode.AppendChild(crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("LCX17"))
                {
                    attribute.Value = "03";

                    modeloNode.Attributes.Append(attribute);
                    modeloNode.AppendChild(crearNodo(doc, "ALTURA", "01"));
                    modeloNode.AppendChild(crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("LCX72"))
                {
                    attribute.Value = "03";

                    modeloNode.Attributes.Append(attribute);
                    modeloNode.AppendChild(crearNodo(doc, "ALTURA", "03"));
                    modeloNode.AppendChild(crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MRX72"))
                {
                    attribute.Value = "03";

                    modeloNode.Attributes.Append(attribute);
                    modeloNode.AppendChild(crearNodo(doc, "ALTURA", "03"));
                    modeloNode.AppendChild(crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MRX 1435"))
                {
                    attribute.Value = "03";

                    modeloNode.Attributes.Append(attribute);
                    modeloNode.AppendChild(crearNodo(doc, "ALTURA", "04"));
                    modeloNode.AppendChild(crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MRX140"))
                {
                    attribute.Value = "03";

                    modeloNode.Attributes.Append(attribute);
                    modeloNode.AppendChild(crearNodo(doc, "ALTURA", "04"));
                    modeloNode.AppendChild(crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MR"))
                {
                    // Catches every remaining name that contains "MR", so any new MR-family name
                    // with its own settings needs a branch above this one.
                    attribute.Value = "03";

                    modeloNode.Attributes.Append(attribute);
                    modeloNode.AppendChild(crearNodo(doc, "ALTURA", "03"));
                    modeloNode.AppendChild(crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("UVX"))
                {
                    attribute.Value = "03";

                    modeloNode.Attributes.Append(attribute);
                    modeloNode.AppendChild(crearNodo(doc, "ALTURA", "03"));
                    modeloNode.AppendChild(crearNodo(doc, "TIPO", "03"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("TJX"))
                {
                    // TJX is the only branch here that writes text codes instead of numbers, with
                    // TJX as both the Modelo attribute and TIPO, and ALTURA 20.
                    attribute.Value = "TJX";
                    modeloNode.Attributes.Append(attribute);
                    modeloNode.AppendChild(crearNodo(doc, "ALTURA", "20"));
                    modeloNode.AppendChild(crearNodo(doc, "TIPO", "TJX"));

                }
                else
                {
                    // HR names are matched exactly and case-sensitively here, without ToUpper. An
                    // HR name outside these five cases gets no Modelo attribute and no ALTURA or
                    // TIPO node, and the XML is still produced.
                    if (maquina.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                    {
                        switch (maquina.PMAQUINA.NAME)
                        {
                            case "HRX GS05":
                                attribute.Value = "14";
                                modeloNode.Attributes.Append(attribute);
                                modeloNode.AppendChild(crearNodo(doc, "ALTURA", "07"));
                                modeloNode.AppendChild(crearNodo(doc, "TIPO", "04"));
                                break;
                            case "HRX GS10":
                                attribute.Value = "15";
                                modeloNode.Attributes.Append(attribute);
                                modeloNode.AppendChild(crearNodo(doc, "ALTURA", "08"));
                                modeloNode.AppendChild(crearNodo(doc, "TIPO", "04"));
                                break;
                            case "HRI1024":
                                attribute.Value = "16";
                                modeloNode.Attributes.Append(attribute);
                                modeloNode.AppendChild(crearNodo(doc, "ALTURA", "08"));
                                modeloNode.AppendChild(crearNodo(doc, "TIPO", "04"));
                                break;
                            case "HRI1536":
                                attribute.Value = "17";
                                modeloNode.Attributes.Append(attribute);
                                modeloNode.AppendChild(crearNodo(doc, "ALTURA", "09"));
                                modeloNode.AppendChild(crearNodo(doc, "TIPO", "04"));
                                break;
                            case "HRICF1":
                                attribute.Value = "18";
                                modeloNode.Attributes.Append(attribute);
                                modeloNode.AppendChild(crearNodo(doc, "ALTURA", "10"));
                                modeloNode.AppendChild(crearNodo(doc, "TIPO", "04"));
                                break;
                        }

                    }
                    else
                    {
                        // Any machine that is neither HR nor matched by a name above gets Modelo
                        // 03, ALTURA 03 and TIPO 03.
                        attribute.Value = "03";
                        modeloNode.Attributes.Append(attribute);

                        modeloNode.AppendChild(crearNodo(doc, "ALTURA", "03"));
                        modeloNode.AppendChild(crearNodo(doc, "TIPO", "03"));
                    }

                }

                // Holds the bool's ToString text, True or False, unlike the Yes/No flags written
                // further down.
                modeloNode.AppendChild(crearNodo(doc, "MODULAR", maquina.IsModalPrinter.ToString()));

                // Only the multihead machine with at least one modal printer enters this loop.
                // Each pass overwrites HEIGHT, so the last modal printer's alturaMM is the value
                // kept. For example, modules of 12.5 and 25 leave HEIGHT set from 25.
                if (maquina.modalsPrinters != null && maquina.modalsPrinters.Count > 0 && maquina.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
                {
                    for (int i = 0; i < maquina.modalsPrinters.Count; i++)
                    {
                        maquina.PMAQUINA.HEIGHT = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(maquina.modalsPrinters[i].alturaMM.ToString());
                    }
                }
                // HEIGHT goes through ctrl's separator conversion again here, so this line needs
                // ctrl to be set.
                modeloNode.AppendChild(crearNodo(doc, "ALTURATOTAL", (ctrl.CambiarElSeparadorDeDecimalesPorElCulture(maquina.PMAQUINA.HEIGHT))));
                // The format width uses the LONGITUD tag and double.ToString with the current
                // culture.
                modeloNode.AppendChild(crearNodo(doc, LineLength, (formatWidth.ToString())));
                // Type and model are both stored uppercase, whatever case the machine record uses.
                modeloNode.AppendChild(crearNodo(doc, "TIPO_MAQUINA", maquina.PMAQUINA.TYPE.ToString().ToUpper()));
                modeloNode.AppendChild(crearNodo(doc, "MODELO_MAQUINA", maquina.PMAQUINA.NAME.ToString().ToUpper()));

                // A zero speed is replaced by 10 and kept in the machine record, so later saves
                // see 10 as well.
                if (maquina.PMAQUINA.PRINT_SPEED == 0)
                    maquina.PMAQUINA.PRINT_SPEED = 10;
                if (maquina.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                {

                    // TJX speed comes from tijBasetime divided by 10, for example 250 gives
                    // VELOCIDAD 25. PRINT_SPEED is not used for TJX, and a missing tijBasetime
                    // ends in the outer catch.
                    Int64 speed = Convert.ToInt64(maquina.tijBasetime.speed / 10);

                    modeloNode.AppendChild(crearNodo(doc, "VELOCIDAD", speed.ToString()));

                }
                else
                {
                    modeloNode.AppendChild(crearNodo(doc, "VELOCIDAD", maquina.PMAQUINA.PRINT_SPEED.ToString()));
                }
                modeloNode.AppendChild(crearNodo(doc, "ORIENTACION", "00"));

                // For TJX the print direction comes from tijPrint.rev_print. Other machines use
                // PRINT_DIRECTION as stored.
                if (maquina.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                {
                    modeloNode.AppendChild(crearNodo(doc, "DIRECCION_IMPRESION", maquina.tijPrint.rev_print.ToString()));
                }
                else
                {
                    modeloNode.AppendChild(crearNodo(doc, "DIRECCION_IMPRESION", maquina.PMAQUINA.PRINT_DIRECTION));

                }
                if (maquina.PMAQUINA.ROTATE_180)
                {
                    modeloNode.AppendChild(crearNodo(doc, "IMAGEN_INVERTIDA", "Yes"));
                }
                else
                {
                    modeloNode.AppendChild(crearNodo(doc, "IMAGEN_INVERTIDA", "No"));
                }
                // Like the speed, a zero cell delay is replaced by 10 and written back to the
                // machine record.
                if (maquina.PMAQUINA.CELL_DELAY == 0)
                    maquina.PMAQUINA.CELL_DELAY = 10;

                modeloNode.AppendChild(crearNodo(doc, "RETARDO_DISPARO", maquina.PMAQUINA.CELL_DELAY.ToString()));
                // The nodes from here to CONSUMPTION are fixed values that do not depend on the
                // machine.
                modeloNode.AppendChild(crearNodo(doc, "DISPLAY_EXTERIOR", "No"));
                modeloNode.AppendChild(crearNodo(doc, "HIDRA", "No"));
                modeloNode.AppendChild(crearNodo(doc, "SPLIT", "0"));
                modeloNode.AppendChild(crearNodo(doc, "NUM_DISPAROS", "0"));
                if (maquina.PMAQUINA.ENCODER)
                {
                    modeloNode.AppendChild(crearNodo(doc, "ENCODER", "Yes"));
                }
                else
                {
                    modeloNode.AppendChild(crearNodo(doc, "ENCODER", "No"));
                }
                modeloNode.AppendChild(crearNodo(doc, "IMPULSOS", "0"));
                modeloNode.AppendChild(crearNodo(doc, "DIAMETRO", "0"));
                modeloNode.AppendChild(crearNodo(doc, "CALIDAD_BORRADOR", "Yes"));
                modeloNode.AppendChild(crearNodo(doc, "CELULA1", "Yes"));
                modeloNode.AppendChild(crearNodo(doc, "CELULA2", "No"));

                modeloNode.AppendChild(crearNodo(doc, "RELE", "No"));
                modeloNode.AppendChild(crearNodo(doc, "TIEMPO_RELE", "0"));
                modeloNode.AppendChild(crearNodo(doc, "IMPRESION_CONTINUO", "No"));
                modeloNode.AppendChild(crearNodo(doc, "TIEMPO_ESPERA_CONTINUO", "0.00"));
                modeloNode.AppendChild(crearNodo(doc, "TIPO_TINTA", "BA"));
                modeloNode.AppendChild(crearNodo(doc, "CURADO", "No"));
                modeloNode.AppendChild(crearNodo(doc, "RETARDO_CURADO", "0.00"));

                modeloNode.AppendChild(crearNodo(doc, TIJBITMAP, "format.png"));
                modeloNode.AppendChild(crearNodo(doc, TIJCONSUMPTION, maquina.PMAQUINA.CONSUMPTION));

                // Both HR branches write the same values: RESOLUTION, horizontal and vertical are
                // all 180 and DPI is "180/180". Only HR machines get a RESOLUTION node.
                if (maquina.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR && maquina.PMAQUINA != null && maquina.PMAQUINA.NAME.Equals("HRX GS05"))
                {
                    modeloNode.AppendChild(crearNodo(doc, "RESOLUTION", "180"));
                    modeloNode.AppendChild(crearNodo(doc, TIJRESOLUCION_HOTIZONTAL, "180"));
                    modeloNode.AppendChild(crearNodo(doc, TIJRESOLUCION_VERTICAL, "180"));
                    modeloNode.AppendChild(crearNodo(doc, TIJDPI, "180" + "/" + "180"));
                }
                else if (maquina.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                {
                    modeloNode.AppendChild(crearNodo(doc, "RESOLUTION", "180"));
                    modeloNode.AppendChild(crearNodo(doc, TIJRESOLUCION_HOTIZONTAL, "180"));
                    modeloNode.AppendChild(crearNodo(doc, TIJRESOLUCION_VERTICAL, "180"));
                    modeloNode.AppendChild(crearNodo(doc, TIJDPI, "180" + "/" + "180"));
                }
                else
                {
                    // A non-zero horizontal resolution stored in the format's object collection
                    // takes priority over the machine's. DPI is still built from the machine
                    // values, so for example a format value of 300 on a 600/600 machine gives
                    // RESOLUCION_HORIZONTAL 300 and DPI "600/600".
                    if (ctrl.getColeccionDeObjetos() != null && ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX != 0)
                    {
                        modeloNode.AppendChild(crearNodo(doc, TIJRESOLUCION_HOTIZONTAL, ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX.ToString()));
                    }
                    else
                    {
                        modeloNode.AppendChild(crearNodo(doc, TIJRESOLUCION_HOTIZONTAL, maquina.PMAQUINA.RESOLUCION_HORIZONTAL.ToString()));
                    }
                    modeloNode.AppendChild(crearNodo(doc, TIJRESOLUCION_VERTICAL, maquina.PMAQUINA.RESOLUCION_VERTICAL.ToString()));
                    modeloNode.AppendChild(crearNodo(doc, TIJDPI, maquina.PMAQUINA.RESOLUCION_HORIZONTAL.ToString() + "/" + maquina.PMAQUINA.RESOLUCION_VERTICAL.ToString()));
                }


                // Failures in this block are swallowed, but nodes appended before the failure
                // stay. For example, if tijCell is null, DELAY, REV_VERT and REV_HORIZ are written
                // while MODE, TIME_PERIOD and DISTANCE are missing, and the method still returns
                // true.
                try
                {
                    // The right-side delay is divided by 10 before writing, so 120 becomes DELAY
                    // 12. A result outside the Int16 range throws into the empty catch above.
                    Int16 delay = Convert.ToInt16(maquina.tijPrint.delay_right / 10);
                    modeloNode.AppendChild(crearNodo(doc, TIJDELAY, delay.ToString()));
                    modeloNode.AppendChild(crearNodo(doc, TIJREV_VERT, maquina.tijPrint.rev_vert.ToString()));
                    modeloNode.AppendChild(crearNodo(doc, TIJREV_HORIZ, maquina.tijPrint.rev_hor.ToString()));

                    modeloNode.AppendChild(crearNodo(doc, TIJMODE, maquina.tijCell.mode.ToString()));
                    modeloNode.AppendChild(crearNodo(doc, TIJTIME_PERIOD, maquina.tijCell.period.ToString()));
                    modeloNode.AppendChild(crearNodo(doc, TIJDISTANCE, maquina.tijCell.distance.ToString()));
                }
                catch { }

                // The root element is attached only after MODELO is complete, and it comes after
                // the declaration and document type.
                newElem.AppendChild(modeloNode);
                doc.AppendChild(newElem);

                // cfg is assigned only on this success path. InnerXml includes the declaration and
                // document type as well as the CONFIGURACION root.
                cfg = doc.InnerXml;

                return true;

            }
            catch
            { }

            // Reached only through the outer catch; cfg keeps the value the caller passed in.
            return false;
        }

        /// <summary>
        /// Builds a color and intensity string by prefixing 0x05 to the given RGB text, or using
        /// 0x05000000 when colorRGB is null. The intensity appears twice, around a fixed 15. For
        /// example, "FF0000" with intensity 80 gives "0x05FF0000; 80; 15; 80". colorRGB is not
        /// checked for length or format.
        /// </summary>
        public static string GetColorHRItensidad(string colorRGB, int intensidad)
        {

            string colorHRItensidad = "0x05000000";
            if (colorRGB != null)
            {
                colorHRItensidad = "0x05" + colorRGB;
            }

            return colorHRItensidad + "; " + intensidad.ToString() + "; 15; " + intensidad.ToString();
        }
    }
}
