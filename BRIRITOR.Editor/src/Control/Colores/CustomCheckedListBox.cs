/*
 * Owner-draws a checked list box so that an item's check state sets its look. Unchecked items use
 * 12 pt regular Arial in a dark blue. Checked items use 14 pt bold Arial in DarkOliveGreen. Both
 * are drawn on white through the base drawing routine with a rebuilt DrawItemEventArgs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Control.Colores
{
    public class CustomCheckedListBox : CheckedListBox
    {
        public CustomCheckedListBox()
        {
            // Double buffering paints into an off-screen buffer first, which cuts flicker when
            // items are repainted one by one.
            this.DoubleBuffered = true;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                // In the designer the stock drawing is kept, so the custom fonts and colours
                // appear only at run time.
                if (this.DesignMode)
                {
                    base.OnDrawItem(e);
                }
                else
                {
                    Color foreColor = Color.White;

                    // Only Unchecked and Checked are handled. An Indeterminate item matches
                    // neither branch, so nothing is drawn for it.
                    if (GetItemCheckState(e.Index) == CheckState.Unchecked)
                    {
                        Rectangle r = this.GetItemRectangle(e.Index);               

                        foreColor = Color.FromArgb(0, 32, 91);
                        // This writes the whole control's BackColor on every item draw, not only
                        // the item's background.
                        this.BackColor = Color.White;
                        var font = new Font("Arial", 12f, FontStyle.Regular);

                        // The incoming state is reduced to Focus or None, so Selected and other
                        // state flags never reach the base drawing.
                        DrawItemEventArgs diea = new DrawItemEventArgs(e.Graphics, font,
                                                                       new Rectangle(r.Location, r.Size), e.Index,
                                                                       ((e.State & DrawItemState.Focus) == DrawItemState.Focus) ? DrawItemState.Focus : DrawItemState.None, foreColor,
                                                                       this.BackColor);
                        base.OnDrawItem(diea);
                        // The font is created for each draw and disposed once the base call has
                        // finished with it.
                        font.Dispose();
                    }
                    else if (GetItemCheckState(e.Index) == CheckState.Checked)
                    {
                        var font = new Font("Arial", 14f, FontStyle.Bold);
                        Rectangle r = this.GetItemRectangle(e.Index);
                        foreColor = Color.DarkOliveGreen;
                        this.BackColor = Color.White;
                        DrawItemEventArgs diea = new DrawItemEventArgs(e.Graphics, font,
                                                                       new Rectangle(r.Location, r.Size), e.Index,
                                                                      ((e.State & DrawItemState.Focus) == DrawItemState.Focus) ? DrawItemState.Focus : DrawItemState.None, foreColor,
                                                                       this.BackColor);
                        base.OnDrawItem(diea);
                        font.Dispose();
                    }
                }
            }
            catch { }
        }

    }
}
