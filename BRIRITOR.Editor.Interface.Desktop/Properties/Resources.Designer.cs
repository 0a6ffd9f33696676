//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx: one property for each image name that the
// program's files read through Properties.Resources. The images are blank placeholders
// (Resources/blank.png, and Resources/blank.ico for the tray icon).
//------------------------------------------------------------------------------

namespace BRIRITOR.Editor.Interface.Desktop.Properties {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRIRITOR.Editor.Interface.Desktop.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap _1 {
            get {
                object obj = ResourceManager.GetObject("_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap accept {
            get {
                object obj = ResourceManager.GetObject("accept", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap act_bold {
            get {
                object obj = ResourceManager.GetObject("act_bold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap administrador {
            get {
                object obj = ResourceManager.GetObject("administrador", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignBottom {
            get {
                object obj = ResourceManager.GetObject("AlignBottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignLeft {
            get {
                object obj = ResourceManager.GetObject("AlignLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignRight {
            get {
                object obj = ResourceManager.GetObject("AlignRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlignTop {
            get {
                object obj = ResourceManager.GetObject("AlignTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlineacionCentro {
            get {
                object obj = ResourceManager.GetObject("AlineacionCentro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlineacionDerecha {
            get {
                object obj = ResourceManager.GetObject("AlineacionDerecha", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AlineacionIzquierda {
            get {
                object obj = ResourceManager.GetObject("AlineacionIzquierda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_central {
            get {
                object obj = ResourceManager.GetObject("anclaje_central", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_central180 {
            get {
                object obj = ResourceManager.GetObject("anclaje_central180", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_central270 {
            get {
                object obj = ResourceManager.GetObject("anclaje_central270", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_central90 {
            get {
                object obj = ResourceManager.GetObject("anclaje_central90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_derecha {
            get {
                object obj = ResourceManager.GetObject("anclaje_derecha", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_derecha180 {
            get {
                object obj = ResourceManager.GetObject("anclaje_derecha180", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_derecha270 {
            get {
                object obj = ResourceManager.GetObject("anclaje_derecha270", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_derecha90 {
            get {
                object obj = ResourceManager.GetObject("anclaje_derecha90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_izquierda {
            get {
                object obj = ResourceManager.GetObject("anclaje_izquierda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_izquierda180 {
            get {
                object obj = ResourceManager.GetObject("anclaje_izquierda180", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_izquierda270 {
            get {
                object obj = ResourceManager.GetObject("anclaje_izquierda270", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap anclaje_izquierda90 {
            get {
                object obj = ResourceManager.GetObject("anclaje_izquierda90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowLarge_Left {
            get {
                object obj = ResourceManager.GetObject("ArrowLarge_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowLarge_Right {
            get {
                object obj = ResourceManager.GetObject("ArrowLarge_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrowLeft {
            get {
                object obj = ResourceManager.GetObject("arrowLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowLeft1 {
            get {
                object obj = ResourceManager.GetObject("ArrowLeft1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowRight1 {
            get {
                object obj = ResourceManager.GetObject("ArrowRight1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowSmall_Down {
            get {
                object obj = ResourceManager.GetObject("ArrowSmall_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowSmall_Left {
            get {
                object obj = ResourceManager.GetObject("ArrowSmall_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowSmall_Right {
            get {
                object obj = ResourceManager.GetObject("ArrowSmall_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowSmall_Up {
            get {
                object obj = ResourceManager.GetObject("ArrowSmall_Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AvancedTable {
            get {
                object obj = ResourceManager.GetObject("AvancedTable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap avanzar1 {
            get {
                object obj = ResourceManager.GetObject("avanzar1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap azul {
            get {
                object obj = ResourceManager.GetObject("azul", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bajar {
            get {
                object obj = ResourceManager.GetObject("bajar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap baliza_inactiva {
            get {
                object obj = ResourceManager.GetObject("baliza_inactiva", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap baliza_inactiva2 {
            get {
                object obj = ResourceManager.GetObject("baliza_inactiva2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap baliza_taronja {
            get {
                object obj = ResourceManager.GetObject("baliza_taronja", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap baliza_verda {
            get {
                object obj = ResourceManager.GetObject("baliza_verda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap baliza_vermella {
            get {
                object obj = ResourceManager.GetObject("baliza_vermella", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BarcodeDisabled {
            get {
                object obj = ResourceManager.GetObject("BarcodeDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap barcodedraw {
            get {
                object obj = ResourceManager.GetObject("barcodedraw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BarcodeEnabled {
            get {
                object obj = ResourceManager.GetObject("BarcodeEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BarcodeFormaulaEnabled {
            get {
                object obj = ResourceManager.GetObject("BarcodeFormaulaEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BarcodeFormulaDisabled {
            get {
                object obj = ResourceManager.GetObject("BarcodeFormulaDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap blogDeNotas {
            get {
                object obj = ResourceManager.GetObject("blogDeNotas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bola_amarilla {
            get {
                object obj = ResourceManager.GetObject("bola_amarilla", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Borrar {
            get {
                object obj = ResourceManager.GetObject("Borrar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap borrar1 {
            get {
                object obj = ResourceManager.GetObject("borrar1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap borrarTij {
            get {
                object obj = ResourceManager.GetObject("borrarTij", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap borrarTijDisabled {
            get {
                object obj = ResourceManager.GetObject("borrarTijDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap BRIRITOR {
            get {
                object obj = ResourceManager.GetObject("BRIRITOR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon BRIRITOR_designer_64 {
            get {
                object obj = ResourceManager.GetObject("BRIRITOR_designer_64", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnAdd90 {
            get {
                object obj = ResourceManager.GetObject("btnAdd90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnBold {
            get {
                object obj = ResourceManager.GetObject("btnBold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnBoldActive {
            get {
                object obj = ResourceManager.GetObject("btnBoldActive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnItalic {
            get {
                object obj = ResourceManager.GetObject("btnItalic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnItalicActive {
            get {
                object obj = ResourceManager.GetObject("btnItalicActive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnRepositoryExport_32x32 {
            get {
                object obj = ResourceManager.GetObject("btnRepositoryExport_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnRepositoryImport_32x32 {
            get {
                object obj = ResourceManager.GetObject("btnRepositoryImport_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnSubstrac90 {
            get {
                object obj = ResourceManager.GetObject("btnSubstrac90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnUnderline {
            get {
                object obj = ResourceManager.GetObject("btnUnderline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap btnUnderlineActive {
            get {
                object obj = ResourceManager.GetObject("btnUnderlineActive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Buscar {
            get {
                object obj = ResourceManager.GetObject("Buscar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cabezal {
            get {
                object obj = ResourceManager.GetObject("cabezal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cabezalAzul {
            get {
                object obj = ResourceManager.GetObject("cabezalAzul", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cabezalNegro {
            get {
                object obj = ResourceManager.GetObject("cabezalNegro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cabezalRojo {
            get {
                object obj = ResourceManager.GetObject("cabezalRojo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cabezalVerde {
            get {
                object obj = ResourceManager.GetObject("cabezalVerde", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cadena {
            get {
                object obj = ResourceManager.GetObject("cadena", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cadenaAbierta {
            get {
                object obj = ResourceManager.GetObject("cadenaAbierta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cancel {
            get {
                object obj = ResourceManager.GetObject("cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap carpetaAbrir2 {
            get {
                object obj = ResourceManager.GetObject("carpetaAbrir2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cartuchoTIJ {
            get {
                object obj = ResourceManager.GetObject("cartuchoTIJ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cartuchoTIJ2 {
            get {
                object obj = ResourceManager.GetObject("cartuchoTIJ2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cartuchoTIJNoIdentificado {
            get {
                object obj = ResourceManager.GetObject("cartuchoTIJNoIdentificado", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cartuchoTJXAgua {
            get {
                object obj = ResourceManager.GetObject("cartuchoTJXAgua", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cartuchoTJXSolvente {
            get {
                object obj = ResourceManager.GetObject("cartuchoTJXSolvente", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cartuchoTJXUVI {
            get {
                object obj = ResourceManager.GetObject("cartuchoTJXUVI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cerrarPestana {
            get {
                object obj = ResourceManager.GetObject("cerrarPestana", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cerrarPestanaInhactiva {
            get {
                object obj = ResourceManager.GetObject("cerrarPestanaInhactiva", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CodigoCorrecto {
            get {
                object obj = ResourceManager.GetObject("CodigoCorrecto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CodigoInCorrecto {
            get {
                object obj = ResourceManager.GetObject("CodigoInCorrecto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CrecerHomogeneoImagen {
            get {
                object obj = ResourceManager.GetObject("CrecerHomogeneoImagen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cuadricula {
            get {
                object obj = ResourceManager.GetObject("cuadricula", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CustomDates {
            get {
                object obj = ResourceManager.GetObject("CustomDates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DataText {
            get {
                object obj = ResourceManager.GetObject("DataText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Descarregues {
            get {
                object obj = ResourceManager.GetObject("Descarregues", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DI {
            get {
                object obj = ResourceManager.GetObject("DI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DiscoDuro {
            get {
                object obj = ResourceManager.GetObject("DiscoDuro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DisminuirHomogeneoImagen {
            get {
                object obj = ResourceManager.GetObject("DisminuirHomogeneoImagen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap distancia {
            get {
                object obj = ResourceManager.GetObject("distancia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DownloadAzulesOff {
            get {
                object obj = ResourceManager.GetObject("DownloadAzulesOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DownloadAzulesOn {
            get {
                object obj = ResourceManager.GetObject("DownloadAzulesOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DownloadDesignerOff {
            get {
                object obj = ResourceManager.GetObject("DownloadDesignerOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DownloadDesignerOn {
            get {
                object obj = ResourceManager.GetObject("DownloadDesignerOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DownloadDRASANEXOff {
            get {
                object obj = ResourceManager.GetObject("DownloadDRASANEXOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DownloadDRASANEXOn {
            get {
                object obj = ResourceManager.GetObject("DownloadDRASANEXOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DownloadHRXOff {
            get {
                object obj = ResourceManager.GetObject("DownloadHRXOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DownloadHRXOn {
            get {
                object obj = ResourceManager.GetObject("DownloadHRXOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DownloadNegrasOff {
            get {
                object obj = ResourceManager.GetObject("DownloadNegrasOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DownloadNegrasOn {
            get {
                object obj = ResourceManager.GetObject("DownloadNegrasOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap editar_la_imagen {
            get {
                object obj = ResourceManager.GetObject("editar_la_imagen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap eliminar {
            get {
                object obj = ResourceManager.GetObject("eliminar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap entradaDatos {
            get {
                object obj = ResourceManager.GetObject("entradaDatos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ErrorCodigoDeBarras {
            get {
                object obj = ResourceManager.GetObject("ErrorCodigoDeBarras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ErrorCreacionCodigoDeBarras {
            get {
                object obj = ResourceManager.GetObject("ErrorCreacionCodigoDeBarras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap espandir {
            get {
                object obj = ResourceManager.GetObject("espandir", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ExternalVariables {
            get {
                object obj = ResourceManager.GetObject("ExternalVariables", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ExternalVariablesDeshacer {
            get {
                object obj = ResourceManager.GetObject("ExternalVariablesDeshacer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap file_Load {
            get {
                object obj = ResourceManager.GetObject("file_Load", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap fontDisabled {
            get {
                object obj = ResourceManager.GetObject("fontDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap fontEnabled {
            get {
                object obj = ResourceManager.GetObject("fontEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FormulaDisabled {
            get {
                object obj = ResourceManager.GetObject("FormulaDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FormulaEnabled {
            get {
                object obj = ResourceManager.GetObject("FormulaEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap fotocelula {
            get {
                object obj = ResourceManager.GetObject("fotocelula", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Fuentes_Grafico_16x16px_1 {
            get {
                object obj = ResourceManager.GetObject("Fuentes_Grafico_16x16px_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Fuentes_Grafico_32x32px_1 {
            get {
                object obj = ResourceManager.GetObject("Fuentes_Grafico_32x32px_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Fuentes_Impresora_16x16px {
            get {
                object obj = ResourceManager.GetObject("Fuentes_Impresora_16x16px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Fuentes_Impresora_32x32px {
            get {
                object obj = ResourceManager.GetObject("Fuentes_Impresora_32x32px", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GHS01_Bomba_explotando {
            get {
                object obj = ResourceManager.GetObject("GHS01_Bomba_explotando", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GHS02_Llama {
            get {
                object obj = ResourceManager.GetObject("GHS02_Llama", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GHS03_Llama_sobre_un_círculo {
            get {
                object obj = ResourceManager.GetObject("GHS03_Llama_sobre_un_círculo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GHS04_Bombona_de_gas {
            get {
                object obj = ResourceManager.GetObject("GHS04_Bombona_de_gas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GHS05_Corrosión {
            get {
                object obj = ResourceManager.GetObject("GHS05_Corrosión", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GHS06_Calavera_y_tibias_cruzadas {
            get {
                object obj = ResourceManager.GetObject("GHS06_Calavera_y_tibias_cruzadas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GHS07_Signo_de_exclamación {
            get {
                object obj = ResourceManager.GetObject("GHS07_Signo_de_exclamación", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GHS08_Peligro_para_la_salud {
            get {
                object obj = ResourceManager.GetObject("GHS08_Peligro_para_la_salud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GHS09_Medio_ambiente {
            get {
                object obj = ResourceManager.GetObject("GHS09_Medio_ambiente", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap guardarparametrosEnFormato {
            get {
                object obj = ResourceManager.GetObject("guardarparametrosEnFormato", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap home2 {
            get {
                object obj = ResourceManager.GetObject("home2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap hourglass {
            get {
                object obj = ResourceManager.GetObject("hourglass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap hourglassPeque {
            get {
                object obj = ResourceManager.GetObject("hourglassPeque", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HRX_GS05 {
            get {
                object obj = ResourceManager.GetObject("HRX_GS05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HRX_GS10 {
            get {
                object obj = ResourceManager.GetObject("HRX_GS10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ID {
            get {
                object obj = ResourceManager.GetObject("ID", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap IMAGEN_NO_ENCONTRADA {
            get {
                object obj = ResourceManager.GetObject("IMAGEN_NO_ENCONTRADA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImagenesListaDisabled {
            get {
                object obj = ResourceManager.GetObject("ImagenesListaDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImagenesListaEnabled {
            get {
                object obj = ResourceManager.GetObject("ImagenesListaEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imagenNotFound {
            get {
                object obj = ResourceManager.GetObject("imagenNotFound", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap infoDisabled {
            get {
                object obj = ResourceManager.GetObject("infoDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap InfoEnabled {
            get {
                object obj = ResourceManager.GetObject("InfoEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ItalicDisabled {
            get {
                object obj = ResourceManager.GetObject("ItalicDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ItalicEnabled {
            get {
                object obj = ResourceManager.GetObject("ItalicEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap laptop {
            get {
                object obj = ResourceManager.GetObject("laptop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap laserArea {
            get {
                object obj = ResourceManager.GetObject("laserArea", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap laserDisabled {
            get {
                object obj = ResourceManager.GetObject("laserDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap laserEnabled {
            get {
                object obj = ResourceManager.GetObject("laserEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LaserReal {
            get {
                object obj = ResourceManager.GetObject("LaserReal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LASERRestoreDefaultValues {
            get {
                object obj = ResourceManager.GetObject("LASERRestoreDefaultValues", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LCX_SEIKO {
            get {
                object obj = ResourceManager.GetObject("LCX_SEIKO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LCX_XAAR {
            get {
                object obj = ResourceManager.GetObject("LCX_XAAR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LimpiarFicheros {
            get {
                object obj = ResourceManager.GetObject("LimpiarFicheros", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LimpiarImagenes {
            get {
                object obj = ResourceManager.GetObject("LimpiarImagenes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ListaFormatosTIJ {
            get {
                object obj = ResourceManager.GetObject("ListaFormatosTIJ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ListaFormatosTIJ_A {
            get {
                object obj = ResourceManager.GetObject("ListaFormatosTIJ_A", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ListaFormatosTIJ_A3 {
            get {
                object obj = ResourceManager.GetObject("ListaFormatosTIJ_A3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ListaFormatosTIJ_A_Disabled {
            get {
                object obj = ResourceManager.GetObject("ListaFormatosTIJ_A_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ListaFormatosTIJ_B {
            get {
                object obj = ResourceManager.GetObject("ListaFormatosTIJ_B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ListaFormatosTIJ_B_Disbled {
            get {
                object obj = ResourceManager.GetObject("ListaFormatosTIJ_B_Disbled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Logo_BRIRITOR_HQ_300dpi {
            get {
                object obj = ResourceManager.GetObject("Logo_BRIRITOR_HQ_300dpi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LogoRepositorioOff {
            get {
                object obj = ResourceManager.GetObject("LogoRepositorioOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LogoRepositorioOn {
            get {
                object obj = ResourceManager.GetObject("LogoRepositorioOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LSR20 {
            get {
                object obj = ResourceManager.GetObject("LSR20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LSR30 {
            get {
                object obj = ResourceManager.GetObject("LSR30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LSR40 {
            get {
                object obj = ResourceManager.GetObject("LSR40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap lupa {
            get {
                object obj = ResourceManager.GetObject("lupa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap lupaNext {
            get {
                object obj = ResourceManager.GetObject("lupaNext", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MaquinaConectada {
            get {
                object obj = ResourceManager.GetObject("MaquinaConectada", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MaquinaDesconectada {
            get {
                object obj = ResourceManager.GetObject("MaquinaDesconectada", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mas90 {
            get {
                object obj = ResourceManager.GetObject("mas90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MasSimbolo {
            get {
                object obj = ResourceManager.GetObject("MasSimbolo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap menos90 {
            get {
                object obj = ResourceManager.GetObject("menos90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MismoAlto {
            get {
                object obj = ResourceManager.GetObject("MismoAlto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MismoAncho {
            get {
                object obj = ResourceManager.GetObject("MismoAncho", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuActualitzacio_idiomes {
            get {
                object obj = ResourceManager.GetObject("MnuActualitzacio_idiomes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuBRIRITOR_Designer {
            get {
                object obj = ResourceManager.GetObject("MnuBRIRITOR_Designer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuDescarregues {
            get {
                object obj = ResourceManager.GetObject("MnuDescarregues", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuDescarregues_32x32 {
            get {
                object obj = ResourceManager.GetObject("MnuDescarregues_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuExternalVariables {
            get {
                object obj = ResourceManager.GetObject("MnuExternalVariables", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Mnufile_pdf {
            get {
                object obj = ResourceManager.GetObject("Mnufile_pdf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnufontUploader {
            get {
                object obj = ResourceManager.GetObject("MnufontUploader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuIdiomaMenu {
            get {
                object obj = ResourceManager.GetObject("MnuIdiomaMenu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuImageUpdloader {
            get {
                object obj = ResourceManager.GetObject("MnuImageUpdloader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Mnusave_as_descktop_32x32 {
            get {
                object obj = ResourceManager.GetObject("Mnusave_as_descktop_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Mnusobre32_22 {
            get {
                object obj = ResourceManager.GetObject("Mnusobre32_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuSoftware_impresores {
            get {
                object obj = ResourceManager.GetObject("MnuSoftware_impresores", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuSoftware_impresoresOffline {
            get {
                object obj = ResourceManager.GetObject("MnuSoftware_impresoresOffline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_Exit32x32 {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_Exit32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_ObjectSettings32x32 {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_ObjectSettings32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_Options32x32 {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_Options32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_Print {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_Print32_32 {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_Print32_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_PrintSettings {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_PrintSettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_Save {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_Select_Print32_32 {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_Select_Print32_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_Toolbar32x32 {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_Toolbar32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_Zoom100_32x32 {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_Zoom100_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_ZoomIn_32x32 {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_ZoomIn_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuToolbar_ZoomOut_32x32 {
            get {
                object obj = ResourceManager.GetObject("MnuToolbar_ZoomOut_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Mnuusb {
            get {
                object obj = ResourceManager.GetObject("Mnuusb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuWizardGS1 {
            get {
                object obj = ResourceManager.GetObject("MnuWizardGS1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuWizardGS1_Datamatrix {
            get {
                object obj = ResourceManager.GetObject("MnuWizardGS1_Datamatrix", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MnuWizardGS1_QR {
            get {
                object obj = ResourceManager.GetObject("MnuWizardGS1_QR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Modular_BRIRITOR {
            get {
                object obj = ResourceManager.GetObject("Modular_BRIRITOR", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Modular_BRIRITOR_SeriesX {
            get {
                object obj = ResourceManager.GetObject("Modular_BRIRITOR_SeriesX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MR2 {
            get {
                object obj = ResourceManager.GetObject("MR2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MR_LC {
            get {
                object obj = ResourceManager.GetObject("MR_LC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MRX {
            get {
                object obj = ResourceManager.GetObject("MRX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MRX140 {
            get {
                object obj = ResourceManager.GetObject("MRX140", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MRX_1435 {
            get {
                object obj = ResourceManager.GetObject("MRX_1435", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MRX_Alta {
            get {
                object obj = ResourceManager.GetObject("MRX_Alta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Mrx_V2 {
            get {
                object obj = ResourceManager.GetObject("Mrx_V2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Mrx_V2_Alta {
            get {
                object obj = ResourceManager.GetObject("Mrx_V2_Alta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mrxBicolor {
            get {
                object obj = ResourceManager.GetObject("mrxBicolor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MrxBicolor72 {
            get {
                object obj = ResourceManager.GetObject("MrxBicolor72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NegritaDisabled {
            get {
                object obj = ResourceManager.GetObject("NegritaDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NegritaEnabled {
            get {
                object obj = ResourceManager.GetObject("NegritaEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap negro {
            get {
                object obj = ResourceManager.GetObject("negro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Nocabezal {
            get {
                object obj = ResourceManager.GetObject("Nocabezal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NOConexionTIJ {
            get {
                object obj = ResourceManager.GetObject("NOConexionTIJ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap none {
            get {
                object obj = ResourceManager.GetObject("none", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NoTocarCodigos {
            get {
                object obj = ResourceManager.GetObject("NoTocarCodigos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NoTocarFormas {
            get {
                object obj = ResourceManager.GetObject("NoTocarFormas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NoTocarImagenes {
            get {
                object obj = ResourceManager.GetObject("NoTocarImagenes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NoTocarTextos {
            get {
                object obj = ResourceManager.GetObject("NoTocarTextos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ojo {
            get {
                object obj = ResourceManager.GetObject("ojo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ojo_32_32 {
            get {
                object obj = ResourceManager.GetObject("ojo_32_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OpcionCancelar {
            get {
                object obj = ResourceManager.GetObject("OpcionCancelar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OrdenarAlfabeticamente_Ok {
            get {
                object obj = ResourceManager.GetObject("OrdenarAlfabeticamente_Ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OrdenarAlfabeticamente_X {
            get {
                object obj = ResourceManager.GetObject("OrdenarAlfabeticamente_X", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OrdenarDeAaZ {
            get {
                object obj = ResourceManager.GetObject("OrdenarDeAaZ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OrdenarDeZaA {
            get {
                object obj = ResourceManager.GetObject("OrdenarDeZaA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OrdenarPorGrupos_Ok {
            get {
                object obj = ResourceManager.GetObject("OrdenarPorGrupos_Ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OrdenarPorGrupos_X {
            get {
                object obj = ResourceManager.GetObject("OrdenarPorGrupos_X", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PctogramaEnabled {
            get {
                object obj = ResourceManager.GetObject("PctogramaEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap picTogramaBlancoNegro {
            get {
                object obj = ResourceManager.GetObject("picTogramaBlancoNegro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap picTogramaColor {
            get {
                object obj = ResourceManager.GetObject("picTogramaColor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pictogramaDisabled {
            get {
                object obj = ResourceManager.GetObject("pictogramaDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Printsettings {
            get {
                object obj = ResourceManager.GetObject("Printsettings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap question {
            get {
                object obj = ResourceManager.GetObject("question", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rayo {
            get {
                object obj = ResourceManager.GetObject("rayo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap recoger {
            get {
                object obj = ResourceManager.GetObject("recoger", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Redo {
            get {
                object obj = ResourceManager.GetObject("Redo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RedondaObjetos {
            get {
                object obj = ResourceManager.GetObject("RedondaObjetos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap refershEnabled {
            get {
                object obj = ResourceManager.GetObject("refershEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap reloj {
            get {
                object obj = ResourceManager.GetObject("reloj", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap remplazar {
            get {
                object obj = ResourceManager.GetObject("remplazar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap remplazarTodo {
            get {
                object obj = ResourceManager.GetObject("remplazarTodo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RestFont {
            get {
                object obj = ResourceManager.GetObject("RestFont", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RestHorizontal {
            get {
                object obj = ResourceManager.GetObject("RestHorizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RestVertical {
            get {
                object obj = ResourceManager.GetObject("RestVertical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap retroceder1 {
            get {
                object obj = ResourceManager.GetObject("retroceder1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rev_horizontal {
            get {
                object obj = ResourceManager.GetObject("rev_horizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rojo {
            get {
                object obj = ResourceManager.GetObject("rojo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ruedasavatarPeque {
            get {
                object obj = ResourceManager.GetObject("ruedasavatarPeque", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap save_descktop_32x32 {
            get {
                object obj = ResourceManager.GetObject("save_descktop_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SIConexionTIJ {
            get {
                object obj = ResourceManager.GetObject("SIConexionTIJ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_Barcode {
            get {
                object obj = ResourceManager.GetObject("Sidebar_Barcode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_Cercle {
            get {
                object obj = ResourceManager.GetObject("Sidebar_Cercle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_Counter {
            get {
                object obj = ResourceManager.GetObject("Sidebar_Counter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_DateTime {
            get {
                object obj = ResourceManager.GetObject("Sidebar_DateTime", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_FixedText {
            get {
                object obj = ResourceManager.GetObject("Sidebar_FixedText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_Formaula {
            get {
                object obj = ResourceManager.GetObject("Sidebar_Formaula", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_Frame {
            get {
                object obj = ResourceManager.GetObject("Sidebar_Frame", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_Mig_Cercle {
            get {
                object obj = ResourceManager.GetObject("Sidebar_Mig_Cercle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_Picture {
            get {
                object obj = ResourceManager.GetObject("Sidebar_Picture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_PredisenyImage {
            get {
                object obj = ResourceManager.GetObject("Sidebar_PredisenyImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_Shape {
            get {
                object obj = ResourceManager.GetObject("Sidebar_Shape", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_Shapes {
            get {
                object obj = ResourceManager.GetObject("Sidebar_Shapes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_Table {
            get {
                object obj = ResourceManager.GetObject("Sidebar_Table", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_TurnText {
            get {
                object obj = ResourceManager.GetObject("Sidebar_TurnText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_VariableRichText {
            get {
                object obj = ResourceManager.GetObject("Sidebar_VariableRichText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_VariableText {
            get {
                object obj = ResourceManager.GetObject("Sidebar_VariableText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sidebar_VoicePickCode {
            get {
                object obj = ResourceManager.GetObject("Sidebar_VoicePickCode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SincartuchoTIJ {
            get {
                object obj = ResourceManager.GetObject("SincartuchoTIJ", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap software_download_icon {
            get {
                object obj = ResourceManager.GetObject("software_download_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap subir {
            get {
                object obj = ResourceManager.GetObject("subir", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SumFont {
            get {
                object obj = ResourceManager.GetObject("SumFont", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SumHorizontal {
            get {
                object obj = ResourceManager.GetObject("SumHorizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SumVertical {
            get {
                object obj = ResourceManager.GetObject("SumVertical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap switch_ok {
            get {
                object obj = ResourceManager.GetObject("switch_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap switch_ok_off {
            get {
                object obj = ResourceManager.GetObject("switch_ok_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap switch_x {
            get {
                object obj = ResourceManager.GetObject("switch_x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap switch_x_off {
            get {
                object obj = ResourceManager.GetObject("switch_x_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap teclado {
            get {
                object obj = ResourceManager.GetObject("teclado", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_1 {
            get {
                object obj = ResourceManager.GetObject("TIJ_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_1ColorAzul {
            get {
                object obj = ResourceManager.GetObject("TIJ_1ColorAzul", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_1ColorNegro {
            get {
                object obj = ResourceManager.GetObject("TIJ_1ColorNegro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_1ColorRojo {
            get {
                object obj = ResourceManager.GetObject("TIJ_1ColorRojo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_1ColorVerde {
            get {
                object obj = ResourceManager.GetObject("TIJ_1ColorVerde", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_1NoAvailable {
            get {
                object obj = ResourceManager.GetObject("TIJ_1NoAvailable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_ImportarFormato {
            get {
                object obj = ResourceManager.GetObject("TIJ_ImportarFormato", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_ImportarFormatoDisabled {
            get {
                object obj = ResourceManager.GetObject("TIJ_ImportarFormatoDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_ImportarFormatoPausa {
            get {
                object obj = ResourceManager.GetObject("TIJ_ImportarFormatoPausa", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_ImportarFormatoPausaDisabled {
            get {
                object obj = ResourceManager.GetObject("TIJ_ImportarFormatoPausaDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_Imprimir {
            get {
                object obj = ResourceManager.GetObject("TIJ_Imprimir", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TIJ_ImprimirDisabled {
            get {
                object obj = ResourceManager.GetObject("TIJ_ImprimirDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tijeras {
            get {
                object obj = ResourceManager.GetObject("tijeras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TJX {
            get {
                object obj = ResourceManager.GetObject("TJX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TJX_Alta {
            get {
                object obj = ResourceManager.GetObject("TJX_Alta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TJX_DERECHA_DIRECCION {
            get {
                object obj = ResourceManager.GetObject("TJX_DERECHA_DIRECCION", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TJX_IZQUIERDA_DIRECCION {
            get {
                object obj = ResourceManager.GetObject("TJX_IZQUIERDA_DIRECCION", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TJX_Reverse_Horizontal {
            get {
                object obj = ResourceManager.GetObject("TJX_Reverse_Horizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TJX_Reverse_Vertical {
            get {
                object obj = ResourceManager.GetObject("TJX_Reverse_Vertical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TocarCodigos {
            get {
                object obj = ResourceManager.GetObject("TocarCodigos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TocarFormas {
            get {
                object obj = ResourceManager.GetObject("TocarFormas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TocarImagenes {
            get {
                object obj = ResourceManager.GetObject("TocarImagenes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap TocarTextos {
            get {
                object obj = ResourceManager.GetObject("TocarTextos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_Edit_Disabled {
            get {
                object obj = ResourceManager.GetObject("Toolbar_Edit_Disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_new2 {
            get {
                object obj = ResourceManager.GetObject("Toolbar_new2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_new2_Fondo_Blanco {
            get {
                object obj = ResourceManager.GetObject("Toolbar_new2_Fondo_Blanco", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_New32x32 {
            get {
                object obj = ResourceManager.GetObject("Toolbar_New32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_Options {
            get {
                object obj = ResourceManager.GetObject("Toolbar_Options", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_Options32x32 {
            get {
                object obj = ResourceManager.GetObject("Toolbar_Options32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_Print32_32 {
            get {
                object obj = ResourceManager.GetObject("Toolbar_Print32_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_Print_Search_32_32 {
            get {
                object obj = ResourceManager.GetObject("Toolbar_Print_Search_32_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_PrintSettings32x32 {
            get {
                object obj = ResourceManager.GetObject("Toolbar_PrintSettings32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_RemovePrint {
            get {
                object obj = ResourceManager.GetObject("Toolbar_RemovePrint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_Save {
            get {
                object obj = ResourceManager.GetObject("Toolbar_Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_SaveInactiu {
            get {
                object obj = ResourceManager.GetObject("Toolbar_SaveInactiu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_Select_Print32_32 {
            get {
                object obj = ResourceManager.GetObject("Toolbar_Select_Print32_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_Zoom100_32x32 {
            get {
                object obj = ResourceManager.GetObject("Toolbar_Zoom100_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_ZoomIn_32x32 {
            get {
                object obj = ResourceManager.GetObject("Toolbar_ZoomIn_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Toolbar_ZoomOut_32x32 {
            get {
                object obj = ResourceManager.GetObject("Toolbar_ZoomOut_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap toolsDisabled {
            get {
                object obj = ResourceManager.GetObject("toolsDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap toolsEnabled {
            get {
                object obj = ResourceManager.GetObject("toolsEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap triangulo {
            get {
                object obj = ResourceManager.GetObject("triangulo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UnderlineDisabled {
            get {
                object obj = ResourceManager.GetObject("UnderlineDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UnderlineEnabled {
            get {
                object obj = ResourceManager.GetObject("UnderlineEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Undo {
            get {
                object obj = ResourceManager.GetObject("Undo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap usb {
            get {
                object obj = ResourceManager.GetObject("usb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UVX {
            get {
                object obj = ResourceManager.GetObject("UVX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Uvx_V2 {
            get {
                object obj = ResourceManager.GetObject("Uvx_V2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap verde {
            get {
                object obj = ResourceManager.GetObject("verde", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VerticeCentral {
            get {
                object obj = ResourceManager.GetObject("VerticeCentral", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VerticeCordenada {
            get {
                object obj = ResourceManager.GetObject("VerticeCordenada", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VerticeCordenadaActivo {
            get {
                object obj = ResourceManager.GetObject("VerticeCordenadaActivo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap vistaPrevia_32x32 {
            get {
                object obj = ResourceManager.GetObject("vistaPrevia_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap vnc {
            get {
                object obj = ResourceManager.GetObject("vnc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap voicePickCode {
            get {
                object obj = ResourceManager.GetObject("voicePickCode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap yin_and_yang {
            get {
                object obj = ResourceManager.GetObject("yin_and_yang", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap yin_and_yang_contour {
            get {
                object obj = ResourceManager.GetObject("yin_and_yang_contour", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap yin_and_yang_distorsion {
            get {
                object obj = ResourceManager.GetObject("yin_and_yang_distorsion", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap yin_and_yang_invertir {
            get {
                object obj = ResourceManager.GetObject("yin_and_yang_invertir", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap yin_and_yang_mascara {
            get {
                object obj = ResourceManager.GetObject("yin_and_yang_mascara", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap yin_and_yang_perimetro {
            get {
                object obj = ResourceManager.GetObject("yin_and_yang_perimetro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap yin_and_yangGris {
            get {
                object obj = ResourceManager.GetObject("yin_and_yangGris", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zpl {
            get {
                object obj = ResourceManager.GetObject("zpl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
