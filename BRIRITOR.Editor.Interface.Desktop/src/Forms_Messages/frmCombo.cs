using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Asks the user to pick one value from a list (USB drives, printers, dpi, IP ranges). With
    /// the manual entry shown, typed text takes the place of the list choice. Pseleccion holds the
    /// answer, or stays null when the dialog is cancelled.
    /// </summary>
    public partial class frmCombo : Form
    {
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        /// <summary>
        /// Chosen value; null until accept is pressed.
        /// </summary>
        public string Pseleccion
        {
            get;
            set;
        }

        public frmCombo(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, List<string> lista, bool entradaManual)
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.ctrl = ctrl;
            this.Pseleccion = null;
            if (lista != null)
            {
                for (int i = 0; i < lista.Count; i++)
                {
                    this.cmbLista.Items.Add(lista[i]);
                }
            }
            if (this.cmbLista.Items.Count > 0)
            {
                this.cmbLista.SelectedIndex = 0;
            }
            verEntradaManual(entradaManual);
        }

        public void setMensaje(string mensaje)
        {
            this.lblCuerpo.Text = mensaje;
        }

        public void setTituloPantalla(string titulo)
        {
            this.Text = titulo;
            this.lblTitulo.Text = titulo;
        }

        /// <summary>
        /// Shows or hides the text box where a value not in the list can be typed.
        /// </summary>
        public void verEntradaManual(bool ver)
        {
            this.txtEntradaManual.Visible = ver;
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            if (this.txtEntradaManual.Visible && this.txtEntradaManual.Text.Trim() != string.Empty)
            {
                this.Pseleccion = this.txtEntradaManual.Text.Trim();
            }
            else if (this.cmbLista.SelectedItem != null)
            {
                this.Pseleccion = this.cmbLista.SelectedItem.ToString();
            }
            this.Close();
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            this.Pseleccion = null;
            this.Close();
        }

        private void frmCombo_KeyDown(object sender, KeyEventArgs e)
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
    }
}
