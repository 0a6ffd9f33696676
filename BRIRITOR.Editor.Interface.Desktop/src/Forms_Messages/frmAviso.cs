using System;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// "Please wait" notice that clsLongProcess shows while a long job runs. It has no buttons:
    /// it closes when its owner sets DialogResult or calls Close. Its Name stays "frmAviso",
    /// which clsLongProcess.FormularioActivo looks for among the open forms.
    /// </summary>
    public partial class frmAviso : Form
    {
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        /// <summary>
        /// Title shown at the top of the notice.
        /// </summary>
        public string Title
        {
            get { return this.lblTitulo.Text; }
            set { this.lblTitulo.Text = value; }
        }

        /// <summary>
        /// Text shown under the title.
        /// </summary>
        public string Message
        {
            get { return this.lblCuerpo.Text; }
            set { this.lblCuerpo.Text = value; }
        }

        public frmAviso(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string titulo, string mensaje)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.Title = titulo;
            this.Message = mensaje;
        }
    }
}
