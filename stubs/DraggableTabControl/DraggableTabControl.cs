// Stand-in for DraggableTabControl, the outside tab control whose tabs the user moves by
// dragging them (the main window's format tabs, FormMain.tabsCanvas), which no registry serves.
// It is the Windows Forms TabControl plus the drag: a tab pressed with the left button and
// dragged over another tab takes that tab's place and stays selected. Everything else the main
// window uses (TabPages, SelectedTab/SelectedIndex, GetTabRect, DrawItem, MouseDown ...) is
// TabControl's own.
using System.Drawing;
using System.Windows.Forms;

namespace DraggableTabControl
{
    public class DraggableTabControl : TabControl
    {
        private TabPage pestanaArrastrada;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pestanaArrastrada = e.Button == MouseButtons.Left ? PestanaEn(e.Location) : null;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (pestanaArrastrada == null || e.Button != MouseButtons.Left)
                return;
            TabPage destino = PestanaEn(e.Location);
            if (destino == null || destino == pestanaArrastrada || !TabPages.Contains(pestanaArrastrada))
                return;
            int indiceDestino = TabPages.IndexOf(destino);
            SuspendLayout();
            TabPages.Remove(pestanaArrastrada);
            TabPages.Insert(indiceDestino, pestanaArrastrada);
            SelectedTab = pestanaArrastrada;
            ResumeLayout();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pestanaArrastrada = null;
            base.OnMouseUp(e);
        }

        private TabPage PestanaEn(Point punto)
        {
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(punto))
                    return TabPages[i];
            }
            return null;
        }
    }
}
