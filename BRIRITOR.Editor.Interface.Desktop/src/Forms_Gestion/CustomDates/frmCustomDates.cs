/*
 * Lets the user edit six tables of custom date values, one for each period from seconds to years,
 * and keep them as named XML files under C:/BRIRITOR/CUSTOMDATES. The constructor builds one grid
 * panel per period and fills them from the given collection through IniciarGrids. It then lists
 * the saved files in a tree. The period combo only swaps which panel sits in pnlDataGrid. Accept
 * reads every grid back into pColeccion through llenarColeccion and saves it under a name the user
 * types. Double-clicking a file's child node loads that file into the grids, deletes it, or sends
 * it to a chosen printer through ctrl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using BRIRITOR.Editor.Persistance;


using BRIRITOR.Editor.Core.Domain.Other_Classes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;


namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates
{
    public partial class frmCustomDates : Form
    {
        /// <summary>
        /// The six period panels are created once per form and reused; switching periods never
        /// recreates them, so edits made in one panel survive while another is shown.
        /// </summary>
        private pnlSeconds pnlseconds;
        private pnlMinutes pnlminutes;
        private pnlHour pnlhours;
        private pnlDay pnlday;
        private pnlMonth pnlmonth;
        private pnlYears pnlyears;
        /// <summary>
        /// Read by the caller after the form closes: false after Cancel, true once Accept has run,
        /// even if the save-name dialog that follows is dismissed.
        /// </summary>
        public bool salirYGuardar;
        BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        /// <summary>
        /// Holds the tree icons; IniciarImageList fixes their indexes, which CargarArbol uses by
        /// number.
        /// </summary>
        ImageList imagelist = new ImageList();

        /// <summary>
        /// The collection behind the grids: rebuilt from the grids on Accept, replaced by a loaded
        /// file on "cargar", and replaced by an empty collection on delete.
        /// </summary>
        public CustomDateCollection pColeccion = new CustomDateCollection();


        public frmCustomDates(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, CustomDateCollection coleccion)
        {
            // The order matters. The combo items must exist before SelectedIndex is set, and the
            // images must be registered before the tree is built. Setting SelectedIndex to 0
            // raises SelectedIndexChanged, which hosts the seconds panel.
            InitializeComponent();
            this.ctrl = ctrl;

            pnlseconds = new pnlSeconds(ctrl);
            pnlminutes = new pnlMinutes(ctrl);
            pnlhours = new pnlHour(ctrl);
            pnlday = new pnlDay(ctrl);
            pnlmonth = new pnlMonth(ctrl);
            pnlyears = new pnlYears(ctrl);

            CargarIdiomas();
            IniciarImageList();

            IniciarGrids(coleccion);
            CargarArbol();

            cmbTime.SelectedIndex = 0;
        }





        /// <summary>
        /// Item order must stay aligned with the cases 0 to 5 in cmbTime_SelectedIndexChanged,
        /// because that handler switches on the index and not on the text.
        /// </summary>
        public void CargarIdiomas()
        {
            // Clearing first lets the method run again without duplicating the six items.
            this.cmbTime.Items.Clear();
            this.cmbTime.Items.Add(ctrl.Traductor("Frm_CustomDates_Seconds"));
            this.cmbTime.Items.Add(ctrl.Traductor("frm_CustomDates_Minutes"));
            this.cmbTime.Items.Add(ctrl.Traductor("frm_CustomDates_Hours"));
            this.cmbTime.Items.Add(ctrl.Traductor("frm_CustomDates_Days"));
            this.cmbTime.Items.Add(ctrl.Traductor("frm_CustomDates_Months"));
            this.cmbTime.Items.Add(ctrl.Traductor("frm_CustomDates_Years"));
            this.lblNew.Text = ctrl.Traductor("Frm_Main_New_Menu");
            this.Text = ctrl.Traductor("frm_CustomDates_Title");
            lblSelectPeriod.Text = ctrl.Traductor("Frm_Custom_Dates_Select_Period");
        }


        /// <summary>
        /// Picks, for each period, the CustomDate whose first item carries that period's name, then
        /// resets each panel's grid with it. A period with no match gets a new empty CustomDate. If
        /// two entries share a name, the later one wins. For example, a collection with entries
        /// named "days", "seconds", "days" fills the seconds grid from the second entry and the
        /// days grid from the third.
        /// </summary>
        public void IniciarGrids(CustomDateCollection coleccion)
        {

            CustomDate segundos = new CustomDate();
            CustomDate minutos = new CustomDate();
            CustomDate horas = new CustomDate();
            CustomDate dias = new CustomDate();
            CustomDate meses = new CustomDate();
            CustomDate anios = new CustomDate();
            for (int i = 0; i < coleccion.coleccion.Count; i++)
            {
                if (coleccion.coleccion[i][0].Name.Equals("seconds"))
                {
                    segundos = coleccion.coleccion[i];
                }
                if (coleccion.coleccion[i][0].Name.Equals("minutes"))
                {
                    minutos = coleccion.coleccion[i];
                }
                if (coleccion.coleccion[i][0].Name.Equals("hours"))
                {
                    horas = coleccion.coleccion[i];
                }
                if (coleccion.coleccion[i][0].Name.Equals("days"))
                {
                    dias = coleccion.coleccion[i];
                }
                if (coleccion.coleccion[i][0].Name.Equals("months"))
                {
                    meses = coleccion.coleccion[i];
                }
                if (coleccion.coleccion[i][0].Name.Equals("years"))
                {
                    anios = coleccion.coleccion[i];
                }
            }


            // Only the seconds panel is added to the host here; the other five are attached by
            // cmbTime_SelectedIndexChanged when the user picks them.
            this.pnlDataGrid.Controls.Add(pnlseconds);
            pnlseconds.Dock = DockStyle.Fill;
            pnlseconds.Limpiar_Grid(segundos);
            pnlseconds.dgSeconds.Refresh();

            pnlminutes.Dock = DockStyle.Fill;
            pnlminutes.Limpiar_Grid(minutos);
            pnlminutes.dgMinutes.Refresh();

            pnlhours.Dock = DockStyle.Fill;
            pnlhours.Limpiar_Grid(horas);
            pnlhours.dgHour.Refresh();

            pnlday.Dock = DockStyle.Fill;
            pnlday.Limpiar_Grid(dias);
            pnlday.dgDay.Refresh();

            pnlmonth.Dock = DockStyle.Fill;
            pnlmonth.Limpiar_Grid(meses);
            pnlmonth.dgMonth.Refresh();

            pnlyears.Dock = DockStyle.Fill;
            pnlyears.Limpiar_Grid(anios);
            pnlyears.dgYears.Refresh();
        }


        /// <summary>
        /// Insertion order gives the indexes: fichero 0, empty 1, cargar 2, eliminar 3, enviar 4.
        /// CargarArbol hard-codes these numbers.
        /// </summary>
        private void IniciarImageList()
        {
            imagelist.Images.Add("fichero", global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_DateTime);
            imagelist.Images.Add("empty", global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Warning);
            imagelist.Images.Add("cargar", global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuDescarregues);
            imagelist.Images.Add("eliminar", global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Borrar);
            imagelist.Images.Add("enviar", global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuToolbar_Print32_32);
        }

        private void cmbTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each case empties the host and adds one panel, so at most one period grid is visible
            // after a pick. An index outside 0 to 5, such as -1 when the selection is cleared,
            // leaves the host unchanged.
            switch (((BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize)sender).SelectedIndex)
            {
                case 0:
                    pnlDataGrid.Controls.Clear();
                    pnlDataGrid.Controls.Add(pnlseconds);
                    pnlseconds.Dock = DockStyle.Fill;
                    break;
                case 1:
                    pnlDataGrid.Controls.Clear();
                    pnlDataGrid.Controls.Add(pnlminutes);
                    pnlminutes.Dock = DockStyle.Fill;

                    break;
                case 2:
                    pnlDataGrid.Controls.Clear();
                    pnlDataGrid.Controls.Add(pnlhours);
                    pnlhours.Dock = DockStyle.Fill;

                    break;
                case 3:
                    pnlDataGrid.Controls.Clear();
                    pnlDataGrid.Controls.Add(pnlday);
                    pnlday.Dock = DockStyle.Fill;
                    break;
                case 4:
                    pnlDataGrid.Controls.Clear();
                    pnlDataGrid.Controls.Add(pnlmonth);
                    pnlmonth.Dock = DockStyle.Fill;

                    break;
                case 5:
                    pnlDataGrid.Controls.Clear();
                    pnlDataGrid.Controls.Add(pnlyears);
                    pnlyears.Dock = DockStyle.Fill;
                    break;
                default:
                    break;
            }

        }







        /// <summary>
        /// Rebuilds the tree from the files in the fixed directory. Each file becomes a top-level
        /// node whose Tag is its full path. Under it go three child nodes tagged "cargar", "enviar"
        /// and "eliminar", which the double-click handler dispatches on. A missing directory or an
        /// empty one shows a single untagged "no files" node. Any exception replaces the tree with
        /// an untagged error node.
        /// </summary>
        public void CargarArbol()
        {
            try
            {
                treeCustomDatesGuardadas.ImageList = imagelist;
                if (Directory.Exists(@"C:/BRIRITOR/CUSTOMDATES") == true)
                {
                    string[] file = Directory.GetFiles(@"C:/BRIRITOR/CUSTOMDATES");

                    if (file.Length == 0)
                    {
                        treeCustomDatesGuardadas.Nodes.Clear();
                        treeCustomDatesGuardadas.Nodes.Add(ctrl.Traductor("Frm_No_Files_Saved")).ImageIndex = 1;
                        treeCustomDatesGuardadas.Refresh();
                    }
                    else
                    {
                        treeCustomDatesGuardadas.Nodes.Clear();

                        for (int i = 0; i < file.Length; i++)
                        {
                            // Paths containing "FormatDate" are skipped, so a directory holding
                            // only such files shows an empty tree rather than the "no files" node.
                            if (!file[i].ToString().Contains("FormatDate"))
                            {
                                TreeNode node = this.treeCustomDatesGuardadas.Nodes.Add(Path.GetFileName(file[i].ToString()));
                                node.ImageIndex = 0;
                                node.ExpandAll();
                                // The image indexes 2, 4 and 3 match the cargar, enviar and
                                // eliminar icons registered in IniciarImageList.
                                node.Nodes.Add("", ctrl.Traductor("Frm_CustomDates_Load"), 2).Tag = "cargar";
                                node.Nodes.Add("", ctrl.Traductor("Frm_CustomDates_Send"), 4).Tag = "enviar";
                                node.Nodes.Add("", ctrl.Traductor("Frm_CustomDate_Delete"), 3).Tag = "eliminar";
                                node.Tag = file[i].ToString();
                            }
                        }
                    }
                }
                else
                {
                    treeCustomDatesGuardadas.Nodes.Clear();
                    treeCustomDatesGuardadas.Nodes.Add(ctrl.Traductor("Frm_No_Files_Saved")).ImageIndex = 1;
                    treeCustomDatesGuardadas.Refresh();
                }
            }
            catch
            {
                treeCustomDatesGuardadas.Nodes.Clear();
                treeCustomDatesGuardadas.Nodes.Add(ctrl.Traductor("Frm_Error_En_Carga"));
                treeCustomDatesGuardadas.Refresh();
            }


            treeCustomDatesGuardadas.ExpandAll();
        }









        /// <summary>
        /// Leaves pColeccion and the saved files untouched; only the flag tells the caller nothing
        /// was accepted.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            salirYGuardar = false;
            this.Close();
        }

        /// <summary>
        /// The collection is rebuilt in the fixed order seconds, minutes, hours, days, months,
        /// years, with each CustomDate's items named after its period. IniciarGrids later finds the
        /// entries again by that name, not by position.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            pColeccion.coleccion.Clear();


            pColeccion.coleccion.Add(llenarColeccion(pnlseconds.dgSeconds, "seconds"));
            pColeccion.coleccion.Add(llenarColeccion(pnlminutes.dgMinutes, "minutes"));
            pColeccion.coleccion.Add(llenarColeccion(pnlhours.dgHour, "hours"));
            pColeccion.coleccion.Add(llenarColeccion(pnlday.dgDay, "days"));
            pColeccion.coleccion.Add(llenarColeccion(pnlmonth.dgMonth, "months"));
            pColeccion.coleccion.Add(llenarColeccion(pnlyears.dgYears, "years"));
            salirYGuardar = true;
            GuardarColeccionActual();
            // The tree is reloaded so that a file just saved appears at once.
            CargarArbol();
            treeCustomDatesGuardadas.ExpandAll();

        }


        /// <summary>
        /// Asks for a name through a single-line text dialog and writes pColeccion to that file
        /// through the persistence facade. Nothing is written when the dialog is not confirmed. The
        /// directory is created on demand, so the first save works on a machine where it does not
        /// exist yet.
        /// </summary>
        private void GuardarColeccionActual()
        {


            CustomDateCollection coleccion = pColeccion;

            ILecturaEscrituraAplinkUBF lecturaEscritura = FachadaAplink.getControlLecturaEscritura(-1);
            if (Directory.Exists(@"C:/BRIRITOR/CUSTOMDATES") == false)
            {
                Directory.CreateDirectory(@"C:/BRIRITOR/CUSTOMDATES");
            }
            BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsObjects.frmNewText prueba = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsObjects.frmNewText(ctrl);
            prueba.verMultilinea(false);
            prueba.ShowDialog();
            if (prueba.SalirYGuardar == true)
            {
                // The file name is the typed text plus ".xml", e.g. "Shift" is saved as
                // C:/BRIRITOR/CUSTOMDATES/Shift.xml.
                lecturaEscritura.guardarColeccionCustomDates(@"C:/BRIRITOR/CUSTOMDATES/" + prueba.pText + ".xml", coleccion);

                frmMensajeUnicoOk mensajeOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Font_Updates_Fin_Procces"), 2, true, false, "", 0, "");
                mensajeOk.ShowDialog();
            }

        }


        /// <summary>
        /// Turns one grid into a CustomDate, with one item per row in grid order. Each item's value
        /// is column 1's EditedFormattedValue as a string, which includes text still being edited
        /// in a cell. For seconds, minutes and hours, the numeric key comes from column 0. For
        /// example, a row whose column 0 holds 15 gives the key 15. A null column 0 gives 0, since
        /// Convert.ToInt16 turns null into 0.
        /// </summary>
        private CustomDate llenarColeccion(DataGridView grid, string name)
        {
            CustomDate coleccion = new CustomDate();
            if (name.Equals("seconds") || name.Equals("minutes") || name.Equals("hours"))
            {
                // The grid is repainted before its rows are read.
                grid.Update();
                grid.Refresh();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    CustomDateItem item = new CustomDateItem(name, Convert.ToInt16(row.Cells[0].Value), row.Cells[1].EditedFormattedValue.ToString());

                    coleccion.Add(item);
                }
            }
            else
            {
                // For days, months and years the key is the row position instead of a cell value.
                // The third row therefore gets key 2, whatever column 0 shows.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    CustomDateItem item = new CustomDateItem(name, (i), grid.Rows[i].Cells[1].EditedFormattedValue.ToString());
                    coleccion.Add(item);
                }
            }

            return coleccion;
        }

        /// <summary>
        /// Dispatches on the selected node's Tag. Top-level file nodes carry a path, and the "no
        /// files" and error nodes carry no Tag, so only the three action children do anything. Each
        /// action first checks that the parent's file still exists and highlights that parent.
        /// </summary>
        private void treeCustomDatesGuardadas_DoubleClick(object sender, EventArgs e)
        {
            if (sender is TreeView)
            {
                TreeNode selectedNodo = ((TreeView)sender).SelectedNode;
                if (selectedNodo == null || selectedNodo.Tag == null) return;
                if (selectedNodo.Tag.Equals("cargar"))
                {
                    TreeNode parentNode = selectedNodo.Parent;
                    if (parentNode.Tag != null)
                    {
                        if (File.Exists(parentNode.Tag.ToString()) == true)
                        {
                            // Resets every file node's colours so that only the parent painted
                            // next stands out.
                            CambiarColorNodo(parentNode);

                            parentNode.BackColor = Color.FromArgb(0, 32, 91);
                            parentNode.ForeColor = Color.White;

                            ILecturaEscrituraAplinkUBF lecturaEscritura = FachadaAplink.getControlLecturaEscritura(-1);

                            // Replaces pColeccion with the file's contents and refills all six
                            // grids from it, discarding unsaved grid edits.
                            pColeccion = lecturaEscritura.cargarColeccionCustomDates(parentNode.Tag.ToString());

                            IniciarGrids(pColeccion);

                        }
                    }
                }
                else if (selectedNodo.Tag.Equals("eliminar"))
                {
                    TreeNode parentNode = selectedNodo.Parent;
                    if (parentNode.Tag != null)
                    {
                        if (File.Exists(parentNode.Tag.ToString()) == true)
                        {
                            CambiarColorNodo(parentNode);

                            parentNode.BackColor = Color.FromArgb(0, 32, 91);
                            parentNode.ForeColor = Color.White;


                            BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo pregunta = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Custom_Date_Delete_File"), Path.GetFileNameWithoutExtension(parentNode.Tag.ToString())), false, null, "", false, null);
                            pregunta.ShowDialog();
                            // After a confirmed delete, the grids are reset to empty and the tree
                            // is rebuilt without the file.
                            if (pregunta.RespuestaAfirmativa)
                            {
                                File.Delete(parentNode.Tag.ToString());

                                pColeccion = new CustomDateCollection();
                                IniciarGrids(pColeccion);

                                CargarArbol();
                            }
                        }
                    }
                }
                else if (selectedNodo.Tag.Equals("enviar"))
                {
                    TreeNode parentNode = selectedNodo.Parent;
                    if (parentNode.Tag != null && File.Exists(parentNode.Tag.ToString()) == true)
                    {
                        CambiarColorNodo(parentNode);

                        parentNode.BackColor = Color.FromArgb(0, 32, 91);
                        parentNode.ForeColor = Color.White;

                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo pregunta = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_CustomDates_Send") + " " + ctrl.Traductor("frm_CustomDates_Title") + " ( " + Path.GetFileNameWithoutExtension(parentNode.Tag.ToString()) + " )", false, null, "", false, null);
                        pregunta.ShowDialog();
                        if (pregunta.RespuestaAfirmativa)
                        {
                            BRIRITOR.Editor.Persistance.PrinterList listaImpresoras = ctrl.DevolverImpresoras();

                            List<string> verLista = new List<string>();

                            // External printers are left out. Each remaining one is listed as
                            // "ID-NAME IP" so that the ID can be recovered from the chosen text.
                            for (int i = 0; i < listaImpresoras.listPrinters.Count; i++)
                            {
                                if (listaImpresoras.listPrinters[i].PRINTER_TYPE != BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Externo)
                                {
                                    string valorLista = listaImpresoras.listPrinters[i].ID + "-" + listaImpresoras.listPrinters[i].PRINTER_NAME + " " + listaImpresoras.listPrinters[i].PRINTER_IP;
                                    verLista.Add(valorLista);
                                }
                            }

                            BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmCombo formulario = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmCombo(ctrl, verLista, false);
                            formulario.setMensaje(ctrl.Traductor("Frm_Main_Select_printer"));
                            formulario.ShowDialog();

                            if (formulario.Pseleccion != null)
                            {
                                // The ID is the text before the first '-'. For example, a choice
                                // beginning "7-" gives id 7.
                                int id = Convert.ToInt32(formulario.Pseleccion.Split('-')[0]);
                                BRIRITOR.Editor.Domain.Base_Objects.Printer impresora = ctrl.getPrinter(id);

                                // What is sent is read again from the saved file, not taken from
                                // the grids, so unsaved edits are not sent.
                                CustomDateCollection datosEnviar = BRIRITOR.Editor.Persistance.FachadaAplink.getControlLecturaEscritura(-1).cargarColeccionCustomDates(parentNode.Tag.ToString());

                                // A true result shows a message asking for a machine restart;
                                // false shows the not-responding warning.
                                if (ctrl.enviarCustomDateAMaquina(datosEnviar, impresora) == true)
                                {
                                    frmMensajeUnicoOk mensajeOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Message_Restart_Machine_Apply_Update"), 2, true, false, "", 0, "");
                                    mensajeOk.ShowDialog();

                                }
                                else
                                {
                                    frmMensajeUnicoOk mensajeOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Print_Aplink_No_Responding"), 3, true, false, "", 0, "");
                                    mensajeOk.ShowDialog();
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Resets only top-level nodes to dark text on white. Child nodes keep their colours, and
        /// the node argument is not read.
        /// </summary>
        private void CambiarColorNodo(TreeNode node)
        {
            for (int i = 0; i < treeCustomDatesGuardadas.Nodes.Count; i++)
            {
                treeCustomDatesGuardadas.Nodes[i].ForeColor = Color.FromArgb(0, 32, 91);
                treeCustomDatesGuardadas.Nodes[i].BackColor = Color.White;
            }
        }





        /// <summary>
        /// Passing an empty collection gives every period an empty CustomDate, which clears all six
        /// grids. pColeccion keeps its previous value until Accept rebuilds it.
        /// </summary>
        private void picNuevo_Click(object sender, EventArgs e)
        {

            CustomDateCollection coleccion = new CustomDateCollection();
            IniciarGrids(coleccion);
            CargarArbol();
        }


    }
}
