using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using System.Reflection;
using System.Collections;
using System.Timers;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using BRIRITOR.Editor.Domain;
using System.Threading;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using BRIRITOR.Aplink.API;
using Rebex.Net;
using System.Net.NetworkInformation;
using System.Net;
using System.Drawing.Drawing2D;
using System.Management;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Aplink.API.Commands;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using aplink = BRIRITOR.Aplink.API;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;
    //CLASE QUE CONTIENE EL FUNCIONAMIENTO DEDICADO DEL FORMULARIO...
    public partial class frmPrintFormat : Form
    {
        /// <summary>
        /// Returns true once every ticked printer has been handled. It returns false when nothing
        /// is ticked, when a printer pass throws, when a per-head print reply fails, or when the
        /// loading phase throws. enviado starts false, is changed along the way by the format
        /// uploads and by ConvertirYENviarFichero, and is set true on the success return. The work
        /// runs synchronously on the calling thread, so labels and bars are repainted by explicit
        /// Refresh and Update calls rather than on their own.
        /// </summary>
        private bool aceptarFormularioFormatosAplink(out bool enviado)
        {
            enviado = false;
            // Set after the first format that ContieneObjetosSoportadosPorUltimasVersiones flags.
            // The notice about objects only for the latest versions is therefore shown at most
            // once per call, however many formats would trigger it.
            bool bTextObjectsNotSupportedByLastVersions = false;
            // Holds the reply of the last all-heads print command. It is declared for the whole
            // call, so when a later printer takes the per-head print path, the final success check
            // still sees the reply left by an earlier printer.
            ImprAnswer answer = null;
            ctrl.getMaquinaNuevaV2();
            // Rebuilt from the grid on each call. Column 0 must hold a bool, because it is cast
            // directly. Column 1 holds the file name, which is later joined to C:/BRIRITOR/FORMAT.
            // The list keeps grid order, and that order drives every loading, upload and print
            // loop below.
            formatosSeleccionados = new List<string>();
            for (int i = 0; i < dgFormats.Rows.Count; i++)
            {
                if ((bool)dgFormats.Rows[i].Cells[0].Value)
                {
                    formatosSeleccionados.Add(dgFormats.Rows[i].Cells[1].Value.ToString());
                }
            }
            bool cancelar = false;
            // The info window is created here but shown only for 20 or more formats; with 19 it
            // stays hidden. CambiarTexto still updates it during both loading passes, and it is
            // still closed afterwards.
            frmMensajeUnicoOk frmMsj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Print_Loading_formats"), 2, false, false, "", 0, "");
            frmMsj.StartPosition = FormStartPosition.CenterScreen;
            if (formatosSeleccionados.Count > 19)
            {
                frmMsj.Show();
            }
            // With no format ticked the method returns before the try block, so the progress bar
            // and the printers are not touched. The info window was not shown in this case,
            // because the count test above failed for zero.
            if (formatosSeleccionados.Count == 0)
            {
                frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_TIJ_No_Selected_Formats"), 3, true, false, "", 0, "");
                frmMsj2.ShowDialog();
                return false;
            }
            // Raises the window by half its own height. A window 200 pixels high moves up 100
            // pixels from where it stood.
            frmMsj.Location = new Point(frmMsj.Location.X, frmMsj.Location.Y - (frmMsj.Height / 2));
            frmMsj.Refresh();
            // Everything from here to the end runs inside one try. Exceptions from the set-up and
            // the two loading passes land in the final catch, which shows the FTP error text. Each
            // printer pass has its own try inside, so failures there return false from within the
            // loop instead.
            try
            {
                // Collects the names of files, fonts and images that failed to upload. It is
                // created once per call and never cleared, so the list shown after each printer
                // also repeats the entries from printers handled before it.
                ArrayList filesErrorTypeLetterZoom = new ArrayList();
                prgBar.Visible = true;
                prgBar.Value = 0;
                prgBar.Refresh();
                List<Printer> printers = new List<Printer>();
                // Ticked grid rows are matched to ctrl's printer list by the key name + "_" + IP,
                // built from columns 1 and 2. A printer named Line1 at an IP written as x gives
                // the key "Line1_x". The same key is built below from PRINTER_NAME and PRINTER_IP,
                // so both texts must match the grid exactly.
                PrinterList PrinterListAplink = ctrl.DevolverImpresoras();
                List<string> printersSelectedInPrint = new List<string>();
                for (int i = 0; i < dgPrinters.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgPrinters.Rows[i].Cells[0].Value) == true)
                    {
                        printersSelectedInPrint.Add(dgPrinters.Rows[i].Cells[1].Value.ToString() + "_" + dgPrinters.Rows[i].Cells[2].Value.ToString());
                    }
                }
                // No ticked printer ends the call with false before any format file is loaded.
                if (printersSelectedInPrint.Count == 0)
                {
                    frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_TIJ_No_Selected_Printers"), 3, true, false, "", 0, "");
                    frmMsj2.ShowDialog();
                    return false;
                }
                // For each selected key the first matching entry in PrinterListAplink.listPrinters
                // is taken, and the inner loop stops there. A ticked row with no match is dropped
                // without notice. printers keeps the order of the grid rows, not the order of
                // ctrl's list.
                for (int i = 0; i < printersSelectedInPrint.Count; i++)
                {
                    for (int j = 0; j < PrinterListAplink.listPrinters.Count; j++)
                    {
                        if ((PrinterListAplink.listPrinters[j].PRINTER_NAME + "_" + PrinterListAplink.listPrinters[j].PRINTER_IP).Equals(printersSelectedInPrint[i]))
                        {
                            printers.Add(PrinterListAplink.listPrinters[j]);
                            break;
                        }
                    }

                }
                // fonts holds each font file name once across all selected formats. If two formats
                // both use a font whose files are a.ttf and b.ttf, those two names are added once.
                // Every printer pass then works from this shared list.
                List<string> fonts = new List<string>();
                for (int i = 0; i < formatosSeleccionados.Count; i++)
                {
                    frmMsj.CambiarTexto(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Print_Loading_formats") + " " + formatosSeleccionados[i].ToString(), 2);
                    double Largo;
                    double Alto;
                    string nombreFicheroUbf = Path.Combine("C:/BRIRITOR/FORMAT", formatosSeleccionados[i].ToString());
                    // First pass: each format is loaded only to read its objects for the font list
                    // and the version notice.
                    List<BaseObject> lisTemp = ctrl.CargarUbf(nombreFicheroUbf, out Largo, out Alto, ctrlPrincipal.MachineTypes.Aplink);

                    //aqui comprobaremos si algun objeto no es soportado por las ultimas versiones.
                    if (!bTextObjectsNotSupportedByLastVersions)
                    {
                        // ContieneObjetosSoportadosPorUltimasVersiones is checked for each format
                        // until it first returns true. After the notice is shown, the flag stops
                        // the check for the remaining formats.
                        if (ctrl.ContieneObjetosSoportadosPorUltimasVersiones(lisTemp))
                        {
                            frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Message_Only_for_lastest_versions"), 2, true, false, "", 0, "");
                            frmMsj2.ShowDialog();
                            bTextObjectsNotSupportedByLastVersions = true;
                        }
                    }
                    // A null object list adds no fonts, and null entries inside a list are
                    // skipped.
                    if (lisTemp != null)
                    {
                        foreach (BaseObject temp in lisTemp)
                        {
                            if (temp != null)
                            {
                                //si es un texto de la colección rellenamos la lista de fuentes a usar....
                                if ((temp != null) && (temp is TextObject))
                                {
                                    // getFontFileNames turns a text object's font into one or more
                                    // file names, and each name not yet in fonts is appended.
                                    // Later these names are joined to C:\Windows\Fonts and to the
                                    // printer's font folder, so they are treated as bare file
                                    // names.
                                    string[] aFontFileNames = getFontFileNames(((TextObject)temp).fuente);
                                    foreach (string sFontFileName in aFontFileNames)
                                    {
                                        if (!fonts.Contains(sFontFileName))
                                            fonts.Add(sFontFileName);
                                    }
                                }
                            }
                        }
                    }

                }


                // images keeps each image path once, in first-seen order. dicImagePointer_object
                // maps a path to the first object that referenced it. Later owners of the same
                // path are ignored, so the colour test during upload uses the first object's
                // Color. For example, if two logos share one file and the first is black and the
                // second red, the file is uploaded unchanged.
                List<string> images = new List<string>();

                Dictionary<string, BaseObject> dicImagePointer_object = new Dictionary<string, BaseObject>();

                // Second pass: every selected format is loaded again from disk, so each format is
                // read twice before any upload. The info window shows these texts while the images
                // are gathered.
                for (int i = 0; i < formatosSeleccionados.Count; i++)
                {
                    frmMsj.CambiarTexto(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Picture_Loader_Algorithm") + " " + formatosSeleccionados[i].ToString(), 2);
                    double Largo;
                    double Alto;
                    string nombreFicheroUbf = Path.Combine("C:/BRIRITOR/FORMAT", formatosSeleccionados[i].ToString());
                    List<BaseObject> lisTemp = ctrl.CargarUbf(nombreFicheroUbf, out Largo, out Alto, ctrlPrincipal.MachineTypes.Aplink);
                    if (lisTemp != null)
                    {
                        foreach (BaseObject temp in lisTemp)
                        {
                            if (temp != null)
                            {
                                // ImageAplink objects are split into pictograms, looked up by name
                                // as a .bmp in C:/BRIRITOR/IMAGES, and plain images that use their
                                // own Path.
                                if (temp is ImageObject || temp is TextLiteralAplink)
                                {
                                    // Both ImageAplink branches end with continue, so an
                                    // ImageAplink never reaches the TextObject test below. Other
                                    // image objects fall through to the final else, which collects
                                    // their Path in the same way.
                                    if (temp is ImageAplink)
                                    {
                                        if (((ImageAplink)temp).bolPictograma)
                                        {
                                            // Every "t" and every "d" in the name is removed, not
                                            // only a trailing one. Worked: "arrowt" is looked up
                                            // as C:/BRIRITOR/IMAGES/arrow.bmp, and "dot5t" becomes
                                            // "o5". The t and d letters match the t.bmp and d.bmp
                                            // files sent for GIF pictograms further down.
                                            string name = temp.Name.Replace("t", "");
                                            name = name.Replace("d", "");
                                            string pathPictograma = Path.Combine("C:/BRIRITOR/IMAGES/", name + ".bmp");
                                            // getImagenesFileNames returns a list of file paths
                                            // for the object and the looked-up path. Each returned
                                            // path is added to images once, and it is mapped to
                                            // this object unless it is already mapped.
                                            ArrayList aFileRoutes = getImagenesFileNames(((ImageObject)temp), pathPictograma);
                                            foreach (string s in aFileRoutes)
                                            {
                                                if (!images.Contains(s))
                                                    images.Add(s);
                                                if (!dicImagePointer_object.ContainsKey(s))
                                                    dicImagePointer_object.Add(s, temp);
                                            }
                                            continue;
                                        }
                                        else
                                        {
                                            ArrayList aFileRoutes = getImagenesFileNames(((ImageObject)temp), ((ImageObject)temp).Path);
                                            foreach (string s in aFileRoutes)
                                            {
                                                if (!images.Contains(s))
                                                    images.Add(s);
                                                if (!dicImagePointer_object.ContainsKey(s))
                                                    dicImagePointer_object.Add(s, temp);
                                            }
                                            continue;
                                        }
                                    }
                                    // A text object here takes one of three ways. A fixed-image
                                    // text adds its stored path as it is. A TextVariableAplink
                                    // adds nothing. A multiline text with a non-empty
                                    // enviarComoImagenFijaPath adds that path, and first renders
                                    // it again from Imagen_Multilinea when that is set.
                                    // Single-line literal text that is not a fixed image adds
                                    // nothing.
                                    if (temp is TextObject)
                                    {
                                        if (((TextObject)temp).enviarComoImagenFija)
                                        {
                                            string s = ((TextLiteralAplink)temp).enviarComoImagenFijaPath;
                                            if (!images.Contains(s))
                                                images.Add(s);
                                            if (!dicImagePointer_object.ContainsKey(s))
                                                dicImagePointer_object.Add(s, temp);
                                        }
                                        else if (temp is TextVariableAplink)
                                            continue;
                                        else if (((TextObject)temp).Multilinea && ((TextLiteralAplink)temp).enviarComoImagenFijaPath != null && ((TextLiteralAplink)temp).enviarComoImagenFijaPath != string.Empty)
                                        {
                                            string s = ((TextLiteralAplink)temp).enviarComoImagenFijaPath;
                                            // Without a stored base64 image, the existing file at
                                            // s is added unchanged. With one, the image is
                                            // decoded, scaled, converted and written over the path
                                            // before the path is added.
                                            if (((TextObject)temp).Imagen_Multilinea != null && ((TextObject)temp).Imagen_Multilinea != string.Empty)
                                            {
                                                Bitmap imgOriginal = ctrl.Base64ABitmap(((TextObject)temp).Imagen_Multilinea);
                                                // Both sides are scaled by 180 / 102.25 and rounded
                                                // by Convert.ToInt16. Worked: a 409 by 100 pixel
                                                // image gives 409 * 180 / 102.25 = 720 and 100 * 180
                                                // / 102.25 = 176.04, so the result is 720 by 176. A
                                                // side above about 18,613 pixels exceeds Int16 and
                                                // throws OverflowException, which ends in the final
                                                // catch.
                                                int ancho = Convert.ToInt16((imgOriginal.Width * 180) / 102.25);
                                                int altura = Convert.ToInt16((imgOriginal.Height * 180) / 102.25);
                                                // new Bitmap(image, width, height) draws the decoded
                                                // image stretched to the new size. The result
                                                // replaces the reference after ConvertBitmap with
                                                // ConversionAlgorithm.None.
                                                Bitmap imagenNueva1DPI = new Bitmap(imgOriginal, ancho, altura);
                                                imagenNueva1DPI = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap(imagenNueva1DPI, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None);
                                                // When enviarComoImagenFijaPath names a folder, for
                                                // example one ending in a slash, GetFileName returns
                                                // an empty string, so a file name built from the
                                                // current time is appended. The pattern
                                                // ddMMyyhhmmssfff gives 15 digits: day, month,
                                                // two-digit year, hour on a 12-hour clock, minutes,
                                                // seconds and milliseconds, followed by .bmp. The
                                                // new path is stored back on the object, so the
                                                // save, the images list and the colour map all use
                                                // it.
                                                string nameFile = Path.GetFileName(((TextLiteralAplink)temp).enviarComoImagenFijaPath);
                                                if (nameFile == null || nameFile == string.Empty)
                                                {
                                                    DateTime fecha = DateTime.Now;
                                                    string fichero = fecha.ToString("ddMMyyhhmmssfff");
                                                    fichero += ".bmp";
                                                    ((TextLiteralAplink)temp).enviarComoImagenFijaPath = Path.Combine(((TextLiteralAplink)temp).enviarComoImagenFijaPath, fichero);
                                                }
                                                // Writes the rescaled image to the object's path and
                                                // replaces any file there. This happens while
                                                // formats are loaded, before any printer is pinged,
                                                // for each matching object in each selected format.
                                                imagenNueva1DPI.Save(((TextLiteralAplink)temp).enviarComoImagenFijaPath);
                                                s = ((TextLiteralAplink)temp).enviarComoImagenFijaPath; // path de la imagen generada del texto
                                            }
                                            if (!images.Contains(s))
                                                images.Add(s);
                                            if (!dicImagePointer_object.ContainsKey(s))
                                                dicImagePointer_object.Add(s, temp);
                                        }
                                    }
                                    else
                                    {
                                        ArrayList aFileRoutes = getImagenesFileNames(((ImageObject)temp), ((ImageObject)temp).Path);
                                        foreach (string s in aFileRoutes)
                                        {
                                            if (!images.Contains(s))
                                                images.Add(s);
                                            if (!dicImagePointer_object.ContainsKey(s))
                                                dicImagePointer_object.Add(s, temp);
                                        }
                                    }
                                }
                                else if (temp is TextObject && temp is TextLiteralAplink && ((TextObject)temp).Multilinea)
                                {
                                    string s = ((TextLiteralAplink)temp).enviarComoImagenFijaPath; // path de la imagen generada del texto
                                    if (s != null)
                                    {
                                        if (!images.Contains(s))
                                            images.Add(s);
                                        if (!dicImagePointer_object.ContainsKey(s))
                                            dicImagePointer_object.Add(s, temp);
                                    }
                                }
                            }
                        }
                    }
                }
                // Both loading passes are done, so the info window is closed and disposed. From
                // here the label and the bars report progress.
                frmMsj.Close();
                frmMsj.Dispose();

                //Avisar que se va a iniciar el ping
                lblMensajes.Visible = true;
                lblMensajes.Text = ctrl.Traductor("Frm_Print_Ping_Printer");

                //START EL PROCESO DE FTP.
                for (int b = 0; b < printers.Count; b++)
                {
                    // Each printer runs in its own try. An exception anywhere in its pass, such as
                    // a malformed IP in IPAddress.Parse or a refused FTP connection, shows the FTP
                    // error and returns false. The printers after it in the list are then not
                    // processed.
                    try
                    {
                        Printer printerInProcess = printers[b];

                        #region Multihead detection

                        // Only these two exact machine names mark a printer as modular. The flag
                        // is set on the Printer object taken from ctrl's list and selects the
                        // modular branches below. Any other name leaves IsModalPrinter as it
                        // already was.
                        if (printerInProcess.PMAQUINA.NAME.Equals("MULTIHEAD PRINTER") ||
                                printerInProcess.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
                            printerInProcess.IsModalPrinter = true;
                        #endregion

                        // The ping waits up to 500 ms. A timeout does not throw; it gives a status
                        // other than Success, so none of the four upload branches run. The print
                        // section further down still runs, because it does not look at the ping
                        // result.
                        int intPing = 500;
                        IPAddress address = IPAddress.Parse(printerInProcess.PRINTER_IP);
                        Ping ping = new Ping();
                        PingReply reply = ping.Send(address, intPing);
                        // ipVersion stays -1 for an IP that is not in dicIpVersionMRX. Only 1 and
                        // 2 select an upload branch, so any other value skips uploading for that
                        // printer. When the ping succeeds, the pair of ipVersion and
                        // IsModalPrinter picks exactly one of the four branches.
                        int ipVersion = -1;

                        if (dicIpVersionMRX.ContainsKey(printerInProcess.PRINTER_IP))
                            ipVersion = dicIpVersionMRX[printerInProcess.PRINTER_IP];

                        // The print head is read from column 3 of the first grid row whose IP
                        // column equals the printer's IP. EditedFormattedValue is used, so a
                        // selection not yet committed still counts. An empty choice becomes the
                        // translated all-heads text. If no row matches, printHeadInProcess stays
                        // empty, the print step's number parse then fails, and head 0 is used.
                        // Items copies the combo's choices for the configuration step.
                        string printHeadInProcess = string.Empty;
                        List<string> Items = new List<string>();
                        for (int i = 0; i < dgPrinters.Rows.Count; i++)
                        {
                            if (dgPrinters.Rows[i].Cells[2].Value.Equals(printerInProcess.PRINTER_IP))
                            {
                                printHeadInProcess = ((DataGridViewComboBoxCell)dgPrinters.Rows[i].Cells[3]).EditedFormattedValue.ToString();
                                if (printHeadInProcess == string.Empty)
                                    printHeadInProcess = ctrl.Traductor("Frm_PrintHead_All");
                                if (((DataGridViewComboBoxCell)dgPrinters.Rows[i].Cells[3]).Items == null)
                                    break;
                                for (int a = 0; a < ((DataGridViewComboBoxCell)dgPrinters.Rows[i].Cells[3]).Items.Count; a++)
                                {
                                    Items.Add(((DataGridViewComboBoxCell)dgPrinters.Rows[i].Cells[3]).Items[a].ToString());
                                }
                                break;
                            }
                        }

                        #region CODIGO BA, 1.0, 1.2, 1.3, 1.4, 1.4BI, 1.5, LCX17
                        //Si estamos en impresora version 1 enviamos imagenes y fuentes
                        if (reply.Status == IPStatus.Success && ipVersion == 1 && !printerInProcess.IsModalPrinter)
                        {
                            //Creamos el objeto Ftp
                            Ftp cliente = new Ftp();
                            //Asignamos la codificacion del cliente Ftp
                            cliente.Encoding = Encoding.UTF8;
                            //Nos conectamos a la impresora
                            cliente.Connect(printerInProcess.PRINTER_IP);
                            //Hacemos login
                            cliente.Login("Administrator", "<ADMIN_FTP_PASSWORD>");
                            // The format switch needs its Tag to equal the string "on". The
                            // comparison uses the Tag object's own Equals, so a null Tag throws
                            // into the printer's catch. Configuration files are sent first and
                            // formats second, and prgBar marks 25 and then 50 after each stage.
                            if (picEnviarFormato.Tag.Equals("on"))
                            {
                                //copiamos las configuraciones...
                                IniciarEnvioDeConfiguracion();
                                // Each format's configuration file is uploaded from
                                // C:\BRIRITOR\CONFIGURATION. A failure is logged and recorded in
                                // the error list, and the loop goes on.
                                for (int i = 0; i < formatosSeleccionados.Count; i++)
                                {
                                    try
                                    {
                                        string nombreFichero = Path.Combine("C:/BRIRITOR/FORMAT/", formatosSeleccionados[i].ToString());
                                        lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");

                                        string sNameDirectoryCBriritor = Path.Combine("C:\\", "BRIRITOR");
                                        // Worked: "C:/BRIRITOR/FORMAT/abc.ubf" becomes
                                        // "C:/BRIRITOR/CONFIGURATION/abc.ubc". Replace changes
                                        // every "FORMAT" in the text, the file name included.
                                        string sFileNameBriritor = Path.ChangeExtension(nombreFichero.Replace("FORMAT", "CONFIGURATION"), "ubc");
                                        string sLocalFileRoute = Path.Combine(sNameDirectoryCBriritor, "CONFIGURATION");
                                        // Path.Combine returns sFileNameBriritor unchanged because
                                        // it is rooted, so the folder joined on the line above has
                                        // no effect. The remote path becomes
                                        // "\CONFIGURATION\abc.ubc".
                                        sLocalFileRoute = Path.Combine(sLocalFileRoute, sFileNameBriritor);
                                        string sServerPathMRX = Path.Combine("CONFIGURATION", Path.GetFileName(sFileNameBriritor));

                                        cliente.PutFile(sLocalFileRoute, "\\" + sServerPathMRX);

                                        // Each file adds 100 / count with integer division.
                                        // Worked: 3 formats add 33 each and end at 99; 7 formats
                                        // add 14 each and end at 98; more than 100 formats add 0.
                                        progressBarSendConfiguracion.Value = progressBarSendConfiguracion.Value + (100 / formatosSeleccionados.Count);
                                        progressBarSendConfiguracion.Refresh();
                                        progressBarSendConfiguracion.Update();
                                    }
                                    catch (Exception e)
                                    {
                                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                        filesErrorTypeLetterZoom.Add(fileName);
                                    }
                                }
                                FinalizarEnvioDeConfiguracion();
                                prgBar.Value = 25;
                                prgBar.Refresh();

                                //copiamos los formatos...
                                IniciarEnvioDeFormatos();
                                for (int i = 0; i < formatosSeleccionados.Count; i++)
                                {
                                    try
                                    {
                                        string nombreFichero = Path.Combine("C:/BRIRITOR/FORMAT/", formatosSeleccionados[i].ToString());
                                        lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");
                                        lblMensajes.Refresh();
                                        // A name without an extension gets .ubf. Path.HasExtension
                                        // only checks for a dot suffix, so "abc.old" keeps its
                                        // extension and is sent as it is.
                                        if (!Path.HasExtension(nombreFichero))
                                        {
                                            nombreFichero += ".ubf";
                                        }
                                        string sNameDirectoryCBriritor = Path.Combine(Path.Combine("C:\\", "BRIRITOR"), "FORMAT");
                                        // Path.Combine returns nombreFichero unchanged because it
                                        // is rooted. The local file is therefore
                                        // C:/BRIRITOR/FORMAT/abc.ubf, and the remote one is
                                        // \FORMAT\abc.ubf with the same file name.
                                        string sFileNameBriritor = Path.Combine(sNameDirectoryCBriritor, nombreFichero);
                                        string sServerPathMRX = Path.Combine("FORMAT", Path.GetFileName(nombreFichero));

                                        cliente.PutFile(sFileNameBriritor, "\\" + sServerPathMRX);

                                        progressBarSendFormats.Value = progressBarSendFormats.Value + (100 / formatosSeleccionados.Count);
                                        progressBarSendFormats.Refresh();
                                        progressBarSendFormats.Update();

                                        // enviado reflects only the last format sent in this loop.
                                        // A failure after a success sets it back to false, and a
                                        // later success sets it true again.
                                        enviado = true;
                                    }
                                    catch
                                    {
                                        filesErrorTypeLetterZoom.Add(fileName);
                                        enviado = false;
                                    }
                                }
                                prgBar.Value = 50;
                                prgBar.Refresh();
                                FinalizarEnvioDeFormatos();
                            }
                            // Fonts are sent inside this block. The images are sent by the loop
                            // after it, and that loop runs whether or not this switch is on.
                            // prgBar is set to 100 when the fonts are done.
                            if (picEnviarFuenteseImagenes.Tag.Equals("on"))
                            {
                                IniciarEnvioDeFuenteYImagenes();

                                for (int i = 0; i < fonts.Count; i++)
                                {
                                    string FontName = fonts[i].ToString();
                                    // A font is skipped without an error entry when its file is
                                    // missing under C:\Windows\Fonts or when the printer has no
                                    // \FONTS\ folder. A font already on the printer is not
                                    // uploaded again, but the bar still advances for it.
                                    if (File.Exists("C:\\Windows\\Fonts\\" + FontName.ToString()) && cliente.DirectoryExists("\\FONTS\\") && File.Exists("C:\\Windows\\Fonts\\" + FontName.ToString()))
                                    {
                                        try
                                        {
                                            string sFontFileNamePrinter = Path.Combine("\\FONTS", FontName.ToString());
                                            if (!cliente.FileExists(sFontFileNamePrinter))
                                            {
                                                string sFontFilePcRoute = Path.Combine("C:\\Windows\\Fonts", FontName.ToString());
                                                cliente.PutFile(sFontFilePcRoute, sFontFileNamePrinter);
                                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Fonts") + " " + FontName;
                                                lblMensajes.Refresh();
                                            }

                                            // Fonts and images share one bar, and each item adds
                                            // 100 / (fonts + images). Worked: 2 fonts and 3 images
                                            // add 20 each. With no fonts and no images neither
                                            // loop runs, so the division is never reached.
                                            progressBarSendImageAndFonts.Value = progressBarSendImageAndFonts.Value + (100 / (fonts.Count + images.Count));
                                            progressBarSendImageAndFonts.Refresh();
                                            progressBarSendImageAndFonts.Update();
                                        }
                                        catch (Exception e)
                                        {
                                            Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                            filesErrorTypeLetterZoom.Add(FontName.ToString());
                                        }
                                    }
                                }
                                prgBar.Value = 100;
                                prgBar.Refresh();
                                FinalizarEnvioDeFuenteYImagenes();
                            }
                            // Each image is sent once per printer. A null path is skipped. A path
                            // whose file is missing locally is skipped with no error entry and no
                            // progress.
                            for (int i = 0; i < images.Count; i++)
                            {
                                if (images[i] != null)
                                {
                                    // nombreImagen is the name without its folder and extension,
                                    // and it is what the error list shows if the upload throws.
                                    string nombreImagen = Path.GetFileNameWithoutExtension(images[i].ToString());
                                    try
                                    {
                                        if (File.Exists(images[i].ToString()))
                                        {
                                            // GIFs are not sent themselves. Instead the two BMPs
                                            // beside them, name + "t.bmp" and name + "d.bmp", are
                                            // sent. Worked: C:\BRIRITOR\IMAGES\arrow.gif sends
                                            // IMAGES\arrowt.bmp and IMAGES\arrowd.bmp. Both files
                                            // must exist, or nothing is sent for that GIF and no
                                            // error is recorded. The extension test matches only
                                            // ".gif" and ".GIF".
                                            if (Path.GetExtension(images[i].ToString()) != ".gif" && Path.GetExtension(images[i].ToString()) != ".GIF")
                                            {
                                                // Paths appear in both separator styles. The remote
                                                // path is the local path with the C:\BRIRITOR\ or
                                                // C:/BRIRITOR/ prefix removed, so the printer gets
                                                // the same folder layout. Worked:
                                                // "C:/BRIRITOR/IMAGES/logo.bmp" is sent as
                                                // "IMAGES/logo.bmp". A path outside C:\BRIRITOR is
                                                // not sent but still advances the bar.
                                                if (images[i].ToString().Contains("C:\\BRIRITOR\\"))
                                                {
                                                    if (dicImagePointer_object.ContainsKey(images[i].ToString()))
                                                    {
                                                        // An image whose owning object's Color is not
                                                        // Color.Black goes through BitmapConverter.CopyToBpp
                                                        // with 1. It is then saved as BMP to
                                                        // C:/BRIRITOR/tmp.bmp, which each such image
                                                        // overwrites in turn. Color equality also compares
                                                        // whether the colour is a named one, so a black
                                                        // built with FromArgb counts as not black here.
                                                        if (dicImagePointer_object[images[i].ToString()].Color != System.Drawing.Color.Black)
                                                        {
                                                            //si el objeto imagen tiene fondo en negro...
                                                            Bitmap imgPng = new Bitmap(images[i].ToString());
                                                            Bitmap imgOriginal = new Bitmap(images[i].ToString());
                                                            Bitmap imgConvert = BitmapConverter.CopyToBpp(imgPng, 1);
                                                            imgConvert.Save("C:/BRIRITOR/tmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                                                            // The 1-bit copy is uploaded under the image's own
                                                            // remote path, so the printer keeps the original
                                                            // file name and never sees the name tmp.bmp.
                                                            cliente.PutFile("C:/BRIRITOR/tmp.bmp", images[i].ToString().Replace("C:\\BRIRITOR\\", ""));
                                                            imgConvert.Dispose();
                                                            imgPng.Dispose();
                                                        }
                                                        else //fondo blanco...
                                                            cliente.PutFile(images[i].ToString(), images[i].ToString().Replace("C:\\BRIRITOR\\", ""));
                                                    }
                                                    else
                                                        cliente.PutFile(images[i].ToString(), images[i].ToString().Replace("C:\\BRIRITOR\\", ""));
                                                }
                                                else if (images[i].ToString().Contains("C:/BRIRITOR/"))
                                                {
                                                    if (dicImagePointer_object.ContainsKey(images[i].ToString()))
                                                    {
                                                        if (dicImagePointer_object[images[i].ToString()].Color != System.Drawing.Color.Black)
                                                        {
                                                            //si el objeto imagen tiene fondo en negro...
                                                            Bitmap imgPng = new Bitmap(images[i].ToString());
                                                            Bitmap imgOriginal = new Bitmap(images[i].ToString());
                                                            Bitmap imgConvert = BitmapConverter.CopyToBpp(imgPng, 1);
                                                            imgConvert.Save("C:/BRIRITOR/tmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                                                            cliente.PutFile("C:/BRIRITOR/tmp.bmp", images[i].ToString().Replace("C:/BRIRITOR/", ""));
                                                            imgConvert.Dispose();
                                                            imgPng.Dispose();
                                                        }
                                                        else //fondo blanco...
                                                            cliente.PutFile(images[i].ToString(), images[i].ToString().Replace("C:/BRIRITOR/", ""));
                                                    }
                                                    else
                                                        cliente.PutFile(images[i].ToString(), images[i].ToString().Replace("C:/BRIRITOR/", ""));
                                                }
                                                // The bar advances only while it is below 100, and
                                                // the step is not clamped. With 1 font and 2 images
                                                // the step is 33, so the bar reads 33, 66, then 99.
                                                if (progressBarSendImageAndFonts.Value != 100)
                                                {
                                                    progressBarSendImageAndFonts.Value = progressBarSendImageAndFonts.Value + (100 / (fonts.Count + images.Count));
                                                    progressBarSendImageAndFonts.Refresh();
                                                    progressBarSendImageAndFonts.Update();
                                                }
                                            }
                                            else
                                            {
                                                string sFilePathImagea_tII = Path.GetFileName(images[i].ToString());
                                                sFilePathImagea_tII = sFilePathImagea_tII.Replace(".gif", "t.bmp");
                                                string sFilePathImagea_tI = Path.GetFileName(images[i].ToString());
                                                sFilePathImagea_tI = sFilePathImagea_tI.Replace(".gif", "d.bmp");

                                                string sFileDirectory = Path.GetDirectoryName(images[i].ToString());

                                                string sDirectoryFilePictogram_tempII = Path.Combine(sFileDirectory, sFilePathImagea_tII);
                                                string sDirectoryFilePictogram_tempI = Path.Combine(sFileDirectory, sFilePathImagea_tI);

                                                if (File.Exists(sDirectoryFilePictogram_tempII) && File.Exists(sDirectoryFilePictogram_tempI))
                                                {
                                                    cliente.PutFile(sDirectoryFilePictogram_tempII, sDirectoryFilePictogram_tempII.Replace("C:\\BRIRITOR\\", ""));
                                                    cliente.PutFile(sDirectoryFilePictogram_tempI, sDirectoryFilePictogram_tempI.Replace("C:\\BRIRITOR\\", ""));

                                                    // Here the step is added only if the result stays
                                                    // below 100. With a single GIF and no fonts the step
                                                    // is 100, so the bar does not move.
                                                    if (progressBarSendImageAndFonts.Value + (100 / (fonts.Count + images.Count)) < 100)
                                                    {
                                                        progressBarSendImageAndFonts.Value = progressBarSendImageAndFonts.Value + (100 / (fonts.Count + images.Count));
                                                    }
                                                    progressBarSendImageAndFonts.Refresh();
                                                    progressBarSendImageAndFonts.Update();
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                        filesErrorTypeLetterZoom.Add(nombreImagen);
                                    }
                                    // The label is updated for every non-null path, including
                                    // paths that were skipped and uploads that failed.
                                    lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Images") + images[i].ToString();
                                    lblMensajes.Refresh();
                                }
                            }
                        }
                        #endregion
                        #region CODIGO MRX11 y MRX140

                        // Modular printers of generation 1 get one file per module for each
                        // format. Remote format copies are named by module id, while configuration
                        // copies are numbered by their position in the list.
                        if (reply.Status == IPStatus.Success && ipVersion == 1 && printerInProcess.IsModalPrinter)
                        {
                            //Creamos el objeto Ftp
                            Ftp cliente = new Ftp();
                            //Asignamos la codificacion del cliente Ftp
                            cliente.Encoding = Encoding.UTF8;
                            //Nos conectamos a la impresora
                            cliente.Connect(printerInProcess.PRINTER_IP);
                            //Hacemos login
                            cliente.Login("Administrator", "<ADMIN_FTP_PASSWORD>");
                            if (picEnviarFormato.Tag.Equals("on"))
                            {
                                //copiamos las configuraciones...
                                IniciarEnvioDeConfiguracion();
                                for (int i = 0; i < formatosSeleccionados.Count; i++)
                                {
                                    try
                                    {
                                        // Every module gets a copy of the same local configuration
                                        // file, renamed by the module's index in modalsPrinters.
                                        // Worked: three modules give \CONFIGURATION\abc_0.ubc,
                                        // abc_1.ubc and abc_2.ubc. A failure in any module stops
                                        // the remaining modules of that format and records one
                                        // error entry.
                                        for (int j = 0; j < printerInProcess.modalsPrinters.Count; j++)
                                        {
                                            string nombreFichero = Path.Combine("C:/BRIRITOR/FORMAT/", formatosSeleccionados[i].ToString());
                                            lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");
                                            string sNameDirectoryCBriritor = Path.Combine("C:\\", "BRIRITOR");
                                            string sFileNameBriritor = Path.ChangeExtension(nombreFichero.Replace("FORMAT", "CONFIGURATION"), "ubc");
                                            string sLocalFileRoute = Path.Combine(sNameDirectoryCBriritor, "CONFIGURATION");
                                            sLocalFileRoute = Path.Combine(sLocalFileRoute, sFileNameBriritor);
                                            string sServerPathMRX = Path.Combine("CONFIGURATION",
                                                Path.GetFileNameWithoutExtension(sFileNameBriritor) + "_" + j + ".ubc");
                                            cliente.PutFile(sLocalFileRoute, "\\" + sServerPathMRX);
                                            progressBarSendConfiguracion.Value = progressBarSendConfiguracion.Value + (100 / printerInProcess.modalsPrinters.Count);
                                            progressBarSendConfiguracion.Refresh();
                                            progressBarSendConfiguracion.Update();
                                        }
                                    }
                                    catch
                                    {
                                        // This catch does not log the exception. It only adds an
                                        // entry to the error list.
                                        filesErrorTypeLetterZoom.Add(fileName);
                                    }
                                }
                                FinalizarEnvioDeConfiguracion();
                                prgBar.Value = 25;
                                prgBar.Refresh();

                                IniciarEnvioDeFormatos();
                                for (int i = 0; i < formatosSeleccionados.Count; i++)
                                {
                                    try
                                    {
                                        // The module's altura value decides how its file is made.
                                        // Value 0 sends the stored file under a per-module name.
                                        // Values 1, 2 and 3 shift every object of ctrl's
                                        // collection up by 71.8, 143.6 or 215.4, save the result
                                        // as a new file, send it and delete it. Other values send
                                        // nothing for that module, but the reload at the end of
                                        // the pass still runs.
                                        for (int j = 0; j < (printerInProcess.modalsPrinters.Count); j++)
                                        {
                                            if (printerInProcess.modalsPrinters[j].altura == 0)
                                            {
                                                // Worked: format abc.ubf on module id 4 is read from
                                                // C:/BRIRITOR/FORMAT/abc.ubf and sent unchanged as
                                                // \FORMAT\abc_4.ubf.
                                                int idModal = printerInProcess.modalsPrinters[j].id;
                                                string nombreFichero = Path.Combine("C:/BRIRITOR/FORMAT/", formatosSeleccionados[i].ToString());
                                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");
                                                lblMensajes.Refresh();
                                                if (!Path.HasExtension(nombreFichero))
                                                {
                                                    nombreFichero += ".ubf";
                                                }

                                                string fullPathFile = Path.Combine(Path.Combine("C:\\", "BRIRITOR"), "FORMAT");
                                                fullPathFile = Path.Combine(fullPathFile, nombreFichero);
                                                string serverPathMRX = Path.Combine("FORMAT",
                                                    Path.GetFileNameWithoutExtension(nombreFichero) + "_" + idModal + ".ubf");

                                                cliente.PutFile(fullPathFile, "\\" + serverPathMRX);
                                                progressBarSendFormats.Value = progressBarSendFormats.Value + (100 / printerInProcess.modalsPrinters.Count);
                                                progressBarSendFormats.Refresh();
                                                progressBarSendFormats.Update();
                                            }

                                            if (printerInProcess.modalsPrinters[j].altura == 1)
                                            {
                                                string nombreFichero = Path.Combine("C:/BRIRITOR/FORMAT/", formatosSeleccionados[i].ToString());
                                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");
                                                lblMensajes.Refresh();
                                                if (!Path.HasExtension(nombreFichero))
                                                {
                                                    nombreFichero += ".ubf";
                                                }
                                                string nombreFormatoModular = Path.GetFileNameWithoutExtension(nombreFichero);

                                                // Subtracts 71.8 from the PositionY of every object
                                                // in ctrl.ColeccionDeObjetos, so an object at 100
                                                // ends at 28.2. The shift acts on whatever
                                                // collection ctrl holds, and the reload after each
                                                // module pass puts formatosSeleccionados[i] back
                                                // into it. GuardarUbf then writes the collection
                                                // with the form's width and height.
                                                for (int z = 0; z < ctrl.ColeccionDeObjetos.getObjectCollection().Count; z++)
                                                {
                                                    ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY = ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY - 71.8;
                                                }

                                                // The saved and sent name is the format name
                                                // followed by _<module id>.ubf, for example
                                                // abc_2.ubf. GuardarUbf receives only this name, and
                                                // the upload reads the file from C:\BRIRITOR\FORMAT.
                                                nombreFormatoModular = nombreFormatoModular + "_" + printerInProcess.modalsPrinters[j].id + ".ubf";
                                                ctrl.GuardarUbf(nombreFormatoModular, this.Width, this.Height, "APLINK", guardarConfiguracionFormato, printerInProcess, true, false);
                                                string fullPathFile = Path.Combine(Path.Combine("C:\\", "BRIRITOR"), "FORMAT");
                                                fullPathFile = Path.Combine(fullPathFile, nombreFormatoModular);
                                                string serverPathMRX = Path.Combine("FORMAT", nombreFormatoModular);

                                                cliente.PutFile(fullPathFile, "\\" + serverPathMRX);
                                                progressBarSendFormats.Value = progressBarSendFormats.Value + (100 / printerInProcess.modalsPrinters.Count);
                                                progressBarSendFormats.Refresh();
                                                progressBarSendFormats.Update();
                                                // The temporary module file is deleted after the
                                                // upload. A delete failure is ignored, and the
                                                // clean-up at the end of the printer pass tries
                                                // again.
                                                if (File.Exists(fullPathFile))
                                                {
                                                    try
                                                    {
                                                        File.Delete(fullPathFile);
                                                    }
                                                    catch { }
                                                }
                                            }

                                            if (printerInProcess.modalsPrinters[j].altura == 2)
                                            {
                                                string nombreFichero = Path.Combine("C:/BRIRITOR/FORMAT/", formatosSeleccionados[i].ToString());
                                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");
                                                lblMensajes.Refresh();
                                                if (!Path.HasExtension(nombreFichero))
                                                {
                                                    nombreFichero += ".ubf";
                                                }
                                                string nombreFormatoModular = Path.GetFileNameWithoutExtension(nombreFichero);

                                                for (int z = 0; z < ctrl.ColeccionDeObjetos.getObjectCollection().Count; z++)
                                                {
                                                    // Same steps with a shift of 143.6, twice the altura
                                                    // 1 value. An object at 200 ends at 56.4.
                                                    ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY = ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY - 143.6;
                                                }

                                                nombreFormatoModular = nombreFormatoModular + "_" + printerInProcess.modalsPrinters[j].id + ".ubf";
                                                ctrl.GuardarUbf(nombreFormatoModular, this.Width, this.Height, "APLINK", guardarConfiguracionFormato, printerInProcess, true, false);
                                                string fullPathFile = Path.Combine(Path.Combine("C:\\", "BRIRITOR"), "FORMAT");
                                                fullPathFile = Path.Combine(fullPathFile, nombreFormatoModular);
                                                string serverPathMRX = Path.Combine("FORMAT", nombreFormatoModular);

                                                cliente.PutFile(fullPathFile, "\\" + serverPathMRX);
                                                progressBarSendFormats.Value = progressBarSendFormats.Value + (100 / printerInProcess.modalsPrinters.Count);
                                                progressBarSendFormats.Refresh();
                                                progressBarSendFormats.Update();
                                                if (File.Exists(fullPathFile))
                                                {
                                                    try
                                                    {
                                                        File.Delete(fullPathFile);
                                                    }
                                                    catch { }
                                                }
                                            }

                                            if (printerInProcess.modalsPrinters[j].altura == 3)
                                            {
                                                string nombreFichero = Path.Combine("C:/BRIRITOR/FORMAT/", formatosSeleccionados[i].ToString());
                                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");
                                                lblMensajes.Refresh();
                                                if (!Path.HasExtension(nombreFichero))
                                                {
                                                    nombreFichero += ".ubf";
                                                }
                                                string nombreFormatoModular = Path.GetFileNameWithoutExtension(nombreFichero);

                                                for (int z = 0; z < ctrl.ColeccionDeObjetos.getObjectCollection().Count; z++)
                                                {
                                                    // Same steps with a shift of 215.4, three times the
                                                    // altura 1 value. An object at 300 ends at 84.6.
                                                    ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY = ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY - 215.4;
                                                }

                                                nombreFormatoModular = nombreFormatoModular + "_" + printerInProcess.modalsPrinters[j].id + ".ubf";
                                                ctrl.GuardarUbf(nombreFormatoModular, this.Width, this.Height, "APLINK", guardarConfiguracionFormato, printerInProcess, true, false);
                                                string fullPathFile = Path.Combine(Path.Combine("C:\\", "BRIRITOR"), "FORMAT");
                                                fullPathFile = Path.Combine(fullPathFile, nombreFormatoModular);
                                                string serverPathMRX = Path.Combine("FORMAT", nombreFormatoModular);

                                                cliente.PutFile(fullPathFile, "\\" + serverPathMRX);
                                                progressBarSendFormats.Value = progressBarSendFormats.Value + (100 / printerInProcess.modalsPrinters.Count);
                                                progressBarSendFormats.Refresh();
                                                progressBarSendFormats.Update();
                                                if (File.Exists(fullPathFile))
                                                {
                                                    try
                                                    {
                                                        File.Delete(fullPathFile);
                                                    }
                                                    catch { }
                                                }
                                            }

                                            //recargamos la coleccion para el siguiente modular...
                                            string nombreFicheroRecarga = Path.Combine("C:/BRIRITOR/FORMAT/", formatosSeleccionados[i].ToString());
                                            // EndsWith is case-sensitive, so "abc.UBF" becomes
                                            // "abc.UBF.ubf" here, while the upload steps above
                                            // keep "abc.UBF".
                                            if (!nombreFicheroRecarga.EndsWith(".ubf"))
                                            {
                                                nombreFicheroRecarga += ".ubf";
                                            }
                                            double anchoRecarga;
                                            double altoRecarga;
                                            // The reload undoes the shift before the next module.
                                            // The format is read again, ctrl's collection is
                                            // emptied, and it is refilled through
                                            // addListObjectLista with a Graphics made from this
                                            // form. Each shift therefore starts from the stored
                                            // positions, not from those of the previous module.
                                            List<BaseObject> coleccionRecarga = ctrl.CargarUbf(nombreFicheroRecarga, out anchoRecarga, out altoRecarga, ctrlPrincipal.MachineTypes.Aplink);
                                            ctrl.deleteObjectToListALL();
                                            Graphics graficos = this.CreateGraphics();
                                            ctrl.addListObjectLista(coleccionRecarga, graficos);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                        filesErrorTypeLetterZoom.Add(fileName);
                                    }
                                }
                                prgBar.Value = 50;
                                prgBar.Refresh();
                                FinalizarEnvioDeFormatos();
                            }
                            // Fonts and the image loop after this block follow the same rules as
                            // in the non-modular generation 1 branch.
                            if (picEnviarFuenteseImagenes.Tag.Equals("on"))
                            {
                                IniciarEnvioDeFuenteYImagenes();

                                for (int i = 0; i < fonts.Count; i++)
                                {
                                    string FontName = fonts[i].ToString();
                                    if (File.Exists("C:\\Windows\\Fonts\\" + FontName.ToString()) && cliente.DirectoryExists("\\FONTS\\") && File.Exists("C:\\Windows\\Fonts\\" + FontName.ToString()))
                                    {
                                        try
                                        {
                                            string sFontFileNamePrinter = Path.Combine("\\FONTS", FontName.ToString());
                                            if (!cliente.FileExists(sFontFileNamePrinter))
                                            {
                                                string sFontFilePcRoute = Path.Combine("C:\\Windows\\Fonts", FontName.ToString());
                                                cliente.PutFile(sFontFilePcRoute, sFontFileNamePrinter);
                                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Fonts") + " " + FontName;
                                                lblMensajes.Refresh();
                                            }

                                            progressBarSendImageAndFonts.Value = progressBarSendImageAndFonts.Value + (100 / (fonts.Count + images.Count));
                                            progressBarSendImageAndFonts.Refresh();
                                            progressBarSendImageAndFonts.Update();
                                        }
                                        catch (Exception e)
                                        {
                                            Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                            filesErrorTypeLetterZoom.Add(FontName.ToString());
                                        }
                                    }
                                }
                                prgBar.Value = 100;
                                prgBar.Refresh();
                                FinalizarEnvioDeFuenteYImagenes();
                            }
                            for (int i = 0; i < images.Count; i++)
                            {
                                if (images[i] != null)
                                {
                                    string nombreImagen = Path.GetFileNameWithoutExtension(images[i].ToString());
                                    try
                                    {
                                        if (File.Exists(images[i].ToString()))
                                        {
                                            if (Path.GetExtension(images[i].ToString()) != ".gif" && Path.GetExtension(images[i].ToString()) != ".GIF")
                                            {
                                                if (images[i].ToString().Contains("C:\\BRIRITOR\\"))
                                                {
                                                    if (dicImagePointer_object.ContainsKey(images[i].ToString()))
                                                    {
                                                        if (dicImagePointer_object[images[i].ToString()].Color != System.Drawing.Color.Black)
                                                        {
                                                            //si el objeto imagen tiene fondo en negro...
                                                            Bitmap imgPng = new Bitmap(images[i].ToString());
                                                            Bitmap imgOriginal = new Bitmap(images[i].ToString());
                                                            Bitmap imgConvert = BitmapConverter.CopyToBpp(imgPng, 1);
                                                            imgConvert.Save("C:/BRIRITOR/tmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                                                            cliente.PutFile("C:/BRIRITOR/tmp.bmp", images[i].ToString().Replace("C:\\BRIRITOR\\", ""));
                                                            imgConvert.Dispose();
                                                            imgPng.Dispose();
                                                        }
                                                        else //fondo blanco...
                                                            cliente.PutFile(images[i].ToString(), images[i].ToString().Replace("C:\\BRIRITOR\\", ""));
                                                    }
                                                    else
                                                        cliente.PutFile(images[i].ToString(), images[i].ToString().Replace("C:\\BRIRITOR\\", ""));
                                                }
                                                else if (images[i].ToString().Contains("C:/BRIRITOR/"))
                                                {
                                                    if (dicImagePointer_object.ContainsKey(images[i].ToString()))
                                                    {
                                                        if (dicImagePointer_object[images[i].ToString()].Color != System.Drawing.Color.Black)
                                                        {
                                                            //si el objeto imagen tiene fondo en negro...
                                                            Bitmap imgPng = new Bitmap(images[i].ToString());
                                                            Bitmap imgOriginal = new Bitmap(images[i].ToString());
                                                            Bitmap imgConvert = BitmapConverter.CopyToBpp(imgPng, 1);
                                                            imgConvert.Save("C:/BRIRITOR/tmp.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                                                            cliente.PutFile("C:/BRIRITOR/tmp.bmp", images[i].ToString().Replace("C:/BRIRITOR/", ""));
                                                            imgConvert.Dispose();
                                                            imgPng.Dispose();
                                                        }
                                                        else //fondo blanco...
                                                            cliente.PutFile(images[i].ToString(), images[i].ToString().Replace("C:/BRIRITOR/", ""));
                                                    }
                                                    else
                                                        cliente.PutFile(images[i].ToString(), images[i].ToString().Replace("C:/BRIRITOR/", ""));
                                                }
                                                if (progressBarSendImageAndFonts.Value != 100)
                                                {
                                                    progressBarSendImageAndFonts.Value = progressBarSendImageAndFonts.Value + (100 / (fonts.Count + images.Count));
                                                    progressBarSendImageAndFonts.Refresh();
                                                    progressBarSendImageAndFonts.Update();
                                                }
                                            }
                                            else
                                            {
                                                string sFilePathImagea_tII = Path.GetFileName(images[i].ToString());
                                                sFilePathImagea_tII = sFilePathImagea_tII.Replace(".gif", "t.bmp");
                                                string sFilePathImagea_tI = Path.GetFileName(images[i].ToString());
                                                sFilePathImagea_tI = sFilePathImagea_tI.Replace(".gif", "d.bmp");

                                                string sFileDirectory = Path.GetDirectoryName(images[i].ToString());

                                                string sDirectoryFilePictogram_tempII = Path.Combine(sFileDirectory, sFilePathImagea_tII);
                                                string sDirectoryFilePictogram_tempI = Path.Combine(sFileDirectory, sFilePathImagea_tI);

                                                if (File.Exists(sDirectoryFilePictogram_tempII) && File.Exists(sDirectoryFilePictogram_tempI))
                                                {
                                                    cliente.PutFile(sDirectoryFilePictogram_tempII, sDirectoryFilePictogram_tempII.Replace("C:\\BRIRITOR\\", ""));
                                                    cliente.PutFile(sDirectoryFilePictogram_tempI, sDirectoryFilePictogram_tempI.Replace("C:\\BRIRITOR\\", ""));

                                                    if (progressBarSendImageAndFonts.Value + (100 / (fonts.Count + images.Count)) < 100)
                                                    {
                                                        progressBarSendImageAndFonts.Value = progressBarSendImageAndFonts.Value + (100 / (fonts.Count + images.Count));
                                                    }
                                                    progressBarSendImageAndFonts.Refresh();
                                                    progressBarSendImageAndFonts.Update();
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                        filesErrorTypeLetterZoom.Add(nombreImagen);
                                    }
                                    lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Images") + images[i].ToString();
                                    lblMensajes.Refresh();
                                }
                            }
                        }
                        #endregion
                        #region CODIGO LX17

                        //Estamos en impresora version 2
                        if (reply.Status == IPStatus.Success && ipVersion == 2 && !printerInProcess.IsModalPrinter)
                        {
                            // Non-modular generation 2 printers get no separate configuration
                            // upload. The configuration phase is opened and closed at once, and
                            // the configuration switch is passed to ConvertirYENviarFichero below
                            // instead.
                            IniciarEnvioDeConfiguracion();
                            FinalizarEnvioDeConfiguracion();
                            IniciarEnvioDeFormatos();
                            for (int i = 0; i < formatosSeleccionados.Count; i++)
                            {
                                try
                                {
                                    // A new FTP client and a new Aplink printer are built for
                                    // every format. The first login uses the service account. If
                                    // connect or login throws, both objects are rebuilt and a
                                    // second account is tried. If that also fails, the error is
                                    // logged and shown, and the remaining steps for that format
                                    // still run with the rebuilt objects.
                                    Ftp clienteFtp = new Ftp();
                                    aplink.Printer printer_Aplink = new aplink.Printer();
                                    printer_Aplink.Encoding = ctrl.configuracion.getEncoding();
                                    try
                                    {
                                        clienteFtp.Encoding = Encoding.UTF8;
                                        //Nos conectamos a la impresora
                                        clienteFtp.Connect(printerInProcess.PRINTER_IP);
                                        //Hacemos login
                                        clienteFtp.Login("ubstech", "<SERVICE_FTP_PASSWORD>");

                                        printer_Aplink.IpAddress = printerInProcess.PRINTER_IP;
                                        printer_Aplink.TcpPort = printerInProcess.PRINTER_PORT;
                                        printer_Aplink.Timeout = 1000;
                                    }
                                    catch (Exception)
                                    {
                                        //Creamos el objeto Ftp
                                        clienteFtp = new Ftp();
                                        printer_Aplink = new aplink.Printer();
                                        printer_Aplink.Encoding = ctrl.configuracion.getEncoding();
                                        //Si la conexion no funciona, probamos la no segura
                                        try
                                        {
                                            clienteFtp.Encoding = Encoding.UTF8;
                                            //Nos conectamos a la impresora
                                            clienteFtp.Connect(printerInProcess.PRINTER_IP);
                                            //Hacemos login
                                            clienteFtp.Login("anonymous", "my@password");

                                            printer_Aplink.IpAddress = printerInProcess.PRINTER_IP;
                                            printer_Aplink.TcpPort = printerInProcess.PRINTER_PORT;
                                            printer_Aplink.Timeout = 1000;

                                        }
                                        catch (Exception ex2)
                                        {
                                            Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex2.ToString());
                                            frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ex2.Message + "\r\n" + ctrl.Traductor("Frm_Main_FontUploader"), 1, true, false, "", 0, "");
                                            frmMsj2.ShowDialog();
                                        }
                                    }

                                    // This switch is compared after ToLower, so "ON" also counts,
                                    // unlike the format switches that need exactly "on". The
                                    // printer's /SDCard/FONTS listing is read once per format, and
                                    // each font of the shared fonts list that the listing lacks is
                                    // uploaded.
                                    if (picEnviarFuenteseImagenes.Tag.ToString().ToLower().Equals("on"))
                                    {
                                        clienteFtp.GetCurrentDirectory();
                                        clienteFtp.ChangeDirectory("/SDCard/FONTS");
                                        FtpList datosFuentesImpresora = clienteFtp.GetList();
                                        List<string> listImpresora = new List<string>();
                                        double widthTemp = 0;
                                        double heightTemp = 0;
                                        List<BaseObject> coleccionObjetosPrint = ctrl.CargarUbf("C:/BRIRITOR/FORMAT/" + formatosSeleccionados[i].ToString(), out widthTemp, out heightTemp, ctrlPrincipal.MachineTypes.Aplink);
                                        List<string> coleccionFuentesUsadasFormato = new List<string>();
                                        for (int j = 0; j < coleccionObjetosPrint.Count; j++)
                                        {
                                            if (coleccionObjetosPrint[j] is TextObject && ((TextObject)coleccionObjetosPrint[j]).fuente != null)
                                            {
                                                string[] fileNameToPrint = getFontFileNames(((TextObject)coleccionObjetosPrint[j]).fuente);
                                                for (int k = 0; k < fileNameToPrint.Length; k++)
                                                {
                                                    coleccionFuentesUsadasFormato.Add(fileNameToPrint[k].ToString());
                                                }
                                            }
                                        }

                                        // Printer entries are the upper-cased ToString texts of
                                        // the FTP list items, and each local name is upper-cased
                                        // before the lookup. Worked: ARIAL.TTF on the printer and
                                        // arial.ttf locally count as the same, so enviar is true
                                        // and nothing is sent.
                                        for (int k = 0; k < datosFuentesImpresora.Count; k++)
                                        {
                                            listImpresora.Add(datosFuentesImpresora[k].ToString().ToUpper());
                                        }
                                        for (int j = 0; j < fonts.Count; j++)
                                        {
                                            string a = fonts[j].ToString();
                                            bool enviar = false;
                                            if (listImpresora.Contains(a.ToUpper().ToString().ToUpper()))
                                            {
                                                enviar = true;
                                            }
                                            else
                                                enviar = false;
                                            if (!enviar)
                                            {
                                                try
                                                {
                                                    string pathFontPc = Path.Combine("C:\\Windows\\Fonts", a.ToString());
                                                    clienteFtp.ChangeDirectory("/SDCard/FONTS");
                                                    // The upload goes to the current remote folder,
                                                    // /SDCard/FONTS, under the bare file name, and a
                                                    // ReloadFonts command follows each single upload. A
                                                    // failure is logged but not added to the error list.
                                                    clienteFtp.PutFile(pathFontPc, Path.GetFileName(a.ToString()));
                                                    lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Fonts") + " " + a;
                                                    lblMensajes.Refresh();
                                                    ReloadFonts comando = new ReloadFonts();
                                                    comando.Send(printer_Aplink);
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                                }
                                            }
                                        }
                                        // The client is left at the root folder after the font
                                        // step.
                                        clienteFtp.ChangeDirectory("/");
                                    }

                                    string fullPathFile = Path.Combine("C:/BRIRITOR/FORMAT/", formatosSeleccionados[i].ToString());
                                    lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");
                                    lblMensajes.Refresh();
                                    if (!Path.HasExtension(fullPathFile))
                                    {
                                        fullPathFile += ".ubf";
                                    }

                                    // The version comes from the format file together with the
                                    // printer. It selects both the writer returned by
                                    // getControlLecturaEscritura and the converter below.
                                    // SaveLabel receives only the file name, along with the loaded
                                    // objects and their size.
                                    int versionMachine = ctrl.ComprobarVersionDeUnFormato(fullPathFile, printerInProcess);

                                    ILecturaEscrituraAplinkUBF control_LectEscri = FachadaAplink.getControlLecturaEscritura(versionMachine);
                                    double ancho = 0;
                                    double altura = 0;
                                    List<BaseObject> coleccionObjetos = ctrl.CargarUbf(fullPathFile, out ancho, out altura, ctrlPrincipal.MachineTypes.Aplink);


                                    control_LectEscri.SaveLabel(Path.GetFileName(fullPathFile), coleccionObjetos, ancho, altura, versionMachine, printerInProcess, ctrl, guardarConfiguracionFormato);
                                    //Hacemos un metodo sleep, para dar tiempo a que la impresora escriba la fuente,sino falla
                                    Thread.Sleep(100);
                                    IEscrituraConvertirUbYEnviarMRXCE convert = FachadaAplink.getControlConvertirUbYEnviarMRXCE(ctrl, printerInProcess, versionMachine);
                                    clsLongProcess frmProgreso = new clsLongProcess(ctrl, ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Waiting_to_printer_recive_all_Format"));
                                    try
                                    {
                                        // -1 is passed in the place where the modular branch
                                        // passes a module id. The waiting window is closed on both
                                        // success and failure. A failure is rethrown as a plain
                                        // Exception, which the per-format catch logs and adds to
                                        // the error list.
                                        convert.ConvertirYENviarFichero(fullPathFile, picEnviarConfiguracion.Tag, out enviado, true, -1, false);

                                        if (frmProgreso != null)
                                        {
                                            frmProgreso.Close();
                                        }
                                    }
                                    catch
                                    {
                                        if (frmProgreso != null)
                                        {
                                            frmProgreso.Close();
                                        }
                                        throw new Exception();
                                    }
                                    progressBarSendFormats.Value = progressBarSendFormats.Value + (100 / formatosSeleccionados.Count);
                                    progressBarSendFormats.Refresh();
                                    progressBarSendFormats.Update();
                                }
                                catch (Exception e)
                                {
                                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                    filesErrorTypeLetterZoom.Add(fileName);
                                }
                            }
                            // Fonts were handled inside each format's pass, so the
                            // fonts-and-images phase is only opened and closed here.
                            FinalizarEnvioDeFormatos();
                            IniciarEnvioDeFuenteYImagenes();
                            FinalizarEnvioDeFuenteYImagenes();
                        }
                        #endregion

                        //Solo para impresoras mrx125
                        if (reply.Status == IPStatus.Success && ipVersion == 2 && printerInProcess.IsModalPrinter)
                        {
                            // Modular generation 2 printers use one FTP connection for the whole
                            // printer, with the same two-account login as the non-modular branch.
                            // Fonts are synced before formats here.
                            Ftp clienteFtp = new Ftp();
                            //Creamos la instancia de la impresora en Aplink
                            aplink.Printer printer_Aplink = new aplink.Printer();
                            //Asignamos la codificacion de Aplink (UTF8)
                            printer_Aplink.Encoding = ctrl.configuracion.getEncoding();
                            try
                            {
                                //Encoding de FTP
                                clienteFtp.Encoding = Encoding.UTF8;
                                //Nos conectamos a la impresora
                                clienteFtp.Connect(printerInProcess.PRINTER_IP);
                                //Hacemos login
                                clienteFtp.Login("ubstech", "<SERVICE_FTP_PASSWORD>");
                                //Configuramos la ip en Aplink
                                printer_Aplink.IpAddress = printerInProcess.PRINTER_IP;
                                //Configuramos el puerto de comunicacion de la impresora en Aplink
                                printer_Aplink.TcpPort = printerInProcess.PRINTER_PORT;
                                printer_Aplink.Timeout = 1000;
                            }
                            catch (Exception ex1)
                            {
                                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex1.ToString());
                                //inicializamos clienteFtp
                                clienteFtp = new Ftp();
                                printer_Aplink = new aplink.Printer();
                                printer_Aplink.Encoding = ctrl.configuracion.getEncoding();
                                try
                                {
                                    clienteFtp.Encoding = Encoding.UTF8;
                                    //Nos conectamos a la impresora
                                    clienteFtp.Connect(printerInProcess.PRINTER_IP);
                                    //Hacemos login
                                    clienteFtp.Login("anonymous", "my@password");

                                    //Configuramos el IP en Aplink
                                    printer_Aplink.IpAddress = printerInProcess.PRINTER_IP;
                                    //Configuramosel puerto de comunicacion de la impresora
                                    printer_Aplink.TcpPort = printerInProcess.PRINTER_PORT;
                                    printer_Aplink.Timeout = 1000;

                                }
                                catch (Exception ex2)
                                {
                                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex2.ToString());
                                    frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ex2.Message + "\r\n" + ctrl.Traductor("Frm_Main_FontUploader"), 1, true, false, "", 0, "");
                                    frmMsj2.ShowDialog();
                                }
                            }
                            if (picEnviarFuenteseImagenes.Tag.ToString().ToLower().Equals("on"))
                            {
                                // For each font the printer's /SDCard/FONTS listing is fetched
                                // again and scanned until a case-insensitive match is found.
                                // enviar true means the font is already there and is not sent. A
                                // missing font is uploaded under its bare name and followed by
                                // ReloadFonts, and failures go to the error list.
                                for (int i = 0; i < fonts.Count; i++)
                                {
                                    string a = fonts[i].ToString();
                                    clienteFtp.GetCurrentDirectory();
                                    clienteFtp.ChangeDirectory("/SDCard/FONTS");
                                    FtpList datosFuentesImpresora = clienteFtp.GetList();
                                    bool enviar = false;
                                    for (int j = 0; j < datosFuentesImpresora.Count; j++)
                                    {
                                        if (datosFuentesImpresora[j].ToString().ToUpper().Equals(a.ToString().ToUpper()))
                                        {
                                            enviar = true;
                                            break;
                                        }
                                    }
                                    if (!enviar)
                                    {
                                        try
                                        {
                                            string pathFontPc = Path.Combine("C:\\Windows\\Fonts", a.ToString());
                                            clienteFtp.PutFile(pathFontPc, a.ToString());
                                            lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Fonts") + " " + a;
                                            lblMensajes.Refresh();
                                            ReloadFonts comando = new ReloadFonts();
                                            comando.Send(printer_Aplink);
                                        }
                                        catch (Exception e)
                                        {
                                            Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                            filesErrorTypeLetterZoom.Add(a.ToString());
                                        }
                                    }
                                }
                                clienteFtp.ChangeDirectory("/");
                            }
                            // Formats are sent module by module through the converter rather than
                            // by plain FTP. Unlike the generation 1 branch, no configuration files
                            // are uploaded here.
                            if (picEnviarFormato.Tag.Equals("on"))
                            {
                                IniciarEnvioDeFormatos();
                                for (int i = 0; i < formatosSeleccionados.Count; i++)
                                {
                                    try
                                    {
                                        List<string> files = new List<string>();
                                        // For each module, altura 1 saves ctrl's collection
                                        // unshifted. Values 2, 3 and 4 first move every object up
                                        // by the alturaMM of the module before it in
                                        // modalsPrinters. recargarColeccion after every module
                                        // restores the stored positions, so the shift never adds
                                        // up. Worked: modules A, B, C with alturaMM 70, 70, 40 and
                                        // altura 1, 2, 3: B shifts by 70, and C shifts by 70 (B's
                                        // height), not by 140.
                                        for (int j = 0; j < printerInProcess.modalsPrinters.Count; j++)
                                        {
                                            // Module files are named abc_<id>.ubf in
                                            // C:\BRIRITOR\FORMAT. Any altura value outside 1 to 4
                                            // produces no file for that module.
                                            if (printerInProcess.modalsPrinters[j].altura == 1)
                                            {
                                                string fullPathFile = Path.Combine("C:\\BRIRITOR\\FORMAT\\", formatosSeleccionados[i].ToString());
                                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");
                                                lblMensajes.Refresh();
                                                if (!Path.HasExtension(fullPathFile))
                                                {
                                                    fullPathFile += ".ubf";
                                                }
                                                string fullPathFileOriginal = Path.Combine("C:\\BRIRITOR\\FORMAT\\", Path.GetFileNameWithoutExtension(fullPathFile));
                                                fullPathFileOriginal = fullPathFileOriginal + "_" + printerInProcess.modalsPrinters[j].id + ".ubf";

                                                double heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));

                                                //Establecemos la height de la barra para la maquina LCX17
                                                if (printerInProcess.modalsPrinters[j].modelo.Equals("LCX17"))
                                                {
                                                    heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17"));
                                                }
                                                else if (printerInProcess.modalsPrinters[j].modelo.Equals("MRX140"))
                                                {
                                                    heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"));
                                                }


                                                int widthMachineForGuardarUbf = Convert.ToInt16(printerInProcess.PMAQUINA.WIDTH);
                                                // Unlike the generation 1 branch, GuardarUbf
                                                // receives the full path, the machine width and the
                                                // bar height, not the form's size.
                                                ctrl.GuardarUbf(fullPathFileOriginal, widthMachineForGuardarUbf, heightBarraForGuardarUbf,
                                                    "APLINK", guardarConfiguracionFormato, printerInProcess, true, false);
                                                // Path.Combine returns its last argument unchanged
                                                // when that argument is rooted. fullPathFile already
                                                // starts with C:\BRIRITOR\FORMAT\, so this equals
                                                // fullPathFile. The version is therefore read from
                                                // the stored, unsplit format and not from the module
                                                // file just written.
                                                string fullPathFile_Machine = Path.Combine(Path.Combine(Path.Combine("C:\\", "BRIRITOR"), "FORMAT"), fullPathFile);
                                                files.Add(fullPathFileOriginal);
                                                // getVersionFormato is given -1 as its second
                                                // argument. The version it returns picks the
                                                // converter from FachadaAplink.
                                                int versionMachine = ctrl.getVersionFormato(fullPathFile_Machine, -1);
                                                IEscrituraConvertirUbYEnviarMRXCE convert = FachadaAplink.getControlConvertirUbYEnviarMRXCE(ctrl, printerInProcess, versionMachine);

                                                clsLongProcess frmProgreso = new clsLongProcess(ctrl, ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Waiting_to_printer_recive_all_Format"));
                                                try
                                                {
                                                    // The module id is passed where the non-modular
                                                    // branch passes -1. A failure closes the waiting
                                                    // window and is rethrown as a plain Exception. That
                                                    // skips the remaining modules of this format,
                                                    // including the reload, and lands in the per-format
                                                    // catch.
                                                    convert.ConvertirYENviarFichero(fullPathFileOriginal, picEnviarConfiguracion.Tag, out enviado, true, printerInProcess.modalsPrinters[j].id, false);
                                                    if (frmProgreso != null)
                                                    {
                                                        frmProgreso.Close();
                                                    }
                                                }
                                                catch
                                                {
                                                    if (frmProgreso != null)
                                                    {
                                                        frmProgreso.Close();
                                                    }
                                                    throw new Exception();
                                                }
                                                // Each module adds 100 / formats to the formats bar.
                                                // When the sum goes past the bar's Maximum, the
                                                // Value setter throws ArgumentOutOfRangeException
                                                // and the catch sets the bar to 100. Worked with a
                                                // maximum of 100: 2 formats on 3 modules add 50 and
                                                // 50, then 150 would throw, so the bar shows 100.
                                                try
                                                {
                                                    progressBarSendFormats.Value = progressBarSendFormats.Value + (100 / formatosSeleccionados.Count);
                                                    progressBarSendFormats.Refresh();
                                                    progressBarSendFormats.Update();
                                                }
                                                catch
                                                {
                                                    progressBarSendFormats.Value = 100;
                                                    progressBarSendFormats.Refresh();
                                                    progressBarSendFormats.Update();
                                                }
                                            }
                                            if (printerInProcess.modalsPrinters[j].altura == 2)
                                            {
                                                string fullPathFile = Path.Combine("C:\\BRIRITOR\\FORMAT\\", formatosSeleccionados[i].ToString());
                                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");
                                                lblMensajes.Refresh();
                                                if (!Path.HasExtension(fullPathFile))
                                                {
                                                    fullPathFile += ".ubf";
                                                }
                                                string fullPathFileOriginal = Path.Combine("C:\\BRIRITOR\\FORMAT\\", Path.GetFileNameWithoutExtension(fullPathFile));

                                                double alturaMMAnterior = 0;

                                                try
                                                {
                                                    // For the first module, j - 1 is -1. The list index
                                                    // throws, the empty catch swallows it, and the shift
                                                    // stays 0.
                                                    alturaMMAnterior = printerInProcess.modalsPrinters[j - 1].alturaMM;
                                                }
                                                catch { }

                                                for (int z = 0; z < ctrl.ColeccionDeObjetos.getObjectCollection().Count; z++)
                                                {
                                                    ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY = ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY - alturaMMAnterior;

                                                    // The end point posicionYFinal of a LineAplink moves
                                                    // by the same amount as its PositionY, so the line
                                                    // keeps its length.
                                                    if (ctrl.ColeccionDeObjetos.getObjectCollection()[z] is LineAplink)
                                                    {
                                                        // trabajo con lineas
                                                        (ctrl.ColeccionDeObjetos.getObjectCollection()[z] as LineAplink).posicionYFinal = (ctrl.ColeccionDeObjetos.getObjectCollection()[z] as LineAplink).posicionYFinal - Convert.ToSingle(alturaMMAnterior);
                                                    }
                                                }

                                                fullPathFileOriginal = fullPathFileOriginal + "_" + printerInProcess.modalsPrinters[j].id + ".ubf";

                                                double heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));

                                                //Establecemos la height de la barra para la maquina LCX17
                                                if (printerInProcess.modalsPrinters[j].modelo.Equals("LCX17"))
                                                {
                                                    heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17"));
                                                }
                                                else if (printerInProcess.modalsPrinters[j].modelo.Equals("MRX140"))
                                                {
                                                    heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"));
                                                }


                                                int widthMachineForGuardarUbf = Convert.ToInt16(printerInProcess.PMAQUINA.WIDTH);
                                                ctrl.GuardarUbf(fullPathFileOriginal, widthMachineForGuardarUbf, heightBarraForGuardarUbf,
                                                    "APLINK", guardarConfiguracionFormato, printerInProcess, true, false);
                                                string fullPathFile_Machine = Path.Combine(Path.Combine(Path.Combine("C:\\", "BRIRITOR"), "FORMAT"), fullPathFile);
                                                files.Add(fullPathFileOriginal);
                                                int versionMachine = ctrl.getVersionFormato(fullPathFile_Machine, -1);
                                                IEscrituraConvertirUbYEnviarMRXCE convert = FachadaAplink.getControlConvertirUbYEnviarMRXCE(ctrl, printerInProcess, versionMachine);

                                                clsLongProcess frmProgreso = new clsLongProcess(ctrl, ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Waiting_to_printer_recive_all_Format"));
                                                try
                                                {
                                                    convert.ConvertirYENviarFichero(fullPathFileOriginal, picEnviarConfiguracion.Tag, out enviado, true, printerInProcess.modalsPrinters[j].id, false);
                                                    if (frmProgreso != null)
                                                    {
                                                        frmProgreso.Close();
                                                    }
                                                }
                                                catch
                                                {
                                                    if (frmProgreso != null)
                                                    {
                                                        frmProgreso.Close();
                                                    }
                                                    throw new Exception();
                                                }

                                                try
                                                {
                                                    progressBarSendFormats.Value = progressBarSendFormats.Value + (100 / formatosSeleccionados.Count);
                                                    progressBarSendFormats.Refresh();
                                                    progressBarSendFormats.Update();
                                                }
                                                catch
                                                {
                                                    progressBarSendFormats.Value = 100;
                                                    progressBarSendFormats.Refresh();
                                                    progressBarSendFormats.Update();
                                                }
                                            }
                                            if (printerInProcess.modalsPrinters[j].altura == 3)
                                            {
                                                string fullPathFile = Path.Combine("C:\\BRIRITOR\\FORMAT\\", formatosSeleccionados[i].ToString());
                                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");
                                                lblMensajes.Refresh();
                                                if (!Path.HasExtension(fullPathFile))
                                                {
                                                    fullPathFile += ".ubf";
                                                }
                                                string fullPathFileOriginal = Path.Combine("C:\\BRIRITOR\\FORMAT\\", Path.GetFileNameWithoutExtension(fullPathFile));

                                                // Same shift as for altura 2, by the alturaMM of the
                                                // module just before this one in the list.
                                                double alturaMMAnterior = 0;

                                                try
                                                {
                                                    alturaMMAnterior = printerInProcess.modalsPrinters[j - 1].alturaMM;
                                                }
                                                catch { }

                                                for (int z = 0; z < ctrl.ColeccionDeObjetos.getObjectCollection().Count; z++)
                                                {
                                                    ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY = ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY - alturaMMAnterior;

                                                    if (ctrl.ColeccionDeObjetos.getObjectCollection()[z] is LineAplink)
                                                    {
                                                        // trabajo con lineas
                                                        (ctrl.ColeccionDeObjetos.getObjectCollection()[z] as LineAplink).posicionYFinal = (ctrl.ColeccionDeObjetos.getObjectCollection()[z] as LineAplink).posicionYFinal - Convert.ToSingle(alturaMMAnterior);
                                                    }
                                                }

                                                fullPathFileOriginal = fullPathFileOriginal + "_" + printerInProcess.modalsPrinters[j].id + ".ubf";

                                                double heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));

                                                //Establecemos la height de la barra para la maquina LCX17
                                                if (printerInProcess.modalsPrinters[j].modelo.Equals("LCX17"))
                                                {
                                                    heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17"));
                                                }
                                                else if (printerInProcess.modalsPrinters[j].modelo.Equals("MRX140"))
                                                {
                                                    heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"));
                                                }


                                                int widthMachineForGuardarUbf = Convert.ToInt16(printerInProcess.PMAQUINA.WIDTH);
                                                ctrl.GuardarUbf(fullPathFileOriginal, widthMachineForGuardarUbf, heightBarraForGuardarUbf,
                                                    "APLINK", guardarConfiguracionFormato, printerInProcess, true, false);
                                                string fullPathFile_Machine = Path.Combine(Path.Combine(Path.Combine("C:\\", "BRIRITOR"), "FORMAT"), fullPathFile);
                                                files.Add(fullPathFileOriginal);
                                                int versionMachine = ctrl.getVersionFormato(fullPathFile_Machine, -1);
                                                IEscrituraConvertirUbYEnviarMRXCE convert = FachadaAplink.getControlConvertirUbYEnviarMRXCE(ctrl, printerInProcess, versionMachine);

                                                clsLongProcess frmProgreso = new clsLongProcess(ctrl, ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Waiting_to_printer_recive_all_Format"));
                                                try
                                                {
                                                    convert.ConvertirYENviarFichero(fullPathFileOriginal, picEnviarConfiguracion.Tag, out enviado, true, printerInProcess.modalsPrinters[j].id, false);
                                                    if (frmProgreso != null)
                                                    {
                                                        frmProgreso.Close();
                                                    }
                                                }
                                                catch
                                                {
                                                    if (frmProgreso != null)
                                                    {
                                                        frmProgreso.Close();
                                                    }
                                                    throw new Exception();
                                                }

                                                try
                                                {
                                                    progressBarSendFormats.Value = progressBarSendFormats.Value + (100 / formatosSeleccionados.Count);
                                                    progressBarSendFormats.Refresh();
                                                    progressBarSendFormats.Update();
                                                }
                                                catch
                                                {
                                                    progressBarSendFormats.Value = 100;
                                                    progressBarSendFormats.Refresh();
                                                    progressBarSendFormats.Update();
                                                }
                                            }
                                            if (printerInProcess.modalsPrinters[j].altura == 4)
                                            {
                                                string fullPathFile = Path.Combine("C:\\BRIRITOR\\FORMAT\\", formatosSeleccionados[i].ToString());
                                                lblMensajes.Text = ctrl.Traductor("Frm_Print_Send_Template");
                                                lblMensajes.Refresh();
                                                if (!Path.HasExtension(fullPathFile))
                                                {
                                                    fullPathFile += ".ubf";
                                                }
                                                string fullPathFileOriginal = Path.Combine("C:\\BRIRITOR\\FORMAT\\", Path.GetFileNameWithoutExtension(fullPathFile));

                                                // Same shift as for altura 2 and 3, by the alturaMM
                                                // of the previous module in the list.
                                                double alturaMMAnterior = 0;

                                                try
                                                {
                                                    alturaMMAnterior = printerInProcess.modalsPrinters[j - 1].alturaMM;
                                                }
                                                catch { }

                                                for (int z = 0; z < ctrl.ColeccionDeObjetos.getObjectCollection().Count; z++)
                                                {
                                                    ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY = ctrl.ColeccionDeObjetos.getObjectCollection()[z].PositionY - alturaMMAnterior;

                                                    if (ctrl.ColeccionDeObjetos.getObjectCollection()[z] is LineAplink)
                                                    {
                                                        // trabajo con lineas
                                                        (ctrl.ColeccionDeObjetos.getObjectCollection()[z] as LineAplink).posicionYFinal = (ctrl.ColeccionDeObjetos.getObjectCollection()[z] as LineAplink).posicionYFinal - Convert.ToSingle(alturaMMAnterior);
                                                    }
                                                }

                                                fullPathFileOriginal = fullPathFileOriginal + "_" + printerInProcess.modalsPrinters[j].id + ".ubf";

                                                double heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));

                                                //Establecemos la height de la barra para la maquina LCX17
                                                if (printerInProcess.modalsPrinters[j].modelo.Equals("LCX17"))
                                                {
                                                    heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17"));
                                                }
                                                else if (printerInProcess.modalsPrinters[j].modelo.Equals("MRX140"))
                                                {
                                                    heightBarraForGuardarUbf = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"));
                                                }


                                                int widthMachineForGuardarUbf = Convert.ToInt16(printerInProcess.PMAQUINA.WIDTH);
                                                ctrl.GuardarUbf(fullPathFileOriginal, widthMachineForGuardarUbf, heightBarraForGuardarUbf,
                                                    "APLINK", guardarConfiguracionFormato, printerInProcess, true, false);
                                                string fullPathFile_Machine = Path.Combine(Path.Combine(Path.Combine("C:\\", "BRIRITOR"), "FORMAT"), fullPathFile);
                                                files.Add(fullPathFileOriginal);
                                                int versionMachine = ctrl.getVersionFormato(fullPathFile_Machine, -1);
                                                IEscrituraConvertirUbYEnviarMRXCE convert = FachadaAplink.getControlConvertirUbYEnviarMRXCE(ctrl, printerInProcess, versionMachine);

                                                clsLongProcess frmProgreso = new clsLongProcess(ctrl, ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Waiting_to_printer_recive_all_Format"));
                                                try
                                                {
                                                    convert.ConvertirYENviarFichero(fullPathFileOriginal, picEnviarConfiguracion.Tag, out enviado, true, printerInProcess.modalsPrinters[j].id, false);
                                                    if (frmProgreso != null)
                                                    {
                                                        frmProgreso.Close();
                                                    }
                                                }
                                                catch
                                                {
                                                    if (frmProgreso != null)
                                                    {
                                                        frmProgreso.Close();
                                                    }
                                                    throw new Exception();
                                                }

                                                try
                                                {
                                                    progressBarSendFormats.Value = progressBarSendFormats.Value + (100 / formatosSeleccionados.Count);
                                                    progressBarSendFormats.Refresh();
                                                    progressBarSendFormats.Update();
                                                }
                                                catch
                                                {
                                                    progressBarSendFormats.Value = 100;
                                                    progressBarSendFormats.Refresh();
                                                    progressBarSendFormats.Update();
                                                }
                                            }
                                            //recargamos la coleccion para el siguiente modular...
                                            recargarColeccion(formatosSeleccionados[i].ToString());
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                                        filesErrorTypeLetterZoom.Add(fileName);
                                    }
                                }

                                prgBar.Value = 50;
                                prgBar.Refresh();
                                FinalizarEnvioDeFormatos();
                            }
                        }

                        // Waits 150 ms between the upload branches and the print commands for this
                        // printer.
                        Thread.Sleep(150);

                        #region IMPRESION DE FORMATOS
                        // Printing runs for every printer with the print switch on, whether or not
                        // the ping succeeded or any upload branch ran. Non-modular printers print
                        // first and then activate the configuration. Modular printers activate the
                        // per-module configuration first and then print.
                        if (picEnviarImprimir.Tag.Equals("on") && !cancelar)
                        {
                            if (!printerInProcess.IsModalPrinter)
                            {
                                IniciarImpresionDeFormatos();
                                for (int i = 0; i < formatosSeleccionados.Count; i++)
                                {
                                    // Each format gets a new Aplink printer with a Timeout of
                                    // 5000. The print name comes from the form's fileName field,
                                    // with .ubf appended when the text does not contain it
                                    // anywhere. So "abc" becomes "abc.ubf", while "abc.ubf.bak" is
                                    // left as it is.
                                    aplink.Printer printer_Aplink = new aplink.Printer();
                                    printer_Aplink.Encoding = ctrl.configuracion.getEncoding();
                                    printer_Aplink.IpAddress = printerInProcess.PRINTER_IP;
                                    printer_Aplink.TcpPort = printerInProcess.PRINTER_PORT;
                                    printer_Aplink.Timeout = 5000;
                                    if (!fileName.Contains(".ubf"))
                                    {
                                        fileName += ".ubf";
                                    }
                                    if (picEnviarImprimir.Tag.ToString() == "on")
                                    {
                                        Impr comandoImprimir = new Impr(Path.GetFileName(fileName), 0, new Impr.VariableCollection());
                                        // With all heads selected, one Impr is sent without a
                                        // head. When the configuration switch is on, the Send
                                        // overload with head -1 and true is used instead. Only
                                        // this path stores the reply in answer.
                                        if (printHeadInProcess.Equals(ctrl.Traductor("Frm_PrintHead_All")))
                                        {
                                            if (picEnviarConfiguracion.Tag.ToString().Equals("on"))
                                            {
                                                answer = comandoImprimir.Send(printer_Aplink, -1, true);
                                            }
                                            else
                                            {
                                                answer = comandoImprimir.Send(printer_Aplink);
                                            }
                                        }
                                        else
                                        {
                                            // A named head becomes a zero-based index, so "2"
                                            // gives 1, and text that is not a number leaves
                                            // cabezal at 0. A failed reply shows a warning and
                                            // ends the whole call with false, so later formats and
                                            // printers are skipped and
                                            // FinalizarImpresionDeFormatos is not called.
                                            int cabezal = 0;
                                            try
                                            {
                                                cabezal = Convert.ToInt32(printHeadInProcess) - 1;
                                            }
                                            catch { }
                                            bool impresionCorrecta;
                                            if (picEnviarConfiguracion.Tag.ToString().Equals("on"))
                                            {
                                                impresionCorrecta = comandoImprimir.Send(printer_Aplink, cabezal, true).CommandSuccessful;
                                            }
                                            else
                                            {
                                                impresionCorrecta = comandoImprimir.Send(printer_Aplink, cabezal).CommandSuccessful;
                                            }
                                            if (!impresionCorrecta)
                                            {
                                                frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Print_Send_Error_V2"), 3, true, false, "", 0, "");
                                                frmMsj2.ShowDialog();
                                                return false;
                                            }
                                        }
                                        lblMensajes.Text = ctrl.Traductor("Frm_Print_Print_Format") + " " + formatosSeleccionados[i].ToString();
                                        lblMensajes.Refresh();
                                        this.Refresh();
                                    }
                                    // Configuration is activated after printing, and only for
                                    // printers whose ipVersion is not 2. The configuration file
                                    // name is fileName with its extension changed to .ubc.
                                    if (picEnviarConfiguracion.Tag.ToString() == "on" && ipVersion != 2)
                                    {
                                        ActiveConfiguration comandoConfiguracion = new ActiveConfiguration(Path.ChangeExtension(Path.GetFileName(fileName), "ubc"), false);
                                        if (printHeadInProcess.Equals(ctrl.Traductor("Frm_PrintHead_All")))
                                        {
                                            // For all heads the command goes out once without a
                                            // head, then once for each head listed in the combo,
                                            // skipping the all-heads entry. Worked: the entries
                                            // all-heads, "1" and "2" send with no head, then to
                                            // head 0, then to head 1; a "0" entry stays 0. If an
                                            // entry is not a number, the catch sends once more to
                                            // head 0 and skips the remaining entries.
                                            comandoConfiguracion.Send(printer_Aplink);
                                            try
                                            {
                                                for (int h = 0; h < Items.Count; h++)
                                                {
                                                    if (!Items[h].ToString().Equals(ctrl.Traductor("Frm_PrintHead_All")))
                                                    {
                                                        int cabezal = Convert.ToInt16(Items[h].ToString());
                                                        if (cabezal > 0)
                                                        {
                                                            cabezal--;
                                                        }
                                                        comandoConfiguracion.Send(printer_Aplink, cabezal);
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                comandoConfiguracion.Send(printer_Aplink, 0);
                                            }
                                        }
                                        else
                                        {
                                            int cabezal = 0;
                                            try
                                            {
                                                cabezal = Convert.ToInt32(printHeadInProcess) - 1;
                                            }
                                            catch { }
                                            comandoConfiguracion.Send(printer_Aplink, cabezal);
                                        }
                                        this.Refresh();
                                        lblMensajes.Text = ctrl.Traductor("Frm_Print_Set_Configuration") + " " + formatosSeleccionados[i].ToString();
                                        lblMensajes.Refresh();
                                    }
                                    // The print bar adds 100 / formats for each format, whatever
                                    // the outcome.
                                    progressBarPrintFormat.Value = progressBarPrintFormat.Value + (100 / formatosSeleccionados.Count);
                                    progressBarPrintFormat.Refresh();
                                    progressBarPrintFormat.Update();
                                }
                                prgBar.Value = 100;
                                prgBar.Refresh();
                                // The phase is reported as successful only when answer holds a
                                // successful reply. answer is null when no all-heads print has
                                // been sent during this call, and then the phase ends as failed
                                // even if the per-head prints succeeded.
                                if (answer != null)
                                {
                                    if (answer.CommandSuccessful)
                                        FinalizarImpresionDeFormatos(true);
                                    else
                                        FinalizarImpresionDeFormatos(false);
                                }
                                else
                                {
                                    FinalizarImpresionDeFormatos(false);
                                }
                            }
                            if (printerInProcess.IsModalPrinter)
                            {
                                bool errorImpresion = false;
                                IniciarImpresionDeFormatos();
                                for (int i = 0; i < formatosSeleccionados.Count; i++)
                                {
                                    // The Timeout here is 3000. Per-module names come from
                                    // fileName: "abc.ubf" on module id 2 gives abc_2.ubc for the
                                    // configuration and abc_2.ubf for printing. The configuration
                                    // command for that module goes to head 2.
                                    aplink.Printer printer_Aplink = new aplink.Printer();
                                    printer_Aplink.Encoding = ctrl.configuracion.getEncoding();
                                    printer_Aplink.IpAddress = printerInProcess.PRINTER_IP;
                                    printer_Aplink.TcpPort = printerInProcess.PRINTER_PORT;
                                    printer_Aplink.Timeout = 3000;
                                    if (!fileName.Contains(".ubf"))
                                    {
                                        fileName += ".ubf";
                                    }
                                    if (picEnviarConfiguracion.Tag.ToString() == "on")
                                    {
                                        for (int j = 0; j < printerInProcess.modalsPrinters.Count; j++)
                                        {
                                            string ficheroConfiguracion = Path.GetFileNameWithoutExtension(fileName);
                                            ficheroConfiguracion = ficheroConfiguracion + "_" + printerInProcess.modalsPrinters[j].id + ".ubc";
                                            ActiveConfiguration comandoConfiguracion = new ActiveConfiguration(Path.ChangeExtension(Path.GetFileName(ficheroConfiguracion), "ubc"), false);
                                            comandoConfiguracion.Send(printer_Aplink, printerInProcess.modalsPrinters[j].id);
                                        }
                                        this.Refresh();
                                        lblMensajes.Text = ctrl.Traductor("Frm_Print_Set_Configuration") + " " + formatosSeleccionados[i].ToString();
                                        lblMensajes.Refresh();
                                    }
                                    if (picEnviarImprimir.Tag.ToString() == "on")
                                    {
                                        // When ctrl.getMaquinaNuevaV2 is false for this printer,
                                        // each module prints its file on the head equal to its
                                        // module id. Otherwise bCabezalSimple pairs the modules: a
                                        // model containing BICOLOR or MRX140 prints on id - 1 (id
                                        // 1 stays 1), the next module in the list is skipped, and
                                        // the flag is then reset. Worked: modules id 1 BICOLOR, id
                                        // 2 and id 3 plain send abc_1.ubf to head 1, skip id 2,
                                        // and send abc_3.ubf to head 3.
                                        bool bCabezalSimple = true;
                                        for (int j = 0; j < printerInProcess.modalsPrinters.Count; j++)
                                        {
                                            int idModal = printerInProcess.modalsPrinters[j].id;
                                            if (!ctrl.getMaquinaNuevaV2(printerInProcess))
                                            {
                                                string ficheroModular = Path.GetFileNameWithoutExtension(fileName);
                                                ficheroModular = ficheroModular + "_" + idModal + ".ubf";
                                                Impr comandoImprimir = new Impr(Path.GetFileName(ficheroModular), 0, new Impr.VariableCollection());
                                                if (!comandoImprimir.Send(printer_Aplink, idModal, false).CommandSuccessful)
                                                {
                                                    // A failed reply does not stop the loop. It sets
                                                    // errorImpresion and shows a warning that names the
                                                    // file and the module id.
                                                    errorImpresion = true;
                                                    frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Seleccionar_Manualmente_Impresion_Modular_cabezal_X"), ficheroModular, idModal.ToString()), 3, true, false, "", 3000, "");
                                                    frmMsj2.ShowDialog();
                                                }
                                            }
                                            else if (bCabezalSimple)
                                            {
                                                if (!printerInProcess.modalsPrinters[j].modelo.ToUpper().Contains("BICOLOR") && !printerInProcess.modalsPrinters[j].modelo.ToUpper().Contains("MRX140"))
                                                {
                                                    bCabezalSimple = true;
                                                    string ficheroModular = Path.GetFileNameWithoutExtension(fileName);
                                                    ficheroModular = ficheroModular + "_" + idModal + ".ubf";
                                                    Impr comandoImprimir = new Impr(Path.GetFileName(ficheroModular), 0, new Impr.VariableCollection());
                                                    if (!comandoImprimir.Send(printer_Aplink, idModal, false).CommandSuccessful)
                                                    {
                                                        errorImpresion = true;
                                                        frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Seleccionar_Manualmente_Impresion_Modular_cabezal_X"), ficheroModular, idModal.ToString()), 3, true, false, "", 3000, "");
                                                        frmMsj2.ShowDialog();
                                                    }
                                                }
                                                else
                                                {
                                                    bCabezalSimple = false;
                                                    int cabezal = idModal;
                                                    if (cabezal > 1)
                                                    {
                                                        cabezal--;
                                                    }
                                                    string ficheroModular = Path.GetFileNameWithoutExtension(fileName);
                                                    ficheroModular = ficheroModular + "_" + idModal + ".ubf";
                                                    Impr comandoImprimir = new Impr(Path.GetFileName(ficheroModular), 0, new Impr.VariableCollection());
                                                    if (!comandoImprimir.Send(printer_Aplink, cabezal, false).CommandSuccessful)
                                                    {
                                                        errorImpresion = true;
                                                        frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Seleccionar_Manualmente_Impresion_Modular_cabezal_X"), ficheroModular, idModal.ToString()), 3, true, false, "", 3000, "");
                                                        frmMsj2.ShowDialog();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                bCabezalSimple = true;
                                            }
                                        }
                                        lblMensajes.Text = ctrl.Traductor("Frm_Print_Print_Format") + " " + formatosSeleccionados[i].ToString();
                                        lblMensajes.Refresh();
                                        this.Refresh();
                                    }
                                    progressBarPrintFormat.Value = progressBarPrintFormat.Value + (100 / formatosSeleccionados.Count);
                                    progressBarPrintFormat.Refresh();
                                    progressBarPrintFormat.Update();
                                }
                                prgBar.Value = 100;
                                prgBar.Refresh();
                                // The phase result comes from errorImpresion here, so it is true
                                // when every module print reply succeeded.
                                if (!errorImpresion)
                                    FinalizarImpresionDeFormatos(true);
                                else
                                    FinalizarImpresionDeFormatos(false);
                            }
                        }
                        #endregion

                        // The error list is shown after each printer, with at most ten entries
                        // followed by "....." when there are more. Worked: 12 entries show the
                        // first 10, one per line, then ".....".
                        if (filesErrorTypeLetterZoom.Count > 0)
                        {
                            string sMessage = string.Empty;
                            for (int z = 0; z < filesErrorTypeLetterZoom.Count; z++)
                            {
                                if (z < 10)
                                {
                                    sMessage = sMessage + filesErrorTypeLetterZoom[z].ToString() + "\r\n";
                                }
                                else
                                {
                                    sMessage += ".....";
                                    break;
                                }
                            }
                            frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), sMessage, 3, true, false, "", 0, "");
                            frmMsj2.ShowDialog();
                        }
                        #region BORRAR ARCHIVOS APLINK TEMPORALES

                        // For modular printers, the module copies abc_<id>.ubf are deleted from
                        // C:/BRIRITOR/FORMAT for every format and module. Any exception ends the
                        // clean-up quietly and does not change the result.
                        try
                        {
                            for (int i = 0; i < formatosSeleccionados.Count; i++)
                            {
                                if (printerInProcess.IsModalPrinter)
                                {
                                    for (int j = 0; j < printerInProcess.modalsPrinters.Count; j++)
                                    {
                                        string fileToDelete = Path.GetFileNameWithoutExtension(formatosSeleccionados[i]);
                                        fileToDelete = fileToDelete + "_" + printerInProcess.modalsPrinters[j].id + ".ubf";
                                        if (File.Exists(Path.Combine("C:/BRIRITOR/FORMAT/" + fileToDelete)))
                                        {
                                            File.Delete(Path.Combine("C:/BRIRITOR/FORMAT/" + fileToDelete));
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        #endregion
                    }
                    catch
                    {
                        //No se ha podido conectar con la maquina por FTP;
                        frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Print_Error_FTP"), 1, true, false, "", 0, "");
                        frmMsj2.ShowDialog();
                        // Returning here skips the remaining printers and leaves enviado with
                        // whatever value the branches gave it.
                        return false;
                    }


                }
                // Reached once every printer pass has finished. enviado is set true here
                // regardless of the per-file errors listed earlier.
                if (!cancelar)
                {
                    frmMsj.Close();
                    prgBar.Visible = false;
                    enviado = true;
                    return true;
                }
                else
                {
                    frmMsj.Close();
                    prgBar.Visible = false;
                    return false;
                }
            }
            catch
            {
                // This catch covers the set-up and both loading passes, for example a format that
                // fails to load or a rescaled image that cannot be saved. It reports the same FTP
                // error text as a failed printer pass.
                frmMsj.Close();
                frmMsj.Dispose();
                //No se ha podido conectar con la maquina por FTP;
                frmMensajeUnicoOk frmMsj2 = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Print_Error_FTP"), 1, true, false, "", 0, "");
                frmMsj2.ShowDialog();
                return false;
            }
        }
    }
}
