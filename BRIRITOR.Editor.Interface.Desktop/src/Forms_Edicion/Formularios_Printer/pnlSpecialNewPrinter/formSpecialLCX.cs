using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.pnlSpecialNewPrinter
{
    /// <summary>
    /// Panel that frmNewPrinter shows for the LCX, MRX72 and MRX140 models. They are Aplink
    /// printers: their line settings are the speed, cell delay, direction and encoder that
    /// formSpecialAplink loads from the machine (or its defaults when there is none), so this
    /// panel is that one.
    /// </summary>
    public class formSpecialLCX : formSpecialAplink
    {
        public formSpecialLCX(ctrlPrincipal ctrl) : base(ctrl)
        {
        }

        public formSpecialLCX(ctrlPrincipal ctrl, BaseMachine maquina) : base(ctrl, maquina)
        {
        }
    }
}
