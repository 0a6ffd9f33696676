/*
 * Refreshes label objects on the canvas from one row of an external data table, and reads the
 * saved connection settings for that data source. llenarCampo picks a branch by the object's type
 * string. It then scans the columns of row numeroRegistro, in the table named by
 * canvas.dataBaseConnectionHojaSeleccionada, for a column whose name matches the object, and
 * writes the cell value into the object. In most branches it then removes the object from the ctrl
 * list and the canvas and passes it to a type-specific Cargar...DeLaBaseDeDatos method; text
 * objects are instead re-added directly. leerConexionExternalVariables fills the shared
 * dataBaseConfiguration from a line-based file, and three getters return canvas connection state
 * unchanged.
 */
using GenericCanvas;
using log4net;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BrivoVo;

namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        #region Metodos
        ///Importadores de datos DESDE excel.
        /// <summary>
        ///Metodo que carga los datos, sobreescribiendo la Informacion que existia antes
        /// </summary>
        /// <param name="numeroRegistro">
        ///numero del registro dentro del dataset, que contiene los nuevos datos a cargar
        /// </param>
        private void llenarCampo(BaseObject objeto, int numeroRegistro, string variable)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // DeQuetipoEs gives a key that is matched against the case labels below; a key not
            // listed reaches default, which changes nothing before the formulas are refreshed.
            string TipoObjeto = DeQuetipoEs(objeto);
            // Each branch repeats the same row lookup and column scan, but differs in which
            // property it matches against the column name and in how it rebuilds the object
            // afterwards.
            switch (TipoObjeto)
            {
                //SI ES DE TIPO TEXTO
                case "text":


                    // When the selected table has no rows, no branch does anything, but
                    // RefrescarFormulas still runs at the end.
                    if (this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows.Count > 0)
                    {
                        // numeroRegistro must lie between 0 and Rows.Count - 1, since Rows[]
                        // throws outside that range; the only guard is the zero-row test above.
                        DataRow dr = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows[numeroRegistro];

                        // dr.ItemArray.Length equals the table's column count, so iDataFields
                        // indexes both the row's cells and the table's Columns collection.
                        for (int iDataFields = 0; iDataFields < dr.ItemArray.Length; iDataFields++)
                        {
                            // Each cell is turned into a string; a DBNull cell gives an empty
                            // string and so takes the empty-cell path below.
                            string Datos = dr[iDataFields].ToString();

                            string nameColumna = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Columns[iDataFields].ColumnName;
                            // Spaces become underscores, so a column "Lot Code" can also match an
                            // object named "Lot_Code".
                            string col_noblank = nameColumna.Replace(" ", "_");


                            // Text objects accept three spellings: the column name as it is, with
                            // spaces turned to underscores, and with underscores turned to spaces.
                            // So a column "Lot_Code" matches an object named "Lot_Code" or "Lot
                            // Code", and so does a column "Lot Code".
                            if (nameColumna.Equals(((TextObject)objeto).Name) || col_noblank.Equals(((TextObject)objeto).Name) || col_noblank.Replace("_", " ").Equals(((TextObject)objeto).Name))
                            {
                                //Comprobamos si la celda viene vacía
                                //Tenemos que poner un valor ya que al ser vacía descuadra las coordenadas
                                //X e Y del objeto.
                                dynamic valor = Datos;
                                // An empty cell becomes the literal "EMPTY" and the object is
                                // marked not printable, unless Printable is already "Yes"; in that
                                // case the empty string is kept as the text.
                                if (valor.ToString() == string.Empty && ((TextObject)objeto).Printable != "Yes")
                                {
                                    valor = "EMPTY";
                                    ((TextObject)objeto).Printable = "No";
                                }
                                ((TextObject)objeto).text = valor.ToString();

                                //Obtenemos los datos que habia anteriormente de la propiedad multilinea
                                double intAltoMulti_01 = ((TextLiteralAplink)objeto).Multilinea_Alto;
                                // Height (line above) and width are read before pasteMultilinea,
                                // so both can be written back onto objeto after it is removed and
                                // rebuilt below.
                                double intAnchoMultil_01 = ((TextLiteralAplink)objeto).Multilinea_Ancho;

                                //Usamos la llamada multilinea que viene en ctrlPrincipal, para que multilinealice el texto que le llega del Excel
                                ctrl.pasteMultilinea((TextLiteralAplink)objeto, valor, intAltoMulti_01, intAnchoMultil_01);

                                // The entry at intIdOrden is dropped from the ctrl list before the
                                // code checks whether the canvas still holds an item at that
                                // index.
                                ctrl.deleteObjectToList(((TextObject)objeto).intIdOrden);
                                //Como hemos creado un nuevo objeto con la llamada multilinea, tenemos que eliminar el objeto
                                //creado en llamada la creación de la hojas.
                                if (canvas.Items[((TextObject)objeto).intIdOrden] != null)
                                {

                                    // When the canvas still holds an item at intIdOrden, the
                                    // object is taken off both the list and the canvas, gets its
                                    // saved multiline size back, and is added again as a new list
                                    // entry.
                                    ctrl.deleteObjectToList(((TextObject)objeto).intIdOrden);
                                    canvas.RemoveItem(((TextObject)objeto).intIdOrden, true);

                                    //Volvemos a meter las propiedades que habia antes de la transformacion
                                    ((TextLiteralAplink)objeto).Multilinea_Alto = intAltoMulti_01;
                                    ((TextLiteralAplink)objeto).Multilinea_Ancho = intAnchoMultil_01;

                                    // addListObject returns a new list key. That key, not the old
                                    // intIdOrden, is used to fetch the rendered bitmap and to
                                    // place it on the canvas at the object's position, alignment
                                    // and rotation.
                                    long LObjectCollection = ctrl.addListObject(objeto, this.CreateGraphics(), ctrlPrincipal.FieldTypes.Image, true);
                                    System.Drawing.Bitmap imgItem = ctrl.getListObjectsBitmap(LObjectCollection);
                                    canvas.AddItem(LObjectCollection, imgItem, Convert.ToSingle(objeto.PositionX), Convert.ToSingle(objeto.PositionY), objeto.Alignment, objeto.Rotation.ToString(), CanvasItem.FieldTypes.Image);
                                }
                                else
                                {
                                    // With no canvas item at that index, the removal call is made
                                    // and nothing is re-added.
                                    canvas.RemoveItem(((TextObject)objeto).intIdOrden, true);
                                }
                                // Leaves the column loop after the first matching column; the
                                // case's own break below then leaves the switch.
                                break;
                            }
                        }
                    }
                    break;
                case "variable":
                    if (this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows.Count > 0)
                    {
                        DataRow dr = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows[numeroRegistro];

                        for (int iDataFields = 0; iDataFields < dr.ItemArray.Length; iDataFields++)
                        {
                            string Datos = dr[iDataFields].ToString();
                            dynamic valor = Datos;
                            // The empty-cell check runs for each column scanned, before the name
                            // test; an empty cell becomes "EMPTY" unless Printable is "Yes".
                            if (valor == string.Empty && ((TextVariableAplink)objeto).Printable != "Yes")
                            {
                                valor = "EMPTY";
                                ((TextVariableAplink)objeto).Printable = "No";
                            }
                            string nameColumna = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Columns[iDataFields].ColumnName;
                            string col_noblank = nameColumna.Replace(" ", "_");
                            // Variables match on NombreVariable, using only the column name and
                            // its space-to-underscore form. NombreVariable is overwritten with
                            // variable after a match, so a later call matches this object against
                            // the new name.
                            if (nameColumna.Equals(((TextVariableAplink)objeto).NombreVariable) || col_noblank.Equals(((TextVariableAplink)objeto).NombreVariable))
                            {
                                ((TextVariableAplink)objeto).text = valor;
                                ((TextVariableAplink)objeto).ValueVariable = valor;
                                ((TextVariableAplink)objeto).NombreVariable = variable;
                                // text, ValueVariable and NombreVariable are set before removal,
                                // so CargarVariablesDeLaBaseDeDatos receives the object already
                                // carrying the new values.
                                ctrl.deleteObjectToList(((TextVariableAplink)objeto).intIdOrden);
                                canvas.RemoveItem(((TextVariableAplink)objeto).intIdOrden, true);
                                CargarVariablesDeLaBaseDeDatos((TextVariableAplink)objeto, false);
                                break;
                            }
                        }
                    }
                    break;
                case "counter":

                    if (this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows.Count > 0)
                    {
                        DataRow dr = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows[numeroRegistro];

                        for (int iDataFields = 0; iDataFields < dr.ItemArray.Length; iDataFields++)
                        {
                            string Datos = dr[iDataFields].ToString();
                            dynamic valor = Datos;
                            // Empty-cell handling is the same as in the variable branch; an
                            // "EMPTY" placeholder then fails Convert.ToInt32 below.
                            if (valor == string.Empty && ((TextCounterAplink)objeto).Printable != "Yes")
                            {
                                valor = "EMPTY";
                                ((TextCounterAplink)objeto).Printable = "No";
                            }
                            string nameColumna = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Columns[iDataFields].ColumnName;
                            string col_noblank = nameColumna.Replace(" ", "_");
                            // Counters first match on NombreVariable; the else branch below lets
                            // an external-datasource counter take its start value from a column
                            // with a different name.
                            if (nameColumna.Equals(((TextCounterAplink)objeto).NombreVariable) || col_noblank.Equals(((TextCounterAplink)objeto).NombreVariable))
                            {
                                ((TextCounterAplink)objeto).text = valor;
                                // Convert.ToInt32 runs before removal. A cell "12" gives
                                // CounterValue 12, but a non-integer cell such as "EMPTY" or
                                // "12.5" throws while the object is still on the list and the
                                // canvas. The catch then shows a warning, sets CounterValue to 0
                                // and skips CargarCounterDeLaBaseDeDatos.
                                try
                                {
                                    ((TextCounterAplink)objeto).CounterValue = Convert.ToInt32(valor);
                                    ctrl.deleteObjectToList(((TextCounterAplink)objeto).intIdOrden);
                                    canvas.RemoveItem(((TextCounterAplink)objeto).intIdOrden, true);
                                    CargarCounterDeLaBaseDeDatos((TextCounterAplink)objeto, false);
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                    //Mensaje salto valor Counter anterior
                                    frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Counter_Value_Error"), 3);
                                    msj.ShowDialog();
                                    ((TextCounterAplink)objeto).CounterValue = 0;
                                }
                                ((TextCounterAplink)objeto).NombreVariable = variable;
                                // NombreVariable has just been set to variable on both the success
                                // and the failure path; the column scan then stops.
                                break;
                            }
                            else if(objeto.EsDeExternalDatasource)
                            {
                                // This path applies only when the object is flagged
                                // EsDeExternalDatasource and names a start-value column. That
                                // column is matched by its name or its underscore form, with the
                                // same conversion and failure handling as above. This path has no
                                // break, so the column scan goes on after a match.
                                if (((TextCounterAplink)objeto).NombreDelCampoInicioContadorExternalDatasoruce != null && ((TextCounterAplink)objeto).NombreDelCampoInicioContadorExternalDatasoruce != string.Empty)
                                {
                                    //Counteres De external datasource
                                    if (nameColumna.Equals(((TextCounterAplink)objeto).NombreDelCampoInicioContadorExternalDatasoruce) || col_noblank.Equals(((TextCounterAplink)objeto).NombreDelCampoInicioContadorExternalDatasoruce))
                                    {
                                        ((TextCounterAplink)objeto).text = valor;
                                        try
                                        {
                                            ((TextCounterAplink)objeto).CounterValue = Convert.ToInt32(valor);
                                            ctrl.deleteObjectToList(((TextCounterAplink)objeto).intIdOrden);
                                            canvas.RemoveItem(((TextCounterAplink)objeto).intIdOrden, true);
                                            CargarCounterDeLaBaseDeDatos((TextCounterAplink)objeto, false);
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                            //Mensaje salto valor Counter anterior
                                            frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Counter_Value_Error"), 3);
                                            msj.ShowDialog();
                                            ((TextCounterAplink)objeto).CounterValue = 0;
                                        }
                                        ((TextCounterAplink)objeto).NombreVariable = variable;
                                    }
                                }
                            }
                                
                        }


                       
                    }
                    break;
                case "barcode":
                    if (this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows.Count > 0)
                    {
                        DataRow dr = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows[numeroRegistro];

                        for (int iDataFields = 0; iDataFields < dr.ItemArray.Length; iDataFields++)
                        {
                            string Datos = dr[iDataFields].ToString();
                            dynamic valor = Datos;
                            string nameColumna = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Columns[iDataFields].ColumnName;
                            string col_noblank = nameColumna.Replace(" ", "_");
                            // Barcodes match on Name and have no empty-cell handling, so an empty
                            // cell is written through as an empty code.
                            if (nameColumna.Equals(objeto.Name) || col_noblank.Equals(objeto.Name))
                            {
                                ((BarcodeFormulaAplink)objeto).text = valor;
                                ((BarcodeFormulaAplink)objeto).code = valor;
                                ((BarcodeFormulaAplink)objeto).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                                // Name is matched before it is replaced with variable here, so any
                                // later call matches this barcode against the new name.
                                objeto.Name = variable;
                                ((BarcodeFormulaAplink)objeto).FormulaName = valor;
                                // By this point the barcode is marked variable, and text, code and
                                // FormulaName all hold the cell value; it is then removed and
                                // rebuilt by CargarBarcodeDeLaBaseDeDatos.
                                ctrl.deleteObjectToList(((BarcodeFormulaAplink)objeto).intIdOrden);
                                canvas.RemoveItem(((BarcodeFormulaAplink)objeto).intIdOrden, true);
                                CargarBarcodeDeLaBaseDeDatos((BarcodeFormulaAplink)objeto);
                                break;
                            }
                        }
                    }
                    break;
                case "date":
                    if (this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows.Count > 0)
                    {
                        DataRow dr = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows[numeroRegistro];

                        for (int iDataFields = 0; iDataFields < dr.ItemArray.Length; iDataFields++)
                        {
                            string Datos = dr[iDataFields].ToString();
                            dynamic valor = Datos;
                            if (valor == string.Empty && ((TextDateTimeAplink)objeto).Printable != "Yes")
                            {
                                valor = "EMPTY";
                                ((TextDateTimeAplink)objeto).Printable = "No";
                            }
                            string nameColumna = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Columns[iDataFields].ColumnName;
                            string col_noblank = nameColumna.Replace(" ", "_");
                            // Dates match on Name or its underscore form; after a match, both Name
                            // and NombreVariable are replaced with variable.
                            if (nameColumna.Equals(objeto.Name) || col_noblank.Equals(objeto.Name))
                            {
                                ((TextDateTimeAplink)objeto).text = valor;
                                objeto.Name = variable;
                                ((TextDateTimeAplink)objeto).NombreVariable = variable;
                                if (((TextDateTimeAplink)objeto).FormatoFecha != null && ((TextDateTimeAplink)objeto).FormatoFecha != string.Empty)
                                {
                                    ((TextDateTimeAplink)objeto).FormatoFecha = ((TextDateTimeAplink)objeto).FormatoFecha;
                                }
                                // Removal happens before parsing, so every path below ends in
                                // exactly one CargarDatetimeDeLaBaseDeDatos call that re-adds the
                                // object.
                                ctrl.deleteObjectToList(((TextDateTimeAplink)objeto).intIdOrden);
                                canvas.RemoveItem(((TextDateTimeAplink)objeto).intIdOrden, true);
                                //Se formatea la fecha, en el caso de que el valor se haya introducido manualmente,
                                //para evitar que los separadores resulten erroneos
                                try
                                {
                                    // The first attempt parses with es-ES, which reads the day
                                    // before the month, and reformats the result with
                                    // FormatoFecha, so separators typed by hand come out
                                    // consistent.
                                    System.IFormatProvider culture = new CultureInfo("es-ES", true);
                                    DateTime fechaFormateada = Convert.ToDateTime(valor.ToString(), culture);
                                    string valorFormateado = fechaFormateada.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                    ((TextDateTimeAplink)objeto).text = valorFormateado;
                                    CargarDatetimeDeLaBaseDeDatos((TextDateTimeAplink)objeto, false);
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                    try
                                    {
                                        // The second attempt reads the month before the day. A
                                        // month-first value whose second field is over 12, which
                                        // es-ES rejects, is accepted here.
                                        System.IFormatProvider culture = new CultureInfo("en-US", true);
                                        DateTime fechaFormateada = Convert.ToDateTime(valor.ToString(), culture);
                                        string valorFormateado = fechaFormateada.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                        ((TextDateTimeAplink)objeto).text = valorFormateado;
                                        CargarDatetimeDeLaBaseDeDatos((TextDateTimeAplink)objeto, false);
                                    }
                                    catch (Exception ex2)
                                    {
                                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex2.ToString());

                                        //Mensaje de valor erroneo, se usa la fecha actual
                                        frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Main_Counter_Value_Error"), 3);
                                        msj.ShowDialog();
                                        // Last resort after both parses fail: a warning is shown
                                        // and the current time, formatted with FormatoFecha,
                                        // becomes the text. An "EMPTY" cell always ends up here.
                                        DateTime temp = System.DateTime.Now;
                                        string valorFormateado = temp.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                        ((TextDateTimeAplink)objeto).text = valorFormateado;
                                        CargarDatetimeDeLaBaseDeDatos((TextDateTimeAplink)objeto, false);
                                    }
                                }
                                break;
                            }
                            else if (objeto.EsDeExternalDatasource)
                            {
                                // For an external-datasource date, the column named by
                                // NombreDelCampooffsetCaducidadExternalDatasoruce supplies an
                                // expiry offset, not a date, and is checked only when the main
                                // name test fails for that column.
                                if (((TextDateTimeAplink)objeto).NombreDelCampooffsetCaducidadExternalDatasoruce != null && ((TextDateTimeAplink)objeto).NombreDelCampooffsetCaducidadExternalDatasoruce != string.Empty)
                                {
                                    //Datetimes de external Datasource
                                    if (nameColumna.Equals(((TextDateTimeAplink)objeto).NombreDelCampooffsetCaducidadExternalDatasoruce) || col_noblank.Equals(((TextDateTimeAplink)objeto).NombreDelCampooffsetCaducidadExternalDatasoruce))
                                    {
                                        ctrl.deleteObjectToList(((TextDateTimeAplink)objeto).intIdOrden);
                                        canvas.RemoveItem(((TextDateTimeAplink)objeto).intIdOrden, true);
                                        // The object is already off the list and the canvas. A
                                        // non-integer offset, the EMPTY placeholder included,
                                        // throws below; the catch logs it, and the object is
                                        // re-added with its text as it was.
                                        try
                                        {
                                            System.IFormatProvider culture = new CultureInfo("es-ES", true);
                                            ((TextDateTimeAplink)objeto).offsetCaducidad = Convert.ToInt32(valor);
                                            // UnidadCaducidad picks the unit added to the current
                                            // time: "1" minutes, "2" hours, "3" days, "4" months,
                                            // "5" years. For example, an offset of 30 with unit
                                            // "3" gives now plus 30 days, in FormatoFecha; a
                                            // negative offset moves back in time. Any other unit
                                            // stores offsetCaducidad but leaves text unchanged.
                                            switch (((TextDateTimeAplink)objeto).UnidadCaducidad)
                                            {

                                                case "1":
                                                    DateTime temp_Minutos = System.DateTime.Now;
                                                    temp_Minutos = temp_Minutos.AddMinutes(Convert.ToInt32(valor));
                                                    string valorFormateado_Minutos = temp_Minutos.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                                    ((TextDateTimeAplink)objeto).text = valorFormateado_Minutos;
                                                    break;
                                                case "2":
                                                    DateTime temp_hora = System.DateTime.Now;
                                                    temp_hora = temp_hora.AddHours(Convert.ToInt32(valor));
                                                    string valorFormateado2_horas = temp_hora.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                                    ((TextDateTimeAplink)objeto).text = valorFormateado2_horas;
                                                    break;
                                                case "3":// Dias
                                                    DateTime temp_dias = System.DateTime.Now;
                                                    temp_dias = temp_dias.AddDays(Convert.ToInt32(valor));
                                                    string valorFormateado2_dias = temp_dias.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                                    ((TextDateTimeAplink)objeto).text = valorFormateado2_dias;
                                                    break;
                                                case "4":
                                                    DateTime temp_Meses = System.DateTime.Now;
                                                    temp_Meses = temp_Meses.AddMonths(Convert.ToInt32(valor));
                                                    string valorFormateado_Meses = temp_Meses.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                                    ((TextDateTimeAplink)objeto).text = valorFormateado_Meses;
                                                    break;
                                                case "5":
                                                    DateTime temp_Años = System.DateTime.Now;
                                                    temp_Años = temp_Años.AddYears(Convert.ToInt32(valor));
                                                    string valorFormateado_Años = temp_Años.ToString(((TextDateTimeAplink)objeto).FormatoFecha.ToString());
                                                    ((TextDateTimeAplink)objeto).text = valorFormateado_Años;
                                                    break;


                                            }
                                        }
                                        catch (Exception ex2)
                                        {
                                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex2.ToString());
                                        }
                                        // The break after this call stops the column scan once the
                                        // offset column has been handled.
                                        CargarDatetimeDeLaBaseDeDatos((TextDateTimeAplink)objeto, false);
                                        break;
                                    }
                                }
                            }
                               
                        }
                    }
                    break;
                case "image":
                    if (this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows.Count > 0)
                    {
                        DataRow dr = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows[numeroRegistro];

                        for (int iDataFields = 0; iDataFields < dr.ItemArray.Length; iDataFields++)
                        {
                            // Images match on Name or its underscore form; the cell holds either a
                            // full path or a bare file name.
                            dynamic valor = dr[iDataFields].ToString();
                            string nameColumna = this.dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Columns[iDataFields].ColumnName;
                            string col_noblank = nameColumna.Replace(" ", "_");
                            if (nameColumna.Equals(objeto.Name) || col_noblank.Equals(objeto.Name))
                            {

                                // valor is dynamic, so this comparison is made on the string at
                                // run time; an empty cell takes the else branch, which clears Path
                                // and still rebuilds the image.
                                if (valor != string.Empty)
                                {
                                    // A bare file name has an empty directory part and is resolved
                                    // under C:\BRIRITOR\IMAGES, so "logo.png" becomes
                                    // "C:\BRIRITOR\IMAGES\logo.png". A value with a directory, or a
                                    // root such as "C:\" (which gives null, not empty), is used
                                    // unchanged. On .NET Framework, invalid path characters make
                                    // GetDirectoryName throw ArgumentException, and it is not
                                    // caught here.
                                    string directorioOring = Path.GetDirectoryName(valor);
                                    if (directorioOring == string.Empty)
                                    {
                                        string directorio = Path.Combine("C:\\BRIRITOR\\IMAGES", valor);
                                        ((ImageAplink)objeto).Path = directorio;
                                    }
                                    else
                                    {
                                        ((ImageAplink)objeto).Path = valor;
                                    }


                                    // The clone is taken after Path is set and before removal, so
                                    // it carries the new path; the object and its clone are both
                                    // passed on to CargarImagenDeLaBaseDeDatos.
                                    dynamic tempObj = ((ImageAplink)objeto).Clone();
                                    ctrl.deleteObjectToList(((ImageAplink)objeto).intIdOrden);
                                    canvas.RemoveItem(((ImageAplink)objeto).intIdOrden, true);
                                    CargarImagenDeLaBaseDeDatos((ImageAplink)objeto, tempObj);
                                }
                                else
                                {
                                    ((ImageAplink)objeto).Path = string.Empty;
                                    ctrl.deleteObjectToList(((ImageAplink)objeto).intIdOrden);
                                    canvas.RemoveItem(((ImageAplink)objeto).intIdOrden, true);
                                    // The clone here is made at call time, after Path was cleared,
                                    // so it also has an empty path.
                                    CargarImagenDeLaBaseDeDatos((ImageAplink)objeto, (ImageAplink)objeto.Clone());

                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            // Reached on every path out of the switch, including an unknown type, an empty table
            // or a row with no matching column.
            RefrescarFormulas();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "");
        }
        /// <summary>
        /// Método para leer la configuración de la base de datos vinculada a la impresion
        /// actual, en caso que no exista el archivo la configuración queda vacía
        /// </summary>
        public void leerConexionExternalVariables(string ruta)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "");
            DataSet DataSet = new DataSet();
            // config is filled in place from the file and assigned to dataBaseConfiguration only
            // when the file exists; a missing file sets dataBaseConfiguration to null instead.
            Forms_Gestion.External_Datasources.Configuracion config = Forms_Gestion.External_Datasources.Configuracion.getConfig();
            if (File.Exists(ruta))
            {
                // The using block disposes the reader on every branch, including the default
                // branch, which never calls Close.
                using (StreamReader reader = new StreamReader(ruta))
                {
                // The first line names the connection type; it is matched in lower case but stored
                // in pTipoConexion with its original casing.
                String tipoConexion = reader.ReadLine();

                
                    switch (tipoConexion.ToLower())
                    {
                        // The "excel", "acces" and "csv" layouts are identical: after the type
                        // come an encrypted password, an encrypted connection string and a plain
                        // path, each on its own line.
                        case "excel":
                            config.pPass = ctrl.desEncriptarUnaPalabra(reader.ReadLine() );
                            config.pConexion = ctrl.desEncriptarUnaPalabra(reader.ReadLine());
                            config.pRutaBBDD = reader.ReadLine();
                        
                            //Cerramos la conexion con el fichero del designer
                            reader.Close();
                            break;
                        case "acces":
                            config.pPass = ctrl.desEncriptarUnaPalabra(reader.ReadLine());
                            config.pConexion = ctrl.desEncriptarUnaPalabra(reader.ReadLine());
                            config.pRutaBBDD = reader.ReadLine();

                            //Cerramos la conexion con el fichero del designer
                            reader.Close();
                            break;
                        case "csv":
                            config.pPass = ctrl.desEncriptarUnaPalabra(reader.ReadLine());
                            config.pConexion = ctrl.desEncriptarUnaPalabra(reader.ReadLine());
                            config.pRutaBBDD = reader.ReadLine();
                            reader.Close();
                            break;
                        // The "mdf" layout reads seven lines after the type: encrypted password,
                        // encrypted connection, plain path, encrypted user, then IP, service and
                        // database name as plain text.
                        case "mdf":
                            config.pPass = ctrl.desEncriptarUnaPalabra(reader.ReadLine());
                            config.pConexion = ctrl.desEncriptarUnaPalabra(reader.ReadLine());
                            config.pRutaBBDD = reader.ReadLine();
                            config.pUser = ctrl.desEncriptarUnaPalabra(reader.ReadLine());
                            config.pIp = reader.ReadLine();
                            config.pService = reader.ReadLine();
                            config.pNomBBDD = reader.ReadLine();
                            reader.Close();
                            break;
                        // "mdf_conn" reads only an encrypted connection string; the other config
                        // fields keep whatever values config already held.
                        case "mdf_conn":
                            config.pConexion = ctrl.desEncriptarUnaPalabra(reader.ReadLine());
                            reader.Close();
                            break;
                        // An unrecognised type reads nothing more, but pTipoConexion is still set
                        // to it and config is still assigned to dataBaseConfiguration.
                        default:
                            //No existe conexion o no es una de las de arriba
                            break;
                    }
                   
                    config.pTipoConexion = tipoConexion;
                
                this.dataBaseConfiguration = config;
                }

            }
            else
            {
                this.dataBaseConfiguration = null;
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "");
        }
        #region cosas Piloto local, promo pais
        /// <summary>
        /// Returns the designer version string stored on the canvas; nothing is computed beyond the
        /// entry and exit log lines.
        /// </summary>
        public string getVersionDesignerFormato()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "");
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "");
            return canvas.versionDesignerEnFormato;
        }
        /// <summary>
        /// Returns canvas.dataBaseConnection as stored, with only entry and exit logging.
        /// </summary>
        public string getDataBaseConnection()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "");
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "");
            return canvas.dataBaseConnection;
        }
        /// <summary>
        /// Returns the selected row index kept on the canvas, unchanged.
        /// </summary>
        public int getdataBaseConnectionFilaSeleccionada()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "");
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "");
            return canvas.dataBaseConnectionFilaSeleccionada;
        }
        #endregion
        #endregion
    }
}
