using System;
using System.Data;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
    /// <summary>
    /// Balloon-style window listing the values of one column of an external data source, row by
    /// row, under the column name. Accept, Esc or Enter closes it.
    /// </summary>
    public partial class frmVerListaComoGlobo : Form
    {
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        public frmVerListaComoGlobo(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, DataTable tabla, string nombreDelCampo)
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.ctrl = ctrl;
            this.lblTitulo.Text = nombreDelCampo;
            this.Text = nombreDelCampo;
            if (tabla != null && tabla.Columns.Contains(nombreDelCampo))
            {
                foreach (DataRow fila in tabla.Rows)
                {
                    this.lstValores.Items.Add(fila[nombreDelCampo] == null ? string.Empty : fila[nombreDelCampo].ToString());
                }
            }
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmVerListaComoGlobo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                picAccept_Click(null, null);
            }
        }
    }
}
