namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// The date-format help of frmFormatoFechas for TJX printers; pnlInfoData passes it the TJX
    /// format text and no second text.
    /// </summary>
    public class frmFormatoFechasTJX : frmFormatoFechas
    {
        public frmFormatoFechasTJX(string titulo, string cuerpo, string cuerpoAdicional, int tipo, bool verBotonOk = true, bool verNoMostrarMas = false, string textoNomostrarMas = "", int tiempoEnMilisegundos = 0)
            : base(titulo, cuerpo, cuerpoAdicional, tipo, verBotonOk, verNoMostrarMas, textoNomostrarMas, tiempoEnMilisegundos)
        {
            this.Name = "frmFormatoFechasTJX";
        }
    }
}
