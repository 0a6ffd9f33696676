using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop
{
    /// <summary>
    /// Contenido de la pestaña en blanco "+" de tabsCanvas. La pestaña sólo sirve para crear un
    /// formato nuevo (FormMain lo hace al pulsarla), así que esto es un panel vacío que la llena.
    /// </summary>
    public class tabNewVacío : UserControl
    {
        public tabNewVacío()
        {
            this.BackColor = Color.White;
            this.Dock = DockStyle.Fill;
            this.Name = "tabNewVacío";
        }
    }
}
