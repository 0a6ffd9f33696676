using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources
{
    /// <summary>
    /// Primer paso del asistente de conexiones: elige el tipo de origen de datos. pSeleccionDriver
    /// toma los nombres de driver que leen frmSeleccionarArchivoBBDD y FormMain: "mdf" (SQL
    /// Server), "acces", "excel" o "csv".
    /// </summary>
    public class frmSeleccionarTipoDeBaeDeDatos : Form
    {
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        public bool SaliryGuardar = false;
        public string pSeleccionDriver = string.Empty;

        private static readonly string[] drivers = { "mdf", "acces", "excel", "csv" };
        private static readonly string[] nombres = { "SQL Server", "Access", "Excel", "CSV" };

        private Label lblTitulo;
        private ListBox lstTipos;
        private Panel pnlDown;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picCancel;

        public frmSeleccionarTipoDeBaeDeDatos(BRIRITOR.Editor.Control.ctrlPrincipal control, string titulo)
        {
            InitializeComponent();
            ctrl = control;
            lblTitulo.Text = ctrl.Traductor("Frm_Load_BBDD_Select_a_BBDD");
            Text = titulo;
            lstTipos.Items.AddRange(nombres);
            lstTipos.SelectedIndex = 0;
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            if (lstTipos.SelectedIndex < 0) return;
            pSeleccionDriver = drivers[lstTipos.SelectedIndex];
            SaliryGuardar = true;
            Close();
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            SaliryGuardar = false;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new Label();
            this.lstTipos = new ListBox();
            this.pnlDown = new Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            this.lblTitulo.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblTitulo.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblTitulo.Location = new Point(15, 10);
            this.lblTitulo.Size = new Size(400, 25);
            this.lstTipos.Font = new Font("Arial", 12F);
            this.lstTipos.Location = new Point(15, 45);
            this.lstTipos.Size = new Size(400, 100);
            this.lstTipos.DoubleClick += new EventHandler(this.picAccept_Click);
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
            this.ClientSize = new Size(430, 215);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lstTipos);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeleccionarTipoDeBaeDeDatos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pnlDown.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
