using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Lista de vídeos de ayuda: los ficheros de vídeo (.wmv, .mp4) de la carpeta del programa,
    /// donde está también el vídeo de bienvenida INICIODESIGNER.wmv. Ver (o doble clic) abre el
    /// elegido con el reproductor del sistema.
    /// </summary>
    public class frmVideosYoutube : Form
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        private Label lblTitulo;
        private ListBox lstVideos;
        private Panel pnlDown;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picCancel;

        public frmVideosYoutube(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.Text = ctrl.Traductor("Frm_Main_Videos");
            lblTitulo.Text = ctrl.Traductor("Frm_Main_Videos");
            CargarVideos(Application.StartupPath);
        }

        private void CargarVideos(string carpeta)
        {
            lstVideos.Items.Clear();
            if (!Directory.Exists(carpeta)) return;
            foreach (string fichero in Directory.GetFiles(carpeta))
            {
                string extension = Path.GetExtension(fichero).ToLower();
                if (extension == ".wmv" || extension == ".mp4")
                {
                    lstVideos.Items.Add(Path.GetFileName(fichero));
                }
            }
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            if (lstVideos.SelectedItem == null) return;
            string ruta = Path.Combine(Application.StartupPath, lstVideos.SelectedItem.ToString());
            try
            {
                Process.Start(ruta);
            }
            catch (Exception ex)
            {
                // Sin reproductor asociado se avisa y la lista sigue abierta.
                Log.Error("frmVideosYoutube " + ex.Message);
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ex.Message, 1, true, false, "", 0, "");
                f.ShowDialog();
            }
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new Label();
            this.lstVideos = new ListBox();
            this.pnlDown = new Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            this.lblTitulo.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblTitulo.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblTitulo.Location = new Point(15, 10);
            this.lblTitulo.Size = new Size(400, 25);
            this.lstVideos.Font = new Font("Arial", 9.75F);
            this.lstVideos.Location = new Point(15, 45);
            this.lstVideos.Size = new Size(400, 200);
            this.lstVideos.DoubleClick += new EventHandler(this.picAccept_Click);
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
            this.ClientSize = new Size(430, 315);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lstVideos);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVideosYoutube";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pnlDown.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
