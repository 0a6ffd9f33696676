using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Ventana "Acerca de": producto, versión instalada (la misma que Programini escribe en el
    /// log), impresora seleccionada y copyright del ensamblado.
    /// </summary>
    public class formAbout : Form
    {
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        private PictureBox picLogo;
        private Label lblProducto;
        private Label lblVersion;
        private Label lblImpresora;
        private Label lblCopyright;
        private Panel pnlDown;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;

        public formAbout(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            Assembly ensamblado = Assembly.GetExecutingAssembly();
            AssemblyProductAttribute producto = (AssemblyProductAttribute)Attribute.GetCustomAttribute(ensamblado, typeof(AssemblyProductAttribute));
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(ensamblado, typeof(AssemblyCopyrightAttribute));
            this.Text = ctrl.Traductor("Frm_Main_About");
            lblProducto.Text = producto != null ? producto.Product : ensamblado.GetName().Name;
            lblVersion.Text = "Version " + ensamblado.GetName().Version.ToString();
            // Sin impresora seleccionada la línea queda vacía.
            if (ctrl.machine != null && ctrl.machine.PMAQUINA != null)
            {
                lblImpresora.Text = ctrl.machine.PMAQUINA.NAME;
            }
            lblCopyright.Text = copyright != null ? copyright.Copyright : string.Empty;
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            Close();
        }

        private Label CrearEtiqueta(int y, float tamano, FontStyle estilo)
        {
            Label etiqueta = new Label();
            etiqueta.Font = new Font("Arial", tamano, estilo);
            etiqueta.ForeColor = Color.FromArgb(0, 32, 91);
            etiqueta.Location = new Point(150, y);
            etiqueta.Size = new Size(300, 24);
            return etiqueta;
        }

        private void InitializeComponent()
        {
            this.picLogo = new PictureBox();
            this.lblProducto = CrearEtiqueta(20, 14.25F, FontStyle.Bold);
            this.lblVersion = CrearEtiqueta(55, 9.75F, FontStyle.Regular);
            this.lblImpresora = CrearEtiqueta(80, 9.75F, FontStyle.Regular);
            this.lblCopyright = CrearEtiqueta(105, 9.75F, FontStyle.Regular);
            this.pnlDown = new Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            this.picLogo.BackgroundImage = Resources.Logo_BRIRITOR_HQ_300dpi;
            this.picLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.picLogo.Location = new Point(15, 20);
            this.picLogo.Size = new Size(120, 110);
            this.pnlDown.BackColor = Color.FromArgb(216, 216, 216);
            this.pnlDown.Dock = DockStyle.Bottom;
            this.pnlDown.Size = new Size(470, 57);
            this.pnlDown.Controls.Add(this.picAccept);
            this.picAccept.BackgroundImage = Resources.accept;
            this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
            this.picAccept.Location = new Point(415, 6);
            this.picAccept.Size = new Size(45, 45);
            this.picAccept.Click += new EventHandler(this.picAccept_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(470, 205);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblProducto);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblImpresora);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pnlDown.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
