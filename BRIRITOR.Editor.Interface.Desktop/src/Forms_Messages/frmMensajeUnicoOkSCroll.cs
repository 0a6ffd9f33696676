/*
 * Shows a message with a single OK button, with the body in a scrollable multiline text box. The
 * icon is chosen by a numeric type, and the form can add a "do not show again" checkbox, an extra
 * note and an auto-close timer. The OK picture, Escape, Return and the timer tick all end in
 * picAccept_MouseDown, which records the checkbox and closes the form. CambiarTexto and verBotonOk
 * let a caller change the form while it is open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    public partial class frmMensajeUnicoOkSCroll : Form
    {
        public Timer tiempoDeEjecucion;

        public string Titulo
        {
            get;
            set;
        }

        public string Cuerpo
        {
            get;
            set;
        }

        /// <summary>
        /// Zero means no auto-close. Any other value becomes the timer interval in milliseconds;
        /// for example, 3000 closes the form about three seconds after it is shown.
        /// </summary>
        public int Milisegundos;

        public int tipo
        {
            get;
            set;
        }

        /// <summary>
        /// Copied from the checkbox only if the checkbox is visible when the form closes; otherwise
        /// it keeps its earlier value.
        /// </summary>
        public bool pNoMostrarMas
        {
            get;
            set;
        }

        public frmMensajeUnicoOkSCroll(string titulo, string cuerpo, int tipo, bool verBotonOk = true, bool verNoMostrarMas = false, string textoNomostrarMas = "", int tiempoEnMilisegundos = 0,string MensajeAdicional ="")
        {
            InitializeComponent();
            KeyPreview = true;

            this.Text = titulo.ToString();

            this.lblTitulo.Text = titulo.ToString();
            this.lblCuerpo.Text = cuerpo.ToString();
            this.lblCuerpo.SelectedText = string.Empty;
            this.chkNoMostrarMas.Text = textoNomostrarMas;

            cambiarIocnoSegunTipo(tipo);

            Milisegundos = tiempoEnMilisegundos;

            if (!verNoMostrarMas)
            {
                this.chkNoMostrarMas.Visible = false;
            }
            else
            {
                this.chkNoMostrarMas.Visible = true;
            }

            if (!verBotonOk)
            {
                this.picAccept.Visible = false;
            }

            if (MensajeAdicional != string.Empty)
            {
                pnlMensajeAdicional.Visible = true;
                lblMensajeAdicional.Text = MensajeAdicional;
            }
        }

        private void frmMensajeUnicoOkScroll_Shown(object sender, EventArgs e)
        {
            if (Milisegundos != 0)
            {
                // The timer is created on Shown rather than in the constructor, so the countdown
                // starts when the message appears on screen.
                tiempoDeEjecucion = new Timer();
                tiempoDeEjecucion.Tick += new EventHandler(cerrarPantalla);
                tiempoDeEjecucion.Interval = Milisegundos;
                tiempoDeEjecucion.Start();
                // Stops and releases the timer when the form closes, so no further ticks arrive
                // afterwards.
                this.FormClosed += (s, a) => { tiempoDeEjecucion.Stop(); tiempoDeEjecucion.Dispose(); };
            }

        }

        private void cerrarPantalla(object sender, EventArgs e)
        {
            picAccept_MouseDown(null, null);
        }

        /// <summary>
        /// Shared close path for the click, both keys and the timer tick. It ignores sender and e,
        /// so those callers pass null.
        /// </summary>
        private void picAccept_MouseDown(object sender, MouseEventArgs e)
        {
            if (chkNoMostrarMas.Visible)
            {
                pNoMostrarMas = chkNoMostrarMas.Checked;
            }
            this.Close();
        }

        /// <summary>
        /// 1 shows the cancel image, 2 the info image and 3 the warning image; any other value
        /// clears the icon.
        /// </summary>
        public void cambiarIocnoSegunTipo(int tipo)
        {
            switch (tipo)
            {
                case 1:
                    picImagen.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
                    break;
                case 2:
                    picImagen.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.info;
                    break;
                case 3:
                    picImagen.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Warning;
                    break;
                default:
                    picImagen.BackgroundImage = null;
                    break;
            }
        }

        private void frmMensajeUnicoOkScroll_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape and Return both act as OK, because the form offers no other choice.
                picAccept_MouseDown(null, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                picAccept_MouseDown(null, null);
            }

        }

        /// <summary>
        /// Replaces the title, body and icon on a form that may already be visible. Refresh
        /// repaints it at once.
        /// </summary>
        public void CambiarTexto(string titulo, string cuerpo, int icono)
        {
            this.lblTitulo.Text = titulo;
            this.lblCuerpo.Text = cuerpo;
            cambiarIocnoSegunTipo(icono);
            this.Refresh();
        }

        public void verBotonOk(bool verBoton)
        {
            this.picAccept.Visible = verBoton;
        }
    }
}
