using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.GS1_128_Asistent
{
    /// <summary>
    /// Opciones avanzadas del asistente GS1-128: medidas de las barras, posicion y fuente del
    /// texto legible, borde, zona de silencio y ratio, con una muestra del codigo. frmGS1Wizard
    /// le pasa sus valores en los campos p*, llama a CargarValoresEnLaMuestra y a
    /// CargarImagenPrevia, y los recoge de nuevo solo si SalirYGuardar es true.
    /// </summary>
    public class frmAdvancedGS1 : Form
    {
        #region Propiedades
        private ctrlPrincipal ctrl;
        private string codigo;
        /// <summary>
        /// Set while the fields are being filled, so their change events do not read them back.
        /// </summary>
        private bool cargando;

        public bool SalirYGuardar = false;
        public BarcodeProfessional barcode;

        public double pBarHeigth;
        public double pBarWidth;
        /// <summary>
        /// 0 below, 1 right, 2 above: the numbering frmGS1Wizard maps to PosicionDelCodigo.
        /// </summary>
        public int pposicionDelCodigo;
        public string pfuente;
        public double ptamano;
        /// <summary>
        /// "yes" or "no".
        /// </summary>
        public string psubrallat;
        public string pitalic;
        public string pnegrita;
        /// <summary>
        /// 0 none, 1 frame, 2 rules: the numbering BarcodeFormulaAplink.BearerBarStyle keeps.
        /// </summary>
        public int pEstiloDeBorde;
        public double pWidthDelBorde;
        public double pQuietZone;
        public double pRatio;
        #endregion

        #region Constructores
        public frmAdvancedGS1(ctrlPrincipal ctrl, string codigo)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.codigo = codigo;
            ConfigurarIdiomas();

            cmbPosicion.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Bootom"));
            cmbPosicion.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Right"));
            cmbPosicion.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Top"));
            cmbEstiloBorde.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_None"));
            cmbEstiloBorde.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Frame"));
            cmbEstiloBorde.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Rules"));
            using (InstalledFontCollection fuentes = new InstalledFontCollection())
            {
                foreach (FontFamily familia in fuentes.Families)
                {
                    cmbFuente.Items.Add(familia.Name);
                }
            }
        }
        #endregion

        #region Metodos Publicos
        /// <summary>
        /// Shows the p* values in the fields.
        /// </summary>
        public void CargarValoresEnLaMuestra()
        {
            cargando = true;
            txtBarHeight.Text = pBarHeigth.ToString();
            txtBarWidth.Text = pBarWidth.ToString();
            cmbPosicion.SelectedIndex = pposicionDelCodigo >= 0 && pposicionDelCodigo < cmbPosicion.Items.Count ? pposicionDelCodigo : 0;
            cmbFuente.Text = pfuente;
            txtTamano.Text = ptamano.ToString();
            chkNegrita.Checked = EsSi(pnegrita);
            chkCursiva.Checked = EsSi(pitalic);
            chkSubrayado.Checked = EsSi(psubrallat);
            cmbEstiloBorde.SelectedIndex = pEstiloDeBorde >= 0 && pEstiloDeBorde < cmbEstiloBorde.Items.Count ? pEstiloDeBorde : 0;
            txtAnchoBorde.Text = pWidthDelBorde.ToString();
            txtQuietZone.Text = pQuietZone.ToString();
            txtRatio.Text = pRatio.ToString();
            cargando = false;
        }

        /// <summary>
        /// Builds the sample barcode from the p* values and shows it.
        /// </summary>
        public void CargarImagenPrevia()
        {
            barcode = new BarcodeProfessional();
            barcode.Symbology = Symbology.UccEan128;
            barcode.BarcodeUnit = BarcodeUnit.Millimeter;
            barcode.Code = codigo;
            barcode.BarHeight = pBarHeigth;
            barcode.BarWidth = pBarWidth;
            barcode.QuietZoneWidth = pQuietZone;
            barcode.BarRatio = pRatio;
            barcode.BearerBarStyle = (BearerBarStyle)pEstiloDeBorde;
            FontStyle estilo = FontStyle.Regular;
            if (EsSi(pnegrita)) estilo |= FontStyle.Bold;
            if (EsSi(pitalic)) estilo |= FontStyle.Italic;
            if (EsSi(psubrallat)) estilo |= FontStyle.Underline;
            barcode.Font = new Font(string.IsNullOrEmpty(pfuente) ? "Arial" : pfuente, (float)(ptamano > 0 ? ptamano : 10), estilo);
            barcode.DisplayCode = true;
            if (pposicionDelCodigo == 0)
            {
                barcode.CodeAlignment = Alignment.BelowCenter;
            }
            else if (pposicionDelCodigo == 2)
            {
                barcode.CodeAlignment = Alignment.AboveCenter;
            }

            Image anterior = picVistaPrevia.Image;
            try
            {
                picVistaPrevia.Image = barcode.GetBarcodeImage();
            }
            catch (Exception)
            {
                // A code the symbology rejects leaves the preview empty.
                picVistaPrevia.Image = null;
            }
            if (anterior != null)
            {
                anterior.Dispose();
            }
        }
        #endregion

        #region Metodos Privados
        private static bool EsSi(string valor)
        {
            return valor != null && !valor.Equals("no", StringComparison.OrdinalIgnoreCase) && valor != string.Empty;
        }

        private void ConfigurarIdiomas()
        {
            Text = ctrl.Traductor("Frm_GS1_Advanced_Title");
            lblBarHeight.Text = ctrl.Traductor("Frm_Prop_Bcode_bar_Height");
            lblBarWidth.Text = ctrl.Traductor("Frm_Prop_Bcode_bar_Width");
            lblPosicion.Text = ctrl.Traductor("Frm_Prop_Bcode_Code_position");
        }

        /// <summary>
        /// Reads the fields back into the p* values. A field that is not a number keeps the value
        /// it had.
        /// </summary>
        private void LeerValores()
        {
            pBarHeigth = LeerNumero(txtBarHeight, pBarHeigth);
            pBarWidth = LeerNumero(txtBarWidth, pBarWidth);
            pposicionDelCodigo = cmbPosicion.SelectedIndex < 0 ? pposicionDelCodigo : cmbPosicion.SelectedIndex;
            pfuente = cmbFuente.Text;
            ptamano = LeerNumero(txtTamano, ptamano);
            pnegrita = chkNegrita.Checked ? "yes" : "no";
            pitalic = chkCursiva.Checked ? "yes" : "no";
            psubrallat = chkSubrayado.Checked ? "yes" : "no";
            pEstiloDeBorde = cmbEstiloBorde.SelectedIndex < 0 ? pEstiloDeBorde : cmbEstiloBorde.SelectedIndex;
            pWidthDelBorde = LeerNumero(txtAnchoBorde, pWidthDelBorde);
            pQuietZone = LeerNumero(txtQuietZone, pQuietZone);
            pRatio = LeerNumero(txtRatio, pRatio);
        }

        private double LeerNumero(TextBox campo, double anterior)
        {
            double valor;
            if (double.TryParse(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(campo.Text), out valor))
            {
                return valor;
            }
            return anterior;
        }

        private void valores_Changed(object sender, EventArgs e)
        {
            if (ctrl == null || cargando)
            {
                return;
            }
            LeerValores();
            CargarImagenPrevia();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            LeerValores();
            CargarImagenPrevia();
            SalirYGuardar = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            SalirYGuardar = false;
            Close();
        }
        #endregion

        #region Designer
        private Label lblBarHeight;
        private TextBox txtBarHeight;
        private Label lblBarWidth;
        private TextBox txtBarWidth;
        private Label lblPosicion;
        private ComboBox cmbPosicion;
        private Label lblFuente;
        private ComboBox cmbFuente;
        private Label lblTamano;
        private TextBox txtTamano;
        private CheckBox chkNegrita;
        private CheckBox chkCursiva;
        private CheckBox chkSubrayado;
        private Label lblEstiloBorde;
        private ComboBox cmbEstiloBorde;
        private Label lblAnchoBorde;
        private TextBox txtAnchoBorde;
        private Label lblQuietZone;
        private TextBox txtQuietZone;
        private Label lblRatio;
        private TextBox txtRatio;
        private PictureBox picVistaPrevia;
        private Button btnAceptar;
        private Button btnCancelar;

        private void InitializeComponent()
        {
            this.lblBarHeight = new Label();
            this.txtBarHeight = new TextBox();
            this.lblBarWidth = new Label();
            this.txtBarWidth = new TextBox();
            this.lblPosicion = new Label();
            this.cmbPosicion = new ComboBox();
            this.lblFuente = new Label();
            this.cmbFuente = new ComboBox();
            this.lblTamano = new Label();
            this.txtTamano = new TextBox();
            this.chkNegrita = new CheckBox();
            this.chkCursiva = new CheckBox();
            this.chkSubrayado = new CheckBox();
            this.lblEstiloBorde = new Label();
            this.cmbEstiloBorde = new ComboBox();
            this.lblAnchoBorde = new Label();
            this.txtAnchoBorde = new TextBox();
            this.lblQuietZone = new Label();
            this.txtQuietZone = new TextBox();
            this.lblRatio = new Label();
            this.txtRatio = new TextBox();
            this.picVistaPrevia = new PictureBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picVistaPrevia)).BeginInit();
            this.SuspendLayout();

            // One row per value: label at x 20, field at x 200, 35 px apart.
            Label[] etiquetas = { lblBarHeight, lblBarWidth, lblPosicion, lblFuente, lblTamano, lblEstiloBorde, lblAnchoBorde, lblQuietZone, lblRatio };
            string[] textos = { "Bar height (mm)", "Bar width (mm)", "Code position", "Font", "Font size", "Bearer bar style", "Bearer bar width", "Quiet zone", "Ratio" };
            System.Windows.Forms.Control[] campos = { txtBarHeight, txtBarWidth, cmbPosicion, cmbFuente, txtTamano, cmbEstiloBorde, txtAnchoBorde, txtQuietZone, txtRatio };
            for (int i = 0; i < etiquetas.Length; i++)
            {
                etiquetas[i].AutoSize = true;
                etiquetas[i].Location = new Point(20, 23 + i * 35);
                etiquetas[i].Text = textos[i];
                campos[i].Location = new Point(200, 20 + i * 35);
                campos[i].Size = new Size(180, 24);
                campos[i].TabIndex = i;
                this.Controls.Add(etiquetas[i]);
                this.Controls.Add(campos[i]);
            }
            this.cmbPosicion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEstiloBorde.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtBarHeight.TextChanged += new EventHandler(this.valores_Changed);
            this.txtBarWidth.TextChanged += new EventHandler(this.valores_Changed);
            this.cmbPosicion.SelectedIndexChanged += new EventHandler(this.valores_Changed);
            this.cmbFuente.TextChanged += new EventHandler(this.valores_Changed);
            this.txtTamano.TextChanged += new EventHandler(this.valores_Changed);
            this.cmbEstiloBorde.SelectedIndexChanged += new EventHandler(this.valores_Changed);
            this.txtAnchoBorde.TextChanged += new EventHandler(this.valores_Changed);
            this.txtQuietZone.TextChanged += new EventHandler(this.valores_Changed);
            this.txtRatio.TextChanged += new EventHandler(this.valores_Changed);

            CheckBox[] estilos = { chkNegrita, chkCursiva, chkSubrayado };
            string[] nombresEstilo = { "Bold", "Italic", "Underline" };
            for (int i = 0; i < estilos.Length; i++)
            {
                estilos[i].AutoSize = true;
                estilos[i].Location = new Point(400 + i * 90, 163);
                estilos[i].Text = nombresEstilo[i];
                estilos[i].CheckedChanged += new EventHandler(this.valores_Changed);
                this.Controls.Add(estilos[i]);
            }
            // 
            // picVistaPrevia
            // 
            this.picVistaPrevia.BackColor = Color.White;
            this.picVistaPrevia.BorderStyle = BorderStyle.FixedSingle;
            this.picVistaPrevia.Location = new Point(400, 20);
            this.picVistaPrevia.Name = "picVistaPrevia";
            this.picVistaPrevia.Size = new Size(280, 130);
            this.picVistaPrevia.SizeMode = PictureBoxSizeMode.Zoom;
            this.picVistaPrevia.TabStop = false;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(480, 320);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(95, 30);
            this.btnAceptar.TabIndex = 20;
            this.btnAceptar.Text = "OK";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(585, 320);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(95, 30);
            this.btnCancelar.TabIndex = 21;
            this.btnCancelar.Text = "Cancel";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // frmAdvancedGS1
            // 
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(249, 249, 249);
            this.ClientSize = new Size(700, 365);
            this.Controls.Add(this.picVistaPrevia);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.Font = new Font("Arial", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdvancedGS1";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "GS1-128 advanced";
            ((System.ComponentModel.ISupportInitialize)(this.picVistaPrevia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
