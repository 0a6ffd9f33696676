using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using Rebex;
using Rebex.Net;
using System.Xml.XPath;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using GenericCanvas;
using DraggableTabControl;
using ClosedXML.Excel;
using Image = System.Drawing.Image;
using AxWMPLib;
using log4net;
using log4net.Appender;
using System.Security.Cryptography.X509Certificates;
#if !NO_BARCODE_PROFESSLIONAL_SUPPORT
#endif

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {                
        #region Multidocumento
        private string getNuevaPestaña()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            int i = 1;
            bool entra = false;
            while (entra == false)
            {
                entra = true;
                string nombre = getNombreFormatoNuevo();
                for (int j = 0; j < tabsCanvas.TabPages.Count; j++)
                {
                    if (tabsCanvas.TabPages[j].Text.Equals(nombre + "        "))
                    {
                        entra = false;
                    }
                }
                if (entra == true)
                {
                    return nombre;
                }
                i++;
            }
            btnDeshacer.Enabled = false;
            btnRehacer.Enabled = false;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return ctrl.Traductor("Frm_Main_New_Menu") + " " + (tabsCanvas.TabPages.Count + 1);
        }
        private void tabsCanvas_TabIndexChanged(object sender, EventArgs e)
        {
        }
        private void tabsCanvas_SelectedIndexChanged(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (pruebaEjecutarCambioDeIndex)
            {
                string ip = ctrl.machine.PRINTER_IP;
                if (tabsCanvas.SelectedTab != null)
                {
                    foreach (KeyValuePair<string, BriritorCanvas> item in ListaDeCanvas)
                    {
                        BriritorCanvas canv = item.Value;
                        if (canv != null)
                        {
                            canv.UnselectAllItems();
                        }
                    }
                    briritorCanvas1.UnselectAllItems();

                    if(tabsCanvas.SelectedTab != null)
                    { 
                        
                    if (tabsCanvas.SelectedTab.Text != string.Empty)
                    {
                        strNombreFormato = tabsCanvas.SelectedTab.Text.Replace("        ", "");
                        if (ListaDeCanvas.ContainsKey(strNombreFormato + "        "))
                        {
                            canvas = ListaDeCanvas[strNombreFormato + "        "];
                            if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(strNombreFormato + "        "))
                            {
                                ctrl.ColeccionDeObjetos = ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[strNombreFormato + "        "];
                                ctrl.ColeccionDeObjetos.nombreFormato = strNombreFormato;
                            }
                            if (canvas.dataBaseConnection == null || canvas.dataBaseConnection == string.Empty)
                            {
                                VerDataBaseConnectionNavegador(false);
                                VerDAtaBaseConnectionTree(false);
                                ctrl.nombreDatasources = string.Empty;
                                ctrl.dtsExternalDatasources = new DataSet();
                            }
                            else
                            {
                                VerDataBaseConnectionNavegador(true);
                                VerDAtaBaseConnectionTree(true);
                                ctrl.nombreDatasources = Path.GetFileNameWithoutExtension(canvas.dataBaseConnection);
                                ctrl.dtsExternalDatasources = dtsExternalVariables;
                            }
                            if (canvas != null)
                            {
                                bolTeCanvis = canvas.bolTeCanvis;
                                FormatoNuevo = canvas.FormatoNuevo;
                                this.Text = "BRIRITOR Designer [ " + strNombreFormato + " ]";
                                canvas.Refresh();
                                EnablarBarraFormas(false);
                                EnablarBarraTexto(false);
                                #region metodo comunes
                                canvas.ClickMode = configuracion.getPrimeroPosicionDelObjeto();
                                #endregion

                                ctrl.machine = ctrl.getPrinter(canvas.idMaquinaParaCanvas);
                                if (ctrl.machine.PMAQUINA.TYPE == null)
                                {
                                    ctrl.machine.PMAQUINA.TYPE = ctrl.machine.PRINTER_TYPE.ToString();
                                }
                                switch (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper())
                                {
                                    case "APLINK":
                                        ctrl.MachineType = BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink;
                                        CargarFonts(false);
                                        canvas.EsTJX = false;
                                        break;
                                    case "TJX":
                                        ctrl.MachineType = BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.TJX;
                                        CargarFonts(false);
                                        canvas.EsTJX = true;
                                        break;
                                    case "HR":
                                        ctrl.MachineType = BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.HR;
                                        CargarFonts(false);
                                        canvas.EsTJX = false;
                                        break;
                                    default:                                        
                                        ctrl.MachineType = BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink;
                                        CargarFonts(false);
                                        break;
                                }

                                PonerNombreImpresora();
                                EsconderBotones();
                                refrescarArbolObjetos();
                                lblZoom.Text = "Zoom " + canvas.ZoomPct + " %";                                                                

                                if (ctrl.machine.modalsPrinters.Count > 0)
                                {
                                    ctrl.machine.PMAQUINA.HEADS = Convert.ToByte(ctrl.machine.modalsPrinters.Count);                                    
                                }

                                //Actualizacion de los cabezales por si hubieramos borrado y asi evitar que nos de fallo de que falta el ultimo cabezal cuando hacemos la previsualizacion o imprimimos
                                if (ip != ctrl.machine.PRINTER_IP) picRefrescarVersion_Click(null, null);
                            }
                        }
                    }
                    }
                    #region ScrollStuff
                    IniciarScrollBars();
                    #endregion

                    if (canvas != null && ctrl != null && ctrl.machine != null && ctrl.machine.PMAQUINA != null)
                    {
                        if (ctrl.machine.IsModalPrinter)
                        {
                          
                            //En caso de tener un cabezal mas alto que otro hemos de setear que es el cabezla a imprimir
                            int alturaMaxima = 0;
                            for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                            {
                                if (ctrl.machine.modalsPrinters[i].altura > alturaMaxima) { alturaMaxima = ctrl.machine.modalsPrinters[i].altura; }
                            }

                            switch (alturaMaxima) { 
                                case 0:
                                    ctrl.machine.PMAQUINA.HEADS = 1;
                                    canvas.cabezales = 1;
                                    break;
                                case 1:
                                    ctrl.machine.PMAQUINA.HEADS = 2;
                                    canvas.cabezales = 2;
                                    break;
                                    case 2:
                                    ctrl.machine.PMAQUINA.HEADS = 3;
                                    canvas.cabezales = 3;
                                    break;
                                case 3: 
                                    ctrl.machine.PMAQUINA.HEADS = 4;
                                    canvas.cabezales = 4;
                                    break;
                            }                            
                        }
                    }


                    btnDeshacer.Enabled = false;
                    btnRehacer.Enabled = false;

                    try
                    {
                        ctrl.machine.PMAQUINA.WIDTH = canvas.intCanvasWidthMilimeters.ToString();
                    }
                    catch (Exception ex){Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());}

                    if (!canvas.verPanelParametrosImpresora)
                    {
                        noVerParametrosFormato(false);
                    }
                    else
                    {
                        string path = tabsCanvas.SelectedTab.Text.Replace("        ", "");
                        if (!path.ToLower().Contains(".ubf"))
                        {
                            path = path + ".ubf";
                        }
                        path = System.IO.Path.Combine("C:/BRIRITOR/FORMAT/", path);
                        verParametrosFormato(path);
                    }
                }
            }
             Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        private void btnDeshacer_Click(object sender, EventArgs e)
        {
           
        }

        #region ImagenesFunciones
        public Image byteArrayToImage(Byte[] byteArrayIn)
        {
           Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                MemoryStream ms = new MemoryStream(byteArrayIn, 0, byteArrayIn.Length);
                ms.Write(byteArrayIn, 0, byteArrayIn.Length);
                return Image.FromStream(ms, true);
            }
            catch (Exception ex)
            {Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString()); return null;}
        }
        #endregion
        #region DongleVersion
        private void ComprobarDongleEInhabilitarBotonesDependiendoDeLaVersion()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            mnuFileExportarFormatoAUnidadRed.Visible = false;
            mnuFileImportarFormatoDesdeUnidadRed.Visible = false;

            if (!DongleDiferenteAVersion){lblDongleDiferente.Visible = false;}

            Version AssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;            
            if (DongleNotFound && DongleDiferenteAVersion)
            {
                lblVersionLittleOPro.Text = string.Format("V. {0}.{1}.{2}"
                                                    , AssemblyVersion.Major
                                                    , AssemblyVersion.Minor
                                                    , AssemblyVersion.MinorRevision) + " Lite";
                pictureLoaderToolStripMenuItem.Visible = false;
                gS1ToolStripMenuItem.Visible = false;
                picVNC.Visible = false;
                customDatesToolStripMenuItem.Visible = false;
                btnAddTable.Visible = false;
                toolMainOpcionesEspeciales.Visible = false;
                loadExternalVariablesToolStripMenuItem.Visible = false;
                sendMailToolStripMenuItem.Visible = false;
                toolStripSeparator17.Visible = false;
                toolStripSeparator19.Visible = false;
                toolStripSeparator20.Visible = false;
                btnAddPredisenyImage.Visible = false;
                mnuFileExportarFormatoARepositorio.Enabled = false;
                mnuFileImportFormatFromRepository.Enabled = false;
                btnImportRepository.Visible = false;
                btnExportRepository.Visible = false;
                if(ctrl != null)
                {
                    lblDongleDiferente.Text = ctrl.Traductor("Frm_Main_desk_dongle_expired");
                    ctrl.setDongle("0", "0", string.Empty, string.Empty, string.Empty);
                }                
                lblDongleDiferente.ForeColor = System.Drawing.Color.Red;
                QuitarMultidocumento();
                mnuFilePrint.Visible = false;
                btnAddTextoEnriquecido.Visible = false;
                richTextToolStripMenuItem.Visible = false;
            }
            else
            {
                if (DongleNotFound)
                {                    
                    lblVersionLittleOPro.Text = string.Format("V. {0}.{1}.{2}"
                                                    , AssemblyVersion.Major
                                                    , AssemblyVersion.Minor
                                                    , AssemblyVersion.MinorRevision) + " Lite";
                    pictureLoaderToolStripMenuItem.Visible = false;
                    gS1ToolStripMenuItem.Visible = false;
                    customDatesToolStripMenuItem.Visible = false;
                    btnAddTable.Visible = false;
                    toolMainOpcionesEspeciales.Visible = false;
                    loadExternalVariablesToolStripMenuItem.Visible = false;
                    sendMailToolStripMenuItem.Visible = false;
                    toolStripSeparator17.Visible = false;
                    toolStripSeparator19.Visible = false;
                    toolStripSeparator20.Visible = false;
                    voicePickCodeToolStripMenuItem.Visible = false;
                    preDesignImagesToolStripMenuItem.Visible = false;
                    btnAddVoicePicCode.Visible = false;
                    zPL8Dpmm300DpiToolStripMenuItem.Visible = false;
                    btnAddPredisenyImage.Visible = false;
                    mnuFilePrint.Visible = false;
                    pnlConfiguracionFormato.Visible = false;
                    picSacarparametrosFormato.Visible = false;
                    btnAddCercle.Visible = false;
                    mnuFileExportarFormatoARepositorio.Visible = false;
                    mnuFileImportFormatFromRepository.Visible = false;
                    btnImportRepository.Visible = false;
                    btnExportRepository.Visible = false;

                    if(ctrl != null)
                    {
                        lblDongleDiferente.Text = ctrl.Traductor("Frm_Main_desk_dongle_desactive");
                        ctrl.setDongle("0", "0", string.Empty, string.Empty, string.Empty);
                    }

                    lblDongleDiferente.ForeColor = Color.Red;
                    QuitarMultidocumento();

                    btnAddTextoEnriquecido.Visible = false;
                    richTextToolStripMenuItem.Visible = false;

                    double auxWidhtCanvas          = Convert.ToDouble(canvas.intCanvasWidthMilimeters);
                    double[] limitesParaLite    = ctrl.controlarWidthCanvas();
                    double MaxParaLite          = limitesParaLite[0];
                    double MinParaLite          = limitesParaLite[1];

                    if (auxWidhtCanvas> MaxParaLite || auxWidhtCanvas < MinParaLite)
                    {
                        string strMensaje = ctrl.Traductor("Frm_New_Printer_Width_empty") + " " +
                            string.Format(ctrl.Traductor("Frm_New_Printer_Value_Between"), MinParaLite.ToString(), MaxParaLite.ToString());
                        frmMensajeUnicoOk fmo = new frmMensajeUnicoOk(ctrl.Traductor("Frm_New_Printer_Error"), strMensaje, 1, true, false);
                        fmo.ShowDialog();
                        canvas.SetSize(Convert.ToDouble(MaxParaLite), Convert.ToDouble(Canvas_alto));
                        canvas.Refresh();
                    }

                    if (ctrl.ImpresoraVersionPro(ctrl.machine.PMAQUINA.NAME))
                    {
                        BRIRITOR.Editor.Persistance.LecturaEscriturArchivoPrintersXML leer = new BRIRITOR.Editor.Persistance.LecturaEscriturArchivoPrintersXML();
                        leer.Load(ctrl.AppName);

                        bool salir = false;
                        while (salir == false)
                        {

                            frmMensajeUnicoOk fmo = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_printer_need_licenced"), ctrl.machine.PMAQUINA.NAME), 3, true, false);
                            fmo.ShowDialog();
                            Handle_SelectPrinter(false);

                            if (!ctrl.ImpresoraVersionPro(ctrl.machine.PMAQUINA.NAME))
                            {
                                salir = true;
                            }
                        }
                    }
                }
                else
                {                    
                    lblVersionLittleOPro.Text = string.Format("V. {0}.{1}.{2}"
                                                    , AssemblyVersion.Major
                                                    , AssemblyVersion.Minor
                                                    , AssemblyVersion.MinorRevision) + " Pro";
                    pictureLoaderToolStripMenuItem.Visible = true;
                    gS1ToolStripMenuItem.Visible = true;
                    customDatesToolStripMenuItem.Visible = true;
                    btnCleanFiles.Visible = false;
                    btnAddTable.Visible = true;
                    if(ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                    {
                        btnAddTable.Visible = false;
                        customDatesToolStripMenuItem.Visible = false;
                        picVNC.Visible = false;
                    }
                    toolMainOpcionesEspeciales.Visible = true;
                    loadExternalVariablesToolStripMenuItem.Visible = true;
                    sendMailToolStripMenuItem.Visible = true;
                    toolStripSeparator17.Visible = true;
                    toolStripSeparator19.Visible = true;
                    toolStripSeparator20.Visible = true;
                    btnAddPredisenyImage.Visible = true;
                    lblVersionLittleOPro.Refresh();
                }
            }
            if (!DongleDiferenteAVersion) { lblDongleDiferente.Visible = false; }
            VisualizacionOpcionesRepositorio();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        
        private void VisualizacionOpcionesRepositorio()
        {
            if (ctrl.machine.PRINTER_TYPE != BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.HR)
            {
                repository = ctrl.CargarUnaEtiquetaDeArchivoConfiguracionDescktop("REPOSITORY", ctrl.AppName);

                if ((DongleNotFound && DongleDiferenteAVersion) || DongleNotFound)
                {
                    toolStripSeparator27.Visible = false;
                    mnuFileExportarFormatoARepositorio.Visible = false;
                    mnuFileImportFormatFromRepository.Visible = false;
                    btnImportRepository.Visible = false;
                    btnExportRepository.Visible = false;
                }
                else
                {
                    if (string.IsNullOrEmpty(repository))
                    {
                        toolStripSeparator27.Visible = false;
                        mnuFileExportarFormatoARepositorio.Visible = false;
                        mnuFileImportFormatFromRepository.Visible = false;
                        btnImportRepository.Visible = false;
                        btnExportRepository.Visible = false;
                    }
                    else
                    {
                        toolStripSeparator27.Visible = true;
                        mnuFileExportarFormatoARepositorio.Visible = true;
                        mnuFileImportFormatFromRepository.Visible = true;
                        btnImportRepository.Visible = true;
                        btnExportRepository.Visible = true;
                    }
                }
            }
            else
            {
                toolStripSeparator27.Visible = false;
                mnuFileExportarFormatoARepositorio.Visible = false;
                mnuFileImportFormatFromRepository.Visible = false;
                btnImportRepository.Visible = false;
                btnExportRepository.Visible = false;
            }
        }
        #endregion
        #region Cabezales ModularII
        private void btnVerCabezales_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (ctrl.machine != null)
            {
                canvas.isModalPrinter = ctrl.machine.IsModalPrinter;
                canvas.maquinaModularV2 = ctrl.getMaquinaNuevaV2();
                if (ctrl.machine.modalsPrinters != null)
                {
                    canvas.dicImagenImpresoraModal = new Dictionary<int, Bitmap>();                    
                    ctrl.machine.modalsPrinters = ctrl.machine.modalsPrinters.OrderBy(x => x.alturaMM).ToList();
                    for (int i = 0; i < ctrl.machine.modalsPrinters.Count; i++)
                    {
                        if (ctrl.machine.modalsPrinters[i].modelo != null)
                        {
                            #region Modulars
                            if (ctrl.machine.modalsPrinters[i].modelo.Equals("BICOLOR MRX 735"))
                            {
                                Bitmap imgMRX735 = ctrl.setEscribirTextoEnBitmap(Resources.mrxBicolor, ctrl.machine.modalsPrinters[i].id.ToString());
                                if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[i].altura)) { canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[i].altura, imgMRX735); } else { canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[i].altura] = imgMRX735; }
                            }
                            else if(ctrl.machine.modalsPrinters[i].modelo.Equals("BICOLOR MRX 72"))
                            {
                                Bitmap imgMRX72 = ctrl.setEscribirTextoEnBitmap(Resources.MrxBicolor72, ctrl.machine.modalsPrinters[i].id.ToString());
                                if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[i].altura)) { canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[i].altura, imgMRX72); } else { canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[i].altura] = imgMRX72; }
                            }
                            else if (ctrl.machine.modalsPrinters[i].modelo.Contains("MRX 735"))
                            {
                                Bitmap image = ctrl.setEscribirTextoEnBitmap(Resources.MRX, ctrl.machine.modalsPrinters[i].id.ToString());
                                if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[i].altura)) { canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[i].altura, image); } else { canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[i].altura] = image; }
                            }
                            else if (ctrl.machine.modalsPrinters[i].modelo.Contains("MR2"))
                            {
                                Bitmap image = ctrl.setEscribirTextoEnBitmap(Resources.MR2, ctrl.machine.modalsPrinters[i].id.ToString());
                                if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[i].altura)) { canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[i].altura, image); } else { canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[i].altura] = image; }
                            }
                            else if (ctrl.machine.modalsPrinters[i].modelo.Contains("UVX"))
                            {
                                Bitmap image = ctrl.setEscribirTextoEnBitmap(Resources.UVX, ctrl.machine.modalsPrinters[i].id.ToString());
                                if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[i].altura)) { canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[i].altura, image); } else { canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[i].altura] = image; }
                            }
                            else if (ctrl.machine.modalsPrinters[i].modelo.Contains("1435"))
                            {
                                Bitmap image = ctrl.setEscribirTextoEnBitmap(Resources.MRX_1435, ctrl.machine.modalsPrinters[i].id.ToString());
                                if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[i].altura)) { canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[i].altura, image); } else { canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[i].altura] = image; }
                            }
                            else if (ctrl.machine.modalsPrinters[i].modelo.Equals("MRX140"))
                            {
                                Bitmap imagen = ctrl.setEscribirTextoEnBitmap(Resources.MRX140, ctrl.machine.modalsPrinters[i].id.ToString());
                                if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[i].altura)) { canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[i].altura, imagen); } else { canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[i].altura] = imagen; }
                            }
                            else if (ctrl.machine.modalsPrinters[i].modelo.Equals("LCX17"))
                            {
                                Bitmap image = ctrl.setEscribirTextoEnBitmap(Resources.LCX_XAAR, ctrl.machine.modalsPrinters[i].id.ToString());
                                if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[i].altura)) { canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[i].altura, image); } else { canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[i].altura] = image; }
                            }
                            else if (ctrl.machine.modalsPrinters[i].modelo.Equals("LCX72"))
                            {
                                Bitmap image = ctrl.setEscribirTextoEnBitmap(Resources.LCX_SEIKO, ctrl.machine.modalsPrinters[i].id.ToString());
                                if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[i].altura)) { canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[i].altura, image); } else { canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[i].altura] = image; }
                            }
                            else if (ctrl.machine.modalsPrinters[i].modelo.Equals("MRX72"))
                            {
                                Bitmap image = ctrl.setEscribirTextoEnBitmap(Resources.Mrx_V2, ctrl.machine.modalsPrinters[i].id.ToString());
                                if (!canvas.dicImagenImpresoraModal.ContainsKey(ctrl.machine.modalsPrinters[i].altura)) { canvas.dicImagenImpresoraModal.Add(ctrl.machine.modalsPrinters[i].altura, image); } else { canvas.dicImagenImpresoraModal[ctrl.machine.modalsPrinters[i].altura] = image; }
                            }
                            #endregion
                        }
                    }
                }
            }                     
            if (btnVerCabezales.Tag == null || btnVerCabezales.Tag.Equals("off"))
            {
                canvas.maquinaModularV2 = ctrl.getMaquinaNuevaV2();
                canvas.pintarElNumeroDeCabezal(true);
                btnVerCabezales.Tag = "on";
                canvas.Refresh();
            }
            else
            {
                canvas.maquinaModularV2 = ctrl.getMaquinaNuevaV2();
                canvas.pintarElNumeroDeCabezal(false);
                btnVerCabezales.Tag = "off";
                canvas.Refresh();
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion

    }
}
