using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Initials
{
    /// <summary>
    /// First-run notice: printers.xml lists no printer, so the printer form opens next. It is the
    /// one-button message of frmMensajeUnicoOk with the info icon; accept, Esc or Enter closes it
    /// and the caller goes on to frmNewPrinter.
    /// </summary>
    public class frmInitialNoPrinterDetected : frmMensajeUnicoOk
    {
        public frmInitialNoPrinterDetected(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
            : base(ctrl.Traductor("Frm_Initial_No_Printer_Detected_Title"), ctrl.Traductor("Frm_Initial_No_Printer_Detected"), 2)
        {
            this.Name = "frmInitialNoPrinterDetected";
        }
    }
}
