/*
 * Loads external data into DataTables and shows the chosen table's columns in treeDataSources,
 * where each node's image tells whether that column is placed on the canvas. LoadSQL fills
 * dtsExternalVariables with one table named after the sheet, and cargarArbolDeDataSources must run
 * after it, because it hands that DataSet and the current selection to ctrl and rebuilds the tree
 * from it. The two marking methods then switch node images between blue and green by matching node
 * text to a column name. Other methods check an SQL connection, turn an Excel range or a
 * two-dimensional array into rows, read a connection file by type, and delete connection files
 * chosen in a dialog. Every method logs INI on entry and FIN on normal exit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;


namespace BRIRITOR.Editor.Interface.Desktop
{
    public partial class FormMain : Form
    {
        #region External Datasources
        /// <summary>
        /// Índices de las imágenes de treeDataSources, en el orden en que se añaden a su
        /// ImageList: inactiva (azul), verde (columna enlazada al documento), naranja (seleccionada).
        /// </summary>
        private enum baliza_externalDatasources
        {
            baliza_color_azulEmpresa = 0,
            baliza_color_verde = 1,
            baliza_color_taronja = 2
        }

        /// <summary>
        /// Opening the connection and reading the "Tables" schema is the whole work here; any
        /// exception from either step goes to the catch, which logs it and shows a translated error
        /// dialog. Both paths close the progress window.
        /// </summary>
        private void cargarTablasSQL(string conexion, string nomBBDD)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            
            // Created before the try so that both the success path and the catch can close it.
            clsLongProcess frmProgress = new clsLongProcess(ctrl, ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Load_BBDD_Load_File"));
            try
            {
                using (SqlConnection connection = new SqlConnection(conexion))
                {
                    connection.Open();
                    connection.GetSchema("Tables");

                    if (frmProgress != null)
                    {
                        frmProgress.Close();
                    }
                }            
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());

                frmMensajeUnicoOk frm = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Load_BBDD_Load_Error_Read_File"), 1, true, false, "", 0, "");
                frm.ShowDialog();

                if (frmProgress != null)
                {
                    frmProgress.Close();
                }
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Has no try/catch, so connection or query errors reach the caller. Each call replaces
        /// dtsExternalVariables with a new DataSet, so tables loaded earlier are dropped.
        /// </summary>
        private void LoadSQL(string conexion, string hoja)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            using (SqlConnection connection = new SqlConnection(conexion))
            {
                connection.Open();

                // QuoteIdentifier brackets the name and doubles any closing bracket, so hoja is
                // always one identifier: "Hoja 1" becomes [Hoja 1], and "dbo.T" becomes [dbo.T],
                // not a schema-qualified name.
                SqlDataAdapter sda = new SqlDataAdapter("Select * from " + new SqlCommandBuilder().QuoteIdentifier(hoja) + ";", connection);
                dtsExternalVariables = new DataSet();
                // The DataTable is named hoja, which is the key cargarArbolDeDataSources later
                // uses in Tables[nombreHoja].
                sda.Fill(dtsExternalVariables, hoja);
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
        #endregion

        /// <summary>
        /// Shows the delete dialog modally and acts only if it returns with SalirYGuardar set. Then
        /// it deletes every listed path that exists and shows one message: success, "select a
        /// connection" for an empty list, or a file error if any delete failed.
        /// </summary>
        private void deleteConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            frmDeleteConexionExistente frm = new frmDeleteConexionExistente(ctrl, canvas.dataBaseConnection);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();

            if (frm.SalirYGuardar == true)
            {
                List<string> lista = new List<string>();
                lista = frm.pRutasABorrar;

                bool exceptionProduced = false;
                // An empty list is flagged like a failure so that the later branch can show the
                // "select a connection" message instead of the success one.
                if (lista.Count > 0)
                {
                    for (int i = 0; i < lista.Count; i++)
                    {
                        // Paths that do not exist are skipped silently and do not count as
                        // failures.
                        if (File.Exists(lista[i].ToString()))
                        {
                            try
                            {
                                string directorio = Path.GetDirectoryName(lista[i].ToString());
                                string nombreFichero = Path.GetFileName(lista[i].ToString());
                                File.Delete(Path.Combine(directorio, nombreFichero));
                            }
                            catch (Exception ex)
                            {
                                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                // One failed delete does not stop the loop: the remaining files
                                // are still tried, and one error message is shown at the end.
                                exceptionProduced = true;
                            }
                        }
                    }
                }
                else
                {
                    exceptionProduced = true;
                }

                if (!exceptionProduced)
                {
                    frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Correct_Delete_Correct"), 2, true, false, "", 0, "");
                    frmOk.ShowDialog();
                }
                else
                {
                    // exceptionProduced is true for two reasons, an empty selection or a failed
                    // delete, and the list count tells them apart.
                    if (lista.Count == 0)
                    {
                        //Seleccione la conexi?n
                        frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Delete_BBDD_Not_Seleccted_Option"), 1, true, false, "", 0, "");
                        frmOk.ShowDialog();
                    }
                    else
                    {
                        //Error al borrar los ficheros de datasource.briritor o de conexi?n
                        frmMensajeUnicoOk frmOk = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Deleting_Files_Error"), 1, true, false, "", 0, "");
                        frmOk.ShowDialog();
                    }
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// The first row of the range gives the column names, and each later row becomes a DataRow
        /// of strings. Columns are appended to dt, which is returned. For example, a 3×2 range
        /// gives 2 columns and 2 data rows.
        /// </summary>
        private DataTable CargarFilasEnLaTablaExcel(IXLRange rango, DataTable dt)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Bucle para iterar a trav?s de las filas del rango seleccionado
            for (int row = 1; row <= rango.RowCount(); row++)
            {
                // A DataRow is also made for the header row, before its columns exist, but only
                // rows after the first are added (see row > 1 below).
                DataRow dr = dt.NewRow();

                // Otro m?s para iterar a trav?s de las columnas del rango seleccionado
                for (int column = 1; column <= rango.ColumnCount(); column++)
                {
                    // Si es la primera fila, obtenemos el nombre de cada columna y lo a?adimos a la tabla
                    if (row == 1)
                    {
                        try
                        {
                            IXLCell cell = rango.Cell(row, column);
                            // Columns.Add throws if the name is already in use, for example a
                            // repeated header, and the catch below then picks a fallback name.
                            dt.Columns.Add(Convert.ToString(cell.Value));
                        }
                        catch (Exception ex) //si hay problemas con el nombre de la columna
                        {
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                            // The fallback starts at "????" and grows by one "?" until unused: the
                            // first bad header gets "????", the second "?????".
                            bool treuLaInterrogacio = true;
                            string nomColumna = "????";
                            do
                            {
                                if (dt.Columns.Contains(nomColumna))
                                {
                                    nomColumna = nomColumna + "?";
                                }
                                else
                                {
                                    treuLaInterrogacio = false;
                                }

                            } while (treuLaInterrogacio);
                            dt.Columns.Add(Convert.ToString(nomColumna));
                        }
                    }
                    else
                    {
                        try
                        {
                            IXLCell cell = rango.Cell(row, column);
                            // Range cells are 1-based and DataRow indexes are 0-based, hence
                            // column - 1. Every value is stored as text.
                            dr[column - 1] = cell.Value.ToString();
                        }
                        catch (Exception ex) //si hay problemas con el valor
                        {
                            Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                            // A cell whose value cannot be read gets this placeholder, and the
                            // rest of the row is still filled.
                            dr[column - 1] = "??????????";
                        }
                    }
                }

                if (row > 1)
                {
                    dt.Rows.Add(dr);
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            return dt;
        }

        /// <summary>
        /// Rebuilds dt from array: it finds a column count from the non-null cells, takes header
        /// names from array[1, column], and adds the later rows as strings.
        /// </summary>
        private void CargarFilasEnLaTabla(object[,] array, DataTable dt)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            
            // Only rows are cleared; existing columns stay, and new ones are added after them.
            dt.Rows.Clear();
            int ncolumns = 0;
            int nrows;

            // ncolumns ends as the largest column index holding a non-null value in any row
            // reached. An exception, such as an index outside the array, ends the scan of that row
            // through the break.
            for (int row = 1; row <= array.Length; row++)
            {
                for (int column = 1; column <= array.Length; column++)
                {
                    try
                    {
                        if (array[row, column] != null)
                        {
                            if (column > ncolumns)
                            {
                                ncolumns = column;
                            }                            
                        }
                    }
                    catch (Exception ex) //si hay problemas con el valor
                    {
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                        break;
                    }
                }
            }

            if (ncolumns > 0)
            {
                for (int column = 1; column <= ncolumns; column++)
                {
                    dt.Columns.Add(Convert.ToString(array[1, column]));
                }
            }

            // The row count is the element count divided by the column count: with 12 elements and
            // 3 columns, nrows is 4, so rows 2 to 4 are added. With no columns found, nothing is
            // added.
            nrows = ncolumns > 0 ? (array.Length / ncolumns) : 0;

            for (int row = 2; row <= nrows; row++)
            {

                DataRow dr = dt.NewRow();

                // Otro m?s para iterar a trav?s de las columnas del rango seleccionado
                for (int column = 1; column < array.Length; column++)
                {
                    try
                    {
                        dr[column - 1] = array[row, column].ToString();
                    }
                    catch (Exception ex) //si hay problemas con el valor
                    {
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                        // After a failure the rest of this row's cells keep their default values,
                        // and the row is still added.
                        break;
                    }
                }

                // ItemArray always has one entry per column of dt, so rows are added whenever dt
                // has columns.
                if (dr.ItemArray.Length != 0)
                {
                    dt.Rows.Add(dr);
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Does nothing if the file is missing. Otherwise the first line, in lower case, selects
        /// the database type, and a fixed number of further lines is read for it: three for excel,
        /// acces and csv, seven for mdf. An unmatched type reads nothing more.
        /// </summary>
        private void CargarDatosConexion(string ruta, string hoja)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            
            DataSet dtsTemporal = new DataSet();
            if (File.Exists(ruta))
            {
                using (StreamReader streamReader = new StreamReader(ruta))
                {
                switch (streamReader.ReadLine().ToLower()) //tipo de database seleccionado: excel, access u otros
                {
                    case "excel":
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.Close();
                        break;
                    case "acces":
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.Close();
                        break;
                    case "csv":
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.Close();
                        break;
                    case "mdf":
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.ReadLine();
                        streamReader.Close();
                        break;
                } //default = base de datos no identificada
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// nombreHoja must be the name of a table in dtsExternalVariables, such as the one
        /// LoadSQL's Fill creates. An empty nombreHoja uses the first table instead. The tree gets
        /// one top-level node per column, and the label shows "file/table".
        /// </summary>
        private void cargarArbolDeDataSources(string nombreConexion, string nombreHoja)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // The DataSet and the current connection, sheet and row are stored on ctrl before the
            // tree is built, so other forms can read the same table.
            ctrl.dtsExternalDatasources = dtsExternalVariables;
            ctrl.nombreDatasources = nombreConexion;
            ctrl.hojaSeleccionada = canvas.dataBaseConnectionHojaSeleccionada;
            ctrl.filaSeleccionada = lblNumberRegisterConnectionDataBase.Text;

            // Layout stays suspended until ResumeLayout at the end, so the clear and the re-adding
            // of nodes are laid out once.
            this.SuspendLayout();

            //necessito passar la taula corresponent de dtsExternalVariables al ctrl, perque al formulari de GenericNotification, he de poder accedir a les
            //dades de la taula per a que el valor aparegui amb text i amb una imatge.

            treeDataSources.Nodes.Clear();

            // A new ImageList is built on each call. Its add order must match the enum values,
            // because nodes store plain indices.
            var imageList = new ImageList();
            imageList.Images.Add(Properties.Resources.baliza_inactiva);
            imageList.Images.Add(Properties.Resources.baliza_verda);
            imageList.Images.Add(Properties.Resources.baliza_taronja);
            treeDataSources.ImageList = imageList;

            if (nombreHoja != string.Empty)
            {
                if (dtsExternalVariables.Tables[nombreHoja].Columns.Count > 0)
                {
                    for (int i = 0; i < dtsExternalVariables.Tables[nombreHoja].Columns.Count; i++)
                    {
                        TreeNode nodeColumn = treeDataSources.Nodes.Add(dtsExternalVariables.Tables[nombreHoja].Columns[i].ColumnName.ToString());
                        nodeColumn.ImageIndex = (int)baliza_externalDatasources.baliza_color_azulEmpresa;
                        nodeColumn.ForeColor = Color.FromArgb(0, 32, 91);
                        // Unlinked columns show blue, and the selected node shows orange instead.
                        nodeColumn.SelectedImageIndex = (int)baliza_externalDatasources.baliza_color_taronja;
                    }

                    treeDataSources.Refresh();
                    // The panel and label change only when the table has columns. With zero
                    // columns the tree is left empty and the label keeps its old text.
                    pnlDatasource.Visible = true;

                    string full_datasources_name = Path.GetFileNameWithoutExtension(nombreConexion) + "/" + nombreHoja;
                    // Names longer than 15 characters keep their first 13 plus ".....".
                    // "Clientes/Hoja1" (14) is shown whole; "Proveedores/Hoja1" (17) becomes
                    // "Proveedores/H.....".
                    if (full_datasources_name.Length > 15)
                    {
                        string part_full_datasources_name = full_datasources_name.Substring(0, 13);
                        part_full_datasources_name = part_full_datasources_name + ".....";
                        lblDataSource.Text = part_full_datasources_name;
                    }
                    else
                    {
                        lblDataSource.Text = full_datasources_name;
                    }
                }
            }
            else
            {
                if (dtsExternalVariables.Tables[0].Columns.Count > 0)
                {
                    for (int i = 0; i < dtsExternalVariables.Tables[0].Columns.Count; i++)
                    {
                        TreeNode nodeColumn = treeDataSources.Nodes.Add(dtsExternalVariables.Tables[0].Columns[i].ColumnName.ToString());
                        nodeColumn.ImageIndex = (int)baliza_externalDatasources.baliza_color_azulEmpresa;
                        nodeColumn.ForeColor = Color.FromArgb(0, 32, 91);
                        nodeColumn.SelectedImageIndex = (int)baliza_externalDatasources.baliza_color_taronja;
                    }

                    treeDataSources.Refresh();
                    pnlDatasource.Visible = true;

                    // nombreHoja is given the first table's real name so that the label names the
                    // table actually shown.
                    nombreHoja = dtsExternalVariables.Tables[0].TableName;
                    string full_datasources_name = Path.GetFileNameWithoutExtension(nombreConexion) + "/" + nombreHoja;
                    if (full_datasources_name.Length > 15)
                    {
                        string part_full_datasources_name = full_datasources_name.Substring(0, 13);
                        part_full_datasources_name = part_full_datasources_name + ".....";
                        lblDataSource.Text = part_full_datasources_name;
                    }
                    else
                    {
                        lblDataSource.Text = full_datasources_name;
                    }
                }
            }

            this.ResumeLayout();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Every top-level node whose text exactly matches nombreItem (case-sensitive) gets the
        /// green image; nested nodes are not searched. Clearing the selection afterwards keeps a
        /// matched node from showing its orange selected image instead.
        /// </summary>
        private void TreeDataSourcesMarcarComoIntroducidoEnCanvas(string nombreItem)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            for (int i = 0; i < treeDataSources.Nodes.Count; i++)
            {
                if (treeDataSources.Nodes[i].Text.Equals(nombreItem))
                {
                    treeDataSources.Nodes[i].ImageIndex = (int)baliza_externalDatasources.baliza_color_verde;
                }
            }

            treeDataSources.SelectedNode = null;
            treeDataSources.Refresh();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Undoes the marking above by setting matching top-level nodes back to the blue image. A
        /// name with no node changes nothing except clearing the selection.
        /// </summary>
        private void TreeDatasourcesDesMarcarComoIntroducidoEnCanvas(string nombreItem)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            for (int i = 0; i < treeDataSources.Nodes.Count; i++)
            {
                if (treeDataSources.Nodes[i].Text.Equals(nombreItem))
                {
                    treeDataSources.Nodes[i].ImageIndex = (int)baliza_externalDatasources.baliza_color_azulEmpresa;
                }
            }

            treeDataSources.SelectedNode = null;
            treeDataSources.Refresh();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }
    }
}
