/*
 * Lets the user copy label formats from a connected USB drive into C:\BRIRITOR and delete formats
 * on either side. The constructor asks ctrl for the connected drives, stores the chosen drive root
 * in unidad and fills two list views. Checked items on the USB list drive copying and USB
 * deletion, while selected items on the local list drive local deletion. Whether
 * ctrl.machine.PRINTER_TYPE is HR decides which folders are read and which copy routine runs. The
 * file work itself is done by ctrl, which receives the shared progress bar and message label by
 * reference; afterwards the form reloads the list that changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using System.Reflection;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
    public partial class frmImportarFormatoDesdePen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Root path of the USB drive chosen in cmbRutaPen; every USB read, copy and delete is
        /// built from it. It stays null when no drive was found.
        /// </summary>
        string unidad;
        /// <summary>
        /// Set when no drive is connected, so the Shown handler can close the form once it is on
        /// screen.
        /// </summary>
        bool boolNoUsb;
        /// <summary>
        /// Drives reported by ctrl at construction; the combo box is filled in the same order, so
        /// index 0 picks the first entry.
        /// </summary>
        List<string> listaUSb = new List<string>();
        /// <summary>
        /// Errors caught in comprobarUSB are written to the logger named "DesignerLog".
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");


        /// <summary>
        /// Order matters: controls must exist before they are translated, ctrl must be set before
        /// ConfigurarIdiomas calls Traductor, and drive detection runs last because it fills the
        /// lists.
        /// </summary>
        public frmImportarFormatoDesdePen(BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            ConfigurarIdiomas();
            comprobarUSB();
        }

        /// <summary>
        /// Sets the visible texts from translation keys through ctrl.Traductor; both delete labels
        /// share the same key.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            this.Text = ctrl.Traductor("Frm_Import_Title_Form_Import");
            lblRutaC.Text = ctrl.Traductor("Frm_Import_Carpeta_Local_Import");
            cmbRutaPen.Text = unidad;
            lblBorrarFormatoC.Text = ctrl.Traductor("Frm_Import_Delete_Format_Import");
            lblBorrarFormatoUSB.Text = ctrl.Traductor("Frm_Import_Delete_Format_Import");
        }

        /// <summary>
        /// Rebuilds the USB list for the drive in unidad, tagging each item with the folder kind it
        /// came from; the tag is what ItemsChequeados later returns per file.
        /// </summary>
        private void CargarUnidadesYFormatosUSB()
        {
            // Groups are cleared as well as items, otherwise each reload would add another set of
            // groups with the same keys.
            listViewUSB.Items.Clear();
            listViewUSB.Groups.Clear();
            // HR machines read only the LABELS folder of the drive; other machines read FORMAT and
            // FORMATLCX.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
            {
                if (Directory.Exists(Path.Combine(unidad, "LABELS")))
                {
                    // A single group, created only when LABELS exists, so an HR drive without that
                    // folder shows an empty list.
                    ListViewGroup group1 = listViewUSB.Groups.Add("0", "HR...");
                    string[] arrFicheros = Directory.GetFiles(Path.Combine(unidad, "LABELS"));
                    if (arrFicheros.Length > 0)
                    {
                        for (int j = 0; j < arrFicheros.Length; j++)
                        {
                            ListViewItem lvI = new ListViewItem(Path.GetFileName(arrFicheros[j].ToString()), group1);
                            lvI.Tag = "HR";
                            listViewUSB.Items.Add(lvI);
                        }
                    }
                }
            }
            else
            {
                // Both groups are created before any folder check, so they exist even when neither
                // folder is on the drive.
                ListViewGroup mrx = listViewUSB.Groups.Add("0", "UVX,MRX,MR2...");
                ListViewGroup lcx = listViewUSB.Groups.Add("1", "LCX,MRX72,MRX140");
                // With no drive selected, the groups are left empty.
                if (unidad != null && unidad != string.Empty)//modelos de escritorio
                {
                    if (Directory.Exists(Path.Combine(unidad, "FORMAT")))//Directorio modelos MRX
                    {
                        string[] arrFicheros = Directory.GetFiles(Path.Combine(unidad, "FORMAT"));
                        if (arrFicheros.Length > 0)
                        {
                            for (int j = 0; j < arrFicheros.Length; j++)
                            {
                                ListViewItem lvI = new ListViewItem(Path.GetFileName(arrFicheros[j].ToString()), mrx);
                                // "mrx" marks files from FORMAT and "lcx" marks files from
                                // FORMATLCX, so a checked file can be traced back to its folder.
                                lvI.Tag = "mrx";
                                listViewUSB.Items.Add(lvI);
                            }
                        }
                    }
                    if (Directory.Exists(Path.Combine(unidad, "FORMATLCX")))//Directorio modelos LCX
                    {

                        string[] arrFicheros = Directory.GetFiles(Path.Combine(unidad, "FORMATLCX"));
                        if (arrFicheros.Length > 0)
                        {
                            for (int j = 0; j < arrFicheros.Length; j++)
                            {
                                ListViewItem lvI = new ListViewItem(Path.GetFileName(arrFicheros[j].ToString()), lcx);
                                lvI.Tag = "lcx";                               
                                listViewUSB.Items.Add(lvI);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refills the local list with bare file names and no groups or tags.
        /// </summary>
        private void CargarUnidadesYFormatosC()
        {
            listViewC.Items.Clear();
            // For PNC70 the local list comes from ctrl, filtered by type "HR", and only when
            // C:\BRIRITOR\FORMAT exists. The other models list every file in that folder.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
            {
                if (Directory.Exists(@"C:\BRIRITOR\FORMAT"))
                {
                    // The names come from ctrl rather than from a directory listing, and they are
                    // added exactly as returned.
                    List<string> archivos = ctrl.DevolverTodosLosFormatosPorTipo("HR");
  
                    for (int i = 0; i < archivos.Count; i++)
                    {                       
                        listViewC.Items.Add(archivos[i].ToString());
                    }

                }
                  
            }
            else
            {
                string dir = Path.Combine(@"C:\", @"BRIRITOR");
                dir = Path.Combine(dir, @"FORMAT");
                if (Directory.Exists(dir))//Directorio BRIRITOR\FORMAT Modelos escritorio
                {
                    string[] arrFicheros = Directory.GetFiles(dir);
                    if (arrFicheros.Length > 0)
                    {
                        for (int j = 0; j < arrFicheros.Length; j++)
                        {
                            // Only the file name is kept. Deletion rebuilds the location from
                            // C:\BRIRITOR.
                            listViewC.Items.Add(Path.GetFileName(arrFicheros[j].ToString()));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies every checked USB file to the local side, reports the result, and closes the
        /// form.
        /// </summary>
        private void picPasarFormato_Click(object sender, EventArgs e)
        {
            // The copy target handed to ctrl is the C:\BRIRITOR root, not its FORMAT subfolder.
            string dir = Path.Combine(@"C:\", @"BRIRITOR");
            Dictionary<string, string> archivos = ItemsChequeados();
            // With nothing checked, the click does nothing and the form stays open.
            if (archivos.Count > 0)
            {
                BarraDeProgreso.Visible = true;
                lblMensajes.Visible = true;
                lblMensajes.Text = "";
                string pathD = dir;
                // The whole form is disabled during the copy, so no other button can start a
                // second operation while ctrl updates the progress bar.
                this.Enabled = false;
                bool bError = false;

                // HR copies receive the dictionary of keys and folder tags and return a bool.
                // Other models receive plain names, a Graphics of this form and the machine name,
                // and return a string compared with "ERROR". Both results end up in bError.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                    bError = ctrl.copiarUnFormatoHR(unidad, pathD, archivos, ref this.BarraDeProgreso, ref this.lblMensajes, false);
                else
                    bError = ctrl.copiarUnFormato(this.CreateGraphics(), unidad, pathD, ItemsChequeadosLista(), ref this.BarraDeProgreso, ref this.lblMensajes, false, ctrl.machine.PMAQUINA.NAME).Equals("ERROR");

                this.Enabled = true;
                // The local list is reloaded before the result dialog appears, whether the copy
                // succeeded or not.
                CargarUnidadesYFormatosC();
                if (bError)
                {
                    frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Import_Error"), 2, true, false, "", 0, "");
                    mensaje.ShowDialog();
                    mensaje.Dispose();
                }
                else
                {
                    frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Import_Correct_Import"), 3, true, false, "", 0, "");
                    mensaje.ShowDialog();
                    mensaje.Dispose();
                }
                BarraDeProgreso.Visible = false;
                BarraDeProgreso.Value = 0;
                this.Enabled = true;
                lblMensajes.Visible = false;
                // Closes after either outcome, so a new import needs the form to be opened again.
                this.Close();
            }
        }

        /// <summary>
        /// Returns a Dictionary where the key=file and the value=nameSubdirectory in USB
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> ItemsChequeados()
        {
            // Keys carry the row index as a prefix. For example, row 3 "A.lbl" tagged lcx gives
            // key "3-A.lbl" and value "lcx", so identical names from FORMAT and FORMATLCX do not
            // make Dictionary.Add throw on a duplicate key.
            Dictionary<string, string> items = new Dictionary<string, string>(); 
            for (int i = 0; i < listViewUSB.Items.Count; i++)
            {
                if (listViewUSB.Items[i].Checked)
                {
                    items.Add(i + "-" + listViewUSB.Items[i].Text.ToString(), listViewUSB.Items[i].Tag.ToString());
                }
            }
            return items;
        }

        /// <summary>
        /// Names of the checked USB items in row order, without tags, so a name checked in both
        /// groups appears twice.
        /// </summary>
        List<string> ItemsChequeadosLista()
        {
            List<string> items = new List<string>();
            for (int i = 0; i < listViewUSB.Items.Count; i++)
            {
                if (listViewUSB.Items[i].Checked)
                {
                    items.Add(listViewUSB.Items[i].Text.ToString());
                }
            }
            return items;
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// USB deletion works on checked boxes, not on the selection, the same set the copy button
        /// uses.
        /// </summary>
        private void picBorrarFormatoUSB_Click(object sender, EventArgs e)
        {
            List<string> files = ItemsChequeadosLista();
            if (files.Count > 0)
            {
                string msj = string.Empty;
                // One file is named in the question, while several are covered by a translated
                // generic phrase.
                if (files.Count == 1)
                {
                    msj = files[0].ToString();
                }
                else if (files.Count > 1)
                {
                    msj = ctrl.Traductor("Frm_Import_All_Selecteds_Import");
                }
                frmMensajePreguntaSioNo f = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(
                                   ctrl.Traductor("Frm_Message_Title_Info"),
                                      ctrl.Traductor("Frm_Import_Delete_Format_Import") + " " + msj, false, null, "", false, null);
                f.ShowDialog();
                // The list is reloaded only when the user confirms; on "no" nothing changes.
                if (f.RespuestaAfirmativa)
                {
                    BorrarFormatosEnUSB(files);
                    CargarUnidadesYFormatosUSB();
                }             
            }
        }

        /// <summary>
        /// Each name is passed to ctrl with the drive root only, with neither tag nor subfolder. If
        /// any call throws, the loop stops, files already handled stay deleted, and a single error
        /// message is shown. The success message appears once, after all files.
        /// </summary>
        void BorrarFormatosEnUSB(List<string> lista)
        {
            try
            {
                for (int i = 0; i < lista.Count; i++)
                {
                    string file = lista[i].ToString();
                    BarraDeProgreso.Visible = true;
                    lblMensajes.Visible = true;
                    lblMensajes.Text = file;
                    ctrl.BorrarUnFormatoCoUSB(unidad, file, ref this.BarraDeProgreso, ref this.lblMensajes);
                }
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Import_Correct_Delete_Correct_Import"), 2, true, false, "", 0, "");
                mensaje.ShowDialog();
                mensaje.Dispose();
                BarraDeProgreso.Value = 0;
                BarraDeProgreso.Visible = false;
                lblMensajes.Visible = false;
            }
            catch
            {
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Import_Error_DeleteFormat_Import"), 1, true, false, "", 0, "");
                mensaje.ShowDialog();
                mensaje.Dispose();
            }
        }

        

        /// <summary>
        /// The local list has no check boxes, so deletion uses its selected items; several may be
        /// selected because MultiSelect keeps its default there.
        /// </summary>
        private void picBorrarFormatoC_Click(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection archivos = this.listViewC.SelectedItems;
            if (archivos.Count > 0)
            {
                string msj = string.Empty;
                if (archivos.Count == 1)
                {
                    msj = archivos[0].Text.ToString();
                }
                else if (archivos.Count > 1)
                {
                    msj = ctrl.Traductor("Frm_Import_All_Selecteds_Import");
                }
                frmMensajePreguntaSioNo f = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(
                                   ctrl.Traductor("Frm_Message_Title_Info"),
                                      ctrl.Traductor("Frm_Import_Delete_Format_Import") + " " + msj, false, null, "", false, null);
                f.ShowDialog();
                if (f.RespuestaAfirmativa)
                {
                    // The selected collection is read during deletion, before the reload clears
                    // the list.
                    BorrarFormatosEnC(archivos);
                    CargarUnidadesYFormatosC();
                }

            }
        }

        /// <summary>
        /// Same flow as BorrarFormatosEnUSB, but for local items, including the early stop on the
        /// first exception.
        /// </summary>
        void BorrarFormatosEnC(ListView.SelectedListViewItemCollection lista)
        {
            try
            {
                // Local files are deleted through the same ctrl routine as USB files, with
                // C:\BRIRITOR as the drive root.
                string dir = Path.Combine(@"C:\", @"BRIRITOR");
                for (int i = 0; i < lista.Count; i++)
                {
                    string file = lista[i].Text.ToString();
                    BarraDeProgreso.Visible = true;
                    lblMensajes.Visible = true;
                    lblMensajes.Text = file;
                    ctrl.BorrarUnFormatoCoUSB(dir, file, ref this.BarraDeProgreso, ref this.lblMensajes);
                }
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Import_Correct_Delete_Correct_Import"), 2, true, false, "", 0, "");
                mensaje.ShowDialog();
                mensaje.Dispose();
                BarraDeProgreso.Value = 0;
                BarraDeProgreso.Visible = false;
                lblMensajes.Visible = false;
            }
            catch
            {
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Import_Error_DeleteFormat_Import"), 1, true, false, "", 0, "");
                mensaje.ShowDialog();
                mensaje.Dispose();
            }
        }

        /// <summary>
        /// Fills the drive combo box and both lists, or flags that there is no drive.
        /// </summary>
        private void comprobarUSB()
        {
            try
            {
                listaUSb = ctrl.getUSBConectados();
                if (listaUSb != null && listaUSb.Count > 0)
                {
                    for (int i = 0; i < listaUSb.Count; i++)
            {
                cmbRutaPen.Items.Add(listaUSb[i].ToString());
            }
            // Setting SelectedIndex raises SelectedIndexChanged, whose handler also sets unidad
            // and loads the USB list.
            cmbRutaPen.SelectedIndex = 0;
            cmbRutaPen.Update();

            unidad = cmbRutaPen.SelectedItem.ToString();
            CargarUnidadesYFormatosUSB();
            // The local list is filled only on this path; with no drive the form closes without
            // loading it.
            CargarUnidadesYFormatosC();
                }
                else
                {
                    // The message is shown from the constructor, before the form itself appears.
                    Forms_Messages.frmMensajeUnicoOk F = new Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Main_Import_A_Format_From_USB"),
                                 ctrl.Traductor("Frm_Import_Error_USB_Connect"), 2, true, false, "", 0, "");
                    F.ShowDialog();
                    boolNoUsb = true;
                }
            }
            catch (Exception ex)
            {
                // Logs the declaring type, method name and full exception; the form still opens
                // with whatever was loaded before the failure.
                Log.Error( MethodBase.GetCurrentMethod().ReflectedType.FullName+ "." + MethodBase.GetCurrentMethod().Name+"\n" + ex.ToString());
            }
            

        }

        /// <summary>
        /// Closing happens here rather than in the constructor, because the form must be displayed
        /// before Close can take effect on it.
        /// </summary>
        private void frmImportarFormatoDesdePen_Shown(object sender, EventArgs e)
        {
            if (boolNoUsb)
            {                
                this.Close();
            }
        }

        /// <summary>
        /// Only the USB side depends on the drive, so the local list is left as it is.
        /// </summary>
        private void cmbRutaPen_SelectedIndexChanged(object sender, EventArgs e)
        {
            unidad = cmbRutaPen.SelectedItem.ToString();
            CargarUnidadesYFormatosUSB();
        }

        private void frmImportarFormatoDesdePen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Dispose();
                this.Close();
            }
        }

        /// <summary>
        /// Headers use default drawing; the designer sets HeaderStyle to None for this list.
        /// </summary>
        private void listViewUSB_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Paints an item that is both selected and focused in bold white text on a dark fill;
        /// every other state falls back to default drawing. The Font and StringFormat are created
        /// on each call and disposed at the end.
        /// </summary>
        private void listViewUSB_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Font font = new Font(listViewUSB.Font, FontStyle.Bold);
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected &&
            (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
            {
                // The transform shifts both the fill and the text 4 pixels to the right for this
                // paint call.
                e.Graphics.TranslateTransform(4, 0);
                SolidBrush Brush0 = new SolidBrush(Color.FromArgb(0, 32, 91));
                e.Graphics.FillRectangle(Brush0, e.Bounds);
                SolidBrush Brush = new SolidBrush(Color.White);
                e.Graphics.DrawString(e.SubItem.Text, font, Brush, e.Bounds, sf);
                Brush0.Dispose();
                Brush.Dispose();
                
            }
            else
            {
                e.DrawDefault = true;
            }
            font.Dispose();
            sf.Dispose();
        }

        private void listViewC_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;

        }

        /// <summary>
        /// Same painting rule as listViewUSB_DrawSubItem, applied to the local list.
        /// </summary>
        private void listViewC_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Font font = new Font(listViewC.Font, FontStyle.Bold);
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected &&
            (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
            {
                e.Graphics.TranslateTransform(4, 0);
                SolidBrush Brush0 = new SolidBrush(Color.FromArgb(0, 32, 91));
                e.Graphics.FillRectangle(Brush0, e.Bounds);
                SolidBrush Brush = new SolidBrush(Color.White);
                e.Graphics.DrawString(e.SubItem.Text, font, Brush, e.Bounds, sf);
                Brush0.Dispose();
                Brush.Dispose();

            }
            else
            {
                e.DrawDefault = true;
            }
            font.Dispose();
            sf.Dispose();
        }
    }
}
