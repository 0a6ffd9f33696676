/*
 * Reads single settings out of the XML files behind a label template and its machine
 * configuration, and returns a fallback value instead of throwing. One singleton instance is
 * shared by all callers. Most readers first pass the given name through ctrl.getFilenameUBFToUBC,
 * so ctrl must be assigned before they are called; without it each of those readers fails inside
 * its try block and returns -1, an empty string or false. Each reader loads the file with XmlFile,
 * selects one node by XPath and converts its text. setModeloMaquina is the only writer and saves
 * straight back to the path it is given. The string constants hold key names, grouped by field
 * kind, in a first set and a v2 set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

using log4net;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Persistance
{
    public partial class LecturaEscrituraAplinkUBF : ILecturaEscrituraAplinkUBF
	{
        // Formato UBF de Plantilla

        // constants ubc

        // modelo
        private const string Anchura = "LABEL_WIDTH";
        /// <summary>
        /// LABEL_WIDTH, LABEL_HEIGHT and VERSION appear again as v2Anchura, v2Altura and v2Version
        /// with identical text, so a key alone does not tell the two sets apart.
        /// </summary>
        private const string Altura = "LABEL_HEIGHT";
        private const string Version = "VERSION";
        private const string Machine_Type = "MACHINE_TYPE";

        // campo
        private const string ClaseCampo = "CLASE_CAMPO";
        private const string TipoCampo = "TIPO_CAMPO";
        private const string Imprimir = "IMPRIMIR";
        private const string PosicionX = "POSICION_X";
        private const string PosicionY = "POSICION_Y";
        private const string PosicionXFinal = "POSICION_XFinal";
        private const string PosicionYFinal = "POSICION_YFinal";
        private const string Alineacion = "ALINEACION";
        private const string EsDeExternalDatasource = "VALUEOFDATASOURCE";

        // texto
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
        private const string Multilinea_Origen = "MULTILINEA_ORIGEN";
        private const string Multilinea = "MULTILINEA";
        private const string AlineacionTexto= "ALINEACION_TEXTO";
        private const string Multilinea_Alto = "MULTILINEA_ALTO";
        private const string Multilinea_AutoSize = "MULTILINEA_AUTOSIZE";
        private const string Multilinea_Ancho = "MULTILINEA_ANCHO";
        /// <summary>
        /// IMAGE_MULTILINE here and MULTILINE_IMAGE in ImagenMultilinea are two different keys
        /// despite the similar names, so they must be kept distinct.
        /// </summary>
        private const string Multilinea_Imagen = "IMAGE_MULTILINE";
        private const string NombreVariable = "NOMBRE_VARIABLE";
        private const string Dic128CheckDigits = "CHECK_DIGIT_GS1_128";
        private const string NombreOffsetCaducidadExterna = "NAME_EXTERNAL_OFFSET";
        private const string NombreIniciocontadorDatasourceExterna = "NAME_EXTERNAL_COUNTER";
        // constantes Combobox
        private const string PreguntarValorVariableAlImprimir = "AUTO_PROMPT";

        // fecha
        private const string FormatoFecha = "FORMATO_FECHA";
        private const string IdiomaFecha = "IDIOMA_FECHA";
        private const string CaducidadPeriodo = "OFFSET";
        private const string CaducidadUnidades = "FECHA_CADUCIDAD";

        // contador
        private const string CounterValor = "VALOR_CONTADOR";
        private const string CounterSalto = "SALTO_CONTADOR";
        private const string CounterIncremento = "INCREMENTO";
        private const string CounterMinDigitos = "MIN_DIGITOS";
        private const string CounterFormat = "COUNTER_FORMAT";
        private const string CounterValorFinal = "FIN_CONTADOR";
        private const string CounterValorInicial = "REINICIO_CONTADOR";
        // GS1
        private const string GS1DiccionarioMaster = "DICMASTER";
        private const string GS1DiccionarioObjetos = "DICOBJETOS";
        private const string GS1Formula = "FORMULA_GS1";
        // barcode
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
        //Nou camps barcode.
        private const string StartStopChar = "START_STOP_CHARS";
        /// <summary>
        /// BarcodeCode2D_Rows and BarcodeCode2D_Cols carry the same text as Barcode2DRows and
        /// Barcode2Dcolumns, so both pairs of names refer to one key each; changing one string
        /// without its twin would split them.
        /// </summary>
        private const string BarcodeCode2D_Rows = "CODE2D_ROWS";
        private const string BarcodeCode2D_Cols = "CODE2D_COLS";

        private const string BarcodeISBNSupplement = "SUPPLEMENT_ISBN";
        private const string BarcodeISBNSupplementCode = "SUPPLEMENT_ISBN_CODE";
        private const string BarcodeISBNText = "TEXT_ISBN";
        private const string BarcodeISBNMargin = "MARGIN_ISBN";



        // componentes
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
        private const string PosicionX_Multilinea_Negra = "POSICION_X_MULTILINEA_NEGRA";
        private const string PosicionY_Multilinea_Negra = "POSICION_Y_MULTILINEA_NEGRA";

        //NUEVO FORMATO XML.

        //modelo

        private const string v2Anchura = "LABEL_WIDTH";
        private const string v2Altura = "LABEL_HEIGHT";
        private const string v2Version = "VERSION";

        //campo
        private const string v2ClaseCampo = "CLASE_CAMPO";
        /// <summary>
        /// v2ClaseCampo, v2TipoCampo, v2Imprimir, v2PosicionX, v2PosicionY, v2Alineacion,
        /// v2Direccion and v2Machine_Type repeat the first set's key text exactly, as v2Color and
        /// v2CounterFormat do further down.
        /// </summary>
        private const string v2TipoCampo = "TIPO_CAMPO";
        private const string v2Imprimir = "IMPRIMIR";
        private const string v2PosicionX = "POSICION_X";
        private const string v2PosicionY = "POSICION_Y";
        /// <summary>
        /// ANCLA_X and ANCLA_Y have no counterpart in the first set of keys.
        /// </summary>
        private const string vAnclaX = "ANCLA_X";
        private const string vAnclaY = "ANCLA_Y";
        private const string v2Alineacion = "ALINEACION";
        private const string v2Direccion = "DIRECCION";
        private const string v2Machine_Type = "MACHINE_TYPE";
        //campo.texto
        private const string v2Color = "COLOR";
        //campo.texto.fuente
        private const string v2Fuente = "FONT_NAME";
        /// <summary>
        /// The font keys are renamed in the v2 set: FUENTE, TAMANO, NEGRITA, CURSIVA and SUBRAYADO
        /// become FONT_NAME, FONT_SIZE, FONT_BOLD, FONT_ITALIC and FONT_UNDER.
        /// </summary>
        private const string v2Tamaño = "FONT_SIZE";
        private const string v2Negrita = "FONT_BOLD";
        private const string v2Cursiva = "FONT_ITALIC";
        private const string v2Subrayado = "FONT_UNDER";
        //campo.texto
        private const string v2Inverso = "FIELD_INVERTED";
        private const string v2Texto = "TEXT";

        /// <summary>
        /// The variable-name key changes from NOMBRE_VARIABLE in the first set to VAR_NAME in the
        /// v2 set.
        /// </summary>
        private const string v2NombreVariable = "VAR_NAME";

        //campo.fecha
        private const string v2FormatoFecha = "DATE_FORMAT";
        private const string v2IdiomaFecha = "DATE_LANG";
        private const string v2CaducidadPeriodo = "DATE_OFFSET";
        private const string v2CaducidadUnidades = "DATE_OFFSET_UNIT";

        //campo.contador
        private const string v2CounterValor = "COUNTER_VALUE";
        private const string v2CounterSalto = "COUNTER_STEP";
        private const string v2CounterIncremento = "COUNTER_DIRECTION";
        private const string v2CounterMinDigitos = "COUNTER_DIGITS";
        private const string v2CounterFormat = "COUNTER_FORMAT";
        private const string v2CounterValorFinal = "COUNTER_END";
        private const string v2CounterValorInicial = "COUNTER_START";
        private const string v2CounterStepEvery = "COUNTER_STEP_EVERY";

        //campo.barcode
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
        /// <summary>
        /// BARCODE2D_CODEPAGE has no underscore between BARCODE and 2D, unlike the other v2 2D
        /// keys, so it has to be matched exactly as written.
        /// </summary>
        private const string v2BarcodeCodePage = "BARCODE2D_CODEPAGE";
        private const string v2WizardGS1 = "WIZARD_GS1";
        private const string v2Segments_Per_Row = "SEGMENTS_PER_ROW";

        //campo.linea
        private const string v2LineLength = "LINE_LENGHT";
        private const string v2LineWidth = "LINE_WIDTH";

        //campo.box
        private const string v2FrameHeight = "FRAME_HEIGHT";

        //campo.grafico
        private const string v2NombreGrafico = "BITMAP_PATH";
        private const string WIDTHOBJECT = "WIDTH";
        private const string HEIGHTOBJECT = "HEIGHT";
        private const string OBJETODETEXTOENIMAGENFIJA = "OBJECT_AS_IMAGE";
        private const string IMAGENDEOBJETOS = "IMAGE_WITH_OBJETS";
        private const string datos_grafico = "DATOS_GRAFICO";

        /// <summary>
        /// ROTATION_MULTILINE here and MULTILINE_ROTATION in ROTACION_MULTILINEA are two different
        /// keys, and the constant names differ only in spelling, so check which one a caller uses.
        /// </summary>
        private const string ROTATION_MULTILINEA = "ROTATION_MULTILINE";
        // barcode TIJ
        private const string BarcodeSymbologyTIJ = "SIMBOLOGIATIJ";
        private const string BarcodeWidthTIJ = "BARCODE_WIDTH_TIJ";
        private const string BarcodeHeightTIJ = "BARCODE_HEIGHT_TIJ";
        private const string BarcodeRotateTIJ = "BARCODE_ROTATE_TIJ";
        private const string BarcodeModeTIJ = "BARCODE_MODE_TIJ";
        private const string BarcodeBoxTIJ = "BARCODE_BOX_TIJ";
        private const string BarcodeHrtTIJ = "BARCODE_HRT_TIJ";
        private const string BarcodeScaleTIJ = "BARCODE_SCALE_TIJ";

        // campo.grafico TIJ
        private const string TIJBITMAP = "BITMAP";
        private const string TIJCONSUMPTION = "CONSUMPTION";
        private const string tijVerTextoBarcode = "VERTEXTOBARCODETIJ";
        private const string tijLetraGrande = "VERTEXTLETRAGRANDE";

        private const string TIJRESOLUCION_HOTIZONTAL = "RESOLUCION_HORIZONTAL";
        private const string TIJRESOLUCION_VERTICAL = "RESOLUCION_VERTICAL";
        private const string TIJDPI = "DPI";
        private const string TIJDELAY = "DELAY";
        private const string TIJREV_VERT = "REV_VERT";
        private const string TIJREV_HORIZ = "REV_HORIZ";
        private const string TIJMODE = "MODE";
        private const string TIJTIME_PERIOD = "TIME_PERIOD";
        private const string TIJDISTANCE = "DISTANCE";

        private const string ROTACION_MULTILINEA = "MULTILINE_ROTATION";

        /// <summary>
        /// Public and starting at 0; because it lives on the singleton, its value persists between
        /// all uses of Instance.
        /// </summary>
        public int ultimoCampo = 0;
        /// <summary>
        /// The logger is named after this class, because in a static field initializer
        /// GetCurrentMethod returns the type's static constructor, whose ReflectedType is
        /// LecturaEscrituraAplinkUBF.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType);

        //CAMPOS DEL FICHERO UBF

        public List<BRIRITOR.Editor.Domain.ImageAplink> pictogramas = new List<BRIRITOR.Editor.Domain.ImageAplink>();
        /// <summary>
        /// Both picture lists start empty and belong to the singleton, so items added by one caller
        /// stay visible to every later caller until they are removed.
        /// </summary>
        public List<BRIRITOR.Editor.Domain.ImageAplink> pictogramasCargados = new List<BRIRITOR.Editor.Domain.ImageAplink>();

        /// <summary>
        /// Constructor privado, la instancia se obtiene mediante Instance
        /// </summary>
        private LecturaEscrituraAplinkUBF() { }

        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static LecturaEscrituraAplinkUBF _instance = null;

        public static LecturaEscrituraAplinkUBF Instance
        {
            get
            {
                // The object is built on the first read and reused afterwards, so ctrl,
                // ModificarImagenesMultilineas and the public lists are shared by everyone who
                // goes through Instance.
                if (_instance == null) _instance = new LecturaEscrituraAplinkUBF();
                return _instance;
            }
        }

        /// <summary>
        /// Must be assigned before calling any reader that uses ctrl.getFilenameUBFToUBC or the
        /// decimal-separator helper; while it is null, those readers end in their catch block and
        /// return their failure value.
        /// </summary>
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl { get; set; }
        public bool ModificarImagenesMultilineas { get; set; }

        /// <summary>
        /// Función que comprueba si la versión del lenguaje ubf es la actual o la antigua.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int ComprobarVersion(string fileName)
        {
            // Only this reader logs on entry; the other readers log nothing on success.
            Log.Info("Inicio " + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            try
            {
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                // Selecting "FORMAT" from the document matches only a root element named FORMAT.
                // Any other root leaves xmlnd null, the next line then throws into the catch, and
                // the method returns -1.
                XmlNode xmlnd = doc.SelectSingleNode("FORMAT");
                // The first attribute is used whatever its name, so <FORMAT ver="2"> gives 2. An
                // element with no attributes, an empty value or text such as "2a" also ends in -1,
                // so -1 means the version could not be read.
                XmlAttribute xmlnda = xmlnd.Attributes[0];

                if (xmlnda != null && xmlnda.Value != String.Empty)
                {
                    return int.Parse(xmlnda.Value);
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Función que lee la versión del designer con la que se guardó la plantilla.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public double ComprobarVersionDesignerConLaQueSeGuardo(string fileName)
        {
            try
            {
                // -1 is kept when the node is missing or its text has fewer than two dot-separated
                // parts.
                double version = -1;

                XmlFile _xmlFiles = new XmlFile(fileName);
                XmlDocument doc = _xmlFiles.LoadDocument();

                XmlNode xmlnd = doc.SelectSingleNode("/FORMAT/REVISIONDESIGNER");

                if (xmlnd != null && xmlnd.InnerText != null)
                {
                    // Para que no lea el rev+2
                    string[] revSplit = xmlnd.InnerText.ToString().Split('.');
                    if (revSplit.Length >= 2)
                    {
                        string revision = revSplit[0] + "." + revSplit[1];
                        version = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(revision));
                    }
                }

                return version;
            }
            catch
            {
                // Any failure, including a null ctrl when a revision is present or text such as
                // "a.b", returns -1, the same as a missing node.
                return -1;
            }
        }
        #region modelo

        /// <summary>
        /// Función que lee la ALTURA del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns int></returns>
        public double ComprobarAlturaTotal(string fileName)
        {
            try
            {

                // The caller's name is replaced by whatever ctrl.getFilenameUBFToUBC returns, and
                // that file is the one read, which need not be the path passed in.
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL");

                // Only ALTURATOTAL is read here. Unlike ComprobarAltura there is no fallback to
                // the ALTURA code, so a file that has only ALTURA returns -1.
                if (xmlnd != null && xmlnd.InnerText != String.Empty)
                {
                    double result = 0;
                    if (ctrl != null)
                    {
                        result = double.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xmlnd.InnerXml));//el punto no cuela en otra configuracion regional de windows
                    }
                    else
                    {
                        string culture = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                        if (xmlnd.InnerXml.Contains(","))
                            xmlnd.InnerXml = xmlnd.InnerXml.Replace(',', Convert.ToChar(culture));
                        else if (xmlnd.InnerXml.Contains("."))
                            xmlnd.InnerXml = xmlnd.InnerXml.Replace('.', Convert.ToChar(culture));

                        result = double.Parse(xmlnd.InnerXml);

                    }
                    return result;
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                // A stored -1, an empty node and a parse failure all come back as -1, so callers
                // cannot tell them apart.
                return -1;
            }
        }
        /// <summary>
        /// Función que lee la ALTURA del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns int></returns>
        public double ComprobarAltura(string fileName)
        {
            try
            {
                double altura = 0;
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlDocument doc = null;
                XmlFile _xmlFiles = new XmlFile(fileName);

                doc = _xmlFiles.LoadDocument();

                // ALTURATOTAL wins whenever it has text. If it is present but cannot be parsed,
                // the conversion throws and the method returns -1 without trying ALTURA.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL");

                if (xmlnd != null && xmlnd.InnerText != null && xmlnd.InnerText != String.Empty)
                {
                    altura = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xmlnd.InnerText));
                }
                else
                {
                    xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURA");
                    if (xmlnd != null && xmlnd.InnerText != String.Empty)
                    {
                        // ALTURA holds an integer code that is mapped to a fixed height: 1 gives
                        // 17, 2 gives 35, 3 and 4 give 71.8, 5 and 6 give 143.6, 20 gives 12.7,
                        // and any other integer such as 7 falls to 71.8. A non-integer code like
                        // "3.5" makes int.Parse throw, so the result is -1.
                        switch (int.Parse(xmlnd.InnerXml))
                        {
                            case 1: altura = System.Convert.ToDouble(17);
                                break;
                            case 2: altura = System.Convert.ToDouble(35);
                                break;
                            case 3: altura = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                                break;
                            case 4: altura = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                                break;
                            case 5: altura = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"));
                                break;
                            case 6: altura = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"));
                                break;
                            case 20: altura = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                                break;
                            default: altura = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                                break;
                        }
                        return altura;
                    }
                    else
                    {
                        // With no ALTURATOTAL text and no ALTURA text, the method returns -1.
                        return -1;
                    }
                }
                return altura;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Función que lee la ANCHURA del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns double></returns>
        public double ComprobarAnchura(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                // The width comes only from LONGITUD under MODELO. A missing or empty element
                // returns -1, as does text that double.Parse rejects after the separator
                // conversion.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD");

                if (xmlnd != null && xmlnd.InnerText != String.Empty)
                {
                    // The width is parsed as a double, so a width with a fractional part is
                    // accepted, as it is for the height.
                    return double.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xmlnd.InnerXml));
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
        }
        #region TJX

        /// <summary>
        /// Función que lee la velocidad del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns int></returns>
        public int ComprobarVelocidad(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                // VELOCIDAD must hold a whole number, because after the separator helper the text
                // goes to int.Parse. "120" gives 120, while "120.5" or "fast" throw and return -1,
                // the same value as a missing element.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/VELOCIDAD");
                
                if (xmlnd != null && xmlnd.InnerText!=String.Empty)
                {
                    return int.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xmlnd.InnerXml));
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Función que lee el retraso de disparo de la impresora del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns double></returns>
        public int ComprobarRetraso(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                // Uses the same read-and-parse pattern as ComprobarVelocidad, applied to
                // RETARDO_DISPARO, so a fractional delay is rejected rather than rounded.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/RETARDO_DISPARO");
                
                if (xmlnd != null && xmlnd.InnerText!=String.Empty)
                {
                    return int.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xmlnd.InnerXml));
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Función que lee el valor del campo MODO DE LA FOTOCELULA del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns double></returns>
        public int ComprobarFotocelula(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                // Reads MODE under MODELO as an integer. A missing or empty MODE returns -1, which
                // callers have to treat as not set rather than as a mode number.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/MODE");

                if (xmlnd != null && xmlnd.InnerText != String.Empty)
                {
                    return int.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xmlnd.InnerXml));
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Función que lee el valor del campo TIME_PERIOD del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns double></returns>
        public int ComprobarTime_Period(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                // TIME_PERIOD follows the same integer rule; a stored value of -1 cannot be told
                // apart from the failure result.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/TIME_PERIOD");

                if (xmlnd != null && xmlnd.InnerText != String.Empty)
                {
                    return int.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xmlnd.InnerXml));
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Función que lee el valor del campo DISTANCE del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns double></returns>
        public int ComprobarDistanceEachPrint(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                // DISTANCE is parsed the same way; "0" is a valid result and differs from the -1
                // returned on any problem.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/DISTANCE");

                if (xmlnd != null && xmlnd.InnerText != String.Empty)
                {
                    return int.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xmlnd.InnerXml));
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
        }

        #endregion

        /// <summary>
        /// Función que lee la DIRECCION del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns string></returns>
        public string ComprobarDireccion(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                // DIRECCION_IMPRESION is returned as text but still passes through
                // ctrl.CambiarElSeparadorDeDecimalesPorElCulture first. The image-rotation,
                // encoder and machine-model readers return InnerXml with no such call.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/DIRECCION_IMPRESION");

                if (xmlnd != null && xmlnd.InnerText != String.Empty)
                {
                    return System.Convert.ToString(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xmlnd.InnerXml));
                }
                else
                {
                    // A missing or empty element and any failure all give String.Empty.
                    return String.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Función que lee el campo IMAGEN_INVERTIDA del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns string></returns>
        public string ComprobarRotar_Imagen(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                // The caller interprets the text; this reader neither parses nor validates it, and
                // it returns String.Empty when the element is missing or empty.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/IMAGEN_INVERTIDA"); 
                
                if (xmlnd != null && xmlnd.InnerText != String.Empty)
                {
                    // InnerXml is returned, not InnerText, so characters escaped in the file come
                    // back in entity form; a stored & is returned as &amp;. The encoder and
                    // machine-model readers below behave the same way.
                    return System.Convert.ToString(xmlnd.InnerXml);
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Función que lee la ENCODER del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns string></returns>
        public string ComprobarEncoder(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                // ENCODER text is passed back without parsing; a missing element, an empty one and
                // a load failure all yield String.Empty.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/ENCODER");

                if (xmlnd != null && xmlnd.InnerText!=String.Empty)
                {
                    return System.Convert.ToString(xmlnd.InnerXml);
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Función que lee el modelo de la máquina del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns string></returns>
        public string ComprobarModeloMaquina(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlDocument doc = null;
                XmlFile _xmlFiles = new XmlFile(fileName);
                doc = _xmlFiles.LoadDocument();

                // MODELO_MAQUINA is preferred; the reader falls back to TIPO_MAQUINA only when
                // MODELO_MAQUINA is missing or empty.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/MODELO_MAQUINA");

                if (xmlnd != null && xmlnd.InnerText != String.Empty)
                {
                    return System.Convert.ToString(xmlnd.InnerXml);
                }
                else
                {
                    //Si no se ha encontrado el modelo se mirará el antiguo tipo de màquina
                    //Antiguas:
                    xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/TIPO_MAQUINA");

                    // The fallback value is returned as stored, without the upper-casing and
                    // mapping that ComprobarTipoMaquina applies, so "tij" comes back here as
                    // "tij".
                    if (xmlnd != null && xmlnd.InnerText != String.Empty)
                    {
                        return System.Convert.ToString(xmlnd.InnerXml);
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Función que graba el modelo de la máquina del formato UBF.
        /// </summary>
        /// <param name="fileName">dada el nombre del fichero, y el modelo de instancia</param>
        /// <returns true si ha ido bien - false si ha fallado.</returns>
        public bool setModeloMaquina(string fileName, string ModeloMaquina)
        {
            try
            {
                XmlDocument documentoXML = new XmlDocument();
                // The path is loaded directly with XmlDocument and not through
                // ctrl.getFilenameUBFToUBC, so this writes the exact file named and does not need
                // ctrl.
                documentoXML.Load(fileName);
                // Acceder al elemento Padre
                foreach (XmlNode nodo in documentoXML.DocumentElement.ChildNodes)
                {
                    // The inner break stops after the first MODELO_MAQUINA within one MODELO, but
                    // the outer loop keeps going, so every MODELO child of the root has its first
                    // MODELO_MAQUINA updated.
                    if (nodo.Name.Equals("MODELO"))
                    {
                        foreach (XmlNode nodoHijo in nodo.ChildNodes)
                        {
                            if (nodoHijo.Name.Equals("MODELO_MAQUINA"))
                            {
                                // Assigning InnerText stores the value as plain text, so
                                // characters such as < or & are escaped in the saved file.
                                nodoHijo.InnerText = ModeloMaquina;
                                break;
                            }
                        }
                    }
                }
                // The document is saved and true is returned even when no MODELO_MAQUINA element
                // exists; in that case no element is added and the value is not stored.
                documentoXML.Save(fileName);
                return true;
            }
            catch
            {
                // A load or save failure, including a missing file, returns false.
                return false;
            }
        }

        /// <summary>
        /// Función que lee el tipo de la máquina del formato UBF.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns string></returns>
        public string ComprobarTipoMaquina(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                if (Path.GetDirectoryName(fileName) == String.Empty)
                {
                    // A bare file name with no directory is looked up in the fixed configuration
                    // folder, so "x.ubc" becomes "C:/BRIRITOR/CONFIGURATION/x.ubc".
                    fileName = "C:/BRIRITOR/CONFIGURATION/" + fileName;
                }
                XmlDocument doc = null;
                XmlFile _xmlFiles = new XmlFile(fileName);
                doc = _xmlFiles.LoadDocument();

                // When the first load yields no document, the path is retried with FORMATLCX
                // replaced by CONFIGURATION, so "dir/FORMATLCX/a.ubc" becomes
                // "dir/CONFIGURATION/a.ubc". A path without FORMATLCX is retried unchanged.
                if (doc == null)
                {
                    fileName = fileName.Replace("FORMATLCX", "CONFIGURATION");
                    doc = null;
                    _xmlFiles = new XmlFile(fileName);
                    doc = _xmlFiles.LoadDocument();
                }

                // If both loads yielded no document, this call throws, and the method logs the
                // error and returns String.Empty.
                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/TIPO_MAQUINA");

                if (xmlnd != null && xmlnd.InnerText != String.Empty)
                {
                    // The stored type is upper-cased and then mapped: TJX and TIJ both become TJX,
                    // APLINK and HR stay as they are, and any other value, such as "XYZ", becomes
                    // APLINK. So "tij" returns "TJX".
                    string tipoMaquina = System.Convert.ToString(xmlnd.InnerXml).ToUpper();

                    switch (tipoMaquina)
                    {
                        case "TJX": tipoMaquina = "TJX";
                            break;
                        case "TIJ": tipoMaquina = "TJX";
                            break;
                        case "APLINK": tipoMaquina = "APLINK";
                            break;
                        case "HR": tipoMaquina = "HR";
                            break;
                        default: tipoMaquina = "APLINK";
                            break;
                    }

                    return tipoMaquina;
                }
                else
                {
                    // Only a missing or empty TIPO_MAQUINA returns String.Empty here; any
                    // non-empty value yields TJX, APLINK or HR.
                    return String.Empty;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other readers, this one logs its failures with the full exception
                // before returning String.Empty.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Función que lee si la plantilla tiene conexion a BBDD
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool ComprobarSiTieneConexionaBBDD(string fileName)
        {
            try
            {
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                // Any non-empty text in /FORMAT/CONNECTION counts as a connection, and the content
                // itself is not checked. The template path is used as given, without ctrl, and a
                // missing node or a load failure returns false.
                XmlNode xmlnd = doc.SelectSingleNode("/FORMAT/CONNECTION");
                if (xmlnd != null && xmlnd.InnerText != String.Empty)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Función que comprueba si la plantilla es modular.
        /// </summary>
        public bool ComprobarSiEsModular(string fileName)
        {
            try
            {
                string extension = System.IO.Path.GetExtension(fileName);
                // The name goes through ctrl.getFilenameUBFToUBC like the other MODELO readers, so
                // a null ctrl returns false, the same as a non-modular template.
                fileName = ctrl.getFilenameUBFToUBC(fileName);
                XmlFile _xmlFiles = new XmlFile(fileName);

                XmlDocument doc = _xmlFiles.LoadDocument();

                XmlNode xmlnd = doc.SelectSingleNode("/CONFIGURACION/MODELO/MODULAR");

                if (xmlnd != null && xmlnd.InnerText != String.Empty)
                {
                    // The comparison is made case-insensitive by ToUpper, so "true" and "True"
                    // give true, while values such as "1" or "yes" fall to the default and give
                    // false.
                    string status = System.Convert.ToString(xmlnd.InnerXml).ToUpper();

                    switch (status)
                    {
                        case "TRUE": return true;
                        case "FALSE": return false;
                        default: return false;
                    }
                }
                else
                {
                    return false;//por defecto no es modular.
                }
            }
            catch
            {
                return false;//por defecto no es modular.
            }
        }

        #endregion
    }
}
