/*
 * Pastes objects into the label being edited on the main form, either from the form's own list of
 * copied or cut objects (copiados) or from the system clipboard. Each object in copiados is
 * cloned, optionally moved to the zoom-corrected click point, renamed from a per-type count,
 * registered with ctrl through addListObject, and drawn on the canvas under the id ctrl returns.
 * On a cut, the original is first removed from the canvas and from ctrl or from the per-format
 * collection named by nombreFormatoDondeHeCortado. If the clipboard holds text, an image or one
 * dropped file, a new text or image object is built instead, and images are dithered, saved as BMP
 * files, and may be edited and checked against the machine's printable size. A last pass writes
 * the chosen names back onto the stored objects, and exceptions in the main body are caught and
 * logged.
 */
namespace BRIRITOR.Editor.Interface.Desktop
{
    using System;
    using System.IO;
    using System.Collections.Specialized;
    using System.Drawing;
    using System.Diagnostics;
    using System.Drawing.Printing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Linq;
    using System.Collections.Generic;
    using System.Reflection;
    using GenericCanvas;
    using BRIRITOR.Editor.Domain;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
    using BRIRITOR.Editor.Persistance;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes;
    using BRIRITOR.Editor.Domain.Barcodes;
    using System.Runtime.InteropServices.Expando;
    using BRIRITOR.Editor.Control;
    using System.Runtime.InteropServices.WindowsRuntime;
    using System.Runtime.ExceptionServices;

    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Aquí se manejarán los parametros para determinar la manera en que se debe realizar el pegado de objetos.
        /// </summary>
        private void Paste(bool cut, bool copy, ctrlPrincipal.MachineTypes tipoMaquina)
        {
            // Logs entry with the declaring type's full name and the method name. The matching
            // exit log at the end of the method does not run when the warning branch returns
            // early.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                #region PEGAR OBJETOS COPIADOS/CORTADOS
                // Maps each id returned by addListObject to the name given to that object before
                // it was added. Only objects pasted from copiados are recorded, and images are not
                // among them. The last region walks this map and writes each name back onto the
                // stored object, so whatever name the object holds at that point is replaced by
                // the one chosen here.
                Dictionary<long, String> dicNameObjectToCreated = new Dictionary<long, String>();

                // True when the format recorded at cut time has its own object collection in ctrl.
                // A cut then deletes each original from that collection instead of calling
                // deleteObjectToList. The flag is computed once, before the loop empties
                // nombreFormatoDondeHeCortado.
                Boolean esMultiplesDocumentos = false;
                if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(nombreFormatoDondeHeCortado))
                    esMultiplesDocumentos = true;

                // The internal list is used only when the loaded machine's printer type equals
                // tipoMaquina and copiados is non-null and non-empty. In every other case the
                // else-if below runs: it shows a warning and returns, except when tipoMaquina is
                // Externo, which goes straight on to the clipboard section. When this branch does
                // run, the clipboard section still follows. Each pasted object clears the
                // clipboard, so that section normally finds nothing.
                if (ctrl.machine.PRINTER_TYPE == tipoMaquina && this.copiados != null && this.copiados.Count > 0)
                {
                    // Count is already known to be positive here, so this test only depends on
                    // whether the caller passed cut or copy. If both are false, nothing from
                    // copiados is pasted, the list is kept as it is, and control falls through to
                    // the clipboard section.
                    if (((cut || copy) && this.copiados.Count > 0))
                    {
                        #region pegar segun donde he hecho click
                        Boolean pegarSegunElClick = false;
                        // The question is asked once for the whole group, before any object is
                        // touched. An affirmative answer sets pegarSegunElClick, and every CAMBIAR
                        // POSICIONES block below then skips its repositioning, so clones keep the
                        // coordinates they were copied with. A negative answer moves them relative
                        // to the click point.
                        Forms_Messages.frmMensajePreguntaSioNo framePreVistaAlCambiarDeVersion = new Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_Format_Paste_Point"), false, null, "", false, null);
                        framePreVistaAlCambiarDeVersion.ShowDialog();

                        if (framePreVistaAlCambiarDeVersion.RespuestaAfirmativa) { pegarSegunElClick = true; }
                        #endregion

                        #region CALCULAR PUNTO M?S A LA IZQUIERDA Y M?S ARRIBA DE LA AGRUPACION DE OBJETOS.

                        // Converts the last canvas click from zoomed screen pixels back to
                        // unzoomed coordinates with integer arithmetic, so fractions are
                        // truncated. For example, puntoDeClick (301, 150) at ZoomPct 200 gives
                        // (150, 75). A ZoomPct of zero throws DivideByZeroException, which the
                        // outer catch logs before anything is pasted.
                        Point click = new Point(this.canvas.puntoDeClick.X * 100 / canvas.ZoomPct, this.canvas.puntoDeClick.Y * 100 / canvas.ZoomPct);
                        // The Count > 0 check above means Min never sees an empty sequence. X and
                        // Y minima are taken separately and may come from different objects.
                        Double minX = this.copiados.Select(prod => prod.CanvasObject.PositionX).Min();
                        // A null entry in copiados makes these selectors throw
                        // NullReferenceException before the loop starts. The paste is then logged
                        // and abandoned with nothing removed or added.
                        Double minY = this.copiados.Select(prod => prod.CanvasObject.PositionY).Min();

                        #endregion CALCULAR PUNTO M?S A LA IZQUIERDA Y M?S ARRIBA DE LA AGRUPACION DE OBJETOS.

                        // Each entry is tested against every supported type with separate if
                        // statements, not else-if. Every matching block repeats the same sequence:
                        // clone, reposition, rename, remove the original on a cut, register the
                        // clone with ctrl, then draw it on the canvas using the id ctrl returns.
                        // Entries of no listed type are skipped without a message.
                        foreach (var item in this.copiados)
                        {
                            #region TEXTO LITERAL
                            if (item != null)
                            {
                                if (item.CanvasObject is TextLiteralAplink)
                                {
                                    TextLiteralAplink item_texto = (TextLiteralAplink)item.CanvasObject;
                                    // The clone is the object that gets pasted. The original is
                                    // read only for its position, and on a cut it is removed by
                                    // item.Id below.
                                    TextLiteralAplink item_nuevo = (TextLiteralAplink)item_texto.Clone();

                                    #region CAMBIAR POSICIONES

                                    // The recortarBitmap offsets are subtracted first. When the
                                    // group is repositioned below, both coordinates are
                                    // overwritten from the original's position, so this adjustment
                                    // only survives when the user answered yes and positions are
                                    // kept. For example, PositionX 40 with recortarBitmapX 3 stays
                                    // as 37.
                                    item_nuevo.PositionX = item_nuevo.PositionX - item_nuevo.recortarBitmapX;
                                    item_nuevo.PositionY = item_nuevo.PositionY - item_nuevo.recortarBitmapY;
                                    if (!pegarSegunElClick)
                                    {
                                        // On WIMOVIL every pasted object gets the same point: the
                                        // click, already in millimetres. A group of several
                                        // objects therefore lands stacked on one point.
                                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)//si es WIMOVIL
                                        {
                                            item_nuevo.PositionX = click.X;
                                            item_nuevo.PositionY = click.Y;
                                        }
                                        else
                                        {
                                            // Offset from the group's smallest X. For example, minX
                                            // 48 and this object at 60 gives an offset of 12, so
                                            // the object is pasted at click.X + 12. The object at
                                            // minX itself lands exactly on the click.
                                            // Convert.ToInt16 rounds half to even, so 40.5 becomes
                                            // 40. It throws OverflowException outside
                                            // -32768..32767, which the outer catch turns into a
                                            // logged abort of the whole paste.
                                            int CentroObjetoAlCopiarXMilimetros = System.Convert.ToInt16(item_texto.PositionX - minX);//Le restamos el punto menor de la izquierda al punto más a la izquierda de cada objeto para formatear las posiciones iniciales del objeto
                                            int CentroObjetoAlCopiarYMilimetros = System.Convert.ToInt16(item_texto.PositionY - minY);//Le restamos el punto menor de arriba al punto más a la arriba de cada objeto para formatear las posiciones iniciales del objeto
                                            item_nuevo.PositionX = click.X + CentroObjetoAlCopiarXMilimetros;
                                            item_nuevo.PositionY = click.Y + CentroObjetoAlCopiarYMilimetros;
                                        }
                                    }
                                    #endregion

                                    #region CAMBIAR NOMBRE
                                    // The name comes from the count ctrl returns for the clone's
                                    // runtime type, read before the clone is added. A count of 4
                                    // names the object Text4. The same string goes into
                                    // dicNameObjectToCreated below, so the final pass can set it
                                    // again.
                                    Int32 cont = ctrl.contarPorTiposDeObjetos(item_nuevo.GetType());
                                    item_nuevo.Name = "Text" + cont;
                                    #endregion

                                    #region Barra

                                    // On a cut, the original leaves the canvas and the model
                                    // before its clone is added. Without esMultiplesDocumentos it
                                    // is removed through deleteObjectToList. Otherwise it is
                                    // deleted from the collection of the format where it was cut,
                                    // and that key is checked again first.
                                    if (cut)
                                    {
                                        this.canvas.RemoveItem(item.Id, true);
                                        if (esMultiplesDocumentos == false)
                                            ctrl.deleteObjectToList(item.Id);
                                        else if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(nombreFormatoDondeHeCortado))
                                            ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[nombreFormatoDondeHeCortado].Delete(item.Id);
                                    }
                                    Graphics grahpics = this.CreateGraphics();
                                    // addListObject takes a Graphics created from this form
                                    // together with the field type. The id it returns is the
                                    // single key shared by ctrl's collection, the canvas item and
                                    // dicNameObjectToCreated.
                                    Int64 id_textliteral = ctrl.addListObject(item_nuevo, grahpics, ctrlPrincipal.FieldTypes.FixedText, true);
                                    dicNameObjectToCreated.Add(id_textliteral, "Text" + cont);
                                    // The canvas receives the bitmap ctrl renders for the stored
                                    // object under the new id, not an image drawn here.
                                    Bitmap bmp = ctrl.getListObjectsBitmap(id_textliteral);

                                    // The item is placed by its top-left corner at the clone's new
                                    // coordinates, cast to float, with the rotation passed as its
                                    // enum name.
                                    this.canvas.AddItem(
                                        GenericCanvas.CanvasItem.FieldTypes.FixedText,
                                        id_textliteral,
                                        bmp,
                                        (float)item_nuevo.PositionX,
                                        (float)item_nuevo.PositionY,
                                        AnchorPoint.TopLeft,
                                        item_nuevo.Rotation.ToString(),
                                        true,
                                        false,
                                        true,
                                        false,
                                        false);
                                    // The clipboard is cleared after every pasted object. This way
                                    // the clipboard section after the loop finds nothing and does
                                    // not add a stray text or image on top of the group.
                                    Clipboard.Clear();
                                    #endregion
                                }
                                #endregion

                                #region VARIABLE DE TEXTO
                                if (item.CanvasObject is TextVariableAplink)
                                {
                                    TextVariableAplink item_variable = (TextVariableAplink)item.CanvasObject;
                                    // Variable text has no recortarBitmap step. When positions are
                                    // kept, the clone sits exactly where the original was.
                                    TextVariableAplink item_nuevo = (TextVariableAplink)item_variable.Clone();

                                    #region CAMBIAR POSICIONES
                                    if (!pegarSegunElClick)
                                    {
                                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)//si es WIMOVIL
                                        {
                                            item_nuevo.PositionX = click.X;
                                            item_nuevo.PositionY = click.Y;
                                        }
                                        else
                                        {
                                            // Both offsets are zero or positive, because minX and
                                            // minY were taken over the same list that holds this
                                            // object. For example, minY 12 and PositionY 30 give a
                                            // vertical offset of 18, so the clone lands 18 units
                                            // below the click.
                                            int CentroObjetoAlCopiarXMilimetros = System.Convert.ToInt16(item_variable.PositionX - minX); //Le restamos el punto menor de la izquierda al punto más a la izquierda de cada objeto para formatear las posiciones iniciales del objeto
                                            int CentroObjetoAlCopiarYMilimetros = System.Convert.ToInt16(item_variable.PositionY - minY);//Le restamos el punto menor de arriba al punto más a la arriba de cada objeto para formatear las posiciones iniciales del objeto
                                            item_nuevo.PositionX = click.X + CentroObjetoAlCopiarXMilimetros;
                                            item_nuevo.PositionY = click.Y + CentroObjetoAlCopiarYMilimetros;
                                        }
                                    }
                                    #endregion

                                    #region CAMBIAR NOMBRE
                                    // Name and NombreVariable receive the same string, for example
                                    // Var2, so the clone does not keep the variable name of the
                                    // object it was copied from.
                                    Int32 cont = ctrl.contarPorTiposDeObjetos(item_nuevo.GetType());
                                    item_nuevo.Name = "Var" + cont;
                                    item_nuevo.NombreVariable = item_nuevo.Name;
                                    #endregion

                                    #region Barra
                                    // The cut handling matches the literal-text block: the
                                    // original is dropped from the canvas and the model before the
                                    // clone is registered.
                                    if (cut)
                                    {
                                        this.canvas.RemoveItem(item.Id, true);
                                        if (esMultiplesDocumentos == false)
                                            ctrl.deleteObjectToList(item.Id);
                                        else if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(nombreFormatoDondeHeCortado))
                                            ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[nombreFormatoDondeHeCortado].Delete(item.Id);
                                    }
                                    Graphics grahpics = this.CreateGraphics();
                                    // Registered as FieldTypes.VariableText. The id and the name
                                    // Var plus the count are recorded so the final pass can
                                    // reapply both Name and NombreVariable.
                                    Int64 id_textovariable = ctrl.addListObject(item_nuevo, grahpics, ctrlPrincipal.FieldTypes.VariableText, true);
                                    dicNameObjectToCreated.Add(id_textovariable, "Var" + cont);
                                    Bitmap bmp = ctrl.getListObjectsBitmap(id_textovariable);

                                    // Single-line variable text uses the same placement call as
                                    // the other text fields. Multi-line variable text goes through
                                    // the other AddItem overload, which takes the anchor as a
                                    // string and also receives the Multilinea flag and the clone's
                                    // box width and height.
                                    if (!item_nuevo.Multilinea)
                                    {
                                        this.canvas.AddItem(
                                            GenericCanvas.CanvasItem.FieldTypes.VariableText,
                                            id_textovariable,
                                            bmp,
                                            (float)item_nuevo.PositionX,
                                            (float)item_nuevo.PositionY,
                                            AnchorPoint.TopLeft,
                                            item_nuevo.Rotation.ToString(),
                                            true,
                                            false,
                                            true,
                                            false,
                                            false);
                                    }
                                    else
                                    {
                                        this.canvas.AddItem(
                                                   id_textovariable,
                                                   bmp,
                                                   (float)item_nuevo.PositionX,
                                                   (float)item_nuevo.PositionY,
                                                   AnchorPoint.TopLeft.ToString(),
                                                   item_nuevo.Rotation.ToString(),
                                                   CanvasItem.FieldTypes.VariableText,
                                                   false,
                                                   false,
                                                   item_nuevo.Multilinea,
                                                   item_nuevo.Multilinea_Ancho,
                                                   item_nuevo.Multilinea_Alto);
                                    }
                                    // As in every block, the clipboard is cleared after this
                                    // object, not once after the loop.
                                    Clipboard.Clear();
                                    #endregion

                                }
                                #endregion

