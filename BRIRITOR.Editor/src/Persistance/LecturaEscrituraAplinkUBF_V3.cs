/*
 * Reads single settings of a label format from two XML files and returns each one as an int,
 * double, string or bool. It reads the format file itself, whose root is FORMAT, and a companion
 * configuration file, whose root is CONFIGURACION with a MODELO section. Each method opens and
 * parses its file again, selects one node, converts its text, and returns a sentinel (-1,
 * String.Empty or false) when the node is absent, empty or unparsable, or when anything throws.
 * The one shared object comes from Instance, and most configuration readers go through its ctrl
 * property, so ctrl has to be set before they are called. setModeloMaquina is the only method that
 * writes a file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;

using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;

using log4net;
using System.Linq;
using System.Reflection;
using System.IO.Compression;

/******************************************************
 * *  Esta clase es responsable de leer y guardar el formato con Texto libre
 * ***************************************************/

namespace BRIRITOR.Editor.Persistance
{
    public partial class LecturaEscrituraAplinkUBF_V3 : ILecturaEscrituraAplinkUBF
    {
        /// <summary>
        /// Filled on the first read of Instance and reused afterwards. Any state set on the object,
        /// such as ctrl, is therefore seen by every caller.
        /// </summary>
        private static LecturaEscrituraAplinkUBF_V3 _instance;

        public List<ImageAplink> pictogramas = new List<ImageAplink>();
        public List<ImageAplink> pictogramasCargados = new List<ImageAplink>();
        public int ultimoCampo = 0;

        /// <summary>
        /// Being private, this constructor leaves the Instance property as the only way to get an
        /// object of this class.
        /// </summary>
        private LecturaEscrituraAplinkUBF_V3()
        {
        }

