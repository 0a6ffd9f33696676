using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using System.Drawing;
using System.Xml.Serialization;


using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Control.FCPictureBox;
using FileDialogExtenders;

namespace CustomControls
{
    public partial class MyOpenFileDialogControl2 : FileDialogExtenders.FileDialogControlBase2
    {
        private ctrlPrincipal ctrl;
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        private bool activePreview=true;

        

        /// <summary>
        /// Custom dialog open file
        /// </summary>
        public MyOpenFileDialogControl2(ctrlPrincipal ctrl)
        {
            this.InitializeComponent();
            
            // This runs after InitializeComponent, so filter index 1 replaces the designer's 2.
            FileDlgFilterIndex = 1;
            //A partir de la clase BRIRITOR.Editor.Control.ctrlPrincipal obtengo Si me tengo que ver en modo Lista, Vista en miniatura, etc
            this.ctrl = ctrl;
            // Replaces the designer's Thumbnails mode with the mode saved in ctrl; the closing
            // handler writes the mode back, so the user's last choice carries over to the next
            // dialog.
            FileDlgDefaultViewMode = ctrl.defaultParaAbrirLasVentanas;
            //Marco el checkbox si se tiene que mostrar la preview o no
            activePreview = ctrl.configuracion.getPreviewOpeningFormat();
            // Setting Checked from code does not raise Click, so activePreview is set on the line
            // above rather than through chkPreview_Click.
            chkPreview.Checked = activePreview;

            // Runs after InitializeComponent so the translated texts replace the designer's
            // English defaults.
            ConfigurarIdiomas();
        }

        private void ConfigurarIdiomas()
        {
            chkPreview.Text = ctrl.Traductor("Frm_Preview_Show");
            lblMachine.Text = ctrl.Traductor("Frm_Preview_Printer");
            lblSize.Text = ctrl.Traductor("Frm_Preview_Size");
            lblWidth.Text = ctrl.Traductor("Frm_Preview_Width");

            groupBox1.Text = ctrl.Traductor("Frm_Preview_Preview");
        }

