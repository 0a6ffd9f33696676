/*
 * Lists the HR label formats and sends the ones the user ticks to the printer set in the machine
 * settings, showing each step's result as a progress bar, a coloured message and a tick or cross
 * icon. The constructor resets the bars, translates the labels and shows the printer details. It
 * also starts a BackgroundWorker that gathers format names off the UI thread; its completion
 * handler then fills the grid on the UI thread. Which rows are ticked is kept in each row's
 * first-cell Tag as "on" or "off", and the accept handler reads it back. For each ticked format,
 * pasarColeccionAJSON fills the ZipFile and json fields, and enviarFormatoAPrinter sends from
 * those same fields, so the two must run in that order for each format.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using log4net;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Control.FCPictureBox;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.HR.Control;

#endregion

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.Printers_HR
{
    /// <summary>
    /// Clase formulario para la impresión de etiquetas
    /// </summary>
    public class frmPrintHR : Form
    {
        #region Members
        /// <summary>
        /// Created anew on each CargarFormatos call, and used only to build the list of format
        /// rows.
        /// </summary>
        private BackgroundWorker workerFormatos;
        #endregion

        #region Variables Privadas

        /// <summary>
        /// Format that starts out ticked; it is matched against listed names by base name, ignoring
        /// case and extension.
        /// </summary>
        private string fileName = string.Empty;
        /// <summary>
        /// Text produced by the last successful conversion in pasarColeccionAJSON;
        /// enviarFormatoAPrinter sends nothing while it is empty.
        /// </summary>
        private string json = string.Empty;

        #endregion

        #region Variables Publicas

        /// <summary>
        /// Gives this form its translations, the format list, the editor's object collection and
        /// the machine's printer settings.
        /// </summary>
        public ctrlPrincipal ctrl;
        /// <summary>
        /// Package bytes for the format being sent: filled by pasarColeccionAJSON, then copied to
        /// lastSend.zip and handed to the printer by enviarFormatoAPrinter.
        /// </summary>
        public byte[] ZipFile;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor de defecto del frmPrintHR
        /// </summary>
        /// <param name="ctrl">Control principal del editor de etiquetas</param>
        /// <param name="formatName">Nombre del formato seleccionado</param>
        public frmPrintHR(ctrlPrincipal ctrl, string formatName)
        {
            // Must come first, because every call below reads or writes designer-created controls.
            InitializeComponent();
            this.ctrl = ctrl;

            //Forzar a que el formato que tiene el papanel que esta activo sea el seleccionado en la pantalla
            fileName = formatName;

            // Iniciar_Poner_Barras_Inicial reads ctrl.machine, so ctrl has to be assigned before
            // this call.
            Iniciar_Poner_Barras_Inicial();
            Configurar_Idiomas();
            // Returns before any rows exist; the grid is filled later, when the worker completes.
            CargarFormatos();
            CargarImpresoras();
        }
        #endregion

        #region Variables Metodos
        /// <summary>
        /// Styles the grid and starts the background load of format rows; calling it again clears
        /// the grid and loads it afresh.
        /// </summary>
        public void CargarFormatos()
        {
            // Clearing first keeps a repeated call from adding the same formats twice.
            dgFormats.Rows.Clear();
            // The copy constructor gives a separate style, so changing font and alignment leaves
            // column 0's original style untouched.
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle(dgFormats.Columns[0].DefaultCellStyle);
            cellStyle.Font = new Font("Arial", 10, FontStyle.Regular);
            cellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            for (int i = 0; i < dgFormats.Columns.Count; i++)
            {
                // Chained assignment: each column's header and body cells share this one style
                // object, so all columns look the same.
                dgFormats.Columns[i].HeaderCell.Style =
                dgFormats.Columns[i].DefaultCellStyle = cellStyle;
            }
            // Both handlers are attached before RunWorkerAsync, so the completion event cannot be
            // missed.
            workerFormatos = new System.ComponentModel.BackgroundWorker();
            this.workerFormatos.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWorkFormats);
            this.workerFormatos.WorkerSupportsCancellation = true;
            this.workerFormatos.WorkerReportsProgress = true;
            this.workerFormatos.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompletedFormats);
            // DoWork runs on a thread-pool thread; RunWorkerCompleted is raised back on the thread
            // that started the worker, here the UI thread, which is why only the completion
            // handler touches dgFormats.
            workerFormatos.RunWorkerAsync();
        }
        #region Trabajar con datos en segundo plano.

        /// <summary>
        /// Codigo que ejecuta el trabajo en segundo plano.
        /// </summary>
        private void worker_DoWorkFormats(object sender, DoWorkEventArgs e)
        {
            // Each entry is a two-slot array: slot 0 holds the tick state as a bool, and slot 1
            // holds the format name.
            List<object[]> datos = new List<object[]>();
            // A null or empty list leads to an empty result, so the grid simply stays empty.
            List<string> ubfs = ctrl.DevolverTodosLosFormatosPorTipo("HR");


            if (ubfs != null && ubfs.Count > 0)
            {
                for (int i = 0; i < ubfs.Count; i++)
                {
                    object[] ubf = new object[2];
                    // Example: the entry "C:/F/Label1.ubf" and a fileName of "label1" both reduce
                    // to "LABEL1", so that row starts ticked. Any entry whose base name matches is
                    // ticked.
                    if (Path.GetFileNameWithoutExtension(ubfs[i].ToString().ToUpper()).Equals(Path.GetFileNameWithoutExtension(fileName.ToString().ToUpper())))
                    {
                        ubf[0] = true;
                    }
                    else
                    {
                        ubf[0] = false;
                    }
                    ubf[1] = ubfs[i].ToString();
                    datos.Add(ubf);
                }
            }
            // The result is handed to worker_RunWorkerCompletedFormats through
            // RunWorkerCompletedEventArgs.Result.
            e.Result = datos;
        }

        /// <summary>
        /// Codigo que ejecuta al finalizar el trabajo en segundo plano.
        /// </summary>
        private void worker_RunWorkerCompletedFormats(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // If DoWork threw, reading e.Result throws here, and the catch below shows the
                // generic format error.
                List<object[]> datos = (List<object[]>)e.Result;

                for (int i = 0; i < datos.Count; i++)
                {
                    object[] datosPerson = new object[2];
                    object[] datosDev = datos[i];
                    datosPerson[0] = datosDev[0];
                    datosPerson[1] = datosDev[1];
                    // Rows.Add returns the index of the new row. The bool in slot 0 sets the
                    // checkbox, so the check mark agrees with the Tag set just below.
                    int it = dgFormats.Rows.Add(datosPerson);
                    object[] descarga = datos[i];
                    // Each row added here gets its first-cell Tag set, and the selection loops in
                    // picAccept_Click depend on that Tag.
                    if (descarga.Length == 2)
                    {
                        if ((bool)descarga[0] == false)
                        {
                            dgFormats.Rows[it].Cells[0].Tag = "off";
                            dgFormats.Rows[it].Tag = datos[i][0];
                        }
                        else
                        {
                            dgFormats.Rows[it].Cells[0].Tag = "on";
                            dgFormats.Rows[it].Tag = datos[i][0];
                            // Making the ticked row current also selects and highlights it, so the
                            // preselected format is visible when the form opens.
                            dgFormats.CurrentCell = dgFormats.Rows[it].Cells[0];
                            dgFormats.Rows[it].Selected = true;
                        }
                        dgFormats.Rows[it].DefaultCellStyle.BackColor = Color.White;
                    }
                }
             }
            catch
            {
                frmMensajeUnicoOk frmMU = new frmMensajeUnicoOk("ERROR", "error en formato", 1, true, false, "", 0, "");
                frmMU.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Shows the model, IP and name stored in ctrl.machine next to their translated captions;
        /// these are the same settings that enviarFormatoAPrinter uses to send.
        /// </summary>
        public void CargarImpresoras()
        {
            #region Cargar datos impresora actual
            lblModeloPrinter.Text = ctrl.Traductor("Frm_MensajeUnico_PrinterModel");
            lblModeloPrinterValue.Text = ctrl.machine.PRINTER_MODEL;
            lblIPAdress.Text = ctrl.Traductor("Frm_New_Printer_IP_Address");
            lblIPAdressValue.Text = ctrl.machine.PRINTER_IP;
            lblNamePrinter.Text = ctrl.Traductor("Frm_New_Printer_Printer_Name");
            lblNamePrinterValue.Text = ctrl.machine.PRINTER_NAME;
            #endregion

        }

        /// <summary>
        /// Replaces the designer's fixed texts with translations looked up by key through
        /// ctrl.Traductor.
        /// </summary>
        private void Configurar_Idiomas(){
            lblTitleSendConfiguration.Text = ctrl.Traductor("Frm_HR_Conextion_Printer");
            lblTitleComprobarColeccion.Text = ctrl.Traductor("Frm_HR_Comprobar_Coleccion");
            lblTitleTransformandoLenguajeImpresora.Text = ctrl.Traductor("Frm_HR_Transformating_Languaje_to_Printer");
            lblTitleEnviandoFormato.Text = ctrl.Traductor("Frm_HR_Sending_Format");
            lblSendPrintFormat.Text = ctrl.Traductor("Frm_Print_Print_Format");
        }

        /// <summary>
        /// The designer leaves each bar at 50, so all four are set to 0. Refresh repaints them at
        /// once, instead of waiting for the message loop.
        /// </summary>
        private void Iniciar_Poner_Barras_Inicial(){
            //Poner a cero las barras

            prgBarComprobarColeccion.Value = 0;
            prgBarComprobarConexion.Value = 0;
            prgBarEnviarALaImpresora.Value = 0;
            prgBarTransformarObjetos.Value = 0;

            prgBarComprobarColeccion.Refresh();
            prgBarComprobarConexion.Refresh();
            prgBarEnviarALaImpresora.Refresh();
            prgBarTransformarObjetos.Refresh();

            lblMensajeConexion.Visible = false;
            lblMensajeComprobarModelo.Visible = false;

            // The print switch starts from the saved machine setting. Its Tag mirrors that
            // setting, and enviarFormatoAPrinter reads the Tag to decide whether to print.
            if (ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT == false)
            {
                picPonerAImprimir.Tag = "off";
                picPonerAImprimir.BackgroundImage = Resources.switch_x;
            }
            else
            {
                picPonerAImprimir.Tag = "on";
                picPonerAImprimir.BackgroundImage = Resources.switch_ok;
            }

        }

        #endregion

        #region Eventos
        /// <summary>
        /// Delegado encargado de lanzar la impresion del formato o formatos cuando se le da al boton selecionado.
        /// </summary>
        /// <param name="sender">Boton de confirmar</param>
        /// <param name="e">Evento de click</param>
        private void picAccept_Click(object sender, EventArgs e)
        {
             // Stays false if any check fails before the loop; after the loop it holds the result
             // of the last format sent.
             bool bEnviado = false;
             // If no row is ticked, only an information message is shown and the form stays open.
             if (comprobarSeleccionFormatos())
             {

                 // The checks are nested: a failure shows a red message with a cross and skips
                 // every later step, then control drops to the final result message below.
                 if (ComprobarConexionImpresora())
                 {
                     lblMensajeConexion.Visible = true;
                     lblMensajeConexion.Text = ctrl.Traductor("Frm_HR_IP_Enabled");
                     lblMensajeConexion.ForeColor = Color.Green;
                     // The whole sequence runs on the UI thread without returning to the message
                     // loop, so each Refresh or Update forces the new state to paint now.
                     lblMensajeConexion.Refresh();

                     if (ComprobarModeloHR())
                     {
                         lblMensajeComprobarModelo.Visible = true;
                         lblMensajeComprobarModelo.Text = ctrl.Traductor("Frm_HR_Check_Correct_Model");
                         lblMensajeComprobarModelo.ForeColor = Color.Green;
                         picComprobarConexion.Visible = true;
                         picComprobarConexion.BackgroundImage = Resources.CodigoCorrecto;
                         prgBarComprobarConexion.Value = 100;
                         prgBarComprobarConexion.Refresh();
                         picComprobarConexion.Refresh();
                         lblMensajeComprobarModelo.Refresh();

                         // This checks the editor's current object collection, not the files
                         // selected in the grid.
                         if (ComprobarColeccionObjetos())
                         {
                             lblMensajeComprobarColeccionObjetos.Visible = true;
                             lblMensajeComprobarColeccionObjetos.Text = ctrl.Traductor("Frm_HR_Mensaje_Correct_Colection");
                             lblMensajeComprobarColeccionObjetos.ForeColor = Color.Green;
                             lblMensajeComprobarColeccionObjetos.Refresh();

                             if (ComprobarImagenes())
                             {
                                 lblMensajeComprobarImagenes.Visible = true;
                                 lblMensajeComprobarImagenes.Text = ctrl.Traductor("Frm_HR_Correct_Image");
                                 lblMensajeComprobarImagenes.ForeColor = Color.Green;
                                 picComprobarColecciondeObjetos.Visible = true;
                                 picComprobarColecciondeObjetos.BackgroundImage = Resources.CodigoCorrecto;
                                 prgBarComprobarColeccion.Value = 100;
                                 prgBarComprobarColeccion.Refresh();
                                 lblMensajeComprobarImagenes.Refresh();
                                 picComprobarColecciondeObjetos.Refresh();

                                 // Formats are sent one after another, in grid order.
                                 List<string> seleccionadoFormatos = getFormatosSeleccionados();
                                 for (int i = 0; i < seleccionadoFormatos.Count; i++)
                                 {
                                     // Resetting the bars for each format makes every format's
                                     // progress start again from zero.
                                     prgBarTransformarObjetos.Value = 0;
                                     prgBarEnviarALaImpresora.Value = 0;

                                     lblFormatoQueEstaEnviando.Visible = true;
                                     lblFormatoQueEstaEnviando.Text = seleccionadoFormatos[i].ToString();
                                     lblFormatoQueEstaEnviando.Update();

                                     // Fills ZipFile and json for this format;
                                     // enviarFormatoAPrinter below depends on those fields.
                                     if (pasarColeccionAJSON(seleccionadoFormatos[i]))
                                     {
                                         lblMensajeTransformarEtiqueta.Visible = true;
                                         lblMensajeTransformarEtiqueta.Text = ctrl.Traductor("Frm_HR_Tranformating_Lenguaje_Printer");
                                         lblMensajeTransformarEtiqueta.ForeColor = Color.Green;
                                         picComprobarJSON.Visible = true;
                                         picComprobarJSON.BackgroundImage = Resources.CodigoCorrecto;
                                         prgBarTransformarObjetos.Value = 100;
                                         prgBarTransformarObjetos.Refresh();
                                         lblMensajeTransformarEtiqueta.Refresh();
                                         picComprobarJSON.Refresh();
                                         // Example: "Label1.ubf" becomes "Label1.json". Replace
                                         // removes every ".ubf" in the name, not just a trailing
                                         // one.
                                         string nombreFormato = seleccionadoFormatos[i].Replace(".ubf", "");
                                         nombreFormato += ".json";
                                         // Overwritten on each pass, so after the loop only the
                                         // last format's result is left.
                                         bEnviado = enviarFormatoAPrinter(nombreFormato);
                                         if (bEnviado)
                                         {
                                             lblMensajeEnviandoFormato.Visible = true;
                                             lblMensajeEnviandoFormato.Text = ctrl.Traductor("Frm_HR_Send_Format");
                                             lblMensajeEnviandoFormato.ForeColor = Color.Green;
                                             picComprobarEnvioFormato.Visible = true;
                                             picComprobarEnvioFormato.BackgroundImage = Resources.CodigoCorrecto;
                                             lblMensajeEnviandoFormato.Refresh();
                                             picComprobarEnvioFormato.Refresh();
                                         }
                                         else
                                         {
                                             lblMensajeEnviandoFormato.Visible = true;
                                             lblMensajeEnviandoFormato.Text = ctrl.Traductor("Frm_HR_Send_Format");
                                             lblMensajeEnviandoFormato.ForeColor = Color.Red;
                                             picComprobarEnvioFormato.Visible = true;
                                             picComprobarEnvioFormato.BackgroundImage = Resources.CodigoInCorrecto;
                                             lblMensajeEnviandoFormato.Refresh();
                                             picComprobarEnvioFormato.Refresh();
                                         }
                                     }
                                     else
                                     {
                                         lblMensajeTransformarEtiqueta.Visible = true;
                                         lblMensajeTransformarEtiqueta.Text = ctrl.Traductor("Frm_HR_Tranformating_Lenguaje_Printer");
                                         lblMensajeTransformarEtiqueta.ForeColor = Color.Red;
                                         picComprobarJSON.Visible = true;
                                         picComprobarJSON.BackgroundImage = Resources.CodigoInCorrecto;
                                         lblMensajeTransformarEtiqueta.Refresh();
                                         picComprobarJSON.Refresh();
                                     }

                                 }
                             }
                             else
                             {
                                 lblMensajeComprobarImagenes.Visible = true;
                                 lblMensajeComprobarImagenes.Text = ctrl.Traductor("Frm_HR_Correct_Image");
                                 lblMensajeComprobarImagenes.ForeColor = Color.Red;
                                 picComprobarColecciondeObjetos.Visible = true;
                                 picComprobarColecciondeObjetos.BackgroundImage = Resources.CodigoInCorrecto;
                             }
                         }
                         else
                         {
                             lblMensajeComprobarColeccionObjetos.Visible = true;
                             lblMensajeComprobarColeccionObjetos.Text = ctrl.Traductor("Frm_HR_Mensaje_Correct_Colection");
                             lblMensajeComprobarColeccionObjetos.ForeColor = Color.Red;
                             picComprobarColecciondeObjetos.Visible = true;
                             picComprobarColecciondeObjetos.BackgroundImage = Resources.CodigoInCorrecto;
                             lblMensajeComprobarColeccionObjetos.Refresh();
                             picComprobarColecciondeObjetos.Refresh();
                         }
                     }
                     else
                     {
                         lblMensajeComprobarModelo.Visible = true;
                         lblMensajeComprobarModelo.Text = ctrl.Traductor("Frm_HR_Check_Correct_Model");
                         lblMensajeComprobarModelo.ForeColor = Color.Red;
                         picComprobarConexion.Visible = true;
                         picComprobarConexion.BackgroundImage = Resources.CodigoInCorrecto;
                         picComprobarConexion.Refresh();
                         lblMensajeComprobarModelo.Refresh();
                     }
                 }
                 else
                 {
                     lblMensajeConexion.Visible = true;
                     lblMensajeConexion.Text = ctrl.Traductor("Frm_HR_IP_Enabled");
                     lblMensajeConexion.ForeColor = Color.Red;
                     picComprobarConexion.BackgroundImage = Resources.CodigoInCorrecto;
                     picComprobarConexion.Visible = true;
                     picComprobarConexion.Refresh();
                     lblMensajeConexion.Refresh();
                 }

                 // Compruebo si se a enviado Correctamente la impresion para dar el resultado oportuno.
                 if (!bEnviado)
                 {
                     // Both outcomes fill the send bar, show a modal message, then close the form
                     // once the user dismisses it.
                     prgBarEnviarALaImpresora.Value = 100;
                     picComprobarEnvioFormato.Visible = false;
                     // On failure the message uses the FTP send error text.
                     frmMensajeUnicoOk frmMU = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Print_Error_FTP"), 1, true, false, "", 0, "");
                     frmMU.ShowDialog();
                     Close();
                 }
                 else
                 {
                     prgBarEnviarALaImpresora.Value = 100;
                     picComprobarEnvioFormato.Visible = true;
                     frmMensajeUnicoOk frmMU = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Print_BODY_OK"), 2, true, false, "", 0, "");
                     frmMU.ShowDialog();
                     Close();
                 }
             }
             else
             {
                 // This branch does not call Close, so the user can tick a format and press accept
                 // again.
                 frmMensajeUnicoOk frmMU = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_TIJ_No_Selected_Formats"), 2, true, false, "", 0, "");
                 frmMU.ShowDialog();
             }
        }

        /// <summary>
        /// Comprobar que hay formatos seleccionados para imprimir.
        /// </summary>
        /// <returns>true/false</returns>
        private bool comprobarSeleccionFormatos()
        {
            // Stops at the first row whose first-cell Tag is "on".
            bool hayFormatosSeleccionados = false;

            for (int i = 0; i < dgFormats.Rows.Count; i++)
            {
                // Tag holds a string, so Equals compares text values here.
                if (dgFormats.Rows[i].Cells[0].Tag.Equals("on"))
                {
                    hayFormatosSeleccionados = true;
                    break;
                }
            }
            return hayFormatosSeleccionados;
        }

        /// <summary>
        /// Obterner los formatos seleccionados para imprimir.
        /// </summary>
        /// <returns>Devuelve la lista de formatos seleccionados</returns>
        private List<string> getFormatosSeleccionados()
        {
            // Names come from the second column, in row order, for each row tagged "on".
            List<string> seleccionados = new List<string>();
            for (int i = 0; i < dgFormats.Rows.Count; i++)
            {
                if (dgFormats.Rows[i].Cells[0].Tag.Equals("on"))
                {
                    // The text here is the name as supplied by DevolverTodosLosFormatosPorTipo;
                    // pasarColeccionAJSON turns it into a .ubf path.
                    seleccionados.Add(dgFormats.Rows[i].Cells[1].Value.ToString());
                }
            }
            return seleccionados;
        }

        private bool ComprobarConexionImpresora()
        {
            return true;
        }

        /// <summary>
        /// Also fills the connection bar to 100 as a side effect.
        /// </summary>
        private Boolean ComprobarModeloHR()
        {
            Boolean bModeloCorrecto = true;
            prgBarComprobarConexion.Value = 100;
            return bModeloCorrecto;
        }

        /// <summary>
        /// Sets the collection bar halfway, then returns true only when the editor's object
        /// collection has at least one object.
        /// </summary>
        private Boolean ComprobarColeccionObjetos()
        {
            Boolean coleccionCorrecta = true;
            prgBarComprobarColeccion.Value = 50;

            if (ctrl.getColeccionDeObjetos().getObjectCollection().Count > 0)
            {
                coleccionCorrecta = true;
            }
            else
            {
                coleccionCorrecta = false;
            }
            return coleccionCorrecta;
        }

        /// <summary>
        /// Fills the collection bar to 100 as a side effect.
        /// </summary>
        private Boolean ComprobarImagenes()
        {
            Boolean imagesCorrect = true;
            prgBarComprobarColeccion.Value = 100;
            return imagesCorrect;
        }

        /// <summary>
        /// Reads the format file and fills ZipFile and json. Progress goes 5, 30, 80, 90, then 100
        /// on the way out, and the method returns false if the file is missing or the reader
        /// returns null.
        /// </summary>
        private Boolean pasarColeccionAJSON(string formato)
        {
            prgBarTransformarObjetos.Value = 5;
            Boolean bCoreJsonCorrect = true;

            FachadaAplink.getControlLecturaEscritura(-1);
            int iPlataformaAplink = 1;

            prgBarTransformarObjetos.Value = 30;
            if (iPlataformaAplink != 0)
            {
                // Comprobar si el archivo .ubf existe.
                string nToSend = formato;
                // Example: "Label1" becomes "Label1.ubf", while "Label1.ubf" is left as it is.
                if (!nToSend.EndsWith(".ubf"))
                    nToSend = nToSend + ".ubf";
                // Formats are always read from the fixed folder C:/BRIRITOR/FORMAT/, whatever
                // folder the listed name came from.
                if (File.Exists(Path.Combine("C:/BRIRITOR/FORMAT/", nToSend))){
                    ILecturaEscrituraHRUBF Irw2 = BRIRITOR.Editor.Persistance.FachadaHR.getControlLecturaEscritura(-1);
                    prgBarTransformarObjetos.Value = 80;
                    string jsonStringAuxiliar = string.Empty;
                    // The reader returns the package bytes and writes the text through the ref
                    // argument; a null return means the conversion failed.
                    ZipFile = Irw2.DevolverJsonCompleto(Path.Combine("C:/BRIRITOR/FORMAT/", nToSend), ref jsonStringAuxiliar, true);
                    prgBarTransformarObjetos.Value = 90;
                    if (ZipFile != null)
                    {
                        // json is assigned only after ZipFile is confirmed non-null, so a failed
                        // conversion leaves json as it was.
                        json = jsonStringAuxiliar;
                        bCoreJsonCorrect = true;
                    }
                    else
                        bCoreJsonCorrect = false;
                }
                else
                    bCoreJsonCorrect = false;
            }else{
                prgBarTransformarObjetos.Value = 100;
                return false;
            }
            prgBarTransformarObjetos.Value = 100;
            return bCoreJsonCorrect;
        }

        private Boolean enviarFormatoAPrinter(string nombreFormato)
        {
            // With json still empty, nothing is written or sent and the method returns false.
            if (json != String.Empty)
            {
                try
                {
                    // C:/BRIRITOR/lastSend.zip always holds a copy of the most recently sent
                    // package. It is replaced on every send. A failure writing this copy does not
                    // stop the send.
                    if (File.Exists("C:/BRIRITOR/lastSend.zip"))
                    {
                        File.Delete("C:/BRIRITOR/lastSend.zip");
                    }
                    // FileMode.Create makes an empty file, and the bytes are then written one at a
                    // time.
                    using (FileStream sw = new FileStream("C:/BRIRITOR/lastSend.zip", FileMode.Create))
                    {
                        for (int i = 0; i < ZipFile.Length; i++)
                        {
                            sw.WriteByte(ZipFile[i]);
                        }
                    }
                }
                catch{ }
                // The backup step is done whether or not it succeeded, so the bar moves on anyway.
                prgBarEnviarALaImpresora.Value = 20;
                bool bPrint = false;
                // The switch Tag decides whether the printer is asked to print as well as receive
                // the format.
                if (picPonerAImprimir.Tag.Equals("on"))
                {
                    bPrint = true;
                }
                // Sends the printer name, the .json name, the package bytes, the IP, the port and
                // the print flag; the bool this returns becomes the send result shown in
                // picAccept_Click.
                return HRControl.EnviarAImpresoraLaColeccion(ctrl.machine.PRINTER_NAME, nombreFormato, ZipFile, ctrl.machine.PRINTER_IP,ctrl.machine.PRINTER_PORT,bPrint );
            }else{
                return false;
            }
        }

        /// <summary>
        /// The checkbox column is read-only, so ticks change only here. A click in column 0 toggles
        /// the Tag, the check mark and the row highlight; a click in column 1 toggles the Tag and
        /// check mark but leaves the highlight as it is.
        /// </summary>
        private void dgFormats_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a header click, which is ignored for the checkbox column.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                if (dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCheckBoxCell)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    if (dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == "on")
                    {
                        dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "off";
                        chk.Value = false;
                        dgFormats.Rows[e.RowIndex].Selected = false;
                    }
                    else
                    {
                        // The Tag must change along with the check mark, because the send loop
                        // reads the Tag, not the checkbox value.
                        dgFormats.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = "on";
                        chk.Value = true;
                        dgFormats.Rows[e.RowIndex].Selected = true;
                    }
                }
            }
            else if (e.ColumnIndex == 1 && (dgFormats.Rows[e.RowIndex].Cells[0] is DataGridViewCheckBoxCell))
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dgFormats.Rows[e.RowIndex].Cells[0];
                if (dgFormats.Rows[e.RowIndex].Cells[0].Tag == "on")
                {
                    dgFormats.Rows[e.RowIndex].Cells[0].Tag = "off";
                    chk.Value = false;
                }
                else
                {
                    dgFormats.Rows[e.RowIndex].Cells[0].Tag = "on";
                    chk.Value = true;
                }
            }
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            // Closes without sending and without changing any machine setting.
            Close();
        }

        /// <summary>
        /// Turns the print switch on or off; a null Tag counts as off. The new state is also
        /// written to ctrl.machine, so the next opening of this form starts from it.
        /// </summary>
        private void picPonerAImprimir_Click(object sender, EventArgs e)
        {
            if (picPonerAImprimir.Tag == null || picPonerAImprimir.Tag.Equals("off"))
            {
                picPonerAImprimir.Tag = "on";
                picPonerAImprimir.BackgroundImage = Resources.switch_ok;
                // Storing the choice in PRINT_SETTINGS_PRINT_FORMAT is what
                // Iniciar_Poner_Barras_Inicial reads back when the form is next opened.
                ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT = true;
            }
            else
            {
                picPonerAImprimir.Tag = "off";
                picPonerAImprimir.BackgroundImage = Resources.switch_x;
                ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT = false;
            }
        }

        #endregion

        #region Windows Form Codigo Generado

        /// <summary>
        /// Variable requerida para el diseñador
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos utilizados.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se eliminan; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only when called from Dispose, and not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSelectPrinterTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblTitleSendConfiguration = new System.Windows.Forms.Label();
            this.lblTitleComprobarColeccion = new System.Windows.Forms.Label();
            this.lblTitleTransformandoLenguajeImpresora = new System.Windows.Forms.Label();
            this.lblTitleEnviandoFormato = new System.Windows.Forms.Label();
            this.lblMensajeConexion = new System.Windows.Forms.Label();
            this.lblMensajeComprobarModelo = new System.Windows.Forms.Label();
            this.dgFormats = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblSteps = new System.Windows.Forms.Label();
            this.lblSelectPrinter = new System.Windows.Forms.Label();
            this.lbloSelectformatToPrint = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblNamePrinterValue = new System.Windows.Forms.Label();
            this.lblNamePrinter = new System.Windows.Forms.Label();
            this.lblIPAdressValue = new System.Windows.Forms.Label();
            this.lblIPAdress = new System.Windows.Forms.Label();
            this.lblModeloPrinterValue = new System.Windows.Forms.Label();
            this.lblModeloPrinter = new System.Windows.Forms.Label();
            this.lblMensajeComprobarImagenes = new System.Windows.Forms.Label();
            this.lblMensajeComprobarColeccionObjetos = new System.Windows.Forms.Label();
            this.lblMensajeTransformarEtiqueta = new System.Windows.Forms.Label();
            this.lblMensajeEnviandoFormato = new System.Windows.Forms.Label();
            this.picComprobarConexion = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picComprobarColecciondeObjetos = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picComprobarJSON = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picComprobarEnvioFormato = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblFormatoQueEstaEnviando = new System.Windows.Forms.Label();
            this.prgBarEnviarALaImpresora = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgBarTransformarObjetos = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgBarComprobarColeccion = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgBarComprobarConexion = new BRIRITOR.Editor.Control.NewProgressBar();
            this.lblSendPrintFormat = new System.Windows.Forms.Label();
            this.picPonerAImprimir = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFormats)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarConexion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarColecciondeObjetos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarJSON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarEnvioFormato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPonerAImprimir)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Location = new System.Drawing.Point(20, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(740, 1);
            this.panel2.TabIndex = 83;
            // 
            // lblSelectPrinterTitle
            // 
            this.lblSelectPrinterTitle.AutoSize = true;
            this.lblSelectPrinterTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectPrinterTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblSelectPrinterTitle.Location = new System.Drawing.Point(20, 20);
            this.lblSelectPrinterTitle.Name = "lblSelectPrinterTitle";
            this.lblSelectPrinterTitle.Size = new System.Drawing.Size(98, 19);
            this.lblSelectPrinterTitle.TabIndex = 82;
            this.lblSelectPrinterTitle.Text = "PRINTER HR";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.panel1.Controls.Add(this.picAccept);
            this.panel1.Controls.Add(this.picCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 491);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 70);
            this.panel1.TabIndex = 84;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(727, 13);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAccept.TabIndex = 56;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(667, 13);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCancel.TabIndex = 57;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DarkGray;
            this.panel6.Location = new System.Drawing.Point(303, 58);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1, 415);
            this.panel6.TabIndex = 103;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(303, 58);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 415);
            this.panel4.TabIndex = 104;
            // 
            // lblTitleSendConfiguration
            // 
            this.lblTitleSendConfiguration.AutoSize = true;
            this.lblTitleSendConfiguration.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleSendConfiguration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTitleSendConfiguration.Location = new System.Drawing.Point(310, 190);
            this.lblTitleSendConfiguration.Name = "lblTitleSendConfiguration";
            this.lblTitleSendConfiguration.Size = new System.Drawing.Size(309, 19);
            this.lblTitleSendConfiguration.TabIndex = 105;
            this.lblTitleSendConfiguration.Text = "Comprobando conexión con la impresora";
            // 
            // lblTitleComprobarColeccion
            // 
            this.lblTitleComprobarColeccion.AutoSize = true;
            this.lblTitleComprobarColeccion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleComprobarColeccion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTitleComprobarColeccion.Location = new System.Drawing.Point(310, 258);
            this.lblTitleComprobarColeccion.Name = "lblTitleComprobarColeccion";
            this.lblTitleComprobarColeccion.Size = new System.Drawing.Size(264, 19);
            this.lblTitleComprobarColeccion.TabIndex = 106;
            this.lblTitleComprobarColeccion.Text = "Comprobando colección de objetos";
            // 
            // lblTitleTransformandoLenguajeImpresora
            // 
            this.lblTitleTransformandoLenguajeImpresora.AutoSize = true;
            this.lblTitleTransformandoLenguajeImpresora.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleTransformandoLenguajeImpresora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTitleTransformandoLenguajeImpresora.Location = new System.Drawing.Point(310, 331);
            this.lblTitleTransformandoLenguajeImpresora.Name = "lblTitleTransformandoLenguajeImpresora";
            this.lblTitleTransformandoLenguajeImpresora.Size = new System.Drawing.Size(267, 19);
            this.lblTitleTransformandoLenguajeImpresora.TabIndex = 107;
            this.lblTitleTransformandoLenguajeImpresora.Text = "Transformando lenguaje impresora";
            // 
            // lblTitleEnviandoFormato
            // 
            this.lblTitleEnviandoFormato.AutoSize = true;
            this.lblTitleEnviandoFormato.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleEnviandoFormato.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTitleEnviandoFormato.Location = new System.Drawing.Point(310, 391);
            this.lblTitleEnviandoFormato.Name = "lblTitleEnviandoFormato";
            this.lblTitleEnviandoFormato.Size = new System.Drawing.Size(231, 19);
            this.lblTitleEnviandoFormato.TabIndex = 108;
            this.lblTitleEnviandoFormato.Text = "Enviando formato a impresora";
            // 
            // lblMensajeConexion
            // 
            this.lblMensajeConexion.AutoSize = true;
            this.lblMensajeConexion.ForeColor = System.Drawing.Color.Green;
            this.lblMensajeConexion.Location = new System.Drawing.Point(314, 230);
            this.lblMensajeConexion.Name = "lblMensajeConexion";
            this.lblMensajeConexion.Size = new System.Drawing.Size(147, 13);
            this.lblMensajeConexion.TabIndex = 113;
            this.lblMensajeConexion.Text = "La dirección ip esta habilitada";
            this.lblMensajeConexion.Visible = false;
            // 
            // lblMensajeComprobarModelo
            // 
            this.lblMensajeComprobarModelo.AutoSize = true;
            this.lblMensajeComprobarModelo.ForeColor = System.Drawing.Color.Green;
            this.lblMensajeComprobarModelo.Location = new System.Drawing.Point(314, 246);
            this.lblMensajeComprobarModelo.Name = "lblMensajeComprobarModelo";
            this.lblMensajeComprobarModelo.Size = new System.Drawing.Size(199, 13);
            this.lblMensajeComprobarModelo.TabIndex = 114;
            this.lblMensajeComprobarModelo.Text = "La comprobación del modelo es correcto";
            this.lblMensajeComprobarModelo.Visible = false;
            // 
            // dgFormats
            // 
            this.dgFormats.AllowUserToAddRows = false;
            this.dgFormats.AllowUserToDeleteRows = false;
            this.dgFormats.AllowUserToResizeColumns = false;
            this.dgFormats.AllowUserToResizeRows = false;
            this.dgFormats.BackgroundColor = System.Drawing.Color.White;
            this.dgFormats.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgFormats.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgFormats.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFormats.ColumnHeadersVisible = false;
            this.dgFormats.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgFormats.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgFormats.GridColor = System.Drawing.Color.Black;
            this.dgFormats.Location = new System.Drawing.Point(20, 74);
            this.dgFormats.Name = "dgFormats";
            this.dgFormats.ReadOnly = true;
            this.dgFormats.RowHeadersVisible = false;
            this.dgFormats.Size = new System.Drawing.Size(266, 352);
            this.dgFormats.TabIndex = 115;
            this.dgFormats.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgFormats_CellClick);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "S";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Width = 25;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Format Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.DarkGray;
            this.panel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel5.Location = new System.Drawing.Point(317, 182);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(440, 1);
            this.panel5.TabIndex = 119;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel3.Location = new System.Drawing.Point(317, 182);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(440, 1);
            this.panel3.TabIndex = 118;
            // 
            // lblSteps
            // 
            this.lblSteps.AutoSize = true;
            this.lblSteps.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSteps.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblSteps.Location = new System.Drawing.Point(313, 160);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(57, 19);
            this.lblSteps.TabIndex = 117;
            this.lblSteps.Text = "STEPS";
            // 
            // lblSelectPrinter
            // 
            this.lblSelectPrinter.AutoSize = true;
            this.lblSelectPrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectPrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSelectPrinter.Location = new System.Drawing.Point(317, 53);
            this.lblSelectPrinter.Name = "lblSelectPrinter";
            this.lblSelectPrinter.Size = new System.Drawing.Size(60, 19);
            this.lblSelectPrinter.TabIndex = 121;
            this.lblSelectPrinter.Text = "Printer";
            // 
            // lbloSelectformatToPrint
            // 
            this.lbloSelectformatToPrint.AutoSize = true;
            this.lbloSelectformatToPrint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbloSelectformatToPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lbloSelectformatToPrint.Location = new System.Drawing.Point(21, 53);
            this.lbloSelectformatToPrint.Name = "lbloSelectformatToPrint";
            this.lbloSelectformatToPrint.Size = new System.Drawing.Size(164, 19);
            this.lbloSelectformatToPrint.TabIndex = 120;
            this.lbloSelectformatToPrint.Text = "Select format to print";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.lblNamePrinterValue);
            this.panel7.Controls.Add(this.lblNamePrinter);
            this.panel7.Controls.Add(this.lblIPAdressValue);
            this.panel7.Controls.Add(this.lblIPAdress);
            this.panel7.Controls.Add(this.lblModeloPrinterValue);
            this.panel7.Controls.Add(this.lblModeloPrinter);
            this.panel7.Location = new System.Drawing.Point(317, 74);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(440, 81);
            this.panel7.TabIndex = 122;
            // 
            // lblNamePrinterValue
            // 
            this.lblNamePrinterValue.AutoSize = true;
            this.lblNamePrinterValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNamePrinterValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblNamePrinterValue.Location = new System.Drawing.Point(263, 55);
            this.lblNamePrinterValue.Name = "lblNamePrinterValue";
            this.lblNamePrinterValue.Size = new System.Drawing.Size(70, 19);
            this.lblNamePrinterValue.TabIndex = 127;
            this.lblNamePrinterValue.Text = "Linea 25";
            // 
            // lblNamePrinter
            // 
            this.lblNamePrinter.AutoSize = true;
            this.lblNamePrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNamePrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblNamePrinter.Location = new System.Drawing.Point(5, 55);
            this.lblNamePrinter.Name = "lblNamePrinter";
            this.lblNamePrinter.Size = new System.Drawing.Size(111, 19);
            this.lblNamePrinter.TabIndex = 126;
            this.lblNamePrinter.Text = "Printer Name:";
            // 
            // lblIPAdressValue
            // 
            this.lblIPAdressValue.AutoSize = true;
            this.lblIPAdressValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIPAdressValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblIPAdressValue.Location = new System.Drawing.Point(263, 30);
            this.lblIPAdressValue.Name = "lblIPAdressValue";
            this.lblIPAdressValue.Size = new System.Drawing.Size(111, 19);
            this.lblIPAdressValue.TabIndex = 125;
            this.lblIPAdressValue.Text = "192.168.100.239";
            // 
            // lblIPAdress
            // 
            this.lblIPAdress.AutoSize = true;
            this.lblIPAdress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIPAdress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblIPAdress.Location = new System.Drawing.Point(5, 30);
            this.lblIPAdress.Name = "lblIPAdress";
            this.lblIPAdress.Size = new System.Drawing.Size(82, 19);
            this.lblIPAdress.TabIndex = 124;
            this.lblIPAdress.Text = "IP Adress:";
            // 
            // lblModeloPrinterValue
            // 
            this.lblModeloPrinterValue.AutoSize = true;
            this.lblModeloPrinterValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeloPrinterValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblModeloPrinterValue.Location = new System.Drawing.Point(263, 5);
            this.lblModeloPrinterValue.Name = "lblModeloPrinterValue";
            this.lblModeloPrinterValue.Size = new System.Drawing.Size(64, 19);
            this.lblModeloPrinterValue.TabIndex = 123;
            this.lblModeloPrinterValue.Text = "HRI1536";
            // 
            // lblModeloPrinter
            // 
            this.lblModeloPrinter.AutoSize = true;
            this.lblModeloPrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeloPrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblModeloPrinter.Location = new System.Drawing.Point(5, 5);
            this.lblModeloPrinter.Name = "lblModeloPrinter";
            this.lblModeloPrinter.Size = new System.Drawing.Size(66, 19);
            this.lblModeloPrinter.TabIndex = 122;
            this.lblModeloPrinter.Text = "Modelo:";
            // 
            // lblMensajeComprobarImagenes
            // 
            this.lblMensajeComprobarImagenes.AutoSize = true;
            this.lblMensajeComprobarImagenes.ForeColor = System.Drawing.Color.Green;
            this.lblMensajeComprobarImagenes.Location = new System.Drawing.Point(314, 314);
            this.lblMensajeComprobarImagenes.Name = "lblMensajeComprobarImagenes";
            this.lblMensajeComprobarImagenes.Size = new System.Drawing.Size(169, 13);
            this.lblMensajeComprobarImagenes.TabIndex = 124;
            this.lblMensajeComprobarImagenes.Text = "Existen las imagenes en el formato";
            this.lblMensajeComprobarImagenes.Visible = false;
            // 
            // lblMensajeComprobarColeccionObjetos
            // 
            this.lblMensajeComprobarColeccionObjetos.AutoSize = true;
            this.lblMensajeComprobarColeccionObjetos.ForeColor = System.Drawing.Color.Green;
            this.lblMensajeComprobarColeccionObjetos.Location = new System.Drawing.Point(314, 298);
            this.lblMensajeComprobarColeccionObjetos.Name = "lblMensajeComprobarColeccionObjetos";
            this.lblMensajeComprobarColeccionObjetos.Size = new System.Drawing.Size(125, 13);
            this.lblMensajeComprobarColeccionObjetos.TabIndex = 123;
            this.lblMensajeComprobarColeccionObjetos.Text = "Comprobando colección.";
            this.lblMensajeComprobarColeccionObjetos.Visible = false;
            // 
            // lblMensajeTransformarEtiqueta
            // 
            this.lblMensajeTransformarEtiqueta.AutoSize = true;
            this.lblMensajeTransformarEtiqueta.ForeColor = System.Drawing.Color.Green;
            this.lblMensajeTransformarEtiqueta.Location = new System.Drawing.Point(314, 371);
            this.lblMensajeTransformarEtiqueta.Name = "lblMensajeTransformarEtiqueta";
            this.lblMensajeTransformarEtiqueta.Size = new System.Drawing.Size(220, 13);
            this.lblMensajeTransformarEtiqueta.TabIndex = 125;
            this.lblMensajeTransformarEtiqueta.Text = "Tranformando formato en lenguaje impresora.";
            this.lblMensajeTransformarEtiqueta.Visible = false;
            // 
            // lblMensajeEnviandoFormato
            // 
            this.lblMensajeEnviandoFormato.AutoSize = true;
            this.lblMensajeEnviandoFormato.ForeColor = System.Drawing.Color.Green;
            this.lblMensajeEnviandoFormato.Location = new System.Drawing.Point(314, 431);
            this.lblMensajeEnviandoFormato.Name = "lblMensajeEnviandoFormato";
            this.lblMensajeEnviandoFormato.Size = new System.Drawing.Size(90, 13);
            this.lblMensajeEnviandoFormato.TabIndex = 126;
            this.lblMensajeEnviandoFormato.Text = "Enviando formato";
            this.lblMensajeEnviandoFormato.Visible = false;
            // 
            // picComprobarConexion
            // 
            this.picComprobarConexion.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;
            this.picComprobarConexion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picComprobarConexion.Location = new System.Drawing.Point(727, 198);
            this.picComprobarConexion.Name = "picComprobarConexion";
            this.picComprobarConexion.Size = new System.Drawing.Size(25, 29);
            this.picComprobarConexion.TabIndex = 127;
            this.picComprobarConexion.TabStop = false;
            this.picComprobarConexion.Visible = false;
            // 
            // picComprobarColecciondeObjetos
            // 
            this.picComprobarColecciondeObjetos.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;
            this.picComprobarColecciondeObjetos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picComprobarColecciondeObjetos.Location = new System.Drawing.Point(727, 266);
            this.picComprobarColecciondeObjetos.Name = "picComprobarColecciondeObjetos";
            this.picComprobarColecciondeObjetos.Size = new System.Drawing.Size(25, 29);
            this.picComprobarColecciondeObjetos.TabIndex = 128;
            this.picComprobarColecciondeObjetos.TabStop = false;
            this.picComprobarColecciondeObjetos.Visible = false;
            // 
            // picComprobarJSON
            // 
            this.picComprobarJSON.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;
            this.picComprobarJSON.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picComprobarJSON.Location = new System.Drawing.Point(727, 339);
            this.picComprobarJSON.Name = "picComprobarJSON";
            this.picComprobarJSON.Size = new System.Drawing.Size(25, 29);
            this.picComprobarJSON.TabIndex = 129;
            this.picComprobarJSON.TabStop = false;
            this.picComprobarJSON.Visible = false;
            // 
            // picComprobarEnvioFormato
            // 
            this.picComprobarEnvioFormato.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;
            this.picComprobarEnvioFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picComprobarEnvioFormato.Location = new System.Drawing.Point(727, 399);
            this.picComprobarEnvioFormato.Name = "picComprobarEnvioFormato";
            this.picComprobarEnvioFormato.Size = new System.Drawing.Size(25, 29);
            this.picComprobarEnvioFormato.TabIndex = 130;
            this.picComprobarEnvioFormato.TabStop = false;
            this.picComprobarEnvioFormato.Visible = false;
            // 
            // lblFormatoQueEstaEnviando
            // 
            this.lblFormatoQueEstaEnviando.AutoSize = true;
            this.lblFormatoQueEstaEnviando.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormatoQueEstaEnviando.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFormatoQueEstaEnviando.Location = new System.Drawing.Point(52, 439);
            this.lblFormatoQueEstaEnviando.Name = "lblFormatoQueEstaEnviando";
            this.lblFormatoQueEstaEnviando.Size = new System.Drawing.Size(199, 19);
            this.lblFormatoQueEstaEnviando.TabIndex = 131;
            this.lblFormatoQueEstaEnviando.Text = "FormatoQueEstaEnviando";
            this.lblFormatoQueEstaEnviando.Visible = false;
            // 
            // prgBarEnviarALaImpresora
            // 
            this.prgBarEnviarALaImpresora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgBarEnviarALaImpresora.Location = new System.Drawing.Point(313, 412);
            this.prgBarEnviarALaImpresora.Name = "prgBarEnviarALaImpresora";
            this.prgBarEnviarALaImpresora.Size = new System.Drawing.Size(396, 16);
            this.prgBarEnviarALaImpresora.TabIndex = 112;
            this.prgBarEnviarALaImpresora.Value = 50;
            // 
            // prgBarTransformarObjetos
            // 
            this.prgBarTransformarObjetos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgBarTransformarObjetos.Location = new System.Drawing.Point(313, 352);
            this.prgBarTransformarObjetos.Name = "prgBarTransformarObjetos";
            this.prgBarTransformarObjetos.Size = new System.Drawing.Size(396, 16);
            this.prgBarTransformarObjetos.TabIndex = 111;
            this.prgBarTransformarObjetos.Value = 50;
            // 
            // prgBarComprobarColeccion
            // 
            this.prgBarComprobarColeccion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgBarComprobarColeccion.Location = new System.Drawing.Point(313, 279);
            this.prgBarComprobarColeccion.Name = "prgBarComprobarColeccion";
            this.prgBarComprobarColeccion.Size = new System.Drawing.Size(396, 16);
            this.prgBarComprobarColeccion.TabIndex = 110;
            this.prgBarComprobarColeccion.Value = 50;
            // 
            // prgBarComprobarConexion
            // 
            this.prgBarComprobarConexion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgBarComprobarConexion.Location = new System.Drawing.Point(313, 211);
            this.prgBarComprobarConexion.Name = "prgBarComprobarConexion";
            this.prgBarComprobarConexion.Size = new System.Drawing.Size(396, 16);
            this.prgBarComprobarConexion.TabIndex = 109;
            this.prgBarComprobarConexion.Value = 50;
            // 
            // lblSendPrintFormat
            // 
            this.lblSendPrintFormat.AutoSize = true;
            this.lblSendPrintFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendPrintFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSendPrintFormat.Location = new System.Drawing.Point(364, 462);
            this.lblSendPrintFormat.Name = "lblSendPrintFormat";
            this.lblSendPrintFormat.Size = new System.Drawing.Size(101, 19);
            this.lblSendPrintFormat.TabIndex = 135;
            this.lblSendPrintFormat.Text = "Print Format";
            // 
            // picPonerAImprimir
            // 
            this.picPonerAImprimir.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picPonerAImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPonerAImprimir.Location = new System.Drawing.Point(314, 457);
            this.picPonerAImprimir.Name = "picPonerAImprimir";
            this.picPonerAImprimir.Size = new System.Drawing.Size(44, 28);
            this.picPonerAImprimir.TabIndex = 134;
            this.picPonerAImprimir.TabStop = false;
            this.picPonerAImprimir.Tag = "off";
            this.picPonerAImprimir.Click += new System.EventHandler(this.picPonerAImprimir_Click);
            // 
            // frmPrintHR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.lblSendPrintFormat);
            this.Controls.Add(this.picPonerAImprimir);
            this.Controls.Add(this.lblFormatoQueEstaEnviando);
            this.Controls.Add(this.picComprobarEnvioFormato);
            this.Controls.Add(this.picComprobarJSON);
            this.Controls.Add(this.picComprobarColecciondeObjetos);
            this.Controls.Add(this.picComprobarConexion);
            this.Controls.Add(this.lblMensajeEnviandoFormato);
            this.Controls.Add(this.lblMensajeTransformarEtiqueta);
            this.Controls.Add(this.lblMensajeComprobarImagenes);
            this.Controls.Add(this.lblMensajeComprobarColeccionObjetos);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.lblSelectPrinter);
            this.Controls.Add(this.lbloSelectformatToPrint);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblSteps);
            this.Controls.Add(this.dgFormats);
            this.Controls.Add(this.lblMensajeComprobarModelo);
            this.Controls.Add(this.lblMensajeConexion);
            this.Controls.Add(this.prgBarEnviarALaImpresora);
            this.Controls.Add(this.prgBarTransformarObjetos);
            this.Controls.Add(this.prgBarComprobarColeccion);
            this.Controls.Add(this.prgBarComprobarConexion);
            this.Controls.Add(this.lblTitleEnviandoFormato);
            this.Controls.Add(this.lblTitleTransformandoLenguajeImpresora);
            this.Controls.Add(this.lblTitleComprobarColeccion);
            this.Controls.Add(this.lblTitleSendConfiguration);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblSelectPrinterTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPrintHR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFormats)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarConexion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarColecciondeObjetos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarJSON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComprobarEnvioFormato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPonerAImprimir)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lblSelectPrinterTitle;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Label lblTitleSendConfiguration;
        internal System.Windows.Forms.Label lblTitleComprobarColeccion;
        internal System.Windows.Forms.Label lblTitleTransformandoLenguajeImpresora;
        internal System.Windows.Forms.Label lblTitleEnviandoFormato;
        /// <summary>
        /// The four step bars, from top to bottom: connection, collection, transformation and send;
        /// each one is reset per run or per format as shown above.
        /// </summary>
        private NewProgressBar prgBarComprobarConexion;
        private NewProgressBar prgBarComprobarColeccion;
        private NewProgressBar prgBarTransformarObjetos;
        private NewProgressBar prgBarEnviarALaImpresora;
        private System.Windows.Forms.Label lblMensajeConexion;
        private System.Windows.Forms.Label lblMensajeComprobarModelo;
        /// <summary>
        /// Column 0 holds the tick box and column 1 holds the format name. Each row's first-cell
        /// Tag is the selection state that the accept handler reads.
        /// </summary>
        private System.Windows.Forms.DataGridView dgFormats;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Label lblSteps;
        internal System.Windows.Forms.Label lblSelectPrinter;
        internal System.Windows.Forms.Label lbloSelectformatToPrint;
        private System.Windows.Forms.Panel panel7;
        internal System.Windows.Forms.Label lblNamePrinterValue;
        internal System.Windows.Forms.Label lblNamePrinter;
        internal System.Windows.Forms.Label lblIPAdressValue;
        internal System.Windows.Forms.Label lblIPAdress;
        internal System.Windows.Forms.Label lblModeloPrinterValue;
        internal System.Windows.Forms.Label lblModeloPrinter;
        private System.Windows.Forms.Label lblMensajeComprobarImagenes;
        private System.Windows.Forms.Label lblMensajeComprobarColeccionObjetos;
        private System.Windows.Forms.Label lblMensajeTransformarEtiqueta;
        private System.Windows.Forms.Label lblMensajeEnviandoFormato;
        private System.Windows.Forms.PictureBox picComprobarConexion;
        private System.Windows.Forms.PictureBox picComprobarColecciondeObjetos;
        private System.Windows.Forms.PictureBox picComprobarJSON;
        private System.Windows.Forms.PictureBox picComprobarEnvioFormato;
        internal System.Windows.Forms.Label lblFormatoQueEstaEnviando;
        internal System.Windows.Forms.Label lblSendPrintFormat;
        /// <summary>
        /// Its Tag, "on" or "off", is the print flag that enviarFormatoAPrinter passes to the
        /// printer.
        /// </summary>
        private System.Windows.Forms.PictureBox picPonerAImprimir;

        #endregion

    }
}
