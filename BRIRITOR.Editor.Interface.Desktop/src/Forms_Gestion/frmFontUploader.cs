/*
 * Copies TrueType font files (.ttf and .ttc) from a chosen folder to one or more printers over
 * FTP. The constructor fills the printer checklist and lists the fonts of the Windows fonts
 * folder. Clicking the arrow collects the checked printer entries and font names, maps each entry
 * back to a Printer, and calls EnviarFuentes for each printer in turn. EnviarFuentes pings the
 * printer, logs in and uploads each file while updating the progress widgets. rutaActual links the
 * font listing to the upload, and the "machine name + space + printer name" text links the
 * checklist to DevolverImpresora.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.NetworkInformation;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using Rebex.Net;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
using BRIRITOR.Aplink.API.Commands;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
    // BRIRITOR.Printer (part 006) is a namespace; the machine record is this class.
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    public partial class frmFontUploader : Form
    {
        /// <summary>
        /// Receives FTP login failures, upload warnings and any exception caught by EnviarFuentes.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");

        #region variables

        /// <summary>
        /// Supplies the printer list, translated texts, the current machine, the machine-generation
        /// check and the text encoding used by the reload command.
        /// </summary>
        private Control.ctrlPrincipal ctrl;
        /// <summary>
        /// Folder whose fonts are listed. Only cargarFuentes sets it, and only when its directory
        /// check passes. EnviarFuentes combines it with each file name to build the upload source
        /// path.
        /// </summary>
        private string rutaActual;

        #endregion

        #region constructor

        /// <summary>
        /// With filtrarLCX true, only printers for which getMaquinaNuevaV2 returns true are listed.
        /// With it false, only the other printers are listed.
        /// </summary>
        public frmFontUploader(Control.ctrlPrincipal ctrl, bool filtrarLCX = false)
        {
            // The control must exist before the lines below fill it, and ctrl is assigned before
            // llenarImpresoras and ConfigurarIdiomas read it.
            InitializeComponent();
            this.ctrl = ctrl;
            llenarImpresoras(filtrarLCX);
            // If this folder is not found, the font list stays empty and rutaActual stays null.
            cargarFuentes(@"C:\\WINDOWS\\FONTS\\");
            // The progress bar and its labels stay hidden until an upload starts.
            VerScrolBarYFuenteCopiada(false);
            ConfigurarIdiomas();
        }
        #endregion
        #region methods

        /// <summary>
        /// Replaces the English captions from the designer with translated texts looked up by key.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            this.Text = ctrl.Traductor("Frm_Font_Updates_Title_Form");
            lblListFontsTitle.Text = ctrl.Traductor("Frm_Font_Updates_ListFontsTitles");
            lblNameFontsTitle.Text = ctrl.Traductor("Frm_Font_Updates_Fonts_Name");
            chkSelectAll.Text = ctrl.Traductor("Frm_Font_Updates_Select_All");
            lblImpresorasTitle.Text = ctrl.Traductor("Frm_Font_Updates_PrintersTitle");
        }

        /// <summary>
        /// Shows or hides the four upload-status controls together. EnviarFuentes turns them on for
        /// each printer. The click handler and the outer error path turn them off.
        /// </summary>
        private void VerScrolBarYFuenteCopiada(bool ver)
        {
            lblNombredeFuenteCopiada.Visible = ver;
            pgrBar.Visible = ver;
            lblImpresoraDondeSeCopia.Visible = ver;
            pnlLineaImpresoraYFuente.Visible = ver;
        }

        /// <summary>
        /// Rebuilds the printer checklist and skips any machine whose TYPE contains "TJX" in any
        /// letter case. Each entry is the machine NAME, a space and PRINTER_NAME. DevolverImpresora
        /// finds the printer by rebuilding this same text, so both formats must stay identical. A
        /// null list leaves the checklist empty.
        /// </summary>
        private void llenarImpresoras(bool filtrarLCX)
        {
            bool newLCX = false;
            chkListImpresoras.Items.Clear();
            PrinterList lst = ctrl.DevolverImpresoras();
            if (lst != null)
            {
                for (int i = 0; i < lst.listPrinters.Count; i++)
                {
                    if (!lst.listPrinters[i].PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                    {
                        newLCX = ctrl.getMaquinaNuevaV2(lst.listPrinters[i]);
                        // This amounts to newLCX == filtrarLCX. Example: filtrarLCX false and a
                        // new machine gives (true && false) || (false && true), which is false, so
                        // the machine is skipped.
                        if (newLCX && filtrarLCX || (!newLCX && !filtrarLCX))
                        {
                            string nombre = lst.listPrinters[i].PMAQUINA.NAME.ToString() + " " +
                                            lst.listPrinters[i].PRINTER_NAME.ToString();
                            // The printer whose ID matches the controller's current machine starts
                            // checked, so it is the default target.
                            if (ctrl.machine.ID == lst.listPrinters[i].ID)
                            {
                                chkListImpresoras.Items.Add(nombre, true);
                            }
                            else
                            {
                                chkListImpresoras.Items.Add(nombre, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists only file names. The full path is rebuilt from rutaActual when uploading.
        /// </summary>
        private void cargarFuentes(string ruta)
        {
            // For a path ending in a separator, GetDirectoryName returns the folder itself. For
            // "C:\Fonts", as the folder dialog returns it, it returns the parent "C:\". If the
            // check fails, the list, the label and rutaActual all keep their previous values.
            if (Directory.Exists(Path.GetDirectoryName(ruta)))
            {
                string[] fileList;
                rutaActual = ruta;
                // Longer paths are cut for display. Example: a 45-character path shows its first
                // 30 characters followed by " ...".
                if (ruta.Length <= 30)
                {
                    lblRuta.Text = Path.GetFullPath(ruta);
                }
                else
                {
                    string rutamostrar = Path.GetFullPath(ruta).Substring(0, 30);
                    rutamostrar = rutamostrar + " ...";
                    lblRuta.Text = rutamostrar;
                }
                fileList = Directory.GetFiles(ruta);
                chkListFonts.Items.Clear();
                for (int i = 0; i < fileList.Length; i++)
                {
                    // The name is lowercased first, so ".TTF" and ".TTC" also match.
                    string extension = (Path.GetExtension(fileList[i].ToString().ToLower()));
                    if (extension.Equals(".ttf") || extension.Equals(".ttc"))
                    {
                        chkListFonts.Items.Add(Path.GetFileName(fileList[i]));
                    }
                }
                // Select All appears only when there are two or more fonts. This form only ever
                // sets it to true, so it stays visible when a later folder has fewer fonts.
                if (chkListFonts.Items.Count > 1)
                {
                    chkSelectAll.Visible = true;
                }
            }
        }

        /// <summary>
        /// Applies the Select All state to every font entry. Unchecking it also clears fonts that
        /// were checked by hand.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chkListFonts.Items.Count; i++)
            {
                if (chkSelectAll.Checked)
                {
                    chkListFonts.SetItemChecked(i, true);
                }
                else
                {
                    chkListFonts.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Reloads the font list from a folder the user picks. Cancelling the dialog keeps the
        /// current list.
        /// </summary>
        private void picChangeRuta_Click(object sender, EventArgs e)
        {
            var DialogoSeleccion = new FolderBrowserDialog();
            if (DialogoSeleccion.ShowDialog() == DialogResult.OK)
            {
                cargarFuentes(DialogoSeleccion.SelectedPath);
            }
        }

        /// <summary>
        /// Uploads run one printer at a time on the UI thread. With no printer checked, nothing
        /// happens. With printers checked but no font checked, each printer is still pinged and
        /// logged into, with nothing uploaded.
        /// </summary>
        private void picTraspasarFuentes_Click(object sender, EventArgs e)
        {
            List<String> ListUbicaciones = new List<String>();
            for (int i = 0; i < chkListImpresoras.Items.Count; i++)
            {
                if (chkListImpresoras.GetItemChecked(i))
                {
                    ListUbicaciones.Add(chkListImpresoras.Items[i].ToString());
                }
            }
            List<String> fileList = new List<string>();
            for (int i = 0; i < chkListFonts.Items.Count; i++)
            {
                if (chkListFonts.GetItemChecked(i))
                {
                    fileList.Add(chkListFonts.Items[i].ToString());
                }
            }
            if (ListUbicaciones.Count > 0)
            {
                for (int i = 0; i < ListUbicaciones.Count; i++)
                {
                    // An entry that no longer matches any printer in a fresh list returns null and
                    // is skipped without a message.
                    Printer impresora = DevolverImpresora(ListUbicaciones[i]);
                    if (impresora != null)
                    {
                        EnviarFuentes(fileList, impresora);
                    }
                }
                // Shown once after all printers, even if some failed. Failures get their own
                // dialogs inside EnviarFuentes.
                frmMensajeUnicoOk msg =
                    new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_Fin_Procces_Title"),
                                          ctrl.Traductor("Frm_Font_Updates_Fin_Procces"), 2, true, false, "",
                                          0, "");
                msg.ShowDialog();
                VerScrolBarYFuenteCopiada(false);
            }
        }

        /// <summary>
        /// Sends the file list to one printer. getMaquinaNuevaV2 picks branch 1 (old) or branch 2
        /// (new). Each branch pings again, connects over FTP with UTF-8 names, logs in, uploads
        /// each file and lists failed files in one dialog. Exceptions outside the per-file catches
        /// reach the outer catch, which ends this printer and lets the caller go on to the next.
        /// </summary>
        private void EnviarFuentes(List<String> fileList, Printer impresora)
        {
            try
            {
                int timeout = 500;
                // Parse throws on a malformed PRINTER_IP, which goes to the outer catch.
                IPAddress address = IPAddress.Parse(impresora.PRINTER_IP);
                Ping ping = new Ping();
                PingReply reply = ping.Send(address, timeout);

                // After this, value is only ever 1 or 2, so exactly one branch runs.
                int value = -1;
                if (ctrl.getMaquinaNuevaV2(impresora))
                    value = 2;
                else
                    value = 1;

                #region antiguo

                if (value == 1)
                {
                    ArrayList listErrors = new ArrayList();
                    VerScrolBarYFuenteCopiada(true);
                    // rutaActual is null only if no folder was ever loaded. In that case lblRuta
                    // still holds its designer text.
                    String path = Path.GetFullPath(rutaActual ?? lblRuta.Text);
                    IPAddress direccionIp = IPAddress.Parse(impresora.PRINTER_IP);
                    Ping ping1 = new Ping();
                    // The second ping decides whether to upload. If it fails, the not-reachable
                    // dialog appears only if the earlier reply also failed. A printer that
                    // answered the first ping but not this one is skipped silently.
                    if (ping1.Send(direccionIp, timeout).Status == IPStatus.Success)
                    {
                        Ftp ubstechFTP = new Ftp();
                        try
                        {
                        ubstechFTP.Encoding = System.Text.Encoding.UTF8;
                        ubstechFTP.Connect(impresora.PRINTER_IP);

                        // Old machines get one login attempt. A failure here leaves the try block,
                        // the finally disposes the client, and the outer catch reports the error.
                        ubstechFTP.Login("<FTP_ADMIN_USER>", "<FTP_ADMIN_PASSWORD>");
                        // The bar counts files. Example: with 3 files, Maximum is 3 and Value goes
                        // 0, 1, 2, 3.
                        pgrBar.Value = 0;
                        pgrBar.Maximum = fileList.Count;
                        foreach (string file in fileList)
                        {
                            string fileL = Path.Combine(path, file);
                            lblNombredeFuenteCopiada.Text = file;
                            // Refresh repaints right away, because this loop blocks the UI thread
                            // and the normal repaint would not happen until the end.
                            lblNombredeFuenteCopiada.Refresh();
                            lblImpresoraDondeSeCopia.Text = impresora.PRINTER_NAME + " " + impresora.PRINTER_IP;
                            lblImpresoraDondeSeCopia.Refresh();
                            try
                            {
                                // Uploads to \FONTS\ under the same file name. If this fails, the
                                // local path is recorded and the next file is tried.
                                ubstechFTP.PutFile(fileL, @"\FONTS\" + file);
                            }
                            catch
                            {
                                listErrors.Add(fileL);
                            }
                            pgrBar.Value = pgrBar.Value + 1;
                            pgrBar.Refresh();
                        }
                        }
                        finally
                        {
                            // Releases the client whether the loop finishes or a connect or login
                            // error escapes.
                            ubstechFTP.Dispose();
                        }
                    }
                    else if (reply.Status != IPStatus.Success)
                    {
                        frmMensajeUnicoOk msg = new frmMensajeUnicoOk(
                            String.Format(
                                   ctrl.Traductor("Frm_Font_Updates_Print_Not_Succes_Title"),
                                                 impresora.PRINTER_IP),
                                                  String.Format(
                                                 ctrl.Traductor("Frm_Font_Updates_Print_Not_Succes"),
                                                 impresora.PRINTER_NAME), 2,
                                                  true, false, "", 0, "");
                        msg.ShowDialog();
                    }
                    // One dialog lists every failed local path, each on its own line.
                    if (listErrors.Count > 0)
                    {
                        String mensajeErrores = String.Empty;
                        for (int i = 0; i < listErrors.Count; i++)
                        {
                            mensajeErrores = mensajeErrores + "\n" + listErrors[i].ToString();
                        }
                        frmMensajeUnicoOk msg2 =
                            new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_ERROR_Procces_Title"),
                                                  ctrl.Traductor("Frm_Font_Updates_ERRO_Procces") + "\n" + mensajeErrores.ToString(), 2, true, false, "",
                                                  0, "");
                        msg2.ShowDialog();
                    }
                }

                #endregion

                #region nuevo
                else if (value == 2)
                {
                    ArrayList listErrors = new ArrayList();
                    VerScrolBarYFuenteCopiada(true);
                    String path = Path.GetFullPath(rutaActual ?? lblRuta.Text);
                    IPAddress direccionIp = IPAddress.Parse(impresora.PRINTER_IP);
                    Ping ping1 = new Ping();
                    if (ping1.Send(direccionIp, timeout).Status == IPStatus.Success)
                    {
                        Ftp ubstechFTP = new Ftp();
                        try
                        {
                            ubstechFTP.Encoding = System.Text.Encoding.UTF8;
                            ubstechFTP.Connect(impresora.PRINTER_IP);
                            // First login attempt for new machines. If it throws, the error is
                            // logged and a fresh client retries with anonymous credentials.
                            ubstechFTP.Login("<FTP_USER>", "<FTP_PASSWORD>");
                        }
                        catch (Exception exp)
                        {
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                                      MethodBase.GetCurrentMethod().Name + "\n" + exp.ToString());

                            ubstechFTP.Dispose();
                            ubstechFTP = new Ftp();
                            try
                            {
                                ubstechFTP.Encoding = System.Text.Encoding.UTF8;
                                ubstechFTP.Connect(impresora.PRINTER_IP);
                                ubstechFTP.Login("anonymous", "my@password");
                            }
                            catch (Exception ex)
                            {
                                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                                          MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                //mensaje de error
                                frmMensajeUnicoOk msg4 =
                                    new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"),
                                                  ex.Message + "\r\n" + ctrl.Traductor("Frm_Main_FontUploader"), 1, true, false, "",
                                                  0, "");
                                msg4.ShowDialog();
                                ubstechFTP.Dispose();
                                // If the retry also fails, the method returns. The files for this
                                // printer and the error summary are skipped, and the progress
                                // widgets stay visible until the caller hides them.
                                return;
                            }
                        }

                        pgrBar.Value = 0;
                        pgrBar.Maximum = fileList.Count;
                        foreach (string file in fileList)
                        {
                            string fileL = Path.Combine(path, file);
                            lblNombredeFuenteCopiada.Text = file;
                            lblNombredeFuenteCopiada.Refresh();
                            lblImpresoraDondeSeCopia.Text = impresora.PRINTER_NAME + " " + impresora.PRINTER_IP;
                            lblImpresoraDondeSeCopia.Refresh();
                            try
                            {
                                try
                                {
                                    // Tries \SDCARD\FONTS\ first. After that upload succeeds, a
                                    // ReloadFonts command is sent over TCP with a 1000 ms timeout.
                                    // If that command fails, it is only logged and the file does
                                    // not count as failed.
                                    ubstechFTP.PutFile(fileL, @"\SDCARD\FONTS\" + file);
                                    Aplink.API.Printer printer = new Aplink.API.Printer();
                                    printer.IpAddress = impresora.PRINTER_IP;
                                    printer.TcpPort = impresora.PRINTER_PORT;
                                    printer.Encoding = ctrl.configuracion.getEncoding();
                                    printer.Timeout = 1000;


                                    ReloadFonts RF = new ReloadFonts();
                                    try
                                    {
                                        RF.Send(printer);
                                    }
                                    catch (Exception rfEx)
                                    {
                                        Log.Warn(rfEx.ToString());
                                    }

                                }
                                catch (Exception ex)
                                {
                                    Log.Warn(ex.ToString());
                                    // Any exception in the SDCARD attempt leads to a retry under
                                    // \FFSDISK\FONTS\, and no reload command is sent on this path.
                                    // Only when this second upload also throws is the file added
                                    // to listErrors.
                                    ubstechFTP.PutFile(fileL, @"\FFSDISK\FONTS\" + file);
                                }
                            }
                            catch
                            {
                                listErrors.Add(fileL);
                            }
                            pgrBar.Value = pgrBar.Value + 1;
                            pgrBar.Refresh();
                        }
                        // The client is released once every file for this printer has been tried.
                        ubstechFTP.Dispose();
                    }
                    else if (reply.Status != IPStatus.Success)
                    {
                        frmMensajeUnicoOk msg3 = new frmMensajeUnicoOk(
                            String.Format(
                                   ctrl.Traductor("Frm_Font_Updates_Print_Not_Succes_Title"),
                                                 impresora.PRINTER_IP),
                                                  String.Format(
                                                 ctrl.Traductor("Frm_Font_Updates_Print_Not_Succes"),
                                                 impresora.PRINTER_NAME), 2,
                                                  true, false, "", 0, "");
                        msg3.ShowDialog();
                    }
                    if (listErrors.Count > 0)
                    {
                        String mensajeErrores = String.Empty;
                        for (int i = 0; i < listErrors.Count; i++)
                        {
                            mensajeErrores = mensajeErrores + "\n" + listErrors[i].ToString();
                        }
                        frmMensajeUnicoOk msg2 =
                            new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_ERROR_Procces_Title"),
                                                  ctrl.Traductor("Frm_Font_Updates_ERRO_Procces") + "\n" + mensajeErrores.ToString(), 2, true, false, "",
                                                  0, "");
                        msg2.ShowDialog();
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Logs the class and method name with the exception, shows a generic error, hides
                // the progress widgets and re-enables the form.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                          MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk msg2 =
                            new frmMensajeUnicoOk(ctrl.Traductor("Frm_Font_Updates_ERROR_Procces_Title"),
                                                  ctrl.Traductor("Frm_Font_Updates_ERRO_Procces"), 2, true, false, "",
                                                  0, "");
                msg2.ShowDialog();
                VerScrolBarYFuenteCopiada(false);
                Enabled = true;
            }
        }

        /// <summary>
        /// Gets a fresh printer list on every call and returns the first printer whose rebuilt
        /// display text equals nombre. If two printers share the same machine and printer names,
        /// both entries resolve to the first one.
        /// </summary>
        private Printer DevolverImpresora(String nombre)
        {
            PrinterList lst = ctrl.DevolverImpresoras();
            if (lst != null)
            {
                for (int i = 0; i < lst.listPrinters.Count; i++)
                {
                    if ((lst.listPrinters[i].PMAQUINA.NAME.ToString() + " " +
                         lst.listPrinters[i].PRINTER_NAME.ToString()).Equals(nombre))
                    {
                        return lst.listPrinters[i];
                    }
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Closing the form ends it without uploading anything.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmFontUploader_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape disposes the form and then closes it.
            if (e.KeyCode == Keys.Escape)
            {
                Dispose();
                Close();
            }
        }

        /// <summary>
        /// Left empty. Checked fonts are read only when the arrow is clicked.
        /// </summary>
        private void chkListFonts_ItemCheck(object sender, ItemCheckEventArgs e)
        {

        }
    }
}
