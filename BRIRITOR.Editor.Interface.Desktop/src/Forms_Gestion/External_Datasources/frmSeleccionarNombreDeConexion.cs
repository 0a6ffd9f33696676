using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources
{
    /// <summary>
    /// Último paso del asistente de conexiones: pide el nombre con el que se guarda la conexión
    /// (C:/BRIRITOR/CONNECTIONS/&lt;nombre&gt;.txt). El que llama lee pConectionName si SalirYGuardar.
    /// </summary>
    public class frmSeleccionarNombreDeConexion : Form
    {
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        public bool SalirYGuardar = false;
        public string pConectionName = string.Empty;
        private bool nueva;

        private Label lblTitulo;
        private Label lblNombre;
        private TextBox txtNombre;
        private Panel pnlDown;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picCancel;

        /// <summary>
        /// nueva: conexión nueva o editada. nombreConexion: nombre que se muestra de entrada al
        /// editar una conexión.
        /// </summary>
        public frmSeleccionarNombreDeConexion(BRIRITOR.Editor.Control.ctrlPrincipal control, string titulo, bool nueva, string nombreConexion = "")
        {
            InitializeComponent();
            ctrl = control;
            this.nueva = nueva;
            lblTitulo.Text = ctrl.Traductor("Frm_Load_BBDD_Database_Connections");
            lblNombre.Text = ctrl.Traductor("Frm_Load_BBDD_Connection_Name");
            Text = titulo;
            txtNombre.Text = nombreConexion;
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            string nombre = txtNombre.Text.Trim();
            // El nombre es también el nombre del fichero, así que vacío no se acepta. Un nombre ya
            // usado lo resuelve quien guarda la conexión, añadiéndole un número.
            if (nombre == string.Empty)
            {
                lblNombre.ForeColor = Color.Red;
                return;
            }
            pConectionName = nombre;
            SalirYGuardar = true;
            Close();
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            SalirYGuardar = false;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new Label();
            this.lblNombre = new Label();
            this.txtNombre = new TextBox();
            this.pnlDown = new Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            this.lblTitulo.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblTitulo.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblTitulo.Location = new Point(15, 10);
            this.lblTitulo.Size = new Size(400, 25);
            this.lblNombre.Font = new Font("Arial", 9.75F);
            this.lblNombre.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblNombre.Location = new Point(15, 50);
            this.lblNombre.Size = new Size(400, 20);
            this.txtNombre.Font = new Font("Arial", 12F);
            this.txtNombre.Location = new Point(15, 75);
            this.txtNombre.Size = new Size(400, 26);
            this.pnlDown.BackColor = Color.FromArgb(216, 216, 216);
            this.pnlDown.Dock = DockStyle.Bottom;
            this.pnlDown.Size = new Size(430, 57);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.picAccept.BackgroundImage = Resources.accept;
            this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
            this.picAccept.Location = new Point(375, 6);
            this.picAccept.Size = new Size(45, 45);
            this.picAccept.Click += new EventHandler(this.picAccept_Click);
            this.picCancel.BackgroundImage = Resources.cancel;
            this.picCancel.BackgroundImageLayout = ImageLayout.Zoom;
            this.picCancel.Location = new Point(320, 6);
            this.picCancel.Size = new Size(45, 45);
            this.picCancel.Click += new EventHandler(this.picCancel_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(430, 175);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeleccionarNombreDeConexion";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pnlDown.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