        /// <summary>
        /// Override method so we can run our initialization code after
        /// the open file dialog has been prepared, but before it has been shown
        /// This is necessary because the initialization code for this custom control 
        /// requires a valid file dialog to initialize.
        /// </summary>
        protected override void OnPrepareMSDialog()
        {
            // Every opening starts in this folder; it is set before the base preparation runs.
            FileDlgInitialDirectory = @"C:\BRIRITOR\FORMAT";

            // Major version 6 is Windows Vista, so the places bar is only set on older systems.
            if (Environment.OSVersion.Version.Major < 6)
            {
                FileDialogExtenders.FileDialogPlaces.SetPlaces(MSDialog, @"c:\", FolderIds.DRIVES, FolderIds.DESKTOP, FolderIds.DESKTOPDIRECTORY, FolderIds.MYDOCUMENTS);
            }
            base.OnPrepareMSDialog();
            // The designer starts with OK disabled; it is enabled once the dialog has been
            // prepared.
            FileDlgEnableOkBtn = true;
            
      
        }

        /// <summary>
        /// This function gets called each time the users changes the current selection on the dialog.
        /// </summary>
        private void MyOpenFileDialogControl_FileNameChanged(System.Windows.Forms.IWin32Window sender, String filePath)
        {


            if (activePreview)
            {
                // The extension check ignores case, so ".UBF" is accepted too. Only .ubf files are
                // previewed.
                if (filePath.ToLower().EndsWith(".ubf"))
                {

                    try
                    {
                        //Obtengo el tipo de maquina
                        string tipoMaquina = ctrl.getTipoDeMaquinaDeUnFormato(filePath, -1);
                        string modeloMaquina = ctrl.getModeloMaquina(filePath, -1);

                        //Libero la imagen anterior
                        if (pbxPreview.Image != null)
                        {
                            pbxPreview.Image.Dispose();
                            pbxPreview.Image = null;
                        }

                        // Only the "HR" type depends on an HR machine being registered; every
                        // other type always goes to the general load below.
                        if (tipoMaquina != null && tipoMaquina.ToUpper().Equals("HR"))
                        { 
                            if (ctrl.GetHayMaquinaHRDadaDeAlta())
                            {
                                //Si es de alta resolución primero probar de obtener la preview del ubf.
                                FileInfo fi = new FileInfo(filePath);

                                //Limpio la imagen de memoria
                                pbxPreview.Image = null;
                                // Repaints the empty box before the load starts, so the previous
                                // format's image is not on screen while the new one is built.
                                pbxPreview.Refresh();
                                progressBar.Value = 0;
                                progressBar.Visible = true;
                                // The progress bar is shown only around this call, which is handed
                                // the bar, and is hidden again once the bitmap is back.
                                pbxPreview.Image = ctrl.getBitmapEvnoriaDelformatoX(filePath, progressBar); //Mostramos la preview cambiada del ubf
                                progressBar.Visible = false;

                                // fi.Length is a long, so this is integer division and is only
                                // converted to double afterwards; the result is always a whole
                                // number of KB, rounded down. 1535 bytes shows "1KB" and 1023
                                // bytes shows "0KB".
                                double fileSize = fi.Length / 1024;
                                lblSizeValue.Text = fileSize + "KB";
                            }
                            else
                            {
                                //Si no es de alta resolución poner una imagen, sin llopar le láiz de carga
                                //Limpio la imagen de memoria
                                pbxPreview.Image = null;
                                pbxPreview.Refresh();
                                progressBar.Value = 0;
                                progressBar.Visible = true;
                                // HR formats without a registered HR machine get a fixed picture
                                // instead of a load, and the size label reads "No preview" instead
                                // of a KB value.
                                pbxPreview.Image = BRIRITOR.Editor.Core.Properties.Resources.NoPreviewHRSeries;
                                progressBar.Visible = false;
                                lblSizeValue.Text = "No preview";
                                
                            }
                        }
                        else
                        {
                            FileInfo fi = new FileInfo(filePath);

                            //Limpio la imagen de memoria
                            pbxPreview.Image = null;
                            pbxPreview.Refresh();
                            progressBar.Value = 0;
                            progressBar.Visible = true;
                            pbxPreview.Image = ctrl.getBitmapEvnoriaDelformatoX(filePath, progressBar); //Mostramos la preview cambiada del ubf
                            progressBar.Visible = false;
                            
                            double fileSize = fi.Length / 1024;
                            lblSizeValue.Text = fileSize + "KB";
                        }


                        if ((tipoMaquina == null) || (tipoMaquina == string.Empty))
                        {
                            // A null or empty machine type is shown as "APLINK".
                            lblMachineValue.Text = "APLINK";
                        }
                        else
                        {
                            lblMachineValue.Text = tipoMaquina.ToString();

                        }



                            // Cases are compared against the upper-cased model, so new keys must
                            // be written in upper case. Both the spaced and unspaced "HRX GS"
                            // spellings map to the same images.
                            if ((modeloMaquina != null)&& (modeloMaquina != null))
                                switch (modeloMaquina.ToString().ToUpper())
                                {
                                    case "MRX72":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.Mrx_V2;
                                         break;
                                    case "LCX17":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.LCX_XAAR;
                                        break;
                                    case "LCX72":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.LCX_SEIKO;
                                        break;
                                    case "MRX140":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.MRX140;
                                        break;
                                    case "MR2 735":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.MR2;
                                        break;
                                    case "MRX 735":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.MRX;
                                        break;
                                    case "MRX 1435":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.MRX_1435;
                                        break;
                                    case "BICOLOR MRX 735":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.mrxBicolor;
                                        break;
                                    case "BICOLOR MRX 72":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.MrxBicolor72;
                                        break;
                                    case "UVX 735":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.UVX;
                                        break;
                                    case "TJX":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.TJX;
                                        break;
                                    case "MULTIHEAD PRINTER":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.Modular_BRIRITOR;
                                        break;
                                    case "MULTIHEAD (X SERIE)":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.Modular_BRIRITOR_SeriesX;
                                        break;
                                    case "HRX GS05":
                                            picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.HRxGS05;
                                        break;
                                    case "HRX GS10":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.HRxGS10;
                                        break;
                                    case "HRXGS05":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.HRxGS05;
                                        break;
                                    case "HRXGS10":
                                        picImagenPrevia.BackgroundImage = BRIRITOR.Editor.Core.Properties.Resources.HRxGS10;
                                        break;
                                    default:
                                        // An unknown model clears the printer picture so a
                                        // previous model's image is not left behind.
                                        picImagenPrevia.BackgroundImage = null;
                                        picImagenPrevia.Refresh();
                                        break;
                                }

                        
                        
                        //Obtengo el la anchura del formato
                        double anchura = ctrl.getTipoDeAnchuraDeUnFormato(filePath, -1);

                        // A width of zero or less is not shown.
                        if (anchura > 0)
                        {
                            lblWidthValue.Text = anchura.ToString() + " mm";
                        }
                        else
                        {
                            lblWidthValue.Text = string.Empty;
                        }
                            
                        FileDlgEnableOkBtn = true;
                        this.Refresh();
                    }
                    
                    catch (Exception exc)
                    {
                        // Any failure while reading the format is logged with the class and method
                        // name, and the preview shows the not-found image instead.
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                            MethodBase.GetCurrentMethod().Name + "\n" + exc.ToString());
                        progressBar.Visible = false;
                        pbxPreview.Image = BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA;
                    }
                }
                else
                { //Si estaba inflado un bitmap lo libero.
                    // The bitmap is disposed before its reference is dropped, so its memory is
                    // released right away instead of waiting for collection.
                    if (pbxPreview.Image != null)
                    {
                        pbxPreview.Image.Dispose();
                    }
                    pbxPreview.Image = null;
                }
            }
        }

