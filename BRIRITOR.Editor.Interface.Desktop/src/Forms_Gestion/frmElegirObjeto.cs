/*
 * Shows a borderless round picker at a given screen point; clicking one of five small hot-spot
 * panels over the background image stores the matching object type in pEleccion and closes, while
 * Escape stores None. The Silver back colour is also the transparency key, so only the round image
 * shows. The caller reads pEleccion after the form closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
    public partial class frmElegirObjeto : System.Windows.Forms.Form
    {
        public frmElegirObjeto(Point posicion)
        {
            InitializeComponent();
            this.posicion = posicion;
        }
        
        #region EVENTOS

        private void frmElegirObjeto_Shown(object sender, EventArgs e)
        {
            // Set on Shown so the caller's point replaces the centred start position.
            Location = posicion;
            Refresh();
        }

        private void pnlFecha_MouseClick(object sender, MouseEventArgs e)
        {
            pEleccion = Domain.ObjectTypes.DateTime ;             
            Close();
        }

        private void pnlCodigoDeBarras_MouseClick(object sender, MouseEventArgs e)
        {
            pEleccion = Domain.ObjectTypes.Barcode;  
            Close();
        }

        private void pnlContador_MouseClick(object sender, MouseEventArgs e)
        {
            pEleccion = Domain.ObjectTypes.Counter;
            Close();
        }

        private void pnlVariable_MouseClick(object sender, MouseEventArgs e)
        {
            pEleccion = Domain.ObjectTypes.Variable ;
            Close();
        }

        private void pnlTextoFijo_MouseClick(object sender, MouseEventArgs e)
        {
            pEleccion = Domain.ObjectTypes.Literal;
            Close();
        }
        #endregion

        private void frmElegirObjeto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                pEleccion = Domain.ObjectTypes.None;
                Close();
            }
        }
    }
}
