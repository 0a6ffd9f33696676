using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Diagnostics;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Persistance;

namespace BRIRITOR.Editor.Control
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    /// <summary>
    /// Campos, constructores y eventos del controlador principal, y los métodos que llaman las
    /// demás partes de la clase.
    /// </summary>
    public partial class ctrlPrincipal
    {
        #region Constantes
        /// <summary>Puntos por pulgada de la vista previa del canvas.</summary>
        public const float C_SCREEN_DPI = 102.25f;
        /// <summary>Puntos por pulgada de las imágenes que se exportan (render, Evnoria).</summary>
        public const float C_SCREEN_EVNORIA = 180f;
        /// <summary>Puerto del servicio local de render HR.</summary>
        public const int C_PUERTO_RENDER = 9901;
        #endregion

        #region Campos
        /// <summary>Impresora actual.</summary>
        public Printer machine;
        /// <summary>Tipo de máquina con el que trabaja el controlador.</summary>
        public MachineTypes MachineType = MachineTypes.Aplink;
        /// <summary>Objetos de la etiqueta abierta.</summary>
        public LabelObjectCollection ColeccionDeObjetos = new LabelObjectCollection();
        /// <summary>Objetos de la etiqueta con las imágenes a la resolución de exportación.</summary>
        public LabelObjectCollection ColeccionDeObjetosParaExportarAEvnoria = new LabelObjectCollection();
        /// <summary>Colecciones de cada documento abierto, por nombre de pestaña.</summary>
        public Dictionary<string, LabelObjectCollection> ListaDeColeccionDeObjetosParaMultiplesDocumentos = new Dictionary<string, LabelObjectCollection>();
        /// <summary>Fichero de configuración del usuario.</summary>
        public LecturaEscrituraFicheroConfiguacionVersionEscritorio configuracion;
        /// <summary>Nombre de la aplicación (carpeta de datos del usuario).</summary>
        public string AppName;
        /// <summary>Diccionario de traducciones del idioma cargado.</summary>
        public Dictionary<string, string> idioma = new Dictionary<string, string>();
        /// <summary>Longitudes de los identificadores de aplicación GS1.</summary>
        public Dictionary<string, string> diccionarioDeCodificaciones;
        /// <summary>Medidas del canvas en milímetros.</summary>
        public double canvasWidth;
        public double canvasHeigth;
        /// <summary>Versión del formato abierto.</summary>
        public int formatVersion = 3;
        /// <summary>Marca que separa las líneas de un texto multilínea; no se imprime.</summary>
        public string espacioMultilinea = "-!$·~·~·$!-";
        /// <summary>True cuando no hay dongle (versión Lite).</summary>
        public bool NOdongle = true;
        /// <summary>Datos del dongle (hid, licence, serialNumber, software, version).</summary>
        public Dictionary<string, string> Dongle = new Dictionary<string, string>();
        /// <summary>Ruta de destino de la última descarga.</summary>
        public string destPath = string.Empty;
        /// <summary>IPs de las impresoras a actualizar.</summary>
        public ArrayList UpdateActualPrinterMRX = new ArrayList();
        public ArrayList UpdateActualPrinterMR2 = new ArrayList();
        public ArrayList UpdateActualPrinterLCX = new ArrayList();
        public ArrayList UpdateActualPrinterHRX = new ArrayList();
        /// <summary>Versión y revisión de la impresora conectada.</summary>
        public string versionImpresora = string.Empty;
        public string revisionImpresora = string.Empty;
        /// <summary>True si falló la última descarga de actualización.</summary>
        public bool descargaFallida = false;
        /// <summary>Credenciales del servidor de actualizaciones.</summary>
        private string usuario = "usuario.ejemplo";
        private string pass = "<PASSWORD>";
        /// <summary>True mientras se abre un formato.</summary>
        public bool abriendoFormato = false;
        /// <summary>True cuando el formato cargado traía sus medidas.</summary>
        public bool MedidadaGuardadaEnFormato = false;
        /// <summary>Id del proceso de render HR lanzado por el programa; 0 si no hay.</summary>
        public int procesoRender = 0;
        /// <summary>Últimos formatos abiertos.</summary>
        public List<string> lstUltimosFormatos = new List<string>();
        /// <summary>Carpeta de datos del usuario.</summary>
        public string mydocpath = string.Empty;
        private bool Error = false;
        private string TemporalversionDesignerEnFormato = string.Empty;
        private string TemporaldataBaseConnection = string.Empty;
        private int TemporaldataBaseConnectionFilaSeleccionada = 0;
        private string TemporaldataBaseConnectionHojaSeleccionada = string.Empty;
        /// <summary>Modo de vista de los diálogos de abrir formato.</summary>
        public FileDialogExtenders.Win32Types.FolderViewMode defaultParaAbrirLasVentanas = FileDialogExtenders.Win32Types.FolderViewMode.Thumbnails;
        /// <summary>Fuente por defecto de los objetos nuevos.</summary>
        public string defaultFont = "Arial";
        private string VersionSerial = string.Empty;
        public string RevisionDelDesigner = string.Empty;
        /// <summary>Superficie sobre la que se consulta si una fuente tiene un carácter.</summary>
        private Graphics _PruebaFuenteCaracterBitmap = Graphics.FromImage(new Bitmap(1, 1));
        /// <summary>Descargas de prueba (servidor TEST).</summary>
        public bool testMode = false;
        /// <summary>Orígenes de datos externos del formato.</summary>
        public DataSet dtsExternalDatasources = new DataSet();
        public string nombreDatasources = string.Empty;
        public string hojaSeleccionada = string.Empty;
        public string filaSeleccionada = "0";
        /// <summary>Fuentes HR: true muestra las de impresora, false las gráficas.</summary>
        public bool mostrarPrinterFonts = true;
        public List<string> PrinterFontsList;
        public List<string> GraphicFontsList;
        #endregion

        #region Eventos
        public event verBarraProgresoDelegate verBarraProgreso = delegate { };
        public event cambiarValorBarraProgresoDelegate cambiarValorBarraProgreso = delegate { };
        public event esconderBarraProgresoDelegate esconderBarraProgreso = delegate { };
        public event formatoActualEvent formatoActual = delegate { };
        #endregion

        #region gdi32
        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern uint GetGlyphIndices(IntPtr hdc, string lpstr, int c, [Out] ushort[] pgi, uint fl);
        #endregion

        #region Constructores
        public ctrlPrincipal()
        {
            LlenarDiccionarioConCodificaciones();
        }

        /// <summary>
        /// Controlador para un tipo de máquina y una aplicación: lee la configuración del usuario
        /// de esa aplicación.
        /// </summary>
        public ctrlPrincipal(MachineTypes tipo, string AppName) : this()
        {
            this.MachineType = tipo;
            this.AppName = AppName;
            if (!string.IsNullOrEmpty(AppName))
            {
                leerConfiguracio(AppName);
            }
        }
        #endregion

        #region Objetos nuevos
        private bool EsMaquinaLaser()
        {
            return machine != null && machine.PMAQUINA != null && machine.PMAQUINA.TYPE != null && machine.PMAQUINA.TYPE.ToUpper().Equals("LASER");
        }

        public TextObject CrearObjetoFixedText()
        {
            if (EsMaquinaLaser()) return new TextLiteralLaser();
            return new TextLiteralAplink();
        }

        public TextObject CrearObjetoVar()
        {
            if (EsMaquinaLaser()) return new TextVariableLaser();
            return new TextVariableAplink();
        }

        public TextObject CrearObjetoCounter()
        {
            if (EsMaquinaLaser()) return new TextCounterLaser();
            return new TextCounterAplink();
        }

        public TextObject CrearObjetoData()
        {
            if (EsMaquinaLaser()) return new TextDateTimeLaser();
            return new TextDateTimeAplink();
        }

        public TextObject CrearObjetoFormula()
        {
            if (EsMaquinaLaser()) return new TextFormulaLaser();
            return new TextFormulaAplink();
        }

        public TextTurnoAplink CrearObjetoTurno()
        {
            return new TextTurnoAplink();
        }

        public TextRichObject CrearObjetoTextoEnriquecido()
        {
            return new TextRichObject();
        }

        public BaseObject CrearObjetoImagen()
        {
            if (EsMaquinaLaser()) return new ImageLaser();
            return new ImageAplink();
        }

        public BaseObject CrearObjetoLinea()
        {
            return new LineAplink();
        }

        public BaseObject CrearObjetoRecuadro()
        {
            return new FrameAplink();
        }

        public BaseObject CrearObjetoCirculo()
        {
            return new CercleAplink();
        }
        #endregion

        #region Métodos auxiliares
        /// <summary>
        /// Gira la imagen del objeto según su rotación (sentido horario). La imagen se sustituye
        /// por una copia girada.
        /// </summary>
        public void rotacionDelObjeto(BaseObject objeto, ref Bitmap bmp)
        {
            if (objeto == null || bmp == null) return;
            RotateFlipType giro;
            switch (objeto.Rotation)
            {
                case RotationAngle.Rotate_90: giro = RotateFlipType.Rotate90FlipNone; break;
                case RotationAngle.Rotate_180: giro = RotateFlipType.Rotate180FlipNone; break;
                case RotationAngle.Rotate_270: giro = RotateFlipType.Rotate270FlipNone; break;
                default: return;
            }
            Bitmap imagenRotada = new Bitmap(bmp);
            imagenRotada.RotateFlip(giro);
            bmp = imagenRotada;
        }

        /// <summary>
        /// Ficheros de la fuente según el registro de fuentes de Windows (máquina y usuario). Las
        /// fuentes de la máquina vienen como nombre de fichero dentro de la carpeta de fuentes de
        /// Windows; las del usuario, con su ruta completa.
        /// </summary>
        public string[] getFontFileNames(string font)
        {
            List<string> ficheros = new List<string>();
            if (font == null) return ficheros.ToArray();
            Microsoft.Win32.RegistryKey[] raices = { Microsoft.Win32.Registry.LocalMachine, Microsoft.Win32.Registry.CurrentUser };
            foreach (Microsoft.Win32.RegistryKey raiz in raices)
            {
                try
                {
                    using (Microsoft.Win32.RegistryKey fuentes = raiz.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"))
                    {
                        if (fuentes == null) continue;
                        foreach (string nombre in fuentes.GetValueNames())
                        {
                            if (nombre.ToUpper().Contains(font.ToUpper()) && fuentes.GetValue(nombre) != null)
                            {
                                ficheros.Add(fuentes.GetValue(nombre).ToString());
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error("getFontFileNames: " + e.Message);
                }
            }
            return ficheros.ToArray();
        }

        /// <summary>
        /// Ajuste del ancho de barra (en las unidades de BarWidth) a partir del factor del objeto:
        /// 1 deja la barra como está, 0 o menos significa sin ajuste.
        /// </summary>
        public double CalcularBarWidthAdjustment(double barWidth, double barWidthAdjust)
        {
            if (barWidthAdjust <= 0) return 0;
            return barWidth * (barWidthAdjust - 1);
        }

        /// <summary>
        /// Crea en el destino las carpetas de un formato: FORMAT, IMAGES, FONTS y, salvo para
        /// láser, CONFIGURATION.
        /// </summary>
        public void MirarSiExistenDirectorios(string unidadConBarrasAlFinalDestino, bool Laser)
        {
            List<string> carpetas = new List<string> { "FORMAT", "IMAGES", "FONTS" };
            if (!Laser) carpetas.Add("CONFIGURATION");
            foreach (string carpeta in carpetas)
            {
                string ruta = Path.Combine(unidadConBarrasAlFinalDestino, carpeta);
                if (!Directory.Exists(ruta)) Directory.CreateDirectory(ruta);
            }
        }

        /// <summary>True si el formato es de versión 2 (máquinas V2).</summary>
        public bool FormatoesDeMaquinaV2(string file)
        {
            try
            {
                return getVersionFormato(file) == 2;
            }
            catch (Exception e)
            {
                Log.Error("FormatoesDeMaquinaV2: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Parte el texto de un literal multilínea en líneas que caben en Multilinea_Ancho, sabiendo que el
        /// texto entero mide tamanoTexto. Cada corte queda marcado con espacioMultilinea; los
        /// saltos de línea del usuario se mantienen.
        /// </summary>
        public void getTextoMultilinea(TextObject objeto, Size tamanoTexto)
        {
            TextLiteralAplink literal = objeto as TextLiteralAplink;
            if (literal == null || objeto.text == null || tamanoTexto.Width <= 0) return;
            string texto = objeto.text.Replace(espacioMultilinea, "");
            int caracteresPorLinea = (int)(texto.Replace("\r\n", "").Length * literal.Multilinea_Ancho / tamanoTexto.Width);
            string[] parrafos = texto.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            for (int i = 0; i < parrafos.Length; i++)
            {
                parrafos[i] = DividirEnLineas(caracteresPorLinea, parrafos[i]).Replace("\r\n", espacioMultilinea);
            }
            objeto.text = string.Join("\r\n", parrafos);
        }

        /// <summary>True si algún objeto de texto de la lista es multilínea.</summary>
        public bool coleccionContieneMultilinea(List<BaseObject> lista)
        {
            if (lista == null) return false;
            foreach (BaseObject objeto in lista)
            {
                if (objeto is TextObject && ((TextObject)objeto).Multilinea) return true;
            }
            return false;
        }

        /// <summary>
        /// Filas del formato DataMatrix ("16x48" o "Size16x48" da "16"); "Auto" se devuelve tal
        /// cual y un formato vacío da cadena vacía.
        /// </summary>
        public string TraerMedidaDatamatrix(string formatoDatamatrix)
        {
            if (string.IsNullOrEmpty(formatoDatamatrix)) return string.Empty;
            if (formatoDatamatrix.ToLower().Contains("auto")) return "Auto";
            string medida = formatoDatamatrix.Split('x', 'X')[0];
            int inicio = 0;
            while (inicio < medida.Length && !char.IsDigit(medida[inicio])) inicio++;
            return medida.Substring(inicio).Replace("_", "");
        }

        /// <summary>
        /// Código de simbología de la impresora TJX (los de AtributosComunesITJX.SymbologiaBarcode)
        /// para una simbología de la librería de códigos de barras. Cadena vacía si no la hay.
        /// </summary>
        public string getSymbologiaTJXSegunSymbologiaNeodynamics(Neodynamic.WinControls.BarcodeProfessional.Symbology simbologia)
        {
            switch (simbologia.ToString().ToUpper().Replace("_", ""))
            {
                case "EAN8": return "EAN - 8";
                case "EAN13": return "EAN - 13";
                case "DATAMATRIX":
                case "GS1DATAMATRIX": return "71";
                case "CODE128":
                case "EAN128":
                case "GS1128": return "20";
                case "CODE39": return "8";
                case "INDUSTRIAL2OF5": return "7";
                case "INTERLEAVED2OF5": return "3";
                case "ITF14": return "89";
                case "PDF417": return "51";
                case "QRCODE": return "58";
                case "UPCA": return "135";
                case "UPCE": return "136";
                case "GS1DATABARSTACKEDOMNIDIRECTIONAL": return "80";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Modelos de la gama Pro: sólo se pueden usar con dongle.
        /// </summary>
        public bool ImpresoraVersionPro(string modelo)
        {
            if (modelo == null) return false;
            switch (modelo.ToUpper())
            {
                case "MRX140":
                case "MRX 1435":
                case "BICOLOR MRX 735":
                case "BICOLOR MRX 72":
                case "MULTIHEAD (X SERIE)":
                case "MULTIHEAD PRINTER":
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region Fuentes
        /// <summary>
        /// Listas de fuentes de las impresoras HR: las de impresora son las familias de los
        /// ficheros de la carpeta de fuentes del render (data\renderFonts); las gráficas, las
        /// familias instaladas en el equipo.
        /// </summary>
        public void InicializarListasFuentesHR()
        {
            PrinterFontsList = new List<string>();
            GraphicFontsList = new List<string>();
            string carpetaFuentes = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "data", "renderFonts");
            if (Directory.Exists(carpetaFuentes))
            {
                using (System.Drawing.Text.PrivateFontCollection coleccion = new System.Drawing.Text.PrivateFontCollection())
                {
                    foreach (string fichero in Directory.GetFiles(carpetaFuentes))
                    {
                        string extension = Path.GetExtension(fichero).ToLower();
                        if (extension != ".ttf" && extension != ".otf") continue;
                        try { coleccion.AddFontFile(fichero); }
                        catch (Exception e) { Log.Error("InicializarListasFuentesHR " + fichero + ": " + e.Message); }
                    }
                    foreach (FontFamily familia in coleccion.Families)
                    {
                        if (!PrinterFontsList.Contains(familia.Name)) PrinterFontsList.Add(familia.Name);
                    }
                }
            }
            using (System.Drawing.Text.InstalledFontCollection instaladas = new System.Drawing.Text.InstalledFontCollection())
            {
                foreach (FontFamily familia in instaladas.Families)
                {
                    GraphicFontsList.Add(familia.Name);
                }
            }
            PrinterFontsList.Sort();
        }

        /// <summary>True si la familia de fuente está instalada en el equipo.</summary>
        public bool fuenteInstalada(string fuente)
        {
            if (string.IsNullOrEmpty(fuente)) return false;
            using (System.Drawing.Text.InstalledFontCollection instaladas = new System.Drawing.Text.InstalledFontCollection())
            {
                foreach (FontFamily familia in instaladas.Families)
                {
                    if (familia.Name.Equals(fuente, StringComparison.OrdinalIgnoreCase)) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tamaño de letra mayor con el que el texto cabe en el recuadro ancho x alto (en las
        /// medidas de la pantalla), con la fuente y el estilo del objeto. Como mínimo 1.
        /// </summary>
        public double getTamanoLetraMultilineaSegunFrame(TextLiteralAplink objeto, double ancho, double alto, string texto)
        {
            if (string.IsNullOrEmpty(texto)) texto = objeto.text;
            if (string.IsNullOrEmpty(texto) || ancho <= 0 || alto <= 0) return objeto.tamano;
            texto = texto.Replace(espacioMultilinea, "");
            using (Bitmap lienzo = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(lienzo))
            {
                for (double tamano = Math.Max(1, Math.Floor(alto)); tamano > 1; tamano--)
                {
                    using (Font fuente = TraerFuenteDelObjetoBMP(FieldTypes.FixedText, objeto.fuente ?? "Arial", tamano, objeto.negrita, objeto.cursiva, objeto.subrayado, objeto.inverso))
                    {
                        if (fuente == null) continue;
                        SizeF medida = g.MeasureString(texto, fuente, (int)ancho);
                        if (medida.Width <= ancho && medida.Height <= alto) return tamano;
                    }
                }
            }
            return 1;
        }
        #endregion

        #region Generación de máquina (azul / negra)
        /// <summary>
        /// True si el modelo del formato es de la misma generación (V1 azul o V2 negra) que la
        /// impresora actual.
        /// </summary>
        public bool getMaquinaEsMismaVersionAzulONegra(string modeloMaquina)
        {
            if (string.IsNullOrEmpty(modeloMaquina)) return true;
            return getMaquinaNuevaV2(modeloMaquina) == getMaquinaNuevaV2();
        }

        /// <summary>True si el formato se creó para una impresora de la generación nueva (V2).</summary>
        public bool FormatoCreadoParaMalquinaNueva(string ficheroFormato)
        {
            string modelo = getModeloMaquina(ficheroFormato);
            if (string.IsNullOrEmpty(modelo)) return false;
            return getMaquinaNuevaV2(modelo);
        }

        /// <summary>
        /// Escribe el modelo de máquina en el .UBC del formato (C:\BRIRITOR\CONFIGURATION). Si el
        /// fichero no existe no hace nada.
        /// </summary>
        public void GuardarMaquinaUBC(string ficheroFormato, string modeloMaquina)
        {
            try
            {
                string nombre = Path.GetFileName(ficheroFormato);
                string ficheroUbc = nombre.ToUpper().EndsWith(".UBF")
                    ? Path.Combine("C:\\BRIRITOR\\CONFIGURATION\\", nombre.ToUpper().Replace(".UBF", ".UBC"))
                    : Path.Combine("C:\\BRIRITOR\\CONFIGURATION\\", nombre + ".ubc");
                if (!File.Exists(ficheroUbc)) return;
                System.Xml.XmlDocument documento = new System.Xml.XmlDocument();
                documento.XmlResolver = null;
                documento.Load(ficheroUbc);
                System.Xml.XmlNode modelo = documento.SelectSingleNode("//MODELO_MAQUINA");
                if (modelo == null)
                {
                    System.Xml.XmlNode padre = documento.DocumentElement.FirstChild ?? documento.DocumentElement;
                    modelo = documento.CreateElement("MODELO_MAQUINA");
                    padre.AppendChild(modelo);
                }
                modelo.InnerText = modeloMaquina;
                documento.Save(ficheroUbc);
            }
            catch (Exception e)
            {
                Log.Error("GuardarMaquinaUBC " + ficheroFormato + ": " + e.Message);
            }
        }
        #endregion

        #region Librería de códigos de barras
        /// <summary>
        /// Licencia de la librería de códigos de barras. El programa no guarda ninguna clave de
        /// licencia, así que la librería sigue sin licencia; sólo queda anotado.
        /// </summary>
        public void ActivarLicenciaDeLibreriaBarcode()
        {
            Log.Info("Librería de códigos de barras sin clave de licencia");
        }
        #endregion

        #region Render HR
        /// <summary>True si el servicio local de render HR responde en 127.0.0.1:9901.</summary>
        public bool RenderEnEjecucion()
        {
            try
            {
                using (TcpClient cliente = new TcpClient())
                {
                    IAsyncResult intento = cliente.BeginConnect("127.0.0.1", C_PUERTO_RENDER, null, null);
                    return intento.AsyncWaitHandle.WaitOne(500) && cliente.Connected;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deja en marcha el servicio local de render HR. Si ya responde devuelve el id del proceso
        /// que lanzó el programa (0 si lo arrancó otro). Si no, lanza el programa de render de
        /// %USERPROFILE%\BRIRITOR Designer\BRIRITOR_HR_PC\pc\app y espera a que responda. Devuelve
        /// -1 si no lo encuentra o no llega a responder.
        /// </summary>
        public int lanzarRender()
        {
            if (RenderEnEjecucion()) return procesoRender;
            try
            {
                string carpetaApp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "BRIRITOR Designer", "BRIRITOR_HR_PC", "pc", "app");
                if (!Directory.Exists(carpetaApp)) return -1;
                string[] ejecutables = Directory.GetFiles(carpetaApp, "*.exe");
                if (ejecutables.Length == 0) return -1;
                ProcessStartInfo info = new ProcessStartInfo(ejecutables[0]);
                info.WorkingDirectory = carpetaApp;
                info.WindowStyle = ProcessWindowStyle.Hidden;
                info.UseShellExecute = false;
                Process proceso = Process.Start(info);
                procesoRender = proceso.Id;
                for (int i = 0; i < 20; i++)
                {
                    if (RenderEnEjecucion()) return procesoRender;
                    System.Threading.Thread.Sleep(250);
                }
                return -1;
            }
            catch (Exception e)
            {
                Log.Error("lanzarRender: " + e.Message);
                return -1;
            }
        }
        #endregion
    }
}
