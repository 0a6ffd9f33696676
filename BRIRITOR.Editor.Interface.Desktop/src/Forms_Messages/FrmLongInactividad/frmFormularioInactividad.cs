using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongInactividad
{
    /// <summary>
    /// Aviso de inactividad (el ratón lleva tiempo sin moverse en la aplicación). FormMain guarda
    /// una referencia en formularioInactividad. Se cierra con aceptar o al mover el ratón sobre él.
    /// </summary>
    public class frmFormularioInactividad : Form
    {
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picImagen;
        private Label lblCuerpo;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;

        public frmFormularioInactividad(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.Text = ctrl.Traductor("Frm_Message_Title_Info");
            lblCuerpo.Text = ctrl.Traductor("Frm_Main_Inactivity");
        }

        private void Cerrar(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.picImagen = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblCuerpo = new Label();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.SuspendLayout();
            this.picImagen.BackgroundImage = Resources.info;
            this.picImagen.BackgroundImageLayout = ImageLayout.Zoom;
            this.picImagen.Location = new Point(10, 10);
            this.picImagen.Size = new Size(45, 45);
            this.lblCuerpo.Font = new Font("Arial", 9.75F);
            this.lblCuerpo.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblCuerpo.Location = new Point(65, 10);
            this.lblCuerpo.Size = new Size(300, 60);
            this.picAccept.BackgroundImage = Resources.accept;
            this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
            this.picAccept.Location = new Point(330, 75);
            this.picAccept.Size = new Size(40, 40);
            this.picAccept.Click += new EventHandler(this.Cerrar);
            this.BackColor = Color.White;
            this.ClientSize = new Size(380, 125);
            this.Controls.Add(this.picImagen);
            this.Controls.Add(this.lblCuerpo);
            this.Controls.Add(this.picAccept);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "frmFormularioInactividad";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.MouseMove += new MouseEventHandler(this.Cerrar);
            this.ResumeLayout(false);
        }
    }
}
