/*
 * Loads the printer and label-format grids of a print-format dialog on BackgroundWorker threads,
 * and handles the on/off clicks in those grids. Each DoWork handler builds a List<object[]> of row
 * values away from the UI thread, touching the grids only through Invoke to set styles, and passes
 * the list on as e.Result. The matching RunWorkerCompleted handler runs back on the UI thread,
 * adds the rows and stores state in cell and row Tags. Cell 0 Tag holds "on" or "off", and a
 * printer row's cell 4 Tag holds its remote flag as "True" or "False". The click handlers read and
 * flip those Tags, so they rely on the completed handlers having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Persistance;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    public partial class frmPrintFormat : Form
    {
        /// <summary>
        /// One logger per declaring type, shared by every instance of the form; the catch blocks
        /// below write the failing method's full name and the exception text to it.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

       /// <summary>
       /// Runs on the UI thread after worker_DoWork and turns each object[7] in e.Result into a
       /// dgPrinters row. Entries 0–4 become cell values, entry 5 (the printer ID) goes to the row
       /// Tag and entry 6 (the remote flag) goes to cell 4's Tag. It then fills the head combo
       /// column and locks cells. Reading e.Result throws if DoWork ended with an exception, and
       /// this handler does not catch that.
       /// </summary>
       private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            
            DataGridViewCellStyle dgvStyle = new DataGridViewCellStyle(dgPrinters.Columns[0].DefaultCellStyle);
            dgvStyle.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            dgvStyle.Alignment = DataGridViewContentAlignment.TopLeft;


            List<object[]> rows = (List<object[]>)e.Result;
            List<string> lstcabezales = new List<string>();
            int posmaxcabezales = 0;
            // longitudes keeps, per added printer row in order, the length of its head list
            // including the leading all label; the locking loop below reads it back by row
            // position.
            List <int> longitudes = new List<int>();
            for (int i = 0; i < rows.Count; i++)
            {
                // Only the first five entries are shown as cells; name and IP are turned into
                // strings so the text columns hold plain text.
                object[] r = new object[5];
                r[0] = rows[i][0];
                r[1] = rows[i][1].ToString();
                r[2] = rows[i][2].ToString();
                r[3] = rows[i][3];
                r[4] = rows[i][4];
                
                // Rows.Add returns the new row's index, used below to reach its cells and Tags.
                int rowFormat = dgPrinters.Rows.Add(r);
                
                //si el array tiene 7 posiciones es que se ha llenado con datos reales
                if (rows[i].Length == 7)
                {


                    // A row whose entry 0 is false starts with checkbox Tag "off", dark grey text
                    // and the printer ID as row Tag. worker_DoWork leaves entry 0 false on every
                    // path, so its rows take this branch.
                    if ((bool)rows[i][0] == false)
                    {

                        dgPrinters.Rows[rowFormat].Cells[0].Tag = "off";
                        dgPrinters.Rows[rowFormat].DefaultCellStyle.ForeColor =
                             Color.FromArgb(58, 58, 58);
                        dgPrinters.Rows[rowFormat].Tag = rows[i][5];
                    }
                    else
                    {
                        if((bool)rows[i][0] == false)
                        {
                            dgPrinters.Rows[rowFormat].Cells[0].Tag = "off";
                            dgPrinters.Rows[rowFormat].DefaultCellStyle.ForeColor =
                            Color.FromArgb(58, 58, 58);
                            dgPrinters.Rows[rowFormat].Tag = rows[i][5];


                            if (ctrl.machine.PRINTER_IP.Equals(rows[i][2].ToString()) && ctrl.machine.PRINTER_NAME.Equals(rows[i][1].ToString()))
                            {
                                dgPrinters.Rows[rowFormat].Cells[0].Tag = "on";
                                dgPrinters.Rows[rowFormat].Tag = rows[i][5];
                                dgPrinters.Refresh();
                            }
                        }
                        else
                        { 
                            dgPrinters.Rows[rowFormat].Cells[0].Tag = "on";
                            dgPrinters.Rows[rowFormat].DefaultCellStyle.ForeColor =
                                Color.FromArgb(58, 58, 58);
                            dgPrinters.Rows[rowFormat].Tag = rows[i][5];
                            
                          
                        }
                        
                    }

                    dgPrinters.Rows[rowFormat].DefaultCellStyle.BackColor =
                                 Color.White;
                    // Entry 3 is the string[] built by worker_DoWork: the translated all label
                    // followed by "1".."n". For a printer with 2 heads that is 3 items, so 3 is
                    // stored here.
                    longitudes.Add(((string[])r[3]).Length);
                    string[] aAux = (string[])r[3];

                    // lstcabezales ends up as the longest head list among the rows; a later list
                    // replaces it only when strictly longer, so on ties the first one stays.
                    // Example: rows with 1 and 3 heads leave [all, 1, 2, 3].
                    if (posmaxcabezales==0)
                    {
                        lstcabezales.Clear();
                        for(int t= 0; t < aAux.Length; t++)
                        {
                            lstcabezales.Add(aAux[t]);
                        }
                        posmaxcabezales = aAux.Length;
                     }
                    else if(posmaxcabezales< aAux.Length)
                    {
                        lstcabezales.Clear();
                        for (int t = 0; t < aAux.Length; t++)
                        {
                            lstcabezales.Add(aAux[t]);
                        }
                        posmaxcabezales = aAux.Length;
                    }
                    //celda donde se indica si una maquina es remota o no
                    dgPrinters.Rows[rowFormat].Cells[4].Tag = rows[i][6].ToString();
                }
            }

            ((DataGridViewComboBoxColumn)dgPrinters.Columns[3]).Items.Clear();
            // All rows share one item list in the combo column, so it is built from the longest
            // head list, which also holds every head number of the shorter printers.
            foreach (string c in lstcabezales)
            {
                ((DataGridViewComboBoxColumn)this.dgPrinters.Columns[3]).Items.Add(c.ToString());
            }
            // From row index 1 on, each row's head combo shows the all label, cell 3's Tag gets
            // the head-list length from longitudes[i-1], and name and IP are locked. Rows whose
            // cell 4 Tag reads false also get the checkbox locked. The flag was stored through
            // ToString, giving "True"/"False", hence the ToLower before comparing.
            for(int i=1;i<dgPrinters.Rows.Count;i++)
            {

                // An exception on one row, such as a null Tag, is logged and the loop goes on with
                // the next row.
                try
                {
                    dgPrinters.Rows[i].Cells[3].Value = ctrl.Traductor("Frm_PrintHead_All").ToString();
                    dgPrinters.Rows[i].Cells[3].Tag = longitudes[i-1].ToString();
                    if (dgPrinters.Rows[i].Cells[4].Tag.ToString().ToLower().Equals("false"))
                    {
                        dgPrinters.Rows[i].Cells[0].ReadOnly =true;
                    }
                    dgPrinters.Rows[i].Cells[1].ReadOnly = true;
                    dgPrinters.Rows[i].Cells[2].ReadOnly = true;
                }
                catch (Exception ex)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name
                     + "\n" + ex.ToString());
                }

               
            }

            ((DataGridViewImageColumn)dgPrinters.Columns[4]).ImageLayout = DataGridViewImageCellLayout.Normal;
            // The loading picture and label are hidden only here, at the end of the printer load.
            piccargando.Visible = false;
            lblCargando.Visible = false;
        }
        /// <summary>
        /// Runs on a worker thread. It takes the list from ctrl.DevolverImpresoras and keeps the
        /// printers whose IP differs from the current machine's printer IP and whose
        /// getMaquinaNuevaV2 result equals the current machine's. It then builds one object[7] row
        /// per kept printer of type Externo and returns the list as e.Result. Printers of other
        /// types are skipped without logging.
        /// </summary>
        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            
            List<object[]> rows = new List<object[]>();
            PrinterList impresoras = new PrinterList();
            PrinterList temporal = ctrl.DevolverImpresoras();
            
            bool isMaquinaNueva = ctrl.getMaquinaNuevaV2();

            
            for (int p= 0; p < temporal.listPrinters.Count; p++)
            {
                // This IP comparison is case-sensitive, while the one further down applies ToUpper
                // to both sides.
                if (!temporal.listPrinters[p].PRINTER_IP.Equals(ctrl.machine.PRINTER_IP))
                {
                    bool isMaquinaNuevaAUx= ctrl.getMaquinaNuevaV2(temporal.listPrinters[p]); 
                    if (isMaquinaNueva==isMaquinaNuevaAUx)
                    impresoras.listPrinters.Add(temporal.listPrinters[p]);
                }
            }
            
            // With no printer left after filtering, e.Result is an empty list and the completed
            // handler adds no rows.
            if (impresoras != null && impresoras.listPrinters != null && impresoras.listPrinters.Count > 0)
            {
                int pro = 100 / impresoras.listPrinters.Count;
                for (int i = 0; i < impresoras.listPrinters.Count; i++)
                {
                    Printer printerTocha = impresoras.listPrinters[i];
                    if (printerTocha.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
                    {
                        // A printer that throws while its row is built is left out of the list,
                        // and the catch logs the error.
                        try
                        {
                            // The grid belongs to the UI thread, so column styles are set through
                            // Invoke, which blocks this thread until the UI thread has run the
                            // delegate; this repeats for each external printer. Column 4, the
                            // status image column, keeps its own style.
                            this.Invoke((MethodInvoker)delegate
                            {
                            DataGridViewCellStyle dgvStyle = new DataGridViewCellStyle(dgPrinters.Columns[0].DefaultCellStyle);
                            dgvStyle.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
                            dgvStyle.Alignment = DataGridViewContentAlignment.TopLeft;
                            for (int k = 0; k < dgPrinters.Columns.Count; k++)
                            {
                                if (k!=4)
                                {
                                    dgPrinters.Columns[k].HeaderCell.Style = dgvStyle;
                                    dgPrinters.Columns[k].DefaultCellStyle = dgvStyle;
                                }
                              
                            }

                            });

                            object[] rowform;
                            // Row layout read by worker_RunWorkerCompleted: 0 checked flag, 1
                            // name, 2 IP, 3 head list, 4 status image, 5 printer ID, 6 remote
                            // flag.
                            rowform = new object[7];
                            rowform[0] = false;
                            rowform[1] = printerTocha.PRINTER_NAME.ToString();
                            rowform[2] = printerTocha.PRINTER_IP.ToString();
                            // cargarCabezales gives the head count; zero or less leaves only the
                            // all label in the list. For 3 heads the list is [all, "1", "2", "3"].
                            int numCabezales = cargarCabezales(printerTocha);
                            var list = new List<string>();
                            list.Add(ctrl.Traductor("Frm_PrintHead_All"));
                            if (numCabezales > 0)
                            {
                                for (int j = 1; j <= numCabezales; j++)
                                {
                                    list.Add(j.ToString());
                                }
                            }
                            rowform[3] = list.ToArray();
                            // A printer counts as remote exactly when it reports at least one
                            // head.
                            bool isRemota = numCabezales > 0 ? true : false;
                            
                            
                            // Whenever this branch runs, the remote branch right after it also
                            // runs and sets entry 0 back to false, so the final values are the
                            // ones that branch sets.
                            if (numCabezales > 0 && ctrl.machine.PRINTER_IP.ToUpper().Equals(printerTocha.PRINTER_IP.ToUpper()))//si es remota
                            {
                                rowform[4] = new Bitmap(Resources.baliza_verda, 16, 16);
                                rowform[0] = true;
                            }

                            // Remote printers get the green beacon and entry 6 true. Others get
                            // the red beacon and entry 6 false, which later locks their checkbox
                            // and makes clicks keep them off.
                            if (isRemota)//si es remota
                            {
                                rowform[4] = new Bitmap(Resources.baliza_verda, 16, 16);
                                rowform[0] = false;//no se pinta el check de impresora
                                rowform[6] = true;
                            }
                            else//si no es remota
                            {
                                rowform[4] = new Bitmap(Resources.baliza_vermella, 16, 16);
                                rowform[6] = false;
                            }
                           
                            // The printer ID travels in entry 5 so the completed handler can put
                            // it on the row Tag.
                            rowform[5] = printerTocha.ID;
                            rows.Add(rowform);
                            
                        }
                        catch (Exception ex)
                        {
                            Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name
                             + "\n" + ex.ToString());
                        }
                    }//tipos de impresora

                }//imrpesoras

            }
            e.Result = rows;
        }

        /// <summary>
        /// Attached to workerFormatos.ProgressChanged in llenarFormatos; worker_DoWorkFormats never
        /// calls ReportProgress, so this never has work to do.
        /// </summary>
        private void worker_ProgressChangedFormats(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread after worker_DoWorkFormats and adds one dgFormats row per format:
        /// cell 0 holds the checked flag and cell 1 the format path. Checked rows get Tag "on" and
        /// become the current cell; the rest get "off"; the row Tag holds the same bool. Any
        /// exception, including the one raised by reading e.Result after a failed DoWork, shows an
        /// error dialog and leaves formatosCargados unset.
        /// </summary>
        private void worker_RunWorkerCompletedFormats(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                List<object[]> rows = (List<object[]>)e.Result;
                for (int i = 0; i < rows.Count; i++)
                {
                    object[] r = new object[2];
                    r[0] = rows[i][0];
                    r[1] = rows[i][1];
                    int rowFormat = dgFormats.Rows.Add(r);
                    //si el array tiene 2 posiciones es que se ha llenado con datos reales
                    if (rows[i].Length == 2)
                    {
                        if ((bool)rows[i][0] == false)
                        {
                            dgFormats.Rows[rowFormat].Cells[0].Tag = "off";
                            dgFormats.Rows[rowFormat].Tag = rows[i][0];
                        }
                        else
                        {
                            dgFormats.Rows[rowFormat].Cells[0].Tag = "on";
                            dgFormats.Rows[rowFormat].Tag = rows[i][0];
                            dgFormats.CurrentCell = dgFormats.Rows[rowFormat].Cells[0];
                        }

                        dgFormats.Rows[rowFormat].DefaultCellStyle.BackColor = Color.White;

                    }
                }
                formatosCargados = true;
                // impresorasCargadas is set outside this file; if it is still false at this point,
                // this handler leaves the Accept picture hidden.
                if (impresorasCargadas == true && formatosCargados == true)
                {
                    picAccept.Visible = true;
                }
            }
            catch
            {
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk("ERROR", "error en formato",1, true, false, "",0, "");
                mensaje.ShowDialog();
            }

        }
        /// <summary>
        /// Runs on a worker thread. It fetches the APLINK formats through ctrl, styles every
        /// dgFormats column via Invoke and builds one object[2] per format. A format is marked
        /// checked when its file name, without extension and ignoring case, equals fileName's.
        /// Example: "C:\x\Label1.lbl" and "label1.txt" both give LABEL1, so that row is checked;
        /// several formats can match.
        /// </summary>
        private void worker_DoWorkFormats(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            List<object[]> rows = new List<object[]>();
            List<string> formatos = ctrl.DevolverTodosLosFormatosPorTipo("APLINK");//Devolvemos aplink formats
            this.Invoke((MethodInvoker)delegate
            {
            DataGridViewCellStyle dgvStyle = new DataGridViewCellStyle(dgFormats.Columns[0].DefaultCellStyle);
            dgvStyle.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            dgvStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            for (int p = 0; p < dgFormats.Columns.Count; p++)
            {
                dgFormats.Columns[p].HeaderCell.Style = dgvStyle;
                dgFormats.Columns[p].DefaultCellStyle = dgvStyle;
            }
            });
            // A null or empty list yields an empty e.Result and no rows.
            if (formatos != null && formatos.Count > 0)
            {
                for (int i = 0; i < formatos.Count; i++)
                {
                    object[] rowform;
                    rowform = new object[2];

                    if (Path.GetFileNameWithoutExtension(formatos[i].ToString().ToUpper()).Equals(
                        Path.GetFileNameWithoutExtension(fileName.ToString().ToUpper())))
                    {
                        rowform[0] = true;
                    }
                    else rowform[0] = false;
                    rowform[1] = formatos[i].ToString();
                    rows.Add(rowform);
                }
            }
            e.Result = rows;
        }

        /// <summary>
        /// Clears dgPrinters and starts workerImpresoraPrincipal with the workerImpresoraControl
        /// handlers. The handlers are added with += on the existing worker, so each call adds
        /// another subscription, and RunWorkerAsync throws InvalidOperationException if that worker
        /// is still busy.
        /// </summary>
        private void llenarImpresoraActual() {
            dgPrinters.Rows.Clear();
            workerImpresoraPrincipal.DoWork += new System.ComponentModel.DoWorkEventHandler(workerImpresoraControl_DoWork);
            workerImpresoraPrincipal.WorkerSupportsCancellation = true;//queremos q el worker se pueda cancelar
            workerImpresoraPrincipal.WorkerReportsProgress = true;
            workerImpresoraPrincipal.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(workerImpresoraControl_RunWorkerCompleted);
            workerImpresoraPrincipal.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(workerImpresoraControl_ProgressChanged);
            workerImpresoraPrincipal.RunWorkerAsync();
        }

        /// <summary>
        /// Asks workerImpresoraPrincipal to stop before starting the printer-list worker.
        /// CancelAsync only sets CancellationPending, so that worker stops only if its DoWork
        /// checks the flag, and it may still be running when this one starts.
        /// </summary>
        private void llenarImpresoras()
        {
            if (workerImpresoraPrincipal != null)
            {
                workerImpresoraPrincipal.CancelAsync();
            }
            ctrl.DevolverImpresoras();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            worker.WorkerSupportsCancellation = true;//queremos q el worker se pueda cancelar
            worker.WorkerReportsProgress = true;
            worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(worker_ProgressChanged);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Unlike the printer workers, workerFormatos is replaced with a new BackgroundWorker on
        /// each call, so every run starts with exactly one subscription of each handler.
        /// </summary>
        private void llenarFormatos()
        {


            ctrl.DevolverTodosLosFormatos();
            // Rows are cleared here, on the UI thread, before the worker starts, because the
            // completed handler only appends.
            dgFormats.Rows.Clear();
            workerFormatos = new BackgroundWorker();
            workerFormatos.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWorkFormats);
            workerFormatos.WorkerSupportsCancellation = true;//queremos q el worker se pueda cancelar
            workerFormatos.WorkerReportsProgress = true;
            workerFormatos.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(worker_RunWorkerCompletedFormats);
            workerFormatos.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(worker_ProgressChangedFormats);
            workerFormatos.RunWorkerAsync();
        }

        /// <summary>
        /// Evento del click en alguna celda del datagrid de impresoras.
        /// En función de la celda en qué hemos pulsado, cambiamos el estado de las banderas ON-OFF.
        /// Se puede pulsar el check de selección e impresora y para el check de banderas
        /// </summary>
        /// <param name="e.ColumnIndex"></param>
        /// <param name="e.RowIndex"></param>
        private void dgPrinters_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give index -1 and are ignored.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {

                // A click on any checkbox cell toggles it in place; a click on the name column (1)
                // toggles the checkbox in column 0 the same way.
                if (dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCheckBoxCell)
                {
                    DataGridViewCheckBoxCell c = (DataGridViewCheckBoxCell)dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Only rows whose cell 4 Tag reads true (remote printers) can be toggled; for
                    // the others a click always leaves the checkbox off with Tag "off".
                    if (dgPrinters.Rows[e.RowIndex].Cells[4].Tag.ToString().ToLower().Equals("true"))
                    {
                        // == compares object references here; it matches tags set from the literal
                        // "on" in this class because identical literals are interned, so code
                        // setting this tag should use the literal too.
                        if (dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == "on")
                        {
                            dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "off";
                            c.Value = false;
                        }
                        else
                        {
                            dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "on";
                            c.Value = true;
                        }
                    }
                    else
                    {
                        dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "off";
                        c.Value = false;
                    }
                }
                else if(e.ColumnIndex == 1)
                {
                    //type the column of the checkbox you want
                    DataGridViewCheckBoxCell c = (DataGridViewCheckBoxCell)dgPrinters.Rows[e.RowIndex].Cells[0];
                    if (dgPrinters.Rows[e.RowIndex].Cells[4].Tag.ToString().ToLower().Equals("true"))
                    {
                        if (dgPrinters.Rows[e.RowIndex].Cells[0].Tag == "on")
                        {
                            dgPrinters.Rows[e.RowIndex].Cells[0].Tag = "off";
                            c.Value = false;
                        }
                        else
                        {
                            dgPrinters.Rows[e.RowIndex].Cells[0].Tag = "on";
                            c.Value = true;
                        }
                    }
                    else
                    {
                        dgPrinters.Rows[e.RowIndex].Cells[0].Tag = "off";
                        c.Value = false;
                    }

                }

            }
        }

        /// <summary>
        /// Clicking the checkbox (column 0) or the format name (column 1) flips the row's column 0
        /// Tag between "on" and "off" and sets the checkbox value to match. Other rows are left as
        /// they are, so several formats can be on at once. Header clicks (row -1) do nothing.
        /// </summary>
        private void dgFormats_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {

                if (dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCheckBoxCell)
                {
                    DataGridViewCheckBoxCell c = (DataGridViewCheckBoxCell)dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == "on")
                    {
                        dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "off";
                        c.Value = false;

                    }
                    else
                    {
                        dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "on";
                        c.Value = true;
                    }
                }

            }
            else if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                if (dgFormats.Rows[e.RowIndex].Cells[0] is DataGridViewCheckBoxCell)
                {
                    DataGridViewCheckBoxCell c = (DataGridViewCheckBoxCell)dgFormats.Rows[e.RowIndex].Cells[0];
                    if (dgFormats.Rows[e.RowIndex].Cells[0].Tag == "on")
                    {
                        dgFormats.Rows[e.RowIndex].Cells[0].Tag = "off";
                        c.Value = false;

                    }
                    else
                    {
                        dgFormats.Rows[e.RowIndex].Cells[0].Tag = "on";
                        c.Value = true;
                    }
                }
            }
        }


        /// <summary>
        /// Closes the form; nothing in this handler reads the grid selections.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
       
    }
}
