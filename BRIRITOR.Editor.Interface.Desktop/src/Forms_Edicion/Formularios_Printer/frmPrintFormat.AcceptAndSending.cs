/*
 * Loads saved label formats into the controller, runs the Aplink send when the user accepts, and
 * keeps the dialog's grids, header switches and progress bars in step. picAccept_Click calls
 * aceptarFormularioFormatosAplink. On success it saves the printer, shows a result message and
 * closes the form. The Iniciar/Finalizar pairs show each stage's progress bar and then replace it
 * with a tick image. FinalizarImpresionDeFormatos also sets pLoPoneAImprimir, which
 * picAccept_Click reads to choose its success message. The printer grid uses column 0 as the
 * selection checkbox, columns 1 and 2 as name and IP, column 3 as the print-head choice, and the
 * column 4 Tag "true" to mark a row as selectable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net;
using log4net.Util;
using Microsoft.Win32;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Printer.API;
using File = System.IO.File;
using static BRIRITOR.Editor.Control.ctrlPrincipal;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer
{
    public partial class frmPrintFormat : Form
    {


        /// <summary>
        /// Replaces every object held by the controller with the objects read from the named format
        /// file, loading them as the Aplink machine type.
        /// </summary>
        private void recargarColeccion(string formatoSeleccionado)
        {
            // Formats are read from the fixed format folder, and ".ubf" is added when missing, so
            // "Label1" becomes C:\BRIRITOR\FORMAT\Label1.ubf.
            string pathFormato = Path.Combine(@"C:\BRIRITOR\FORMAT\", formatoSeleccionado.ToString());
            if (!pathFormato.EndsWith(".ubf"))
            {
                pathFormato = pathFormato + ".ubf";
            }
            double width;
            double heigth;
            List<BaseObject> lo = ctrl.CargarUbf(pathFormato, out width, out heigth, ctrlPrincipal.MachineTypes.Aplink);
            // The old objects are cleared before the new list is added, so the loaded format
            // replaces the current one instead of being appended to it.
            ctrl.deleteObjectToListALL();
            Graphics g = CreateGraphics();
            // The Graphics from this form is passed along with the object list so the controller
            // can lay the objects out on it.
            ctrl.addListObjectLista(lo, g);
        }


        /// <summary>
        /// Works only when the configured printer type reads "aplink" in any letter case; for other
        /// types nothing happens and the dialog stays open. An exception anywhere in the flow shows
        /// the FTP error message, and the form is not closed.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            try
            {
                if (ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("aplink"))
                {
                    // Nothing in this method changes this flag, so the canvas warning below only
                    // informs, and the send follows it.
                    bool printSheetSizeLow = true;
                    // A canvas 1000 units wide or wider gets the warning first: 1200 shows it, 999
                    // does not.
                    if (ctrl.canvasWidth >= 1000)
                    {
                        String print_msg_1 = ctrl.Traductor("Frm_Message_Size_Canvas_Configuration");
                        String print_msg_2 = ctrl.Traductor("Frm_Message_Size_Canvas_Configuration_1");
                        String print_msg_3 = ctrl.Traductor("Frm_Message_Size_Canvas_Configuration_2");
                        String print_msg_4 = ctrl.Traductor("Frm_Message_Size_Canvas_Configuration_3");

                        String print_msg;

                        // Machines for which getMaquinaNuevaV2 is true get the warning without its
                        // second text line.
                        if (ctrl.getMaquinaNuevaV2())
                        {
                            print_msg = print_msg_1 + "\n\n" + print_msg_3 + "\n" + print_msg_4;
                        }
                        else
                        {
                            print_msg = print_msg_1 + "\n\n" + print_msg_2 + "\n" + print_msg_3 + "\n" + print_msg_4;
                        }

                        frmMensajeUnicoOk mensajePrint = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), print_msg, 3, true, false, "", 0);
                        mensajePrint.ShowDialog();
                        mensajePrint.Dispose();
                    }

                    if (printSheetSizeLow)
                    {
                        bool enviado = false;
                        // The call runs before enviado is read, so the out value is already set;
                        // the send counts as done only if the method returns true and also reports
                        // enviado as true.
                        if (aceptarFormularioFormatosAplink(out enviado) & enviado)
                        {
                            // The printer selection is saved only after a successful send.
                            ctrl.GuardarImpresora();
                            prgBar.Value = 100;
                            prgBar.Refresh();
                            lblMensajes.Visible = false;

                            // pLoPoneAImprimir comes from FinalizarImpresionDeFormatos. If
                            // printing was started, the plain success text is shown. If the print
                            // switch was on but printing did not start, the user gets the "not put
                            // to print" text. Otherwise the success text is shown again.
                            if (pLoPoneAImprimir)
                            {
                                frmMensajeUnicoOk mensajePrint = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), ctrl.Traductor("Frm_Print_BODY_OK"), 2, true, false, string.Empty, 1500)
                                {
                                    StartPosition = FormStartPosition.CenterScreen
                                };
                                mensajePrint.ShowDialog();
                                mensajePrint.Close();
                                mensajePrint.Dispose();
                            }
                            else if (picEnviarImprimir.Tag.Equals("on"))
                            {
                                frmMensajeUnicoOk mensajePrint = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), ctrl.Traductor("Frm_Mensaje_No_Se_Ha_Puesto_A_Imprimir"), 3, true, false, string.Empty, 3000)
                                {
                                    StartPosition = FormStartPosition.CenterScreen
                                };
                                mensajePrint.ShowDialog();
                                mensajePrint.Close();
                                mensajePrint.Dispose();
                            }
                            else
                            {
                                frmMensajeUnicoOk mensajePrint = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Print_TIT_OK"), ctrl.Traductor("Frm_Print_BODY_OK"), 2, true, false, string.Empty, 1500)
                                {
                                    StartPosition = FormStartPosition.CenterScreen
                                };
                                mensajePrint.ShowDialog();
                                mensajePrint.Close();
                                mensajePrint.Dispose();
                            }

                            // The temporary bitmap is removed after a successful send; a failed
                            // delete is ignored so the form still closes.
                            if (File.Exists(@"C:/BRIRITOR/tmp.bmp"))
                            {
                                try
                                {
                                    File.Delete(@"C:/BRIRITOR/tmp.bmp");
                                }
                                catch
                                {
                                }
                            }
                            Close();
                        }
                        else
                        {
                            // A false return or a false enviado both land here: the FTP error is
                            // shown and the dialog closes.
                            frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Print_Error_FTP"), 2, true);
                            mensaje.ShowDialog();
                            mensaje.Dispose();
                            Close();
                        }
                    }
                    else
                    {
                        Close();
                    }
                }
            }
            catch
            {
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Print_Error_FTP"), 2, true);
                mensaje.ShowDialog();
                mensaje.Dispose();
            }
        }
#region "Metodos versiones nuevas"

        /// <summary>
        /// Collects the file names of installed fonts whose registry entry names contain the given
        /// font name, searching the machine-wide Fonts key first and then the current user's. Any
        /// exception is logged, and the method then returns an empty array instead of a partial
        /// list.
        /// </summary>
        private String[] getFontFileNames(String font)
        {
            try
            {
                List<String> fileNames = new List<String>();
                RegistryKey rk = Registry.LocalMachine;
                rk = rk.OpenSubKey("SOFTWARE\\" + "\\Microsoft\\" + "\\Windows NT\\" + "\\CurrentVersion\\"
                + "\\Fonts");
                RegistryKey rkUser = Registry.CurrentUser;
                String[] fontList = rkUser.GetSubKeyNames();
                String userName = Environment.UserName;
                rkUser = rkUser.OpenSubKey("SOFTWARE\\" + "\\Microsoft\\" + "\\Windows NT\\" + "\\CurrentVersion\\"
                + "\\Fonts");
                String[] aKeys = new String[0];
                String[] aKeys2 = new String[0];
                // A key that does not open leaves its own list empty; the other is still read.
                if (rk != null)
                {
                    aKeys = rk.GetValueNames();
                }
                if (rkUser != null)
                {
                    aKeys2 = rkUser.GetValueNames();
                }

                foreach (String keyName in aKeys)
                {
                    // The match is a case-insensitive substring test, so "arial" picks up both
                    // "Arial (TrueType)" and "Arial Bold (TrueType)", and each match adds its own
                    // file.
                    if (keyName.ToUpper().Contains(font.ToUpper()))
                    {
                        // The value data, not the entry name, is added: that is the font's file
                        // name as stored in the registry.
                        fileNames.Add(rk.GetValue(keyName).ToString());
                    }
                }
                foreach (String keyName in aKeys2)
                {
                    if (keyName.ToUpper().Contains(font.ToUpper()))
                    {
                        fileNames.Add(rkUser.GetValue(keyName).ToString());
                    }
                }

                // Both keys are closed here; the null-conditional covers a key that did not open.
                rk?.Close();
                rkUser?.Close();
                return fileNames.ToArray();
            }

            catch (Exception exc)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + exc.ToString());
                return new String[0];
            }

        }

        /// <summary>
        /// For a pictogram, returns the given path and its "d" and "t" variants, keeping only those
        /// that exist on disk, so "sign.bmp" can yield sign.bmp, signd.bmp and signt.bmp. For any
        /// other image it returns the object's own Path without checking the disk and ignores the
        /// path argument. An exception gives an empty list.
        /// </summary>
        private ArrayList getImagenesFileNames(ImageObject objeto, String path)
        {
            try
            {
                ArrayList imagenes = new ArrayList();


                if (objeto.bolPictograma == true)
                {
                    if (File.Exists(path))
                    {
                        imagenes.Add(path);
                    }
                    // Replace changes every ".bmp" in the path, not only the extension.
                    if (File.Exists(path.Replace(".bmp", "d.bmp")))
                    {
                        imagenes.Add(path.Replace(".bmp", "d.bmp"));
                    }
                    if (File.Exists(path.Replace(".bmp", "t.bmp")))
                    {
                        imagenes.Add(path.Replace(".bmp", "t.bmp"));
                    }
                }
                else
                {
                    imagenes.Add(objeto.Path);
                }
                return imagenes;
            }
            catch
            {
                return new ArrayList();
            }
        }
     
#endregion

#region "Metodos barras de progreso"

    
        /// <summary>
        /// Each Iniciar method shows its stage's bar at 0, and the matching Finalizar method hides
        /// it, sets it to 100 and shows that stage's tick image. Call them in pairs, one pair per
        /// stage.
        /// </summary>
        private void IniciarEnvioDeConfiguracion()
        {
            progressBarSendConfiguracion.Visible = true;
            progressBarSendConfiguracion.Value = 0;
        }
        private void FinalizarEnvioDeConfiguracion()
        {
            progressBarSendConfiguracion.Visible = false;
            progressBarSendConfiguracion.Value = 100;
            progressBarSendConfiguracion.ResumeLayout();
            picOkSendconfiguration.Visible = true;
            progressBarSendConfiguracion.Update();
            progressBarSendConfiguracion.Refresh();
            // Refreshing the whole form repaints the tick image and the hidden bar straight away.
            this.Refresh();
        }
        private void IniciarEnvioDeFormatos()
        {
            progressBarSendFormats.Visible = true;
            progressBarSendFormats.Value = 0;
        }
        private void FinalizarEnvioDeFormatos()
        {
            progressBarSendFormats.Visible = false;
            picOkSendFormat.Visible = true;
            progressBarSendFormats.Value = 100;
            progressBarSendFormats.ResumeLayout();
            progressBarSendFormats.Update();
            progressBarSendFormats.Refresh();
            //añadimos un sleep para que no haya condicion de carrera en las progressBar.
            Thread.Sleep(100);
            this.Refresh();
        }
        private void IniciarEnvioDeFuenteYImagenes()
        {
            progressBarSendImageAndFonts.Value = 0;
            progressBarSendImageAndFonts.Visible = true;
        }
        private void FinalizarEnvioDeFuenteYImagenes()
        {
            progressBarSendImageAndFonts.Value = 100;
            picOkSendFonts.Visible = true;
            progressBarSendImageAndFonts.Visible = false;
            progressBarSendImageAndFonts.ResumeLayout();
            progressBarSendImageAndFonts.Update();
            progressBarSendImageAndFonts.Refresh();
            //añadimos un sleep para que no haya condicion de carrera en las progressBar.
            Thread.Sleep(100);
            this.Refresh();
        }
        private void IniciarImpresionDeFormatos()
        {
            progressBarPrintFormat.Value = 0;
            progressBarPrintFormat.Visible = true;
        }
        /// <summary>
        /// Ends the print stage, shows the accept icon or the delete icon, and records the outcome
        /// in pLoPoneAImprimir for picAccept_Click.
        /// </summary>
        private void FinalizarImpresionDeFormatos(bool imprimir)
        {
            progressBarPrintFormat.Value = 100;
            progressBarPrintFormat.Visible = false;
            picOkPrintFormats.Visible = true;
            if (imprimir)
            {
                picOkPrintFormats.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;                
                pLoPoneAImprimir = true;
            }
            else
            {
                picOkPrintFormats.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Borrar;
                pLoPoneAImprimir = false;
            }
            progressBarPrintFormat.ResumeLayout();
            progressBarPrintFormat.Update();
            progressBarPrintFormat.Refresh();
            //añadimos un sleep para que no haya condicion de carrera en las progressBar.
            Thread.Sleep(100);
            this.Refresh();
        }
        

#endregion

#region "Metodos que dibuja las listas"
        /// <summary>
        /// Re-evaluates every row each time rows are added, not only the new ones, so earlier rows
        /// get their checkbox state and Tag set again.
        /// </summary>
        private void dgPrinters_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgPrinters.Rows.Count > 0)
            {
                for (int pRow = 0; pRow < dgPrinters.Rows.Count; pRow++)
                {
                    // Mono raises RowsAdded before the new row's cells hold their values.
                    String printerName = Convert.ToString(dgPrinters.Rows[pRow].Cells[1].Value);
                    String printerIP = Convert.ToString(dgPrinters.Rows[pRow].Cells[2].Value);
                    // Only the row whose name and IP both equal the configured printer's, compared
                    // case-sensitively, can start checked. Even that row stays unchecked unless
                    // its column 4 Tag is "true".
                    if (printerName.ToString().Equals(ctrl.machine.PRINTER_NAME) && printerIP.ToString().Equals(ctrl.machine.PRINTER_IP))
                    {
                        // Any row with column 4 Tag "true" makes the accept button visible. Rows
                        // without it never hide the button again.
                        if (dgPrinters.Rows[pRow].Cells[4].Tag != null && dgPrinters.Rows[pRow].Cells[4].Tag.ToString().ToLower().Equals("true"))
                        {
                            dgPrinters.Rows[pRow].Cells[0].Value = true;
                            dgPrinters.Rows[pRow].Cells[0].Tag = "on";
                            picAccept.Visible = true;
                        }
                        else
                        {
                            dgPrinters.Rows[pRow].Cells[0].Value = false;
                            dgPrinters.Rows[pRow].Cells[0].Tag = "off";
                        }
                        continue;
                    }
                    if (dgPrinters.Rows[pRow].Cells[4].Tag != null && dgPrinters.Rows[pRow].Cells[4].Tag.ToString().ToLower().Equals("true"))
                    {
                        dgPrinters.Rows[pRow].Cells[0].Value = false;
                        dgPrinters.Rows[pRow].Cells[0].Tag = "off";
                        picAccept.Visible = true;
                        continue;
                    }
                    // Rows that are neither the configured printer nor marked selectable are
                    // unchecked and tagged "off".
                    dgPrinters.Rows[pRow].Cells[0].Value = false;
                    dgPrinters.Rows[pRow].Cells[0].Tag = "off";
                }
            }
        }

        private void dgFormats_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

        }
#endregion

#region "Eventos de la cabezera formulario"
        /// <summary>
        /// The header switch keeps its state in its Tag. Switching on checks only rows whose column
        /// 4 Tag is "true" and leaves the other rows as they were. Switching off unchecks every
        /// row, since both branches below set false.
        /// </summary>
        private void picSeleccionarTodoasLasImpresoras_Click(object sender, EventArgs e)
        {
            if (picSeleccionarTodoasLasImpresoras.Tag.ToString().ToLower().Equals("off"))
            {
                picSeleccionarTodoasLasImpresoras.Tag = "on";
                picSeleccionarTodoasLasImpresoras.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                for (int i = 0; i < dgPrinters.Rows.Count; i++)
                {
                    if (dgPrinters.Rows[i].Cells[4].Tag.ToString().ToLower().Equals("true"))
                    {
                        ((DataGridViewCheckBoxCell)dgPrinters.Rows[i].Cells[0]).Value = true;
                    }
                }
                dgPrinters.Refresh();
            }
            else
            {
                picSeleccionarTodoasLasImpresoras.Tag = "off";
                picSeleccionarTodoasLasImpresoras.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                for (int i = 0; i < dgPrinters.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell cBox = (DataGridViewCheckBoxCell)dgPrinters.Rows[i].Cells[0];
                    DataGridViewCell rPrinterName = dgPrinters.Rows[i].Cells[1];
                    if (dgPrinters.Rows[i].Cells[4].Tag.ToString().ToLower().Equals("true"))
                    {
                        cBox.Value = false;
                    }
                    else
                    {
                        cBox.Value = false;
                    }
                }
                dgPrinters.Refresh();
            }
        }

        /// <summary>
        /// Switching on checks every format row. Switching off keeps checked only the row whose
        /// displayed name equals fileName, ignoring case, and unchecks the rest.
        /// </summary>
        private void picSeleccionarTodosLosFormatos_Click(object sender, EventArgs e)
        {
            if (picSeleccionarTodosLosFormatos.Tag.ToString().ToLower().Equals("off"))
            {
                picSeleccionarTodosLosFormatos.Tag = "on";
                picSeleccionarTodosLosFormatos.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
                for (int i = 0; i < dgFormats.Rows.Count; i++)
                {
                    ((DataGridViewCheckBoxCell)dgFormats.Rows[i].Cells[0]).Value = true;
                }
                dgFormats.Refresh();
            }
            else
            {
                picSeleccionarTodosLosFormatos.Tag = "off";
                picSeleccionarTodosLosFormatos.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
                for (int i = 0; i < dgFormats.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell cBox = (DataGridViewCheckBoxCell)dgFormats.Rows[i].Cells[0];
                    DataGridViewCell rNombre = dgFormats.Rows[i].Cells[1];
                    if (fileName.ToLower().Equals(rNombre.FormattedValue.ToString().ToLower()))
                    {
                        cBox.Value = true;
                    }
                    else
                    {
                        cBox.Value = false;
                    }
                }
            }
        }
#endregion

        /// <summary>
        /// Rebuilds the print-head choices when a column 3 cell is entered, using the head count
        /// stored in that cell's Tag. The items belong to the whole column, which is why they are
        /// rebuilt on each entry. For a Tag of 4 the list is "All", 1, 2, 3, and the cell's value
        /// is reset to "All" every time it is entered.
        /// </summary>
        private void dgPrinters_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
            {
                if (e.RowIndex >= 0)
                {
                    if (dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
                    {
                        int numCabezalesMaximos = Convert.ToInt32( dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag);
                        DataGridViewComboBoxColumn combo = (DataGridViewComboBoxColumn)dgPrinters.Columns[3];
                        combo.Items.Clear();
                        for (int i = 1; i <= numCabezalesMaximos; i++)
                        {
                            if (i == 1)
                            {
                                combo.Items.Add(ctrl.Traductor("Frm_PrintHead_All").ToString());
                            }
                            else
                            {
                                combo.Items.Add(i-1);
                            }
                        }
                        // With a count of 2 the loop has produced "All" and 1; this trims the list
                        // back to "All" alone.
                        if (numCabezalesMaximos == 2)
                        {
                            combo.Items.Clear();
                            combo.Items.Add(ctrl.Traductor("Frm_PrintHead_All").ToString());
                        }
                        dgPrinters.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ctrl.Traductor("Frm_PrintHead_All").ToString();
                        dgPrinters.Update();
                    }
                }
            }
        }

        /// <summary>
        /// Escape runs the same path as the cancel button, called with null sender and arguments.
        /// </summary>
        private void frmPrintFormat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                picCancel_Click(null, null);
            }
        }

        /// <summary>
        /// Handling this event, even with an empty body, stops the DataGridView from showing its
        /// default error dialog for values the cells cannot display.
        /// </summary>
        private void dgPrinters_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