        /// <summary>
        /// Lazy getter: the first access creates the object and every later access returns that
        /// same object.
        /// </summary>
        public static LecturaEscrituraAplinkUBF_V3 Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LecturaEscrituraAplinkUBF_V3();
                    return _instance;
                }
                return _instance;
            }
        }

        /// <summary>
        /// Controller used by the configuration readers for two things: mapping the given path
        /// through getFilenameUBFToUBC, and converting numeric text through
        /// CambiarElSeparadorDeDecimalesPorElCulture before parsing. If it is not set, those calls
        /// throw inside each method's try, and the method returns its failure value (-1,
        /// String.Empty or false) as if the setting were missing.
        /// </summary>
        public ctrlPrincipal ctrl
        {
            get;
            set;
        }
        /// <summary>
        /// Tag names for label and field properties, one constant per property. The string value is
        /// the name; the C# identifier can be renamed without effect, but editing a value changes
        /// the tag it stands for.
        /// </summary>
        private const String Anchura = "LABEL_WIDTH";
        private const String Altura = "LABEL_HEIGHT";
        private const String Version = "VERSION";
        private const String Machine_Type = "MACHINE_TYPE";
        private const String ClaseCampo = "CLASE_CAMPO";
        private const String TipoCampo = "TIPO_CAMPO";
        private const String Imprimir = "IMPRIMIR";
        private const String PosicionX = "POSICION_X";
        private const String PosicionY = "POSICION_Y";
        private const String PosicionXFinal = "POSICION_XFinal";
        private const String PosicionYFinal = "POSICION_YFinal";
        private const String Alineacion = "ALINEACION";
        private const String EsDeExternalDatasource = "VALUEOFDATASOURCE";
        private const String Direccion = "DIRECCION";
        private const String Color = "COLOR";
        private const String Rutapictograma = "RUTAPICTOGRAMA";
        private const String Espictograma = "ESPICTOGRAMA";
        private const String Fuente = "FUENTE";
        private const String Font_file = "FONT_FILE";
        private const String Tamaño = "TAMANO";
        private const String Negrita = "NEGRITA";
        private const String Cursiva = "CURSIVA";
        private const String Subrayado = "SUBRAYADO";
        private const String Inverso = "INVERSO";
        private const String Texto = "TEXTO_FIJO";
        private const String RatioAlto = "TAMANO_ALTURA";
        private const String RatioAncho = "TAMANO_ANCHURA";
        private const String RecortarBitmapX = "TRIM_BITMAPX";
        private const String RecortarBitmapY = "TRIM_BITMAPY";
        private const String Multilinea_Origen = "MULTILINEA_ORIGEN";
        private const String Multilinea = "MULTILINEA";
        private const String AlineacionTexto = "ALINEACION_TEXTO";
        private const String Multilinea_Alto = "MULTILINEA_ALTO";
        private const String Multilinea_AutoSize = "MULTILINEA_AUTOSIZE";
        private const String bitmapMultilineaCalculado = "BITMAP_MULTI_CALCULADAO";
        private const String Multilinea_Ancho = "MULTILINEA_ANCHO";
        private const String Multilinea_Imagen = "IMAGE_MULTILINE";
        private const String Multilinea_Variable_Alineacion = "MUTILINE_VAR_ALIGMENT";
        private const String NombreVariable = "NOMBRE_VARIABLE";
        private const String Dic128CheckDigits = "CHECK_DIGIT_GS1_128";
        private const String NombreOffsetCaducidadExterna = "NAME_EXTERNAL_OFFSET";
        private const String NombreIniciocontadorDatasourceExterna = "NAME_EXTERNAL_COUNTER";
        private const String PreguntarValorVariableAlImprimir = "AUTO_PROMPT";
        private const String FormatoFecha = "FORMATO_FECHA";
        private const String IdiomaFecha = "IDIOMA_FECHA";
        private const String CaducidadPeriodo = "OFFSET";
        private const String CaducidadUnidades = "FECHA_CADUCIDAD";
        private const String CounterValor = "VALOR_CONTADOR";
        private const String CounterSalto = "SALTO_CONTADOR";
        private const String CounterIncremento = "INCREMENTO";
        private const String CounterMinDigitos = "MIN_DIGITOS";
        private const String CounterFormat = "COUNTER_FORMAT";
        private const String CounterValorFinal = "FIN_CONTADOR";
        private const String CounterValorInicial = "REINICIO_CONTADOR";
        private const String GS1DiccionarioMaster = "DICMASTER";
        private const String GS1DiccionarioObjetos = "DICOBJETOS";
        private const String GS1Formula = "FORMULA_GS1";
        private const String BarcodeSymbology = "SIMBOLOGIA";
        private const String BarcodeBarWidth = "MAGNIFICACION";
        private const String BarcodeRatio = "RATIO";
        private const String BarcodeBarHeight = "ALTURA_CODBAR";
        private const String BarcodeReadablePosition = "POSTEX_CODBAR";
        private const String BarcodeCheckDigit = "CHECK_DIGIT";
        private const String BarcodeBarAdjust = "BAR_WIDTH_ADJUST";
        private const String BarcodeBearerBarStyle = "BEARERBAR_STYLE";
        private const String BarcodeBearerBarWidth = "BEARERBAR_WIDTH";
        private const String BarcodeQuietZone = "QUIET_ZONE";
        private const String Barcode2DRows = "CODE2D_ROWS";
        private const String Barcode2Dcolumns = "CODE2D_COLS";
        private const String Barcode2DModule = "CODE2D_MODULE";
        private const String Barcode2DEncoding = "CODE2D_ENCODING";
        private const String Barcode2DErrorLevel = "CODE2D_ERRORLVL";
        private const String BarcodeCodePage = "CODEPAGE";
        private const String BarcodeType = "TIPOBARCODE";
        private const String BarcodeEanSupplyType = "SUPPLYTYPE";
        private const String BarcodeEanSupplyCode = "SUPPLYCODE";
        private const String Voice_pick_Variables = "VOICE_PICK_VARIABLES";
        private const String Voice_Pick_Estado_Variables = "VOICE_PICK_VARIABLES_STATUS";
        private const String StartStopChar = "START_STOP_CHARS";
        private const String BarcodeCode2D_Rows = "CODE2D_ROWS";
        private const String BarcodeCode2D_Cols = "CODE2D_COLS";
        private const String BarcodeISBNSupplement = "SUPPLEMENT_ISBN";
        private const String BarcodeISBNSupplementCode = "SUPPLEMENT_ISBN_CODE";
        private const String BarcodeISBNText = "TEXT_ISBN";
        private const String BarcodeISBNMargin = "MARGIN_ISBN";
        private const String LineLength = "LONGITUD";
        private const String LineWidth = "GROSOR";
        private const String FrameHeight = "ALTURA_BOX";
        private const String NombreGrafico = "NOMBRE_GRAFICO";
        private const String ImagenMultilinea = "MULTILINE_IMAGE";
        private const String Redimensionada = "REDIMENSIONADA";
        private const String MetodoConversion = "CONVERSION";
        private const String ImagenVariable = "IMAGE_VARIABLE";
        private const String Codigo_TextRich = "CODIGO_TEXTRICH";
        private const String Codigo_TextRich_umbral = "TEXTRICH_UMBRAL";
        private const String NombreFormula = "NOMBRE_FORMULA";
        private const String NombreBarcode = "NOMBRE_BARCODE";

        /// <summary>
        /// Second set of tag names, prefixed v2. Several properties here use different names from
        /// the group above, for example FONT_NAME here against FUENTE there, and DATE_FORMAT
        /// against FORMATO_FECHA.
        /// </summary>
        private const String v2Anchura = "LABEL_WIDTH";
        private const String v2Altura = "LABEL_HEIGHT";
        private const String v2Version = "VERSION";
        private const String v2ClaseCampo = "CLASE_CAMPO";
        private const String v2TipoCampo = "TIPO_CAMPO";
        private const String v2Imprimir = "IMPRIMIR";
        private const String v2PosicionX = "POSICION_X";
        private const String v2PosicionY = "POSICION_Y";
        private const String vAnclaX = "ANCLA_X";
        private const String vAnclaY = "ANCLA_Y";
        private const String v2Alineacion = "ALINEACION";
        private const String v2Direccion = "DIRECCION";
        private const String v2Machine_Type = "MACHINE_TYPE";
        private const String v2Color = "COLOR";
        private const String v2Fuente = "FONT_NAME";
        private const String v2Tamaño = "FONT_SIZE";
        private const String v2Negrita = "FONT_BOLD";
        private const String v2Cursiva = "FONT_ITALIC";
        private const String v2Subrayado = "FONT_UNDER";
        private const String v2Inverso = "FIELD_INVERTED";
        private const String v2Texto = "TEXT";
        private const String v2NombreVariable = "VAR_NAME";
        private const String v2FormatoFecha = "DATE_FORMAT";
        private const String v2IdiomaFecha = "DATE_LANG";
        private const String v2CaducidadPeriodo = "DATE_OFFSET";
        private const String v2CaducidadUnidades = "DATE_OFFSET_UNIT";
        private const String v2CounterValor = "COUNTER_VALUE";
        private const String v2CounterSalto = "COUNTER_STEP";
        private const String v2CounterIncremento = "COUNTER_DIRECTION";
        private const String v2CounterMinDigitos = "COUNTER_DIGITS";
        private const String v2CounterFormat = "COUNTER_FORMAT";
        private const String v2CounterValorFinal = "COUNTER_END";
        private const String v2CounterValorInicial = "COUNTER_START";
        private const String v2CounterStepEvery = "COUNTER_STEP_EVERY";
        private const String v2BarcodeSymbology = "BARCODE_SIMBOLOGY";
        private const String v2BarcodeBarWidth = "BARCODE_BAR_WIDTH";
        private const String v2BarcodeRatio = "BARCODE_RATIO";
        private const String v2BarcodeBarHeight = "BARCODE_BAR_HEIGHT";
        private const String v2BarcodeReadablePosition = "BARCODE_READABLE_POSITION";
        private const String v2BarcodeCheckDigit = "BARCODE_ADD_CHECK_DIGIT";
        private const String v2BarcodeBarAdjust = "BARCODE_BAR_WIDTH_ADJUST";
        private const String v2BarcodeBearerBarStyle = "BARCODE_BEARERBAR_STYLE";
        private const String v2BarcodeBearerBarWidth = "BARCODE_BEARERBAR_WIDTH";
        private const String v2BarcodeQuietZone = "BARCODE_QUIET_ZONE";
        private const String v2Barcode2DRows = "BARCODE_2D_ROWS";
        private const String v2Barcode2Dcolumns = "BARCODE_2D_COLS";
        private const String v2Barcode2DModule = "BARCODE_2D_MODULE";
        private const String v2Barcode2DEncoding = "BARCODE_2D_ENCODING";
        private const String v2Barcode2DErrorLevel = "BARCODE_2D_ERRORLVL";
        private const String v2BarcodeCodePage = "BARCODE2D_CODEPAGE";
        private const String v2WizardGS1 = "WIZARD_GS1";
        private const String v2Segments_Per_Row = "SEGMENTS_PER_ROW";
        private const String v2LineLength = "LINE_LENGHT";
        private const String v2LineWidth = "LINE_WIDTH";
        private const String v2FrameHeight = "FRAME_HEIGHT";
        private const string v2NombreGrafico = "BITMAP_PATH";

        private const string WIDTHOBJECT = "WIDTH";
        private const string HEIGHTOBJECT = "HEIGHT";
        private const string OBJETODETEXTOENIMAGENFIJA = "OBJECT_AS_IMAGE";
        private const string IMAGENDEOBJETOS = "IMAGE_WITH_OBJETS";
        private const string datos_grafico = "DATOS_GRAFICO";
        private const string ROTATION_MULTILINEA = "ROTATION_MULTILINE";
        private const string FOREGROUND = "FOREGROUND";
        private const string INTENSIDADHR = "INTENSITYCOLORHR";
        private const string PATHORIGINAL_IMAGEN_HR = "PATH_ORIGINAL_IMAGEN_HR";
        private const string CONVERSOR_IMAGEN_HR = "TYPE_CONVERSION";
        private const string HEIGHT_IMAGEN_HR = "HEIGHT_IMAGEN_HR";
        private const string WIDTH_IMAGEN_HR = "WIDTH_IMAGEN_HR";
        private const string Background = "BACKGROUND";
        private const string FuenteTipoGrafico = "FUENTE_TIPO_GRAFICO";

        // Parametros barcode TIJ
        private const String BarcodeSymbologyTIJ = "SIMBOLOGIATIJ";
        private const String BarcodeWidthTIJ = "BARCODE_WIDTH_TIJ";
        private const String BarcodeHeightTIJ = "BARCODE_HEIGHT_TIJ";
        private const String BarcodeRotateTIJ = "BARCODE_ROTATE_TIJ";
        private const String BarcodeModeTIJ = "BARCODE_MODE_TIJ";
        private const String BarcodeBoxTIJ = "BARCODE_BOX_TIJ";
        private const String BarcodeHrtTIJ = "BARCODE_HRT_TIJ";
        private const String BarcodeScaleTIJ = "BARCODE_SCALE_TIJ";
        //parametros imagen TIJ
        private const String TIJBITMAP = "BITMAP";
        private const String TIJCONSUMPTION = "CONSUMPTION";
        private const String tijVerTextoBarcode = "VERTEXTOBARCODETIJ";
        private const String tijLetraGrande = "VERTEXTLETRAGRANDE";
        private const String TIJRESOLUCION_HOTIZONTAL = "RESOLUCION_HORIZONTAL";
        private const String TIJRESOLUCION_VERTICAL = "RESOLUCION_VERTICAL";
        private const String TIJDPI = "DPI";
        private const String TIJDELAY = "DELAY";
        private const String TIJREV_VERT = "REV_VERT";
        private const String TIJREV_HORIZ = "REV_HORIZ";
        private const string TIJMODE = "MODE";                
        private const string TIJTIME_PERIOD = "TIME_PERIOD";
        private const string TIJDISTANCE = "DISTANCE";

        private const string ROTACION_MULTILINEA = "MULTILINE_ROTATION";

        /// <summary>
        /// Logger named after the full name of the declaring class. It is obtained once through
        /// reflection when the class is first used.
        /// </summary>
        private static readonly log4net.ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName);
        public bool ModificarImagenesMultilineas { get; set; }

        #region Métodos para el filebrowser

        /// <summary>
        /// Returns the version number stored as an attribute on the format file's root element. It
        /// returns -1 when the attribute is absent or empty, is not an integer, or cannot be read.
        /// </summary>
        public int ComprobarVersion(String fileName)
        {
            Log.Info("Inicio " + System.Reflection.MethodBase.GetCurrentMethod().ToString());
            try
            {
                // The path is used exactly as given, so this reads the format file itself and not
                // the configuration file that the later readers map to.
                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();
                //pinto la version:
                System.Xml.XmlAttribute version = xmlDoc.SelectSingleNode("FORMAT").Attributes[0];
                // Attributes[0] reads the first attribute on the root FORMAT element, whatever
                // that attribute is called. If the root is not FORMAT, SelectSingleNode returns
                // null and the attribute access throws; that case, and a root with no attributes,
                // both end in -1.
                if (version != null && version.Value!=String.Empty)
                {
                    // For example, an attribute value of "3" gives 3. A value such as "3.1" makes
                    // int.Parse throw, and the catch turns that into -1.
                    return int.Parse(version.Value);
                }
                else
                {
                    // no encontrado valor de la versión
                    return -1;
                }
            }
            catch
            {
                // excepción acceso a la versión
                return -1;
            }
           
        }

        /// <summary>
        /// Returns the designer revision saved in the format file as a double built from its first
        /// two dot-separated parts. It returns -1 when the node is missing, has fewer than two
        /// parts, or fails to convert.
        /// </summary>
        public double ComprobarVersionDesignerConLaQueSeGuardo(String fileName)
        {
            try
            {
                double result = -1;
                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();
                // The absolute path only matches a REVISIONDESIGNER element that is a direct child
                // of the FORMAT root.
                System.Xml.XmlNode revisionDesigner = xmlDoc.SelectSingleNode("/FORMAT/REVISIONDESIGNER");
                if (revisionDesigner != null && revisionDesigner.InnerText!=null)
                {
                    // For example, "2.5.14" splits into "2", "5" and "14", and only "2.5" is kept.
                    // A plain "2" yields one part, so result stays at -1.
                    string[] datos = revisionDesigner.InnerText.ToString().Split('.');
                    //Tiene que tener minimo dos decimales si menos falla
                    if (datos.Length >= 2)
                    {
                        string texto = datos[0] + "." + datos[1];
                        result = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(texto));

                    }
                }
              
                return result;
            }
            catch
            {
                // excepción acceso a la versión
                return -1;
            }
        }

        /// <summary>
        /// Returns the total height stored in the configuration file's MODELO section. It returns
        /// -1 when the node is missing or empty, or on any failure. ComprobarAltura reads the same
        /// node but also has a fallback.
        /// </summary>
        public double ComprobarAlturaTotal(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                // Swaps the format path for the path that getFilenameUBFToUBC returns, which is
                // the file all the following XPath queries run against. The extension taken just
                // above plays no part in this.
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                System.Xml.XmlNode nodoAlturaTotal = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL");
                if (nodoAlturaTotal != null && nodoAlturaTotal.InnerText != String.Empty)
                {
                    double result = 0;
                    // With ctrl present, its conversion prepares the text. Otherwise the else
                    // branch normalises the separator itself before double.Parse.
                    if (ctrl != null)
                    {
                        result = double.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodoAlturaTotal.InnerXml));
                    }
                    else
                    {
                        // Only one kind of separator is replaced. Commas take priority, and dots
                        // are replaced only when the text has no comma. For example, with a dot
                        // culture, "12,5" becomes "12.5" and parses to 12.5.
                        string separador = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                        if (nodoAlturaTotal.InnerXml.Contains(","))
                        {
                            // The change is made to the in-memory node only; the file on disk is
                            // not touched.
                            nodoAlturaTotal.InnerXml = nodoAlturaTotal.InnerXml.Replace(',', Convert.ToChar(separador));
                        }
                        else if (nodoAlturaTotal.InnerXml.Contains("."))
                        {
                            nodoAlturaTotal.InnerXml = nodoAlturaTotal.InnerXml.Replace('.', Convert.ToChar(separador));
                        }
                        result = double.Parse(nodoAlturaTotal.InnerXml);
                    }
                    return result;
                }
                else
                {
                    // -1 means that no total height is stored, and it is also the value returned
                    // on any exception.
                    return -1;
                }
            }
            catch
            {
                return -1;
            }

        }

        /// <summary>
        /// Returns the label height from the configuration file. It prefers an explicit ALTURATOTAL
        /// value and, when that is missing, falls back to an ALTURA code mapped to a fixed height
        /// by the switch below.
        /// </summary>
        public double ComprobarAltura(String fileName)
        {
            try
            {
                double result = 0;
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                System.Xml.XmlDocument xmlDoc = null;
                
                XmlFile myXMLfile = new XmlFile(fileName);
                xmlDoc = myXMLfile.LoadDocument();
               
                System.Xml.XmlNode nodoAlturaTotal = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL");
                // A non-empty ALTURATOTAL always wins, and then the method returns through the
                // final return result. ALTURA is read only when ALTURATOTAL is missing or empty.
                if (nodoAlturaTotal != null && nodoAlturaTotal.InnerText != null && nodoAlturaTotal.InnerText != String.Empty)
                {
                    result = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodoAlturaTotal.InnerText));
                }
                else
                {
                    System.Xml.XmlNode nodoAltura = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURA");
                    if (nodoAltura != null && nodoAltura.InnerText != String.Empty)
                    {
                        // The ALTURA text must be a plain integer code; anything else throws, and
                        // the catch returns -1.
                        int id = int.Parse(nodoAltura.InnerXml);

                        switch (id)
                        {
                            case 1:
                                result = Convert.ToDouble(17);
                                break;
                            case 2:
                                result = Convert.ToDouble(35);
                                break;
                            case 3:
                                result = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                                break;
                            case 4:
                                result = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                                break;
                            case 5:
                                result = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"));
                                break;
                            case 6:
                                result = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"));
                                break;
                            case 20:
                                result = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                                break;
                            // Any other integer code, such as 7, falls back to 71.8, the same
                            // value as codes 3 and 4.
                            default:
                                result = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                                break;
                        }

                        return result;
                    }
                    else
                    {
                        // Both height nodes are missing or empty.
                        return -1;
                    }
                }
                return result;
            }
            catch
            {
                return -1;
            }

        }

        /// <summary>
        /// Returns the label width stored in the configuration file's LONGITUD node, or -1 when the
        /// node is absent or empty or the read fails.
        /// </summary>
        public double ComprobarAnchura(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                // Parsed as a double, so a width with a fractional part is accepted, as it is
                // for the height.
                System.Xml.XmlNode nodoAnchura = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD");
                if (nodoAnchura != null && nodoAnchura.InnerText != String.Empty)
                {
                    return double.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodoAnchura.InnerXml));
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
        /// Returns the configuration's VELOCIDAD value as an integer. Like the other integer
        /// readers below, it returns -1 when the node is missing, empty or not an integer, so -1
        /// also stands for "not set".
        /// </summary>
        public int ComprobarVelocidad(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                System.Xml.XmlNode nodoAnchura = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/VELOCIDAD");
                if (nodoAnchura != null && nodoAnchura.InnerText != String.Empty)
                {
                    // The text passes through ctrl's separator conversion before int.Parse. A
                    // value with a fractional part, such as "1.5", still fails int.Parse with the
                    // default integer style and gives -1.
                    return int.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodoAnchura.InnerXml));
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
        /// Returns the integer in the configuration's RETARDO_DISPARO node, using the same lookup,
        /// conversion and -1 rules as ComprobarVelocidad.
        /// </summary>
        public int ComprobarRetraso(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                System.Xml.XmlNode nodoAnchura = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/RETARDO_DISPARO");
                if (nodoAnchura != null && nodoAnchura.InnerText != String.Empty)
                {
                    return int.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodoAnchura.InnerXml));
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
        /// Returns the integer in the configuration's MODE node under MODELO, or -1 when the node
        /// is absent, empty or not an integer.
        /// </summary>
        public int ComprobarFotocelula(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                System.Xml.XmlNode nodoAnchura = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/MODE");
                if (nodoAnchura != null && nodoAnchura.InnerText != String.Empty)
                {
                    return int.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodoAnchura.InnerXml));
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
        /// Returns the integer in the configuration's TIME_PERIOD node, or -1 when the node is
        /// absent, empty or not an integer.
        /// </summary>
        public int ComprobarTime_Period(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                System.Xml.XmlNode nodoAnchura = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/TIME_PERIOD");
                if (nodoAnchura != null && nodoAnchura.InnerText != String.Empty)
                {
                    return int.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodoAnchura.InnerXml));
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
        /// Returns the integer in the configuration's DISTANCE node, or -1 when the node is absent,
        /// empty or not an integer.
        /// </summary>
        public int ComprobarDistanceEachPrint(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                System.Xml.XmlNode nodoAnchura = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/DISTANCE");
                if (nodoAnchura != null && nodoAnchura.InnerText != String.Empty)
                {
                    return int.Parse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodoAnchura.InnerXml));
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
        /// Returns the text of the configuration's DIRECCION_IMPRESION node, or String.Empty when
        /// the node is missing or empty or the read fails.
        /// </summary>
        public String ComprobarDireccion(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                System.Xml.XmlNode nodoAnchura = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/DIRECCION_IMPRESION");
                if (nodoAnchura != null && nodoAnchura.InnerText != String.Empty)
                {
                    // Unlike the other string readers, this one passes the value through ctrl's
                    // separator conversion before returning it.
                    return System.Convert.ToString(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodoAnchura.InnerXml));
                }
                else
                {
                    return String.Empty;
                }
            }
            catch
            {
                return String.Empty;
            }

        }

        /// <summary>
        /// Returns the raw content of the configuration's IMAGEN_INVERTIDA node, or String.Empty
        /// when the node is missing or empty or the read fails.
        /// </summary>
        public String ComprobarRotar_Imagen(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                System.Xml.XmlNode nodoAnchura = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/IMAGEN_INVERTIDA");
                if (nodoAnchura != null && nodoAnchura.InnerText != String.Empty)
                {
                    // InnerXml returns markup, not decoded text, so an escaped character such as
                    // an ampersand comes back as "&amp;".
                    return System.Convert.ToString(nodoAnchura.InnerXml);
                }
                else
                {
                    return String.Empty;
                }
            }
            catch
            {
                return String.Empty;
            }

        }

        /// <summary>
        /// Returns the raw content of the configuration's ENCODER node, or String.Empty when the
        /// node is missing or empty or the read fails.
        /// </summary>
        public String ComprobarEncoder(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                System.Xml.XmlNode nodoAnchura = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/ENCODER");
                if (nodoAnchura != null && nodoAnchura.InnerText != String.Empty)
                {
                    return System.Convert.ToString(nodoAnchura.InnerXml);
                }
                else
                {
                    return String.Empty;
                }
            }
            catch
            {
                return String.Empty;
            }

        }

        /// <summary>
        /// Returns the machine model from the configuration file. It reads MODELO_MAQUINA first and
        /// falls back to TIPO_MAQUINA. This method builds the configuration path itself and does
        /// not use ctrl, so it also works before ctrl is set.
        /// </summary>
        public String ComprobarModeloMaquina(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                // The extension is replaced by ".ubc"; for example, "labels\FORMAT\a.ubf" becomes
                // "labels\FORMAT\a.ubc".
                fileName = fileName.Substring(0, fileName.Length - extension.Length);
                fileName = fileName + ".ubc";
                
                fileName = Path.GetFullPath(fileName);

                // A FORMAT folder segment is renamed to CONFIGURATION, giving
                // "...\CONFIGURATION\a.ubc". The replacement is case-sensitive, so only an
                // upper-case FORMAT segment bounded by separators is changed.
                fileName = fileName.Replace("/FORMAT/", "/CONFIGURATION/").Replace("\\FORMAT\\", "\\CONFIGURATION\\");
             
                System.Xml.XmlDocument xmlDoc = null;
                
                XmlFile myXMLfile = new XmlFile(fileName);
                xmlDoc = myXMLfile.LoadDocument();
                
                System.Xml.XmlNode nodoFormat = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/MODELO_MAQUINA");
                if (nodoFormat != null && nodoFormat.InnerText != String.Empty)
                {
                    return System.Convert.ToString(nodoFormat.InnerXml);
                }
                else
                {
                    // Reached only when MODELO_MAQUINA is missing or empty. If TIPO_MAQUINA is
                    // also missing or empty, the result is String.Empty.
                    nodoFormat = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/TIPO_MAQUINA");
                    if (nodoFormat != null && nodoFormat.InnerText != String.Empty)
                    {
                        return System.Convert.ToString(nodoFormat.InnerXml);
                    }
                    else { return String.Empty; }
                    
                }
            }
            catch
            {
                return String.Empty;
            }

        }

        /// <summary>
        /// Writes a machine model into an existing XML file and saves it, returning true after the
        /// save and false on any exception. The path is used as given, so the caller chooses which
        /// file is rewritten.
        /// </summary>
        public bool setModeloMaquina(String fileName,String ModeloMaquina)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external resources referenced by the document, such as a DTD,
                // are not fetched while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileName);

                // Scans only the root's direct children. Every element named MODELO is visited,
                // not just the first one.
                foreach (System.Xml.XmlNode nodoModelo in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (nodoModelo.Name.Equals("MODELO"))
                    {
                        foreach (System.Xml.XmlNode nodoHijo in nodoModelo.ChildNodes)
                        {
                            if (nodoHijo.Name.Equals("MODELO_MAQUINA"))
                            {
                                nodoHijo.InnerText = ModeloMaquina;
                                // This break leaves only the inner loop. Inside each MODELO, only
                                // the first MODELO_MAQUINA child is updated, and the outer loop
                                // carries on.
                                break;
                            }
                        }
                    }
                }

                // The file is saved even when no MODELO_MAQUINA element was found. In that case
                // the method still returns true and the contents are unchanged. No missing element
                // is created.
                xmlDoc.Save(fileName);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Returns the machine type from the configuration file, normalised to one of TJX, APLINK
        /// or HR. It returns String.Empty when the node is missing or empty, and logs any exception
        /// before returning String.Empty.
        /// </summary>
        public String ComprobarTipoMaquina(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);

                System.Xml.XmlDocument xmlDoc = null;
                
                xmlDoc = myXMLfile.LoadDocument();
                // When the first load returns null, the load is retried with "FORMATLCX" replaced
                // by "CONFIGURATION" in the mapped path.
                if (xmlDoc == null)
                {
                    fileName = fileName.Replace("FORMATLCX", "CONFIGURATION");
                    xmlDoc = null;
                    myXMLfile = new XmlFile(fileName);
                    xmlDoc = myXMLfile.LoadDocument();  

                }

                System.Xml.XmlNode nodoFormat = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/TIPO_MAQUINA");

                if (nodoFormat != null && nodoFormat.InnerText != String.Empty)
                {
                    string tipoMaquina = System.Convert.ToString(nodoFormat.InnerXml).ToUpper();
                    // The value is upper-cased before the switch, so "tij" and "TIJ" both become
                    // "TJX", and "hr" becomes "HR". Any value not listed, such as "XYZ", becomes
                    // "APLINK".
                    switch (tipoMaquina)
                    {
                       
                        case "TJX":
                            tipoMaquina = "TJX";
                            break;
                        case "TIJ":
                            tipoMaquina = "TJX";
                            break;
                        case "APLINK":
                            tipoMaquina = "APLINK";
                            break;
                        case "HR":
                            tipoMaquina = "HR";
                            break;
                        default:
                            tipoMaquina = "APLINK";
                            break;
                    }
                    return tipoMaquina;
                }
                else
                {
                    return String.Empty;
                }
            }
            catch(Exception e)
            {
                // The error is logged with the exception text. Callers still only see
                // String.Empty, the same result as a missing node.
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" +
                MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + e.ToString());
                return String.Empty;
            }

        }

        /// <summary>
        /// Tells whether the format file itself, read from the path as given, has a non-empty
        /// CONNECTION element directly under its FORMAT root. A missing file, a parse error or an
        /// empty element all give false.
        /// </summary>
        public bool ComprobarSiTieneConexionaBBDD(String fileName)
        {
            try
            {
                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                System.Xml.XmlNode nodoConex = xmlDoc.SelectSingleNode("/FORMAT/CONNECTION");
                if (nodoConex != null && nodoConex.InnerText != String.Empty)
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
        /// Tells whether the configuration's MODULAR node holds "true" in any letter case. Any
        /// other text, an empty or missing node, or a failure gives false.
        /// </summary>
        public bool ComprobarSiEsModular(String fileName)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                fileName = ctrl.getFilenameUBFToUBC(fileName);

                XmlFile myXMLfile = new XmlFile(fileName);
                XmlDocument xmlDoc = myXMLfile.LoadDocument();

                System.Xml.XmlNode nodoAnchura = xmlDoc.SelectSingleNode("/CONFIGURACION/MODELO/MODULAR");
                if (nodoAnchura != null && nodoAnchura.InnerText != String.Empty)
                {
                    string tipoMaquina = System.Convert.ToString(nodoAnchura.InnerXml).ToUpper();
                    // Only "TRUE", after upper-casing, gives true. "FALSE" and every other value,
                    // such as "1" or "yes", fall through to false.
                    switch (tipoMaquina)
                    {

                        case "TRUE":
                            return true;
                        
                        case "FALSE":
                            return false;
                        default:
                            return false;
                            
                    }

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

        #endregion

}
}
