namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Help pop-up for date formats (pnlInfoData): the scrolling message of
    /// frmMensajeUnicoOkSCroll with the format codes as its body and, when given, a second text
    /// (the custom dates) in its additional-message panel.
    /// </summary>
    public class frmFormatoFechas : frmMensajeUnicoOkSCroll
    {
        public frmFormatoFechas(string titulo, string cuerpo, string cuerpoAdicional, int tipo, bool verBotonOk = true, bool verNoMostrarMas = false, string textoNomostrarMas = "", int tiempoEnMilisegundos = 0)
            : base(titulo, cuerpo, tipo, verBotonOk, verNoMostrarMas, textoNomostrarMas, tiempoEnMilisegundos, cuerpoAdicional)
        {
            this.Name = "frmFormatoFechas";
        }
    }
}
