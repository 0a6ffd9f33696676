using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;
using System.Reflection.Emit;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Persistance;
using GenericCanvas;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Repositorio;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using Brush = System.Drawing.Brush;
using Color = System.Windows.Media.Color;
using Pen = System.Drawing.Pen;
using BRIRITOR.Aplink.API.Commands;
using Rebex.Net;
using ClosedXML.Excel;
using System.IO.Compression;
using System.Net;
using System.Net.Mail;
using BRIRITOR.Printer.API;
#if (uselibnobarcode && !uselibbarcodeprofessional)
using libNoBarCode;
#elif (!uselibnobarcode)
using Neodynamic.WinControls.BarcodeProfessional;
#endif
using log4net;
using System.Text;

namespace BRIRITOR.Editor.Interface.Desktop
{
    /// <summary>This partial class is the main window class of BRIRITOR Designer. It manages the screen components and the 
    /// event handlers that provide the window's functions.</summary>
    public partial class FormMain
    {
        #region FileMenu    

        /// <summary>This event handler imports a format from the Pen.</summary>
        private void mnuFileExportFormatAUSB_Click(object sender, EventArgs e)
        {
            #region log            
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFileExportFormatAUSB_Click");
            #endregion
            frmImportarFormatoDesdePen importar = new frmImportarFormatoDesdePen(ctrl);
            importar.ShowInTaskbar = false;
            importar.ShowDialog();
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        /// <summary>This event handler imports a format from the repository.</summary>

        private void mnuFileImportFormatFromRepository_Click(object sender, EventArgs e)
        {
            #region log            
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFileImportFormatFromRepository_Click");
            #endregion
            Forms_Messages.FrmLongProcess.clsLongProcess clp = new Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", ctrl.Traductor("Frm_Desk_CheckingConnexion")); // Presentación
            Repositorio.Repositorio repositorio = new Repositorio.Repositorio(ctrl, this);
            if (repositorio.ComprobarConexion())
            {
                if(repositorio.versionEncriptada)
                {
                    if (clp != null)
                        clp.Close();
                    #region log
                    Log.Info("frmImportarFormatoDesdeRepositorio_ConEncriptacion");
                    #endregion
                    frmImportarFormatoDesdeRepositorio_ConEncriptacion importarFormatoDesdeRepositorio = new frmImportarFormatoDesdeRepositorio_ConEncriptacion(ctrl, this,repositorio );
                    importarFormatoDesdeRepositorio.ShowInTaskbar = false;
                    importarFormatoDesdeRepositorio.ShowDialog();
                }
                else
                {
                    if (clp != null)
                        clp.Close();
                    #region log
                    Log.Info("frmImportarFormatoDesdeRepositorio");
                    #endregion
                    frmImportarFormatoDesdeRepositorio importarFormatoDesdeRepositorio = new frmImportarFormatoDesdeRepositorio(ctrl, this);
                    importarFormatoDesdeRepositorio.ShowInTaskbar = false;
                    importarFormatoDesdeRepositorio.ShowDialog();
                }                
            }
            else
            {
                frmMensajeUnicoOk frmComprobandoConex = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Message_Error_TCP_Repository"), 1, true, false, "", 0, "");
                frmComprobandoConex.ShowDialog();
            }
            if (clp != null)
                clp.Close();
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        private void mnuFileImportFormatFromNetworkLocation_Click(object sender, EventArgs e)
        {
        }

        /// <summary>This event handler exports a format to the pen.</summary>

        private void mnuFileExportarFormatoAUnPen_Click(object sender, EventArgs e)
        {
            #region log            
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFileExportarFormatoAUnPen_Click");
            #endregion
            if (ctrl.ColeccionDeObjetos.getObjectCollection().Count > 0)
            {
                btnLabelSave_Click(null, null);
            }
            ctrl.machine.PMAQUINA.WIDTH = canvas.intCanvasWidthMilimeters.ToString();
            Forms_Messages.FrmLongProcess.clsLongProcess clp = new Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", ""); // Presentación
            frmExportarFormatos frm = new frmExportarFormatos(ctrl, strNombreFormato, this.canvas.guardarConfiguraciondelFormato);
            clp.Close();
            frm.ShowDialog();
            if (frm.pSalirYGuardar && !frm.pexportarCorrecto)
            {
                // Avisar que no ha funcionado el proceso de guardar
                frmMensajeUnicoOk frmmuexportacion = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Export_Error_Export"), 1, true, false, "", 3000, "");
                frmmuexportacion.ShowDialog();
            }
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        private void mnuFileExportarFormatoAUnidadRed_Click(object sender, EventArgs e)
        {
        }

        /// <summary>This event handler opens the repository dialog box.</summary>

        private void mnuFileConfigurarRepositorio_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Log.Info("mnuFileConfigurarRepositorio_Click");
            #endregion
            frmConfigurarRepositorio frmConfigRepositorio = new frmConfigurarRepositorio(ctrl);
            frmConfigRepositorio.ShowDialog();
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        /// <summary>This event handler saves a format to the repository and returns any errors to the user.</summary>

        private void mnuFileExportarFormatoARepositorio_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            string NombreFicheroActual = string.Empty;
            if (ctrl.ColeccionDeObjetos.getObjectCollection().Count > 0)
            {
                NombreFicheroActual = strNombreFormato;
                this.btnLabelSave_Click(null, null);
            }

            Forms_Messages.FrmLongProcess.clsLongProcess clp = new Forms_Messages.FrmLongProcess.clsLongProcess(ctrl, "", ctrl.Traductor("Frm_Desk_CheckingConnexion"));
            if (!bolTeCanvis)
            {
                Repositorio.Repositorio repositorio = new Repositorio.Repositorio(ctrl, this);
                if (repositorio.ComprobarConexion())
                {
                    if(repositorio.versionEncriptada)
                    {
                        if (clp != null)
                            clp.Close();
                        #region log
                        Log.Info("frmExportarFormatosARepositorio_ConEncriptacion");
                        #endregion

                        frmExportarFormatosARepositorio_ConEncriptacion frmExportac = new frmExportarFormatosARepositorio_ConEncriptacion(ctrl, NombreFicheroActual, this.canvas.guardarConfiguraciondelFormato, this, repositorio);
                        frmExportac.BringToFront();
                        frmExportac.ShowInTaskbar = true;
                        frmExportac.ShowDialog();
                    }
                    else
                    {
                        if (clp != null)
                            clp.Close();
                        #region log
                        Log.Info("frmExportarFormatosARepositorio");
                        #endregion

                        frmExportarFormatosARepositorio frmExportac = new frmExportarFormatosARepositorio(ctrl, NombreFicheroActual, this.canvas.guardarConfiguraciondelFormato, this);
                        frmExportac.BringToFront();
                        frmExportac.ShowInTaskbar = true;
                        frmExportac.ShowDialog();
                    }
                    
                }
                else
                {
                    frmMensajeUnicoOk frmComprobandoConex = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Message_Error_TCP_Repository"), 1, true, false, "", 0, "");
                    frmComprobandoConex.ShowDialog();
                }
            }
            if (clp != null)
                clp.Close();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        #endregion

        #region ViewMenu

        private void mnuViewZoomIn_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Handle_Zoom(ZoomType.In);
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void mnuViewZoomOut_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Handle_Zoom(ZoomType.Out);
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void mnuViewZoom100_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Handle_Zoom(ZoomType.Reset);
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>This event handler Shows a frame where this possible to change the properties of a object already selected</summary>

        private void mnuViewObjectProperties_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (canvas.SelectedObjects.Length == 1)
            {
                Handle_ObjectProperties(canvas.SelectedObjects[0]);
            }
            else
            {
                frmMensajeUnicoOk frmtitle = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Select_a_Object"), 3, true, false, "", 0, "");
                frmtitle.ShowDialog();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        private void toolbarGeneralToolStrip_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (toolbarGeneralToolStrip.Checked)
            {
                toolbarGeneralToolStrip.Checked = false;
                toolMainToolbar.Visible = false;
            }
            else
            {
                toolbarGeneralToolStrip.Checked = true;
                toolMainToolbar.Visible = true;
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary >This event handler shows or hides the text toolbar.</summary>
        /// <param name="sender">TextToolstrip button.</param>
        /// <param name="e">args.</param>
        private void toolbarTextToolStrip_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            if (toolbarTextToolStrip.Checked)
            {
                toolbarTextToolStrip.Checked = false;
                toolTextToolbar.Visible = false;
            }
            else
            {
                toolbarTextToolStrip.Checked = true;
                toolTextToolbar.Visible = true;
            }
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

        }
        /// <summary >This event handler turn to rotation toolstrip.</summary>
        /// <param name="sender">RotationToolstrip button.</param>
        /// <param name="e">args.</param>
        private void toolbarRotationToolStrip_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            if (toolbarRotationToolStrip.Checked)
            {
                toolbarRotationToolStrip.Checked = false;
                toolStripRotacion.Visible = false;
            }
            else
            {
                toolbarRotationToolStrip.Checked = true;
                toolStripRotacion.Visible = true;
            }
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        #endregion

        #region ObjectsMenu

        /// <summary>This event handler Add a Barcode Argument.</summary>
        private void mnuObjectsBarcode_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            Handle_AddBarcode(0, 0);
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        /// <summary >This event handler Add a picture in the label.</summary>
        /// <param name="sender">picture button.</param>
        /// <param name="e">args.</param>
        private void mnuObjectsPicture_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            Handle_AddImage(0, 0);
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        /// <summary>This event add a Type of formula .</summary>

        private void mnuObjectFormula_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            Handle_AddFormula(0, 0);
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        /// <summary>This event add a line </summary>
        private void MenuObjectShapeLine_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            Handle_AddShape(0, 0);
        }

        /// <summary> This event Add a Frame </summary>

        private void MnuObjectShapeFrame_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            Handle_AddFrame(0, 0);
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        /// <summary>This event Add a textfixed</summary>
        private void mnuObjectsTextFixed_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            Handle_AddTextFixed(0, 0);
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        /// <summary>This event handler Add a textVariable </summary>

        private void mnuObjectsTextVariable_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            Handle_AddTextVariable(0, 0);
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        private void mnuObjectsTextCounter_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            Handle_AddCounter(0, 0);
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        /// <summary>This event handler Add a TextVariable of type FechaHora or DateTime.</summary>

        private void mnuObjectsTextDatetime_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            Handle_AddDatetime(0, 0);
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }
        #endregion
        #region ToolsMenu
        private void turnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            Handle_AddTurn(0, 0);
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        private void mnuToolsGeneralTools_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            Handle_Options();
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        #endregion

        #region ResMenu
        /// <summary>
        /// Shows the bitmap generated from the saved format file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void evnoriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            string path = Path.Combine(@"C:/BRIRITOR/FORMAT", Path.GetFileNameWithoutExtension(strNombreFormato) + ".ubf");
            frmPropertiesBase frmBarcodeProperties = new frmPropertiesBase(BitmapConverter.ConvertBitmap(ctrl.getBitmapEvnoria(Convert.ToInt32(Canvas_ancho),
                Convert.ToInt32(Canvas_alto), path, null, null), BitmapConverter.ConversionAlgorithm.None), ctrl, null, false);
            frmBarcodeProperties.ShowDialog();
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        public void fontUploaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            try
            {
                Boolean paraAzules = false;
                PictureBox control = sender as PictureBox;
                if (control != null)
                {
                    if (control.Name == "picFontsAzules") { paraAzules = true; } else { paraAzules = false; }
                    frmFontUploader uploader = new frmFontUploader(ctrl, paraAzules);
                    uploader.ShowDialog();
                }
                
            }
            catch(Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString()); 
            }            
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }
        public void pictureLoaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            try
            {
                Boolean paraAzules = false;
                PictureBox control = sender as PictureBox;
                if (control != null)
                {
                    if (control.Name == "picPicturesAzules") { paraAzules = true; } else { paraAzules = false; }
                
                    //Comprovar la conexió abans d'entrar
                    int timeout = 500;
                    IPAddress iptocheck = IPAddress.Parse(ctrl.machine.PRINTER_IP);
                    Ping pingSender = new Ping();
                    pingSender.Send(iptocheck, timeout);

                    //Extreure la versió de la màquina
                    BRIRITOR.Aplink.API.Printer printer = new BRIRITOR.Aplink.API.Printer();
                    printer.Encoding = ctrl.configuracion.getEncoding();
                    printer.IpAddress = ctrl.machine.PRINTER_IP;
                    printer.TcpPort = ctrl.machine.PRINTER_PORT;
                    printer.Timeout = 5000;

                    VersionAnswer versions = new BRIRITOR.Aplink.API.Commands.Version().Send(printer);
                    int sVersion = -1;
                    if (versions != null && versions.Versions != null && versions.Versions.Count > 0)
                    {
                        sVersion = Convert.ToInt32(versions.Versions[0].Version.ToString().Substring(0, 1));
                    }

                    if (sVersion == 1)
                    {
                        BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ImportarImagenes.ImportarImagenesAMaquina ii= new Forms_Gestion.ImportarImagenes.ImportarImagenesAMaquina(ctrl, paraAzules);
                        ii.ShowDialog();
                    }
                    else
                    {
                        BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.ImportarImagenes.ImportarImagenesAMaquina ii = new Forms_Gestion.ImportarImagenes.ImportarImagenesAMaquina(ctrl, paraAzules);
                        ii.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
        }

        private void loadExternalVariablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private BaseObject getObjeto(String nombreObjeto)
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name); 
            #endregion
            BaseObject objeto = null;
            foreach (BaseObject book in this.ctrl.getColeccionDeObjetos().getObjectCollection())
            {
                if (book is TextLiteralAplink)
                {
                    if (((TextLiteralAplink)book).Name != null && ((TextLiteralAplink)book).Name.Equals(nombreObjeto))
                    {
                        objeto = book;
                    }
                }
                else if (book is TextVariableAplink)
                {
                    if (((TextVariableAplink)book).NombreVariable != null && ((TextVariableAplink)book).NombreVariable.Equals(nombreObjeto))
                    {
                        objeto = book;
                    }
                }
                else if (book is iCounterObject)
                {
                    if (((TextCounterAplink)book).NombreVariable != null && ((TextCounterAplink)book).NombreVariable.Equals(nombreObjeto))
                    {
                        objeto = book;
                    }
                }
                else if (book is iDateTimeObject)
                {
                    if (((TextDateTimeAplink)book).NombreVariable != null && ((TextDateTimeAplink)book).NombreVariable.Equals(nombreObjeto))
                    {
                        objeto = book;
                    }
                }
                else if (book is BarcodeFormulaAplink)
                {
                    if (((BarcodeFormulaAplink)book).Name != null && ((BarcodeFormulaAplink)book).Name.Equals(nombreObjeto))
                    {
                        objeto = book;
                    }
                }
            }
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            return objeto;
        }
        
