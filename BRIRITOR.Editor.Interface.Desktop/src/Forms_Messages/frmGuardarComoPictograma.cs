/*
 * Asks which kind of pictogram to produce and keeps the answer in RespuestaAfirmativa, which the
 * caller reads after the form closes. Clicking the colour image (picAccept, labelled dual colour)
 * sets it to true and closes the form. Clicking the black-and-white image (picCancel, labelled
 * single colour) sets it to false and closes. The title and body text come from ctrl.Traductor,
 * and the question icon opens an example dialog.
 */
#region [ Using ]

using System;
using System.ComponentModel;
using System.Windows.Forms;


#endregion
namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    public partial class frmGuardarComoPictograma : Form
    {
        #region [ Propiedades ]

        /// <summary>
        /// True only after the colour choice; it stays false after the single-colour choice or when
        /// the form is closed any other way.
        /// </summary>
        public bool RespuestaAfirmativa
        {
            get;
            set;
        }

        public bool Cancelar
        {
            get;
            set;
        }

        private string titulo;

        private string cuerpo;

        frmGloboEjemploPictograma globo = new frmGloboEjemploPictograma();

        #endregion

        #region [ Constructor ]
        public frmGuardarComoPictograma(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            this.InitializeComponent();
            // KeyPreview lets a form-level KeyDown handler see key presses before the focused
            // control does.
            this.KeyPreview = true;
            this.lblCuerpo.Text = ctrl.Traductor("Frm_Pictogramas_Select_Image_Processing");
            this.lblTitulo.Text = ctrl.Traductor("Frm_Pictogramas");
        }
        #endregion

        #region [ Metodos]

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


        /// <summary>
        /// Escape maps to the single-colour choice and Return to the colour choice; both click
        /// handlers ignore their arguments, so null is passed.
        /// </summary>
        private void frmMensajePreguntaSioNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                picCancel_Click(null, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                picAccept_Click(null, null);
            }
        }
        private void picCancelar_Click(object sender, EventArgs e)
        {
            Cancelar = false;
            Close();
            Dispose();
        }
        private void picVerGlobo_Click(object sender, EventArgs e)
        {
          
            // A new example dialog is built each time because the previous one is disposed as soon
            // as ShowDialog returns.
            globo = new frmGloboEjemploPictograma();
            globo.ShowDialog();
            globo.Dispose();
        }
   
      
        #endregion
    }
}
