using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Core.Control.FCPictureBox
{
    /// <summary>
    /// PictureBox usado como botón: borde redondeado opcional (BorderRadius, BorderSize,
    /// BorderColor) y un texto centrado en TextColor.
    /// </summary>
    public class FCPictureBox : PictureBox
    {
        private int borderRadius = 0;
        private int borderSize = 0;
        private Color borderColor = Color.Transparent;

        [Category("Apariencia")]
        public int BorderRadius
        {
            get { return borderRadius; }
            set { borderRadius = value; this.Invalidate(); }
        }

        [Category("Apariencia")]
        public int BorderSize
        {
            get { return borderSize; }
            set { borderSize = value; this.Invalidate(); }
        }

        [Category("Apariencia")]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; this.Invalidate(); }
        }

        [Category("Apariencia")]
        public Color BackgroundColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        [Category("Apariencia")]
        public Color TextColor
        {
            get { return this.ForeColor; }
            set { this.ForeColor = value; }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!string.IsNullOrEmpty(this.Text))
            {
                TextRenderer.DrawText(pe.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            if (borderSize > 0 && borderColor != Color.Transparent)
            {
                pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle rec = new Rectangle(borderSize / 2, borderSize / 2, this.Width - borderSize, this.Height - borderSize);
                using (Pen lapiz = new Pen(borderColor, borderSize))
                using (GraphicsPath camino = CaminoRedondeado(rec, borderRadius))
                {
                    pe.Graphics.DrawPath(lapiz, camino);
                }
            }
        }

        private static GraphicsPath CaminoRedondeado(Rectangle rec, int radio)
        {
            GraphicsPath camino = new GraphicsPath();
            if (radio <= 0)
            {
                camino.AddRectangle(rec);
                return camino;
            }
            int d = radio * 2;
            camino.AddArc(rec.X, rec.Y, d, d, 180, 90);
            camino.AddArc(rec.Right - d, rec.Y, d, d, 270, 90);
            camino.AddArc(rec.Right - d, rec.Bottom - d, d, d, 0, 90);
            camino.AddArc(rec.X, rec.Bottom - d, d, d, 90, 90);
            camino.CloseFigure();
            return camino;
        }
    }
}
