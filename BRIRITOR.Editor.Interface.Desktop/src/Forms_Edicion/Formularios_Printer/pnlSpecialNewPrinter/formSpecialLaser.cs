/*
 * Shows a fixed table of lens focal lengths and marking areas for a laser machine. It stores the
 * chosen pair and an HD on/off switch in public properties, and previews the area in labels beside
 * a drawing. The constructor reads the machine first to set the HD state, then fills the grid. If
 * a row's focal text equals the machine's FOCAL, it selects that row by calling the row-header
 * handler directly. Later row-header clicks go through the same handler. Clicks on the switch
 * image flip the image, its Tag and pHD together.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Core;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.pnlSpecialNewPrinter
{
    public partial class formSpecialLaser : UserControl
    {
        private BaseMachine pMaquina;
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Filled only by the row-header handler. It stays 0 until a row is chosen, for example
        /// when no row matches the machine's FOCAL.
        /// </summary>
        public int pFocal { get; set; }
        public int pArea { get; set; }
        /// <summary>
        /// After construction it always holds "on" or "off", and it is kept equal to picHD.Tag.
        /// </summary>
        public string pHD { get; set; }

        /// <summary>
        /// The table joins this set once. The grid binds to the set through the table name
        /// "AreaFocal", so the table name and the DataMember string must stay equal.
        /// </summary>
        private DataSet dts = new DataSet();
        private DataTable dtsTable = new DataTable();

        public formSpecialLaser(ctrlPrincipal ctrl,BaseMachine pMaquina)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.pMaquina = pMaquina;
            // The fields are assigned before these calls because both of them read pMaquina.
            // cargarHD runs first so that picHD.Tag is set before any click can reach picHD_Click.
            this.cargarHD();
            this.cargarPanelParaLaser();
        }

        /// <summary>
        /// Must run only once: adding the same columns or the same table to the set a second time
        /// throws.
        /// </summary>
        private void cargarPanelParaLaser()
        {
            dtsTable.Columns.Add("Focal de Lente");
            dtsTable.Columns.Add("Area marcado");
            dtsTable.TableName = "AreaFocal";
            //Look out 50801
            DataRow drNewFila = dtsTable.NewRow();
            // Values are stored as text, so the focal "075" must match FOCAL as written, with the
            // leading zero, while Convert.ToInt32 later turns it into 75.
            drNewFila[0] = "075";
            drNewFila[1] = "50";
            dtsTable.Rows.Add(drNewFila);
            //Look out 50802
            drNewFila = dtsTable.NewRow();
            drNewFila[0] = "100";
            drNewFila[1] = "70";
            dtsTable.Rows.Add(drNewFila);
            //Look out 50803
            drNewFila = dtsTable.NewRow();
            drNewFila[0] = "150";
            drNewFila[1] = "105";
            dtsTable.Rows.Add(drNewFila);
            //Look out 50804
            drNewFila = dtsTable.NewRow();
            drNewFila[0] = "175";
            drNewFila[1] = "120";
            dtsTable.Rows.Add(drNewFila);
            //Look out 50805
            drNewFila = dtsTable.NewRow();
            drNewFila[0] = "200";
            drNewFila[1] = "140";
            dtsTable.Rows.Add(drNewFila);
            //Look out 50806
            drNewFila = dtsTable.NewRow();
            drNewFila[0] = "225";
            drNewFila[1] = "155";
            dtsTable.Rows.Add(drNewFila);
            //Look out 50807
            drNewFila = dtsTable.NewRow();
            drNewFila[0] = "250";
            drNewFila[1] = "175";
            dtsTable.Rows.Add(drNewFila);
            //Galvo
            drNewFila = dtsTable.NewRow();
            drNewFila[0] = "340";
            drNewFila[1] = "210";
            dtsTable.Rows.Add(drNewFila);
            drNewFila = dtsTable.NewRow();            
            drNewFila[0] = "360";
            drNewFila[1] = "250";
            dtsTable.Rows.Add(drNewFila);
            drNewFila = dtsTable.NewRow();            
            drNewFila[0] = "400";
            drNewFila[1] = "280";
            dtsTable.Rows.Add(drNewFila);
            drNewFila = dtsTable.NewRow();            
            drNewFila[0] = "435";
            drNewFila[1] = "300";
            dtsTable.Rows.Add(drNewFila);
            drNewFila = dtsTable.NewRow();            
            drNewFila[0] = "445";
            drNewFila[1] = "314";
            dtsTable.Rows.Add(drNewFila);
            drNewFila = dtsTable.NewRow();            
            drNewFila[0] = "482";
            drNewFila[1] = "340";
            dtsTable.Rows.Add(drNewFila);
            drNewFila = dtsTable.NewRow();            
            drNewFila[0] = "520";
            drNewFila[1] = "366";
            dtsTable.Rows.Add(drNewFila);
            drNewFila = dtsTable.NewRow();            
            drNewFila[0] = "600";
            drNewFila[1] = "420";
            dtsTable.Rows.Add(drNewFila);
            dts.Tables.Add(dtsTable);
            dgFocalesAreas.DataSource = dts;
            dgFocalesAreas.DataMember = "AreaFocal";
            this.dgFocalesAreas.DefaultCellStyle.ForeColor = Color.FromArgb(10, 94, 124);
            this.dgFocalesAreas.DefaultCellStyle.BackColor = Color.FromArgb(216, 216, 216);
            this.dgFocalesAreas.DefaultCellStyle.Font = new Font("Arial", 14, FontStyle.Regular);
            this.dgFocalesAreas.DefaultCellStyle.SelectionForeColor = Color.Moccasin;
            // One style object is shared by every header cell, so the colors set inside the loop
            // apply to all headers alike.
            DataGridViewCellStyle myStyle = new DataGridViewCellStyle();
            myStyle.Font = new Font("Arial", 12, FontStyle.Regular);            
            for (int i = 0; i < dgFocalesAreas.Columns.Count; i++)
            {
                dgFocalesAreas.Columns[i].HeaderCell.Style = myStyle;                
                dgFocalesAreas.Columns[i].HeaderCell.Style.BackColor = Color.FromArgb(58, 58, 58);
                dgFocalesAreas.Columns[i].HeaderCell.Style.ForeColor = Color.White;
                this.dgFocalesAreas.Columns[i].Width = 93;
            }

            this.dgFocalesAreas.ReadOnly = true;
            this.dgFocalesAreas.Refresh();

            if (pMaquina != null)
            {
                foreach (DataGridViewRow row in dgFocalesAreas.Rows)               
                {
                    // A plain text comparison: a FOCAL of "75" would not match "075". When no row
                    // matches, nothing is preselected and the labels keep the designer text "105
                    // mm".
                    if (row.Cells[0].Value.ToString().Equals(pMaquina.FOCAL))
                    {
                        MouseEventArgs e = new MouseEventArgs(MouseButtons.None, 1, 0, 0, 0);
                        DataGridViewCellMouseEventArgs ev = new DataGridViewCellMouseEventArgs(row.Cells[0].ColumnIndex, row.Cells[0].RowIndex, 0, 0, e);
                        // Selecting the row first is needed because the handler does nothing
                        // unless exactly one row is selected.
                        row.Selected = true;
                        //--Rellenar csl con los datos arriba
                        this.dgFocalesAreas_RowHeaderMouseClick(null, ev);
                        this.dgFocalesAreas.CurrentCell = row.Cells[0];
                    }
                }
            }
        }

        public void GuardarValoresEnPropiedades()
        {
            //Esto no hace falta ya que cargamos directamente en las propiedades del laser
        }
       
        /// <summary>
        /// Both labels show the area value, so the preview is square. For example, the row 175/120
        /// gives "120 mm" on each label, pFocal 175 and pArea 120.
        /// </summary>
        private void dgFocalesAreas_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dgFocalesAreas.SelectedRows.Count == 1)
            {
                lblAltura.Text = dgFocalesAreas.Rows[e.RowIndex].Cells[1].Value.ToString()+" mm";
                lblAnchura.Text = dgFocalesAreas.Rows[e.RowIndex].Cells[1].Value.ToString()+ " mm";
                this.pFocal = Convert.ToInt32(dgFocalesAreas.Rows[e.RowIndex].Cells[0].Value.ToString());
                this.pArea = Convert.ToInt32(dgFocalesAreas.Rows[e.RowIndex].Cells[1].Value.ToString());
            }
        }

        private void cargarHD()
        {
            // Only the exact, case-sensitive value "on" turns the switch on. Any other non-empty
            // value, a null or empty value, or no machine at all leaves it off.
            if (this.pMaquina != null && this.pMaquina.LASER_GAINHD != null && this.pMaquina.LASER_GAINHD != string.Empty)
            {
                //cojo los datos de la maquina
                if (this.pMaquina.LASER_GAINHD.ToString().Equals("on"))
                {
                    this.picHD.BackgroundImage = Properties.Resources.switch_ok;
                    this.picHD.Tag = "on";
                    this.pHD = "on";
                }
                else
                {
                    this.picHD.BackgroundImage = Properties.Resources.switch_x;
                    this.picHD.Tag = "off";
                    this.pHD = "off";
                }
            }
            else
            {
                //pazar como en el off los valores por defecto
                this.picHD.BackgroundImage = Properties.Resources.switch_x;
                this.picHD.Tag = "off";
                this.pHD = "off";
            }
        }

        /// <summary>
        /// The current state is read from Tag, not from pHD; both are set together so they stay in
        /// step. A null Tag leaves the switch unchanged, but cargarHD sets Tag in every branch.
        /// </summary>
        private void picHD_Click(object sender, EventArgs e)
        {
            if (this.picHD.Tag != null)
            { 
                if(this.picHD.Tag.Equals("on"))
                {
                    this.picHD.BackgroundImage = Properties.Resources.switch_x;
                    this.picHD.Tag = "off";
                    this.pHD = "off";
                }
                else 
                {
                    this.picHD.BackgroundImage = Properties.Resources.switch_ok;
                    this.picHD.Tag = "on";
                    this.pHD = "on";
                }
            }
        }
    }
}
