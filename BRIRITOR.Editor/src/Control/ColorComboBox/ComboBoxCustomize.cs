/*
 * Draws a combo box whose colors follow focus and enabled state. Entering fills it with Moccasin
 * and outlines it, leaving resets the fill to white, and disabling turns it grey. The constructor
 * switches on owner drawing, so list items are painted by OnDrawItem, which picks fill and text
 * colors from the item's selected state and the control's focus and enabled state at the moment
 * each item is drawn. The RGB(0,32,91) color is repeated as a literal for text, selected fill and
 * outline, so changing it means editing every occurrence.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Control.ColorComboBox
{
    public class ComboBoxCustomize : System.Windows.Forms.ComboBox
    {
        public ComboBoxCustomize()
        {
            // With OwnerDrawVariable, Windows Forms raises DrawItem for each item, which is what
            // makes the OnDrawItem override below take effect.
            DrawMode = DrawMode.OwnerDrawVariable;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        protected override void OnEnter(EventArgs e)
        {
            // Colors are set before base.OnEnter, so Enter handlers already see the focus colors.
            BackColor = Color.Moccasin;
            ForeColor = Color.FromArgb(0,32,91);
            DrawRectangle(Color.FromArgb(0,32,91));
            base.OnEnter(e);
        }
        /// <summary>
        /// Draws a one-pixel outline grown by margin on every side: a 100x21 control gives a 104x25
        /// rectangle. The pen and Graphics are disposed at once and the outline is not stored, so
        /// any later repaint can erase it.
        /// </summary>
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
        }


        protected override void OnLeave(EventArgs e)
        {
            // Only the background goes back to white; the text color is the same one set on enter.
            BackColor = System.Drawing.Color.White;
            ForeColor = Color.FromArgb(0, 32, 91);
            base.OnLeave(e);
        }
        /// <summary>
        /// Cambia el color cuando esta deshabilitado
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Only the disabled case recolors here; after re-enabling, the grey stays until
            // OnEnter or OnLeave sets new colors.
            if (!Enabled)
            {
                BackColor = Color.FromArgb(216, 216, 216);
                ForeColor = Color.Black;
            }
            base.OnEnabledChanged(e);
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, for example in an empty list, and nothing
            // is painted then.
            if (e.Index > -1)
            {
                // A selected item gets the (0,32,91) fill with white text in a font 2 points
                // larger: an 8.25-point font becomes 10.25.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    SolidBrush myBrush = new SolidBrush(Color.FromArgb(0, 32, 91));
                    SolidBrush brushWindow = new SolidBrush(Color.White);
                    e.Graphics.FillRectangle(myBrush, e.Bounds);
                    float tamañoFuente = e.Font.Size;
                    Font fuente = new Font(e.Font.FontFamily, tamañoFuente + 2);
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), fuente, brushWindow, e.Bounds);
                    // A new Font is created on every call, so it is disposed right after drawing.
                    fuente.Dispose();
                    brushWindow.Dispose();
                    myBrush.Dispose();
                    base.OnDrawItem(e);
                }
                else
                {
                    // Exactly one of the three branches runs, because focused and enabled,
                    // unfocused and enabled, and disabled cover every combination.
                    if (Focused && Enabled)
                    {
                        SolidBrush myBrush = new SolidBrush(Color.Moccasin);
                        SolidBrush brushWindowText = new SolidBrush(Color.FromArgb(0, 32, 91));
                        e.Graphics.FillRectangle(myBrush, e.Bounds);
                        e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, brushWindowText, e.Bounds);
                        brushWindowText.Dispose();
                        myBrush.Dispose();
                    }
                    else if (!Focused && Enabled)
                    {
                        SolidBrush myBrush = new SolidBrush(Color.White);
                        SolidBrush brushWindowText = new SolidBrush(Color.FromArgb(0, 32, 91));
                        e.Graphics.FillRectangle(myBrush, e.Bounds);
                        e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, brushWindowText, e.Bounds);
                        brushWindowText.Dispose();
                        myBrush.Dispose();
                    }
                    else if (!Enabled)
                    {
                        SolidBrush myBrush = new SolidBrush(Color.FromArgb(216, 216, 216));
                        SolidBrush brushWindowText = new SolidBrush(Color.FromArgb(58, 58, 58));
                        e.Graphics.FillRectangle(myBrush, e.Bounds);
                        e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, brushWindowText, e.Bounds);
                        brushWindowText.Dispose();
                        myBrush.Dispose();
                    }


                    // Custom painting comes first, then base.OnDrawItem raises DrawItem for any
                    // subscribers.
                    base.OnDrawItem(e);
                }
            }
        }
        /// <summary>
        /// Cambia el color cuando esta deshabilitado
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentEnabledChanged(EventArgs e)
        {
            // Enabled also turns false when the parent is disabled, so disabling a container greys
            // this combo box too.
            if (!Enabled)
            {
                BackColor = Color.FromArgb(216, 216, 216);
                ForeColor = Color.Black;
            }
            base.OnParentEnabledChanged(e);
        }
    }
}
