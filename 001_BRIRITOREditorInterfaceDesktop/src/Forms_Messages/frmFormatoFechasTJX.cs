namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// The date-format help of frmFormatoFechas for TJX printers; pnlInfoData passes it the TJX
    /// format text, with no custom-dates text.
    /// </summary>
    public class frmFormatoFechasTJX : frmFormatoFechas
    {
        public frmFormatoFechasTJX(string titulo, string cuerpo, string cuerpo2, int tipo, bool verBotonOk = true, bool verNoMostrarMas = false, string textoNomostrarMas = "", int tiempoEnMilisegundos = 0)
            : base(titulo, cuerpo, cuerpo2, tipo, verBotonOk, verNoMostrarMas, textoNomostrarMas, tiempoEnMilisegundos)
        {
            this.Name = "frmFormatoFechasTJX";
        }
    }
}
