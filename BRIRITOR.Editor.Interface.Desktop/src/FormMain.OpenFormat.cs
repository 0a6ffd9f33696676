/*
 * Loads a saved label file into the designer window and rebuilds the editing surface from it. The
 * controller ctrl reads the objects and the stored width and height. The method then works out
 * which printer models fit that height and machine type, and it may make the user pick another
 * printer before the canvas is sized. The controller's object list is emptied and refilled, and
 * each object's bitmap is placed on the canvas by kind, with GS1 stacked barcodes queued and
 * re-added at the end. Afterwards the window title, any stored data connection and the zoom are
 * restored.
 */
using System.Windows.Forms;
using System;
using System.Diagnostics;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using GenericCanvas;
using System.Collections.Generic;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Domain.Barcodes;
using Neodynamic.WinControls.BarcodeProfessional;
using System.Drawing;
using System.Linq;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion;
using System.IO;
using System.Security;
using BRIRITOR.Util;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using System.Windows.Media.Imaging;
using ClosedXML.Excel;
using System.Data.SqlClient;
using System.Data.OleDb;
using DraggableTabControl;
using Rebex.Net;
using System.Reflection;
using BRIRITOR.Editor.Canvas;
using System.Windows.Media;
using System.Media;
using System.Runtime.CompilerServices;
using AxWMPLib;
using Microsoft.VisualBasic;
using System.ServiceModel.Configuration;
using System.Web;
using BrivoVo;
using ClosedXML.Attributes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using BRIRITOR.HR.Control;
using BRIRITOR.TJX.Control;
using System.ServiceModel;
using System.Data.SqlTypes;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Opens the saved label at formato, replaces what is on the canvas and returns the label
        /// width. It returns 200 when anything throws, after the editor has been reset to a new
        /// label, and when an MRX 1435, MRX140 or LCX17 is required and another model is
        /// picked, in which case the canvas is left untouched. When the file yields no objects,
        /// placement is skipped, but the title, the data connection and the zoom are still updated.
        /// </summary>
        private double AbrirFormato(string formato)
        {
            // The class and method names in this entry log, and in the matching exit log, are
            // found through reflection at run time, so the logged text follows the method if it is
            // renamed or moved.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The label opened is no new one, as File > Open also resets before opening.
            FormatoNuevo = false;
            // The canvas holds its own FormatoNuevo flag, which is cleared here together with the
            // form's field so that the two agree for the opened label.
            canvas.FormatoNuevo = false;

            // The progress window is closed on the normal path, in the catch and before the early
            // returns for a wrong MRX or LCX17 model, so any new exit must close it too.
            clsLongProcess lp = new clsLongProcess(ctrl, "");
            // Any exception thrown from here to the final return lands in the outer catch,
            // including one from the printer dialogs or from object placement. That catch resets
            // the editor through Handle_NewLabel. Only the inner catch around the data connection
            // lets the open carry on after a failure.
            try
            {
                // The data-source tree is hidden before loading. It is shown again further down
                // only when the label carries a stored connection and
                // VerDataBaseConnectionNavegador(true) returns true.
                if (pnlDatasource.Visible)
                {
                    VerDAtaBaseConnectionTree(false);
                }
                double formatoAncho, formatoAlto;
                // CargarUbf returns the label's objects and writes the stored width and height
                // into the two out values. The code below treats -1 in either value as a missing
                // size. The Aplink machine type is passed whatever the current printer is.
                List<BaseObject> objetos = ctrl.CargarUbf(formato, out formatoAncho, out formatoAlto,ctrlPrincipal.MachineTypes.Aplink);
                // A null or empty list skips all sizing, printer checks and object placement, so
                // this method leaves the canvas items and the controller's object list untouched.
                // The title, data connection and zoom code after this block still runs.
                if (objetos != null && objetos.Count > 0)
                {
                    // Fonts are checked on the raw loaded objects, before any of them is turned
                    // into a canvas item.
                    ComprobarFuentesExistentes(objetos);
                    //antes de todo comprobamos si se trata de una impresora modular leyendo el .plt
                    bool blnModulario = ctrl.getImpresoraModular(formato, -1);

                    // If either size is -1, both are replaced, so a stored width survives only
                    // when the height was stored too. Example: width 100 and height -1, with
                    // machine WIDTH "120" and HEIGHT null, give width 120 and height 200.
                    if (formatoAncho == -1 || formatoAlto == -1)
                    {
                        if (ctrl.machine.PMAQUINA.WIDTH != null)
                        {
                            formatoAncho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                        }
                        else
                        {
                            // Without a machine width, the fallback is 200, the same value the
                            // method returns when it fails.
                            formatoAncho = 200;
                        }

                        if (ctrl.machine.PMAQUINA.HEIGHT != null)
                        {
                            // The machine's HEIGHT gets the same conversion as the width, and it
                            // falls back to 200 when null.
                            formatoAlto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                        }
                        else
                        {
                            formatoAlto = 200;
                        }
                    }

                    //Tipo de máquina del formato para poder filtrar el .plt:
                    string tipoDeMaquinaDelFormato = ctrl.getTipoDeMaquinaDeUnFormato(formato, -1);
                    // The array has nine slots, but most branches fill only two to five of them,
                    // and the rest stay null. The message loop below skips those nulls. A null
                    // machine name would match an unfilled slot in the Contains checks.
                    string[] stringComprobacionPlt = new string[9];
                    // Only a type string exactly equal to "HR", case-sensitive, selects the HR
                    // model list. For HR labels the height is not consulted at all.
                    if (!tipoDeMaquinaDelFormato.Equals("HR"))
                    {
                        // Heights are compared as doubles with exact equality, so only a stored
                        // value that parses to exactly 17 takes this branch. A value such as
                        // 17.0001 falls through to the final default list.
                        if (formatoAlto == 17)
                        {
                            stringComprobacionPlt[0] = "LCX17";
                            stringComprobacionPlt[1] = "MULTIHEAD PRINTER";
                            stringComprobacionPlt[2] = "MULTIHEAD (X Serie)";
                        }
                        else if (formatoAlto == 12.7 || formatoAlto == 13)
                        {
                            // This branch is reached for a height of exactly 12.7 or 13. TJX and
                            // the two multihead models are allowed.
                            stringComprobacionPlt[0] = "TJX";
                            stringComprobacionPlt[1] = "MULTIHEAD PRINTER";
                            stringComprobacionPlt[2] = "MULTIHEAD (X Serie)";
                        }
                        else if (formatoAlto == 71.8 || formatoAlto == 35)
                        {
                            // This branch is reached for a height of exactly 71.8 or 35. It is the
                            // longest list and uses all nine slots.
                            stringComprobacionPlt[0] = "MR2 735";
                            stringComprobacionPlt[1] = "MRX 735";
                            stringComprobacionPlt[2] = "UVX 735";
                            stringComprobacionPlt[3] = "BICOLOR MRX 735";
                            stringComprobacionPlt[4] = "LCX72";
                            stringComprobacionPlt[5] = "MULTIHEAD PRINTER";
                            stringComprobacionPlt[6] = "MRX72";
                            stringComprobacionPlt[7] = "MULTIHEAD (X Serie)";
                            stringComprobacionPlt[8] = "BICOLOR MRX 72";
                        }
                        else if (formatoAlto > 143 && formatoAlto < 145)
                        {
                            // This branch is reached for any height strictly between 143 and 145,
                            // so both 144 and 143.6 land here. The head-count and model checks
                            // further down react only to exactly 143.6.
                            stringComprobacionPlt[0] = "MRX 1435";
                            stringComprobacionPlt[1] = "MULTIHEAD PRINTER";
                            stringComprobacionPlt[2] = "MRX140";
                            stringComprobacionPlt[3] = "MULTIHEAD (X Serie)";
                        }
                        else
                        {
                            // Any other non-HR height allows only the two multihead models.
                            stringComprobacionPlt[0] = "MULTIHEAD PRINTER";
                            stringComprobacionPlt[1] = "MULTIHEAD (X Serie)";
                        }
                    }
                    else
                    {
                        // HR labels allow these five models whatever their height.
                        stringComprobacionPlt[0] = "HRX GS05";
                        stringComprobacionPlt[1] = "HRX GS10";
                        stringComprobacionPlt[2] = "HRI1024";
                        stringComprobacionPlt[3] = "HRI1536";
                        stringComprobacionPlt[4] = "HRICF1";
                    }
                    // On a modular printer, the head count comes from the machine, and none of the
                    // height-specific model checks in the else branch runs.
                    if (blnModulario)
                    {
                        canvas.cabezales = ctrl.machine.PMAQUINA.HEADS;
                        canvas.SetSize(formatoAncho, formatoAlto);
                    }
                    else
                    {
                        //opción 2.80
                        if (formatoAlto == 143.6 && (ctrl.machine.PMAQUINA.NAME.Equals("MRX 1435") || ctrl.machine.PMAQUINA.NAME.Equals("MRX140")))
                        {
                            if (!blnModulario)
                            {
                                canvas.cabezales = 2;
                                // The head count is written to the controller's machine as well as
                                // to the canvas, so later code that reads PMAQUINA.HEADS sees 2.
                                ctrl.machine.PMAQUINA.HEADS = 2;
                                canvas.SetSize(formatoAncho, formatoAlto);
                            }
                        }
                        else if (formatoAlto == 143.6 && !ctrl.machine.PMAQUINA.NAME.Equals("MRX 1435") && !ctrl.machine.PMAQUINA.NAME.Equals("MRX140") && !blnModulario)
                        {
                            #region hay que seleccionar una mrx140 o una mrx 1435

                            // The printer list is fetched once and handed to the selection dialog,
                            // which is shown modally inside the loop.
                            BRIRITOR.Editor.Persistance.PrinterList prlista = ctrl.DevolverImpresoras();
                            frmSelectExistingPrinter frmsel = new frmSelectExistingPrinter(ctrl, prlista);
                            bool bcorrecto = false;
                            // The loop ends in one of two ways. Accepting an MRX140 or MRX 1435
                            // takes frmsel.pprinter as the controller's machine and shows its
                            // name. Any other choice returns 200 after the error message.
                            do
                            {
                                frmsel.BringToFront();
                                frmsel.ShowInTaskbar = false;
                                frmsel.ShowDialog();
                                if (ctrl.machine.PMAQUINA.NAME.Equals("MRX140") || ctrl.machine.PMAQUINA.NAME.Equals("MRX 1435"))
                                {
                                    bcorrecto = true;
                                    ctrl.machine = frmsel.pprinter;
                                    PonerNombreImpresora();
                                    canvas.SetSize(formatoAncho, formatoAlto);
                                }
                                else
                                {
                                    if (lp != null)
                                    {
                                        // Here the progress window is closed before the error
                                        // dialog appears. The LCX17 branch below closes it only
                                        // after its dialog.
                                        lp.Close();
                                    }
                                    // The error text is the translated Frm_Mssg_Dont_Exist_Machine
                                    // template, with the required model name filled in through
                                    // string.Format.
                                    frmMensajeUnicoOk Errores = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), string.Format(ctrl.Traductor("Frm_Mssg_Dont_Exist_Machine"), "MRX 1435"), 1, true, false, "", 0, "")
                                    {
                                        StartPosition = FormStartPosition.CenterScreen
                                    };
                                    Errores.ShowDialog();
                                    return 200;
                                }
                            } while (!bcorrecto);
                            // After the loop, the accepted MRX machine is set to two heads and the
                            // canvas is sized again to the label's width and height.
                            canvas.cabezales = 2;
                            ctrl.machine.PMAQUINA.HEADS = 2;
                            canvas.SetSize(formatoAncho, formatoAlto);
                            #endregion
                        }
                        else if (formatoAlto == 17 && !ctrl.machine.PMAQUINA.NAME.Equals("LCX17") && !blnModulario)
                        {
                            #region hay que seleccionar una lcx17

                            // A label 17 high on a non-modular machine other than an LCX17 must
                            // move to an LCX17. Picking any other model closes the progress
                            // window, shows an error and returns 200.
                            BRIRITOR.Editor.Persistance.PrinterList prlista = ctrl.DevolverImpresoras();
                            frmSelectExistingPrinter frmsel = new frmSelectExistingPrinter(ctrl, prlista);
                            bool bcorrecto = false;
                            do
                            {
                                // Unlike the MRX loop, this dialog is shown without BringToFront
                                // and without hiding it from the taskbar.
                                frmsel.ShowDialog();
                                if (ctrl.machine.PMAQUINA.NAME.Equals("LCX17"))
                                {
                                    bcorrecto = true;
                                    // Only an LCX17 is accepted. Its pprinter replaces the
                                    // controller's machine, and the printer name shown in the form
                                    // is refreshed through PonerNombreImpresora before the canvas
                                    // is sized.
                                    ctrl.machine = frmsel.pprinter;
                                    PonerNombreImpresora();
                                    canvas.SetSize(formatoAncho, formatoAlto);
                                }
                                else
                                {
                                    frmMensajeUnicoOk Errores = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), string.Format(ctrl.Traductor("Frm_Mssg_Dont_Exist_Machine"), "LCX17"), 1, true, false, "", 0, "")
                                    {
                                        StartPosition = FormStartPosition.CenterScreen
                                    };
                                    Errores.ShowDialog();
                                    if (lp != null)
                                    {
                                        lp.Close();
                                    }
                                    return 200;
                                }
                            } while (!bcorrecto);

                            #endregion
                        }
                    }

                    //según la máquina abriremos el .plt correspondiente

                    if (stringComprobacionPlt.Length > 0)
                    {
                        // The prompt opens when the current machine name is not in the allowed
                        // list, or when a non-modular machine has entries in modalsPrinters. For
                        // example, a label 71.8 high opened on an MRX 1435 fails the list check,
                        // so the user is shown the allowed models and asked to choose a printer.
                        if (!stringComprobacionPlt.Contains(ctrl.machine.PMAQUINA.NAME) || (!blnModulario && ctrl.machine.modalsPrinters.Count > 0))
                        {
                            string mensajePltNoEncontrado = string.Empty;
                            // Builds the message with each non-empty allowed model on its own
                            // line, each preceded by a line break. Example: for height 17 the text
                            // is a break, LCX17, a break, MULTIHEAD PRINTER, a break, MULTIHEAD (X
                            // Serie).
                            for (int i = 0; i < stringComprobacionPlt.Length; i++)
                            {
                                if (stringComprobacionPlt[i] != null && stringComprobacionPlt[i] != string.Empty)
                                {
                                    if (i <= stringComprobacionPlt.Length - 1)
                                    {
                                        mensajePltNoEncontrado = mensajePltNoEncontrado + "\r\n" + stringComprobacionPlt[i];
                                    }
                                    else
                                    {
                                        mensajePltNoEncontrado = mensajePltNoEncontrado + stringComprobacionPlt[i];
                                    }
                                }
                            }
                            if (mensajePltNoEncontrado == string.Empty || mensajePltNoEncontrado == null)
                            {
                                new frmMensajeUnicoOkSCroll(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Sel_Exist_Printer_Select_a_Printer"), 2, true, false, "", 0, "")
                                {
                                    StartPosition = FormStartPosition.CenterScreen
                                }.ShowDialog();
                            }
                            else
                            {
                                // The translated prompt and the model list are joined with a line
                                // break and shown in a scrollable info dialog, which opens before
                                // the printer selector.
                                new frmMensajeUnicoOkSCroll(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Sel_Exist_Printer_Select_a_Printer") + "\r\n" + mensajePltNoEncontrado.ToString(), 2, true, false, "", 0, "")
                                {
                                    StartPosition = FormStartPosition.CenterScreen
                                }.ShowDialog();
                            }

                            BRIRITOR.Editor.Persistance.PrinterList prlista = ctrl.DevolverImpresoras();
                            frmSelectExistingPrinter frmsel = new frmSelectExistingPrinter(ctrl, prlista);
                            bool bcorrecto = false;
                            // Both branches below accept the printer chosen in the dialog. The
                            // allowed list decides only whether an error naming the allowed models
                            // is shown first. In either case the canvas is sized to the label, and
                            // CargarSizeSegunMaquina is called after that.
                            do
                            {
                                frmsel.BringToFront();
                                frmsel.ShowInTaskbar = false;
                                frmsel.ShowDialog();

                                if (stringComprobacionPlt.Contains(ctrl.machine.PMAQUINA.NAME))
                                {
                                    bcorrecto = true;
                                    ctrl.machine = frmsel.pprinter;
                                    PonerNombreImpresora();
                                    canvas.SetSize(formatoAncho, formatoAlto);
                                    CargarSizeSegunMaquina();
                                }
                                else
                                {
                                    new frmMensajeUnicoOkSCroll(ctrl.Traductor("Frm_Message_Title_Error"), string.Format(ctrl.Traductor("Frm_Mssg_Dont_Exist_Machine"), mensajePltNoEncontrado), 1, true, false, "", 0, "")
                                    {
                                        StartPosition = FormStartPosition.CenterScreen
                                    }.ShowDialog();
                                    bcorrecto = true;
                                    ctrl.machine = frmsel.pprinter;
                                    PonerNombreImpresora();
                                    canvas.SetSize(formatoAncho, formatoAlto);
                                    CargarSizeSegunMaquina();
                                }
                            } while (!bcorrecto);
                        }
                    }
                    else
                    {
                        canvas.SetSize(formatoAncho, formatoAlto);
                    }
                    //porsiacaso hay formatos con formatos y máquina tjx, le pongo que es tjx
                    if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                    {
                        canvas.EsTJX = true;
                    }
                    else
                    {
                        canvas.EsTJX = false;
                    }
                    // el de la máquina es forzoso tapar el "ubl fire" y el "intelligent hri" porque el formato no tiene por que ser lo mismo que el de la máquina
                    if (formatoAncho != -1 && formatoAlto != -1)
                    {
                        canvas.SetSize(formatoAncho, formatoAlto);
                    }
                    #region elimino todos los objetos herededados
                    // Every object the controller already holds is deleted before the new ones are
                    // added, so objects from the previous label do not stay in the list next to
                    // those of the opened file.
                    ctrl.deleteObjectToListALL();
                    #endregion el resto de la funcion de arriba

                    // The flag is raised only around addListObjectLista and lowered straight after
                    // it, so it marks the bulk load of the opened file for the controller.
                    ctrl.abriendoFormato = true;

                    //y añadimos los objetos al canvas  
                    canvas.RemoveAll();
                    // The canvas has just been emptied. For HR printers, each loaded object is
                    // flagged with HRImagenSeEstaAbriendo before the controller receives the list,
                    // so the flag is already set while the objects are added.
                    if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                    {
                        for (int i = 0; i < objetos.Count; i++)
                        {
                            objetos[i].HRImagenSeEstaAbriendo = true;
                        }
                    }
                    // addListObjectLista receives the objects together with a Graphics from the
                    // form. The canvas items placed below take their bitmaps and ids from the
                    // collection that this call fills.
                    ctrl.addListObjectLista(objetos, this.CreateGraphics());
                    ctrl.ColeccionDeObjetos.nombreFormato = formato;
                    ctrl.abriendoFormato = false;
                    canvas.RedrawCanvas();
                    //añadimos los codigos de barra que tienen formulas
                    List<BarcodeFormulaAplink> lstGS1 = new List<BarcodeFormulaAplink>();
                    // Each object of the freshly filled collection goes through a single else-if
                    // chain, so it is placed by the first branch that fits. Text types come first,
                    // then TJX barcodes and images, then lines, and every other object uses the
                    // generic path at the end.
                    foreach (LabelObject lb in ctrl.getColeccionDeObjetos())
                    {
                        bool dibujar = true;
                        // For images on non-HR printers, the stored pixel size is taken from the
                        // bitmap the controller holds for the object.
                        if (lb.CanvasObject is ImageObject && ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
                        {
                            ((ImageObject)lb.CanvasObject).ImgHeight = lb.Bitmap.Height;
                            ((ImageObject)lb.CanvasObject).ImgWidth = lb.Bitmap.Width;
                        }
                        if (lb.CanvasObject is BarcodeFormulaAplink)
                        {
                            BarcodeFormulaAplink barcode = (BarcodeFormulaAplink)lb.CanvasObject;
                            // Only GS1 DataBar 14 Stacked barcodes are checked here. Every other
                            // symbology keeps dibujar true and is placed by the chain below.
                            if (barcode.Symbology == Symbology.GS1DataBar14Stacked)
                            {
                                //comprobamos hay un texto que haga referencia a el
                                bool textoEncontrado = false;
                                // A text formula counts as linked when its FormulaValue occurs
                                // inside the barcode's FormulaName. An empty FormulaValue occurs
                                // in any string, so one empty text formula marks every such
                                // barcode as linked. A null FormulaValue makes Contains throw into
                                // the outer catch.
                                foreach (LabelObject lbTexto in ctrl.getColeccionDeObjetos())
                                {
                                    if (lbTexto.CanvasObject is TextFormulaAplink)
                                    {
                                        string valueFormulaTexto = ((TextFormulaAplink)lbTexto.CanvasObject).FormulaValue;
                                        if (barcode.FormulaName.Contains(valueFormulaTexto))
                                        {
                                            textoEncontrado = true;
                                            break;
                                        }
                                    }
                                }
                                if (!textoEncontrado)
                                {
                                    // An unlinked barcode is passed through interPretarFormulaGS1.
                                    // The diccodigoMasterGS1 dictionary of the result is then
                                    // turned into the display text.
                                    barcode = interPretarFormulaGS1(barcode);
                                    //lo que mostrarás en el canvas será claro para el usuario
                                    int contador = 0;
                                    string textoAMostrar = string.Empty;
                                    // The first pair is written as key, " & ", value. Each later
                                    // pair is written as "&", key and value, with nothing between
                                    // the key and the value. Example: the pairs ("01","123") and
                                    // ("17","456") give "01 & 123&17456".
                                    foreach (KeyValuePair<string, string> kv in barcode.diccodigoMasterGS1)
                                    {
                                        if (contador == 0)
                                        {
                                            contador++;
                                            textoAMostrar = textoAMostrar + kv.Key + " & " + kv.Value;
                                        }
                                        else if (contador > 0)
                                        {

                                            contador++;
                                            textoAMostrar = textoAMostrar + "&" + kv.Key + kv.Value;
                                        }
                                    }
                                    // The same text becomes both the formula's name and its value.
                                    barcode.FormulaName = textoAMostrar;
                                    barcode.FormulaValue = textoAMostrar;
                                    // The barcode's canvas item is removed by its id, and the
                                    // barcode is queued in lstGS1, to be deleted from the
                                    // controller and added again after this loop finishes.
                                    canvas.RemoveItem(lb.Id, true);
                                    lstGS1.Add(barcode);
                                    dibujar = false;
                                }
                            }
                        }
                        // Objects with dibujar false skip all placement in this pass. These are
                        // only the rewritten GS1 barcodes.
                        if (dibujar)
                        {
                            //Movimientos para la migracion a PCP con la flecha de orientacion
                            if (lb.CanvasObject is LineAplink)
                            {
                                // The rotation is copied only when the canvas already holds an
                                // item with this id. Either way, the line is then placed by the
                                // line branch of the chain below.
                                if (canvas.Items.ContainsKey(lb.Id))
                                {
                                    CanvasItem itemCanvas = canvas.Items[lb.Id];
                                    itemCanvas.rotacion = lb.CanvasObject.Rotation.ToString();
                                }
                            }
                            //llamamos a los tres métodos para volver al comportamiento de las antiguas versiones
                            if (lb.CanvasObject is TextLiteralAplink)
                            {
                                //aplicar la funcion antigua
                                #region Alignment
                                if (ctrl.getVersiondesignerConLaQueSeGuardo(strRutaFormato, -1) < 2.7)//antes lo teniamos a 2.71
                                {
                                    // Files saved by a designer version below 2.7 have their
                                    // position shifted by the trimmed bitmap size, according to
                                    // alignment and rotation. The version is read from
                                    // strRutaFormato with -1 as the second argument. Alignment "1"
                                    // moves by the whole width, the whole height or both, and at 0
                                    // degrees nothing moves. Any alignment other than "1", "2" or
                                    // "3" leaves the position as loaded.
                                    if (lb.CanvasObject.Alignment == "1")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado;
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                        }
                                    }

                                    // Alignment "2" moves by half sizes. Example: with
                                    // WidthBitmapRecortado 40 and HeightBitmapRecortado 10,
                                    // Rotate_90 adds 20 to X and 5 to Y, while Rotate_0 adds only
                                    // 20 to X.
                                    if (lb.CanvasObject.Alignment == "2")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                break;
                                        }
                                    }
                                    // Alignment "3" adds the full height to Y at 90 and 180
                                    // degrees, and subtracts the full width from X at 180 and 270
                                    // degrees. Example: width 40 and height 10 with Rotate_180
                                    // move the object from (100, 50) to (60, 60).
                                    if (lb.CanvasObject.Alignment == "3")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX - lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + 0;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX - lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                        }
                                    }
                                }
                                #endregion
                                // Null and empty font names are both replaced by "Arial" on the
                                // object itself.
                                if ((lb.CanvasObject as TextLiteralAplink).fuente == null ||
                                      (lb.CanvasObject as TextLiteralAplink).fuente == string.Empty)
                                {
                                    (lb.CanvasObject as TextLiteralAplink).fuente = "Arial";
                                }
                                // The two literal calls differ only in the last flag, which
                                // carries Multilinea.
                                if ((lb.CanvasObject as TextLiteralAplink).Multilinea == false)
                                {
                                    canvas.AddItem(lb.Id, lb.Bitmap, (float)(lb.CanvasObject.PositionX), (float)lb.CanvasObject.PositionY, lb.CanvasObject.Alignment, lb.CanvasObject.Rotation.ToString(), CanvasItem.FieldTypes.FixedText, true, false, false);
                                }
                                else
                                {
                                    canvas.AddItem(lb.Id, lb.Bitmap, (float)(lb.CanvasObject.PositionX), (float)lb.CanvasObject.PositionY, lb.CanvasObject.Alignment, lb.CanvasObject.Rotation.ToString(), CanvasItem.FieldTypes.FixedText, true, false, true);
                                }
                            }
                            else if (lb.CanvasObject is TextDateTimeAplink)
                            {

                                //aplicar la funcion antigua
                                #region Alignment
                                if (ctrl.getVersiondesignerConLaQueSeGuardo(strRutaFormato, -1) < 2.7)//antes lo teniamos a 2.71
                                {
                                    // Date-time fields get the same pre-2.7 shift as literal text,
                                    // with identical alignment and rotation rules.
                                    if (lb.CanvasObject.Alignment == "1")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado;
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                        }
                                    }

                                    if (lb.CanvasObject.Alignment == "2")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                break;
                                        }
                                    }
                                    if (lb.CanvasObject.Alignment == "3")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX - lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + 0;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX - lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                        }
                                    }
                                }
                                #endregion
                                if ((lb.CanvasObject as TextDateTimeAplink).fuente == null ||
                                    (lb.CanvasObject as TextDateTimeAplink).fuente == string.Empty)
                                {
                                    (lb.CanvasObject as TextDateTimeAplink).fuente = "Arial";
                                }
                                // Date-time items use the Datetime field type and the shorter
                                // AddItem call, with no multiline flag.
                                canvas.AddItem(lb.Id, lb.Bitmap, (float)lb.CanvasObject.PositionX, (float)lb.CanvasObject.PositionY, lb.CanvasObject.Alignment, lb.CanvasObject.Rotation.ToString(), CanvasItem.FieldTypes.Datetime, true);
                            }
                            else if (lb.CanvasObject is TextCounterAplink)
                            {
                                //aplicar la funcion antigua
                                #region Alignment
                                if (ctrl.getVersiondesignerConLaQueSeGuardo(strRutaFormato, -1) < 2.7)//antes lo teniamos a 2.71
                                {
                                    // Counters get the identical pre-2.7 shift, including the
                                    // half-size moves for alignment "2".
                                    if (lb.CanvasObject.Alignment == "1")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado;
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                        }
                                    }

                                    if (lb.CanvasObject.Alignment == "2")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                break;
                                        }
                                    }
                                    if (lb.CanvasObject.Alignment == "3")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX - lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + 0;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX - lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                        }
                                    }
                                }
                                #endregion
                                if ((lb.CanvasObject as TextCounterAplink).fuente == null ||
                                    (lb.CanvasObject as TextCounterAplink).fuente == string.Empty)
                                {
                                    (lb.CanvasObject as TextCounterAplink).fuente = "Arial";
                                }
                                // Counter items are added with the Counter field type and keep
                                // their saved alignment.
                                canvas.AddItem(lb.Id, lb.Bitmap, (float)lb.CanvasObject.PositionX, (float)lb.CanvasObject.PositionY, lb.CanvasObject.Alignment, lb.CanvasObject.Rotation.ToString(), CanvasItem.FieldTypes.Counter, true);
                            }
                            else if (lb.CanvasObject is TextVariableAplink)
                            {

                                //aplicar la funcion antigua
                                #region Alignment
                                if (ctrl.getVersiondesignerConLaQueSeGuardo(strRutaFormato, -1) < 2.7)//antes lo teniamos a 2.71
                                {
                                    // Variable formula text gets the same pre-2.7 shift as the
                                    // other text kinds.
                                    if (lb.CanvasObject.Alignment == "1")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado;
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                        }
                                    }

                                    if (lb.CanvasObject.Alignment == "2")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado / 2;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX + lb.CanvasObject.WidthBitmapRecortado / 2;
                                                break;
                                        }
                                    }
                                    if (lb.CanvasObject.Alignment == "3")
                                    {
                                        switch (lb.CanvasObject.Rotation)
                                        {
                                            case RotationAngle.Rotate_0:
                                                break;
                                            case RotationAngle.Rotate_90:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_180:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + lb.CanvasObject.HeightBitmapRecortado;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX - lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                            case RotationAngle.Rotate_270:
                                                lb.CanvasObject.PositionY = lb.CanvasObject.PositionY + 0;
                                                lb.CanvasObject.PositionX = lb.CanvasObject.PositionX - lb.CanvasObject.WidthBitmapRecortado;
                                                break;
                                        }
                                    }
                                }
                                #endregion
                                if ((lb.CanvasObject as TextVariableAplink).fuente == null ||
                                    (lb.CanvasObject as TextVariableAplink).fuente == string.Empty)
                                {
                                    (lb.CanvasObject as TextVariableAplink).fuente = "Arial";
                                }
                                // Multiline formulas are anchored TopLeft instead of at their
                                // saved alignment, and they also pass the multiline width and
                                // height. Single-line formulas keep their saved alignment.
                                if ((lb.CanvasObject as TextVariableAplink).Multilinea == true)
                                {
                                    canvas.AddItem(lb.Id, lb.Bitmap, (float)lb.CanvasObject.PositionX, (float)lb.CanvasObject.PositionY,
                                        AnchorPoint.TopLeft.ToString(), lb.CanvasObject.Rotation.ToString(),
                                        CanvasItem.FieldTypes.Formula, true, false, (lb.CanvasObject as TextVariableAplink).Multilinea, (lb.CanvasObject as TextVariableAplink).Multilinea_Ancho, (lb.CanvasObject as TextVariableAplink).Multilinea_Alto);
                                }
                                else
                                {
                                    canvas.AddItem(lb.Id, lb.Bitmap, (float)lb.CanvasObject.PositionX, (float)lb.CanvasObject.PositionY, lb.CanvasObject.Alignment, lb.CanvasObject.Rotation.ToString(), CanvasItem.FieldTypes.Formula, true);
                                }
                            }
                            else if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX") && lb.CanvasObject is BarcodeFormulaAplink)
                            {
                                // On a TJX machine, barcodes use the overload that takes the field
                                // type first, with a TopLeft anchor instead of the saved
                                // alignment. GS1 stacked barcodes that were queued above never
                                // reach this branch.
                                canvas.AddItem(CanvasItem.FieldTypes.Barcode, lb.Id, lb.Bitmap, (float)(lb.CanvasObject.PositionX), (float)(lb.CanvasObject.PositionY), AnchorPoint.TopLeft, lb.CanvasObject.Rotation.ToString(), false, false, false, true);

                            }
                            else if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX") && lb.CanvasObject is ImageAplink)
                            {
                                // TJX images are placed the same way, with the Image field type
                                // and a TopLeft anchor.
                                canvas.AddItem(CanvasItem.FieldTypes.Image, lb.Id, lb.Bitmap, (float)(lb.CanvasObject.PositionX), (float)(lb.CanvasObject.PositionY), AnchorPoint.TopLeft, lb.CanvasObject.Rotation.ToString(), false, false, false, true);
                            }
                            else if (lb.CanvasObject is LineAplink)
                            {
                                System.Drawing.Color line = System.Drawing.Color.Gray;
                                // Printable is compared as lower-case text with YesNo.Yes. Only a
                                // printable line keeps its own colour, and any other value draws
                                // it gray.
                                if (((LineAplink)lb.CanvasObject).Printable.ToString().ToLower().Equals(YesNo.Yes.ToString().ToLower()))
                                {
                                    line = ((LineAplink)lb.CanvasObject).Color;
                                }
                                // AddLine receives the start and end points, the line width and
                                // the chosen colour, all converted to float.
                                canvas.AddLine(CanvasItem.FieldTypes.Line, lb.Id, lb.Bitmap, Convert.ToSingle(((LineAplink)lb.CanvasObject).PositionX), Convert.ToSingle(((LineAplink)lb.CanvasObject).PositionY), Convert.ToSingle(((LineAplink)lb.CanvasObject).posicionXFinal), Convert.ToSingle(((LineAplink)lb.CanvasObject).posicionYFinal), Convert.ToSingle(((LineAplink)lb.CanvasObject).LineWidth), line, AnchorPoint.TopLeft, lb.CanvasObject.Rotation.ToString(), false, false, true, false);
                            }
                            else
                            {
                                //aplicar la funcion antigua
                                if (ctrl.getVersiondesignerConLaQueSeGuardo(strRutaFormato, -1) < 2.71)
                                {
                                    // The cut-off here is below 2.71 rather than 2.7, so a file
                                    // saved with version 2.705 shifts only the objects that use
                                    // this generic path. The sizes passed are scaled by
                                    // 180/102.25, so an objectWidth of 102.25 becomes 180 and one
                                    // of 51.125 becomes 90.
                                    lb.CanvasObject.PositionX = ctrl.getXSegunAnclaAntiguoCanvas((float)lb.CanvasObject.PositionX, lb.CanvasObject.Alignment, lb.CanvasObject.Rotation.ToString(), lb.CanvasObject.objectWidth * 180f / 102.25, false);
                                    lb.CanvasObject.PositionY = ctrl.getYSegunAnclaAntiguoCanvas((float)lb.CanvasObject.PositionY, lb.CanvasObject.Alignment, lb.CanvasObject.Rotation.ToString(), lb.CanvasObject.objectHeight * 180f / 102.25 , false);
                                }

                                // Non-HR printers use the bitmap held on the label object. HR
                                // printers fetch the bitmap from the collection by id. In both
                                // cases the field type comes from getTipoSegunObjeto.
                                if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
                                {
                                    canvas.AddItem(lb.Id, lb.Bitmap, (float)lb.CanvasObject.PositionX, (float)lb.CanvasObject.PositionY, lb.CanvasObject.Alignment, lb.CanvasObject.Rotation.ToString(), getTipoSegunObjeto(lb.CanvasObject), false);
                                }
                                else
                                {
                                    canvas.AddItem(lb.Id, ctrl.getColeccionDeObjetos().getBitmap(lb.Id), (float)lb.CanvasObject.PositionX, (float)lb.CanvasObject.PositionY, lb.CanvasObject.Alignment, lb.CanvasObject.Rotation.ToString(), getTipoSegunObjeto(lb.CanvasObject), false);
                                }
                            }
                        }
                    }
                    // Each queued GS1 barcode is deleted from the controller by intIdOrden and
                    // added again as a Barcode field, which yields a new global id. The bitmap
                    // rendered for that id is then placed on the canvas at the barcode's saved
                    // position.
                    for (int i = 0; i < lstGS1.Count; i++)
                    {
                        BarcodeFormulaAplink gs1 = lstGS1[i];
                        ctrl.deleteObjectToList(gs1.intIdOrden);
                        long lngIdGobal;
                        // The using block disposes this Graphics as soon as the barcode has been
                        // added.
                        using (Graphics g = this.CreateGraphics())
                        {
                            lngIdGobal = ctrl.addListObject(gs1, g, ctrlPrincipal.FieldTypes.Barcode, true);
                        }
                        Bitmap bmpNuevo = ctrl.getListObjectsBitmap(lngIdGobal);
                        canvas.AddItem(lngIdGobal, bmpNuevo, (float)gs1.PositionX, (float)gs1.PositionY, gs1.Alignment, gs1.Rotation.ToString(), CanvasItem.FieldTypes.Barcode, false);
                        // The object tree is refreshed after each re-added barcode and once more
                        // after the loop, so it is refreshed even when nothing was queued.
                        refrescarArbolObjetos();
                    }
                    // Formulas are refreshed only after every object, including the re-added
                    // barcodes, has been placed.
                    RefrescarFormulas();
                    refrescarArbolObjetos();
                }
                // The title uses the file name with its extension, and it is set even when no
                // objects were loaded. Example: a file named box.ubf gives the title "BRIRITOR
                // Designer [ box.ubf ]".
                strNombreFormato = System.IO.Path.GetFileName(formato);
                this.Text = "BRIRITOR Designer [ "+strNombreFormato+" ]";
                EsconderBotones();

                #region DATABASECONECTION
                // An empty string from the controller means the label has no stored connection. In
                // that case the data-source tree keeps the hidden state set at the start.
                string dataBaseConnectionTemporal = ctrl.getTMPDataBaseConnection();
                if (dataBaseConnectionTemporal != string.Empty)
                {
                    try
                    {
                        // The connection, the selected row, the selected sheet and the designer
                        // version are copied from the controller onto the canvas.
                        canvas.dataBaseConnection = ctrl.getTMPDataBaseConnection();
                        canvas.dataBaseConnectionFilaSeleccionada = ctrl.getTMPdataBaseConnectionFilaSeleccionada();
                        canvas.dataBaseConnectionHojaSeleccionada = ctrl.getTMPdataBaseConnectionHojaSeleccionada();
                        canvas.versionDesignerEnFormato = ctrl.getTMPVersionDesignerFormato();

                        // The row number is shown one-based, so a stored row of 0 is displayed as
                        // 1.
                        lblNumberRegisterConnectionDataBase.Text = (getdataBaseConnectionFilaSeleccionada() + 1).ToString();
                        // External variables are read from the connection now held by the canvas,
                        // before the navigator is tried.
                        leerConexionExternalVariables(getDataBaseConnection());

                        // The tree is shown and the canvas objects are recoloured only when
                        // VerDataBaseConnectionNavegador(true) returns true. Otherwise the tree is
                        // hidden.
                        if (VerDataBaseConnectionNavegador(true))
                        {
                            VerDAtaBaseConnectionTree(true);
                            refrescarObjetosDelCanvasColorExternalDataSources();
                        }
                        else
                        {
                            VerDAtaBaseConnectionTree(false);
                        }
                    }
                    catch (System.Exception e9)
                    {
                        // A failing connection is logged as an error and reported, but the label
                        // stays open. The warning names the connection file without its extension,
                        // so a connection "data.xlsx" is shown as "data".
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e9.ToString());
                        string strFormatname = ctrl.getTMPDataBaseConnection();
                        strFormatname = System.IO.Path.GetFileNameWithoutExtension(strFormatname).ToString();
                        frmMensajeUnicoOk Alerta = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("frm_Message_Check_if_connection_open"), strFormatname), 3, true, false, "", 0, "")
                        {
                            StartPosition = FormStartPosition.CenterScreen
                        };
                        Alerta.ShowDialog();
                    }
                }
                #endregion

                // The log records only the file name, not the full path that was opened.
                Log.Info("Abrir formato: " + strNombreFormato);

                // The zoom-100 button handler is run directly, with null sender and arguments.
                btnZoom100_Click(null, null);

                if (lp != null)
                {
                    lp.Close();
                }


                Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

                // The width, including a fallback of 200, is turned into text and passed through
                // CambiarElSeparadorDeDecimalesPorElCulture. It is then parsed again with the
                // current culture before it is returned.
                var ReturnValue = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(formatoAncho.ToString()));
                return ReturnValue;
            }
            catch (System.Exception e)
            {
                // The exception goes only to the debug log. The connection failure above, by
                // contrast, is logged as an error.
                Log.Debug(e.ToString());
                if (lp != null)
                {
                    lp.Close();
                }
                // Handle_NewLabel runs after the progress window has been closed, so the editor is
                // left on a new label.
                Handle_NewLabel();
                // "200" contains no decimal separator, so it parses to 200 under any culture.
                var ReturnValue = Convert.ToDouble("200");
                return ReturnValue;
            }
        }
    }
}
