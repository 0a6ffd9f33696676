using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Control
{
    /// <summary>
    /// Barra de progreso que se pinta con sus colores: el fondo con BackColor y el avance con
    /// ForeColor.
    /// </summary>
    public class NewProgressBar : ProgressBar
    {
        public NewProgressBar()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rec = this.ClientRectangle;
            using (SolidBrush fondo = new SolidBrush(this.BackColor))
            {
                e.Graphics.FillRectangle(fondo, rec);
            }
            int rango = this.Maximum - this.Minimum;
            if (rango > 0 && this.Value > this.Minimum)
            {
                rec.Width = (int)(rec.Width * ((double)(this.Value - this.Minimum) / rango));
                using (SolidBrush avance = new SolidBrush(this.ForeColor))
                {
                    e.Graphics.FillRectangle(avance, rec);
                }
            }
        }
    }
}
