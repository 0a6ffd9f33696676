/*
 * Shows a text box with the same focus and enable coloring and rounded clipping as
 * TextBoxCustomize, but with 15-pixel corners over the full size and no selection outline. The
 * focus outline is drawn on the parent's surface. RedondearText runs from the constructor and
 * again after every paint, focus change, enable change, click and Refresh, so the clip follows
 * later size changes.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Control.ColoresTextBox
{
    public class TextBoxCustomizeNoMark : System.Windows.Forms.TextBox
    {
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );

        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        bool entraPrimeraVez = true;

        public TextBoxCustomizeNoMark()
        {

            // At construction, Width and Height are still the default size, so this first region
            // fits that size until a later paint re-clips it.
            RedondearText(this);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            RedondearText(this);
        }

        protected override void OnEnter(EventArgs e)
        {
            BackColor = Color.Moccasin;
            ForeColor = Color.FromArgb(0, 32, 91);
            BorderStyle = BorderStyle.FixedSingle;
            DrawRectangle(Color.FromArgb(0, 32, 91));
            base.OnEnter(e);
            RedondearText(this);
        }
        private void DrawRectangle(Color color)
        {
            if (this == null)
            {
                return;
            }

            int margin = 2;
            Point leftcorner = new Point(Location.X - margin, Location.Y - margin);
            Size size = new Size(Width + 2 * margin, Height + 2 * margin);
            // Drawing on the parent's Graphics places the Location-based rectangle around the
            // control from outside. A Parent must therefore exist when focus enters.
            Graphics g = Parent.CreateGraphics();
            Rectangle drawRect = new Rectangle(leftcorner, size);

            Pen pen = new Pen(color);
            g.DrawRectangle(pen, drawRect);
            pen.Dispose();
            g.Dispose();
            RedondearText(this);
        }


        protected override void OnLeave(EventArgs e)
        {
            BackColor = System.Drawing.Color.White;
            ForeColor = Color.FromArgb(0, 32, 91);
            BorderStyle = BorderStyle.FixedSingle;
            base.OnLeave(e);

            RedondearText(this);

        }

        protected override void OnEnabledChanged(EventArgs e)
        {

            // Both states are handled, so re-enabling restores the white background and the
            // (0,32,91) text.
            if (!Enabled)
            {
                BackColor = Color.FromArgb(216, 216, 216);
                ForeColor = Color.Black;
                BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                BackColor = Color.White;
                ForeColor = Color.FromArgb(0, 32, 91);
                BorderStyle = BorderStyle.FixedSingle;
            }
            base.OnEnabledChanged(e);
            RedondearText(this);
        }

        protected override void OnClick(EventArgs e)
        {
            if (entraPrimeraVez)
            {
                this.SelectionStart = Text.Length;
                entraPrimeraVez = false;
            }
            base.OnClick(e);

            // A click also re-clips, after the base handling.
            RedondearText(this);
        }


        /// <summary>
        ///Redondea los bordes del textbox
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        public TextBox RedondearText(TextBox txt)
        {
            txt.BorderStyle = BorderStyle.FixedSingle;
            // The region covers (1,1) to (Width, Height) with 15-pixel corners: for 120x24 the
            // clip is 1..120 by 1..24, cutting one pixel at the top and left.
            IntPtr hrgn = CreateRoundRectRgn(1, 1, txt.Width, txt.Height, 15, 15);
            txt.Region = System.Drawing.Region.FromHrgn(hrgn);
            DeleteObject(hrgn);
            return txt;
        }
        public override void Refresh()
        {
            base.Refresh();

            RedondearText(this);
        }

    }
}
