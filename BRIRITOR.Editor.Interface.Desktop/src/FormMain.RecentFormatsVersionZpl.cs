/*
 * Keeps the File menu's list of recent formats in step with the controller's list, and opens a
 * format when one of those entries is clicked, giving it a new canvas tab when a dongle is
 * present. Other handlers set which menu and toolbar items are enabled or visible from the printer
 * name, printer type, dongle flag and whether the object collection is empty. A change to the
 * machine version label triggers a synchronous download of the printer model's update text file.
 * Its version is compared with the label and, when it is newer, shown in a tray balloon whose
 * click opens the downloads window. A ZPL file the user picks is read, parsed into label objects,
 * added to the controller and canvas, and the canvas height is snapped up to a fixed step. Every
 * method logs entry and exit at debug level, and several catch and log exceptions instead of
 * rethrowing them.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Persistance.InterpretarZPL;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop
{
    /// <summary>
    /// Formulario Principal de la Aplicación
    /// </summary>
    public partial class FormMain : Form
    {
        #region "Carga y actualiza un objeto con los ultimos formatos abiertos"
        /// <summary>
        /// Carga y actualiza un objeto con los ultimos formatos abiertos"
        /// </summary>
        private void cargarUltimosFormatos()
        {
            // Every method here logs its full type and method name at debug level on entry (INI)
            // and on exit (FIN); in methods without a try block, an exception that escapes skips
            // the FIN line.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("cargarUltimosFormatos");
                // Recent-format entries are found by a Tag string starting with "Formato". They
                // are gathered first and removed in a second pass, because removing by index
                // inside the first loop would shift the following items and skip one.
                var automationElementsToRemove = new List<ToolStripItem>();
                for (Int32 i = 0; i < this.mnuMainFile.DropDownItems.Count; i++)
                {

                    // Items with a null Tag are never removed here, whatever their text.
                    if (this.mnuMainFile.DropDownItems[i].Tag != null)
                    {
                        if (this.mnuMainFile.DropDownItems[i].Tag.ToString().StartsWith("Formato"))
                        {
                            automationElementsToRemove.Add(this.mnuMainFile.DropDownItems[i]);
                        }
                    }
                }
                for (Int32 i = 0; i < automationElementsToRemove.Count; i++)
                {              
                    // A failing removal is logged and the loop goes on with the next item, so one
                    // bad entry does not stop the rebuild.
                    try
                    {
                        this.mnuMainFile.DropDownItems.Remove(automationElementsToRemove[i]);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    }
                }

                // Entries are appended at the end of the File menu in the order this list gives
                // them.
                List<String> vlFormatosRecientes = this.ctrl.getUltimosFormatos();
                if (vlFormatosRecientes.Count > 0)
                {
                    // The separator is only ever shown here; with an empty list it keeps whatever
                    // visibility it had before.
                    this.separadorUltimosFormatos.Visible = true;
                    for (Int32 i = 0; i < vlFormatosRecientes.Count; i++)
                    {
                        String vlNombre = String.Empty;
                        String vlNombreFinal = Path.GetFileName(vlFormatosRecientes[i]);
                        // Display names longer than 25 characters are cut to their first 20 plus
                        // "...", so a 30-character file name shows as 23 characters. A name of 21
                        // to 25 characters is shown whole.
                        if (vlNombreFinal.ToString().Length > 25)
                        {
                            vlNombre = vlNombreFinal.ToString().Substring(0, 20);
                            vlNombre += "...";
                        }
                        else
                        {
                            vlNombre = vlNombreFinal.ToString();
                        }
                        // Add(String) appends the new item at the end, so its index is Count - 1,
                        // which the next lines use to set its Tag and handlers.
                        this.mnuMainFile.DropDownItems.Add(vlNombre);
                        Int32 pos = this.mnuMainFile.DropDownItems.Count - 1;
                        // The Tag keeps the full path behind the "Formato" prefix.
                        // CargarFormatoSeleccionado strips the prefix to get the path back, and
                        // the next rebuild uses the prefix to find and remove this item.
                        this.mnuMainFile.DropDownItems[pos].Tag = "Formato" + vlFormatosRecientes[i].ToString();
                        // Handlers go only on freshly made items, since the old entries were
                        // removed above, so repeated rebuilds do not stack handlers on one item.
                        this.mnuMainFile.DropDownItems[pos].Click += new System.EventHandler(this.CargarFormatoSeleccionado);
                        this.mnuMainFile.DropDownItems[pos].MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        } 
        #endregion

        #region "Cargar el formato que se ha pulsado"
        /// <summary>
        /// Carga el formato que se ha pulsado
        /// </summary>
        private void CargarFormatoSeleccionado(Object sender, EventArgs e)
		{
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("CargarFormatoSeleccionado");
			String valor = sender.ToString();
            // Only clicks from a ToolStripMenuItem are handled; any other sender does nothing
            // beyond the log lines.
            if(sender is ToolStripMenuItem)
			{
				String vlRuta = ((ToolStripMenuItem)sender).Tag.ToString();
                // Removing the prefix leaves the path stored by cargarUltimosFormatos.
                vlRuta = vlRuta.Replace("Formato", "");
                Boolean vlExiste = false;
                for (int i = 0; i < this.tabsCanvas.TabPages.Count; i++)
                {
                    // Open tabs are titled with the file name without extension followed by eight
                    // spaces, as set below. Replacing ".ubf" with eight spaces builds the same
                    // form, so "etiqueta.ubf" becomes "etiqueta        ", which is then searched
                    // for as a substring of each tab title.
                    if (this.tabsCanvas.TabPages[i].Text.Contains(Path.GetFileName(vlRuta).Replace(".ubf", "        ")))
                    {
                        vlExiste = true;
                    }
                }
                // When no tab matches, the format is opened; otherwise the info message below is
                // shown and nothing is loaded.
                if (!vlExiste)
                {
                    bool vlNuevoArchivoAbrir = true;
                    this.pAbrirFormulario = true;
                    // With a dongle, the format gets its own new tab. Without one,
                    // vlNuevoArchivoAbrir stays true, no tab is made, and the file is opened into
                    // the current canvas.
                    if (!FormMain.DongleNotFound)
                    {
                        List<Int32> vlPosicionABorrar = new List<int>();
                        vlNuevoArchivoAbrir = false;
                        // Each tab whose title, with the eight spaces removed, equals the file
                        // name without extension shows a warning. Any tab with another title sets
                        // vlNuevoArchivoAbrir, so opening goes ahead when at least one tab has a
                        // different name.
                        for (Int32 i = 0; i < this.tabsCanvas.TabPages.Count; i++)
                        {
                            String vlNombreTab = this.tabsCanvas.TabPages[i].Text;
                            vlNombreTab = vlNombreTab.Replace("        ", "");
                            if (vlNombreTab.Equals(Path.GetFileNameWithoutExtension(vlRuta)))
                            {
                                frmMensajeUnicoOk warning = new frmMensajeUnicoOk(
                                                                             (this.ctrl.Traductor("Frm_Message_Title_Warning")) + " [ " + vlNombreTab + " ]"
                                                                             , this.ctrl.Traductor("Tab_Multiples_Doc_Format_Exist")
                                                                             , 3
                                                                             , true
                                                                             , false
                                                                             , ""
                                                                             , 0
                                                                             , "");
                                warning.ShowDialog();
                            }
                            else
                            {
                                vlNuevoArchivoAbrir = true;
                            }
                        }                   
                    }
                    // Reached with true either when no dongle check ran or when some tab had a
                    // different name.
                    if (vlNuevoArchivoAbrir)
                    {

                        if (!FormMain.DongleNotFound)
                        {
                            // The new canvas is created with the index of the last tab. The
                            // selected tab is then titled with the name plus eight spaces, the
                            // form that the existence check above looks for.
                            CrearUnCanvasNuevo(this.tabsCanvas.TabPages.Count - 1, Path.GetFileNameWithoutExtension(vlRuta));
                            this.tabsCanvas.SelectedTab.Text = Path.GetFileNameWithoutExtension(vlRuta) + "        ";
                        }                      

                        // Abrir returns the format width. Only a positive value updates
                        // Canvas_ancho and resets the zoom and its label to 100 percent; zero or
                        // less leaves the canvas width and zoom as they were.
                        double vlFormorumlarioAncho = Abrir(vlRuta);
                        if (vlFormorumlarioAncho > 0)
                        {
                            Canvas_ancho = vlFormorumlarioAncho;
                            canvas.ZoomPct = 100;
                            lblZoom.Text = "Zoom " + canvas.ZoomPct + " %";
                        }
                    }
                }
                else
                {
                    // Shown when a tab title already contains this file's name; the format is not
                    // opened a second time.
                    frmMensajeUnicoOk info = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"), this.ctrl.Traductor("Frm_Main_Exist_Format"), 2, true, false, "", 0, "");
                    info.ShowDialog();
                }
			}
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

		}
        #endregion       
        #region "Mensajitos de texto para la foto de la impresora"
        /// <summary>
        /// Runs when the printer picture changes, and sets model-specific menu and toolbar
        /// visibility from the current machine.
        /// </summary>
        private void picFotoImpresora_BackgroundImageChanged(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("picFotoImpresora_BackgroundImageChanged");
            // The name is compared upper-cased, so "lcx17" matches "LCX". Names containing LCX,
            // MRX72 or MRX140 show the LCX menu item; any other name hides it. For example, "MRX
            // 735" hides it, because its space keeps it from matching "MRX72".
            if (this.ctrl.machine.PMAQUINA.NAME.ToUpper().ToString().Contains("LCX"))
            {
                LCXToolStripMenuItem.Visible = true;
            }
            else if (this.ctrl.machine.PMAQUINA.NAME.ToUpper().ToString().Contains("MRX72"))
            {
                LCXToolStripMenuItem.Visible = true;
            }
            else if (this.ctrl.machine.PMAQUINA.NAME.ToUpper().ToString().Contains("MRX140"))
            {
                LCXToolStripMenuItem.Visible = true;
            }
            else
            {
                LCXToolStripMenuItem.Visible = false;
            }
            // The TJX toolbar is shown only when the printer type is TJX, regardless of the name
            // test above.
            if (this.ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.TJX)
            {
                toolMainTJX.Visible = false;
            }
            else { toolMainTJX.Visible = true; }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        /// <summary>
        /// Enables or disables editing, saving, printing and export commands depending on whether
        /// the controller's object collection is empty, then, for modal printers, further limits
        /// printing by the dongle flag.
        /// </summary>
        private void MirarVersiondongleYMultihead()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("MirarVersiondongleYMultihead");
            Boolean Tengoobjetos = false;
            if (this.ctrl != null)
            {
                // An empty collection turns off every command that needs objects;
                // mnuFileExportarFormatoAUnPen is enabled in both branches.
                if (this.ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0)
                {
                    Tengoobjetos = false;
                    this.btnPrint.Enabled = false;
                    this.btnLabelSave.Enabled = false;
                    this.toolStripTocarFormas.Enabled = false;
                    this.toolStripTocarImagenes.Enabled = false;
                    this.toolStripTocarCodigos.Enabled = false;
                    this.toolStripTocarTextos.Enabled = false;
                    this.mnuViewObjectProperties.Enabled = false;
                    this.mnuFileSave.Enabled = false;
                    this.mnuFileSaveAs.Enabled = false;
                    this.mnuFilePrint.Enabled = false;
                    this.mnuFilePrintBasic.Enabled = false;
                    this.mnuFileExportBMP.Enabled = false;
                    this.mnuFileExportarFormatoAUnPen.Enabled = true;
                }
                else
                {
                    Tengoobjetos = true;
                    this.btnPrint.Enabled = true;
                    this.btnLabelSave.Enabled = true;
                    this.toolStripTocarFormas.Enabled = true;
                    this.toolStripTocarImagenes.Enabled = true;
                    this.toolStripTocarCodigos.Enabled = true;
                    this.toolStripTocarTextos.Enabled = true;
                    this.mnuViewObjectProperties.Enabled = true;
                    this.mnuFileSave.Enabled = true;
                    this.mnuFileSaveAs.Enabled = true;
                    this.mnuFilePrint.Enabled = true;
                    this.mnuFilePrintBasic.Enabled = true;
                    this.mnuFileExportBMP.Enabled = true;
                    this.mnuFileExportarFormatoAUnPen.Enabled = true;
                }
            }
            // For modal printers, the print button and basic print are enabled only when a dongle
            // is found and objects exist, overriding the values set above; for other printers
            // those values stand. For example, a modal printer with objects but no dongle ends
            // with printing disabled while Save stays enabled.
            if (this.ctrl.machine.IsModalPrinter)
            {
                if (!FormMain.DongleNotFound)
                {
                    if (Tengoobjetos)
                    {
                        this.btnPrint.Enabled = true;
                        this.mnuFilePrintBasic.Enabled = true;
                    }
                    else
                    {
                        this.btnPrint.Enabled = false;
                        this.mnuFilePrintBasic.Enabled = false;
                    }
                }
                else
                {
                    this.btnPrint.Enabled = false;
                    this.mnuFilePrintBasic.Enabled = false;
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #region printerSoftwareOfflineToolStripMenuItem_Click
        /// <summary>
        /// Busca esta maquina en concreto para descargar las versiones de firmware y aplink
        /// </summary>
        public void printerSoftwareOfflineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("printerSoftwareOfflineToolStripMenuItem_Click");
            // The window gets an empty string as printer name, where notificacion_Click passes the
            // machine name; ShowDialog blocks until it closes.
            BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.frmDownloadsPrinterOffline nuevaVentana = new Forms_Gestion.Actualizaciones.frmDownloadsPrinterOffline(this.ctrl, "");
            nuevaVentana.ShowInTaskbar = false;
            nuevaVentana.ShowDialog();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion
        #region "Funcion que controla si la version del servidor es superior a la de la maquina"
        /// <summary>
        /// miramos en la web si hay alguna actualizacion de interes para nosotros
        /// </summary>
        private void VersionDelSoftwareColgado()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("VersionDelSoftwareColgado");               
                // When the label reads exactly "V-?", no request is made and only
                // dicErroresMostradosDeImpresora is replaced by a new empty dictionary.
                if (!this.lblVersionDeLaMaquina.Text.Equals("V-?"))
                {
                    String PrinterName = this.ctrl.machine.PMAQUINA.NAME.ToString();                   
                    string vlMirarActualizaciones = string.Empty;
                    // Clicking the tray icon runs notificacion_Click, which opens the downloads
                    // window for this printer.
                    notificacion.Click += new EventHandler(notificacion_Click);
                    // The exact machine name picks the update file. "MRX 735" and "UVX 735" read
                    // one shared file; LCX72, LCX17, MRX72 and MRX140 read another; MR2 735 and
                    // TJX each read their own. Any other name, including a different case or
                    // spacing, checks nothing.
                    switch (PrinterName)
                    {
                        #region "MR2 735"
                        case "MR2 735":
                            // Each case builds its own request for the model's file; the cases
                            // differ only in that file and in how much of the machine version they
                            // compare.
                            WebRequest request = HttpWebRequest.Create("http://updates.example/UPDATE/MR2/aplinkupgrade.txt");
                            // The request runs synchronously on the calling thread and gives up
                            // after 5000 ms. A timeout or HTTP error throws and is logged by the
                            // outer catch, so no balloon appears.
                            request.Timeout = 5000;
                            request.UseDefaultCredentials = true;
                            // The proxy gets the same default credentials as the request itself.
                            request.Proxy.Credentials = request.Credentials;
                            // The using block disposes the response stream once the lines below
                            // are read.
                            using (Stream mystream = request.GetResponse().GetResponseStream())
                            {
                                StreamReader sr = new StreamReader(mystream);
                                // The file's first line is skipped. The second and third are
                                // joined with a dot as the server version, so lines "1" and "5"
                                // give "1.5".
                                sr.ReadLine();
                                String Linea = sr.ReadLine();
                                String Linea2 = sr.ReadLine();
                                // Removing "V.-" leaves the bare number, so "V.-1.4" becomes
                                // "1.4".
                                String version = this.lblVersionDeLaMaquina.Text.Replace("V.-", "");
                                if (!String.IsNullOrEmpty(version))
                                {
                                    // A missing line leaves its part empty: "1" and a null second
                                    // line give "1.", which System.Version rejects with an
                                    // exception that the outer catch logs.
                                    String versionServer = Linea + "." + Linea2;
                                    // Here the whole label number must parse as two to four
                                    // numeric parts, or Version throws and nothing is shown.
                                    System.Version versionMaquina = new System.Version(version);
                                    System.Version versionWeb = new System.Version(versionServer);
                                    // System.Version compares part by part and counts a missing
                                    // part as lower than any defined one. So "1.5" beats "1.4",
                                    // "1.4.0" beats "1.4", and equal versions show nothing.
                                    if (versionWeb > versionMaquina)
                                    {
                                        this.notificacion.Icon = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR_designer_64;
                                        this.notificacion.BalloonTipTitle = "NORTHWIND LABEL PRINTERS";
                                        this.notificacion.BalloonTipText = (String.Format(ctrl.Traductor("Frm_Version_Servidor_Superior"), versionWeb.ToString()));
                                        this.notificacion.BalloonTipIcon = ToolTipIcon.Info;
                                        this.notificacion.Visible = true;
                                        // The balloon carries the translated text with the server
                                        // version filled in. The notify icon stays visible until
                                        // notificacion_Click hides it.
                                        this.notificacion.ShowBalloonTip(30000);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region "MRX 735"
                        case "MRX 735":
                            // Same steps as MR2 735, reading the file shared with UVX 735.
                            WebRequest request2 = HttpWebRequest.Create("http://updates.example/UPDATE/MRX-UVX/aplinkupgrade.txt");
                            request2.Timeout = 5000;
                            request2.UseDefaultCredentials = true;
                            request2.Proxy.Credentials = request2.Credentials;
                            using (Stream mystream = request2.GetResponse().GetResponseStream())
                            {
                                StreamReader sr = new StreamReader(mystream);
                                sr.ReadLine();
                                String Linea = sr.ReadLine();
                                String Linea2 = sr.ReadLine();
                                String version = this.lblVersionDeLaMaquina.Text.Replace("V.-", "");
                                if (!String.IsNullOrEmpty(version))
                                {
                                    String versionServer = Linea + "." + Linea2;
                                    System.Version versionMaquina = new System.Version(version);
                                    System.Version versionWeb = new System.Version(versionServer);
                                    if (versionWeb > versionMaquina)
                                    {
                                        this.notificacion.Icon = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR_designer_64;
                                        this.notificacion.BalloonTipTitle = "NORTHWIND LABEL PRINTERS";
                                        this.notificacion.BalloonTipText = (String.Format(ctrl.Traductor("Frm_Version_Servidor_Superior"), versionWeb.ToString()));
                                        this.notificacion.BalloonTipIcon = ToolTipIcon.Info;
                                        this.notificacion.Visible = true;
                                        this.notificacion.ShowBalloonTip(30000);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region "LCX72"
                        case "LCX72":
                            WebRequest request3 = HttpWebRequest.Create("http://updates.example/UPDATE/LCX/aplinkupgrade.txt");
                            request3.Timeout = 5000;
                            request3.UseDefaultCredentials = true;
                            request3.Proxy.Credentials = request3.Credentials;
                            using (Stream mystream = request3.GetResponse().GetResponseStream())
                            {
                                StreamReader sr = new StreamReader(mystream);
                                sr.ReadLine();
                                String Linea = sr.ReadLine();
                                String Linea2 = sr.ReadLine();
                                String version = this.lblVersionDeLaMaquina.Text.Replace("V.-", "");
                                if (!String.IsNullOrEmpty(version))
                                {
                                    //nos quedamos con la V1.0.12
                                    String[] vlvSub = version.Split('.');
                                    version = vlvSub[0] + "." + vlvSub[1] + "." + vlvSub[2];
                                    String versionServer = Linea + "." + Linea2;
                                    System.Version versionMaquina = new System.Version(version);
                                    System.Version versionWeb = new System.Version(versionServer);
                                    if (versionWeb > versionMaquina)
                                    {
                                        this.notificacion.Icon = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR_designer_64;
                                        this.notificacion.BalloonTipTitle = "NORTHWIND LABEL PRINTERS";
                                        this.notificacion.BalloonTipText = (String.Format(ctrl.Traductor("Frm_Version_Servidor_Superior"), versionWeb.ToString()));
                                        this.notificacion.BalloonTipIcon = ToolTipIcon.Info;
                                        this.notificacion.Visible = true;
                                        this.notificacion.ShowBalloonTip(30000);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region "TJX"
                        case "TJX":
                            WebRequest request4 = HttpWebRequest.Create("http://updates.example/UPDATE/TJX/aplinkupgrade.txt");
                            request4.Timeout = 5000;
                            request4.UseDefaultCredentials = true;
                            request4.Proxy.Credentials = request4.Credentials;
                            using (Stream mystream = request4.GetResponse().GetResponseStream())
                            {
                                StreamReader sr = new StreamReader(mystream);
                                sr.ReadLine();
                                String Linea = sr.ReadLine();
                                String Linea2 = sr.ReadLine();
                                String version = this.lblVersionDeLaMaquina.Text.Replace("V.-", "");
                                if (!String.IsNullOrEmpty(version))
                                {
                                    // The machine version is cut to its first four characters
                                    // before parsing, so "8.12.5" becomes "8.12". A string shorter
                                    // than four characters throws and is logged.
                                    String versionServer = Linea + "." + Linea2;
                                    //nos quedamos con la 8.12
                                    System.Version versionMaquina = new System.Version(version.Substring(0, 4));
                                    System.Version versionWeb = new System.Version(versionServer);
                                    if (versionWeb > versionMaquina)
                                    {
                                        this.notificacion.Icon = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR_designer_64;
                                        this.notificacion.BalloonTipTitle = "NORTHWIND LABEL PRINTERS";
                                        this.notificacion.BalloonTipText = (String.Format(ctrl.Traductor("Frm_Version_Servidor_Superior"), versionWeb.ToString()));
                                        this.notificacion.BalloonTipIcon = ToolTipIcon.Info;
                                        this.notificacion.Visible = true;
                                        this.notificacion.ShowBalloonTip(30000);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region "UVX 735"
                        case "UVX 735":
                            // Same steps as MRX 735, reading the same shared file.
                            WebRequest request5 = HttpWebRequest.Create("http://updates.example/UPDATE/MRX-UVX/aplinkupgrade.txt");
                            request5.Timeout = 5000;
                            request5.UseDefaultCredentials = true;
                            request5.Proxy.Credentials = request5.Credentials;
                            using (Stream mystream = request5.GetResponse().GetResponseStream())
                            {
                                StreamReader sr = new StreamReader(mystream);
                                sr.ReadLine();
                                String Linea = sr.ReadLine();
                                String Linea2 = sr.ReadLine();
                                String version = this.lblVersionDeLaMaquina.Text.Replace("V.-", "");
                                if (!String.IsNullOrEmpty(version))
                                {
                                    String versionServer = Linea + "." + Linea2;
                                    System.Version versionMaquina = new System.Version(version);
                                    System.Version versionWeb = new System.Version(versionServer);
                                    if (versionWeb > versionMaquina)
                                    {
                                        this.notificacion.Icon = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR_designer_64;
                                        this.notificacion.BalloonTipTitle = "NORTHWIND LABEL PRINTERS";
                                        this.notificacion.BalloonTipText = (String.Format(ctrl.Traductor("Frm_Version_Servidor_Superior"), versionWeb.ToString()));
                                        this.notificacion.BalloonTipIcon = ToolTipIcon.Info;
                                        this.notificacion.Visible = true;
                                        this.notificacion.ShowBalloonTip(30000);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region "LCX17"
                        case "LCX17":
                            WebRequest request6 = HttpWebRequest.Create("http://updates.example/UPDATE/LCX/aplinkupgrade.txt");
                            request6.Timeout = 5000;
                            request6.UseDefaultCredentials = true;
                            request6.Proxy.Credentials = request6.Credentials;
                            using (Stream mystream = request6.GetResponse().GetResponseStream())
                            {
                                StreamReader sr = new StreamReader(mystream);
                                sr.ReadLine();
                                String Linea = sr.ReadLine();
                                String Linea2 = sr.ReadLine();
                                String version = this.lblVersionDeLaMaquina.Text.Replace("V.-", "");
                                if (!String.IsNullOrEmpty(version))
                                {
                                    //nos quedamos con la V1.0.12
                                    String versionServer = Linea + "." + Linea2;
                                    String[] vlvSub = version.Split('.');
                                    version = vlvSub[0] + "." + vlvSub[1] + "." + vlvSub[2];
                                    System.Version versionMaquina = new System.Version(version);
                                    System.Version versionWeb = new System.Version(versionServer);
                                    if (versionWeb > versionMaquina)
                                    {
                                        this.notificacion.Icon = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR_designer_64;
                                        this.notificacion.BalloonTipTitle = "NORTHWIND LABEL PRINTERS";
                                        this.notificacion.BalloonTipText = (String.Format(ctrl.Traductor("Frm_Version_Servidor_Superior"), versionWeb.ToString()));
                                        this.notificacion.BalloonTipIcon = ToolTipIcon.Info;
                                        this.notificacion.Visible = true;
                                        this.notificacion.ShowBalloonTip(30000);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region "MRX72"
                        case "MRX72":
                            WebRequest request7 = HttpWebRequest.Create("http://updates.example/UPDATE/LCX/aplinkupgrade.txt");
                            request7.Timeout = 5000;
                            request7.UseDefaultCredentials = true;
                            request7.Proxy.Credentials = request7.Credentials;
                            using (Stream mystream = request7.GetResponse().GetResponseStream())
                            {
                                StreamReader sr = new StreamReader(mystream);
                                sr.ReadLine();
                                String Linea = sr.ReadLine();
                                String Linea2 = sr.ReadLine();
                                String version = this.lblVersionDeLaMaquina.Text.Replace("V.-", "");
                                if (!String.IsNullOrEmpty(version))
                                {
                                    //nos quedamos con la V1.0.12
                                    String versionServer = Linea + "." + Linea2;
                                    String[] vlvSub = version.Split('.');
                                    // The three parts are passed straight to the Version
                                    // constructor, giving the same comparison as the other
                                    // LCX-file cases.
                                    System.Version versionMaquina = new System.Version(vlvSub[0] + "." + vlvSub[1] + "." + vlvSub[2]);
                                    System.Version versionWeb = new System.Version(versionServer);
                                    if (versionWeb > versionMaquina)
                                    {
                                        this.notificacion.Icon = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR_designer_64;
                                        this.notificacion.BalloonTipTitle = "NORTHWIND LABEL PRINTERS";
                                        this.notificacion.BalloonTipText = (String.Format(ctrl.Traductor("Frm_Version_Servidor_Superior"), versionWeb.ToString()));
                                        this.notificacion.BalloonTipIcon = ToolTipIcon.Info;
                                        this.notificacion.Visible = true;
                                        this.notificacion.ShowBalloonTip(30000);
                                    }
                                }
                            }
                            break;
                        #endregion
                        #region "MRX140"
                        case "MRX140":
                            WebRequest request8 = HttpWebRequest.Create("http://updates.example/UPDATE/LCX/aplinkupgrade.txt");
                            request8.Timeout = 5000;
                            request8.UseDefaultCredentials = true;
                            request8.Proxy.Credentials = request8.Credentials;
                            using (Stream mystream = request8.GetResponse().GetResponseStream())
                            {
                                StreamReader sr = new StreamReader(mystream);
                                sr.ReadLine();
                                String Linea = sr.ReadLine();
                                String Linea2 = sr.ReadLine();
                                String version = this.lblVersionDeLaMaquina.Text.Replace("V.-", "");
                                if (!String.IsNullOrEmpty(version))
                                {
                                    //nos quedamos con la V1.0.12
                                    String versionServer = Linea + "." + Linea2;
                                    // Same three-part cut as LCX72; fewer than three parts throws
                                    // and is logged.
                                    String[] vlvSub = version.Split('.');
                                    version = vlvSub[0] + "." + vlvSub[1] + "." + vlvSub[2];
                                    System.Version versionMaquina = new System.Version(version);
                                    System.Version versionWeb = new System.Version(versionServer);
                                    if (versionWeb > versionMaquina)
                                    {
                                        this.notificacion.Icon = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR_designer_64;
                                        this.notificacion.BalloonTipTitle = "NORTHWIND LABEL PRINTERS";
                                        this.notificacion.BalloonTipText = (String.Format(ctrl.Traductor("Frm_Version_Servidor_Superior"), versionWeb.ToString()));
                                        this.notificacion.BalloonTipIcon = ToolTipIcon.Info;
                                        this.notificacion.Visible = true;
                                        this.notificacion.ShowBalloonTip(30000);
                                    }
                                }
                            }
                            break;
                        #endregion
                        // Names without a case leave the notification as it was.
                        default:
                            break;
                    }
                }
                else
                {
                    this.dicErroresMostradosDeImpresora = new Dictionary<string, string>();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the request, the reading or the Version parsing ends here and is
                // only logged.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());    
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion
        private void notificacion_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("notificacion_Click");
            // Acts only while the icon is visible. After the modal downloads window closes the
            // icon is hidden, so only a later check that finds a newer version shows it again.
            if (this.notificacion.Visible)
            {
                String impresora = this.ctrl.machine.PMAQUINA.NAME.ToString();
                // The machine name is passed so the window opens for this printer, unlike the menu
                // handler that passes an empty string.
                BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.frmDownloadsPrinterOffline nuevaVentana = new Forms_Gestion.Actualizaciones.frmDownloadsPrinterOffline(this.ctrl, impresora);
                nuevaVentana.ShowInTaskbar = false;
                nuevaVentana.ShowDialog();
                this.notificacion.Visible = false;
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        private void lblVersionDeLaMaquina_TextChanged(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("lblVersionDeLaMaquina_TextChanged");
            // Each change of the label text starts a new check, including a change to "V-?", which
            // resets the error dictionary instead.
            this.VersionDelSoftwareColgado();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        #region "Crear etiqueta en formato ZPL"
        /// <summary>
        /// Parses ZPL text at the given dpi into label objects, adds them to the controller and the
        /// canvas, and sizes the canvas from the parsed label width and a snapped height.
        /// </summary>
        private void CalcularZPL(Int32 dpi, String texto)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                Log.Info("CalcularZPL");
                List<BRIRITOR.Editor.Domain.BaseObject> vlBaseObjectColumna = new List<BRIRITOR.Editor.Domain.BaseObject>();
                // The parser does its work in the constructor; lstBaseObject, labelWidth and
                // altura are read from it afterwards.
                LecturaFicheroZPL2 vlLecturaZPL = new LecturaFicheroZPL2(dpi, texto, this.ctrl);
                if (vlLecturaZPL.lstBaseObject != null && vlLecturaZPL.lstBaseObject.Count > 0)
                {
                    // The first parsed object converts the whole list; with no parsed objects, an
                    // empty list is passed on.
                    vlBaseObjectColumna = vlLecturaZPL.lstBaseObject[0].getBaseObject(vlLecturaZPL.lstBaseObject, dpi);
                }
                // The controller builds its label objects from the list, measuring with a Graphics
                // made from this form.
                this.ctrl.addListObjectLista(vlBaseObjectColumna, this.CreateGraphics());
                LabelObjectCollection collection = this.ctrl.ColeccionDeObjetos;
                double vlAnchuraEtiqueta = vlLecturaZPL.labelWidth;
                double vlAltura = vlLecturaZPL.altura;
                // The loop walks the controller's whole collection, so objects already present
                // before this import are also added to the canvas and count toward the height.
                foreach (BRIRITOR.Editor.Control.LabelObject my in collection)
                {
                    // The largest X is tracked here but replaced by labelWidth after the loop.
                    if (my.CanvasObject.PositionX > vlAnchuraEtiqueta)
                    {
                        vlAnchuraEtiqueta = my.CanvasObject.PositionX;
                    }
                    if (my.CanvasObject.PositionY > vlAltura)
                    {
                        vlAltura = my.CanvasObject.PositionY;
                    }
                    if (my.CanvasObject is BRIRITOR.Editor.Domain.ImageAplink)
                    {
                        // Images add the millimetre value of 300 pixels to their Y, so an image at
                        // Y 10 raises the height to at least 10 plus that value.
                        Double height = this.ctrl.PixelToMilimeters(300);
                        Double vlAlturaMasHeigth = my.CanvasObject.PositionY + height;
                        if (vlAlturaMasHeigth > vlAltura)
                        {
                            vlAltura = vlAlturaMasHeigth;
                        }
                    }
                    // Lines go to the canvas with both end points and their width; every other
                    // object goes in by its position, alignment and rotation.
                    if (my.CanvasObject is BRIRITOR.Editor.Domain.LineAplink)
                    {
                        BRIRITOR.Editor.Domain.LineAplink vlLineSelected = (BRIRITOR.Editor.Domain.LineAplink)my.CanvasObject;
                        float cx = (float)vlLineSelected.posicionXFinal;
                        float cy = (float)vlLineSelected.posicionYFinal;
                        this.canvas.AddLine(
                             GenericCanvas.CanvasItem.FieldTypes.Line
                            , my.Id
                            , my.Bitmap
                            , (float)vlLineSelected.PositionX
                            , (float)vlLineSelected.PositionY, cx, cy
                            , vlLineSelected.LineWidth
                            , vlLineSelected.Color, GenericCanvas.AnchorPoint.BottomLeft
                            , vlLineSelected.Rotation.ToString(), false, false, true, false);
                    }
                    else
                    {
                        this.canvas.AddItem(my.Id
                        , my.Bitmap
                        , ((Single)my.CanvasObject.PositionX)
                        , ((Single)my.CanvasObject.PositionY)
                        , my.CanvasObject.Alignment
                        , my.CanvasObject.Rotation.ToString()
                        , this.getTipoSegunObjeto(my)
                        , true, false, false, 0, 0);
                    }
                }
                // The label width comes from the parser only; object positions beyond it do not
                // widen the canvas.
                vlAnchuraEtiqueta = vlLecturaZPL.labelWidth;
                // The height is moved to a step of 71.8. Below 71.8 becomes 71.8 (50 gives 71.8),
                // 100 gives 143.6 and 200 gives 215.4. Anything over 215.4, such as 400, gives
                // 287.2. A value exactly on a step, such as 143.6, is kept.
                if (vlAltura < ((Double)71.8))
                    vlAltura = ((Double)71.8);
                if (vlAltura > ((Double)71.8) && vlAltura < ((Double)143.6))
                    vlAltura = ((Double)143.6);
                else
                    if (vlAltura > ((Double)143.6) && vlAltura < ((Double)215.4))
                    vlAltura = ((Double)215.4);
                else
                    if (vlAltura > ((Double)215.4))
                    vlAltura = ((Double)287.2);
                // The machine HEIGHT is converted after CambiarElSeparadorDeDecimalesPorElCulture
                // adjusts its decimal separator. If the stepped height is above it, the user is
                // told and the machine height is used, so a step of 143.6 on a machine height of
                // 100 becomes 100.
                if (vlAltura > Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT)))
                {//mensaje gardamos error (no coge la altura de la etiqueta), coge la medida maxima
                    frmMensajeUnicoOk vlMensajeOk = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("frm_zpl_altura_Etiqueta"), 3, true, false, "", 0, "");
                    vlMensajeOk.ShowDialog();
                    vlAltura = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                }
                // SetSize takes width, then height; Refresh redraws the items added above.
                this.canvas.SetSize(vlAnchuraEtiqueta, vlAltura);
                this.canvas.Refresh();
            }
            catch (Exception ex)
            {
                // A parse or layout failure is logged and shown as a warning; objects already
                // added to the controller or canvas before the failure stay there.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk vlMensajeOk = new frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_zpl_interpreted_zpl"), 3, true, false, "", 0, "");
                vlMensajeOk.ShowDialog();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }       
        #endregion
        #region "Importar un fichero de formato ZPL"
        /// <summary>
        /// Lets the user pick a file, reads it into one string and imports it through CalcularZPL
        /// at 300 dpi.
        /// </summary>
        private void zPLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            Log.Info("zPLToolStripMenuItem_Click");
            OpenFileDialog vlOpenDialog = new OpenFileDialog();
            vlOpenDialog.InitialDirectory = "C:\\BRIRITOR";
            vlOpenDialog.Filter = "prn files (*.prn)|*.prn|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 2 preselects "All files" rather than the .prn filter.
            vlOpenDialog.FilterIndex = 2;
            // RestoreDirectory puts the process working directory back after the dialog closes.
            vlOpenDialog.RestoreDirectory = true;
            String vlContenido = String.Empty;
            if (vlOpenDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (vlOpenDialog.FileName != null)
                    {
                        String vlTextoLeido;
                        System.IO.StreamReader vlRead = new System.IO.StreamReader(vlOpenDialog.FileName);
                        // Lines are joined with no separator, so line breaks are dropped: "^XA"
                        // and "^FO50,50" become "^XA^FO50,50".
                        while ((vlTextoLeido = vlRead.ReadLine()) != null)
                        {
                            vlContenido += vlTextoLeido;
                        }
                        vlRead.Close();
                    }
                    // Called even for an empty file, in which case an empty string goes to the
                    // parser.
                    this.CalcularZPL(300, vlContenido);
                }
                catch (Exception ex)
                {
                    // Only read failures reach here, logged with no message to the user;
                    // CalcularZPL shows its own warning for parse failures.
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());      
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion
    }
}
