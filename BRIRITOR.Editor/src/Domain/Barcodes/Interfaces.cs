using System;
using System.Collections.Generic;
using System.Drawing;
using Neodynamic.WinControls.BarcodeProfessional;

namespace BRIRITOR.Editor.Domain.Barcodes
{
    /// <summary>
    /// Interface que implementan todos los codigos de barras
    /// </summary>
    public interface iBarcodeObject
    {
        #region Interfaces Basicas(utilizados para casi todos los codigos de barras)
        /// <summary>
        /// The Image and Bitmap members are GDI+ objects that hold unmanaged resources until they
        /// are disposed.
        /// </summary>
        string code { get; set; }
        Image imagenFijaHR { get; set; }
        bool StartStopChar { get; set; }
        /// <summary>
        /// Determina si el codigo de barras es variable o es fijo 
        /// </summary>
        TipoDeCodigoVariableOFijo tipoDeCodigoVariableOFijo { get; set; }

        /// <summary>
        /// Posicion del texto del codigo de barras respecto al codigo
        /// </summary>
        PosicionDelCodigo posicionDelCodigo { get; set; }

        int codigosMaximosEnCodigoDeBarras { get; set; }

        /// <summary>
        /// Guarda la variable(s) o formula(s) asociada a los codigos de barras. Es equivalente a BaseObject.ASCII
        /// </summary>
        List<object> listaDeFormula { get; set; } 
        #endregion

        #region Interfaces utilizados (i2of5,Code128A,Code128B,Code128C,EAN13,EAN8,UPC-A,Code39,FIM,HIBC,TIJ,UPC-E,UPC-Supp2,UPC-Supp5)
        //i2of5,Code128A,Code128B,Code128C,EAN13,EAN8,UPC-A,Code39,FIM,HIBC,TIJ,UPC-E,UPC-Supp2,UPC-Supp5
        double BarHeight { get; set; }
        //i2of5,Code128A,Code128B,Code128C,EAN13,EAN8,UPC-A,Code39,FIM,TIJ,UPC-E,UPC-Supp2,UPC-Supp5
        double BarWidth { get; set; }
        //i2of5,Code128A,Code128B,Code128C,EAN13,EAN8,UPC-A,Code39,FIM,HIBC,TIJ,UPC-E,UPC-Supp2,UPC-Supp5
        double QuietZone { get; set; }
        //i2of5,Code39,FIM,TIJ
        double Ratio { get; set; }
        #endregion

        #region Interfaces utilizados (i2of5,EAN13,EAN8,UPC-A,Code39,FIM,HIBC,UPC-E,UPC-Supp2,UPC-Supp5)
        //i2of5,EAN13,EAN8,UPC-A,Code39,FIM,HIBC,UPC-E,UPC-Supp2,UPC-Supp5
        bool AddCheckDigit { get; set; }
        #endregion

        #region Interfaces utilizados (i2of5)
        int BearerBarStyle { get; set; }
        double BearerBarWidth { get; set; }
        double BarWidthAdjust { get; set; } 
        #endregion

        #region Interfaces utilizados (Code127)
        /// <summary>
        /// The type is written out in full. Symbology is both the property name and the library
        /// type name here.
        /// </summary>
        Neodynamic.WinControls.BarcodeProfessional.Symbology Symbology { get; set; }
        string eanSupplyType { get; set; } 
        #endregion

        #region Interfaces utilizados (Code128)
        string eanSupplyCode { get; set; } 
        #endregion

        #region Interfaces utilizados (DataMatrix)
        //DataMatrix
        DataMatrixEncoding DataMatrixEncoding { get; set; }

        string DataMatrixFormat { get; set; }

        double DataMatrixModuleSize { get; set; } 
        #endregion

        #region Interfaces utilizados (QRCode)
        //QR Code
        QRCodeErrorCorrectionLevel QRErrorLevel { get; set; }

        QRCodeEncoding QREncoding { get; set; }

        int QRVersion { get; set; }

        double QRModuleSize { get; set; }

        string QRCodeByteEncodingName { get; set; }

        /// <summary>
        /// This member has the same type as QREncoding. They are separate properties, and nothing
        /// in this interface keeps them equal.
        /// </summary>
        QRCodeEncoding QRCodeEncoding { get; set; } 
        #endregion

        #region Interfaces utilizados (AztecCode)
        double AztecCodeModuleSize { get; set; } 
        #endregion

        #region Interfaces utilizados (UPCE)
        string UPCESystem { get; set; } 
        #endregion

        #region Interfaces utilizados (UPCSupp2, UPCSupp5)
        int Code2DRows { get; set; }

        int Code2DColumns { get; set; } 
        #endregion

        #region Interfaces utilizados (UPCSupp2)
        string CodePage { get; set; }

        string Characterstart { get; set; }

        string Characterfinish { get; set; } 
        #endregion


        #region miterface comunes BRIRITOR TIJ
        string SymbologyTIJ { get; set; }
        /// <summary>
        /// The TIJ sizes are float while the general sizes above are double. Copying a double into
        /// them can lose precision.
        /// </summary>
        float scaleTIJ { get; set; }
        Bitmap imagenBitmapBarcodeTIJ { get; set; }
        float barWidthTIJ { get; set; }
        float barHeightTIJ { get; set; }
        bool verTextoBarcodeTIJ { get; set; }
        bool letraGrandeTIJ { get; set; } 
        #endregion

        #region interface BRIRITOR TIJ solo para Datamatrix
        int pValorRotateTIJ { get; set; }

        int pValorModeTIJ { get; set; }

        int pValorBoxTIJ { get; set; }

        int pValorHrtTIJ { get; set; } 
        #endregion

        //gs1_option_2
        bool WizardGS1 { get; set; }

        string formatDatamatrix { get; set; }


        bool creadoParaUnTJX { get; set; }
        bool enviarComoImagenFija { get; set; }
        string enviarComoImagenFijaPath { get; set; }


        byte pSegPerRow {get; set;}
        string Supplement { get; set; }
        string SupplementCode { get; set; }
        string TextISBN { get; set; }

        bool EsLaPrimeraVezQueLoCreo { get; set; }

        bool DisplayLightMarginIndicator { get; set; }

        #region Propiedades del objeto (BaseObject) que se usan a traves del interface
        string Name { get; set; }
        RotationAngle Rotation { get; set; }
        bool EsDeExternalDatasource { get; set; }
        bool EsDeExternalDatasourcePerdidaLAConexion { get; set; }
        #endregion
    }
    /// <summary>
    /// POsicion del texto del codigo de barras
    /// </summary>
    public enum PosicionDelCodigo
    {
        /// <summary>
        /// NoVisible is 0, so an unset PosicionDelCodigo hides the text.
        /// </summary>
        NoVisible,
        Arriba,
        Debajo,
        /// <summary>
        /// Texto a la derecha del codigo (asistente GS1)
        /// </summary>
        Derecha
    }

    [Serializable]
    public enum TipoDeCodigoVariableOFijo
    {
        /// <summary>
        /// Variable is 0, so an unset TipoDeCodigoVariableOFijo field counts as variable.
        /// </summary>
        Variable,
        Fijo,
        /// <summary>
        /// Ni fijo ni variable todavia: al crear el format.c se pasa a Fijo salvo en DataMatrix y QRCode.
        /// </summary>
        Auto,
        /// <summary>
        /// Formula GS1 que hace referencia al codigo de otro objeto
        /// </summary>
        HACE_REFERENCIA_AL_CODIGO
    }

}
