using BRIRITOR.Editor.Domain.Barcodes;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes
{
    /// <summary>
    /// Panel de propiedades del codigo de barras para las impresoras TJX (pnlinfo lo crea cuando
    /// la impresora es TJX; frmPropertiesBase lo lee en el guardado TIJ). Es el panel de barcode
    /// con un aviso mas: EsconderFuentes, que pide esconder la pagina de fuentes cuando el
    /// codigo no lleva texto legible, porque entonces la fuente no se usa.
    /// </summary>
    public class pnlBarcodeTJX : pnlBarcode
    {
        public delegate void EsconderFuentesDelegate(bool esconder);

        /// <summary>
        /// Raised by RefreshBarcode with true when the readable text is off, false otherwise.
        /// </summary>
        public event EsconderFuentesDelegate EsconderFuentes;

        private bool fuentesSegunTexto;

        public pnlBarcodeTJX(iBarcodeObject objeto, BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
            : base(objeto, ctrl)
        {
        }

        /// <summary>
        /// Same as pnlBarcode.setFont. With fuentesSegunTexto the font page follows the readable
        /// text from the next RefreshBarcode on.
        /// </summary>
        public void setFont(string fuente, string inverted, string italic, string negrita, string size, string subrallat, bool fuentesSegunTexto)
        {
            this.fuentesSegunTexto = fuentesSegunTexto;
            setFont(fuente, inverted, italic, negrita, size, subrallat);
        }

        /// <summary>
        /// Regenerates the barcode, then tells the form whether the font page is needed.
        /// </summary>
        public new void RefreshBarcode()
        {
            base.RefreshBarcode();
            if (fuentesSegunTexto && EsconderFuentes != null)
            {
                // The unset position (value 0) is the one that hides the readable text.
                EsconderFuentes(obj.posicionDelCodigo == default(PosicionDelCodigo));
            }
        }
    }
}
