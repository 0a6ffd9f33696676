/*
 * Uploads one label design to a network printer when the accept picture is clicked, running four
 * steps in order: ping the printer, check that the design has objects, save and convert the design
 * into a byte package, then send that package. picAccept_Click drives the whole sequence on the UI
 * thread and stops at the first failed step, while each helper method moves its own step's
 * progress bar as a side effect. The conversion leaves its results in the ZipFile and json fields,
 * and the upload reads them, so conversion must run before enviarFormatoAPrinter. Printer details
 * and the print switch's starting state come from ctrl.machine, and the switch writes its state
 * back there. The dialog closes after one attempt, whether it succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using BRIRITOR.Editor;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Control;
using BRIRITOR.Printer.API;
using File = System.IO.File;

using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

using BRIRITOR.TJX.Control;

using BRIRITOR.HR.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.Printers_HR
{
    /// <summary>
    /// Dialog that checks the printer connection and the design, converts the design into the
    /// printer's packaged format and uploads it, with one progress bar and one status picture per
    /// step.
    /// </summary>
    public class frmPrintHRLite : System.Windows.Forms.Form
    {
        private System.ComponentModel.BackgroundWorker workerFormatos;

        /// <summary>
        /// Source of everything outside the form: translated text through Traductor, the printer
        /// settings in machine, the open design's object collection, and the canvas size used when
        /// saving.
        /// </summary>
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        /// <summary>
        /// Format name given to the constructor. It is shown in the header label, compared in
        /// pasarColeccionAJSON to choose the in-memory branch, and used as the save name in both
        /// branches.
        /// </summary>
        private string fileName = String.Empty;
        /// <summary>
        /// Text returned by the last conversion. An empty value blocks the upload.
        /// </summary>
        private String json = String.Empty;
        /// <summary>
        /// Packaged bytes from the last conversion. They are written to lastSend.zip and passed to
        /// the upload.
        /// </summary>
        public byte[] ZipFile;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lblSelectPrinterTitle;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        internal System.Windows.Forms.Label lblTitleSendConfiguration;
        internal System.Windows.Forms.Label lblTitleComprobarColeccion;
        internal System.Windows.Forms.Label lblTitleTransformandoLenguajeImpresora;
        internal System.Windows.Forms.Label lblTitleEnviandoFormato;
        /// <summary>
        /// One bar per step, in dialog order: connection, collection, conversion, upload. Each
        /// helper moves its bar through intermediate values, and picAccept_Click sets it to 100
        /// when the step ends.
        /// </summary>
        private BRIRITOR.Editor.Control.NewProgressBar prgBarComprobarConexion;
        private BRIRITOR.Editor.Control.NewProgressBar prgBarComprobarColeccion;
        private BRIRITOR.Editor.Control.NewProgressBar prgBarTransformarObjetos;
        private BRIRITOR.Editor.Control.NewProgressBar prgBarEnviarALaImpresora;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Label lblSteps;
        private System.Windows.Forms.Panel panel7;
        internal System.Windows.Forms.Label lblNamePrinterValue;
        internal System.Windows.Forms.Label lblNamePrinter;
        internal System.Windows.Forms.Label lblIPAdressValue;
        internal System.Windows.Forms.Label lblIPAdress;
        internal System.Windows.Forms.Label lblModeloPrinterValue;
        internal System.Windows.Forms.Label lblModeloPrinter;
        private System.Windows.Forms.Label lblMensajeEnviandoFormato;
        /// <summary>
        /// Status pictures stay hidden until their step ends. They then show CodigoCorrecto or
        /// CodigoInCorrecto next to the matching bar.
        /// </summary>
        private System.Windows.Forms.PictureBox picComprobarConexion;
        private System.Windows.Forms.PictureBox picComprobarColecciondeObjetos;
        private System.Windows.Forms.PictureBox picComprobarJSON;
        private System.Windows.Forms.PictureBox picComprobarEnvioFormato;
        internal System.Windows.Forms.Label lblFormatoQueEstaEnviando;
        /// <summary>
        /// Works as an on/off switch. Its state is the string in Tag, and its background image only
        /// mirrors that state.
        /// </summary>
        private System.Windows.Forms.PictureBox picPonerAImprimir;
        internal System.Windows.Forms.Label lblSendPrintFormat;

        /// <summary>
        /// formatName is the design to send, for example "label.ubf". It becomes fileName, so it is
        /// both the name shown in the dialog and the name the design is saved under.
        /// </summary>
        public frmPrintHRLite(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string formatName)
        {
            InitializeComponent();
            this.ctrl = ctrl;

            fileName = formatName;
            lblFormatoQueEstaEnviando.Text = fileName;
            lblFormatoQueEstaEnviando.Visible = true;
            // The bars, the print switch and the titles must be set up after InitializeComponent,
            // which creates them. The connection title set here may later be replaced by firmware
            // text.
            Iniciar_Poner_Barras_Inicial();
            Configurar_Idiomas();

            // Overwrites the designer's placeholder model, IP and name with the current values
            // from ctrl.machine.
            CargarImpresoras();
        }
        /// <summary>
        /// Funcion para cargar los datos de la impresoras
        /// </summary>
        public void CargarImpresoras()
        {
            // Each row gets a translated caption and a value read from ctrl.machine. Because the
            // method is public, it can be called again to show changed printer settings.
            lblModeloPrinter.Text = ctrl.Traductor("Frm_MensajeUnico_PrinterModel");
            lblModeloPrinterValue.Text = ctrl.machine.PRINTER_MODEL;

            lblIPAdress.Text = ctrl.Traductor("Frm_New_Printer_IP_Address");
            lblIPAdressValue.Text = ctrl.machine.PRINTER_IP;

            lblNamePrinter.Text = ctrl.Traductor("Frm_New_Printer_Printer_Name");
            lblNamePrinterValue.Text = ctrl.machine.PRINTER_NAME;
        }
        /// <summary>
        /// Función para configurar los textos del Form en base al idioma seleccionado
        /// </summary>
        private void Configurar_Idiomas()
        {
            // Only the step titles and the switch caption are translated here. lblSteps and
            // lblSelectPrinterTitle keep their designer text, "STEPS" and "PRINTER HR".
            lblTitleSendConfiguration.Text = ctrl.Traductor("Frm_HR_Conextion_Printer");
            lblTitleComprobarColeccion.Text = ctrl.Traductor("Frm_HR_Comprobar_Coleccion");
            lblTitleTransformandoLenguajeImpresora.Text = ctrl.Traductor("Frm_HR_Transformating_Languaje_to_Printer");
            lblTitleEnviandoFormato.Text = ctrl.Traductor("Frm_HR_Sending_Format");
            lblSendPrintFormat.Text = ctrl.Traductor("Frm_Print_Print_Format");
        }
        /// <summary>
        /// Función para iniciar o poner las barras de progreso a 0.0
        /// </summary>
        private void Iniciar_Poner_Barras_Inicial()
        {
            // The designer gives every bar a value of 50, so they are set back to 0 before the
            // form is shown.
            prgBarComprobarColeccion.Value = 0;
            // All four bars are reset, including those for steps that have not started, so nothing
            // looks finished before Accept is clicked.
            prgBarComprobarConexion.Value = 0;
            prgBarEnviarALaImpresora.Value = 0;
            prgBarTransformarObjetos.Value = 0;

            // Refresh repaints each bar at once instead of waiting for the next paint message.
            prgBarComprobarColeccion.Refresh();
            prgBarComprobarConexion.Refresh();
            prgBarEnviarALaImpresora.Refresh();
            prgBarTransformarObjetos.Refresh();

            // The switch starts from the saved machine setting, not from the designer's "off". Its
            // Tag string is what enviarFormatoAPrinter reads to decide whether to print.
            if (ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT == false)
            {
                // Tag and image are always set together, so the picture the user sees matches the
                // string that enviarFormatoAPrinter and the click handler test.
                picPonerAImprimir.Tag = "off";
                picPonerAImprimir.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.switch_x;
            }
            else
            {
                picPonerAImprimir.Tag = "on";
                picPonerAImprimir.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.switch_ok;
            }
        }
        /// <summary>
        /// Función para compruebar que la conexión con la impresora es correcta, que la coleccion no está vacía, los objetos ALAMACENADOS se pasen bien, que se genere el JSON
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            // Single outcome flag. Only the upload result can set it to true, and the closing
            // block after the nested checks tests only this flag.
            bool Send = false;

            //Comprueba la conexión y el modelo de la HR
            if (ComprobarConexionImpresora() == true)
            {
                // This check always passes. Its only effect is to fill the connection bar.
                if(ComprobarModeloHR() == true)
                {
                // The connection picture turns green only after both the ping and the model check
                // return true.
                picComprobarConexion.Visible = true;
                picComprobarConexion.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;

                // The bar is already at 100 from ComprobarModeloHR. Setting it again here keeps
                // the value right even if that helper changes.
                prgBarComprobarConexion.Value = 100;

                prgBarComprobarConexion.Refresh();
                picComprobarConexion.Refresh();

                //Comprobamos que la coleccion no esté vacia y que las imagenes estén en su sitio.
                if (ComprobarColeccionObjetos() == true)
                {
                    // This check always passes. Its only effect is to fill the collection bar.
                    if (ComprobarImagenes() == true)
                    {
                        picComprobarColecciondeObjetos.Visible = true;
                        picComprobarColecciondeObjetos.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;

                        prgBarComprobarColeccion.Value = 100;

                        prgBarComprobarColeccion.Refresh();
                        picComprobarColecciondeObjetos.Refresh();

                            // The loop runs over a list rather than the single name, so every step
                            // inside takes its format from Formatos[i].
                            List<string> Formatos = new List<string>();
                            Formatos.Add(fileName);

                            // The list holds only the current format, so the loop runs once. The
                            // two later bars are reset at the start of each pass so each format
                            // shows its own progress.
                            for(int i = 0; i < Formatos.Count; i++)
                            {
                                prgBarTransformarObjetos.Value = 0;
                                prgBarEnviarALaImpresora.Value = 0;

                                lblFormatoQueEstaEnviando.Visible = true;
                                lblFormatoQueEstaEnviando.Text = Formatos[i].ToString();
                                // All work runs on the UI thread inside the click handler, so
                                // Update and Refresh force an immediate repaint. Without them no
                                // progress would show until the handler returns.
                                lblFormatoQueEstaEnviando.Update();

                                // Conversion runs before the upload because it fills ZipFile and
                                // json, which enviarFormatoAPrinter reads.
                                if (pasarColeccionAJSON(Formatos[i]) == true)
                                {
                                    picComprobarJSON.Visible = true;
                                    picComprobarJSON.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;

                                    prgBarTransformarObjetos.Value = 100;
                                    prgBarTransformarObjetos.Refresh();
                                    picComprobarJSON.Refresh();

                                    //Enviamos el formato a la impresora
                                    String formatTiny = Formatos[i].Replace(".ubf","");
                                    // The printer receives the name with ".ubf" removed and
                                    // ".json" appended. For example, "label.ubf" becomes
                                    // "label.json", and "label" also becomes "label.json". Replace
                                    // removes every ".ubf" in the name, not only a trailing one.
                                    formatTiny += ".json";
                                    // The result is stored in Send, so the closing block chooses
                                    // between the success and error dialogs.
                                    Send = enviarFormatoAPrinter(formatTiny);
                                    if (Send == true)
                                    {
                                        // Both outcomes show the same translated text key. Only
                                        // the colour, green here and red below, and the status
                                        // picture tell success from failure.
                                        lblMensajeEnviandoFormato.Visible = true;
                                        lblMensajeEnviandoFormato.Text = ctrl.Traductor("Frm_HR_Send_Format");
                                        lblMensajeEnviandoFormato.ForeColor = Color.Green;

                                        picComprobarEnvioFormato.Visible = true;
                                        picComprobarEnvioFormato.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;
                                        lblMensajeEnviandoFormato.Refresh();
                                        picComprobarEnvioFormato.Refresh();
                                    }
                                    else
                                    {
                                        lblMensajeEnviandoFormato.Visible = true;
                                        lblMensajeEnviandoFormato.Text = ctrl.Traductor("Frm_HR_Send_Format");
                                        lblMensajeEnviandoFormato.ForeColor = Color.Red;

                                        picComprobarEnvioFormato.Visible = true;
                                        picComprobarEnvioFormato.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoInCorrecto;
                                        lblMensajeEnviandoFormato.Refresh();
                                        picComprobarEnvioFormato.Refresh();
                                    }
                                }
                                else
                                {
                                    // When conversion fails, no upload is tried, Send stays false,
                                    // and the send status line is never shown.
                                    picComprobarJSON.Visible = true;
                                    picComprobarJSON.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoInCorrecto;
                                    picComprobarJSON.Refresh();
                                }
                            }
                    }
                    else
                    {
                        picComprobarColecciondeObjetos.Visible = true;
                        picComprobarColecciondeObjetos.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoInCorrecto;
                    }
                }
                else
                {
                    // An empty design ends here. Refresh paints the red picture before the error
                    // dialog opens.
                    picComprobarColecciondeObjetos.Visible = true;
                    picComprobarColecciondeObjetos.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoInCorrecto;

                    picComprobarColecciondeObjetos.Refresh();
                }
               }
               else
               {
                    picComprobarConexion.Visible = true;
                    picComprobarConexion.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoInCorrecto;

                    picComprobarConexion.Refresh();
               }
            }
            else
            {
                // When the ping fails, no later step runs. The connection bar stays at the 50 set
                // during the check, and the other bars stay at 0.
                picComprobarConexion.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoInCorrecto;
                picComprobarConexion.Visible = true;
                picComprobarConexion.Refresh();
            }

            // Send stays false when any earlier step fails, so every failure path ends here with
            // the same error dialog. Both outcomes close the form, so each send needs a new
            // dialog.
            if (!Send)
            {
                // The send bar is filled on both outcomes. Success or failure is shown by the
                // status picture and the message.
                prgBarEnviarALaImpresora.Value = 100;
                picComprobarEnvioFormato.Visible = true;

                // The dialog is shown with ShowDialog, so Close runs only after the user dismisses
                // the message.
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Print_Error_FTP"),1, true, false, "", 0, "");
                frm.ShowDialog();
                Close();
            }
            else
            {
                prgBarEnviarALaImpresora.Value = 100;
                // On success the status picture is hidden before the information dialog appears.
                picComprobarEnvioFormato.Visible = false;
                // The information dialog uses the same constructor as the error dialog, with
                // different title and body keys and a different third argument.
                Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frm = new Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Print_BODY_OK"), 2, true, false, "", 0, "");
                frm.ShowDialog();

                Close();
            }
        }
        /// <summary>
        /// Función para Comprobar que la conexión con la impresora es correcta mediante ping
        /// </summary>
        /// <returns>Si la conexión es OK te devuelve true</returns>
        private bool ComprobarConexionImpresora()
        {
            // The starting value is always replaced by the ping result below.
            bool conexionOK = true;

            // Timeout in milliseconds for the single ping.
            int timeout = 2000;
            String ipHR = ctrl.machine.PRINTER_IP;

            // Ping.Send blocks the UI thread for up to the 2000 ms timeout when the printer does
            // not answer. Only this ping status decides what the method returns.
            PingReply reply;
            using (Ping pingSender = new Ping())
            {
                // Only one echo request is sent, so one lost reply is enough to fail the
                // connection step.
                reply = pingSender.Send(ipHR, timeout);
            }

            // Any status other than Success, such as TimedOut, counts as no connection.
            if (reply.Status == IPStatus.Success)
            {
                conexionOK = true;
            }
            else
            {
                conexionOK = false;
            }

            // Marks the check as half done. ComprobarModeloHR then fills the bar to 100, but only
            // when the ping succeeded.
            prgBarComprobarConexion.Value = 50;

                // The firmware query runs whether or not the ping succeeded, and its result never
                // changes the return value. It replaces the step title with firmware text only
                // when exactly four items come back, and it shows items 0, 2 and 3 at 6 points so
                // the longer text fits.
                BRIRITORVersion version = HRControl.HR_Version(ctrl.machine.PRINTER_IP, ctrl.machine.PRINTER_PORT);
                if (version.Success == true)
                {
                    // The smaller font is set whenever the query succeeds. When the item count is
                    // not 4, the title keeps its translated text but is still drawn at 6 points.
                    lblTitleSendConfiguration.Font = new Font("Arial", 6);
                    if(version.VersionItems.Count == 4)
                    {
                        // Joins library and version of items 0, 2 and 3 with single spaces. Item 1
                        // is never shown.
                        lblTitleSendConfiguration.Text = version.VersionItems[0].Library + " " + version.VersionItems[0].Version + " " + version.VersionItems[2].Library + " " + version.VersionItems[2].Version + " " + version.VersionItems[3].Library + " " + version.VersionItems[3].Version;
                    }
                }

            return conexionOK;
        }
        /// <summary>
        /// Función para comprobar el modelo de la HR; el modelo se da siempre como correcto
        /// </summary>
        /// <returns>Si el formato se puede imprimir en la HR OK</returns>
        private bool ComprobarModeloHR()
        {
            // The result never depends on the printer model.
            bool ModeloOk = true;

            // Filling the bar is this method's only effect.
            prgBarComprobarConexion.Value = 100;

            return ModeloOk;
        }
        /// <summary>
        /// Función que comprueba que la coleccion de objetos no está vacía
        /// </summary>
        /// <returns>Si la coleccion de objetos no está vacía te devuelve true</returns>
        private bool ComprobarColeccionObjetos()
        {
            bool coleccionObjetos = true;

            // The bar stays at 50 when the collection is empty. ComprobarImagenes raises it to 100
            // only after this method returns true.
            prgBarComprobarColeccion.Value = 50;

            // An empty design fails this step. That leads to the error dialog and nothing is
            // uploaded.
            if (ctrl.getColeccionDeObjetos().getObjectCollection().Count > 0)
            {
                coleccionObjetos = true;
            }
            else
            {
                coleccionObjetos = false;
            }

            return coleccionObjetos;
        }
        /// <summary>
        /// Función para comprobar las imagenes del formato; las imagenes se dan siempre como correctas
        /// </summary>
        /// <returns>Devuelve siempre true</returns>
        private bool ComprobarImagenes()
        {
            bool resultadoImagenes = true;

            prgBarComprobarColeccion.Value = 100;

            return resultadoImagenes;
        }
        /// <summary>
        /// Esta función pasa el formato ubf a json
        /// </summary>
        /// <returns>Si no da ningún tipo de error te returna true</returns>
        private bool pasarColeccionAJSON(string formato)
        {
            // The bar passes 5, 30, 80, 90 and 100 as the save and the conversion move forward.
            prgBarTransformarObjetos.Value = 5;

            bool pasarJSonOk = true;

            // The save control and the conversion control below are fetched from two different
            // facades.
            ILecturaEscrituraAplinkUBF control = FachadaAplink.getControlLecturaEscritura(-1);

            bool resultMemory = false;

            // The open design is saved from the in-memory collection. Any other name is first
            // loaded from its .ubf file. Both branches save under fileName.
            if (formato.Equals(this.fileName))
            {
                // picAccept_Click passes fileName itself, so this in-memory branch is the one the
                // dialog takes. Unsaved edits in the editor are therefore part of what gets
                // converted.
                resultMemory = control.SaveLabel(fileName, ctrl.getColeccionDeObjetos().getObjectCollection(), ctrl.canvasWidth, ctrl.canvasHeigth, 3, ctrl.machine, ctrl, false);
            }
            else
            {
                double versionUBF = 0;
                double otroAnchoEnMm = 0;
                // The loaded objects replace the in-memory collection only for this save. The
                // editor's own collection is left as it is.
                List<BaseObject> baseObjects = ctrl.CargarUbf(formato, out versionUBF, out otroAnchoEnMm, BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.HR);
                resultMemory = control.SaveLabel(fileName, baseObjects, ctrl.canvasWidth, ctrl.canvasHeigth, 3, ctrl.machine, ctrl, false);
            }

            prgBarTransformarObjetos.Value = 30;

            if (resultMemory == true)
            {
                // Work on a copy so that formato keeps the name exactly as the caller gave it.
                string f2 = formato;
                // The file check needs the extension. For example, "label" becomes "label.ubf",
                // while "label.ubf" is left as it is.
                if (!f2.EndsWith(".ubf"))
                {
                    f2 += ".ubf";
                }
                // If the .ubf file is not in the format folder, the method still returns true, and
                // ZipFile and json keep whatever an earlier call left in them.
                if (File.Exists(Path.Combine("C:/BRIRITOR/FORMAT/", f2)))
                {
                    // Conversion reads the .ubf file from disk, not the objects in memory. It
                    // depends on the save above having written the file to the format folder.
                    ILecturaEscrituraHRUBF Jcontrol = FachadaHR.getControlLecturaEscritura(-1);
                    prgBarTransformarObjetos.Value = 80;

                    string error = "";
                    // The full path is the format folder plus the name with its extension, for
                    // example "C:/BRIRITOR/FORMAT/label.ubf".
                    this.ZipFile = Jcontrol.DevolverJsonCompleto(Path.Combine("C:/BRIRITOR/FORMAT/", f2), ref error, true);

                    prgBarTransformarObjetos.Value = 90;

                    if (this.ZipFile != null)
                    {
                        // The text returned through the error argument is kept in json, and
                        // enviarFormatoAPrinter sends only when json is non-empty. That text, not
                        // just a non-null package, decides whether the upload happens.
                        this.json = error;
                        pasarJSonOk = true;
                    }
                    else
                    {
                        // A null package fails the step, and json keeps its earlier value.
                        pasarJSonOk = false;
                    }
                }
            }
            else
            {
                // When saving fails, the bar is still filled so the step appears finished before
                // it is marked as failed.
                prgBarTransformarObjetos.Value = 100;
                // Returning here skips the file check and the conversion completely.
                return false;
            }

            // Reached whenever the save succeeded, whether or not the .ubf file was found.
            prgBarTransformarObjetos.Value = 100;

            return pasarJSonOk;
        }
        /// <summary>
        /// Función para enviar a la Impresora el formato ubf con extensión json
        /// </summary>
        /// <param name="nombreFormato">Nombre del formato pasado en formato JSON por si soloj</param>
        /// <returns>Si no da ningún error te devuelve true es decir que en enviado correctamente el formato a la impresora</returns>
        private bool enviarFormatoAPrinter(string nombreFormato)
        {
            // Without converted text, the method returns false without contacting the printer.
            if (this.json != String.Empty)
            {
                // The try covers only the local copy. The upload below runs outside it.
                try
                {
                    // The local copy of the package is written before the upload. The empty catch
                    // means a failure to write this copy never stops the send.
                    if (File.Exists("C:/BRIRITOR/lastSend.zip"))
                    {
                        // The old copy is removed first, so lastSend.zip holds only the package
                        // from this send.
                        File.Delete("C:/BRIRITOR/lastSend.zip");
                    }
                    using (FileStream filestream = new FileStream("C:/BRIRITOR/lastSend.zip", FileMode.Create))
                    {
                        // Writes the package one byte at a time, so the file matches ZipFile byte
                        // for byte.
                        for (int i = 0; i < this.ZipFile.Length; i++)
                        {
                            filestream.WriteByte(this.ZipFile[i]);
                        }
                    }
                }
                catch { }

                bool result;

                // The bar stays at 20 during the upload call. picAccept_Click fills it afterwards,
                // whatever the result.
                prgBarEnviarALaImpresora.Value = 20;

                bool poner2Imprimir = false;
                // Tag is always "on" or "off" here, because the constructor and the click handler
                // are the only places that set it.
                if (picPonerAImprimir.Tag.Equals("on"))
                {
                    poner2Imprimir = true;
                }

                // Sends the .json name, the package bytes, the printer's address and port, and the
                // print flag. The method returns the result as it is.
                result = HRControl.EnviarAImpresoraLaColeccion(ctrl.machine.PRINTER_NAME, nombreFormato, ZipFile, ctrl.machine.PRINTER_IP, ctrl.machine.PRINTER_PORT, poner2Imprimir);

                return result;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Función para cancelar el envió del formato
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            // Closes without sending. Any switch change made before this is already stored in
            // ctrl.machine.
            this.Close();
        }

        /// <summary>
        /// Flips the print switch. Tag, image and ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT always
        /// change together.
        /// </summary>
        private void picPonerAImprimir_Click(object sender, EventArgs e)
        {
            // A null Tag counts as off. Each toggle is also written to ctrl.machine, so the next
            // dialog opens in the same state.
            if (this.picPonerAImprimir.Tag == null || this.picPonerAImprimir.Tag.Equals("off"))
            {
                this.picPonerAImprimir.Tag = "on";
                this.picPonerAImprimir.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.switch_ok;

                ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT = true;
            }
            else
            {
                this.picPonerAImprimir.Tag = "off";
                this.picPonerAImprimir.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.switch_x;

                ctrl.machine.PRINT_SETTINGS_PRINT_FORMAT = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is non-null. base.Dispose
            // then disposes the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control with placeholder text and the start state: bars at 50, status
        /// pictures hidden, switch "off". The constructor calls that follow overwrite these values.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSelectPrinterTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblTitleSendConfiguration = new System.Windows.Forms.Label();
            this.lblTitleComprobarColeccion = new System.Windows.Forms.Label();
            this.lblTitleTransformandoLenguajeImpresora = new System.Windows.Forms.Label();
            this.lblTitleEnviandoFormato = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblSteps = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblNamePrinterValue = new System.Windows.Forms.Label();
            this.lblNamePrinter = new System.Windows.Forms.Label();
            this.lblIPAdressValue = new System.Windows.Forms.Label();
            this.lblIPAdress = new System.Windows.Forms.Label();
            this.lblModeloPrinterValue = new System.Windows.Forms.Label();
            this.lblModeloPrinter = new System.Windows.Forms.Label();
            this.prgBarEnviarALaImpresora = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgBarTransformarObjetos = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgBarComprobarColeccion = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgBarComprobarConexion = new BRIRITOR.Editor.Control.NewProgressBar();
            this.lblMensajeEnviandoFormato = new System.Windows.Forms.Label();
            this.picComprobarConexion = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picComprobarColecciondeObjetos = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picComprobarJSON = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picComprobarEnvioFormato = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblFormatoQueEstaEnviando = new System.Windows.Forms.Label();
            this.picPonerAImprimir = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblSendPrintFormat = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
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
            this.panel2.Location = new System.Drawing.Point(15, 32);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(457, 1);
            this.panel2.TabIndex = 83;
            // 
            // lblSelectPrinterTitle
            // 
            this.lblSelectPrinterTitle.AutoSize = true;
            this.lblSelectPrinterTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectPrinterTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblSelectPrinterTitle.Location = new System.Drawing.Point(20, 10);
            this.lblSelectPrinterTitle.Name = "lblSelectPrinterTitle";
            this.lblSelectPrinterTitle.Size = new System.Drawing.Size(98, 19);
            this.lblSelectPrinterTitle.TabIndex = 82;
            this.lblSelectPrinterTitle.Text = "PRINTER HR";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.panel1.Controls.Add(this.picAccept);
            this.panel1.Controls.Add(this.picCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 441);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 70);
            this.panel1.TabIndex = 84;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(427, 13);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAccept.TabIndex = 56;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(373, 13);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCancel.TabIndex = 57;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblTitleSendConfiguration
            // 
            this.lblTitleSendConfiguration.AutoSize = true;
            this.lblTitleSendConfiguration.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleSendConfiguration.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTitleSendConfiguration.Location = new System.Drawing.Point(23, 202);
            this.lblTitleSendConfiguration.Name = "lblTitleSendConfiguration";
            this.lblTitleSendConfiguration.Size = new System.Drawing.Size(309, 19);
            this.lblTitleSendConfiguration.TabIndex = 105;
            this.lblTitleSendConfiguration.Text = "Comprobando conexión con la impresora";
            // 
            // lblTitleComprobarColeccion
            // 
            this.lblTitleComprobarColeccion.AutoSize = true;
            this.lblTitleComprobarColeccion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleComprobarColeccion.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTitleComprobarColeccion.Location = new System.Drawing.Point(23, 244);
            this.lblTitleComprobarColeccion.Name = "lblTitleComprobarColeccion";
            this.lblTitleComprobarColeccion.Size = new System.Drawing.Size(264, 19);
            this.lblTitleComprobarColeccion.TabIndex = 106;
            this.lblTitleComprobarColeccion.Text = "Comprobando colección de objetos";
            // 
            // lblTitleTransformandoLenguajeImpresora
            // 
            this.lblTitleTransformandoLenguajeImpresora.AutoSize = true;
            this.lblTitleTransformandoLenguajeImpresora.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleTransformandoLenguajeImpresora.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTitleTransformandoLenguajeImpresora.Location = new System.Drawing.Point(23, 283);
            this.lblTitleTransformandoLenguajeImpresora.Name = "lblTitleTransformandoLenguajeImpresora";
            this.lblTitleTransformandoLenguajeImpresora.Size = new System.Drawing.Size(267, 19);
            this.lblTitleTransformandoLenguajeImpresora.TabIndex = 107;
            this.lblTitleTransformandoLenguajeImpresora.Text = "Transformando lenguaje impresora";
            // 
            // lblTitleEnviandoFormato
            // 
            this.lblTitleEnviandoFormato.AutoSize = true;
            this.lblTitleEnviandoFormato.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleEnviandoFormato.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTitleEnviandoFormato.Location = new System.Drawing.Point(23, 325);
            this.lblTitleEnviandoFormato.Name = "lblTitleEnviandoFormato";
            this.lblTitleEnviandoFormato.Size = new System.Drawing.Size(231, 19);
            this.lblTitleEnviandoFormato.TabIndex = 108;
            this.lblTitleEnviandoFormato.Text = "Enviando formato a impresora";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.DarkGray;
            this.panel5.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.panel5.Location = new System.Drawing.Point(26, 184);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(440, 1);
            this.panel5.TabIndex = 119;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.panel3.Location = new System.Drawing.Point(26, 184);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(440, 1);
            this.panel3.TabIndex = 118;
            // 
            // lblSteps
            // 
            this.lblSteps.AutoSize = true;
            this.lblSteps.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSteps.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblSteps.Location = new System.Drawing.Point(22, 162);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(57, 19);
            this.lblSteps.TabIndex = 117;
            this.lblSteps.Text = "STEPS";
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
            this.panel7.Location = new System.Drawing.Point(26, 68);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(440, 88);
            this.panel7.TabIndex = 122;
            // 
            // lblNamePrinterValue
            // 
            this.lblNamePrinterValue.AutoSize = true;
            this.lblNamePrinterValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNamePrinterValue.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblNamePrinterValue.Location = new System.Drawing.Point(263, 63);
            this.lblNamePrinterValue.Name = "lblNamePrinterValue";
            this.lblNamePrinterValue.Size = new System.Drawing.Size(70, 19);
            this.lblNamePrinterValue.TabIndex = 127;
            this.lblNamePrinterValue.Text = "Linea 25";
            // 
            // lblNamePrinter
            // 
            this.lblNamePrinter.AutoSize = true;
            this.lblNamePrinter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNamePrinter.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblNamePrinter.Location = new System.Drawing.Point(5, 63);
            this.lblNamePrinter.Name = "lblNamePrinter";
            this.lblNamePrinter.Size = new System.Drawing.Size(111, 19);
            this.lblNamePrinter.TabIndex = 126;
            this.lblNamePrinter.Text = "Printer Name:";
            // 
            // lblIPAdressValue
            // 
            this.lblIPAdressValue.AutoSize = true;
            this.lblIPAdressValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIPAdressValue.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblIPAdressValue.Location = new System.Drawing.Point(263, 34);
            this.lblIPAdressValue.Name = "lblIPAdressValue";
            this.lblIPAdressValue.Size = new System.Drawing.Size(111, 19);
            this.lblIPAdressValue.TabIndex = 125;
            this.lblIPAdressValue.Text = "192.168.100.239";
            // 
            // lblIPAdress
            // 
            this.lblIPAdress.AutoSize = true;
            this.lblIPAdress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIPAdress.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblIPAdress.Location = new System.Drawing.Point(5, 34);
            this.lblIPAdress.Name = "lblIPAdress";
            this.lblIPAdress.Size = new System.Drawing.Size(82, 19);
            this.lblIPAdress.TabIndex = 124;
            this.lblIPAdress.Text = "IP Adress:";
            // 
            // lblModeloPrinterValue
            // 
            this.lblModeloPrinterValue.AutoSize = true;
            this.lblModeloPrinterValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeloPrinterValue.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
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
            this.lblModeloPrinter.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblModeloPrinter.Location = new System.Drawing.Point(5, 5);
            this.lblModeloPrinter.Name = "lblModeloPrinter";
            this.lblModeloPrinter.Size = new System.Drawing.Size(66, 19);
            this.lblModeloPrinter.TabIndex = 122;
            this.lblModeloPrinter.Text = "Modelo:";
            // 
            // prgBarEnviarALaImpresora
            // 
            this.prgBarEnviarALaImpresora.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.prgBarEnviarALaImpresora.Location = new System.Drawing.Point(26, 346);
            this.prgBarEnviarALaImpresora.Name = "prgBarEnviarALaImpresora";
            this.prgBarEnviarALaImpresora.Size = new System.Drawing.Size(396, 16);
            this.prgBarEnviarALaImpresora.TabIndex = 112;
            this.prgBarEnviarALaImpresora.Value = 50;
            // 
            // prgBarTransformarObjetos
            // 
            this.prgBarTransformarObjetos.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.prgBarTransformarObjetos.Location = new System.Drawing.Point(26, 304);
            this.prgBarTransformarObjetos.Name = "prgBarTransformarObjetos";
            this.prgBarTransformarObjetos.Size = new System.Drawing.Size(396, 16);
            this.prgBarTransformarObjetos.TabIndex = 111;
            this.prgBarTransformarObjetos.Value = 50;
            // 
            // prgBarComprobarColeccion
            // 
            this.prgBarComprobarColeccion.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.prgBarComprobarColeccion.Location = new System.Drawing.Point(26, 265);
            this.prgBarComprobarColeccion.Name = "prgBarComprobarColeccion";
            this.prgBarComprobarColeccion.Size = new System.Drawing.Size(396, 16);
            this.prgBarComprobarColeccion.TabIndex = 110;
            this.prgBarComprobarColeccion.Value = 50;
            // 
            // prgBarComprobarConexion
            // 
            this.prgBarComprobarConexion.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.prgBarComprobarConexion.Location = new System.Drawing.Point(26, 223);
            this.prgBarComprobarConexion.Name = "prgBarComprobarConexion";
            this.prgBarComprobarConexion.Size = new System.Drawing.Size(396, 16);
            this.prgBarComprobarConexion.TabIndex = 109;
            this.prgBarComprobarConexion.Value = 50;
            // 
            // lblMensajeEnviandoFormato
            // 
            this.lblMensajeEnviandoFormato.AutoSize = true;
            this.lblMensajeEnviandoFormato.ForeColor = System.Drawing.Color.Green;
            this.lblMensajeEnviandoFormato.Location = new System.Drawing.Point(27, 365);
            this.lblMensajeEnviandoFormato.Name = "lblMensajeEnviandoFormato";
            this.lblMensajeEnviandoFormato.Size = new System.Drawing.Size(90, 13);
            this.lblMensajeEnviandoFormato.TabIndex = 126;
            this.lblMensajeEnviandoFormato.Text = "Enviando formato";
            this.lblMensajeEnviandoFormato.Visible = false;
            // 
            // picComprobarConexion
            // 
            this.picComprobarConexion.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;
            this.picComprobarConexion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picComprobarConexion.Location = new System.Drawing.Point(440, 210);
            this.picComprobarConexion.Name = "picComprobarConexion";
            this.picComprobarConexion.Size = new System.Drawing.Size(25, 29);
            this.picComprobarConexion.TabIndex = 127;
            this.picComprobarConexion.TabStop = false;
            this.picComprobarConexion.Visible = false;
            // 
            // picComprobarColecciondeObjetos
            // 
            this.picComprobarColecciondeObjetos.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;
            this.picComprobarColecciondeObjetos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picComprobarColecciondeObjetos.Location = new System.Drawing.Point(440, 252);
            this.picComprobarColecciondeObjetos.Name = "picComprobarColecciondeObjetos";
            this.picComprobarColecciondeObjetos.Size = new System.Drawing.Size(25, 29);
            this.picComprobarColecciondeObjetos.TabIndex = 128;
            this.picComprobarColecciondeObjetos.TabStop = false;
            this.picComprobarColecciondeObjetos.Visible = false;
            // 
            // picComprobarJSON
            // 
            this.picComprobarJSON.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;
            this.picComprobarJSON.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picComprobarJSON.Location = new System.Drawing.Point(440, 291);
            this.picComprobarJSON.Name = "picComprobarJSON";
            this.picComprobarJSON.Size = new System.Drawing.Size(25, 29);
            this.picComprobarJSON.TabIndex = 129;
            this.picComprobarJSON.TabStop = false;
            this.picComprobarJSON.Visible = false;
            // 
            // picComprobarEnvioFormato
            // 
            this.picComprobarEnvioFormato.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.CodigoCorrecto;
            this.picComprobarEnvioFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picComprobarEnvioFormato.Location = new System.Drawing.Point(440, 339);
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
            this.lblFormatoQueEstaEnviando.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblFormatoQueEstaEnviando.Location = new System.Drawing.Point(27, 38);
            this.lblFormatoQueEstaEnviando.Name = "lblFormatoQueEstaEnviando";
            this.lblFormatoQueEstaEnviando.Size = new System.Drawing.Size(199, 19);
            this.lblFormatoQueEstaEnviando.TabIndex = 131;
            this.lblFormatoQueEstaEnviando.Text = "FormatoQueEstaEnviando";
            this.lblFormatoQueEstaEnviando.Visible = false;
            // 
            // picPonerAImprimir
            // 
            this.picPonerAImprimir.BackgroundImage = Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picPonerAImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picPonerAImprimir.Location = new System.Drawing.Point(24, 393);
            this.picPonerAImprimir.Name = "picPonerAImprimir";
            this.picPonerAImprimir.Size = new System.Drawing.Size(44, 28);
            this.picPonerAImprimir.TabIndex = 132;
            this.picPonerAImprimir.TabStop = false;
            this.picPonerAImprimir.Tag = "off";
            this.picPonerAImprimir.Click += new System.EventHandler(this.picPonerAImprimir_Click);
            // 
            // lblSendPrintFormat
            // 
            this.lblSendPrintFormat.AutoSize = true;
            this.lblSendPrintFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendPrintFormat.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblSendPrintFormat.Location = new System.Drawing.Point(74, 398);
            this.lblSendPrintFormat.Name = "lblSendPrintFormat";
            this.lblSendPrintFormat.Size = new System.Drawing.Size(101, 19);
            this.lblSendPrintFormat.TabIndex = 133;
            this.lblSendPrintFormat.Text = "Print Format";
            // 
            // frmPrintHRLite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(484, 511);
            this.Controls.Add(this.lblSendPrintFormat);
            this.Controls.Add(this.picPonerAImprimir);
            this.Controls.Add(this.lblFormatoQueEstaEnviando);
            this.Controls.Add(this.picComprobarEnvioFormato);
            this.Controls.Add(this.picComprobarJSON);
            this.Controls.Add(this.picComprobarColecciondeObjetos);
            this.Controls.Add(this.picComprobarConexion);
            this.Controls.Add(this.lblMensajeEnviandoFormato);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblSteps);
            this.Controls.Add(this.prgBarEnviarALaImpresora);
            this.Controls.Add(this.prgBarTransformarObjetos);
            this.Controls.Add(this.prgBarComprobarColeccion);
            this.Controls.Add(this.prgBarComprobarConexion);
            this.Controls.Add(this.lblTitleEnviandoFormato);
            this.Controls.Add(this.lblTitleTransformandoLenguajeImpresora);
            this.Controls.Add(this.lblTitleComprobarColeccion);
            this.Controls.Add(this.lblTitleSendConfiguration);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblSelectPrinterTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPrintHRLite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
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
    }
}
