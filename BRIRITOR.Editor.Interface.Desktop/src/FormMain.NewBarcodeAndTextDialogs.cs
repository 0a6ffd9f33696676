/*
 * Places a newly created barcode or fixed-text object on the label canvas. Each method first fills
 * the object from the saved editor settings (`configuracion`) and lets the user edit it in a modal
 * dialog. It then converts the chosen position from screen space to the canvas zoom and registers
 * the object with the controller (`ctrl.addListObject`), which returns a numeric id. That id ties
 * together the controller's bitmap (`getListObjectsBitmap`), the canvas item and the selection.
 * Afterwards the form and the canvas both get their `bolTeCanvis` flags set, and the toolbar
 * buttons and object tree are refreshed from the canvas selection.
 */
using GenericCanvas;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Util;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsObjects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using System.Data.SqlClient;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using AxWMPLib;
using VncSharp;
using ClosedXML.Excel;
using System.Reflection;
using BRIRITOR.Editor.Domain.Barcodes;
using Microsoft.Win32;
using System.Xml.Linq;
using System.Xml.Serialization;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.HR.Control;
using System.Drawing.Printing;
using BrivoVo;
using Rebex.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Cryptography;
using log4net;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {    
        #region "--- FUNCIONES ---"
        /// <summary>
        /// Envia al formulario de propiedades de los códigos de barras
        /// </summary>
        /// <param name="objeto">objeto de barcode</param>
        private void EnviarAPropieadadesBarcodes(iBarcodeObject objeto)
        {
            // Fills a new barcode from the saved settings, opens the properties dialog, and on
            // save adds it to the controller and the canvas at a zoom-corrected position. The
            // object tree is refreshed even when the dialog is cancelled.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            float x = 0,y = 0;
            // The barcode is handled through its TextObject view for all shared properties, so the
            // argument must be a TextObject at run time or this cast throws InvalidCastException.
            BRIRITOR.Editor.Domain.TextObject objetoTexto = (BRIRITOR.Editor.Domain.TextObject)objeto;
            objetoTexto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());
            objetoTexto.fuente = configuracion.getFuenteGuardada();
            objetoTexto.negrita = configuracion.getNegritaGuardada();
            objetoTexto.subrayado = configuracion.getSubrrallatGuardada();
            objetoTexto.cursiva = configuracion.getCursivaGuardada();
            // The name comes from the form's own naming helper with the "Barcode" prefix, unlike
            // the text path, which builds "TextN" names inline.
            objetoTexto.Name = DevolverNombreDeObjeto("Barcode");
            // An empty saved Printable value falls back to "Yes", so the object never keeps an
            // empty printable flag.
            if (configuracion.getPrintableGuardada() != string.Empty)
            {
                objetoTexto.Printable = configuracion.getPrintableGuardada();
            }
            else
            {
                objetoTexto.Printable = "Yes";
            }
            // Only the four colour names below are recognised; an empty or unknown value both end
            // as black.
            if (configuracion.getColorGuardada() != string.Empty)
            {
                switch (configuracion.getColorGuardada())
                {
                    case "Black":
                        objetoTexto.Color = Color.Black;
                        break;
                    case "Red":
                        objetoTexto.Color = Color.Red;
                        break;
                    case "Green":
                        objetoTexto.Color = Color.Green;
                        break;
                    case "Blue":
                        objetoTexto.Color = Color.Blue;
                        break;
                    default:
                        objetoTexto.Color = Color.Black;
                        break;
                }
            }
            else
            {
                objetoTexto.Color = Color.Black;
            }

            // Unlike colour, an unrecognised or empty saved rotation leaves the object's current
            // Rotation untouched rather than forcing 0.
            if (configuracion.getRotacionGuardada() != string.Empty)
            {
                switch (configuracion.getRotacionGuardada())
                {
                    case "0":
                        objetoTexto.Rotation = RotationAngle.Rotate_0;
                        break;
                    case "90":
                        objetoTexto.Rotation = RotationAngle.Rotate_90;
                        break;
                    case "180":
                        objetoTexto.Rotation = RotationAngle.Rotate_180;
                        break;
                    case "270":
                        objetoTexto.Rotation = RotationAngle.Rotate_270;
                        break;
                    default:
                        break;

                }
            }
            // Alignment is kept as a string code; "1" is the default used when nothing is saved.
            if (configuracion.getAnchorageGuardada() != string.Empty)
            {
                objetoTexto.Alignment = configuracion.getAnchorageGuardada();
            }
            else
            {
                objetoTexto.Alignment = "1";
            }
            // Barcodes created here are marked as fixed content.
            objeto.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
            // The properties dialog edits the object in place, so every value set above is what
            // the user sees first, and any changes are already on the object after ShowDialog
            // returns.
            frmPropertiesBase form = new frmPropertiesBase(objeto, ctrl, null, false);
            form.ShowDialog();
            // salirSinGuardar is true when the user left without saving; in that case nothing is
            // added to the controller or canvas.
            if (!form.salirSinGuardar)
            {
                x = 5;
                y = 5;
                if (configuracion.getRecolocacionObjetos(""))
                {
                    Point p = canvas.puntoLibreEnCanvas();
                    x = p.X;
                    y = p.Y;
                }
                if (objetoTexto.PositionX > 0 && objetoTexto.PositionY > 0)
                {
                    x = Convert.ToSingle(objetoTexto.PositionX);
                    y = Convert.ToSingle(objetoTexto.PositionY);
                }
                // This final check decides x and y: when both stored coordinates are 0 the object
                // is moved to (5, 5); otherwise its own coordinates are used, e.g. (12, 0) gives x
                // = 12, y = 0.
                if (objetoTexto.PositionX == 0 && objetoTexto.PositionY == 0)
                {
                    objetoTexto.PositionX = 5;
                    objetoTexto.PositionY = 5;
                    x = 5;
                    y = 5;
                }
                else
                {
                    x = Convert.ToSingle(objetoTexto.PositionX);
                    y = Convert.ToSingle(objetoTexto.PositionY);
                }

                // ZoomPct is a percentage, so screen coordinates are divided by ZoomPct/100 to get
                // canvas coordinates; at 200 % a position of 40 becomes 20, and at 100 % it is
                // unchanged. The result is kept as a float with its fraction.
                double porcentaje = Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100);
                x = Convert.ToSingle(x / porcentaje);
                y = Convert.ToSingle(y / porcentaje);
                // The zoom-corrected position is written back so the controller and the canvas
                // item use the same coordinates.
                objetoTexto.PositionX = (double)x;
                objetoTexto.PositionY = (double)y;
                Graphics grafic;
                grafic = this.CreateGraphics();
                // The colour may be adjusted for the print head before the object is rendered by
                // the controller.
                setColorObjetoSegunCabezal(objetoTexto);
                long l = -1;
                // addListObject registers the object with the controller and returns the id used
                // for its bitmap and canvas item; a negative value signals that the barcode could
                // not be rendered.
                l = ctrl.addListObject(objetoTexto, grafic, ctrlPrincipal.FieldTypes.Barcode, true);
                if (l < 0)
                {
                    frmMensajeUnicoOk frn = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Main_Error_Paint_Barcode"), 1, true, false, "", 0, "");
                    frn.ShowDialog();
                    // On failure a stock error image is placed on the canvas under the same
                    // negative id, so the user still gets a selectable item. The controller's
                    // error flag is then cleared with setError(false).
                    Bitmap bit = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ErrorCreacionCodigoDeBarras;
                    canvas.AddItem(CanvasItem.FieldTypes.Barcode, l, bit, x, y, AnchorPoint.TopLeft, objetoTexto.Rotation.ToString(), false, false, false, true, false);
                    ctrl.setError(false);
                    canvas.UnselectAllItems();
                    canvas.SelectItem(l);
                    VerBotonesSegunObjeto(canvas.SelectedObjects);
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                }
                else
                {
                    // Two machine checks are made in turn: first the machine's PRINTER_TYPE, then
                    // the controller's MachineType. Both the first and the last branch place the
                    // controller's rendered bitmap using the object's alignment code.
                    if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
                    {
                        System.Drawing.Bitmap bmpItem = ctrl.getListObjectsBitmap(l, null);
                        canvas.AddItem(l, bmpItem, x, y, objetoTexto.Alignment, objetoTexto.Rotation.ToString(), CanvasItem.FieldTypes.Barcode, false, false, false, 0d, 0d);
                        canvas.UnselectAllItems();
                        canvas.SelectItem(l);
                        VerBotonesSegunObjeto(canvas.SelectedObjects);
                        bolTeCanvis = true;
                        canvas.bolTeCanvis = true;
                    }
                    else
                    {

                        // For this machine type the canvas image is the barcode's own prebuilt
                        // bitmap (`imagenBitmapBarcodeTIJ`) anchored top-left, so the object must
                        // also be a BarcodeFormulaAplink here.
                        if (ctrl.MachineType == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Externo)
                        {
                            canvas.AddItem(CanvasItem.FieldTypes.Barcode, l, ((BarcodeFormulaAplink)objeto).imagenBitmapBarcodeTIJ, x, y, AnchorPoint.TopLeft, ((BarcodeFormulaAplink)objeto).Rotation.ToString(), false, false, false, true, false);
                            canvas.UnselectAllItems();
                            canvas.SelectItem(l);
                            VerBotonesSegunObjeto(canvas.SelectedObjects);

                            bolTeCanvis = true;
                            canvas.bolTeCanvis = true;
                        }
                        else
                        {
                            System.Drawing.Bitmap bmpItem = ctrl.getListObjectsBitmap(l, null);
                            canvas.AddItem(l, bmpItem, x, y, objetoTexto.Alignment, objetoTexto.Rotation.ToString(), CanvasItem.FieldTypes.Barcode, false, false, false, 0d, 0d);
                            canvas.UnselectAllItems();
                            canvas.SelectItem(l);
                            VerBotonesSegunObjeto(canvas.SelectedObjects);
                            bolTeCanvis = true;
                            canvas.bolTeCanvis = true;
                        }
                    }
                }

            }
            // Runs whether the dialog was saved or cancelled, keeping the object tree in step with
            // the controller's list.
            refrescarArbolObjetos();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        /// <summary>
        /// Envia al formulario de propiedas los textos de las versiones de Aplink
        /// </summary>
        /// <param name="objeto">objeto de Text</param>
        private void EnviarAPropiedadesTextAplink(TextLiteralAplink objeto)
        {
            // Creates a fixed text object. When it has no data source and no text, a text dialog
            // is shown first. The object is then either passed through the properties dialog or
            // filled from saved settings and placed directly, depending on verPropiedadesAlCrear.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The start is (5, 5), or a free canvas point when object relocation is enabled; a
            // stored position is used only when both of its coordinates are positive.
            float x = 5, y = 5;
            if (configuracion.getRecolocacionObjetos(""))
            {
                Point p = canvas.puntoLibreEnCanvas();
                x = p.X;
                y = p.Y;
            }
            if (objeto.PositionX > 0 && objeto.PositionY > 0)
            {
                x = Convert.ToSingle(objeto.PositionX);
                y = Convert.ToSingle(objeto.PositionY);
            }
            double porcentaje = Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100);

            // Unlike the barcode path, the zoom-corrected values are rounded to whole numbers with
            // Convert.ToInt32 (round-half-to-even): 25 at 150 % gives 16.67, stored as 17.
            x = Convert.ToInt32(x / porcentaje);
            y = Convert.ToInt32(y / porcentaje);

            objeto.PositionX = (double)x;
            objeto.PositionY = (double)y;
            objeto.Alignment = "1";

            // bEntrar decides whether the object is created at all. It is true right away when the
            // object already has a data source or text; otherwise it takes the text dialog's
            // SalirYGuardar result.
            bool bEntrar = false;

            frmNewText forn = null;
            if (objeto.DataSource == null || objeto.DataSource == String.Empty)
            {
                if (objeto.text == null || objeto.text == String.Empty)
                {
                    forn = new frmNewText(ctrl);
                    forn.ShowDialog();
                    bEntrar = forn.SalirYGuardar;
                }
                else
                {
                    bEntrar = true;
                }

            }
            else
            {
                bEntrar = true;
            }
            if (bEntrar)
            {
                string texto;
                texto = objeto.text;
                // forn is non-null only when the text dialog was shown, so dialog values override
                // the object's own text only in that case.
                if (forn != null)
                {
                    texto = forn.pText;
                    objeto.Multilinea = forn.pMultilinea;
                    // For multiline text the box size comes from the dialog, but it shrinks to the
                    // measured text size when the text fits in both directions. For example, a
                    // 200x100 box with text measuring 150x40 becomes 150x40, while text measuring
                    // 250x40 keeps 200x100.
                    if (objeto.Multilinea)
                    {
                        System.Drawing.Font miTipo;
                        miTipo = ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, objeto);
                        System.Drawing.Size resultado = TextRenderer.MeasureText(forn.pText, miTipo);
                        objeto.Multilinea_Alto = forn.pmultilineaAlto;
                        objeto.Multilinea_Ancho = forn.pmultilineaAncho;

                        objeto.text = forn.pText;
                        if (resultado.Width < forn.pmultilineaAncho && resultado.Height < forn.pmultilineaAlto)
                        {
                            objeto.Multilinea_Ancho = resultado.Width;
                            objeto.Multilinea_Alto = resultado.Height;
                        }
                        // The measured size is passed on so the controller can lay out the
                        // multiline text for the object.
                        ctrl.getTextoMultilinea(objeto, resultado);
                    }
                }
                // When the properties dialog is used, the object goes through it as filled so far,
                // and is added only if the user saves.
                if (verPropiedadesAlCrear)
                {
                    frmPropertiesBase form = new frmPropertiesBase(objeto, ctrl, strIdioma, false);
                    form.ShowDialog();
                    if (!form.salirSinGuardar)
                    {
                        Graphics grafic;
                        grafic = this.CreateGraphics();
                        // OverSimpling is set before addListObject so the controller renders with
                        // it, and the same flag is passed to the canvas item.
                        objeto.OverSimpling = true;
                        long l = ctrl.addListObject(objeto, grafic, ctrlPrincipal.FieldTypes.FixedText, true);

                        System.Drawing.Bitmap bmpItem = ctrl.getListObjectsBitmap(l, null);
                        canvas.AddItem(CanvasItem.FieldTypes.FixedText, l, bmpItem, x, y, AnchorPoint.TopLeft, objeto.Rotation.ToString(), objeto.OverSimpling, false, objeto.Multilinea, false, false);
                        canvas.UnselectAllItems();
                        canvas.SelectItem(l);
                        VerBotonesSegunObjeto(canvas.SelectedObjects);
                        bolTeCanvis = true;
                        canvas.bolTeCanvis = true;
                    }
                }

                else
                {
                    // An empty name becomes "Text" plus the number of existing objects of the same
                    // type, e.g. "Text2" when two exist.
                    if (objeto.Name == null || objeto.Name == String.Empty)
                    {
                        objeto.Name = "Text" + ctrl.contarPorTiposDeObjetos(objeto.GetType());
                    }
                    // If the name is already taken, including a name the object already had, it is
                    // replaced by the first free "TextN" counting up from Text0. For example, with
                    // Text0 and Text2 present, it becomes Text1.
                    if (ctrl.ExisteNombreDeObjeto(objeto.Name))
                    {
                        bool bFin = false;
                        int z = 0;
                        while (!bFin)
                        {
                            if (!ctrl.ExisteNombreDeObjeto("Text" + z))
                            {
                                objeto.Name = "Text" + z;
                                bFin = true;
                            }
                            else
                            {
                                z++;
                            }
                        }
                    }
                   
                    // These size, text and inverse values are set unconditionally in this path,
                    // overwriting whatever the object carried. texto holds the dialog text when
                    // the dialog was shown, and the object's own text otherwise.
                    objeto.tamanoAltura = 1;
                    objeto.tamanoAnchura = 100;
                    objeto.text = texto;
                    objeto.inverso = "No";
                    objeto.tamano = Convert.ToInt32(configuracion.getSizeFuenteGuardada());

                    // The TJX check here is an exact match on NAME, while the canvas call
                    // below matches TYPE case-insensitively by substring. The two can disagree for
                    // the same machine. On a NAME match, the font is not taken from the settings
                    // and all styles are forced to "No".
                    if (ctrl.machine.PMAQUINA.NAME.ToString().Equals("TJX"))
                    {
                        objeto.negrita = "No";
                        objeto.subrayado = "No";
                        objeto.cursiva = "No";
                    }
                    else
                    {
                        objeto.fuente = configuracion.getFuenteGuardada();
                        objeto.negrita = configuracion.getNegritaGuardada();
                        objeto.subrayado = configuracion.getSubrrallatGuardada();
                        objeto.cursiva = configuracion.getCursivaGuardada();
                    }

                    // Printable, colour and rotation follow the same saved-setting rules as in the
                    // barcode path: "Yes" and black are the fallbacks, and an unknown rotation is
                    // left as is.
                    if (configuracion.getPrintableGuardada() != string.Empty)
                    {
                        objeto.Printable = configuracion.getPrintableGuardada();
                    }
                    else
                    {
                        objeto.Printable = "Yes";
                    }
                    if (configuracion.getColorGuardada() != string.Empty)
                    {
                        switch (configuracion.getColorGuardada())
                        {
                            case "Black":
                                objeto.Color = Color.Black;
                                break;
                            case "Red":
                                objeto.Color = Color.Red;
                                break;
                            case "Green":
                                objeto.Color = Color.Green;
                                break;
                            case "Blue":
                                objeto.Color = Color.Blue;
                                break;
                            default:
                                objeto.Color = Color.Black;
                                break;
                        }
                    }
                    else
                    {
                        objeto.Color = Color.Black;
                    }

                    if (configuracion.getRotacionGuardada() != string.Empty)
                    {
                        switch (configuracion.getRotacionGuardada())
                        {
                            case "0":
                                objeto.Rotation = RotationAngle.Rotate_0;
                                break;
                            case "90":
                                objeto.Rotation = RotationAngle.Rotate_90;
                                break;
                            case "180":
                                objeto.Rotation = RotationAngle.Rotate_180;
                                break;
                            case "270":
                                objeto.Rotation = RotationAngle.Rotate_270;
                                break;
                            default:
                                break;

                        }
                    }
                    if (configuracion.getAnchorageGuardada() != string.Empty)
                    {
                        if (objeto != null)
                        {
                            objeto.Alignment = "1";
                        }
                        else
                        {
                            objeto.Alignment = configuracion.getAnchorageGuardada();
                        }
                    }

                    Graphics grafic;
                    grafic = this.CreateGraphics();
                    // The print-head colour adjustment and OverSimpling are applied before
                    // registration so the rendered bitmap reflects them.
                    setColorObjetoSegunCabezal(objeto);
                    objeto.OverSimpling = true;
                    long l = ctrl.addListObject(objeto, grafic, ctrlPrincipal.FieldTypes.FixedText, true);
                    // A negative id only shows a render error here; unlike the barcode path,
                    // execution continues and the same id is used for the bitmap and canvas item
                    // below.
                    if(l < 0)
                    {
                        frmMensajeUnicoOk frn = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("frm_Error_Render_Connection"), 1, true, false, "", 0, "");
                        frn.ShowDialog();
                    }
                    
                    System.Drawing.Bitmap bmpItem = ctrl.getListObjectsBitmap(l, null);
                    // The current text and multiline size are copied into the *Origen fields after
                    // registration, keeping a separate record of the values the object was created
                    // with.
                    objeto.TextOrigen = objeto.text;
                    objeto.Multilinea_Alto_Origen = objeto.Multilinea_Alto;
                    objeto.Multilinea_Ancho_Origen = objeto.Multilinea_Ancho;

                    // The only difference between the two calls is the eighth argument, which is
                    // true for TJX machine types.
                    if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                    {
                        canvas.AddItem(l, bmpItem, x, y, objeto.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.FixedText, true, false, objeto.Multilinea, 0d, 0d);
                    }
                    else
                    {
                        canvas.AddItem(l, bmpItem, x, y, objeto.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.FixedText, false, false, objeto.Multilinea, 0d, 0d);
                    }
                    canvas.UnselectAllItems();
                    canvas.SelectItem(l);
                    // Multiline items get their selection handles redrawn after selection.
                    if (objeto.Multilinea)
                    {
                        canvas.repintarCuadraditos();
                    }
                    VerBotonesSegunObjeto(canvas.SelectedObjects);
                    bolTeCanvis = true;
                    canvas.bolTeCanvis = true;
                }
            }

            // Runs even when creation was cancelled, so the font combo shows the object's font and
            // size in either case.
            seleccionarFuenteDelCombo(objeto.fuente, objeto.tamano);
            refrescarArbolObjetos();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        #endregion


    }
}
