using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmColorAImportarSoloBicolor
{
    /// <summary>
    /// Pregunta qué color de una imagen de dos colores se separa como segunda capa. El que llama
    /// lee pseleccion sólo si SalirYGuardar es true; si no, usa rojo.
    /// </summary>
    public class frmSeleccionarColorBicolor : Form
    {
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        public bool SalirYGuardar = false;
        /// <summary>Color elegido; empieza en rojo, el mismo que usan los que llaman por defecto.</summary>
        public Color pseleccion = Color.Red;

        private Label lblTitulo;
        private Panel pnlMuestra;
        private Button btnRojo;
        private Button btnAzul;
        private Button btnVerde;
        private Button btnOtro;
        private Panel pnlDown;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picCancel;

        public frmSeleccionarColorBicolor(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.Text = ctrl.Traductor("Frm_Prop_Image_Divide_Color");
            this.lblTitulo.Text = ctrl.Traductor("Frm_Prop_Image_Select_Color");
            this.btnOtro.Text = "...";
            pnlMuestra.BackColor = pseleccion;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            pseleccion = ((Button)sender).BackColor;
            pnlMuestra.BackColor = pseleccion;
        }

        private void btnOtro_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialogo = new ColorDialog())
            {
                dialogo.Color = pseleccion;
                if (dialogo.ShowDialog(this) == DialogResult.OK)
                {
                    pseleccion = dialogo.Color;
                    pnlMuestra.BackColor = pseleccion;
                }
            }
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            SalirYGuardar = true;
            Close();
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            SalirYGuardar = false;
            Close();
        }

        private Button CrearBotonColor(Color color, int x)
        {
            Button boton = new Button();
            boton.BackColor = color;
            boton.FlatStyle = FlatStyle.Flat;
            boton.Location = new Point(x, 45);
            boton.Size = new Size(40, 40);
            boton.Click += new EventHandler(this.btnColor_Click);
            return boton;
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new Label();
            this.pnlMuestra = new Panel();
            this.btnRojo = CrearBotonColor(Color.Red, 20);
            this.btnAzul = CrearBotonColor(Color.Blue, 70);
            this.btnVerde = CrearBotonColor(Color.Green, 120);
            this.btnOtro = new Button();
            this.pnlDown = new Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            this.lblTitulo.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblTitulo.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblTitulo.Location = new Point(15, 10);
            this.lblTitulo.Size = new Size(330, 25);
            this.btnOtro.Location = new Point(170, 45);
            this.btnOtro.Size = new Size(40, 40);
            this.btnOtro.Click += new EventHandler(this.btnOtro_Click);
            this.pnlMuestra.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMuestra.Location = new Point(260, 45);
            this.pnlMuestra.Size = new Size(80, 40);
            this.pnlDown.BackColor = Color.FromArgb(216, 216, 216);
            this.pnlDown.Dock = DockStyle.Bottom;
            this.pnlDown.Size = new Size(360, 57);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.picAccept.BackgroundImage = Resources.accept;
            this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
            this.picAccept.Location = new Point(305, 6);
            this.picAccept.Size = new Size(45, 45);
            this.picAccept.Click += new EventHandler(this.picAccept_Click);
            this.picCancel.BackgroundImage = Resources.cancel;
            this.picCancel.BackgroundImageLayout = ImageLayout.Zoom;
            this.picCancel.Location = new Point(250, 6);
            this.picCancel.Size = new Size(45, 45);
            this.picCancel.Click += new EventHandler(this.picCancel_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 160);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.btnRojo);
            this.Controls.Add(this.btnAzul);
            this.Controls.Add(this.btnVerde);
            this.Controls.Add(this.btnOtro);
            this.Controls.Add(this.pnlMuestra);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeleccionarColorBicolor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.pnlDown.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
