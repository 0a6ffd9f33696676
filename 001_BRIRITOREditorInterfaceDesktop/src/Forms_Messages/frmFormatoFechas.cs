using System;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Help pop-up for date formats: the format codes (cuerpo) and, under them, the custom dates
    /// (cuerpo2), both in a scrolling panel. The other arguments work as in frmMensajeUnicoOk:
    /// icon 1 cancel, 2 info, 3 warning; the "don't show again" box; closing after the given
    /// milliseconds (0 never).
    /// </summary>
    public partial class frmFormatoFechas : Form
    {
        public int Milisegundos;

        public Timer tiempoDeEjecucion;

        public bool pNoMostrarMas
        {
            get;
            set;
        }

        public frmFormatoFechas(string titulo, string cuerpo, string cuerpo2, int tipo, bool verBotonOk = true, bool verNoMostrarMas = false, string textoNomostrarMas = "", int tiempoEnMilisegundos = 0)
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.Text = titulo;
            this.lblTitulo.Text = titulo;
            this.lblCuerpo.Text = cuerpo;
            this.lblCuerpo2.Text = cuerpo2;
            this.chkNoMostrarMas.Text = textoNomostrarMas;
            this.chkNoMostrarMas.Visible = verNoMostrarMas;
            this.picAccept.Visible = verBotonOk;
            this.Milisegundos = tiempoEnMilisegundos;
            if (tipo == 1)
            {
                this.picImagen.BackgroundImage = Resources.cancel;
            }
            else if (tipo == 2)
            {
                this.picImagen.BackgroundImage = Resources.info;
            }
            else if (tipo == 3)
            {
                this.picImagen.BackgroundImage = Resources.Warning;
            }
        }

        private void frmFormatoFechas_Shown(object sender, EventArgs e)
        {
            if (this.Milisegundos > 0)
            {
                this.tiempoDeEjecucion = new Timer();
                this.tiempoDeEjecucion.Interval = this.Milisegundos;
                this.tiempoDeEjecucion.Tick += new EventHandler(this.picAccept_Click);
                this.tiempoDeEjecucion.Start();
            }
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            if (this.tiempoDeEjecucion != null)
            {
                this.tiempoDeEjecucion.Stop();
            }
            if (this.chkNoMostrarMas.Visible)
            {
                this.pNoMostrarMas = this.chkNoMostrarMas.Checked;
            }
            this.Close();
        }

        private void frmFormatoFechas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                picAccept_Click(null, null);
            }
        }
    }
}
