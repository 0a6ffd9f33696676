using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.pnlSpecialNewPrinter
{
    /// <summary>
    /// Panel that frmNewPrinter shows for HR printers. The HR format writer sends the same line
    /// settings as the Aplink one (PRINT_SPEED, PRINT_DIRECTION, CELL_DELAY, ENCODER), so the
    /// panel is formSpecialAplink's, loaded from the machine or from its defaults.
    /// </summary>
    public class formSpecialHR : formSpecialAplink
    {
        public formSpecialHR(ctrlPrincipal ctrl) : base(ctrl)
        {
        }

        /// <summary>
        /// modelo is the model picked in frmNewPrinter's list (or the machine's NAME); the values
        /// shown come from maquina alone.
        /// </summary>
        public formSpecialHR(ctrlPrincipal ctrl, BaseMachine maquina, string modelo) : base(ctrl, maquina)
        {
        }
    }
}