                                #region CONTADOR

                                if (item.CanvasObject is TextCounterAplink)
                                {
                                    TextCounterAplink item_contador = (TextCounterAplink)item.CanvasObject;
                                    // Counters follow the variable-text steps, without the
                                    // multi-line case.
                                    TextCounterAplink item_nuevo = (TextCounterAplink)item_contador.Clone();

                                    #region CAMBIAR POSICIONES
                                    if (!pegarSegunElClick)
                                    {
                                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)//si es WIMOVIL
                                        {
                                            item_nuevo.PositionX = click.X;
                                            item_nuevo.PositionY = click.Y;
                                        }
                                        else
                                        {
                                            // For example, a counter at (25, 40) in a group whose
                                            // minimum is (20, 10), pasted at a click of (100,
                                            // 100), lands at (105, 130).
                                            int CentroObjetoAlCopiarXMilimetros = System.Convert.ToInt16(item_contador.PositionX - minX);  //Le restamos el punto menor de la izquierda al punto más a la izquierda de cada objeto para formatear las posiciones iniciales del objeto
                                            int CentroObjetoAlCopiarYMilimetros = System.Convert.ToInt16(item_contador.PositionY - minY);  //Le restamos el punto menor de arriba al punto más a la arriba de cada objeto para formatear las posiciones iniciales del objeto
                                            item_nuevo.PositionX = click.X + CentroObjetoAlCopiarXMilimetros;
                                            item_nuevo.PositionY = click.Y + CentroObjetoAlCopiarYMilimetros;
                                        }
                                    }
                                    #endregion

                                    #region CAMBIAR NOMBRE
                                    // Name and NombreVariable are both set to Count plus the
                                    // count, for example Count1. The string is built twice, but
                                    // both times from the same cont, so the two values match.
                                    Int32 cont = ctrl.contarPorTiposDeObjetos(item_nuevo.GetType());
                                    item_nuevo.Name = "Count" + cont;
                                    item_nuevo.NombreVariable = "Count" + cont;
                                    #endregion

