using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Persistance;

namespace BRIRITOR.Editor.Interface.Desktop.Repositorio
{
    /// <summary>
    /// Stand-alone dialog for the repository setting: the pnlConfiguracionRepositorio page of the
    /// general options, saved on Accept as REPOSITORY in the desktop Configuration.xml.
    /// </summary>
    public partial class frmConfigurarRepositorio : Form
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        private ctrlPrincipal ctrl;
        private pnlConfiguracionRepositorio pnlRepositorio;

        public bool SalirYGuardar { get; set; }

        public frmConfigurarRepositorio(ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            pnlRepositorio = new pnlConfiguracionRepositorio(ctrl);
            pnlRepositorio.Dock = DockStyle.Fill;
            pnlContenido.Controls.Add(pnlRepositorio);
        }

        /// <summary>
        /// The folder CargarUnaEtiquetaDeArchivoConfiguracionDescktop reads: the parent of
        /// ApplicationData (one level higher from Windows 6 on) plus the application name.
        /// </summary>
        private string DirectorioDeConfiguracion()
        {
            string ruta = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)
                ruta = Directory.GetParent(ruta).ToString();
            return ruta + "\\" + ctrl.AppName;
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            try
            {
                new LecturaEscrituraFicheroConfiguacionVersionEscritorio(DirectorioDeConfiguracion()).setRepositoryGuardada(pnlRepositorio.GuardarInfoPanel());
                SalirYGuardar = true;
                Close();
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ex.Message, 1, true);
                frm.ShowDialog();
            }
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            SalirYGuardar = false;
            Close();
        }

        private void frmConfigurarRepositorio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                picCancel_Click(null, null);
            else if (e.KeyCode == Keys.Enter)
                picAccept_Click(null, null);
        }
    }
}
