using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Interface.Desktop.RichTextBox
{
    /// <summary>
    /// Rich-text editor for a TextRichObject: font, size, bold, italic, underline, find/replace
    /// (frmReplace) and the black/white threshold. Accept sets SalirYGuardar and leaves the RTF
    /// code in pCodigo, the threshold in pUmbral and, in pBitmap, the text drawn in black on
    /// white, cut to the written area.
    /// </summary>
    public partial class frmTextRichBox : Form
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        private TextRichObject objeto;

        public bool SalirYGuardar = false;

        public int pUmbral = 128;

        public Bitmap pBitmap;

        public string pCodigo = string.Empty;

        /// <summary>
        /// The editing box; frmReplace searches and replaces in it.
        /// </summary>
        public System.Windows.Forms.RichTextBox RichTextBox
        {
            get { return this.rtbTexto; }
        }

        public frmTextRichBox(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, TextRichObject objeto, Size size)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.objeto = objeto;
            this.Size = size;
            this.Text = ctrl.Traductor("Frm_RichText_Title");

            foreach (FontFamily familia in FontFamily.Families)
            {
                this.cmbFuente.Items.Add(familia.Name);
            }
            int[] tamanos = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 36, 48, 72 };
            for (int i = 0; i < tamanos.Length; i++)
            {
                this.cmbTamano.Items.Add(tamanos[i].ToString());
            }

            if (objeto != null && objeto.umbral != null && objeto.umbral != string.Empty)
            {
                int umbral;
                if (int.TryParse(objeto.umbral, out umbral) && umbral >= 0 && umbral <= 255)
                {
                    this.pUmbral = umbral;
                }
            }
            this.nudUmbral.Value = this.pUmbral;

            if (objeto != null && objeto.codigo != null && objeto.codigo != string.Empty)
            {
                try
                {
                    this.rtbTexto.Rtf = objeto.codigo;
                }
                catch (ArgumentException)
                {
                    this.rtbTexto.Text = objeto.codigo;
                }
            }
            this.cmbFuente.Text = this.rtbTexto.Font.Name;
            this.cmbTamano.Text = this.rtbTexto.Font.Size.ToString();
        }

        #region Formato

        /// <summary>
        /// Applies family, size or style to the selection (or to the caret, for the next text).
        /// </summary>
        private void AplicarFuente(string familia, float tamano, FontStyle estilo)
        {
            try
            {
                this.rtbTexto.SelectionFont = new Font(familia, tamano, estilo);
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            this.rtbTexto.Focus();
        }

        private Font FuenteActual()
        {
            return this.rtbTexto.SelectionFont ?? this.rtbTexto.Font;
        }

        private void CambiarEstilo(FontStyle estilo)
        {
            Font actual = FuenteActual();
            AplicarFuente(actual.FontFamily.Name, actual.Size, actual.Style ^ estilo);
        }

        private void btnNegrita_Click(object sender, EventArgs e)
        {
            CambiarEstilo(FontStyle.Bold);
        }

        private void btnCursiva_Click(object sender, EventArgs e)
        {
            CambiarEstilo(FontStyle.Italic);
        }

        private void btnSubrayado_Click(object sender, EventArgs e)
        {
            CambiarEstilo(FontStyle.Underline);
        }

        private void cmbFuente_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Font actual = FuenteActual();
            AplicarFuente(this.cmbFuente.SelectedItem.ToString(), actual.Size, actual.Style);
        }

        private void cmbTamano_SelectionChangeCommitted(object sender, EventArgs e)
        {
            float tamano;
            if (float.TryParse(this.cmbTamano.SelectedItem.ToString(), out tamano) && tamano > 0)
            {
                Font actual = FuenteActual();
                AplicarFuente(actual.FontFamily.Name, tamano, actual.Style);
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            frmReplace buscar = new frmReplace(this);
            buscar.ShowInTaskbar = false;
            buscar.Show(this);
        }

        #endregion

        #region Imagen

        /// <summary>
        /// Draws each character with its own font where the box lays it out, cuts the picture to
        /// the written area and turns it black and white: a pixel darker than the threshold is
        /// black, any other white. An empty text gives a 1x1 white bitmap.
        /// </summary>
        public Bitmap CrearBitmap(int umbral)
        {
            System.Windows.Forms.RichTextBox rtb = this.rtbTexto;
            int ancho = Math.Max(1, rtb.ClientSize.Width);
            int alto = Math.Max(1, rtb.ClientSize.Height);
            int inicio = rtb.SelectionStart;
            int largo = rtb.SelectionLength;
            Rectangle ocupado = Rectangle.Empty;

            using (Bitmap lienzo = new Bitmap(ancho, alto))
            {
                using (Graphics g = Graphics.FromImage(lienzo))
                {
                    g.Clear(Color.White);
                    for (int i = 0; i < rtb.TextLength; i++)
                    {
                        char c = rtb.Text[i];
                        if (char.IsWhiteSpace(c))
                        {
                            continue;
                        }
                        rtb.Select(i, 1);
                        Font fuente = rtb.SelectionFont ?? rtb.Font;
                        Point pos = rtb.GetPositionFromCharIndex(i);
                        Size medida = TextRenderer.MeasureText(g, c.ToString(), fuente, Size.Empty, TextFormatFlags.NoPadding);
                        TextRenderer.DrawText(g, c.ToString(), fuente, pos, Color.Black, TextFormatFlags.NoPadding);
                        Rectangle caracter = new Rectangle(pos, medida);
                        ocupado = ocupado.IsEmpty ? caracter : Rectangle.Union(ocupado, caracter);
                    }
                }
                rtb.Select(inicio, largo);

                ocupado.Intersect(new Rectangle(0, 0, ancho, alto));
                if (ocupado.Width <= 0 || ocupado.Height <= 0)
                {
                    Bitmap vacio = new Bitmap(1, 1);
                    vacio.SetPixel(0, 0, Color.White);
                    return vacio;
                }

                Bitmap resultado = new Bitmap(ocupado.Width, ocupado.Height);
                for (int y = 0; y < ocupado.Height; y++)
                {
                    for (int x = 0; x < ocupado.Width; x++)
                    {
                        Color p = lienzo.GetPixel(ocupado.X + x, ocupado.Y + y);
                        int brillo = (p.R * 299 + p.G * 587 + p.B * 114) / 1000;
                        resultado.SetPixel(x, y, brillo < umbral ? Color.Black : Color.White);
                    }
                }
                return resultado;
            }
        }

        #endregion

        private void picAccept_Click(object sender, EventArgs e)
        {
            this.pUmbral = Convert.ToInt32(this.nudUmbral.Value);
            this.pCodigo = this.rtbTexto.Rtf;
            this.pBitmap = CrearBitmap(this.pUmbral);
            this.SalirYGuardar = true;
            this.Close();
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            this.SalirYGuardar = false;
            this.Close();
        }
    }
}
