using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Etiqueta con el texto en vertical: de abajo arriba, o de arriba abajo con Flip180.
/// </summary>
public class VerticalLabel : Label
{
    private bool flip180 = false;

    [Category("Apariencia")]
    public bool Flip180
    {
        get { return flip180; }
        set { flip180 = value; this.Invalidate(); }
    }

    public VerticalLabel()
    {
        this.AutoSize = false;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        using (SolidBrush fondo = new SolidBrush(this.BackColor))
        {
            e.Graphics.FillRectangle(fondo, this.ClientRectangle);
        }
        SizeF tamano = e.Graphics.MeasureString(this.Text, this.Font);
        e.Graphics.TranslateTransform(this.Width / 2f, this.Height / 2f);
        e.Graphics.RotateTransform(flip180 ? 90 : 270);
        using (SolidBrush letra = new SolidBrush(this.ForeColor))
        {
            e.Graphics.DrawString(this.Text, this.Font, letra, -tamano.Width / 2f, -tamano.Height / 2f);
        }
        e.Graphics.ResetTransform();
    }
}
