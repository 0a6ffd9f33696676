using System;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales
{
    /// <summary>
    /// Repository page of frmConfiguracionesGenerales: host, port and name of the label repository,
    /// kept in the desktop configuration as the REPOSITORY setting "host;port;name" (the format
    /// Repositorio.getRepositorioGuardado reads).
    /// </summary>
    public partial class pnlConfiguracionRepositorio : UserControl
    {
        public ctrlPrincipal ctrl;

        public pnlConfiguracionRepositorio(ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            // Loaded here too, so Accept returns the saved setting even if this page was never opened.
            getRepositorioGuardado();
        }

        /// <summary>
        /// Fills the boxes from the saved setting; missing parts stay empty.
        /// </summary>
        public void getRepositorioGuardado()
        {
            string[] datos = (ctrl.CargarUnaEtiquetaDeArchivoConfiguracionDescktop("REPOSITORY", ctrl.AppName) ?? string.Empty).Split(';');
            txtIpRepositorio.Text = datos[0];
            txtPuertoRepositorio.Text = datos.Length > 1 ? datos[1] : string.Empty;
            txtNombreRepositorio.Text = datos.Length > 2 ? datos[2] : string.Empty;
        }

        /// <summary>
        /// The setting to save, "host;port;name". An empty host gives an empty setting, which hides
        /// the repository options in the main window.
        /// </summary>
        public string GuardarInfoPanel()
        {
            if (txtIpRepositorio.Text.Trim() == string.Empty)
                return string.Empty;
            return txtIpRepositorio.Text.Trim() + ";" + txtPuertoRepositorio.Text.Trim() + ";" + txtNombreRepositorio.Text.Trim();
        }

        private void txtPuertoRepositorio_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ctrl.txtSinDecimales_KeyPress(sender, e);
        }
    }
}
