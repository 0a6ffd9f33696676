/*
 * Ties the selected printer to the main window and runs the TIJ/TJX printer dialogs.
 * CargarFotoImpresora reads the printer type and model from ctrl.machine, then chooses the picture
 * in picFotoImpresora and sets ctrl.MachineType. For TJX/TIJ printers it also loads delay and
 * print-direction values from the format's .ubc file into ctrl.machine.tijPrint. Both TIJ buttons
 * ping ctrl.machine.PRINTER_IP first: one opens the format list, which can save tmp.ubc/tmp.ubf
 * under a new name or import formats into new canvas tabs; the other opens the advanced settings,
 * which can send the lamp, base time, print, firing and cell values back to the printer. The
 * remaining methods reload the language menu and keep object colours and bitmaps in step with the
 * print heads and field types.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using System.Diagnostics;
using BRIRITOR.Editor.Control;
using System.Drawing;
using System.Drawing.Drawing2D;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Domain.Base_Objects;
using System.Collections.Generic;
using BRIRITOR.Editor.Canvas;
using System.Threading;
using System.IO.Compression;
using System.Xml.Linq;
using System.Net.NetworkInformation;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using log4net;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        #region MÉTODOS PRIVADOS DE LA CLASE

        /// <summary>
        /// Método para actualizar la imagen de la impresora seleccionada.
        /// </summary>
        /// <param name="modelo">Modelo de la impresora seleccionada</param>
        private void CargarFotoImpresora(string modelo)
        {
            // Only the HR branch uses the model parameter, because the APLINK branch overwrites
            // it. Every branch falls through to the font reload at the end.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // printertype is the normalized, upper-cased PRINTER_TYPE and is compared below with
            // "APLINK", "TJX" and "HR". The TIJ test instead upper-cases the raw PRINTER_TYPE.
            string printertype = ctrl.getNormalize(ctrl.machine.PRINTER_TYPE.ToString().ToUpper());
            if (printertype.Equals("APLINK"))
            {
                // The argument is replaced by the configured machine name, so for APLINK printers
                // the picture always follows ctrl.machine.PMAQUINA.NAME, whatever the caller
                // passed.
                modelo = ctrl.machine.PMAQUINA.NAME; /*Para restablecer el modelo de la maquina.*/
                Boolean refrescarVersionDeMaquina = false;
                // On the first call the Tag is still null, so no version refresh is requested. On
                // later calls the previous Tag, a short code such as "MRX", goes to
                // comprobarSiEsDiferente with the new model name, and its result decides whether
                // picRefrescarVersion_Click runs at the end.
                if (picFotoImpresora.Tag != null)
                {
                    refrescarVersionDeMaquina = comprobarSiEsDiferente(picFotoImpresora.Tag.ToString(), modelo);
                }
                // The first five models are matched exactly and case-sensitively, so "mrx 735"
                // does not match here. ToString on a string returns the same string, so both
                // halves of each test are the same comparison. The later branches upper-case the
                // name first, so "lcx72" still matches "LCX72".
                if ((modelo.ToString().Equals("MRX 735")) || (modelo.Equals("MRX 735")))
                {
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MRX;
                    // The Tag holds a short code for the picture shown. The next call compares it
                    // with the new model name.
                    picFotoImpresora.Tag = "MRX";
                }
                else if ((modelo.ToString().Equals("MR2 735")) || (modelo.Equals("MR2 735")))
                {
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MR2;
                    picFotoImpresora.Tag = "MR2";
                }
                else if ((modelo.ToString().Equals("UVX 735")) || (modelo.Equals("UVX 735")))
                {
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.UVX;
                    picFotoImpresora.Tag = "UVX";
                }
                else if ((modelo.ToString().Equals("UVX-V2 735")) || (modelo.Equals("UVX-V2 735")))
                {
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Mrx_V2;
                    // UVX-V2 735 and MRX72 show the same Mrx_V2 image but keep distinct Tags.
                    picFotoImpresora.Tag = "UVX-V2";
                }
                else if ((modelo.ToString().Equals("MRX 1435")) || (modelo.Equals("MRX 1435")))
                {
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MRX_1435;
                    picFotoImpresora.Tag = "MRX1435";
                }
                else if (modelo.ToString().ToUpper().Equals("BICOLOR MRX 72"))
                {
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MrxBicolor72;
                    picFotoImpresora.Tag = "BICOLOR MRX 72";
                }
                else if (modelo.ToString().ToUpper().Equals("BICOLOR MRX 735"))
                {
                    // Upper-casing first means "Bicolor MRX 735" also matches this branch.
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.mrxBicolor;
                    picFotoImpresora.Tag = "BICOLOR MRX 735";
                }
                else if (modelo.ToString().ToUpper().Contains("LC 735"))
                {
                    // This test uses Contains, so any name holding "LC 735", such as "BICOLOR LC
                    // 735", gets the LC picture. The earlier exact tests are decided before it.
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MR_LC;
                    picFotoImpresora.Tag = "LC";
                }
                else if (modelo.ToString().ToUpper().Equals("LCX17"))
                {
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LCX_XAAR;
                    picFotoImpresora.Tag = "LCX17";
                }
                else if (modelo.ToString().ToUpper().Equals("LCX72"))
                {
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LCX_SEIKO;
                    picFotoImpresora.Tag = "LCX72";
                }
                else if (modelo.ToString().ToUpper().Equals("MRX72"))
                {
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Mrx_V2;
                    picFotoImpresora.Tag = "MRX72";
                }
                else if (modelo.ToString().ToUpper().Equals("MRX140"))
                {
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MRX140;
                    picFotoImpresora.Tag = "MRX140";
                }
                else if (modelo.ToString().ToUpper().Equals("MULTIHEAD PRINTER"))
                {

                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Modular_BRIRITOR;
                    picFotoImpresora.Tag = "MULTIHEAD PRINTER";

                }
                else if (modelo.ToString().ToUpper().Equals("MULTIHEAD (X SERIE)"))
                {
                    ctrl.MachineType = ctrlPrincipal.MachineTypes.Aplink;
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Modular_BRIRITOR_SeriesX;
                    picFotoImpresora.Tag = "MULTIHEAD (X SERIE)";

                }
                else
                {
                    // An unknown APLINK model shows the generic picture and leaves
                    // ctrl.MachineType at whatever value it held before.
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR;
                    picFotoImpresora.Tag = "BRIRITOR";
                }
                // Repaints the picture and the version label now, before the optional version
                // refresh below runs.
                picFotoImpresora.Refresh();
                lblVersionDeLaMaquina.Refresh();
                if (refrescarVersionDeMaquina == true)
                {
                    // The click handler is called directly with a null sender and null arguments,
                    // so it must not rely on either.
                    picRefrescarVersion_Click(null, null);
                }
            }
            else if ((printertype.ToUpper().Equals("TJX")) || (ctrl.machine.PRINTER_TYPE.ToString().ToUpper().ToString().ToUpper().Equals("TIJ")))
            {
                //Para coger los datos que necesitamos para abrir el prinTIJ.
                String configAFicher = strNombreFormato;
                // Replace removes every ".ubf" in the name, not only the suffix. Example:
                // strNombreFormato "Etiqueta1.ubf" gives "C:/BRIRITOR/CONFIGURATION/Etiqueta1.ubc"
                // and "C:/BRIRITOR/FORMAT/Etiqueta1.ubf".
                if (configAFicher.EndsWith(".ubf"))
                {
                    // A name without ".ubf" is kept whole. For example, "Etiqueta1" gives
                    // "C:/BRIRITOR/CONFIGURATION/Etiqueta1.ubc".
                    configAFicher = configAFicher.Replace(".ubf", "");
                }
                configAFicher = "C:/BRIRITOR/CONFIGURATION/" + configAFicher + ".ubc";
                // GetFileNameWithoutExtension strips both the folder and ".ubc", so the .ubf path
                // has the same base name as the .ubc.
                String formatePerElPinter = "C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(configAFicher) + ".ubf";

                // With no .ubc for this format the tijPrint values stay as they were. The machine
                // type and picture are still set to TJX after this block.
                if (File.Exists(configAFicher))
                {
                    //La configuración tiene que tener la misma estructura.
                    ILecturaEscrituraAplinkUBF AplinkUbf = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato(formatePerElPinter, null));
                    String file = configAFicher;
                    try
                    {
                        // Both side delays come from the same cell delay scaled by 10. A
                        // CELL_DELAY of 5 gives delay_left = delay_right = 50.
                        ctrl.machine.tijPrint.delay_left = ctrl.machine.PMAQUINA.CELL_DELAY * 10;
                        ctrl.machine.tijPrint.delay_right = ctrl.machine.PMAQUINA.CELL_DELAY * 10;
                        //Obtenim la direccio de impresio.
                        ctrl.machine.tijPrint.rev_print = AplinkUbf.getDireccion(file);
                        // If a read throws partway, the fields already assigned keep their new
                        // values and the remaining ones keep their old ones.
                        ctrl.machine.tijPrint.rev_vert = AplinkUbf.getRev_vertical(file);
                        ctrl.machine.tijPrint.horizres = ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL;
                    }
                    catch (Exception ex)
                    {
                        // A failed read is logged and the user is warned about the restored format
                        // length. Then canvas_widthCanvas is called with 0 and the label is saved
                        // through Handle_SaveLabel(false, false).
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk a = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("frm_TJX_Restore_Format_Length"), 3, true, false);
                        a.ShowDialog();
                        //Se ajustan las propiedades para que existan valores.
                        canvas_widthCanvas(0, true);
                        Handle_SaveLabel(false, false);
                    }
                }
                // Runs whether the .ubc was missing, read fully, or failed to read.
                ctrl.MachineType = ctrlPrincipal.MachineTypes.TJX;
                picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TJX;
                picFotoImpresora.Tag = "TJX";
            }
            else if (printertype.ToUpper().Equals("HR"))
            {
                // Only these two HR models change the picture; any other HR model keeps the one
                // already shown. Tag and MachineType are not touched in this branch.
                if (modelo.ToString().ToUpper().Equals("HRX GS05"))
                {
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.HRX_GS05;
                }
                else if (modelo.ToString().ToUpper().Equals("HRX GS10"))
                {
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.HRX_GS10;
                }
                // The render is launched only when it is not already running, so repeated calls do
                // not start a second one.
                if (ctrl.RenderEnEjecucion() == false)
                {
                    ctrl.lanzarRender();
                }
            }
            else
            {
                // Other printer types show the generic picture, and their Tag and MachineType keep
                // their previous values.
                picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR;
            }

            // Fonts are reloaded for every printer type once the branch above has finished.
            CargarFonts(true);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Click a la foto de la impresora para abrir las propiedades de la impresora seleccionada.
        /// </summary>
        private void picFotoImpresora_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Resets the version label to "V-?" and clears the connection picture's Tag before the
            // settings dialog opens. They hold no earlier value until something sets them again.
            lblVersionDeLaMaquina.Text = "V-?";
            picMaquinaConectada.Tag = null;
            Handle_PrinterSettings();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Opens the TIJ format list. With a ping reply the list can save the temporary format
        /// under a new name or import formats into canvas tabs; without one it opens in its offline
        /// form.
        /// </summary>
        private void btnTIJFormatos_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // Ping waits 500 ms. Any status other than Success, such as TimedOut, takes the
                // offline branch at the end. A malformed PRINTER_IP makes IPAddress.Parse throw,
                // and the outer catch only logs it, so the user sees no message.
                int timeout = 500;
                System.Net.IPAddress ip = System.Net.IPAddress.Parse(ctrl.machine.PRINTER_IP);
                Ping pingSender = new Ping();
                PingReply reply = pingSender.Send(ip, timeout);
                if (reply.Status == IPStatus.Success)
                {
                    System.Threading.Thread.Sleep(50);
                    // The waiting message stays up while frmListaFormatosTIJ is constructed and is
                    // closed just before ShowDialog. ShowDialog blocks until the list closes.
                    BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess longProcess = new clsLongProcess(ctrl, ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Waiting_from_TJX"));
                    BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ListaDeFormatosTIJ.frmListaFormatosTIJ frmTIJ = new BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ListaDeFormatosTIJ.frmListaFormatosTIJ(ctrl);
                    frmTIJ.BringToFront();
                    frmTIJ.ShowInTaskbar = false;
                    longProcess.Close();
                    frmTIJ.ShowDialog();
                    // cerrarPorConexion means the list closed because of the connection, and then
                    // only a warning is shown. Otherwise salirYGuardar is tested before
                    // salirEImportar, so if both are set only the save runs.
                    if (frmTIJ.cerrarPorConexion == false)
                    {
                        if (frmTIJ.salirYGuardar == true)
                        {
                            // The temporary tmp.ubc and tmp.ubf are copied under this base name.
                            // For example, "Caja" gives C:\BRIRITOR\CONFIGURATION\Caja.ubc and
                            // C:\BRIRITOR\FORMAT\Caja.ubf.
                            String strNombre_A_Guardar = getNombreFormatoNuevo();
                            try
                            {
                                //Copiar el .ubc
                                if (File.Exists(@"C:\BRIRITOR\CONFIGURATION\" + strNombre_A_Guardar + ".ubc"))
                                {
                                    // File.Copy without the overwrite flag throws IOException when
                                    // the target exists, so an existing .ubc with this name is
                                    // deleted first.
                                    File.Delete(@"C:\BRIRITOR\CONFIGURATION\" + strNombre_A_Guardar + ".ubc");
                                }
                                // If tmp.ubc is missing, File.Copy throws FileNotFoundException.
                                // The catch below then shows the error and the .ubf is not copied.
                                File.Copy(@"C:\BRIRITOR\CONFIGURATION\tmp.ubc", @"C:\BRIRITOR\CONFIGURATION\" + strNombre_A_Guardar + ".ubc");
                                if (File.Exists(@"C:\BRIRITOR\CONFIGURATION\tmp.ubc"))
                                {
                                    try
                                    {
                                        // A failed delete of the temporary file is only logged,
                                        // and the save continues.
                                        File.Delete(@"C:\BRIRITOR\CONFIGURATION\tmp.ubc");
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                    }
                                }

                                //Copiar el .ubf
                                File.Copy(@"C:\BRIRITOR\FORMAT\tmp.ubf", @"C:\BRIRITOR\FORMAT\" + strNombre_A_Guardar + ".ubf");
                                if (File.Exists(@"C:\BRIRITOR\FORMAT\tmp.ubf"))
                                {
                                    try
                                    {
                                        File.Delete(@"C:\BRIRITOR\FORMAT\tmp.ubf");
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                    }
                                }
                                // Reached only when both copies succeed; the newly named .ubf is
                                // then opened in the editor.
                                Abrir(@"C:\BRIRITOR\FORMAT\" + strNombre_A_Guardar + ".ubf");
                            }
                            catch (Exception ex)
                            {
                                // Any failure in the save path is logged and reported with the TIJ
                                // connection-failed message.
                                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk a = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_sms"), 1, true, false);
                                a.BringToFront();
                                a.ShowDialog();
                            }
                        }
                        else if (frmTIJ.salirEImportar == true)
                        {
                            try
                            {
                                // An empty formatoAImportar means nothing was chosen, so nothing
                                // is imported.
                                if (frmTIJ.formatoAImportar != string.Empty)
                                {
                                    for (int i = 0; i < frmTIJ.ficherosAAbrir.Count; i++)
                                    {
                                        if (File.Exists(frmTIJ.ficherosAAbrir[i]))
                                        {
                                            // For each existing file, a new canvas tab is created
                                            // at index TabCount - 1 and named after the file
                                            // without its extension, then the file is loaded into
                                            // it. The 200 ms pauses block the UI thread between
                                            // steps.
                                            CrearUnCanvasNuevo(tabsCanvas.TabCount - 1, Path.GetFileNameWithoutExtension(frmTIJ.ficherosAAbrir[i]).ToString());
                                            System.Threading.Thread.Sleep(200);
                                            Abrir(frmTIJ.ficherosAAbrir[i]);
                                            System.Threading.Thread.Sleep(200);
                                            // Repaints the object tree and the tabs after each
                                            // loaded file.
                                            refrescarArbolObjetos();
                                            tabsCanvas.Refresh();
                                            // The .ubc path is derived by replacing "FORMAT" and
                                            // ".ubf" wherever they occur. Example:
                                            // C:\BRIRITOR\FORMAT\A.ubf gives
                                            // C:\BRIRITOR\CONFIGURATION\A.ubc.
                                            if (File.Exists(frmTIJ.ficherosAAbrir[i].ToString().Replace("FORMAT", "CONFIGURATION").Replace(".ubf", ".ubc")) == false)
                                            {
                                                // When the matching .ubc is absent, the user is
                                                // warned, canvas_widthCanvas is called with 0, and
                                                // the label is saved with Handle_SaveLabel(true).
                                                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk a = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("frm_TJX_Restore_Format_Length"), 3, true, false);
                                                a.ShowDialog();
                                                //Se ponen por defecto los valores dados por la impresora.
                                                canvas_widthCanvas(0, true);
                                                Handle_SaveLabel(true);
                                            }
                                        }
                                        else
                                        {
                                            // For a path not found on disk, the inner loop passes
                                            // every entry of ficherosAAbrir to AbrirFormato, but
                                            // only when AbrirFicheros is set. Otherwise that path
                                            // is skipped.
                                            if (frmTIJ.AbrirFicheros == true)
                                            {
                                                for (int i2 = 0; i2 < frmTIJ.ficherosAAbrir.Count; i2++)
                                                {
                                                    AbrirFormato(frmTIJ.ficherosAAbrir[i2]);
                                                }
                                            }
                                        }
                                    }
                                    
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors while importing are logged and shown with the
                                // connection-failed message.
                                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk a = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_sms"), 1, true, false);
                                a.BringToFront();
                                a.ShowInTaskbar = false;
                                a.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        // Shown when the list closed because of the connection; nothing is saved
                        // or imported.
                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk a = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_sms"), 3, true, false);
                        a.ShowDialog();
                    }

                }
                else
                {
                    // With no ping reply the list opens with false and the connection-failed
                    // title. A warning follows if it reports closing because of the connection.
                    BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ListaDeFormatosTIJ.frmListaFormatosTIJ frmTIJ = new BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ListaDeFormatosTIJ.frmListaFormatosTIJ(ctrl, false, ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_Title"));
                    frmTIJ.BringToFront();
                    frmTIJ.ShowInTaskbar = false;
                    frmTIJ.ShowDialog();
                    if (frmTIJ.cerrarPorConexion == true)
                    {
                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk a = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_sms"), 3, true, false);
                        a.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only logs. The user gets no message for failures here, including a malformed IP.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);    
        }


        /// <summary>
        /// Opens the TJX advanced settings. A TJXControl for PRINTER_IP and PRINTER_PORT is built
        /// in every branch. Only when the printer answers the ping and reports a version are config
        /// values loaded first and, on salirYGuardar, sent back.
        /// </summary>
        private void btnTIJAvanzado_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                int timeout = 500;
                System.Net.IPAddress ip = System.Net.IPAddress.Parse(ctrl.machine.PRINTER_IP);
                Ping pingSender = new Ping();
                PingReply reply = pingSender.Send(ip, timeout);
                if (reply.Status == IPStatus.Success)
                {
                    String version = String.Empty;
                    // The empty version is what the constructor receives. The version read from
                    // the printer is taken from versionAlCrear afterwards; reassigning the local
                    // has no effect on the constructor's argument.
                    BRIRITOR.TJX.Control.TJXControl tjx_tmp = new BRIRITOR.TJX.Control.TJXControl(ctrl.machine.PRINTER_IP, ctrl.machine.PRINTER_PORT, version);
                    version = tjx_tmp.versionAlCrear;
                    bool estanDadesCarregades = false;
                    // A null or empty version counts as no data loaded from the printer. For
                    // example, "" leaves estanDadesCarregades false.
                    if ((version != null) && (version != String.Empty))
                    {
                        estanDadesCarregades = true;
                    }
                    if (estanDadesCarregades)
                    {
                        //Rellenar los datos del MachineDate y los datos.
                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess longProcess = new clsLongProcess(ctrl, String.Empty, String.Empty);
                        // CargarValoresConfigini runs while the waiting message is shown and
                        // before frmAdvancedContainer is constructed.
                        ctrl.CargarValoresConfigini();
                        BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.frmAdvancedContainer tjx_settings = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.frmAdvancedContainer(ctrl, tjx_tmp);
                        longProcess.Close();
                        tjx_settings.ShowDialog();
                        // Values are sent only when the dialog closed with salirYGuardar. The five
                        // dictionaries come from ctrl.machine, so tijPrint carries whatever delays
                        // and direction it holds now, including any that CargarFotoImpresora set.
                        if (tjx_settings.salirYGuardar == true)
                        {
                            longProcess = new clsLongProcess(ctrl, String.Empty, String.Empty);
                            //Guardar los datos.
                            tjx_tmp.instancia.enviarConfigIni(ctrl.machine.PRINTER_IP, ctrl.machine.tijLamp.dicLamp(), ctrl.machine.tijBasetime.dicBaseTime(), ctrl.machine.tijPrint.dicPrint(), ctrl.machine.tijFiring.dicFiring(), ctrl.machine.tijCell.dicCell());
                            longProcess.Close();
                        }
                    }
                    else
                    {
                        // The printer answered but reported no version. The dialog opens without
                        // loading config values, and nothing is sent afterwards.
                        BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess longProcess = new clsLongProcess(ctrl, String.Empty, String.Empty);
                        BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.frmAdvancedContainer tjx_settings = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.frmAdvancedContainer(ctrl, tjx_tmp);
                        longProcess.Close();
                        tjx_settings.ShowDialog();
                    }
                }
                else
                {
                    // With no ping reply the dialog still opens with a new TJXControl, and its
                    // settings are never sent from here.
                    String version = String.Empty;
                    BRIRITOR.TJX.Control.TJXControl tjx_tmp = new BRIRITOR.TJX.Control.TJXControl(ctrl.machine.PRINTER_IP, ctrl.machine.PRINTER_PORT, version);
                    BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess.clsLongProcess longProcess = new clsLongProcess(ctrl, String.Empty, String.Empty);
                    BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.frmAdvancedContainer tjx_settings = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.frmAdvancedContainer(ctrl, tjx_tmp);
                    longProcess.Close();
                    tjx_settings.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged twice, the second time with an extra text. Nothing is
                // shown to the user.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + "Fallo en abrir btnTIJAvanzado_Click " + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Al poner el ratón por encima del mnuToolsLanguage para cargar los lenguajes 
        /// </summary>
        private void mnuToolsLanguage_MouseHover(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
          + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Hovering calls the click handler directly, so the language list is rebuilt and the
            // current language checked on every hover.
            mnuToolsLanguage_Click(null, null);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        private void mnuToolsLanguage_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
    + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // The list is rebuilt first, then the current language is checked in it. Its name
                // comes from the "Frm_Tag_Language_Name" key of ctrl.idioma; without that key the
                // check step is skipped.
                CargarTotsElsIdiomes();
                if (ctrl.idioma.ContainsKey("Frm_Tag_Language_Name") == true)
                {
                    String lenguaje = ctrl.idioma["Frm_Tag_Language_Name"].ToString();
                    CheckearElIdiomaEnLaListaDeIdiomas(lenguaje);
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion MÉTODOS PRIVADOS DE LA CLASE

        #region MÉTODOS PUBLICOS DE LA CLASE
        /// <summary>
        /// Método para cambiar el color del objeto segun el cabezal en el que está posicionado
        /// </summary>
        /// <param name="objeto"></param>
        /// <returns></returns>
        private bool setColorObjetoSegunCabezal(BaseObject objeto)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // While treeDatasourcesDragDrop is set, returns true and leaves the colour untouched.
            if (treeDatasourcesDragDrop == false)
            {
                Boolean cambiarColorDeImporte = false;
                // If either dictionary is null, returns false and changes nothing.
                if ((dicIDCabezales != null)
                    && (dicColorCabezales != null))
                {
                    // d maps a lower Y bound to an upper one for each head. numeroDelCabezal
                    // counts entries in enumeration order until PositionY lies strictly between a
                    // pair. Bands (0,100),(100,200) and Y=150 give 2. Y=100, or a Y outside every
                    // band, ends with the count of all bands, i.e. the last head. An empty d
                    // leaves 0 and returns false.
                    Dictionary<double, double> d = getDiccionarioDeMaximosYMinimos();
                    int numeroDelCabezal = 0;
                    foreach (KeyValuePair<double, double> pair in d)
                    {
                        numeroDelCabezal++;
                        if ((objeto.PositionY > pair.Key) && (objeto.PositionY < pair.Value))
                        {
                            break;
                        }
                    }
                    if (numeroDelCabezal > 0)
                    {
                        if (dicIDCabezales.ContainsKey(numeroDelCabezal))
                        {
                            // dicIDCabezales values are comma-separated, and the first item is the
                            // head id used as the key of dicColorCabezales; "3,1" gives 3. A
                            // non-numeric first item makes Convert.ToInt32 throw. A missing id
                            // makes the indexer throw KeyNotFoundException. This method does not
                            // catch either.
                            int cabezal = Convert.ToInt32(dicIDCabezales[numeroDelCabezal].Split(',')[0]);
                            string color = dicColorCabezales[cabezal];
                            //Comprobar si coincide el color con el color del cabezal y si es se debe cambiar el color.
                            if (objeto.Color.Name.ToString().ToLower().Equals(color.ToLower()))
                            {
                                cambiarColorDeImporte = false;
                            }
                            // Only black objects are recoloured. The head colour name is matched
                            // case-insensitively against green, black, blue and red; any other
                            // name leaves the colour as it is.
                            if (objeto.Color.Name == Color.Black.Name)
                            {
                                switch (color.ToLower())
                                {
                                    case "green": objeto.Color = Color.Green; break;
                                    case "black": objeto.Color = Color.Black; break;
                                    case "blue": objeto.Color = Color.Blue; break;
                                    case "red": objeto.Color = Color.Red; break;
                                }
                            }
                        }
                        // Once a head number is found the method returns true, whether or not the
                        // colour changed or the number exists in dicIDCabezales.
                        cambiarColorDeImporte = true;
                    }
                }
                return cambiarColorDeImporte;
            }
            return true;
        }
        /// <summary>
        /// Método para refrescar el Bitmap del objeto seleccionado
        /// </summary>
        /// <returns>Bitmap resultante</returns>
        private Bitmap RefrescarBitmapObjeto(BaseObject objeto)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Starts from the bitmap stored in the object collection under intIdOrden. Types not
            // listed below return that stored bitmap unchanged.
            Bitmap nuevoBitmapEditado = ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden);
            // The form's Graphics is handed to ctrl.RefrescarBitmapDelObjecto, which produces the
            // replacement bitmap.
            Graphics g = this.CreateGraphics();
            // The first matching 'is' test wins, so a class deriving from more than one listed
            // type takes the earliest branch. Each branch maps the class to its FieldTypes value.
            if (objeto is TextLiteralAplink)
            {
                nuevoBitmapEditado = ctrl.RefrescarBitmapDelObjecto(objeto, g, ctrlPrincipal.FieldTypes.FixedText);
            }
            else if (objeto is TextCounterAplink)
            {
                nuevoBitmapEditado = ctrl.RefrescarBitmapDelObjecto(objeto, g, ctrlPrincipal.FieldTypes.Counter);
            }
            else if (objeto is TextVariableAplink)
            {
                nuevoBitmapEditado = ctrl.RefrescarBitmapDelObjecto(objeto, g, ctrlPrincipal.FieldTypes.VariableText);
            }
            else if (objeto is TextDateTimeAplink)
            {
                nuevoBitmapEditado = ctrl.RefrescarBitmapDelObjecto(objeto, g, ctrlPrincipal.FieldTypes.Datetime);
            }
            else if (objeto is BarcodeFormulaAplink)
            {
                nuevoBitmapEditado = ctrl.RefrescarBitmapDelObjecto(objeto, g, ctrlPrincipal.FieldTypes.Barcode);
            }
            else if (objeto is TextFormulaAplink)
            {
                nuevoBitmapEditado = ctrl.RefrescarBitmapDelObjecto(objeto, g, ctrlPrincipal.FieldTypes.Formula);
            }
            else if (objeto is LineAplink)
            {
                nuevoBitmapEditado = ctrl.RefrescarBitmapDelObjecto(objeto, g, ctrlPrincipal.FieldTypes.Line);
            }
            else if (objeto is FrameAplink)
            {
                nuevoBitmapEditado = ctrl.RefrescarBitmapDelObjecto(objeto, g, ctrlPrincipal.FieldTypes.Frame);
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName
              + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return nuevoBitmapEditado;
        }
        #endregion MÉTODOS PUBLICOS DE LA CLASE

    }
}