        /// <summary>Recoge los objetos que llenan el repositorio de varibles de la base de datos </summary>
        /// Se recogen anque el nombre este vacio/repité
        private List<String> getObjetosParaBBDD()
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name); 
            #endregion
            List<String> nombres = new List<string>();
            foreach (BaseObject book in this.ctrl.getColeccionDeObjetos().getObjectCollection())
            {
                if (book is TextLiteralAplink)
                {
                    if (((TextLiteralAplink)book).Name != null)
                    {
                        nombres.Add(((TextLiteralAplink)book).Name);
                    }
                    else
                    {
                        nombres.Add(((TextLiteralAplink)book).text); 
                    }
                }
                else if (book is TextVariableAplink)
                {
                    if (((TextVariableAplink)book).NombreVariable != null)
                    {
                        nombres.Add(((TextVariableAplink)book).NombreVariable);
                    }
                    else if (((TextVariableAplink)book).Name != null)
                    {
                        nombres.Add(((TextVariableAplink)book).Name);
                    }
                    else
                    {
                        nombres.Add(((TextVariableAplink)book).text); 
                    }
                }
                else if (book is iCounterObject)
                {
                    if (((TextCounterAplink)book).NombreVariable != null)
                    {
                        nombres.Add(((TextCounterAplink)book).NombreVariable);
                    }
                    else if (((TextCounterAplink)book).Name != null)
                    {
                        nombres.Add(((TextCounterAplink)book).Name);
                    }
                    else
                    {
                        nombres.Add(((TextCounterAplink)book).text); 
                    }
                }
                else if (book is iDateTimeObject)
                {
                    if (((TextDateTimeAplink)book).NombreVariable != null)
                    {
                        nombres.Add(((TextDateTimeAplink)book).NombreVariable);
                    }
                    else if (((TextDateTimeAplink)book).Name != null)
                    {
                        nombres.Add(((TextDateTimeAplink)book).Name);
                    }
                    else
                    {
                        nombres.Add(((TextDateTimeAplink)book).text); 
                    }
                }

                if (book is BarcodeFormulaAplink)
                {
                    if (((BarcodeFormulaAplink)book).Name != null)
                    {
                        nombres.Add(((BarcodeFormulaAplink)book).Name);
                    }
                    else if (((BarcodeFormulaAplink)book).FormulaName != null)
                    {
                        nombres.Add(((BarcodeFormulaAplink)book).FormulaName);
                    }
                    else
                    {
                        nombres.Add(((BarcodeFormulaAplink)book).text); 
                    }
                }
            }
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            return nombres;
        }

        private List<String> getTiposParaBBDD()
        {
            #region log
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion

            List<String> tipos = new List<string>();
            tipos.Add(ctrl.Traductor("Frm_Main_Barcode_Load_BBDD"));
            tipos.Add(ctrl.Traductor("Frm_Main_Text_Load_BBDD"));
            tipos.Add(ctrl.Traductor("Frm_Main_Variable_Load_BBDD"));
            tipos.Add(ctrl.Traductor("Frm_Main_Counter_Load_BBDD"));
            tipos.Add(ctrl.Traductor("Frm_Main_Date_Load_BBDD"));
            #region log
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            #endregion
            return tipos;
        }
    }
}
