using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Globo que pide el número de registro (empezando en 1) al que saltar en la conexión a la
    /// base de datos externa. FormMain lo coloca con Location, lee linea y SaliryGuardar al cerrar.
    /// </summary>
    public class frmBallonEntradaTextoDataBaseConnections : Form
    {
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        /// <summary>Número de registro elegido, el mismo que se recibió si se cancela.</summary>
        public int linea;
        /// <summary>true sólo si se ha aceptado un número válido.</summary>
        public bool SaliryGuardar = false;

        private Label lblTitulo;
        private TextBox txtLinea;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picCancel;

        public frmBallonEntradaTextoDataBaseConnections(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, int linea)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.linea = linea;
            this.txtLinea.Text = linea.ToString();
            this.lblTitulo.Text = ctrl.Traductor("Frm_Load_BBDD_Register");
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            int valor;
            // Sólo se aceptan números de registro desde 1; otro texto deja el globo abierto.
            if (int.TryParse(txtLinea.Text.Trim(), out valor) && valor > 0)
            {
                linea = valor;
                SaliryGuardar = true;
                Close();
            }
            else
            {
                txtLinea.BackColor = Color.Tomato;
            }
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            SaliryGuardar = false;
            Close();
        }

        private void txtLinea_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) picAccept_Click(sender, e);
            else if (e.KeyCode == Keys.Escape) picCancel_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new Label();
            this.txtLinea = new TextBox();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.SuspendLayout();
            this.lblTitulo.Font = new Font("Arial", 9.75F);
            this.lblTitulo.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblTitulo.Location = new Point(10, 10);
            this.lblTitulo.Size = new Size(180, 20);
            this.txtLinea.Font = new Font("Arial", 12F);
            this.txtLinea.Location = new Point(10, 35);
            this.txtLinea.Size = new Size(100, 26);
            this.txtLinea.KeyDown += new KeyEventHandler(this.txtLinea_KeyDown);
            this.picAccept.BackgroundImage = Resources.accept;
            this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
            this.picAccept.Location = new Point(120, 30);
            this.picAccept.Size = new Size(32, 32);
            this.picAccept.Click += new EventHandler(this.picAccept_Click);
            this.picCancel.BackgroundImage = Resources.cancel;
            this.picCancel.BackgroundImageLayout = ImageLayout.Zoom;
            this.picCancel.Location = new Point(158, 30);
            this.picCancel.Size = new Size(32, 32);
            this.picCancel.Click += new EventHandler(this.picCancel_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(200, 72);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.txtLinea);
            this.Controls.Add(this.picAccept);
            this.Controls.Add(this.picCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "frmBallonEntradaTextoDataBaseConnections";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
