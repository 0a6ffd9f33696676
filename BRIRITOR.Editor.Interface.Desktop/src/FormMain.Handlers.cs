/*
 * Handles the main window's printer, print, exit, options, zoom and object-insertion actions for
 * the label editor. Most of the work goes through two shared objects: ctrl, which holds the
 * selected printer in ctrl.machine, and canvas, which holds the head count in cabezales, the head
 * spacing in lstDistancia and the zoom level. PonerNombreImpresora picks the active printer when
 * none is identified and sets the canvas head layout from its type and model.
 * Handle_PrinterSettings rebuilds that layout after the printer is edited. Both print paths save
 * the label first and then open a print dialog chosen by printer type and dongle state. The
 * printer list is always loaded under the product name read from the assembly attributes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using BRIRITOR.Util;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Control;
using System.Drawing;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.Printers_HR;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using System.Xml.Xsl;
using System.Xml.XPath;
using log4net;
using BRIRITOR.Aplink.API;
using System.Configuration;
using BRIRITOR.TJX.Control;
using System.Security.AccessControl;
using System.Security.Permissions;
namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain
    {
        /// <summary>
        /// Makes sure ctrl.machine is set and shown in lblActualPrinter, then sets the canvas head
        /// count and spacing from the machine. A machine with ID above -1 is kept as it is; a null
        /// machine or one with ID -1 is replaced by the first printer stored for this product.
        /// </summary>
        private void PonerNombreImpresora()
        {
            
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            string strNombreProducto = "";
            // The product name comes from the executing assembly's AssemblyProductAttribute, or
            // from the entry assembly's name when that attribute is absent. It is the key passed
            // to Load, so a different product name reads a different printer list.
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes.Length == 0)
            {
                strNombreProducto = Assembly.GetEntryAssembly().GetName().Name;
            }
            else
            {
                strNombreProducto = ((AssemblyProductAttribute)attributes[0]).Product;
            }

            if (ctrl.machine != null)
            {
                if (ctrl.machine.ID > -1)
                {
                    lblActualPrinter.Text = ctrl.machine.PRINTER_NAME + " ( " + ctrl.machine.PRINTER_IP + " )";
                }
                else
                {
                    LecturaEscriturArchivoPrintersXML lecturaEscriturPrinters = new LecturaEscriturArchivoPrintersXML();
                    PrinterList lPrinters = lecturaEscriturPrinters.Load(strNombreProducto);
                    // A null or empty list leaves the ID -1 machine in place and the label text
                    // unchanged.
                    if (lPrinters != null && lPrinters.listPrinters.Count > 0)
                    {
                        ctrl.machine = lPrinters.listPrinters[0];
                        lblActualPrinter.Text = ctrl.machine.PRINTER_NAME + " ( " + ctrl.machine.PRINTER_IP + " )";
                    }
                }
            }
            else
            {
                LecturaEscriturArchivoPrintersXML lecturaEscriturPrinters = new LecturaEscriturArchivoPrintersXML();
                PrinterList lPrinters = lecturaEscriturPrinters.Load(strNombreProducto);
                // A null list and an empty list are handled differently. An empty list leaves
                // ctrl.machine null, so the head setup below is skipped. Only a null list starts
                // the warning and new-printer dialogs.
                if (lPrinters != null)
                {
                    if (lPrinters.listPrinters.Count > 0)
                    {
                        ctrl.machine = lPrinters.listPrinters[0];
                        lblActualPrinter.Text = ctrl.machine.PRINTER_NAME + " ( " + ctrl.machine.PRINTER_IP + " )";
                    }
                }
                else
                {
                    frmMensajeUnicoOk fMensajeWarning = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Advertence_Any_Printer"), 2);
                    fMensajeWarning.ShowDialog();
                    frmNewPrinter fPrinter = new frmNewPrinter(this.ctrl);
                    fPrinter.ShowDialog();

                    // The warning and the same frmNewPrinter instance are shown again until
                    // SalirYGuardar is true, so the user cannot leave this step without saving a
                    // printer. This method does not assign ctrl.machine after the loop.
                    do
                    {
                        if (!fPrinter.SalirYGuardar)
                        {
                            fMensajeWarning.ShowDialog();
                            fPrinter.ShowDialog();
                        }
                    } while (!fPrinter.SalirYGuardar);
                }
            }

            //Cargo las impresoras multicabezal
            if (ctrl.machine != null && ctrl.machine.PMAQUINA != null)
            {
                // A HEADS value of zero or less leaves canvas.cabezales at whatever value it
                // already had.
                if (ctrl.machine.PMAQUINA.HEADS > 0)
                {
                    canvas.cabezales = ctrl.machine.PMAQUINA.HEADS;
                }

                // A null TYPE is written back to the machine as "Aplink", so it takes the aplink
                // branch. The switch lowercases the type, so "TJX" and "tjx" both match.
                if (ctrl.machine.PMAQUINA.TYPE == null)
                    ctrl.machine.PMAQUINA.TYPE = "Aplink";

                switch (ctrl.machine.PMAQUINA.TYPE.ToLower())
                {
                    case "tjx":
                        canvas.lstDistancia.Clear();
                        canvas.lstDistancia.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")));
                        break;
                    case "aplink":
                        // Model names are compared exactly and with case. "MRX 1435" and every
                        // other name except "MULTIHEAD (X Serie)" get 71.8. The multihead name
                        // leaves lstDistancia unchanged.
                        if (ctrl.machine.PMAQUINA.NAME.Equals("MRX 1435"))
                        {
                            canvas.lstDistancia.Clear();
                            canvas.lstDistancia.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));
                        }
                        else if(!ctrl.machine.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
                        {
                            canvas.lstDistancia.Clear();
                            canvas.lstDistancia.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));
                        }
                        break;
                    case "hr":

                        // HR spacing depends on the model: HRX GS05 and HRI1024 get 72, HRX GS10
                        // gets 140, HRI1536 gets 108 and HRICF1 gets 54. Other HR names, and types
                        // that match no case, keep the current list.
                        if (ctrl.machine.PMAQUINA.NAME.Equals("HRX GS05") || ctrl.machine.PMAQUINA.NAME.Equals("HRI1024"))
                        {
                            canvas.lstDistancia.Clear();
                            canvas.lstDistancia.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("72")));
                        }
                        else if (ctrl.machine.PMAQUINA.NAME.Equals("HRX GS10"))
                        {
                            canvas.lstDistancia.Clear();
                            canvas.lstDistancia.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("140")));
                        }
                        else if (ctrl.machine.PMAQUINA.NAME.Equals("HRI1536"))
                        {
                            canvas.lstDistancia.Clear();
                            canvas.lstDistancia.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("108")));
                        }
                        else if (ctrl.machine.PMAQUINA.NAME.Equals("HRICF1"))
                        {
                            canvas.lstDistancia.Clear();
                            canvas.lstDistancia.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("54")));
                        }
                        break;
                }
                // The printer photo is loaded only when the machine has PMAQUINA; a machine
                // without it gets no head setup and no photo.
                CargarFotoImpresora(ctrl.machine.PMAQUINA.NAME);
            }
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

        }

        /// <summary>
        /// Opens frmNewPrinter in edit mode on the current machine; ctrl.machine and its PMAQUINA
        /// must already be set. If the user saves, it may start a new label and then recomputes
        /// canvas width, head spacing, photo and panels. The printer version request at the end
        /// runs whether or not the dialog was saved.
        /// </summary>
        private void Handle_PrinterSettings()
        {
            
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            
            // The type is captured before the dialog so a type change can still be detected when
            // the open format reports no machine type.
            string antiguoTipoObjeto = ctrl.machine.PMAQUINA.TYPE;

            frmNewPrinter printSettings = new frmNewPrinter(ctrl, ctrl.machine, true);
            printSettings.ShowDialog();

            if (printSettings.SalirYGuardar)
            {
                // When the format reports a type, it is compared with the new type without case. A
                // mismatch on a canvas that has objects shows btnTIJFormatos and discards the
                // label through Handle_NewLabel. With no reported type, any change of type does
                // the same, even on an empty canvas.
                var tipoDeMaquinaDelFormato = ctrl.getTipoDeMaquinaDeUnFormato(strRutaFormato,-1);
                if (tipoDeMaquinaDelFormato != string.Empty)
                {

                    if (!(tipoDeMaquinaDelFormato.ToUpper().Equals(ctrl.machine.PMAQUINA.TYPE.ToUpper())) && ctrl.getColeccionDeObjetos().getObjectCollection().Count > 0)
                    {
                        btnTIJFormatos.Visible = true;
                        Handle_NewLabel();

                    }
                }else
                {
                    if (antiguoTipoObjeto != ctrl.machine.PMAQUINA.TYPE)
                    {
                        btnTIJFormatos.Visible = true;
                        Handle_NewLabel();
                    }
                }

                // PMAQUINA.WIDTH is a string. It is converted the same culture-aware way and
                // stored in ctrl.canvasWidth before CargarSizeSegunMaquina runs.
                ctrl.canvasWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                CargarSizeSegunMaquina();

                // The list is rebuilt below only for machines with more than one head. A
                // single-head machine ends with an empty list here, whereas PonerNombreImpresora
                // gives it one entry.
                canvas.lstDistancia.Clear();

                //si es modal, entonces hay varias machine. En este cabezales tiene que ser la
                //cantidad de machines y los cabezales de cada una a uno.
                if (ctrl.machine.IsModalPrinter)
                {
                    // HEADS is overwritten with the number of modal printers, so three modal
                    // printers give HEADS 3 and three canvas heads.
                    ctrl.machine.PMAQUINA.HEADS = ctrl.machine.modalsPrinters.Count;
                    canvas.cabezales = ctrl.machine.PMAQUINA.HEADS;
                }

                if (ctrl.machine.PMAQUINA.HEADS > 1)
                {
                    // One entry is added per head. The loop checks canvas.isModalPrinter, not
                    // ctrl.machine.IsModalPrinter. On the modal path modalsPrinters must hold at
                    // least HEADS entries. A head whose alturaMM is 0 gets 71.8, so heights [0,
                    // 50] give [71.8, 50].
                    for (int i = 0; i < ctrl.machine.PMAQUINA.HEADS; i++)
                    {
                        if (canvas.isModalPrinter && ctrl.machine.modalsPrinters.Count > 0)
                        {
                            if (ctrl.machine.modalsPrinters.Count > 0 && ctrl.machine.modalsPrinters[i].alturaMM == 0)
                            {
                                canvas.lstDistancia.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));
                            }
                            else
                            {
                                canvas.lstDistancia.Add(ctrl.machine.modalsPrinters[i].alturaMM);
                            }
                        }
                        else
                        {
                            // On the non-modal path only a two-head Aplink adds anything, giving
                            // [71.8, 71.8]. Other types with more than one head end with an empty
                            // list.
                            if (ctrl.machine.PMAQUINA.HEADS == 2 && (ctrl.machine.PMAQUINA.TYPE.ToUpper() == "APLINK"))
                            {
                                canvas.lstDistancia.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));                                
                            }
                        }
                    }                    
                }

                String printerName = ctrl.machine.PMAQUINA.NAME;

                CargarFotoImpresora(printerName);

                ComprobarCabezales();
                refrescarArbolObjetos();
                EsconderBotones();
                verPuertaDeEnlacePredeterminada();
                if (canvas.verPanelParametrosImpresora)
                {
                    // Tab captions carry eight spaces of padding. Stripping them and adding ".ubf"
                    // when absent gives the file name, e.g. "        Label1" becomes
                    // "C:/BRIRITOR/FORMAT/Label1.ubf".
                    var tit = tabsCanvas.SelectedTab.Text.Replace("        ","");
                    // The suffix check ignores case, so a tab titled "Label1.UBF" does not get a
                    // second extension.
                    if (!tit.ToLower().Contains(".ubf"))
                        tit += ".ubf";

                    tit = Path.Combine("C:/BRIRITOR/FORMAT/", tit);
                    verParametrosFormato(tit);
                }
                else
                    noVerParametrosFormato(false);


            }

            
            // Clears the connection tag and shows "V-?" before asking the printer for its version
            // again, so stale version data is not shown while the answer is pending.
            picMaquinaConectada.Tag = null;
            lblVersionDeLaMaquina.Text = "V-?";
            preguntarVersionDeImpresora();

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Basic print: it skips the connection check and dongle logic of Handle_FilePrint. Nothing
        /// happens when ctrl is null, the canvas has no objects, the save fails, or PRINTER_TYPE is
        /// not Aplink, TJX or HR.
        /// </summary>
        private void mnuFilePrintBasic_Click(object sender, EventArgs e)
        {

            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            bool existsLabel = false;

            if (ctrl != null)
            {
                if (ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0)
                    existsLabel = false;
                else
                    existsLabel = true;
            }

            if (existsLabel)
            {

                // The save result gates every dialog below, so a failed save opens no print
                // window.
                bool savedOk = Handle_SaveLabel(false,false);

                string strNombreProducto = "";
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    strNombreProducto = Assembly.GetEntryAssembly().GetName().Name;
                }
                else
                {
                    strNombreProducto = ((AssemblyProductAttribute)attributes[0]).Product;
                }

                LecturaEscriturArchivoPrintersXML lecturaEscriturPrinters = new LecturaEscriturArchivoPrintersXML();
                // The loaded printer list goes to the Aplink and TJX dialogs; the HR dialog gets
                // only the format name.
                PrinterList lPrinters = lecturaEscriturPrinters.Load(strNombreProducto);

                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink && (savedOk && existsLabel))
                {
                    #region "para imprimir a jpg el objeto del texto fijo"
                    foreach (LabelObject o in ctrl.getColeccionDeObjetos())
                    {
                        if (o.CanvasObject is TextLiteralAplink)
                        {
                            if (((TextLiteralAplink)o.CanvasObject).Multilinea)
                            {
                                Graphics g = this.CreateGraphics();
                                g.Dispose();
                                Bitmap mimap = canvas.getBmpDelCanvas(((TextLiteralAplink)o.CanvasObject).intIdOrden);
                                if (mimap != null)
                                {
                                    Size mSize = new Size(Convert.ToInt32(mimap.Width * 102.25 / 180.0), Convert.ToInt32(mimap.Height * 102.25 / 180.0));
                                    Bitmap mPreview = new Bitmap(mimap, mSize);
                                    if (mPreview != null)
                                    {
                                        MemoryStream ms = new MemoryStream();
                                        mPreview.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                                        string dataImage = Convert.ToBase64String(ms.ToArray());
                                    }
                                    mPreview.Dispose();
                                }
                            }
                        }                        
                    }
                    #endregion
                   
                    // The dialog gets the format's path under C:\BRIRITOR\FORMAT, the canvas
                    // format and the saved-configuration setting rather than the objects
                    // themselves.
                    frmPrint printLabel = new frmPrint(ctrl, lPrinters, Path.Combine("C:\\BRIRITOR\\FORMAT", strNombreFormato), canvas.formatoDelCanvas, canvas.guardarConfiguraciondelFormato);                    
                    printLabel.ShowDialog();
                }
                else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX && (savedOk && existsLabel))
                {
                   
                    frmPrintTJX printLabelTJX = new frmPrintTJX(ctrl, lPrinters, Path.Combine("C:\\BRIRITOR\\FORMAT", strNombreFormato), canvas.formatoDelCanvas, canvas.guardarConfiguraciondelFormato);
                    printLabelTJX.ShowDialog();

                }
                else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR && (savedOk && existsLabel))
                {                    
                    frmPrintHRLite printLabelHR = new frmPrintHRLite(ctrl, strNombreFormato);
                    printLabelHR.ShowDialog();
                }
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

        }

        /// <summary>
        /// Main print path, in order. Multiline fixed texts are first embedded as images. Before a
        /// TJX print the TJX fonts are cleared. Then, if the canvas has objects and
        /// MirarSiEsUnaConexion returns true, the label is saved and a dialog is opened according
        /// to printer type and the dongle flags. The FIN log line is written only when the canvas
        /// has objects and no early return was taken.
        /// </summary>
        private void Handle_FilePrint()
        {
            
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            bool existsLabel;

            #region "para imprimir a jpg el objeto del texto fijo"
            if (ctrl != null && ctrl.getColeccionDeObjetos()!=null)
            {
                LabelObjectCollection LabelCollection = ctrl.getColeccionDeObjetos();
                // Embedding is skipped when EnviarComoImagenNopreguntarMas is set, for TJX
                // printers, and for any model whose name contains "MULTIHEAD" without regard to
                // case, such as "MULTIHEAD (X Serie)".
                if (!EnviarComoImagenNopreguntarMas && ctrl.machine.PRINTER_TYPE!=ctrlPrincipal.MachineTypes.TJX && !ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MULTIHEAD"))
                {
                    foreach (LabelObject o in LabelCollection)
                    {
                        if (o.CanvasObject is TextLiteralAplink)
                        {
                            if (((TextLiteralAplink)o.CanvasObject).Multilinea)
                            {
                                Graphics g = this.CreateGraphics();
                                g.Dispose();
                                Bitmap mimap = canvas.getBmpDelCanvas(((TextLiteralAplink)o.CanvasObject).intIdOrden);

                                if (mimap != null)
                                {
                                    // The canvas bitmap for the object's intIdOrden is written as
                                    // BMP into memory, and its Base64 text is stored in
                                    // Imagen_Multilinea before Handle_SaveLabel runs below. A null
                                    // bitmap leaves the earlier value in place.
                                    MemoryStream ms = new MemoryStream();
                                    mimap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                                    string dataImage = Convert.ToBase64String(ms.ToArray());
                                    ((TextLiteralAplink)o.CanvasObject).Imagen_Multilinea = dataImage;
                                }
                            }
                        }                 
                    }
                }                
            }
            #endregion


            existsLabel = false;

            // Before a TJX print, every file in the user's "BRIRITOR Designer\TJX\Fonts" folder is
            // deleted. A failure is only logged and printing continues.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
            {
                try
                {
                    String strRutaLocal = Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile).ToString();
                    strRutaLocal = Path.Combine(strRutaLocal,"BRIRITOR Designer", "TJX", "Fonts");

                    if (Directory.Exists(strRutaLocal))
                    {
                        var fileEntries = Directory.GetFiles(strRutaLocal);
                        foreach (var item in fileEntries)
                        {
                            File.Delete(item);
                        }
                    }
                }catch(Exception ex) 
                {
                    Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }


            if (ctrl != null)
            {
                // existsLabel becomes true only when the object collection has at least one entry.
                if (ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0)
                    existsLabel = false;
                else
                    existsLabel = true;
            }

            if (existsLabel)
            {
                // When MirarSiEsUnaConexion returns false, nothing is saved or printed.
                if (MirarSiEsUnaConexion())
                {
                    // The label is saved first because the print dialogs receive the format name,
                    // or its path under C:\BRIRITOR\FORMAT, rather than the canvas objects.
                    bool savedOk = Handle_SaveLabel(false,false);

                    string strNombreProducto = "";
                    object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                    if (attributes.Length == 0)
                    {
                        strNombreProducto = Assembly.GetEntryAssembly().GetName().Name;
                    }
                    else
                    {
                        strNombreProducto = ((AssemblyProductAttribute)attributes[0]).Product;
                    }

                    LecturaEscriturArchivoPrintersXML lecturaEscriturPrinters = new LecturaEscriturArchivoPrintersXML();
                    PrinterList lPrinters = lecturaEscriturPrinters.Load(strNombreProducto);

                    if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
                    {
                        // With DongleNotFound true, non-HR printers get the basic TJX or Aplink
                        // dialog. With it false, they get the format dialogs below. A failed save
                        // opens neither.
                        if (savedOk && DongleNotFound && existsLabel)
                        {
                            if(ctrl.machine.PRINTER_TYPE.ToString().Equals("TJX"))
                            {
                                frmPrintTJX printLabelTJX = new frmPrintTJX(ctrl, lPrinters, Path.Combine("C:\\BRIRITOR\\FORMAT", strNombreFormato), canvas.formatoDelCanvas, canvas.guardarConfiguraciondelFormato);
                                printLabelTJX.ShowDialog();

                            }
                            else{

                                //Si falta el dongle, sólo sirve para Aplink y además, no saca plantilla de impresión
                                frmPrint printLabel = new frmPrint(ctrl, lPrinters, Path.Combine("C:\\BRIRITOR\\FORMAT", strNombreFormato), canvas.formatoDelCanvas, canvas.guardarConfiguraciondelFormato);
                                printLabel.ShowDialog();
                                // After the dialog closes, the stored fixed-texts-as-images
                                // setting is set back to "NO" and the flag is cleared, so the
                                // forcing lasts for one print only.
                                if (forzarPasarFijosComoImagen)
                                {
                                    configuracion.setFijosComoImagenesGuardada("NO");
                                    forzarPasarFijosComoImagen = false;
                                }
                            }
                        }
                        else if (savedOk && !DongleNotFound && existsLabel)
                        {
                            // A canvas format of "tjx" or "tij", in any case, uses
                            // frmPrintFormatTIJ. First the TJX folder under the configuration
                            // directory is deleted recursively. A failed delete is only logged and
                            // the dialog still opens.
                            if (canvas.formatoDelCanvas.ToLower().Equals("tjx") || canvas.formatoDelCanvas.ToLower().Equals("tij"))
                            {

                                try
                                {
                                    String ruta = Path.Combine(getDirectorioDeConfiguracion(), "TJX");
                                    if (Directory.Exists(ruta))
                                    {
                                        Directory.Delete(ruta, true);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                                }
                                frmPrintFormatTIJ mPrint = new frmPrintFormatTIJ(ctrl, strNombreFormato, canvas.formatoDelCanvas);
                                mPrint.ShowDialog();
                                // Returning here skips the FIN log line below.
                                return;
                            }
                            else
                            {
                                try
                                {

                                    // The dialog is brought to front and kept off the taskbar
                                    // before being shown modally. If it throws, the error is
                                    // logged and the forced-image reset below it is skipped.
                                    frmPrintFormat mPrint = new frmPrintFormat(ctrl, strNombreFormato, canvas.formatoDelCanvas, canvas.guardarConfiguraciondelFormato);
                                    mPrint.BringToFront();
                                    mPrint.ShowInTaskbar = false;
                                    mPrint.ShowDialog();
                                    if (forzarPasarFijosComoImagen)
                                    {
                                        configuracion.setFijosComoImagenesGuardada("NO");
                                        forzarPasarFijosComoImagen = false;
                                    }
                                    return;
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());

                                }
                            }

                        }
                    }
                    else
                    {
                        // For HR the save result is not checked. getNoDongle picks the lite dialog
                        // when true and the full HR dialog otherwise.
                        if (ctrl.getNoDongle())
                        {
                            frmPrintHRLite printLabelHRLite = new frmPrintHRLite(ctrl, strNombreFormato);
                            printLabelHRLite.ShowDialog();
                        }
                        else
                        {
                            frmPrintHR printLabelHR = new frmPrintHR(ctrl, strNombreFormato);
                            printLabelHR.ShowDialog();
                        }
                    }
                }

                Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);
            }


        }

        /// <summary>
        /// With unsaved changes (bolTeCanvis), asks whether to save. Yes saves the format with the
        /// current size, format, settings and machine, then exits the application. No disposes the
        /// form without saving. With no pending changes the application exits directly, and any
        /// exception is logged.
        /// </summary>
        private void Handle_Exit()
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            if (bolTeCanvis)
            {
                frmMensajePreguntaSioNo fMensaje = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_Save_Format"));
                fMensaje.ShowDialog();

                if (fMensaje.RespuestaAfirmativa)
                {
                    ctrl.GuardarUbf(strNombreFormato, Canvas_ancho, Canvas_alto, canvas.formatoDelCanvas, canvas.guardarConfiguraciondelFormato, ctrl.machine,true,false); //Guardar Objetos Canvas
                    // The form's flag and the canvas's flag are both cleared after the save, so
                    // neither still reports pending changes once Application.Exit runs.
                    bolTeCanvis = false;
                    canvas.bolTeCanvis = false;
                    Application.Exit();
                }
                else
                    this.Dispose();
            }
            else
            {
                try
                {
                    Application.Exit();
                }
                catch (Exception ex)
                {
                    Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                }
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

        }

        private void Handle_Options()
        {

            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            // For a "laser" machine the options dialog is shown but its result is ignored. For
            // every other type, saved options are applied to the canvas and written to disk.
            if (ctrl.machine.PMAQUINA.TYPE.ToLower().Equals("laser"))
            {
                frmConfiguracionesGenerales opcionesGeneralesDialog = new frmConfiguracionesGenerales(ctrl, configuracion);
                opcionesGeneralesDialog.ShowDialog();
            }
            else
            {
                frmConfiguracionesGenerales opcionesGenerales = new frmConfiguracionesGenerales(ctrl, configuracion);
                opcionesGenerales.ShowDialog();
                if (opcionesGenerales.SalirYGuardar)
                {
                    string strNombreProducto = "";
                    object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                    if (attributes.Length == 0)
                    {
                        strNombreProducto = Assembly.GetEntryAssembly().GetName().Name;
                    }
                    else
                    {
                        strNombreProducto = ((AssemblyProductAttribute)attributes[0]).Product;
                    }

                    String sPath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
                    if (Environment.OSVersion.Version.Major >= 6)
                    {
                        sPath = Directory.GetParent(sPath).ToString();
                    }
                    sPath = sPath + "\\" + strNombreProducto.ToString();
                    Log.Info("Directorio de configuración: " + sPath);

                    // Grid, mouse guide, grid size and click mode go to the live canvas here; the
                    // canvas.Refresh call below redraws it with them.
                    canvas.ShowGrid = opcionesGenerales.pverGrid;
                    canvas.ShowMouseTrack = opcionesGenerales.pcursorGuide;
                    canvas.GridSize = opcionesGenerales.pgridSize;                        
                    canvas.ClickMode = opcionesGenerales.pSeleccionarPrimeroPosicion;

                    LecturaEscrituraFicheroConfiguacionVersionEscritorio lecturaEscritura = new LecturaEscrituraFicheroConfiguacionVersionEscritorio(sPath);
                    // Configuration.xml is deleted and recreated from the dialog's values plus
                    // strIdioma and ctrl.machine.ID, so every option in the file is rewritten on
                    // each save, not only the changed ones.
                    lecturaEscritura.deleteFileConfiguracion(sPath + "\\Configuration.xml");
                    lecturaEscritura.crearArchivoConfiguracion(strIdioma, opcionesGenerales.pfuente, opcionesGenerales.pfontSize, opcionesGenerales.pNegrita, opcionesGenerales.pCursiva,
                        opcionesGenerales.pSubrallado, opcionesGenerales.pverGrid.ToString(), opcionesGenerales.pcursorGuide.ToString(), opcionesGenerales.pSeleccionarPrimeroPosicion.ToString(), opcionesGenerales.pgridSize.ToString(), 
                        opcionesGenerales.pProcesadoDeImagenes.ToString(), ctrl.machine.ID.ToString(), opcionesGenerales.pRecolocarObjetos, opcionesGenerales.protation, opcionesGenerales.panchor,
                        opcionesGenerales.pprintable, opcionesGenerales.pcolorString, opcionesGenerales.pEditImageAlImportar, opcionesGenerales.pParametrosDeImpresora, opcionesGenerales.pFijosComoImagen,
                        opcionesGenerales.pEncoding, opcionesGenerales.pRespectOriginPrinter, opcionesGenerales.pPreviewOpeningFormat, opcionesGenerales.pRepository);

                    canvas.Refresh();

                    VisualizacionOpcionesRepositorio();

                }
            }

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

        }

        /// <summary>
        /// Zoom action requested from Handle_Zoom.
        /// </summary>
        enum ZoomType
        {
            In,
            Out,
            Reset
        }

        /// <summary>
        /// Zoom moves in steps of 25. In adds 25 only while ZoomPct is below 200, and Out subtracts
        /// 25 only while it is above 50, so from 100 the range is 50 to 200. Reset sets 100. The
        /// label is updated and IniciarScrollBars runs after every case.
        /// </summary>
        private void Handle_Zoom(ZoomType type)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            switch (type)
            {
                case ZoomType.In:
                    if (canvas.ZoomPct < 200)
                        canvas.ZoomPct = canvas.ZoomPct + 25;


                    lblZoom.Text = "Zoom " + canvas.ZoomPct + " %";
                    break;

                case ZoomType.Out:
                    if (canvas.ZoomPct > 50)
                        canvas.ZoomPct = canvas.ZoomPct - 25;

                    lblZoom.Text = "Zoom " + canvas.ZoomPct + " %";
                    break;

                case ZoomType.Reset:
                    canvas.ZoomPct = 100;
                    lblZoom.Text = "Zoom " + canvas.ZoomPct + " %";
                    break;
            }
            IniciarScrollBars();
            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

        }

        /// <summary>
        /// Creates a barcode at the given point with UccEan128 as its starting symbology and passes
        /// it to EnviarAPropieadadesBarcodes; this method does not add it to the collection itself.
        /// </summary>
        private void Handle_AddBarcode(int X, int Y)
        {

            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            BarcodeFormulaAplink myfmbarcod = new BarcodeFormulaAplink();
            myfmbarcod.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128;
            myfmbarcod.PositionX = X;
            myfmbarcod.PositionY = Y;
            EnviarAPropieadadesBarcodes(myfmbarcod);

            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

        }

        /// <summary>
        /// The object from ctrl.CrearObjetoFixedText is replaced by a new TextLiteralAplink for HR,
        /// APLINK and TJX, and all three branches do the same thing. For any other type the created
        /// object is neither positioned nor passed on.
        /// </summary>
        private void Handle_AddTextFixed(int x, int y)
        {
            Log.Debug("INI: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

            TextObject text_obj = ctrl.CrearObjetoFixedText();
            switch (ctrl.machine.PMAQUINA.TYPE.ToUpper())
            {

                case "HR":
                    text_obj = new TextLiteralAplink();
                    text_obj.PositionX = x;
                    text_obj.PositionY = y;
                    EnviarAPropiedadesTextAplink((TextLiteralAplink)text_obj);
                    break;
                case "APLINK":
                    text_obj = new TextLiteralAplink();
                    text_obj.PositionX = x;
                    text_obj.PositionY = y;
                    EnviarAPropiedadesTextAplink((TextLiteralAplink)text_obj);
                    break;
                case "TJX":
                    text_obj = new TextLiteralAplink();
                    text_obj.PositionX = x;
                    text_obj.PositionY = y;
                    EnviarAPropiedadesTextAplink((TextLiteralAplink)text_obj);
                    break;
            }


            Log.Debug("FIN: " + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name);

        }
        
    }
}
