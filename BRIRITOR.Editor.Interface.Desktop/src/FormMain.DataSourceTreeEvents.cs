/*
 * Links the editor to an external datasource sheet. One method handles two things. It offers to
 * detach objects whose datasource link was lost, and it writes the values of a chosen sheet row
 * into the matching canvas objects. To refresh an object, the code removes it from both the
 * controller list (ctrl) and the canvas, changes it, then adds it back under a fresh id with a
 * newly drawn bitmap, so the two collections stay in step. The tree handlers mark each top-level
 * field node with baliza_color_verde when some object matches it, and with
 * baliza_color_azulEmpresa otherwise. A field drag starts only from a node with the
 * baliza_color_azulEmpresa mark, and the marks are recomputed whenever the pointer enters or
 * leaves the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {

        #region <<<<<<<<<< Datasources para Externals >>>>>>>>>>

        /// <summary>
        /// Returns false only when the row selection dialog opens and is closed without
        /// SalirYGuardar. It returns true when no sheet is set and when a row is applied. It works
        /// in two phases. First, each object flagged as having lost its connection is offered, one
        /// dialog at a time, for conversion back to a plain object. Then, if the canvas holds both
        /// a connection and a selected sheet, the user picks a row and its values are written into
        /// the objects that match its columns.
        /// </summary>
        private bool MirarSiEsUnaConexion()
        {
            // Logs entry with the declaring type and method name found through reflection; the
            // matching FIN line is written just before the return.
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // Starts true and is only changed inside the row selection step, so a canvas with no
            // connection or no selected sheet returns true.
            bool RespuestaConexion = true;

            List<BaseObject> listaObject = ctrl.ColeccionDeObjetos.getObjectCollection();

            for (int i = 0; i < listaObject.Count; i++)
            {
                // Only objects flagged as having lost the connection raise the dialog. A negative
                // answer leaves the object, and both of its flags, exactly as they were.
                if (listaObject[i].EsDeExternalDatasourcePerdidaLAConexion)
                {
                    // The message title and text come from ctrl.Traductor keys, and the object's
                    // name is appended after a line break.
                    frmMensajePreguntaSioNo msgExternalDatasourcesPerdidoConexion = new frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_BBDD_Fields_No_Conections") + "\n\r" + ctrl.ColeccionDeObjetos.getObjectCollection()[i].Name, false, null, "", false, null);//Se ha perdido la conexión con BBDD del objeto
                    msgExternalDatasourcesPerdidoConexion.ShowDialog();
                    bool esTexto = false;
                    if (msgExternalDatasourcesPerdidoConexion.RespuestaAfirmativa)
                    {
                        // Each type test is a separate if, so for an object matching several of
                        // these classes the last test that matches sets tipo. Any other class
                        // keeps None, and None is passed as is to addListObject. esTexto is set
                        // only for the four text classes and is handed to AddItem.
                        ctrlPrincipal.FieldTypes tipo = ctrlPrincipal.FieldTypes.None;

                        if (listaObject[i] is TextLiteralAplink)
                        {
                            tipo = ctrlPrincipal.FieldTypes.FixedText;
                            esTexto = true;
                        }
                        if (listaObject[i] is TextVariableAplink)
                        {
                            tipo = ctrlPrincipal.FieldTypes.VariableText;
                            esTexto = true;
                        }
                        if (listaObject[i] is TextCounterAplink)
                        {
                            tipo = ctrlPrincipal.FieldTypes.Counter;
                            esTexto = true;
                        }
                        if (listaObject[i] is TextDateTimeAplink)
                        {
                            tipo = ctrlPrincipal.FieldTypes.Datetime;
                            esTexto = true;
                        }
                        if (listaObject[i] is ImageAplink)
                        {
                            tipo = ctrlPrincipal.FieldTypes.Image;
                        }
                        if (listaObject[i] is BarcodeFormulaAplink)
                        {
                            tipo = ctrlPrincipal.FieldTypes.Barcode;
                        }

                        BaseObject objeto = listaObject[i];
                        // The canvas field type is read from the object before its flags are
                        // cleared below.
                        GenericCanvas.CanvasItem.FieldTypes objArrastradoTypeIfEsTexto = getTipoSegunObjeto(objeto);
                        // Clearing both flags detaches the object from the datasource, and because
                        // the loop tests the lost flag, the object is not offered again on a later
                        // call.
                        objeto.EsDeExternalDatasource = false;
                        objeto.EsDeExternalDatasourcePerdidaLAConexion = false;
                        // The object is removed from both the controller list and the canvas under
                        // its current order id, then added back as a new entry. addListObject
                        // returns the new id, and that id, not the old one, keys the bitmap and
                        // the canvas item. Position, alignment and rotation are read from the
                        // object, so it reappears where it was.
                        ctrl.deleteObjectToList(listaObject[i].intIdOrden);
                        canvas.RemoveItem(listaObject[i].intIdOrden, true);
                        long intID = ctrl.addListObject(objeto, CreateGraphics(), tipo, true);
                        Bitmap image = ctrl.getListObjectsBitmap(intID, null);
                        canvas.AddItem(intID, image, Convert.ToSingle(objeto.PositionX), Convert.ToSingle(objeto.PositionY), objeto.Alignment, objeto.Rotation.ToString(), objArrastradoTypeIfEsTexto, esTexto, false, false);
                        canvas.UnselectAllItems();
                    }
                    // The dialog is disposed whatever the answer was.
                    msgExternalDatasourcesPerdidoConexion.Dispose();
                }
            }

            // Row selection runs only when both the connection and its selected sheet are
            // non-empty strings.
            if (canvas.dataBaseConnection != string.Empty && canvas.dataBaseConnectionHojaSeleccionada != string.Empty)
            {
                // The form receives the controller, the dataset, the selected sheet, the
                // previously selected row and the canvas size in millimetres.
                frmSeleccionarFilaAImprimirEImprimir formSeleccionFila = new frmSeleccionarFilaAImprimirEImprimir(ctrl, dtsExternalVariables, canvas.dataBaseConnectionHojaSeleccionada, canvas.dataBaseConnectionFilaSeleccionada, canvas.intCanvasWidthMilimeters, canvas.intCanvasHeightMilimeters);
                formSeleccionFila.ShowInTaskbar = false;
                formSeleccionFila.ShowDialog();
                if (formSeleccionFila.SalirYGuardar)
                {

                    // The chosen row number is shown in the row label.
                    int dataBaseConnectionFilaSeleccionada = formSeleccionFila.pfilaDelaSeleccion;
                    lblNumberRegisterConnectionDataBase.Text = dataBaseConnectionFilaSeleccionada.ToString();

                    // The arrow labels are only disabled here, never enabled. The sheet name comes
                    // from Configuracion rather than the canvas, and its table must exist in
                    // dtsExternalVariables. Example: in a table of 10 rows, row 11 disables both
                    // right arrows, row 1 disables both left arrows, and row 5 changes none.
                    if (Configuracion.getConfig().pHoja != null && Configuracion.getConfig().pHoja != string.Empty)
                    {
                        string hoja = Configuracion.getConfig().pHoja;
                        if (dtsExternalVariables.Tables.Contains(hoja))
                        {
                            if (dtsExternalVariables.Tables[hoja].Rows.Count < dataBaseConnectionFilaSeleccionada)
                            {
                                lblFlechaUnoALaDerechaConnectionDataBase.Enabled = false;
                                lblFlechaTodoDerechaConnectionDataBase.Enabled = false;
                            }
                            else
                            {
                                if (dataBaseConnectionFilaSeleccionada == 1)
                                {
                                    lblFlechaUnoALaIzquierdaConnectionDataBase.Enabled = false;
                                    lblFlechaTodoIzquierdaConnectionDataBase.Enabled = false;
                                }
                            }
                        }
                    }

                    // dicFilaSeleccionada maps each column name to its cell value for the chosen
                    // row. The first pass collects, in column order, every label that some column
                    // feeds. A label is fed by its object name, by the offset field of an external
                    // date object, or by the start field of an external counter. A label matched
                    // more than once is added once per match.
                    Dictionary<string, string> dict = formSeleccionFila.dicFilaSeleccionada;
                    List<LabelObject> listaperfectaEnOrden = new List<LabelObject>();
                    foreach (KeyValuePair<string, string> entry in dict)
                    {
                        foreach (LabelObject l in ctrl.getColeccionDeObjetos())
                        {
                            // The object's order id is set to its label id, so that later removals
                            // by intIdOrden, as in the image case, hit the same entry as removals
                            // by label id.
                            l.CanvasObject.intIdOrden = l.Id;
                            if (l.CanvasObject.Name != null)
                            {

                                //con underscore o sin underscore
                                string nombreObject = l.CanvasObject.Name.Replace(" ", "_");
                                // Names match exactly, or after each space becomes an underscore
                                // on both sides. The comparison is case-sensitive here, unlike the
                                // tree refresh. Example: column "Lot Number" matches object
                                // "Lot_Number" but not "lot_number".
                                string nombreExcell = entry.Key.Replace(" ", "_");
                                if (entry.Key.Equals(l.CanvasObject.Name) || nombreExcell.Equals(nombreObject))
                                {
                                    listaperfectaEnOrden.Add(l);
                                }
                                //Externals  NOMBRE FORMATO
                                if (l.CanvasObject is TextDateTimeAplink && l.CanvasObject.EsDeExternalDatasource)
                                {
                                    // Only external date objects with a non-empty offset field
                                    // name take part, and that name is matched by the same space
                                    // and underscore rule.
                                    if (((TextDateTimeAplink)l.CanvasObject).NombreDelCampooffsetCaducidadExternalDatasoruce != string.Empty)
                                    {
                                        string nombreCampoOffset = ((TextDateTimeAplink)l.CanvasObject).NombreDelCampooffsetCaducidadExternalDatasoruce;
                                        //con underscore o sin underscore
                                        string nombreCampooffsetCaducidadExternalDatasoruce = nombreCampoOffset.Replace(" ", "_");
                                        if (entry.Key.Equals(nombreCampoOffset) || nombreExcell.Equals(nombreCampooffsetCaducidadExternalDatasoruce))
                                        {
                                            listaperfectaEnOrden.Add(l);
                                        }
                                    }
                                }
                                //Externals  NOMBRE CAMPO CONTADOR
                                if (l.CanvasObject is TextCounterAplink && l.CanvasObject.EsDeExternalDatasource)
                                {
                                    // Only external counters with a non-empty start field name
                                    // take part, matched by the same rule.
                                    if (((TextCounterAplink)l.CanvasObject).NombreDelCampoInicioContadorExternalDatasoruce != string.Empty)
                                    {
                                        string nombreCampoContador = ((TextCounterAplink)l.CanvasObject).NombreDelCampoInicioContadorExternalDatasoruce;
                                        //con underscore o sin underscore
                                        string nombreCampooffsetCaducidadExternalDatasoruce = nombreCampoContador.Replace(" ", "_");
                                        if (entry.Key.Equals(nombreCampoContador) || nombreExcell.Equals(nombreCampooffsetCaducidadExternalDatasoruce))
                                        {
                                            listaperfectaEnOrden.Add(l);
                                        }
                                    }
                                }
                            }
                        }


                    }
                    // The second pass writes the values. For each column it walks the collected
                    // labels and stops at the first one whose refresh sets ElementoModificado, so
                    // each column makes at most one change through the type switch or the date
                    // offset units. The counter start branch and the default branch do not stop
                    // the walk.
                    foreach (KeyValuePair<string, string> entry in dict)
                    {

                        foreach (var item in listaperfectaEnOrden)
                        {

                            // Reset for every label. It is set by the switch cases other than
                            // default and by the five date offset units.
                            bool ElementoModificado = false;
                            if (item.CanvasObject.Name != null)
                            {

                                //con underscore o sin underscore
                                string nombreObject = item.CanvasObject.Name.Replace(" ", "_");
                                string nombreExcell = entry.Key.Replace(" ", "_");
                                // Same name rule as the first pass. A label collected only through
                                // an offset or start field skips the switch and is handled by the
                                // branches after it.
                                if (entry.Key.Equals(item.CanvasObject.Name) || nombreExcell.Equals(nombreObject))
                                {
                                    // Stays 0 for image objects until the image case assigns it.
                                    long Id = 0;
                                    BaseObject objeto = item.CanvasObject;
                                    //EN EL CANVAS SE HA CAMBIADO EL TAMAÑO DE ALGUN ELEMENTO
                                    int imageWidth = 0;
                                    int imageHeight = 0;
                                    // The current image size is read before the removal below,
                                    // because only the multiline text path uses it. With no canvas
                                    // item under the label id, both values stay 0.
                                    if (canvas.Items.ContainsKey(item.Id))
                                    {
                                        imageWidth = canvas.Items[item.Id].Image.Width;
                                        imageHeight = canvas.Items[item.Id].Image.Height;
                                    }

                                    // Image objects are not removed here. The image case removes
                                    // them itself, and the default branch does not add them back.
                                    if (!(objeto is ImageAplink))
                                    {
                                        Id = item.Id;
                                        ctrl.deleteObjectToList(Id);
                                        canvas.RemoveItem(Id, true);
                                    }
                                    // Objects are matched on their lower-cased full type name, so
                                    // only these exact types are refreshed. A subclass, a renamed
                                    // class or a class in another namespace falls to the default
                                    // branch. A non-image object has already been taken off the
                                    // list and canvas above, and the default branch adds it back
                                    // with the type its class gives.
                                    switch (objeto.GetType().ToString().ToLower())
                                    {
                                        case "briritor.editor.domain.textliteralaplink"://TextLiteral
                                            // Single-line literal text takes the cell value as its
                                            // text and is rebuilt here as FixedText. Multiline
                                            // text goes instead to CargarTextoDeLaBaseDeDatos,
                                            // together with the size of its former canvas image.
                                            if (!((TextLiteralAplink)objeto).Multilinea)
                                            {
                                                objeto.EsDeExternalDatasource = true;
                                                ((TextLiteralAplink)objeto).text = entry.Value;

                                                long intID = ctrl.addListObject(objeto, CreateGraphics(), ctrlPrincipal.FieldTypes.FixedText, true);
                                                Bitmap image = ctrl.getListObjectsBitmap(intID, null);
                                                canvas.AddItem(intID, image, Convert.ToSingle(objeto.PositionX), Convert.ToSingle(objeto.PositionY), objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.FixedText, true, false, false);
                                                canvas.UnselectAllItems();
                                            }
                                            else
                                            {
                                                CargarTextoDeLaBaseDeDatos((TextLiteralAplink)objeto, false, imageWidth, imageHeight);
                                            }
                                            ElementoModificado = true;
                                            break;
                                        case "briritor.editor.domain.textcounteraplink"://CONTADOR
                                            // The text always takes the raw cell value, while
                                            // CounterValue changes only when that value parses as
                                            // a 64-bit integer. Example: "0042" sets CounterValue
                                            // to 42, while "A1" is logged, leaves CounterValue
                                            // unchanged and still becomes the text.
                                            objeto.EsDeExternalDatasource = true;
                                            ((TextCounterAplink)objeto).text = entry.Value;
                                            try
                                            {
                                                ((TextCounterAplink)objeto).CounterValue = Convert.ToInt64(entry.Value);
                                            }
                                            catch (Exception e)
                                            {
                                                Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + e.ToString());
                                            }
                                            long intID2 = ctrl.addListObject(objeto, CreateGraphics(), ctrlPrincipal.FieldTypes.Counter, true);
                                            Bitmap image2 = ctrl.getListObjectsBitmap(intID2, null);
                                            canvas.AddItem(intID2, image2, Convert.ToSingle(objeto.PositionX), Convert.ToSingle(objeto.PositionY), objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Counter, true, false, false);
                                            canvas.UnselectAllItems();
                                            ElementoModificado = true;
                                            break;
                                        case "briritor.editor.domain.textdatetimeaplink"://FECHA
                                            // The cell value becomes the text as is, with no date
                                            // parsing or formatting. Dates driven by an offset
                                            // field are computed after the switch.
                                            objeto.EsDeExternalDatasource = true;
                                            ((TextDateTimeAplink)objeto).text = entry.Value;
                                            long intID3 = ctrl.addListObject(objeto, CreateGraphics(), ctrlPrincipal.FieldTypes.Datetime, true);
                                            Bitmap image3 = ctrl.getListObjectsBitmap(intID3, null);
                                            canvas.AddItem(intID3, image3, Convert.ToSingle(objeto.PositionX), Convert.ToSingle(objeto.PositionY), objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Datetime, true, false, false);
                                            canvas.UnselectAllItems();
                                            ElementoModificado = true;
                                            break;
                                        case "briritor.editor.domain.textvariableaplink":
                                            // Both text and ValueVariable take the cell value.
                                            // Only this case stores the new id back into
                                            // intIdOrden, and it adds the item with esTexto false.
                                            objeto.EsDeExternalDatasource = true;
                                            ((TextVariableAplink)objeto).text = entry.Value;
                                            ((TextVariableAplink)objeto).ValueVariable = entry.Value;
                                            long intID4 = ctrl.addListObject(objeto, CreateGraphics(), ctrlPrincipal.FieldTypes.VariableText, true);
                                            objeto.intIdOrden = intID4;
                                            Bitmap image4 = ctrl.getListObjectsBitmap(intID4, null);
                                            canvas.AddItem(intID4, image4, Convert.ToSingle(objeto.PositionX), Convert.ToSingle(objeto.PositionY), objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.VariableText, false, false, false);
                                            canvas.UnselectAllItems();
                                            ElementoModificado = true;
                                            break;
                                        case "briritor.editor.domain.barcodes.barcodeformulaaplink"://BARCODEFORMULA
                                            // text, code, FormulaName and FormulaValue all receive
                                            // the same cell value before the barcode is rebuilt.
                                            objeto.EsDeExternalDatasource = true;
                                            ((BarcodeFormulaAplink)objeto).text = entry.Value;
                                            ((BarcodeFormulaAplink)objeto).code = entry.Value;
                                            ((BarcodeFormulaAplink)objeto).FormulaName = entry.Value;
                                            ((BarcodeFormulaAplink)objeto).FormulaValue = entry.Value;
                                            long intID5 = ctrl.addListObject(objeto, CreateGraphics(), ctrlPrincipal.FieldTypes.Barcode, true);
                                            Bitmap image5 = ctrl.getListObjectsBitmap(intID5, null);
                                            canvas.AddItem(intID5, image5, Convert.ToSingle(objeto.PositionX), Convert.ToSingle(objeto.PositionY), objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Barcode, false, false, false);
                                            canvas.UnselectAllItems();
                                            ElementoModificado = true;
                                            break;
                                        case "briritor.editor.domain.imageaplink"://IMAGE
                                            //recrear objeto completamente y no trastear porque no funciona correctamente.
                                            Id = item.Id;
                                            ctrl.deleteObjectToList(Id);
                                            canvas.RemoveItem(Id, true);
                                            objeto.EsDeExternalDatasource = true;
                                            // A non-empty value is taken as relative to
                                            // C:\BRIRITOR\IMAGES, so "logo.png" gives
                                            // C:\BRIRITOR\IMAGES\logo.png. Path.Combine returns a
                                            // rooted value such as D:\pics\a.png unchanged. An
                                            // empty value stays empty.
                                            string path = entry.Value;
                                            if (path == String.Empty) {
                                                path = entry.Value;
                                            }
                                            else
                                            {
                                                path = System.IO.Path.Combine(@"C:\BRIRITOR\IMAGES", entry.Value);
                                            }
                                                
                                                
                                            ((ImageAplink)objeto).Path = path;
                                            // A second removal uses intIdOrden, which the first
                                            // pass set to the label id. The image is then passed
                                            // to CargarImagenDeLaBaseDeDatos with null as the
                                            // second argument.
                                            ctrl.deleteObjectToList(((ImageAplink)objeto).intIdOrden);
                                            canvas.RemoveItem(((ImageAplink)objeto).intIdOrden, true);
                                            CargarImagenDeLaBaseDeDatos(((ImageAplink)objeto), null);
                                            ElementoModificado = true;
                                            break;
                                        default:
                                            // Any other class is re-added with the field type from
                                            // getTipoSegunObjeto, converted by member name into
                                            // ctrlPrincipal.FieldTypes. Enum.Parse throws
                                            // ArgumentException if that name is not a member
                                            // there, and nothing in this method catches it.
                                            // ElementoModificado stays false, so the walk goes on.
                                            if (!(objeto is ImageAplink))
                                            {
                                                GenericCanvas.CanvasItem.FieldTypes tipo6 = getTipoSegunObjeto(objeto);
                                                long intID6 = ctrl.addListObject(objeto, CreateGraphics(), (ctrlPrincipal.FieldTypes)Enum.Parse(typeof(ctrlPrincipal.FieldTypes), tipo6.ToString()), true);
                                                Bitmap image6 = ctrl.getListObjectsBitmap(intID6, null);
                                                canvas.AddItem(intID6, image6, Convert.ToSingle(objeto.PositionX), Convert.ToSingle(objeto.PositionY), objeto.Alignment, objeto.Rotation.ToString(), tipo6, false, false, false);
                                                canvas.UnselectAllItems();
                                            }
                                            break;
                                    }
                                }
                            }
                            //Externals  NOMBRE FORMATO
                            if (item.CanvasObject is TextDateTimeAplink && item.CanvasObject.EsDeExternalDatasource)
                            {
                                // Runs after the switch, so a date object just flagged external
                                // through its own name match also enters here. The offset field
                                // must be non-null and non-empty and must match the column by the
                                // space and underscore rule. The cell value is then read as an
                                // amount of the unit held in UnidadCaducidad.
                                if (((TextDateTimeAplink)item.CanvasObject).NombreDelCampooffsetCaducidadExternalDatasoruce != null && ((TextDateTimeAplink)item.CanvasObject).NombreDelCampooffsetCaducidadExternalDatasoruce != string.Empty)
                                {
                                    BaseObject objeto = item.CanvasObject;
                                    long Id = item.Id;
                                    //single line date and time 
                                    string nombreCampoOffset = ((TextDateTimeAplink)item.CanvasObject).NombreDelCampooffsetCaducidadExternalDatasoruce;
                                    // f1 and f3 are the underscore forms of the offset field and
                                    // the column, and f2 is the column as given.
                                    string f1 = nombreCampoOffset.Replace(" ", "_");
                                    string f2 = entry.Key;
                                    string f3 = entry.Key.Replace(" ", "_");
                                    if (nombreCampoOffset.Equals(f2) || f1.Equals(f3))
                                    {
                                        // The item is removed first and then passed to
                                        // CargarDatetimeDeLaBaseDeDatos below. That call happens
                                        // even when the value fails to parse or the unit matches
                                        // no case.
                                        ctrl.deleteObjectToList(Id);
                                        canvas.RemoveItem(Id, true);
                                        // UnidadCaducidad sets the unit added to the current time:
                                        // "1" minutes, "2" hours, "3" days, "4" months, "5" years.
                                        // Convert.ToInt32 throws on a value that is not an
                                        // integer; that is logged and the text is left as it was. Any
                                        // other unit leaves the text as it was and
                                        // ElementoModificado false. Example: value "30" with unit
                                        // "3" gives now plus 30 days, written with FormatoFecha.
                                        try
                                        {
                                        switch (((TextDateTimeAplink)objeto).UnidadCaducidad)
                                        {
                                            case "1":

                                                DateTime miminutos = DateTime.Now;
                                                miminutos = miminutos.AddMinutes(Convert.ToInt32(entry.Value));
                                                // FormatoFecha is used as the DateTime.ToString
                                                // format. A format it rejects throws
                                                // FormatException, which is caught and logged below
                                                // like a parse failure.
                                                string formatomifechaMinutes = miminutos.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                                ((TextDateTimeAplink)objeto).text = formatomifechaMinutes;
                                                ElementoModificado = true;
                                                break;
                                            case "2":

                                                DateTime mihoras = DateTime.Now;
                                                mihoras = mihoras.AddHours(Convert.ToInt32(entry.Value));
                                                string formatomifechaHours = mihoras.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                                ((TextDateTimeAplink)objeto).text = formatomifechaHours;
                                                ElementoModificado = true;
                                                break;
                                            case "3":

                                                DateTime midias = DateTime.Now;
                                                midias = midias.AddDays(Convert.ToInt32(entry.Value));
                                                string formatomifechaDays = midias.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                                ((TextDateTimeAplink)objeto).text = formatomifechaDays;
                                                ElementoModificado = true;
                                                break;
                                            case "4":

                                                DateTime mimeses = DateTime.Now;
                                                // AddMonths clamps to the last day of the target
                                                // month, so 31 January plus 1 gives the last day of
                                                // February.
                                                mimeses = mimeses.AddMonths(Convert.ToInt32(entry.Value));
                                                string formatomifechaMonths = mimeses.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                                ((TextDateTimeAplink)objeto).text = formatomifechaMonths;
                                                ElementoModificado = true;
                                                break;
                                            case "5":

                                                DateTime miagnos = DateTime.Now;
                                                // AddYears clamps the same way, so 29 February plus
                                                // 1 year gives 28 February.
                                                miagnos = miagnos.AddYears(Convert.ToInt32(entry.Value));
                                                string formatomifecha = miagnos.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                                ((TextDateTimeAplink)objeto).text = formatomifecha;
                                                ElementoModificado = true;
                                                break;
                                        }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + ex.ToString());
                                        }
                                        CargarDatetimeDeLaBaseDeDatos(((TextDateTimeAplink)objeto), false);
                                    }
                                }

                            }

                            if (item.CanvasObject is TextCounterAplink && item.CanvasObject.EsDeExternalDatasource)
                            {
                                // An external counter whose start field matches the column is
                                // removed and rebuilt the same way as the counter case in the
                                // switch. Its text takes the cell value, and its CounterValue does
                                // too when the value parses. ElementoModificado is left untouched,
                                // so this branch never ends the walk on its own.
                                if (((TextCounterAplink)item.CanvasObject).NombreDelCampoInicioContadorExternalDatasoruce != null && ((TextCounterAplink)item.CanvasObject).NombreDelCampoInicioContadorExternalDatasoruce != string.Empty)
                                {
                                    BaseObject objeto = item.CanvasObject; ;
                                    long Id = item.Id;
                                    string nombreCampoOffset = ((TextCounterAplink)item.CanvasObject).NombreDelCampoInicioContadorExternalDatasoruce;

                                    string f1 = nombreCampoOffset.Replace(" ", "_");
                                    string f2 = entry.Key;
                                    string f3 = entry.Key.Replace(" ", "_");
                                    if (nombreCampoOffset.Equals(f2) || f1.Equals(f3))
                                    {
                                        ctrl.deleteObjectToList(Id);
                                        canvas.RemoveItem(Id, true);
                                        objeto.EsDeExternalDatasource = true;
                                        ((TextCounterAplink)objeto).text = entry.Value;
                                        try
                                        {
                                            ((TextCounterAplink)objeto).CounterValue = Convert.ToInt64(entry.Value);
                                        }
                                        catch (Exception e)
                                        {
                                            Log.Error(System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "\n" + e.ToString());
                                        }
                                        long intID2 = ctrl.addListObject(objeto, CreateGraphics(), ctrlPrincipal.FieldTypes.Counter, true);
                                        Bitmap image2 = ctrl.getListObjectsBitmap(intID2, null);
                                        canvas.AddItem(intID2, image2, Convert.ToSingle(objeto.PositionX), Convert.ToSingle(objeto.PositionY), objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Counter, true, false, false);
                                        canvas.UnselectAllItems();
                                    }
                                }
                            }
                            // Once a label was changed, the walk for this column ends, and the
                            // next column starts again from the first collected label.
                            if (ElementoModificado)
                            {
                                break;
                            }
                        }



                    }
                    




                    // Called once, after every column of the row has been written.
                    RefrescarFormulas();
                    RespuestaConexion = true;
                }
                else
                {
                    // A dialog closed without SalirYGuardar writes nothing and only repaints the
                    // canvas.
                    canvas.Refresh();
                    RespuestaConexion = false;
                }
                // The row form is disposed on both branches.
                formSeleccionFila.Dispose();
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            return RespuestaConexion;
        }
        /// <summary>
        /// Marks the datasource tree. Every top-level node first gets baliza_color_azulEmpresa. A
        /// node then gets baliza_color_verde when its text matches an object name, the offset field
        /// of an external date object, or the start field of an external counter. Matching here
        /// ignores case as well as the space and underscore difference. Neither argument is read,
        /// so the mouse handlers pass null.
        /// </summary>
        private void picRefrescarArbolDelDataSources_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            // The reset pass runs first, so a field that no object matches any longer loses its
            // earlier mark. Only top-level nodes are touched.
            for (int j = 0; j < treeDataSources.Nodes.Count; j++)
            {
                treeDataSources.Nodes[j].ImageIndex = (int)baliza_externalDatasources.baliza_color_azulEmpresa;
            }
            // Update repaints the tree at once, so the reset shows before the matching pass runs.
            treeDataSources.Update();

            for (int i = 0; i < treeDataSources.Nodes.Count; i++)
            {
                // Every node gets baliza_color_taronja as its selected image, whether or not it
                // matches.
                treeDataSources.Nodes[i].SelectedImageIndex = (int)baliza_externalDatasources.baliza_color_taronja;
                for (int i2 = 0; i2 < ctrl.getColeccionDeObjetos().getObjectCollection().Count; i2++)
                {

                    if (ctrl.getColeccionDeObjetos().getObjectCollection()[i2].Name != null)
                    {
                        string nombreObject = ctrl.getColeccionDeObjetos().getObjectCollection()[i2].Name;

                        string nombreObject_ = ctrl.getColeccionDeObjetos().getObjectCollection()[i2].Name.Replace(" ", "_");
                        string nombreExcell = treeDataSources.Nodes[i].Text;
                        string nombreExcel_ = treeDataSources.Nodes[i].Text.Replace(" ", "_");
                        // Example: node "Best Before" matches an object named "best_before". The
                        // break leaves the object loop at the first match, since one match is
                        // enough to mark the node.
                        if (nombreObject.ToString().ToLower().Equals(nombreExcell.ToString().ToLower()) || nombreObject_.ToString().ToLower().Equals(nombreExcel_.ToString().ToLower()))
                        {
                            treeDataSources.Nodes[i].ImageIndex = (int)baliza_externalDatasources.baliza_color_verde;
                            break;
                        }
                    }
                    //DATEANDTIME
                    if (ctrl.getColeccionDeObjetos().getObjectCollection()[i2] is TextDateTimeAplink)
                    {
                        TextDateTimeAplink BaseObjetoRecibido = ((TextDateTimeAplink)ctrl.getColeccionDeObjetos().getObjectCollection()[i2]);
                        // Date objects also claim a node through their offset field, but only
                        // while they are flagged external.
                        if (BaseObjetoRecibido.EsDeExternalDatasource)
                        {
                            string nombreObject = BaseObjetoRecibido.NombreDelCampooffsetCaducidadExternalDatasoruce;

                            string nombreObject_ = nombreObject.Replace(" ", "_");
                            string nombreExcell = treeDataSources.Nodes[i].Text;
                            string nombreExcel_ = treeDataSources.Nodes[i].Text.Replace(" ", "_");
                            if (nombreObject.ToString().ToLower().Equals(nombreExcell.ToString().ToLower()) || nombreObject_.ToString().ToLower().Equals(nombreExcel_.ToString().ToLower()))
                            {
                                treeDataSources.Nodes[i].ImageIndex = (int)baliza_externalDatasources.baliza_color_verde;
                                break;
                            }
                        }
                    }//CONTADOR
                    if (ctrl.getColeccionDeObjetos().getObjectCollection()[i2] is TextCounterAplink)
                    {
                        TextCounterAplink BaseObjetoRecibido = ((TextCounterAplink)ctrl.getColeccionDeObjetos().getObjectCollection()[i2]);
                        // Counters claim a node through their start field, again only while
                        // flagged external.
                        if (BaseObjetoRecibido.EsDeExternalDatasource)
                        {
                            string nombreObject = BaseObjetoRecibido.NombreDelCampoInicioContadorExternalDatasoruce;

                            string nombreObject_ = nombreObject.Replace(" ", "_");
                            string nombreExcell = treeDataSources.Nodes[i].Text;
                            string nombreExcel_ = treeDataSources.Nodes[i].Text.Replace(" ", "_");
                            if (nombreObject.ToString().ToLower().Equals(nombreExcell.ToString().ToLower()) || nombreObject_.ToString().ToLower().Equals(nombreExcel_.ToString().ToLower()))
                            {
                                treeDataSources.Nodes[i].ImageIndex = (int)baliza_externalDatasources.baliza_color_verde;
                                break;
                            }
                        }
                    }


                }
            }
            // Repaints the tree once all nodes are marked.
            treeDataSources.Update();

        }//<------- PARA COLOREAR EL NODO "Datasources" DEL TREEVIEW 
        /// <summary>
        /// Only a node still marked baliza_color_azulEmpresa, by the last refresh or by the reset
        /// after the list window, starts a field drag. Its text is stored in
        /// nombreCampoDataSourcesDrapDrop, and both the form and canvas drag flags are set.
        /// Dragging any other node clears the name and both flags.
        /// </summary>
        private void treeDataSources_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e != null)
            {
                if (((TreeNode)e.Item).ImageIndex == (int)baliza_externalDatasources.baliza_color_azulEmpresa)
                {
                    nombreCampoDataSourcesDrapDrop = ((TreeNode)e.Item).Text.ToString();
                    Cursor.Current = Cursors.Hand;
                    treeDatasourcesDragDrop = true;
                    canvas.dataBaseConnectionEstaArrastrando = true;
                }
                else
                {
                    nombreCampoDataSourcesDrapDrop = String.Empty;
                    treeDatasourcesDragDrop = false;
                    canvas.dataBaseConnectionEstaArrastrando = false;
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }
        //ver los datos de cada fila ->  también en data sources
        private void verRegistrosNodeSeleccionado_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
            // With no selected node, nothing is shown or reset.
            if (treeDataSources.SelectedNode != null)
            {
                TreeNode NodoSeleccionado = treeDataSources.SelectedNode;

                // Any earlier list window is closed and disposed before a new one is created, so
                // the field holds at most one instance.
                if (listaDAtaSourcesGlobo != null)
                {
                    listaDAtaSourcesGlobo.Close();
                    listaDAtaSourcesGlobo.Dispose();
                }





                // The node text is first tried as a column of the sheet named by
                // Configuracion.pHoja. If no column has that name, the same text with spaces
                // turned into underscores is used. Example: node "Lot Number" with only a
                // "Lot_Number" column opens that column.
                string nombreDelCampoRecibido = NodoSeleccionado.Text;
                Configuracion formCOnfigbData = Configuracion.getConfig();
                if (dtsExternalVariables.Tables[formCOnfigbData.pHoja].Columns.Contains(nombreDelCampoRecibido))
                {
                    listaDAtaSourcesGlobo = new frmVerListaComoGlobo(ctrl, dtsExternalVariables.Tables[formCOnfigbData.pHoja], nombreDelCampoRecibido);
                    listaDAtaSourcesGlobo.ShowInTaskbar = false;
                    // ShowDialog blocks until the window closes, so the reset below runs
                    // afterwards.
                    listaDAtaSourcesGlobo.ShowDialog();
                }
                else
                {
                    string nombreDelCampoRecibidoSinEspacios_ = nombreDelCampoRecibido.Replace(" ", "_");
                    listaDAtaSourcesGlobo = new frmVerListaComoGlobo(ctrl, dtsExternalVariables.Tables[formCOnfigbData.pHoja], nombreDelCampoRecibidoSinEspacios_);
                    listaDAtaSourcesGlobo.ShowInTaskbar = false;
                    listaDAtaSourcesGlobo.ShowDialog();
                }



                // After the window closes, the selection is cleared and every top-level node goes
                // back to baliza_color_azulEmpresa. The marks return on the next refresh, which
                // the mouse enter and leave handlers trigger.
                for (int i = 0; i < treeDataSources.Nodes.Count; i++)
                {
                    treeDataSources.SelectedNode = null;
                    treeDataSources.Nodes[i].ImageIndex = (int)baliza_externalDatasources.baliza_color_azulEmpresa;
                }

            }
            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Recomputes the node marks each time the pointer enters the tree, so they reflect objects
        /// added or renamed since the last refresh.
        /// </summary>
        private void treeDataSources_MouseEnter(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            picRefrescarArbolDelDataSources_Click(null, null);

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Recomputes the marks again when the pointer leaves, which also restores them after the
        /// list window reset them all.
        /// </summary>
        private void treeDataSources_MouseLeave(object sender, EventArgs e)
        {
            Log.Debug("INI: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);

            picRefrescarArbolDelDataSources_Click(null, null);

            Log.Debug("FIN: " + System.Reflection.MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        #endregion
    }
}
