/*
 * Lists each file in the fixed connections folder as a grid row so the user can mark connections
 * for deletion, keeping the active connection from being marked. The constructor stores the
 * controller and active connection name, applies translated texts and then fills the grid. The
 * grid keeps all state in Tags: the row Tag says whether a row may be toggled, the name cell Tag
 * holds the full file path, and the switch cell Tag says whether it is marked. Accept gathers the
 * marked paths into pRutasABorrar and sets SalirYGuardar to true, Cancel or Escape sets it to
 * false; the caller reads both after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources
{
    public partial class frmDeleteConexionExistente : System.Windows.Forms.Form
    {
        public frmDeleteConexionExistente(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string conexionActiva)
        {
             InitializeComponent();
             this.ctrl = ctrl;
             // Reduced to the upper-case file name without extension so it can be compared with
             // each file's name the same way; for example "C:/x/Prod.cfg" becomes "PROD" and
             // matches a file "prod.json".
             this.pconexionActiva = Path.GetFileNameWithoutExtension(conexionActiva).ToString().ToUpper();
            // Runs after InitializeComponent because it writes into the grid columns created
            // there.
            ConfigurarIdiomas();
            CargarConexiones();
        }

        private void ConfigurarIdiomas()
        {
            this.Text = ctrl.Traductor("Frm_Main_Load_BBDD");
            lblDeleteTitle.Text = ctrl.Traductor("Frm_Load_BBDD_SQL_Data_Source");
            if (dgRegistros.Columns.Count > 1)
            {
                dgRegistros.Columns[0].HeaderText = ctrl.Traductor("Frm_Load_BBDD_Database");
                dgRegistros.Columns[1].HeaderText = ctrl.Traductor("Frm_Load_BBDD_Delete_connection");
            }
        }

        private void CargarConexiones()
        {
            // If the folder does not exist the grid stays empty, so Accept returns an empty list.
            if (Directory.Exists("C:/BRIRITOR/CONNECTIONS"))
            {
                string[] ficheros = Directory.GetFiles("C:/BRIRITOR/CONNECTIONS");
                for (int i = 0; i < ficheros.Length; i++)
                {
                    int intRow = dgRegistros.Rows.Count;
                    dgRegistros.Rows.Insert(intRow, new object[] { Path.GetFileNameWithoutExtension(ficheros[i].ToString()), Resources.switch_x });
                    ((DataGridViewImageColumn)(dgRegistros.Columns[1])).ImageLayout = DataGridViewImageCellLayout.Zoom;
                    dgRegistros.Rows[intRow].Cells[0].Tag = ficheros[i].ToString();
                    // Every loaded row starts unmarked, so picAccept never reads a null switch Tag
                    // on these rows.
                    dgRegistros.Rows[intRow].Cells[1].Tag = "off";

                    // The active connection row gets Tag "off", which dgRegistros_CellClick checks
                    // before toggling, and the Tomato colour that dgRegistros_CellFormatting also
                    // uses for its selection.
                    if (pconexionActiva.ToString().Equals(Path.GetFileNameWithoutExtension(ficheros[i]).ToString().ToUpper()))
                    {
                        dgRegistros.Rows[intRow].ReadOnly = true;
                        dgRegistros.Rows[intRow].DefaultCellStyle.BackColor = Color.Tomato;
                        dgRegistros.Rows[intRow].Tag = "off";

                    }
                    else
                    {
                        dgRegistros.Rows[intRow].Tag = "on";
                    }
                    
                   
                }
            }


        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            SalirYGuardar = false;
            this.Close();
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            // Rebuilt on each Accept so it holds only the rows marked when the form closes.
            pRutasABorrar = new List<string>();

            for (int i = 0; i < dgRegistros.Rows.Count; i++)
            {
                if (dgRegistros.Rows[i].Cells[1].Tag.Equals("on"))
                {
                    pRutasABorrar.Add(dgRegistros.Rows[i].Cells[0].Tag.ToString());                    
                }

            }

            SalirYGuardar = true;
            this.Close();
        }

        private void dgRegistros_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the switch column count; header clicks come with RowIndex -1.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                if (dgRegistros.Rows[e.RowIndex].Tag!=null && dgRegistros.Rows[e.RowIndex].Tag.Equals("on"))
                {
                    if (dgRegistros.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
                    {
                        // Each click flips the Tag and its image together, so the icon always
                        // shows whether the path will be returned by Accept.
                        if (dgRegistros.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.Equals("off"))
                        {
                            dgRegistros.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "on";
                            dgRegistros.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.switch_ok;
                        }
                        else
                        {
                            dgRegistros.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "off";
                            dgRegistros.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.switch_x;
                        }

                    }
                    else
                    {
                        dgRegistros.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "off";
                        dgRegistros.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = Resources.switch_x;
                    }                    
                }               
            }

        }

        private void frmDeleteConexionExistente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview lets the form see Escape even while the grid has focus.
                picCancel_Click(null, null);
            }
        }

        private void frmDeleteConexionExistente_Shown(object sender, EventArgs e)
        {
            // Full-row selection is set here, after the form is shown, rather than in the
            // designer.
            dgRegistros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private void dgRegistros_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            for (int i = 0; i < dgRegistros.Rows.Count; i++)
            {
                // Only the loop pass for the row being formatted decides the colours: the active
                // row selects in Tomato, others in dark blue with white text; the else values set
                // on earlier passes are overwritten, and a header cell (RowIndex -1) never
                // matches, so it keeps white with blue text.
                if (i==e.RowIndex)
                {
                     if (dgRegistros.Rows[e.RowIndex].Tag !=null)
                    {
                        if (dgRegistros.Rows[e.RowIndex].Tag.Equals("off"))
                        {
                            e.CellStyle.SelectionBackColor = Color.Tomato; ;
                            e.CellStyle.SelectionForeColor= Color.FromArgb(0, 32, 91);
                        }
                        else
                        {
                            e.CellStyle.SelectionBackColor =  Color.FromArgb(0, 32, 91);
                            e.CellStyle.SelectionForeColor = Color.White; 
                        }
                    }
                    break;
                }
                else
                {
                    e.CellStyle.SelectionBackColor = Color.White;
                    e.CellStyle.SelectionForeColor = Color.FromArgb(0, 32, 91);
                }
            }
        }
    }
}