        /// <summary>
        /// The dialog will raise this event just before closing.
        /// If you set e.Cancel = true, then the dialog won't close.
        /// </summary>
        private void MyOpenFileDialogControl_ClosingDialog(object sender, CancelEventArgs e)
        {


            //Al zerrar guardo si quiero ver distintas formas de ver el fichero o no
            ctrl.defaultParaAbrirLasVentanas = FileDlgDefaultViewMode;

            //libero el bitmap de memoria si procede
            if (pbxPreview.Image != null)
            {
                // Releases the preview bitmap when the dialog closes.
                pbxPreview.Image.Dispose();
            }
            // The dialog is always allowed to close.
            e.Cancel = false;
        }

        /// <summary>
        /// This function gets called each time the current folder changes
        /// </summary>
        private void MyOpenFileDialogControl_FolderNameChanged(System.Windows.Forms.IWin32Window sender, String filePath)
        {
            // Changing folder clears the preview and all three value labels.
            ClearAll();
        }

        #region private functions
        /// <summary>
        /// Clear all output and file selection
        /// </summary>
        private void ClearAll()
        {
            //Clear the preview
            if (pbxPreview.Image != null)
            {
                pbxPreview.Image.Dispose();
            }
            pbxPreview.Image = null;
            lblSizeValue.Text = string.Empty;
            lblMachineValue.Text = string.Empty;
            lblWidthValue.Text = string.Empty;
        }
        #endregion

        /// <summary>
        /// This event will get raised when the Help button on the title bar is clicked, and the
        /// dialogs ShowHelp property is set to true.
        /// </summary>
        private void MyOpenFileDialogControl_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        private void chkPreview_Click(object sender, EventArgs e)
        {
            // Click fires after the box has toggled, so Checked already holds the new state.
            // Switching off clears everything; switching on shows nothing until the next file is
            // selected.
            activePreview = chkPreview.Checked;
            if (!activePreview)
            { 
                ClearAll();
                progressBar.Value = 0;
            }
        }

    }
}
