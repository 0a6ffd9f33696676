/*
 * Partial code of the main form for print heads and pictograms. It builds a table of contiguous
 * numeric ranges, one per entry of the canvas head map, with widths chosen by printer type. It
 * decides whether an image on a label stays a pictogram or becomes a dithered black bitmap written
 * to disk. It also compares a printer model name with the tag of the printer picture. The methods
 * do not call one another; they share only form state such as ctrl, canvas, configuracion and
 * picFotoImpresora, and need no particular call order.
 */
using System;
using System.Security.Permissions;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using BRIRITOR.Editor;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;
using DraggableTabControl;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Interface.Desktop;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using GenericCanvas;
using log4net;
using log4net.Config;
using BRIRITOR.TJX.Control;
using VncSharp;
using System.Diagnostics;
using System.IO;
using BRIRITOR.HR.Control;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns one range per entry in canvas.dicColorCabezales, keyed by the range's lower
        /// bound with its upper bound as value; each upper bound is the next entry's key, so the
        /// ranges run on without gaps from 0. The widths come from hard-coded literals: 12.7 steps
        /// for a tjx printer and 71.8 steps for any other type. For example, three heads on a
        /// non-tjx printer give {0→71.8, 71.8→143.6, 143.6→215.4}.
        /// </summary>
        private Dictionary<double, double> getDiccionarioDeMaximosYMinimos()
        {
            // The INI/FIN pair brackets the method in the debug log. The string arguments,
            // including both reflection lookups, are built before Log.Debug is called, so that
            // cost is paid even when debug output is off.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // Stays empty, and is still returned rather than null, when the head map is null or
            // its count falls outside the cases below.
            Dictionary<double, double> dicMaximosYMinimos = new Dictionary<double, double>();

            // A null head map skips the switch, so callers get an empty table instead of an
            // exception.
            if (this.canvas.dicColorCabezales != null)
            {

                // Only the entry count of the head map matters, not its keys or colours; every
                // count from 1 to 8 has its own case, so a ninth head needs a new case or it falls
                // to default.
                switch (this.canvas.dicColorCabezales.Count)
                {
                    case 1:


                        // The printer type is turned to text and lower-cased before comparing with
                        // "tjx", so letter case in that text does not matter; every other type
                        // takes the 71.8 stepping in the else branch.
                        if (this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx"))
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")));
                        }
                        else
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));
                        }

                        break;
                    // Each case repeats the rows of the case before and adds one; for two heads,
                    // tjx gives {0→12.7, 12.7→25.4} and any other type {0→71.8, 71.8→143.6}.
                    case 2:


                        if (this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx"))
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")));
                            // Dictionary.Add throws ArgumentException on a repeated key; the lower
                            // bounds in each case are all distinct, so editing a literal so that
                            // two rows share a lower bound would make this method throw.
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")));
                        }
                        else
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")));
                        }
                        break;
                    case 3:


                        if (this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx"))
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")));
                            // Third tjx row: 25.4 to 38.1, again 12.7 wide, so with three heads
                            // the tjx table covers 0 to 38.1.
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("38.1")));
                        }
                        else
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")));
                            // On a non-tjx printer row k spans 71.8×(k−1) to 71.8×k; here k is 3,
                            // giving 143.6 to 215.4.
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4")));
                        }
                        break;
                    case 4:

                        if (this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx"))
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("38.1")));
                            // The fourth tjx row ends at 50.8, four steps of 12.7.
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("38.1")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("50.8")));
                        }
                        else
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("287.2")));
                        }
                        break;
                    case 5:

                        if (this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx"))
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("38.1")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("38.1")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("50.8")));
                            // The fifth tjx row spans 50.8 to 60.3, 9.5 wide, where the four
                            // before it are each 12.7 wide; the non-tjx fifth row keeps the 71.8
                            // step.
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("50.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("60.3")));
                        }
                        else
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("287.2")));
                            // "359" carries no decimal part but goes through the same separator
                            // call and parse as the other literals.
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("287.2")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("359")));
                        }
                        break;
                    case 6:

                        if (this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx"))
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("38.1")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("38.1")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("50.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("50.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("60.3")));
                            // The sixth tjx row spans 60.3 to 73, back to a width of 12.7.
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("60.3")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("73")));
                        }
                        else
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("287.2")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("287.2")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("359")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("359")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("430.8")));
                        }
                        break;
                    case 7:

                        if (this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx"))
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("38.1")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("38.1")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("50.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("50.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("60.3")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("60.3")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("73")));
                            // The seventh tjx row spans 73 to 85.7, 12.7 wide.
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("73")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("85.7")));
                        }
                        else
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("287.2")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("287.2")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("359")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("359")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("430.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("430.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("502.6")));
                        }
                        break;
                    case 8:

                        if (this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx"))
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("25.4")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("38.1")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("38.1")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("50.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("50.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("60.3")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("60.3")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("73")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("73")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("85.7")));
                            // With eight heads the tjx table ends at 98.4, the largest tjx upper
                            // bound here.
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("85.7")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("98.4")));
                        }
                        else
                        {
                            Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                            dicMaximosYMinimos.Add(Convert.ToDouble(0), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("215.4")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("287.2")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("287.2")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("359")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("359")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("430.8")));
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("430.8")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("502.6")));
                            // The eighth non-tjx row spans 502.6 to 574.4, the largest bound
                            // either branch produces.
                            dicMaximosYMinimos.Add(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("502.6")), Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("574.4")));
                        }
                        break;
                    // A count of 0 or above 8 adds no rows, so the result is an empty dictionary.
                    default:
                        break;
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // A new dictionary is built on every call, so a caller may change it without affecting
            // later calls.
            return dicMaximosYMinimos;
        }

        /// <summary>
        /// This click handler only writes its entry and exit debug lines; a click changes no form,
        /// canvas or machine state.
        /// </summary>
        private void btnCabezales_Click(object sender, System.EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);



            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Decides whether the image behind item is kept as a pictogram. If not, it writes a
        /// dithered black copy to disk and points the item at that copy. The parameter carries an
        /// earlier decision: empty asks the user (or assumes yes on a BICOLOR machine), "on" keeps
        /// the image, and "off" converts it. The result is "on" or "off", so a caller can pass it
        /// back to apply the same choice to the next image without another prompt.
        /// </summary>
        private string GestionDePictogramas(LabelObject item,string guardarComoPictograma="")
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // The dialog is built even when it is never shown, because its RespuestaAfirmativa
            // property is where the decision is held on every path; it is disposed before each
            // return.
            BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmGuardarComoPictograma window = new
                          BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmGuardarComoPictograma(ctrl);
            window.BringToFront();
            window.ShowInTaskbar = true;

            // An empty parameter means no earlier decision was supplied.
            if (guardarComoPictograma == string.Empty)
            {
                //Si es bicolor no preguntamos el guardar pictograma
                if (!ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("BICOLOR"))
                {
                    // ShowDialog blocks until the dialog closes; the answer is then read from
                    // RespuestaAfirmativa as the dialog left it.
                    window.ShowDialog();
                }
                else
                {
                    window.RespuestaAfirmativa = true;

                }
            }
            else
            {
               

                // Both values are compared case-sensitively; any other non-empty text sets
                // nothing, so the answer is whatever RespuestaAfirmativa holds on the newly built
                // window.
                if (guardarComoPictograma.Equals("off"))
                {
                     window.RespuestaAfirmativa = false;
                }
                else if (guardarComoPictograma.Equals("on"))
                {
                    window.RespuestaAfirmativa = true;
                }

            }

            // A negative answer converts the image; a positive one leaves the item's file, path
            // and flags untouched.
            if (!window.RespuestaAfirmativa)
            {
                // The casts below throw InvalidCastException if CanvasObject is not an image
                // object; nothing in this method catches that, nor a missing or locked file at
                // Path.
                using (System.IO.FileStream im = new System.IO.FileStream(((ImageObject)item.CanvasObject).Path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // Image.FromStream needs its stream open for as long as the bitmap is used, so
                    // conversion, saving and disposal all happen inside this using block, before
                    // the stream is closed.
                    System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(im);
                    ((BRIRITOR.Editor.Domain.ImageAplink)item.CanvasObject).imagenABorrar = ((ImageObject)item.CanvasObject).Path;
                    // The line above stores the old path in imagenABorrar before Path is
                    // overwritten below. The timestamp taken here names the new file.
                    DateTime dateTime = DateTime.Now;

                    // The name is a fixed folder plus two-digit year, month, day, 24-hour hour,
                    // minutes, seconds and four digits of fractional seconds, then ".bmp". If the
                    // folder does not exist, Save fails with an exception.
                    string name = "C:/BRIRITOR/IMAGES/"+dateTime.ToString("yyMMddHHmmssffff") + ".bmp";
                    // The saved processing setting is read with an empty argument. Both branches
                    // dither with FloydSteinberg, save the result, dispose both bitmaps, point
                    // Path at the new file and set the colour to black. bolPictograma is cleared
                    // in the else branch and again after the if, so it ends false on either
                    // branch.
                    if (configuracion.getProcesadoDeImagenesGuardados("").Equals("FloydSteinberg"))
                    {
                        System.Drawing.Bitmap bitmapConvertido = BitmapConverter.ConvertBitmap(bitmap, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                        string ruta = name;
                        // The resolution is set to 96 DPI before saving, so the written BMP
                        // carries that value whatever the source file had.
                        bitmapConvertido.SetResolution(96f, 96f);
                        bitmapConvertido.Save(ruta, System.Drawing.Imaging.ImageFormat.Bmp);
                        // Both bitmaps are released once the file is written; from here on only
                        // the saved path refers to the converted image.
                        bitmap.Dispose();
                        bitmapConvertido.Dispose();
                        ((ImageObject)item.CanvasObject).Path = ruta;
                        ((ImageObject)item.CanvasObject).Color = System.Drawing.Color.Black;
                    }

                    else
                    {
                        // The else branch converts exactly as the branch above does; it differs
                        // only in also clearing bolPictograma inside the branch.
                        System.Drawing.Bitmap bitmapConvertido = BitmapConverter.ConvertBitmap(bitmap, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                        string ruta = name;
                        bitmapConvertido.SetResolution(96f, 96f);
                        bitmapConvertido.Save(ruta, System.Drawing.Imaging.ImageFormat.Bmp);
                        bitmap.Dispose();
                        bitmapConvertido.Dispose();
                        ((ImageObject)item.CanvasObject).Path = ruta;

                        ((ImageObject)item.CanvasObject).bolPictograma = false;
                        ((ImageObject)item.CanvasObject).Color = System.Drawing.Color.Black;
                    }

                    ((ImageObject)item.CanvasObject).bolPictograma = false;

                    im.Close();
                }

                // The dialog is disposed before "off" is returned, and that string is one of the
                // two values the parameter accepts.
                window.Dispose();
                return "off";

            }
            else
            {
                window.Dispose();
                // "on" is returned without touching the image, so passing it back on the next call
                // keeps that image as well.
                return "on";
            }
        }

        /// <summary>
        /// Maps the model text to the tag expected for it and returns true when the given tag
        /// differs. For example, model "LCX17" with tag "LC" gives true, and with tag "LCX17" gives
        /// false. Branches are tried in order and the first match decides. A model matching none of
        /// them switches picFotoImpresora to the BRIRITOR picture as a side effect. Any exception
        /// is logged and yields false.
        /// </summary>
        private bool comprobarSiEsDiferente(string tag,string modelo)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                // ToString on a string returns the same text, so both sides of each || test the
                // same thing. The first five models are matched exactly and case-sensitively; "mrx
                // 735" misses them and, matching no later test either, reaches the final else.
                if (modelo.ToString().Equals("MRX 735") || modelo.Equals("MRX 735"))
                {
                    if (!tag.Equals("MRX"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().Equals("MR2 735") || modelo.Equals("MR2 735"))
                {
                    if (!tag.Equals("MR2"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().Equals("UVX 735") || modelo.Equals("UVX 735"))
                {
                    if (!tag.Equals("UVX"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().Equals("UVX-V2 735") || modelo.Equals("UVX-V2 735"))
                {
                    if (!tag.Equals("UVX-V2"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().Equals("MRX 1435") || modelo.Equals("MRX 1435"))
                {
                    // This model's expected tag has no space: "MRX 1435" pairs with "MRX1435".
                    if (!tag.Equals("MRX1435"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().ToUpper().Contains("BICOLOR"))
                {
                    // From here on the model is upper-cased. BICOLOR and "LC 735" are substring
                    // tests, so a model containing both words takes the BICOLOR branch because it
                    // is tested first.
                    if (!tag.Equals("BICOLOR"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().ToUpper().Contains("LC 735"))
                {
                    if (!tag.Equals("LC"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().ToUpper().Equals("LCX17"))
                {
                    // LCX17, LCX72, MRX72 and MRX140 are whole-text tests after upper-casing, so
                    // "lcx72" matches its branch while "LCX72 PLUS" does not.
                    if (!tag.Equals("LCX17"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().ToUpper().Equals("LCX72"))
                {
                    if (!tag.Equals("LCX72"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().ToUpper().Equals("MRX72"))
                {
                    if (!tag.Equals("MRX72"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().ToUpper().Equals("MRX140"))
                {
                    if (!tag.Equals("MRX140"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().ToUpper().Equals("MULTIHEAD PRINTER"))
                {
                    // The model "MULTIHEAD PRINTER" pairs with the shorter tag "MULTIHEAD".
                    if (!tag.Equals("MULTIHEAD"))
                        return true;
                    else
                        return false;
                }
                else if (modelo.ToString().ToUpper().Equals("MULTIHEAD (X SERIE)"))
                {
                    // The model is compared upper-cased with "MULTIHEAD (X SERIE)", but the tag is
                    // compared case-sensitively with "MULTIHEAD (X Serie)", so only that exact
                    // mixed-case tag gives false.
                    if (!tag.Equals("MULTIHEAD (X Serie)"))
                        return true;
                    else
                        return false;
                }
                else
                {
                    // For a model not listed above, the picture box is switched to the BRIRITOR
                    // image and tag before the check. The check still uses the tag passed in, so
                    // the result describes the picture shown before this call. It is true unless
                    // that picture was already BRIRITOR.
                    picFotoImpresora.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR;
                    // Setting the tag to "BRIRITOR" makes a later call with the picture's current
                    // tag find no difference for an unlisted model.
                    picFotoImpresora.Tag = "BRIRITOR";
                    if (!tag.Equals("BRIRITOR"))
                        return true;
                    else
                        return false;
                }  
            }
            catch (Exception e)
            {
                // A null model, or a null tag in whichever branch is reached, throws
                // NullReferenceException; it lands here, is logged with its stack trace, and gives
                // false, the same result as a tag that already matches. No FIN line is logged on
                // any path of this method.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                return false;
            }
        }
    }
}
