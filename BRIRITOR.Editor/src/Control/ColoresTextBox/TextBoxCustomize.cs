/*
 * Shows a text box clipped to a rounded rectangle that recolors itself on focus and enable
 * changes. Nearly every override ends by calling RedondearText, which forces a single border and
 * replaces Region with a rounded region sized from the current Width and Height. The shape is
 * therefore rebuilt after each paint, focus change, mouse move and Refresh, and on enable. A flag
 * moves the caret to the end of the text on the first click only. While text is selected, each
 * mouse move outlines the selection.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Control.ColoresTextBox
{
    public class TextBoxCustomize : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Returns a GDI region handle that must be released with DeleteObject; the last two
        /// arguments are the width and height of the corner ellipse.
        /// </summary>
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

        /// <summary>
        /// Stays true until the first click; after that, OnClick leaves the caret where the user
        /// put it.
        /// </summary>
        bool entraPrimeraVez = true;

        public TextBoxCustomize()
        {
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // The region is applied after base painting, so the clip always matches the size at
            // paint time.
            RedondearText(this);
        }
        protected override void OnParentEnabledChanged(EventArgs e)
        {
            if (!Enabled)
            {
                BackColor = Color.FromArgb(216, 216, 216);
                ForeColor = Color.Black;
            }
            base.OnParentEnabledChanged(e);

            RedondearText(this);
        }
        protected override void OnEnter(EventArgs e)
        {
            BackColor = Color.Moccasin;
            ForeColor = Color.FromArgb(0,32,91);
            // The border is forced to FixedSingle before drawing; RedondearText forces it again at
            // the end.
            BorderStyle = BorderStyle.FixedSingle;
            DrawRectangle(Color.FromArgb(0,32,91));
            base.OnEnter(e);

            RedondearText(this);
        }
        private void DrawRectangle(Color color)
        {
            if (this == null)
            {// Skip this if there is no control to draw around.
                return;
            }

            int margin = 2;
            Point leftcorner = new Point(Location.X - margin, Location.Y - margin);
            Size size = new Size(Width + 2 * margin, Height + 2 * margin);
            Graphics g = CreateGraphics();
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
            // The disabled path returns before RedondearText, so only the enabled path re-clips
            // here; the next paint re-clips in both cases.
            if (!Enabled)
            {
                BackColor = Color.FromArgb(216, 216, 216);
                ForeColor = Color.FromArgb(0, 32, 91);
                BorderStyle = BorderStyle.FixedSingle;
                base.OnEnabledChanged(e);
                return;
            }
            BackColor = Color.White;
            ForeColor = Color.FromArgb(0, 32, 91);
            BorderStyle = BorderStyle.FixedSingle;
            base.OnEnabledChanged(e);
            RedondearText(this);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The outline starts at the pixel position of SelectionStart minus margin. Its width
            // is the measured selection width plus 4, and its height is the control height plus 4:
            // a 40-pixel selection in a 20-pixel-high box gives 44x24.
            if (SelectedText.Length > 0)
            {
                int margin = 2;
                Point start = GetPositionFromCharIndex(SelectionStart);
                Point leftcorner = new Point(start.X - margin, start.Y - margin);
                Size size = new Size(TextRenderer.MeasureText(SelectedText, Font).Width + 2 * margin, Height + 2 * margin);
                Graphics g = CreateGraphics();
                Rectangle drawRect = new Rectangle(leftcorner, size);

                Pen pen = new Pen(Color.FromArgb(0, 32, 91));
                g.DrawRectangle(pen, drawRect);
                pen.Dispose();
                g.Dispose();
            }
            base.OnMouseMove(e);
            RedondearText(this);
        }

        protected override void OnClick(EventArgs e)
        {
            if (entraPrimeraVez)
            {
                // Puts the caret after the last character, once per instance.
                this.SelectionStart = Text.Length;
                entraPrimeraVez = false;
            }
            base.OnClick(e);
        }

        /// <summary>
        ///Redondea los bordes del textbox
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        public TextBox RedondearText(TextBox txt)
        {
            txt.BorderStyle = BorderStyle.FixedSingle;
            // The region spans (1,1) to (Width-5, Height-5) with 5-pixel corners. A 120x24 box is
            // clipped to 1..115 by 1..19, trimming 1 pixel at the top and left and about 5 at the
            // right and bottom.
            IntPtr hrgn = CreateRoundRectRgn(1, 1, txt.Width-5, txt.Height-5, 5, 5);
            txt.Region = System.Drawing.Region.FromHrgn(hrgn);
            // Region.FromHrgn builds its own copy, so the GDI handle is deleted right away.
            DeleteObject(hrgn);
            return txt;
        }
        public override void Refresh()
        {
            base.Refresh();

            // Refresh re-clips after the base repaint, so a forced refresh keeps the rounded
            // shape.
            RedondearText(this);
        }

    }
}