                                    #region Barra
                                    if (cut)
                                    {
                                        this.canvas.RemoveItem(item.Id, true);
                                        if (esMultiplesDocumentos == false)
                                            ctrl.deleteObjectToList(item.Id);
                                        else if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(nombreFormatoDondeHeCortado))
                                            ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[nombreFormatoDondeHeCortado].Delete(item.Id);
                                    }
                                    Graphics grahpics = this.CreateGraphics();
                                    // The model field type and the canvas field type are paired by
                                    // hand in each block. Here both are Counter.
                                    Int64 id_contador = ctrl.addListObject(item_nuevo, grahpics, ctrlPrincipal.FieldTypes.Counter, true);
                                    dicNameObjectToCreated.Add(id_contador, "Count" + cont);
                                    Bitmap bmp = ctrl.getListObjectsBitmap(id_contador);

                                    this.canvas.AddItem(
                                        GenericCanvas.CanvasItem.FieldTypes.Counter,
                                        id_contador,
                                        bmp,
                                        (float)item_nuevo.PositionX,
                                        (float)item_nuevo.PositionY,
                                        AnchorPoint.TopLeft,
                                        item_nuevo.Rotation.ToString(),
                                        true,
                                        false,
                                        true,
                                        false,
                                        false);
                                    Clipboard.Clear();
                                    #endregion

                                }
                                #endregion

                                #region FECHA Y HORA
                                if (item.CanvasObject is TextDateTimeAplink)
                                {
                                    TextDateTimeAplink item_fechayhoraoragenerica = (TextDateTimeAplink)item.CanvasObject;
                                    // Date and time fields are cloned and moved exactly like
                                    // counters.
                                    TextDateTimeAplink item_nuevo = (TextDateTimeAplink)item_fechayhoraoragenerica.Clone();

                                    #region CAMBIAR POSICIONES
                                    if (!pegarSegunElClick)
                                    {
                                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)//si es WIMOVIL
                                        {
                                            item_nuevo.PositionX = click.X;
                                            item_nuevo.PositionY = click.Y;
                                        }
                                        else
                                        {
                                            int CentroObjetoAlCopiarXMilimetros = System.Convert.ToInt16(item_fechayhoraoragenerica.PositionX - minX); //Le restamos el punto menor de la izquierda al punto más a la izquierda de cada objeto para formatear las posiciones iniciales del objeto
                                            int CentroObjetoAlCopiarYMilimetros = System.Convert.ToInt16(item_fechayhoraoragenerica.PositionY - minY);//Le restamos el punto menor de arriba al punto más a la arriba de cada objeto para formatear las posiciones iniciales del objeto
                                            item_nuevo.PositionX = click.X + CentroObjetoAlCopiarXMilimetros;
                                            item_nuevo.PositionY = click.Y + CentroObjetoAlCopiarYMilimetros;
                                        }
                                    }
                                    #endregion

                                    #region CAMBIAR NOMBRE
                                    // A count of 3 gives Date3, which becomes both the name and
                                    // the variable name.
                                    Int32 cont = ctrl.contarPorTiposDeObjetos(item_nuevo.GetType());
                                    item_nuevo.Name = "Date" + cont;
                                    item_nuevo.NombreVariable = item_nuevo.Name;
                                    #endregion

                                    #region Barra
                                    if (cut)
                                    {
                                        this.canvas.RemoveItem(item.Id, true);
                                        if (esMultiplesDocumentos == false)
                                            ctrl.deleteObjectToList(item.Id);
                                        else if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(nombreFormatoDondeHeCortado))
                                            ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[nombreFormatoDondeHeCortado].Delete(item.Id);
                                    }
                                    Graphics grahpics = this.CreateGraphics();
                                    Int64 id_fechayhora = ctrl.addListObject(item_nuevo, grahpics, ctrlPrincipal.FieldTypes.Datetime, true);
                                    dicNameObjectToCreated.Add(id_fechayhora, "Date" + cont);
                                    Bitmap bmp = ctrl.getListObjectsBitmap(id_fechayhora);

                                    // Date fields pass false as the first flag after the rotation,
                                    // as barcodes, frames and circles do. Literal, single-line
                                    // variable, counter, image and formula fields pass true there.
                                    this.canvas.AddItem(
                                        GenericCanvas.CanvasItem.FieldTypes.Datetime,
                                        id_fechayhora,
                                        bmp,
                                        (float)item_nuevo.PositionX,
                                        (float)item_nuevo.PositionY,
                                        AnchorPoint.TopLeft,
                                        item_nuevo.Rotation.ToString(),
                                        false,
                                        false,
                                        true,
                                        false,
                                        false);
                                    Clipboard.Clear();
                                    #endregion

                                }
                                #endregion

                                #region BARCODES
                                if (item.CanvasObject is iBarcodeObject)
                                {
                                    BarcodeFormulaAplink item_barcode = (BarcodeFormulaAplink)item.CanvasObject;
                                    BarcodeFormulaAplink item_nuevo = item_barcode;
                                    #region CAMBIAR POSICIONES
                                    if (!pegarSegunElClick)
                                    {
                                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)//si es WIMOVIL
                                        {
                                            item_nuevo.PositionX = click.X;
                                            item_nuevo.PositionY = click.Y;
                                        }
                                        else
                                        {
                                            int CentroObjetoAlCopiarXMilimetros = System.Convert.ToInt16(item_barcode.PositionX - minX); //Le restamos el punto menor de la izquierda al punto más a la izquierda de cada objeto para formatear las posiciones iniciales del objeto
                                            int CentroObjetoAlCopiarYMilimetros = System.Convert.ToInt16(item_barcode.PositionY - minY);//Le restamos el punto menor de arriba al punto más a la arriba de cada objeto para formatear las posiciones iniciales del objeto
                                            item_nuevo.PositionX = click.X + CentroObjetoAlCopiarXMilimetros;
                                            item_nuevo.PositionY = click.Y + CentroObjetoAlCopiarYMilimetros;
                                        }
                                    }
                                    #endregion

                                    #region CAMBIAR NOMBRE
                                    // The count is read for item_nuevo's runtime type, and Barcode
                                    // plus that number becomes the name that the final pass
                                    // reapplies.
                                    Int32 cont = ctrl.contarPorTiposDeObjetos(item_nuevo.GetType());
                                    item_nuevo.Name = "Barcode" + cont;
                                    #endregion

                                    #region Barra
                                    if (cut)
                                    {
                                        this.canvas.RemoveItem(item.Id, true);
                                        if (esMultiplesDocumentos == false)
                                            ctrl.deleteObjectToList(item.Id);
                                        else if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(nombreFormatoDondeHeCortado))
                                            ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[nombreFormatoDondeHeCortado].Delete(item.Id);
                                    }
                                    Graphics grahpics = this.CreateGraphics();
                                    // The object is registered as FieldTypes.Barcode, whatever
                                    // class implements it.
                                    Int64 id_barcode = ctrl.addListObject(item_nuevo, grahpics, ctrlPrincipal.FieldTypes.Barcode, true);
                                    dicNameObjectToCreated.Add(id_barcode, "Barcode" + cont);
                                    Bitmap bmp = ctrl.getListObjectsBitmap(id_barcode);

                                    this.canvas.AddItem(
                                        GenericCanvas.CanvasItem.FieldTypes.Barcode,
                                        id_barcode,
                                        bmp,
                                        (float)item_nuevo.PositionX,
                                        (float)item_nuevo.PositionY,
                                        AnchorPoint.TopLeft,
                                        item_nuevo.Rotation.ToString(),
                                        false,
                                        false,
                                        true,
                                        false,
                                        false);
                                    Clipboard.Clear();
                                    #endregion
                                }
                                #endregion

                                #region LINE
                                if (item.CanvasObject is LineAplink)
                                {
                                    LineAplink item_line = (LineAplink)item.CanvasObject;
                                    // The clone carries both endpoints. Start and end are moved
                                    // together below, so the pasted line keeps its length.
                                    LineAplink item_nuevo = (LineAplink)item_line.Clone();
                                    #region CAMBIAR POSICIONES
                                    if (!pegarSegunElClick)
                                    {
                                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)//si es WIMOVIL
                                        {
                                            // The end moves with the start, so the line keeps its length and direction.
                                            item_nuevo.posicionXFinal = item_nuevo.posicionXFinal + (float)(click.X - item_nuevo.PositionX);
                                            item_nuevo.posicionYFinal = item_nuevo.posicionYFinal + (float)(click.Y - item_nuevo.PositionY);
                                            // The start point is overwritten only after both end
                                            // coordinates have been shifted, because the shift
                                            // reads the old start. For example, start (10, 20),
                                            // end (50, 25) and click (100, 40) give a new end of
                                            // (140, 45) and a new start of (100, 40).
                                            item_nuevo.PositionX = click.X;
                                            item_nuevo.PositionY = click.Y;
                                        }
                                        else
                                        {
                                            // Lines are offset by the move from the group minimum
                                            // to the click, as the other objects are. The same offset
                                            // is added to the start and the end, so length and
                                            // direction are kept. For example, a single line from
                                            // (10,20) to (50,20) and a click at (100,30) give an
                                            // offset of (90,10), a new start of (100,30) and a new
                                            // end of (140,30).
                                            int CentroObjetoAlCopiarXMilimetros = System.Convert.ToInt16(click.X - minX);
                                            int CentroObjetoAlCopiarYMilimetros = System.Convert.ToInt16(click.Y - minY);
                                            // The offset is rounded by Convert.ToInt16 before it
                                            // is added to both points. With minX 10.4 and click.X
                                            // 100, the raw 89.6 becomes 90, so start and end both
                                            // shift by exactly 90.
                                            item_nuevo.PositionX = item_nuevo.PositionX + CentroObjetoAlCopiarXMilimetros;
                                            item_nuevo.PositionY = item_nuevo.PositionY + CentroObjetoAlCopiarYMilimetros;
                                            item_nuevo.posicionXFinal = item_nuevo.posicionXFinal + CentroObjetoAlCopiarXMilimetros;
                                            item_nuevo.posicionYFinal = item_nuevo.posicionYFinal + CentroObjetoAlCopiarYMilimetros;
                                        }
                                    }

                                    #endregion

                                    #region CAMBIAR NOMBRE
                                    // Lines are named Line plus the count. The name is recorded in
                                    // dicNameObjectToCreated after registration, like the other
                                    // types.
                                    Int32 cont = ctrl.contarPorTiposDeObjetos(item_nuevo.GetType());
                                    item_nuevo.Name = "Line" + cont;
                                    #endregion


                                    #region Barra
                                    if (cut)
                                    {
                                        this.canvas.RemoveItem(item.Id, true);
                                        if (esMultiplesDocumentos == false)
                                            ctrl.deleteObjectToList(item.Id);
                                        else if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(nombreFormatoDondeHeCortado))
                                            ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[nombreFormatoDondeHeCortado].Delete(item.Id);
                                    }
                                    Graphics grahpics = this.CreateGraphics();
                                    Int64 id_line = ctrl.addListObject(item_nuevo, grahpics, ctrlPrincipal.FieldTypes.Line, true);
                                    dicNameObjectToCreated.Add(id_line, "Line" + cont);
                                    // The bitmap is fetched here, but the line is drawn on the
                                    // canvas from its coordinates through AddLine, which also
                                    // receives this bitmap.
                                    Bitmap bmp = ctrl.getListObjectsBitmap(id_line);
                                    // The pasted line takes a copy of the source line's
                                    // dictionary, so the four entries written below leave the
                                    // one held by item_line (and the copied line) as it was.
                                    item_nuevo.dicLinePorCanvas = item_line.dicLinePorCanvas == null ? null : new Dictionary<string, string>(item_line.dicLinePorCanvas);
                                    // A source line with no dictionary gets a new one with the
                                    // four keys, each holding an empty string. The indexer writes
                                    // below work either way, because setting through the indexer
                                    // adds any key that is missing.
                                    if (item_nuevo.dicLinePorCanvas == null)
                                    {
                                        item_nuevo.dicLinePorCanvas = new Dictionary<string, string>();
                                        item_nuevo.dicLinePorCanvas.Add("posicionInicialX", string.Empty);
                                        item_nuevo.dicLinePorCanvas.Add("posicionInicialY", string.Empty);
                                        item_nuevo.dicLinePorCanvas.Add("posicionFinalX", string.Empty);
                                        item_nuevo.dicLinePorCanvas.Add("posicionFinalY", string.Empty);
                                    }
                                    // These values are stored with * 102.25 / 25.4. A PositionX of
                                    // 101.6 is stored as 409. ToString uses the current culture, so the decimal
                                    // separator in these strings follows the user's locale.
                                    item_nuevo.dicLinePorCanvas["posicionInicialX"] = ((Convert.ToDouble(item_nuevo.PositionX) * Convert.ToDouble(102.25)) / Convert.ToDouble(25.4)).ToString();
                                    item_nuevo.dicLinePorCanvas["posicionInicialY"] = ((Convert.ToDouble(item_nuevo.PositionY) * Convert.ToDouble(102.25)) / Convert.ToDouble(25.4)).ToString();
                                    item_nuevo.dicLinePorCanvas["posicionFinalX"] = ((Convert.ToDouble(item_nuevo.posicionXFinal) * Convert.ToDouble(102.25)) / Convert.ToDouble(25.4)).ToString();
                                    item_nuevo.dicLinePorCanvas["posicionFinalY"] = ((Convert.ToDouble(item_nuevo.posicionYFinal) * Convert.ToDouble(102.25)) / Convert.ToDouble(25.4)).ToString();

                                    // The line is placed by its start and end points rather than
                                    // by a position alone, with its width and colour taken from
                                    // the clone. Each coordinate goes through Convert.ToSingle.
                                    this.canvas.AddLine(
                                        GenericCanvas.CanvasItem.FieldTypes.Line,
                                        id_line,
                                        bmp,
                                        (float)Convert.ToSingle(item_nuevo.PositionX),
                                        (float)Convert.ToSingle(item_nuevo.PositionY),
                                        (float)Convert.ToSingle(item_nuevo.posicionXFinal),
                                        (float)Convert.ToSingle(item_nuevo.posicionYFinal),
                                        item_nuevo.LineWidth,
                                        item_nuevo.Color,
                                        AnchorPoint.TopLeft,
                                        item_nuevo.Rotation.ToString(),
                                        false,
                                        false,
                                        true,
                                        false);
                                    // After each pasted line, the canvas is given the machine
                                    // generation: 2 when getMaquinaNuevaV2 returns true, otherwise
                                    // 1.
                                    if (ctrl.getMaquinaNuevaV2())
                                        canvas.versionDeLaMaquina = 2;
                                    else
                                        canvas.versionDeLaMaquina = 1;

                                    // Pasted lines are selected on the canvas. No other type is
                                    // selected inside this loop.
                                    canvas.SelectItem(id_line);

                                    Clipboard.Clear();
                                    #endregion


                                }
                                #endregion

                                #region FRAME
                                if (item.CanvasObject is FrameAplink)
                                {
                                    FrameAplink item_frame = (FrameAplink)item.CanvasObject;
                                    // Frames follow the literal-text steps without the
                                    // recortarBitmap adjustment, and pass false as the first flag
                                    // after the rotation.
                                    FrameAplink item_nuevo = (FrameAplink)item_frame.Clone();
                                    #region CAMBIAR POSICIONES
                                    if (!pegarSegunElClick)
                                    {
                                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)//si es WIMOVIL
                                        {
                                            item_nuevo.PositionX = click.X;
                                            item_nuevo.PositionY = click.Y;
                                        }
                                        else
                                        {
                                            int CentroObjetoAlCopiarXMilimetros = System.Convert.ToInt16(item_frame.PositionX - minX); //Le restamos el punto menor de la izquierda al punto más a la izquierda de cada objeto para formatear las posiciones iniciales del objeto
                                            int CentroObjetoAlCopiarYMilimetros = System.Convert.ToInt16(item_frame.PositionY - minY);//Le restamos el punto menor de arriba al punto más a la arriba de cada objeto para formatear las posiciones iniciales del objeto
                                            item_nuevo.PositionX = click.X + CentroObjetoAlCopiarXMilimetros;
                                            item_nuevo.PositionY = click.Y + CentroObjetoAlCopiarYMilimetros;
                                        }
                                    }
                                    #endregion

                                    #region CAMBIAR NOMBRE
                                    Int32 cont = ctrl.contarPorTiposDeObjetos(item_nuevo.GetType());
                                    // Frame plus the count, for example Frame2, is the name given
                                    // here and reapplied in the final pass.
                                    item_nuevo.Name = "Frame" + cont;
                                    #endregion

                                    #region Barra
                                    if (cut)
                                    {
                                        this.canvas.RemoveItem(item.Id, true);
                                        if (esMultiplesDocumentos == false)
                                            ctrl.deleteObjectToList(item.Id);
                                        else if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(nombreFormatoDondeHeCortado))
                                            ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[nombreFormatoDondeHeCortado].Delete(item.Id);
                                    }
                                    Graphics grahpics = this.CreateGraphics();
                                    Int64 id_frame = ctrl.addListObject(item_nuevo, grahpics, ctrlPrincipal.FieldTypes.Frame, true);
                                    dicNameObjectToCreated.Add(id_frame, "Frame" + cont);
                                    Bitmap bmp = ctrl.getListObjectsBitmap(id_frame);

                                    this.canvas.AddItem(
                                        GenericCanvas.CanvasItem.FieldTypes.Frame,
                                        id_frame,
                                        bmp,
                                        (float)item_nuevo.PositionX,
                                        (float)item_nuevo.PositionY,
                                        AnchorPoint.TopLeft,
                                        item_nuevo.Rotation.ToString(),
                                        false,
                                        false,
                                        true,
                                        false,
                                        false);
                                    Clipboard.Clear();
                                    #endregion

                                }
                                #endregion

                                #region CERCLE
                                if (item.CanvasObject is CercleAplink)
                                {
                                    CercleAplink item_cercle = (CercleAplink)item.CanvasObject;
                                    // Circles are handled exactly like frames, under the field
                                    // type Cercle.
                                    CercleAplink item_nuevo = (CercleAplink)item_cercle.Clone();
                                    #region CAMBIAR POSICIONES
                                    if (!pegarSegunElClick)
                                    {
                                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)//si es WIMOVIL
                                        {
                                            item_nuevo.PositionX = click.X;
                                            item_nuevo.PositionY = click.Y;
                                        }
                                        else
                                        {
                                            int CentroObjetoAlCopiarXMilimetros = System.Convert.ToInt16(item_cercle.PositionX - minX); //Le restamos el punto menor de la izquierda al punto más a la izquierda de cada objeto para formatear las posiciones iniciales del objeto
                                            int CentroObjetoAlCopiarYMilimetros = System.Convert.ToInt16(item_cercle.PositionY - minY);//Le restamos el punto menor de arriba al punto más a la arriba de cada objeto para formatear las posiciones iniciales del objeto
                                            item_nuevo.PositionX = click.X + CentroObjetoAlCopiarXMilimetros;
                                            item_nuevo.PositionY = click.Y + CentroObjetoAlCopiarYMilimetros;
                                        }
                                    }
                                    #endregion

                                    #region CAMBIAR NOMBRE
                                    Int32 cont = ctrl.contarPorTiposDeObjetos(item_nuevo.GetType());
                                    // The name Cercle plus the count is recorded in
                                    // dicNameObjectToCreated like the others.
                                    item_nuevo.Name = "Cercle" + cont;
                                    #endregion

                                    #region Barra
                                    if (cut)
                                    {
                                        this.canvas.RemoveItem(item.Id, true);
                                        if (esMultiplesDocumentos == false)
                                            ctrl.deleteObjectToList(item.Id);
                                        else if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(nombreFormatoDondeHeCortado))
                                            ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[nombreFormatoDondeHeCortado].Delete(item.Id);
                                    }
                                    Graphics grahpics = this.CreateGraphics();
                                    Int64 id_cercle = ctrl.addListObject(item_nuevo, grahpics, ctrlPrincipal.FieldTypes.Cercle, true);
                                    dicNameObjectToCreated.Add(id_cercle, "Cercle" + cont);
                                    Bitmap bmp = ctrl.getListObjectsBitmap(id_cercle);

                                    this.canvas.AddItem(
                                        GenericCanvas.CanvasItem.FieldTypes.Cercle,
                                        id_cercle,
                                        bmp,
                                        (float)item_nuevo.PositionX,
                                        (float)item_nuevo.PositionY,
                                        AnchorPoint.TopLeft,
                                        item_nuevo.Rotation.ToString(),
                                        false,
                                        false,
                                        true,
                                        false,
                                        false);
                                    Clipboard.Clear();
                                    #endregion

                                }
                                #endregion

                                #region IMAGE
                                if (item.CanvasObject is ImageAplink)
                                {
                                    ImageAplink item_image = (ImageAplink)item.CanvasObject;
                                    // Before cloning, a source image with no Path gets its
                                    // imagenABorrar file as Path, but only if that file exists.
                                    // File.Exists returns false for null, so an image with neither
                                    // is left unchanged.
                                    if (item_image.Path == null && File.Exists(item_image.imagenABorrar))
                                        item_image.Path = item_image.imagenABorrar;


                                    // Images are moved like frames, from the source's position
                                    // relative to the group minimum.
                                    ImageAplink item_nuevo = (ImageAplink)item_image.Clone();
                                    #region CAMBIAR POSICIONES
                                    if (!pegarSegunElClick)
                                    {
                                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)//si es WIMOVIL
                                        {
                                            item_nuevo.PositionX = click.X;
                                            item_nuevo.PositionY = click.Y;
                                        }
                                        else
                                        {
                                            int CentroObjetoAlCopiarXMilimetros = System.Convert.ToInt16(item_image.PositionX - minX); //Le restamos el punto menor de la izquierda al punto más a la izquierda de cada objeto para formatear las posiciones iniciales del objeto
                                            int CentroObjetoAlCopiarYMilimetros = System.Convert.ToInt16(item_image.PositionY - minY);//Le restamos el punto menor de arriba al punto más a la arriba de cada objeto para formatear las posiciones iniciales del objeto
                                            item_nuevo.PositionX = click.X + CentroObjetoAlCopiarXMilimetros;
                                            item_nuevo.PositionY = click.Y + CentroObjetoAlCopiarYMilimetros;
                                        }
                                    }
                                    #endregion

                                    #region CAMBIAR NOMBRE
                                    Int32 cont = ctrl.contarPorTiposDeObjetos(item_nuevo.GetType());
                                    item_nuevo.Name = "Image" + cont;
                                    #endregion

                                    #region Barra
                                    if (cut)
                                    {
                                        this.canvas.RemoveItem(item.Id, true);
                                        if (esMultiplesDocumentos == false)
                                            ctrl.deleteObjectToList(item.Id);
                                        else if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(nombreFormatoDondeHeCortado))
                                            ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[nombreFormatoDondeHeCortado].Delete(item.Id);
                                    }
                                    Graphics grahpics = this.CreateGraphics();
                                    DateTime dt = DateTime.Now;
                                    // Each pasted image gets its own BMP in the images folder,
                                    // named from the current time down to ten-thousandths of a
                                    // second. File.Copy does not overwrite, so if that name
                                    // already exists it throws IOException, and the outer catch
                                    // ends the paste.
                                    String imagePath = Path.Combine("C:/BRIRITOR/IMAGES/", dt.ToString("yyMMddHHmmssffff") + ".bmp");


                                    // This fallback writes ImageName into the source's Path after
                                    // the clone was taken. The copy step below reads only the
                                    // clone's Path.
                                    if (item_image.Path == null)
                                    {
                                        item_image.Path = item_image.ImageName;
                                    }

                                    // When the clone's Path names no existing file, nothing is
                                    // copied to imagePath. Building the bitmap from imagePath
                                    // below then throws, and the outer catch logs it.
                                    if (File.Exists(item_nuevo.Path))
                                    {
                                        File.Copy(item_nuevo.Path, imagePath);
                                    }
                                    // The resize flags are cleared and Path is pointed at the
                                    // fresh copy, so the pasted image refers to its own file
                                    // rather than to the source's.
                                    item_nuevo.ImgRedimensionada = false;
                                    item_nuevo.RedimensionadaDesdeMenuPrincipal = false;
                                    item_nuevo.Path = imagePath;


                                    // The canvas bitmap is the saved copy scaled to ImgWidthManual
                                    // by ImgHeightManual. For the three rotated cases a new bitmap
                                    // is made and turned, so a 200 by 100 image at Rotate_90
                                    // becomes 100 by 200. Any other Rotation value leaves the
                                    // scaled bitmap as it is.
                                    Bitmap bmpTemp = new Bitmap(new Bitmap(imagePath), item_nuevo.ImgWidthManual, item_nuevo.ImgHeightManual);

                                    switch (item_nuevo.Rotation)
                                    {
                                        case RotationAngle.Rotate_90:
                                            Bitmap bmpCopy90 = new Bitmap(bmpTemp);
                                            bmpCopy90.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                            bmpTemp = bmpCopy90;
                                            break;
                                        case RotationAngle.Rotate_180:
                                            Bitmap bmpCopy180 = new Bitmap(bmpTemp);
                                            bmpCopy180.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                            bmpTemp = bmpCopy180;
                                            break;
                                        case RotationAngle.Rotate_270:
                                            Bitmap bmpCopy270 = new Bitmap(bmpTemp);
                                            bmpCopy270.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                            bmpTemp = bmpCopy270;
                                            break;
                                    }


                                    // The image id is not added to dicNameObjectToCreated. The
                                    // canvas is given bmpTemp, built here, rather than ctrl's
                                    // bitmap for the new id.
                                    Int64 id_image = ctrl.addListObject(item_nuevo, grahpics, ctrlPrincipal.FieldTypes.Image, true);

                                    this.canvas.AddItem(
                                        GenericCanvas.CanvasItem.FieldTypes.Image,
                                        id_image,
                                        bmpTemp,
                                        (float)item_nuevo.PositionX,
                                        (float)item_nuevo.PositionY,
                                        AnchorPoint.TopLeft,
                                        item_nuevo.Rotation.ToString(),
                                        true,
                                        false,
                                        true,
                                        true,
                                        false);
                                    Clipboard.Clear();
                                    #endregion
                                }
                                #endregion

                                #region FORMULA
                                if (item.CanvasObject is TextFormulaAplink)
                                {
                                    TextFormulaAplink item_formula = (TextFormulaAplink)item.CanvasObject;
                                    // Formula fields are cloned and moved like literal text,
                                    // without the recortarBitmap step.
                                    TextFormulaAplink item_nuevo = (TextFormulaAplink)item_formula.Clone();
                                    #region CAMBIAR POSICIONES
                                    if (!pegarSegunElClick)
                                    {
                                        if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink)//si es WIMOVIL
                                        {
                                            item_nuevo.PositionX = click.X;
                                            item_nuevo.PositionY = click.Y;
                                        }
                                        else
                                        {
                                            int CentroObjetoAlCopiarXMilimetros = System.Convert.ToInt16(item_formula.PositionX - minX); //Le restamos el punto menor de la izquierda al punto más a la izquierda de cada objeto para formatear las posiciones iniciales del objeto
                                            int CentroObjetoAlCopiarYMilimetros = System.Convert.ToInt16(item_formula.PositionY - minY);  //Le restamos el punto menor de arriba al punto más a la arriba de cada objeto para formatear las posiciones iniciales del objeto
                                            item_nuevo.PositionX = click.X + CentroObjetoAlCopiarXMilimetros;
                                            item_nuevo.PositionY = click.Y + CentroObjetoAlCopiarYMilimetros;
                                        }
                                    }
                                    #endregion

                                    #region CAMBIAR NOMBRE
                                    Int32 cont = ctrl.contarPorTiposDeObjetos(item_nuevo.GetType());
                                    // Formula plus the count becomes the name. The final pass sets
                                    // both Name and FormulaName to this value.
                                    item_nuevo.Name = "Formula" + cont;
                                    #endregion

                                    #region Barra
                                    if (cut)
                                    {
                                        this.canvas.RemoveItem(item.Id, true);
                                        if (esMultiplesDocumentos == false)
                                            ctrl.deleteObjectToList(item.Id);
                                        else if (ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos.ContainsKey(nombreFormatoDondeHeCortado))
                                            ctrl.ListaDeColeccionDeObjetosParaMultiplesDocumentos[nombreFormatoDondeHeCortado].Delete(item.Id);
                                    }
                                    Graphics grahpics = this.CreateGraphics();
                                    // Registered as FieldTypes.Formula, and shown on the canvas
                                    // with true as the first flag after the rotation, like literal
                                    // text.
                                    Int64 id_formula = ctrl.addListObject(item_nuevo, grahpics, ctrlPrincipal.FieldTypes.Formula, true);
                                    dicNameObjectToCreated.Add(id_formula, "Formula" + cont);
                                    Bitmap bmp = ctrl.getListObjectsBitmap(id_formula);

                                    this.canvas.AddItem(
                                        GenericCanvas.CanvasItem.FieldTypes.Formula,
                                        id_formula,
                                        bmp,
                                        (float)item_nuevo.PositionX,
                                        (float)item_nuevo.PositionY,
                                        AnchorPoint.TopLeft,
                                        item_nuevo.Rotation.ToString(),
                                        true,
                                        false,
                                        true,
                                        false,
                                        false);
                                    Clipboard.Clear();
                                    #endregion

                                }
                                #endregion
                            }
                        }//Fin del ForEach

                        // After the loop the cut context is reset: the format name is emptied, the
                        // internal list is cleared, and the canvas cut and copy flags are lowered.
                        // The same group cannot be pasted a second time until something new is
                        // copied or cut. The object tree is refreshed once for the whole group.
                        this.nombreFormatoDondeHeCortado = string.Empty;
                        cut = false;
                        copy = false;
                        this.copiados.Clear();
                        this.canvas.cut = false;
                        this.canvas.copy = false;

                        this.refrescarArbolObjetos();
                    }
                }
                else if (tipoMaquina != ctrlPrincipal.MachineTypes.Externo)
                {
                    // Reached when the machine type differs from tipoMaquina, or copiados is null
                    // or empty, and tipoMaquina is not Externo. After the warning the method
                    // returns at once, so the clipboard section and the closing debug log are both
                    // skipped.
                    Forms_Messages.frmMensajeUnicoOk FrameMessage = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(
                        ctrl.Traductor("Frm_Message_Title_Warning"),
                        ctrl.Traductor("Frm_Message_Error_In_Copy_And_Paste"),
                            1, true, false, "", 0, "");
                    FrameMessage.ShowDialog();
                    return;
                }


                #endregion

                #region PEGAR OBJETOS DEL NUEVO PORTAPAPELES
                // Clipboard content is tried as text first, then as an image, then as a file drop
                // list. Only the first kind found is pasted.
                if (Clipboard.ContainsText())
                {
                    TextLiteralAplink item_texto = new TextLiteralAplink();
                    // The new text starts at the zoom-corrected click, truncated by integer
                    // division as for the internal list.
                    Point click = new Point(this.canvas.puntoDeClick.X * 100 / canvas.ZoomPct, this.canvas.puntoDeClick.Y * 100 / canvas.ZoomPct);
                    item_texto.PositionX = click.X;
                    item_texto.PositionY = click.Y;

                    #region DEFAULT DE TEXTO

                    // Font, size and style come from the saved configuration, inverso is set to No
                    // and Printable to Yes. A saved size that Convert.ToInt32 cannot convert
                    // throws, and the outer catch logs it.
                    item_texto.tamano = System.Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                    item_texto.inverso = "No";
                    item_texto.fuente = configuracion.getFuenteGuardada();
                    item_texto.negrita = configuracion.getNegritaGuardada();
                    item_texto.subrayado = configuracion.getSubrrallatGuardada();
                    item_texto.cursiva = configuracion.getCursivaGuardada();
                    item_texto.Printable = "Yes";

                    #endregion

                    item_texto.text = Clipboard.GetText();
                    // Text counts as multi-line only if it contains Environment.NewLine, which is
                    // a carriage return followed by a line feed on Windows, so text with bare line
                    // feeds stays single-line. Multi-line text gets a fixed box 640 wide and 200
                    // high before ctrl.pasteMultilinea is called with the text, the height and the
                    // width.
                    if (item_texto.text.Contains(System.Environment.NewLine))
                    {
                        item_texto.Multilinea = true;
                        item_texto.Multilinea_Alto = 200;
                        item_texto.Multilinea_Ancho = 640;
                        ctrl.pasteMultilinea(item_texto, item_texto.text, item_texto.Multilinea_Alto, item_texto.Multilinea_Ancho);
                    }

                    // A count of 5 names the pasted text Text5. This object is not recorded in
                    // dicNameObjectToCreated.
                    Int32 cont = ctrl.contarPorTiposDeObjetos(item_texto.GetType());
                    item_texto.Name = "Text" + cont;

                    Graphics grahpics = this.CreateGraphics();
                    // The object is added to ctrl before PropiedadesTextoLiteral is called. If
                    // that call returns false, the object is deleted again, after a check that
                    // ctrl still holds the id.
                    Int64 id_texto = ctrl.addListObject(item_texto, grahpics, ctrlPrincipal.FieldTypes.FixedText, true);
                    if (this.PropiedadesTextoLiteral("textliteralaplink", item_texto, id_texto) == false)
                    {
                        if (ctrl.getColeccionDeObjetos().getObject(id_texto) != null)
                            ctrl.deleteObjectToList(id_texto);
                    }

                    Clipboard.Clear();
                }
                else if (Clipboard.ContainsImage())
                {
                    // The editing dialog is used only when image editing on import is enabled in
                    // the configuration and getNoDongle(false) returns false. Otherwise the
                    // clipboard image is converted at once with the saved processing method.
                    if (configuracion.getEditarImagenesAlImportar() && !ctrl.getNoDongle(false))
                    {
                        Image image = Clipboard.GetImage();
                        Bitmap imagenBitmapRedimensionada = new Bitmap(image);

                        #region IMAGEN SELECCIONADA
                        ImageAplink item_imagen = new ImageAplink();
                        item_imagen.imgOriginal64 = ctrl.ImagenABase64(image);
                        // This path keeps the click as floats, so unlike the integer conversion
                        // used elsewhere the position is not truncated.
                        Point click = this.canvas.puntoDeClick;
                        // The click is divided by the zoom factor. For example, ZoomPct 200 gives
                        // cp_z 2, so click.X 300 becomes 150.
                        double cp_z = Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100);
                        float cp_x = Convert.ToSingle((Convert.ToDouble(click.X) / cp_z));
                        float cp_y = Convert.ToSingle((Convert.ToDouble(click.Y) / cp_z));
                        item_imagen.PositionX = (float)cp_x;
                        item_imagen.PositionY = (float)cp_y;
                        DateTime dt = DateTime.Now;
                        // ImageName comes from the current time to ten-thousandths of a second.
                        // Name and the BMP file name below are both taken from it.
                        item_imagen.ImageName = dt.ToString("yyMMddHHmmssffff");
                        item_imagen.Name = item_imagen.ImageName;
                        #endregion

                        // frmTratamientoImagen opens modally with the clipboard image and the new
                        // object. Something is saved or added only if it closes with salirYGuardar
                        // set. Otherwise nothing changes in ctrl or on the canvas.
                        frmTratamientoImagen FrameEditImagen = new frmTratamientoImagen(ctrl, item_imagen, image, "Inicial");
                        FrameEditImagen.ShowDialog();

                        #region Comprobar que la imagen de entrada esta bien formateada

                        if (FrameEditImagen.salirYGuardar)
                        {
                            // From here on, the edited bitmap from the dialog replaces the
                            // clipboard image.
                            Bitmap myImageProcessed = FrameEditImagen.bmpSeleccionado;



                            #region Calcular Y PASAR LOS MILIMETROS DE LA IMAGEN A PIEXELES.

                            Double alturaMaquina = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));//Convirtiendo de setter de altura maquina a double.

                            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("APLINK"))
                                alturaMaquina -= 10;
                            else if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                alturaMaquina -= 2;


                            // Millimetres become pixels at 180 per inch: divide by 25.4, multiply
                            // by 180, and round with Convert.ToInt32, half to even. For example, a
                            // height of 60 on an APLINK machine becomes 50, and 50 / 25.4 * 180 =
                            // 354.3 gives 354 pixels. A width of 100 gives 708.7, so 709.
                            Int32 alturaMaquinaTotalPixeles = Convert.ToInt32(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(alturaMaquina.ToString())) / 25.4 * 180);
                            Int32 anchoMaquinaTotalPixeles = Convert.ToInt32(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH)) / 25.4 * 180);
                            #endregion

                            #region COMPROBAR ANCHO//ALTURA SUPERIOR A LA MAXIMA DE LA MAQUINA

                            Int32 anchoBitmapSeleccionado = myImageProcessed.Width;
                            Int32 alturaBitmapSeleccionado = myImageProcessed.Height;

                            // The question appears when the image exceeds the printable size in
                            // either direction. An image exactly at the limit passes without a
                            // prompt.
                            if (anchoBitmapSeleccionado > anchoMaquinaTotalPixeles || alturaBitmapSeleccionado > alturaMaquinaTotalPixeles)
                            {
                                Forms_Messages.frmMensajePreguntaSioNo frameReducirImagen = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"),
                                ctrl.Traductor("Frm_Main_Image_Length_Width"),
                                false,
                                null,
                                "",
                                false,
                                null);
                                frameReducirImagen.BringToFront();
                                frameReducirImagen.ShowInTaskbar = false;
                                frameReducirImagen.ShowDialog();

                                if (frameReducirImagen.RespuestaAfirmativa)
                                {
                                    // The file written in all three branches is the dithered
                                    // bitmap at its edited size. Only imagenBitmapRedimensionada,
                                    // which goes to queColorEsLAImagen, is scaled. For example,
                                    // 1000 by 400 with a returned percentage of 70 gives 700 by
                                    // 280 in integer arithmetic.
                                    Int32 porCientoReduido = this.getPorCientoDeReduccionDeImagen(myImageProcessed.Width, myImageProcessed.Height, anchoMaquinaTotalPixeles, alturaMaquinaTotalPixeles);
                                    anchoBitmapSeleccionado = myImageProcessed.Width * porCientoReduido / 100;
                                    alturaBitmapSeleccionado = myImageProcessed.Height * porCientoReduido / 100;

                                    String s = "C:/BRIRITOR/IMAGES/" + item_imagen.ImageName + ".bmp";
                                    // The resolution is set to 96 dpi before Floyd-Steinberg
                                    // dithering. The converted bitmap is saved under ImageName in
                                    // the images folder, and Path then points to it.
                                    myImageProcessed.SetResolution(96f, 96f);
                                    Bitmap bmpConvertida = BitmapConverter.ConvertBitmap(myImageProcessed, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                    bmpConvertida.Save(s, System.Drawing.Imaging.ImageFormat.Bmp);
                                    item_imagen.Path = s;
                                    imagenBitmapRedimensionada = new Bitmap(bmpConvertida, new Size(anchoBitmapSeleccionado, alturaBitmapSeleccionado));

                                    // The edited and converted bitmaps are disposed here. After
                                    // this point only the saved file, Path and
                                    // imagenBitmapRedimensionada are used.
                                    myImageProcessed.Dispose();
                                    bmpConvertida.Dispose();
                                    item_imagen.Color = queColorEsLAImagen(imagenBitmapRedimensionada);

                                }
                                else
                                {
                                    // When the user declines the reduction, the image is saved at
                                    // full size and its colour is judged on an unscaled copy.
                                    String s = "C:/BRIRITOR/IMAGES/" + item_imagen.ImageName + ".bmp";
                                    myImageProcessed.SetResolution(96f, 96f);
                                    Bitmap bmpConvertida = BitmapConverter.ConvertBitmap(myImageProcessed, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                    bmpConvertida.Save(s, System.Drawing.Imaging.ImageFormat.Bmp);
                                    item_imagen.Path = s;
                                    imagenBitmapRedimensionada = new Bitmap(bmpConvertida);
                                    myImageProcessed.Dispose();
                                    bmpConvertida.Dispose();
                                    item_imagen.Color = queColorEsLAImagen(imagenBitmapRedimensionada);
                                }
                            }
                            else
                            {

                                // This branch runs for an image that fits: it is dithered, saved
                                // and judged for colour without any question.
                                String s = "C:/BRIRITOR/IMAGES/" + item_imagen.ImageName + ".bmp";
                                myImageProcessed.SetResolution(96f, 96f);
                                Bitmap bmpConvertida = BitmapConverter.ConvertBitmap(myImageProcessed, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                bmpConvertida.Save(s, System.Drawing.Imaging.ImageFormat.Bmp);
                                item_imagen.Path = s;
                                imagenBitmapRedimensionada = new Bitmap(bmpConvertida);
                                myImageProcessed.Dispose();
                                bmpConvertida.Dispose();
                                item_imagen.Color = queColorEsLAImagen(imagenBitmapRedimensionada);
                            }
                            #endregion COMPROBAR ANCHO//ALTURA SUPERIOR A LA MAXIMA DE LA MAQUINA

                            // The conversion method is recorded as FloydSteinberg, which every
                            // branch above used.
                            item_imagen.strMetodoDeconversion = "FloydSteinberg";
                            Graphics grahpics = this.CreateGraphics();
                            Int64 id_imagen = ctrl.addListObject(item_imagen, grahpics, ctrlPrincipal.FieldTypes.Image, true);

                            // TJX machines place the image by its top-left corner. Every other
                            // machine uses the overload that takes item_imagen.Alignment as the
                            // anchor, with multi-line off and zero box size. Both calls take
                            // ctrl's bitmap for the id and the float click position.
                            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                this.canvas.AddItem(
                                    GenericCanvas.CanvasItem.FieldTypes.Image,
                                    id_imagen,
                                    ctrl.getColeccionDeObjetos().getBitmap(id_imagen),
                                    (float)cp_x,
                                    (float)cp_y,
                                    AnchorPoint.TopLeft,
                                    item_imagen.Rotation.ToString(),
                                    false,
                                    false,
                                    true,
                                    true,
                                    false);
                            else
                                this.canvas.AddItem(
                                    id_imagen,
                                    ctrl.getColeccionDeObjetos().getBitmap(id_imagen),
                                    (float)cp_x,
                                    (float)cp_y,
                                    item_imagen.Alignment,
                                    item_imagen.Rotation.ToString(),
                                    CanvasItem.FieldTypes.Image,
                                    false,
                                    false,
                                    false,
                                    0,
                                    0);

                            // ImgWidth and ImgHeight are read back from ctrl's bitmap after
                            // registration, so they reflect that bitmap rather than the edited
                            // one.
                            item_imagen.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap(id_imagen).Width;
                            item_imagen.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap(id_imagen).Height;

                            // The tree is refreshed, the new image becomes the only selection, and
                            // the buttons are updated for the selected object.
                            this.refrescarArbolObjetos();
                            this.canvas.UnselectAllItems();
                            this.canvas.SelectItem(id_imagen);
                            VerBotonesSegunObjeto(canvas.SelectedObjects);
                            myImageProcessed.Dispose();
                            imagenBitmapRedimensionada.Dispose();

                            // After the bitmaps are disposed, a full collection runs and waits for
                            // pending finalizers.
                            GC.Collect();
                            GC.WaitForPendingFinalizers();

                            // bolTeCanvis is set on both the form and the canvas once an edited
                            // image is placed.
                            this.bolTeCanvis = true;
                            this.canvas.bolTeCanvis = true;
                        }
                        #endregion
                    }
                    else
                    {
                        try
                        {
                            // This path applies no editing. The position is the integer
                            // zoom-corrected click, and the name is Image plus ctrl's count for
                            // ImageAplink.
                            ImageAplink item_imagen = new ImageAplink();
                            Point click = new Point(this.canvas.puntoDeClick.X * 100 / canvas.ZoomPct, this.canvas.puntoDeClick.Y * 100 / canvas.ZoomPct);

                            item_imagen.PositionX = click.X;
                            item_imagen.PositionY = click.Y;

                            Int32 cont = ctrl.contarPorTiposDeObjetos(item_imagen.GetType());
                            item_imagen.Name = "Image" + cont;

                            Image image = Clipboard.GetImage();
                            Bitmap myImageProcessed = new Bitmap(image);
                            item_imagen.imgOriginal64 = ctrl.ImagenABase64(image);
                            // White pixels become transparent on the working bitmap before
                            // conversion. imgOriginal64 was taken from the clipboard image before
                            // this step.
                            myImageProcessed.MakeTransparent(Color.White);

                            DateTime dt = DateTime.Now;
                            // The BMP file name is built from the current time, like the ones in
                            // the editing path.
                            String imagePath = Path.Combine("C:/BRIRITOR/IMAGES/", dt.ToString("yyMMddHHmmssffff") + ".bmp");

                            #region Comprobar que la imagen de entrada esta bien formateada

                            // The saved processing method is compared with FloydSteinberg and with
                            // None in two separate tests. Any other value adds nothing.
                            if (configuracion.getProcesadoDeImagenesGuardados("") == "FloydSteinberg")
                            {
                                Bitmap bmpConvertida = BitmapConverter.ConvertBitmap(myImageProcessed, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                try
                                {
                                    if (item_imagen.imgOriginal64 != null)
                                    {
                                        // When a base64 original exists, the dithered bitmap is
                                        // rebuilt from the decoded original and scaled to the
                                        // clipboard image's size, so the white-to-transparent step
                                        // does not reach it. If decoding or conversion fails, the
                                        // error is logged and the first conversion is kept.
                                        bmpConvertida = new Bitmap(BitmapConverter.ConvertBitmap(ctrl.Base64ABitmap(item_imagen.imgOriginal64), BitmapConverter.ConversionAlgorithm.FloydSteinberg), image.Width, image.Height);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                }

                                bmpConvertida.SetResolution(96f, 96f);
                                bmpConvertida.Save(imagePath, System.Drawing.Imaging.ImageFormat.Bmp);
                                item_imagen.Path = imagePath;
                                myImageProcessed = new Bitmap(bmpConvertida);
                                Graphics graphics = this.CreateGraphics();
                                // As with pasted text, the object is registered before
                                // PropiedadesImage is shown. A false result removes it again if
                                // ctrl still holds the id.
                                Int64 idImapagenClipboard = ctrl.addListObject(item_imagen, graphics, ctrlPrincipal.FieldTypes.Image, true);
                                Clipboard.Clear();

                                if (PropiedadesImage("Image", item_imagen, idImapagenClipboard) == false)
                                {
                                    if (ctrl.getColeccionDeObjetos().getObject(idImapagenClipboard) != null)
                                        ctrl.deleteObjectToList(idImapagenClipboard);
                                }
                            }

                            if (configuracion.getProcesadoDeImagenesGuardados("") == "None")
                            {
                                // With None, the converter is called without dithering, and the
                                // result is saved, registered and confirmed the same way.
                                Bitmap bmpConvertida = BitmapConverter.ConvertBitmap(myImageProcessed, BitmapConverter.ConversionAlgorithm.None);

                                bmpConvertida.SetResolution(96f, 96f);
                                bmpConvertida.Save(imagePath, System.Drawing.Imaging.ImageFormat.Bmp);
                                item_imagen.Path = imagePath;
                                myImageProcessed = new Bitmap(bmpConvertida);
                                Graphics graphics = this.CreateGraphics();
                                Int64 idImapagenClipboard = ctrl.addListObject(item_imagen, graphics, ctrlPrincipal.FieldTypes.Image, true);
                                Clipboard.Clear();
                                if (PropiedadesImage("Image", item_imagen, idImapagenClipboard) == false)
                                {
                                    if (ctrl.getColeccionDeObjetos().getObject(idImapagenClipboard) != null)
                                        ctrl.deleteObjectToList(idImapagenClipboard);
                                }
                            }


                        }
                        catch (Exception)
                        {
                        }


                        #endregion
                    }

                }
                else if (Clipboard.ContainsFileDropList())
                {
                    // A file drop list is handled only when it holds exactly one path to an
                    // existing file. More than one file, or a missing one, pastes nothing.
                    StringCollection sCollection = Clipboard.GetFileDropList();

                    if (sCollection.Count == 1)
                    {
                        string fileName = sCollection[0].ToString();

                        if (File.Exists(fileName))
                        {
                            string extFi = Path.GetExtension(fileName);
                            Boolean esImagen = false;
                            Boolean esTextoPlano = false;
                            // The extension is matched after ToLower, so .PNG also counts. png,
                            // bmp, jpg, jpeg and gif are images, txt is plain text, and anything
                            // else, including no extension, is ignored.
                            switch (extFi.ToLower())
                            {
                                case ".png":
                                    esImagen = true;
                                    break;
                                case ".bmp":
                                    esImagen = true;
                                    break;
                                case ".jpg":
                                    esImagen = true;
                                    break;
                                case ".jpeg":
                                    esImagen = true;
                                    break;
                                case ".gif":
                                    esImagen = true;
                                    break;
                                case ".txt":
                                    esTextoPlano = true;
                                    break;
                                default:
                                    break;
                            }

                            if (esImagen)
                            {
                                if (configuracion.getEditarImagenesAlImportar() && !ctrl.getNoDongle(false))
                                {
                                    // This is the same edit flow as for a clipboard image, with
                                    // the image loaded from the dropped file. Here imgOriginal64
                                    // is encoded from a Bitmap copy rather than from the loaded
                                    // Image.
                                    Image image = Image.FromFile(fileName);
                                    Bitmap imagenBitmapRedimensionada = new Bitmap(image);
                                    #region IMAGEN SELECCIONADA
                                    ImageAplink item_imagen = new ImageAplink();
                                    item_imagen.imgOriginal64 = ctrl.ImagenABase64(imagenBitmapRedimensionada);
                                    Point click = this.canvas.puntoDeClick;
                                    double cp_z = Convert.ToDouble(canvas.ZoomPct) / Convert.ToDouble(100);
                                    float cp_x = Convert.ToSingle((Convert.ToDouble(click.X) / cp_z));
                                    float cp_y = Convert.ToSingle((Convert.ToDouble(click.Y) / cp_z));
                                    item_imagen.PositionX = (float)cp_x;
                                    item_imagen.PositionY = (float)cp_y;
                                    DateTime dt = DateTime.Now;
                                    item_imagen.ImageName = dt.ToString("yyMMddHHmmssffff");
                                    item_imagen.Name = item_imagen.ImageName;
                                    #endregion

                                    frmTratamientoImagen frameEditImagen = new frmTratamientoImagen(ctrl, item_imagen, image, "Inicial");
                                    frameEditImagen.ShowDialog();
                                    #region Comprobar que la imagen de entrada esta bien formateada
                                    if (frameEditImagen.salirYGuardar)
                                    {
                                        Bitmap myImageProcessed = frameEditImagen.bmpSeleccionado;

                                        #region Calcular Y PASAR LOS MILIMETROS DE LA IMAGEN A PIEXELES.

                                        // The height and width limits are derived as in the
                                        // clipboard-image path, including the APLINK and TJX
                                        // reductions.
                                        Double alturaMaquina = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));//Convirtiendo de setter de altura maquina a double.

                                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("APLINK"))
                                            alturaMaquina -= 10;
                                        else if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                            alturaMaquina -= 2;


                                        Int32 alturaMaquinaTotalPixeles = Convert.ToInt32(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(alturaMaquina.ToString())) / 25.4 * 180);
                                        Int32 anchoMaquinaTotalPixeles = Convert.ToInt32(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH)) / 25.4 * 180);
                                        #endregion

                                        #region COMPROBAR ANCHO//ALTURA SUPERIOR A LA MAXIMA DE LA MAQUINA

                                        Int32 anchoBitmapSeleccionado = myImageProcessed.Width;
                                        Int32 alturaBitmapSeleccionado = myImageProcessed.Height;

                                        // The same size check and reduction question apply. A yes
                                        // answer scales only the bitmap used for the colour test,
                                        // not the saved file.
                                        if (anchoBitmapSeleccionado > anchoMaquinaTotalPixeles || alturaBitmapSeleccionado > alturaMaquinaTotalPixeles)
                                        {
                                            Forms_Messages.frmMensajePreguntaSioNo frameReducirImagen = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"),
                                                    ctrl.Traductor("Frm_Main_Image_Length_Width"),
                                                    false,
                                                    null,
                                                    "",
                                                    false,
                                                    null);
                                            frameReducirImagen.BringToFront();
                                            frameReducirImagen.ShowInTaskbar = false;
                                            frameReducirImagen.ShowDialog();
                                            if (frameReducirImagen.RespuestaAfirmativa)
                                            {
                                                Int32 porCientoReduido = this.getPorCientoDeReduccionDeImagen(myImageProcessed.Width, myImageProcessed.Height, anchoMaquinaTotalPixeles, alturaMaquinaTotalPixeles);
                                                anchoBitmapSeleccionado = myImageProcessed.Width * porCientoReduido / 100;
                                                alturaBitmapSeleccionado = myImageProcessed.Height * porCientoReduido / 100;

                                                String s = "C:/BRIRITOR/IMAGES/" + item_imagen.ImageName + ".bmp";
                                                myImageProcessed.SetResolution(96f, 96f);
                                                Bitmap bmpConvertida = BitmapConverter.ConvertBitmap(myImageProcessed, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                bmpConvertida.Save(s, System.Drawing.Imaging.ImageFormat.Bmp);
                                                item_imagen.Path = s;
                                                imagenBitmapRedimensionada = new Bitmap(bmpConvertida, new Size(anchoBitmapSeleccionado, alturaBitmapSeleccionado));
                                                myImageProcessed.Dispose();
                                                bmpConvertida.Dispose();
                                                item_imagen.Color = queColorEsLAImagen(imagenBitmapRedimensionada);

                                            }
                                            else
                                            {
                                                String s = "C:/BRIRITOR/IMAGES/" + item_imagen.ImageName + ".bmp";
                                                myImageProcessed.SetResolution(96f, 96f);
                                                Bitmap bmpConvertida = BitmapConverter.ConvertBitmap(myImageProcessed, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                                bmpConvertida.Save(s, System.Drawing.Imaging.ImageFormat.Bmp);
                                                item_imagen.Path = s;
                                                imagenBitmapRedimensionada = new Bitmap(bmpConvertida);
                                                myImageProcessed.Dispose();
                                                bmpConvertida.Dispose();
                                                item_imagen.Color = queColorEsLAImagen(imagenBitmapRedimensionada);
                                            }
                                        }
                                        else
                                        {
                                            String s = "C:/BRIRITOR/IMAGES/" + item_imagen.ImageName + ".bmp";
                                            myImageProcessed.SetResolution(96f, 96f);
                                            Bitmap bmpConvertida = BitmapConverter.ConvertBitmap(myImageProcessed, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                            bmpConvertida.Save(s, System.Drawing.Imaging.ImageFormat.Bmp);
                                            item_imagen.Path = s;
                                            imagenBitmapRedimensionada = new Bitmap(bmpConvertida);
                                            myImageProcessed.Dispose();
                                            bmpConvertida.Dispose();
                                            item_imagen.Color = queColorEsLAImagen(imagenBitmapRedimensionada);
                                        }
                                        #endregion COMPROBAR ANCHO//ALTURA SUPERIOR A LA MAXIMA DE LA MAQUINA

                                        item_imagen.strMetodoDeconversion = "FloydSteinberg";
                                        Graphics grahpics = this.CreateGraphics();
                                        Int64 id_imagen = ctrl.addListObject(item_imagen, grahpics, ctrlPrincipal.FieldTypes.Image, true);

                                        // Placement depends on the machine type as for clipboard
                                        // images: top-left on TJX, Alignment on every other
                                        // machine.
                                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
                                            this.canvas.AddItem(
                                                GenericCanvas.CanvasItem.FieldTypes.Image,
                                                id_imagen,
                                                ctrl.getColeccionDeObjetos().getBitmap(id_imagen),
                                                (float)cp_x,
                                                (float)cp_y,
                                                AnchorPoint.TopLeft,
                                                item_imagen.Rotation.ToString(),
                                                false,
                                                false,
                                                true,
                                                true,
                                                false);
                                        else
                                            this.canvas.AddItem(
                                                id_imagen,
                                                ctrl.getColeccionDeObjetos().getBitmap(id_imagen),
                                                (float)cp_x,
                                                (float)cp_y,
                                                item_imagen.Alignment,
                                                item_imagen.Rotation.ToString(),
                                                CanvasItem.FieldTypes.Image,
                                                false,
                                                false,
                                                false,
                                                0,
                                                0);

                                        // The size is again read back from ctrl's bitmap once the
                                        // image is registered.
                                        item_imagen.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap(id_imagen).Width;
                                        item_imagen.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap(id_imagen).Height;

                                        this.refrescarArbolObjetos();
                                        this.canvas.UnselectAllItems();
                                        this.canvas.SelectItem(id_imagen);
                                        VerBotonesSegunObjeto(canvas.SelectedObjects);
                                        myImageProcessed.Dispose();
                                        imagenBitmapRedimensionada.Dispose();

                                        GC.Collect();
                                        GC.WaitForPendingFinalizers();

                                        this.bolTeCanvis = true;
                                        this.canvas.bolTeCanvis = true;
                                    }
                                    #endregion
                                }
                                else
                                {
                                    try
                                    {
                                        ImageAplink item_imagen = new ImageAplink();
                                        // This non-editing path also uses the integer
                                        // zoom-corrected click, and names the image from ctrl's
                                        // count.
                                        Point click = new Point(this.canvas.puntoDeClick.X * 100 / canvas.ZoomPct, this.canvas.puntoDeClick.Y * 100 / canvas.ZoomPct);

                                        item_imagen.PositionX = click.X;
                                        item_imagen.PositionY = click.Y;

                                        Int32 cont = ctrl.contarPorTiposDeObjetos(item_imagen.GetType());
                                        item_imagen.Name = "Image" + cont;

                                        // GetImage returns null when the clipboard carries no
                                        // image data, and the file is then loaded with
                                        // Image.FromFile. If that load fails, the error is logged
                                        // and image stays null, so the Bitmap constructor below
                                        // throws and the enclosing catch logs it.
                                        Image image = Clipboard.GetImage();

                                        if (image == null)
                                        {
                                            try
                                            {
                                                image = Image.FromFile(fileName);
                                            }
                                            catch (Exception ex)
                                            {
                                                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                            }
                                        }


                                        Bitmap myImageProcessed = new Bitmap(image);
                                        myImageProcessed.MakeTransparent(Color.White);

                                        DateTime dt = DateTime.Now;
                                        String imagePath = Path.Combine("C:/BRIRITOR/IMAGES/", dt.ToString("yyMMddHHmmssffff") + ".bmp");

                                        #region Comprobar que la imagen de entrada esta bien formateada

                                        // Unlike the clipboard-image path, no base64 original is
                                        // recorded here, so the dithered result comes straight
                                        // from the transparent working bitmap.
                                        if (configuracion.getProcesadoDeImagenesGuardados("") == "FloydSteinberg")
                                        {
                                            Bitmap bmpConvertida = BitmapConverter.ConvertBitmap(myImageProcessed, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                            bmpConvertida.SetResolution(96f, 96f);
                                            bmpConvertida.Save(imagePath, System.Drawing.Imaging.ImageFormat.Bmp);
                                            item_imagen.Path = imagePath;
                                            myImageProcessed = new Bitmap(bmpConvertida);
                                            Graphics graphics = this.CreateGraphics();
                                            Int64 idImapagenClipboard = ctrl.addListObject(item_imagen, graphics, ctrlPrincipal.FieldTypes.Image, true);
                                            Clipboard.Clear();

                                            if (PropiedadesImage("Image", item_imagen, idImapagenClipboard) == false)
                                            {
                                                if (ctrl.getColeccionDeObjetos().getObject(idImapagenClipboard) != null)
                                                    ctrl.deleteObjectToList(idImapagenClipboard);
                                            }
                                        }

                                        if (configuracion.getProcesadoDeImagenesGuardados("") == "None")
                                        {
                                            Bitmap bmpConvertida = BitmapConverter.ConvertBitmap(myImageProcessed, BitmapConverter.ConversionAlgorithm.None);
                                            bmpConvertida.SetResolution(96f, 96f);
                                            bmpConvertida.Save(imagePath, System.Drawing.Imaging.ImageFormat.Bmp);
                                            item_imagen.Path = imagePath;
                                            myImageProcessed = new Bitmap(bmpConvertida);
                                            Graphics graphics = this.CreateGraphics();
                                            Int64 idImapagenClipboard = ctrl.addListObject(item_imagen, graphics, ctrlPrincipal.FieldTypes.Image, true);
                                            Clipboard.Clear();
                                            if (PropiedadesImage("Image", item_imagen, idImapagenClipboard) == false)
                                            {
                                                if (ctrl.getColeccionDeObjetos().getObject(idImapagenClipboard) != null)
                                                    ctrl.deleteObjectToList(idImapagenClipboard);
                                            }
                                        }


                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                    }


                                    #endregion
                                }

                            }

                            if (esTextoPlano)
                            {
                                // The file is read line by line and joined with
                                // Environment.NewLine, so bare line feeds in the file become
                                // carriage return plus line feed and pass the multi-line test
                                // below. An empty file gives an empty string. A file with the
                                // lines a and b gives a, a newline, then b.
                                string ln;
                                string filesCompletos = string.Empty;
                                Int32 cont = 0;
                                // StreamReader with only a path detects a byte order mark and
                                // otherwise reads the file as UTF-8.
                                StreamReader file = new StreamReader(fileName);
                                while ((ln = file.ReadLine()) != null)
                                {
                                    if (cont == 0)
                                    {
                                        filesCompletos = ln;
                                    }
                                    else
                                    {

                                        filesCompletos = filesCompletos + Environment.NewLine + ln;

                                    }
                                    cont++;
                                }
                                file.Close();

                                TextLiteralAplink item_texto = new TextLiteralAplink();
                                Point click = new Point(this.canvas.puntoDeClick.X * 100 / canvas.ZoomPct, this.canvas.puntoDeClick.Y * 100 / canvas.ZoomPct);
                                item_texto.PositionX = click.X;
                                item_texto.PositionY = click.Y;

                                #region DEFAULT DE TEXTO

                                item_texto.tamano = System.Convert.ToInt32(configuracion.getSizeFuenteGuardada());
                                item_texto.inverso = "No";
                                item_texto.fuente = configuracion.getFuenteGuardada();
                                item_texto.negrita = configuracion.getNegritaGuardada();
                                item_texto.subrayado = configuracion.getSubrrallatGuardada();
                                item_texto.cursiva = configuracion.getCursivaGuardada();
                                item_texto.Printable = "Yes";
                                item_texto.text = filesCompletos;
                                // text and TextOrigen start equal and the alignment is left. The
                                // other defaults match the pasted-text path.
                                item_texto.TextOrigen = filesCompletos;
                                item_texto.Alignment = "left";

                                #endregion


                                // Two or more lines in the file give a multi-line object with the
                                // same fixed 640 by 200 box.
                                if (item_texto.text.Contains(System.Environment.NewLine))
                                {
                                    item_texto.Multilinea = true;
                                    item_texto.Multilinea_Alto = 200;
                                    item_texto.Multilinea_Ancho = 640;
                                    ctrl.pasteMultilinea(item_texto, item_texto.text, item_texto.Multilinea_Alto, item_texto.Multilinea_Ancho);
                                }

                                // cont already counted the lines read, so the object count goes
                                // into cont2. A count of 2 gives Text2.
                                Int32 cont2 = ctrl.contarPorTiposDeObjetos(item_texto.GetType());
                                item_texto.Name = "Text" + cont2;

                                Graphics grahpics = this.CreateGraphics();
                                Int64 id_texto = ctrl.addListObject(item_texto, grahpics, ctrlPrincipal.FieldTypes.FixedText, true);
                                if (this.PropiedadesTextoLiteral("textliteralaplink", item_texto, id_texto) == false)
                                {
                                    if (ctrl.getColeccionDeObjetos().getObject(id_texto) != null)
                                        ctrl.deleteObjectToList(id_texto);
                                }
                                Clipboard.Clear();
                            }

                        }

                    }

                }
                // The clipboard is cleared on every path that reaches this point, whether
                // something was pasted or rejected.
                Clipboard.Clear();

                #region RECOLOCAR LOS VARIABLES O CONTADORES QUE PUEDEEN HABER SIDO CAMBIADAS DE NOMBRE EN LA VALIDACION DE OBJETOS AL SER COPIADOS/PEGADOS
                // Each entry puts back the name chosen before addListObject. Literal text,
                // barcodes, lines and frames get only Name. Variable, counter and date fields also
                // get NombreVariable, and formulas get FormulaName. Ids that ctrl no longer holds
                // are skipped, and an object of none of the tested types keeps its stored name.
                if (dicNameObjectToCreated.Count > 0)
                {
                    foreach (var item2 in dicNameObjectToCreated)
                    {
                        // getObject is called again for each test. Because each test is an
                        // independent if, an object that matches more than one type gets every
                        // matching rename.
                        if (ctrl.getColeccionDeObjetos().getObject(item2.Key) != null)
                        {
                            if (ctrl.getColeccionDeObjetos().getObject(item2.Key) is TextLiteralAplink)
                            {
                                ctrl.getColeccionDeObjetos().getObject(item2.Key).Name = item2.Value;
                            }
                            if (ctrl.getColeccionDeObjetos().getObject(item2.Key) is TextVariableAplink)
                            {
                                TextVariableAplink t = ((TextVariableAplink)ctrl.getColeccionDeObjetos().getObject(item2.Key));
                                t.Name = item2.Value;
                                t.NombreVariable = item2.Value;
                            }
                            if (ctrl.getColeccionDeObjetos().getObject(item2.Key) is TextCounterAplink)
                            {
                                TextCounterAplink t = ((TextCounterAplink)ctrl.getColeccionDeObjetos().getObject(item2.Key));
                                t.Name = item2.Value;
                                t.NombreVariable = item2.Value;
                            }
                            if (ctrl.getColeccionDeObjetos().getObject(item2.Key) is TextDateTimeAplink)
                            {
                                TextDateTimeAplink t = ((TextDateTimeAplink)ctrl.getColeccionDeObjetos().getObject(item2.Key));
                                t.Name = item2.Value;
                                t.NombreVariable = item2.Value;
                            }
                            if (ctrl.getColeccionDeObjetos().getObject(item2.Key) is iBarcodeObject)
                            {
                                ctrl.getColeccionDeObjetos().getObject(item2.Key).Name = item2.Value;
                            }
                            if (ctrl.getColeccionDeObjetos().getObject(item2.Key) is LineAplink)
                            {
                                ctrl.getColeccionDeObjetos().getObject(item2.Key).Name = item2.Value;
                            }
                            if (ctrl.getColeccionDeObjetos().getObject(item2.Key) is FrameAplink)
                            {
                                ctrl.getColeccionDeObjetos().getObject(item2.Key).Name = item2.Value;
                            }
                            if (ctrl.getColeccionDeObjetos().getObject(item2.Key) is TextFormulaAplink)
                            {
                                TextFormulaAplink t = ((TextFormulaAplink)ctrl.getColeccionDeObjetos().getObject(item2.Key));
                                t.Name = item2.Value;
                                t.FormulaName = item2.Value;
                            }
                        }
                    }
                }
                #endregion
                // The object tree is refreshed once more, after the names are set, whatever was
                // pasted.
                this.refrescarArbolObjetos();
            }
            catch (Exception ex)
            {
                // Exceptions from the main body are logged with their full text. Objects pasted
                // before the failure stay. If the failure happened inside the copy loop, the reset
                // after it did not run, so copiados and nombreFormatoDondeHeCortado still hold
                // their values.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());

            }
            #endregion PEGAR OBJETOS DEL NUEVO PORTAPAPELES
            // Exit log. It is written after a logged exception too, but not after the early
            // warning return.
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
    }
}
