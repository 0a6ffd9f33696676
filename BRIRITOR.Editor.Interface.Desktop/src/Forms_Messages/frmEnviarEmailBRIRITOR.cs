using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Escribir un correo: destinatario, asunto y texto. Enviar lo pasa al programa de correo del
    /// usuario con un enlace mailto:, así que el envío lo hace ese programa.
    /// </summary>
    public class frmEnviarEmailBRIRITOR : Form
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        private Label lblPara;
        private TextBox txtPara;
        private Label lblAsunto;
        private TextBox txtAsunto;
        private TextBox txtCuerpo;
        private Panel pnlDown;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picCancel;

        public frmEnviarEmailBRIRITOR(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.Text = ctrl.Traductor("Frm_Main_Send_Mail");
            lblPara.Text = ctrl.Traductor("Frm_Mail_To");
            lblAsunto.Text = ctrl.Traductor("Frm_Mail_Subject");
        }

        /// <summary>Enlace mailto: con asunto y texto codificados para la URL.</summary>
        public string CrearEnlaceMailTo()
        {
            return "mailto:" + Uri.EscapeDataString(txtPara.Text.Trim())
                + "?subject=" + Uri.EscapeDataString(txtAsunto.Text)
                + "&body=" + Uri.EscapeDataString(txtCuerpo.Text);
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            if (txtPara.Text.Trim() == string.Empty)
            {
                lblPara.ForeColor = Color.Red;
                return;
            }
            try
            {
                Process.Start(CrearEnlaceMailTo());
                Close();
            }
            catch (Exception ex)
            {
                // Sin programa de correo asociado a mailto: se avisa y el formulario sigue abierto.
                Log.Error("frmEnviarEmailBRIRITOR " + ex.Message);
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
            this.lblPara = new Label();
            this.txtPara = new TextBox();
            this.lblAsunto = new Label();
            this.txtAsunto = new TextBox();
            this.txtCuerpo = new TextBox();
            this.pnlDown = new Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            this.lblPara.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblPara.Location = new Point(15, 15);
            this.lblPara.Size = new Size(90, 20);
            this.txtPara.Location = new Point(110, 12);
            this.txtPara.Size = new Size(420, 20);
            this.lblAsunto.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblAsunto.Location = new Point(15, 45);
            this.lblAsunto.Size = new Size(90, 20);
            this.txtAsunto.Location = new Point(110, 42);
            this.txtAsunto.Size = new Size(420, 20);
            this.txtCuerpo.Location = new Point(15, 75);
            this.txtCuerpo.Multiline = true;
            this.txtCuerpo.ScrollBars = ScrollBars.Vertical;
            this.txtCuerpo.Size = new Size(515, 220);
            this.pnlDown.BackColor = Color.FromArgb(216, 216, 216);
            this.pnlDown.Dock = DockStyle.Bottom;
            this.pnlDown.Size = new Size(545, 57);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.picAccept.BackgroundImage = Resources.accept;
            this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
            this.picAccept.Location = new Point(490, 6);
            this.picAccept.Size = new Size(45, 45);
            this.picAccept.Click += new EventHandler(this.picAccept_Click);
            this.picCancel.BackgroundImage = Resources.cancel;
            this.picCancel.BackgroundImageLayout = ImageLayout.Zoom;
            this.picCancel.Location = new Point(435, 6);
            this.picCancel.Size = new Size(45, 45);
            this.picCancel.Click += new EventHandler(this.picCancel_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(545, 365);
            this.Controls.Add(this.lblPara);
            this.Controls.Add(this.txtPara);
            this.Controls.Add(this.lblAsunto);
            this.Controls.Add(this.txtAsunto);
            this.Controls.Add(this.txtCuerpo);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnviarEmailBRIRITOR";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pnlDown.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
