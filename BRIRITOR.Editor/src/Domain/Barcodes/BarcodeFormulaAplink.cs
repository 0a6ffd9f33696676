using System;
using System.Collections.Generic;
using System.Drawing;
using Neodynamic.WinControls.BarcodeProfessional;

namespace BRIRITOR.Editor.Domain.Barcodes
{
    /// <summary>
    /// Objeto codigo de barras. Es un texto (el codigo) cuyo contenido puede ser fijo o venir de una formula
    /// (variables, contadores, fechas...), por eso implementa iBarcodeObject e iFormulaObject.
    /// </summary>
    [Serializable]
    public class BarcodeFormulaAplink : TextObject, iBarcodeObject, iFormulaObject, ICloneable
    {
        #region iFormulaObject
        public string FormulaName { get; set; }
        public string FormulaValue { get; set; }
        public List<object> listaDeObjetos { get; set; }
        #endregion

        #region iBarcodeObject
        public string code { get; set; }
        public Image imagenFijaHR { get; set; }
        public bool StartStopChar { get; set; }
        public TipoDeCodigoVariableOFijo tipoDeCodigoVariableOFijo { get; set; }
        public PosicionDelCodigo posicionDelCodigo { get; set; }
        public int codigosMaximosEnCodigoDeBarras { get; set; }
        public List<object> listaDeFormula { get; set; }

        public double BarHeight { get; set; }
        public double BarWidth { get; set; }
        public double QuietZone { get; set; }
        public double Ratio { get; set; }
        public bool AddCheckDigit { get; set; }

        public int BearerBarStyle { get; set; }
        public double BearerBarWidth { get; set; }
        public double BarWidthAdjust { get; set; }

        public Neodynamic.WinControls.BarcodeProfessional.Symbology Symbology { get; set; }
        public string eanSupplyType { get; set; }
        public string eanSupplyCode { get; set; }

        public DataMatrixEncoding DataMatrixEncoding { get; set; }
        public string DataMatrixFormat { get; set; }
        public double DataMatrixModuleSize { get; set; }

        public QRCodeErrorCorrectionLevel QRErrorLevel { get; set; }
        public QRCodeEncoding QREncoding { get; set; }
        public int QRVersion { get; set; }
        public double QRModuleSize { get; set; }
        public string QRCodeByteEncodingName { get; set; }
        public QRCodeEncoding QRCodeEncoding { get; set; }

        public double AztecCodeModuleSize { get; set; }
        public string UPCESystem { get; set; }
        public int Code2DRows { get; set; }
        public int Code2DColumns { get; set; }
        public string CodePage { get; set; }
        public string Characterstart { get; set; }
        public string Characterfinish { get; set; }

        public string SymbologyTIJ { get; set; }
        public float scaleTIJ { get; set; }
        public Bitmap imagenBitmapBarcodeTIJ { get; set; }
        public float barWidthTIJ { get; set; }
        public float barHeightTIJ { get; set; }
        public bool verTextoBarcodeTIJ { get; set; }
        public bool letraGrandeTIJ { get; set; }

        public int pValorRotateTIJ { get; set; }
        public int pValorModeTIJ { get; set; }
        public int pValorBoxTIJ { get; set; }
        public int pValorHrtTIJ { get; set; }

        public bool WizardGS1 { get; set; }
        public string formatDatamatrix { get; set; }
        public bool creadoParaUnTJX { get; set; }

        public byte pSegPerRow { get; set; }
        public string Supplement { get; set; }
        public string SupplementCode { get; set; }
        public string TextISBN { get; set; }
        public bool EsLaPrimeraVezQueLoCreo { get; set; }
        public bool DisplayLightMarginIndicator { get; set; }
        #endregion

        /// <summary>
        /// Altura de las barras portadoras (bearer bars) del i2of5
        /// </summary>
        public double BearerBarHeight { get; set; }

        /// <summary>
        /// El digito de control lo calcula el propio codigo de barras
        /// </summary>
        public bool digitoDeControlAutomatico { get; set; }

        #region GS1
        /// <summary>
        /// Asistente GS1: codigo maestro por cada IA, objetos del diseño asociados a cada IA y formula creada
        /// </summary>
        public Dictionary<string, string> diccodigoMasterGS1 { get; set; }
        public Dictionary<string, string> diccodigoObjetosGS1 { get; set; }
        public Dictionary<string, string> dicformulaCreadaGS1 { get; set; }
        /// <summary>
        /// IA que llevan digito de control
        /// </summary>
        public Dictionary<string, bool> diccheckDigitsEnIA { get; set; }
        /// <summary>
        /// Longitud de cada variable del codigo
        /// </summary>
        public Dictionary<string, long> diclongitudDeLasVariables { get; set; }
        #endregion

        #region Voice Pick Code
        /// <summary>
        /// Voice pick code impreso junto al codigo (GTIN, lote y fecha); null si el codigo no lo lleva
        /// </summary>
        public VoicePickCode PickCode { get; set; }

        [Serializable]
        public class VoicePickCode
        {
            public string NombreVariableGtin { get; set; }
            public string NombreVariableLote { get; set; }
            public string NombreVariableDate { get; set; }
            public bool variableGtin { get; set; }
            public bool variableLote { get; set; }
            public bool variableDate { get; set; }
            public double height { get; set; }
            /// <summary>
            /// Imagen calculada del voice pick code; a null obliga a calcularla de nuevo
            /// </summary>
            public Bitmap imgVoicePickCode { get; set; }
        }
        #endregion

        /// <summary>
        /// Oculta TextObject.Clone, que devolveria un TextObject sin las propiedades del codigo de barras.
        /// </summary>
        public new object Clone()
        {
            object custom = System.Activator.CreateInstance(this.GetType());

            System.Reflection.FieldInfo[] fInfo = custom.GetType().GetFields();

            int i = 0;

            foreach (System.Reflection.FieldInfo x in this.GetType().GetFields())
            {
                fInfo[i].SetValue(custom, x.GetValue(this));
                i++;
            }

            System.Reflection.PropertyInfo[] propInfo = custom.GetType().GetProperties();

            i = 0;

            foreach (System.Reflection.PropertyInfo x in this.GetType().GetProperties())
            {
                try
                {
                    propInfo[i].SetValue(custom, x.GetValue(this, null), null);
                }
                catch { }
                i++;
            }

            return custom;
        }
    }
}
