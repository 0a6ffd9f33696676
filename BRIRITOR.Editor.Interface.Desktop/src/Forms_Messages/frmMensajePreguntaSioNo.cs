/*
 * Shows a yes/no question that can also offer a third cancel choice, a "do not show again"
 * checkbox and an info button. The constructor fills in the labels and turns on only the extras
 * the caller asked for. The click and key handlers then store the answer in RespuestaAfirmativa,
 * Cancelar and NoMostrarMas and close the form, so a caller reads those members after the form
 * closes. Escape and Return go through the same handlers as the picture buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    public partial class frmMensajePreguntaSioNo : Form
    {
        private string titulo;
        private string cuerpo;
        /// <summary>
        /// Copied from the checkbox on each CheckedChanged. It stays false unless the box is ticked
        /// by the user or by getEnablarCheckNoPreguntarMas.
        /// </summary>
        public bool NoMostrarMas;

        /// <summary>
        /// Assigned only when the constructor's info flag is true. btnInfo_Click shows this form
        /// modally.
        /// </summary>
        public Form formularioInformacion;
        public bool RespuestaAfirmativa
        {
            get;
            set;
        }
        /// <summary>
        /// Set to true only by picCancelar. Both a cancel and a plain no leave RespuestaAfirmativa
        /// false, so a caller checks this flag to tell them apart.
        /// </summary>
        public bool Cancelar
        {
            get;
            set;
        }

        public Bitmap botonAceptarImagen
        {
            set
            {
                this.picAccept.BackgroundImage = value;
                this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
                this.picAccept.Refresh();
            }
        }

        public Bitmap botonCancelarImagen
        {
            set
            {
                this.picCancel.BackgroundImage = value;
                this.picCancel.BackgroundImageLayout = ImageLayout.Zoom;
                this.picCancel.Refresh();
            }
        }

        /// <summary>
        /// titulo must not be null, because ToString is called on it. An empty noMostrarMas keeps
        /// the checkbox hidden; any other text becomes its caption.
        /// </summary>
        public frmMensajePreguntaSioNo(string titulo, string cuerpo, bool verBotonCancelar = false, Image iconoAceptar =null, string noMostrarMas = "", bool info = false, Form formulario = null)
        {
            InitializeComponent();
            // Lets the form's KeyDown handler see Escape and Return before the focused child
            // control does.
            KeyPreview = true;
            this.Text = titulo.ToString();
            this.titulo = titulo;
            this.cuerpo = cuerpo;

            this.lblCuerpo.Text = cuerpo;
            this.lblTitulo.Text = titulo;

            this.Cancelar = false;

            if (iconoAceptar != null)
            {
                picAccept.BackgroundImage = iconoAceptar;
            }
            
            VerCancelar(verBotonCancelar);

            if (noMostrarMas != string.Empty)
            {
                chkNoMostrarMas.Visible = true;
                chkNoMostrarMas.Text = noMostrarMas;
            }

            if(info)
            {
                this.btnInfo.Visible = true;
                formularioInformacion = formulario;
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged, so NoMostrarMas is updated to match.
        /// </summary>
        public void getEnablarCheckNoPreguntarMas(bool enabled)
        {
            this.chkNoMostrarMas.Checked = enabled;
        }
        private void VerCancelar(bool ver)
        {
            this.picCancelar.Visible = ver;
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            this.RespuestaAfirmativa = true;
            this.Close();
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            this.RespuestaAfirmativa = false;
            this.Close();
        }

        private void cambiarIocnoSegunTipo(int tipo)
        {
            switch (tipo)
            {
                case 1:
                    picImagen.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
                    break;
                case 2:
                    picImagen.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.info;
                    break;
                default:
                    picImagen.BackgroundImage = null;
                    break;
            }
        }

        private void frmMensajePreguntaSioNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape answers no, the same as clicking picCancel. It does not trigger the third
                // cancel option.
                picCancel_Click(null, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                picAccept_Click(null, null);
            }
        }

        private void picCancelar_Click(object sender, EventArgs e)
        {
            // RespuestaAfirmativa is not set here, so it keeps its default of false.
            Cancelar = true;
            this.Close();
            Dispose();
        }

        private void chkNoMostrarMas_CheckedChanged(object sender, EventArgs e)
        {
            NoMostrarMas = chkNoMostrarMas.Checked;
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            if (formularioInformacion != null)
            {
                try
                {
                    // Hides this question while the information form runs modally, then shows it
                    // again once that form closes.
                    this.Visible = false;
                    formularioInformacion.BringToFront();
                    formularioInformacion.ShowDialog();
                    this.Visible = true;
                }
                catch
                {

                }
            }
        }
    }
}
