/*
 * Loads an external data source (an Excel workbook, an Access database over OLE DB, a
 * semicolon-separated text file or a SQL Server table) into a DataSet, with getBBDDAll choosing
 * the loader from a type string. A Configuracion instance carries the settings: the Access and SQL
 * loaders read the connection string from pConexion and the table name from pHoja, so both must be
 * set before calling them. The CSV loader writes its table name and result back to the shared
 * instance from getConfig rather than to the one passed in. Access and CSV failures are logged and
 * shown in a dialog, while Excel and SQL failures reach the caller. The class also holds the
 * dictionary that Traductor uses to translate interface text.
 */
using ClosedXML.Excel;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;

using System.Reflection;
using System.Text;

using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources
{
    public class Configuracion
    {
        /// <summary>
        /// Only the Access and CSV loaders write to this logger, each time giving the class and
        /// method name followed by the full exception text.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");

        public Dictionary<string, string> idioma { get; set; }
        public string[] pArchivosDeConexiones { get; set; }
        public string pConexionSeleccionada { get; set; }
        public string pTipoConexion { get; set; }
        /// <summary>
        /// Connection string read by both the OLE DB (Access) and SqlClient (SQL Server) loaders.
        /// </summary>
        public string pConexion { get; set; }
        public string pRutaBBDD { get; set; }
        public string pNombreDeLaConexion { get; set; }

        public string pPass { get; set; }
        /// <summary>
        /// Name of the table or sheet that the Access and SQL loaders query and use as the result
        /// table's name. CargarCSV overwrites it on the shared instance with the file's base name.
        /// </summary>
        public string pHoja { get; set; }
        public DataSet pDs { get; set; }
        public bool pCrearVariables { get; set; }
        public bool pSeleccionarTodo { get; set; }
        public bool pSalirYGuardar { get; set; }
        public int pfilaSeleccionada { get; set; }
        public string pUser { get; set; }
        public string pIp { get; set; }
        public string pService { get; set; }
        public string pNomBBDD { get; set; }
        /// <summary>
        /// Backing field for getConfig. It stays null until the first call.
        /// </summary>
        private static Configuracion cfg = null;

        public Configuracion()
        {
        }

        /// <summary>
        /// Gives back the same instance on every call and creates it on the first one. The
        /// constructor is public, so the Configuracion passed to the loaders as cnf need not be
        /// this instance.
        /// </summary>
        public static Configuracion getConfig()
        {
            if (cfg == null)
            {
                cfg = new Configuracion();
                return cfg;
            }
            else
                return cfg;
        }

        /// <summary>
        /// A null idioma also ends in the catch, so every key then comes back untranslated.
        /// </summary>
        public string Traductor(string key)
        {
            try
            {
                // Retornara la traduccion del idioma escogido
                return idioma[key];
            }
            catch
            {
                // Sino no traduccion la palabra sera la pasada por parametro
                return key;
            }
        }

        /// <summary>
        /// tipo is lowered first, so "EXCEL" and "Excel" both match. "mdf" and "mdf_conn" share the
        /// SQL path. Any other value returns null, and a null tipo throws before the switch.
        /// </summary>
        public DataSet getBBDDAll(string rutaBBDD, string tipo, Configuracion cnf)
        {
            DataSet ds;
            switch (tipo.ToLower())
            {
                case "excel":
                    ds = CargarExcel(rutaBBDD, cnf);
                    return ds;

                case "acces":
                    ds = CargarAcces(rutaBBDD, cnf);
                    return ds;

                case "csv":
                    ds = CargarCSV(rutaBBDD, cnf);
                    return ds;

                case "mdf":
                    ds = CargarMDF(rutaBBDD, cnf);
                    return ds;

                case "mdf_conn":
                    ds = CargarMDF(rutaBBDD, cnf);
                    return ds;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Produces one table per worksheet, in workbook order. The using block disposes the
        /// workbook before the DataSet reaches the caller.
        /// </summary>
        public DataSet CargarExcel(string rutaBBDD, Configuracion cnf)
        {
            using (XLWorkbook xlw = new XLWorkbook(rutaBBDD))
            {
                DataSet ds = new DataSet();
                foreach (IXLWorksheet worksheet in xlw.Worksheets)
                {
                    // Dots in the sheet name become underscores, so a sheet "Ventas.2024" gives a
                    // table "Ventas_2024".
                    DataTable dt = new DataTable(worksheet.Name.ToString().Replace(".", "_"));
                    IXLRange rango = worksheet.RangeUsed();
                    if (rango != null)
                    {
                        CargarFilasEnLaTablaExcel(rango, dt);
                        ds.Tables.Add(dt);
                    }
                    else
                    {
                        // A sheet with no used cells is still added, as a table with no columns.
                        // This keeps the table count equal to the worksheet count.
                        ds.Tables.Add(dt);
                    }
                }
                return ds;
            }
        }

        /// <summary>
        /// The connection comes from cnf.pConexion, and rutaBBDD is not read here.
        /// </summary>
        public DataSet CargarAcces(string rutaBBDD, Configuracion cnf)
        {
            DataSet ds = new DataSet();
            OleDbConnection con = new OleDbConnection(cnf.pConexion);
            try
            {
                con.Open();
            }
            catch (Exception ex)
            {
                // A failed open is logged and shown in a dialog, and the empty DataSet is returned.
                // Fill errors below are also logged and shown, and the DataSet is left empty.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk fmo = new frmMensajeUnicoOk("ERROR", ex.Message, 1);
                fmo.ShowDialog();
                return ds;
            }
            // The table name goes inside square brackets, and any ] in it is doubled so that it
            // stays part of the name, e.g. "a]b" becomes "[a]]b]".
            OleDbDataAdapter da = new OleDbDataAdapter("select * from [" + cnf.pHoja.ToString().Replace("]", "]]") + "];", con);
            OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
            // AddWithKey makes Fill also copy the source's primary key onto the new table.
            da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                da.Fill(ds, cnf.pHoja);
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk fmo = new frmMensajeUnicoOk("ERROR", ex.Message, 1);
                fmo.ShowDialog();
            }
            finally
            {
                // The close sits in finally, so the connection is released whether Fill succeeds
                // or fails.
                con.Close();
            }

            return ds;
        }

        public DataSet CargarCSV(string rutaBBDD, Configuracion cnf)
        {
            DataSet dsTable = new DataSet();
            DataTable dt = new DataTable();
            // The table takes the file's name without its extension, so "C:\datos\clientes.csv"
            // gives the table "clientes".
            dt = new DataTable(Path.GetFileNameWithoutExtension(Path.GetFileName(rutaBBDD)));
            try
            {
                List<string[]> listLines = parseCSV(rutaBBDD);
                // The first line gives the headers and every later line is a row. An empty file,
                // or a line with more fields than headers, throws into the catch below, which logs
                // and shows it as the Access load does, and the DataSet is returned with no table.
                foreach (string columnHeader in listLines[0])
                {
                    dt.Columns.Add(columnHeader);
                }

                for (int i = 1; i < listLines.Count; i++)
                {
                    String[] currentLine = listLines[i];
                    // A line with fewer fields than headers leaves the remaining columns at their
                    // default value.
                    dt.Rows.Add(currentLine);
                }
                dsTable.Tables.Add(dt);
                // The settings go to the shared instance, not to cnf, so a caller holding a
                // different instance must read pHoja and pDs through getConfig.
                getConfig().pHoja = dsTable.Tables[0].TableName;
                getConfig().pDs = dsTable;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk fmo = new frmMensajeUnicoOk("ERROR", ex.Message, 1);
                fmo.ShowDialog();
            }

            return dsTable;
        }

        /// <summary>
        /// Has no catch, so open or query errors propagate. The using block still disposes the
        /// connection when that happens.
        /// </summary>
        public DataSet CargarMDF(string rutaBBDD, Configuracion cnf)
        {
            string connection = cnf.pConexion;
            string table = cnf.pHoja;
            using (SqlConnection connection_bbdd = new SqlConnection(connection))
            {
                connection_bbdd.Open();
                // QuoteIdentifier brackets the name and doubles any ], so "ventas" becomes
                // "[ventas]".
                SqlDataAdapter da = new SqlDataAdapter("Select * from " + new SqlCommandBuilder().QuoteIdentifier(table) + ";", connection_bbdd);
                DataSet ds = new DataSet();
                da.Fill(ds, table);
                return ds;
            }
        }

        /// <summary>
        /// Reads every line and splits it on ';' only, with no handling of quotes. "a;\"b;c\""
        /// therefore gives three fields, and an empty line gives one empty field.
        /// </summary>
        public List<String[]> parseCSV(string path)
        {
            List<String[]> parsedCSV = new List<String[]>();
            // The reader uses the platform's default encoding, and a byte order mark at the start
            // of the file can still switch it.
            using (StreamReader readFile = new StreamReader(path, Encoding.Default))
            {
                string line;
                string[] row;

                while ((line = readFile.ReadLine()) != null)
                {
                    row = line.Split(';');
                    parsedCSV.Add(row);
                }
            }
            return parsedCSV;
        }

        /// <summary>
        /// Row and column indexes are 1-based and count from the corner of the used range, not from
        /// cell A1. The range's first row supplies the column names, and each later row becomes a
        /// data row.
        /// </summary>
        private DataTable CargarFilasEnLaTablaExcel(IXLRange rango, DataTable dt)
        {
            for (int row = 1; row <= rango.RowCount(); row++)
            {
                DataRow dr = dt.NewRow();
                for (int Column = 1; Column <= rango.ColumnCount(); Column++)
                {
                    if (row == 1)
                    {
                        try
                        {
                            IXLCell cell = rango.Cell(row, Column);
                            dt.Columns.Add(Convert.ToString(cell.Value));
                        }
                        catch
                        {
                            Boolean flag = true;
                            String nombre = "????";
                            while (flag)
                            {
                                if (dt.Columns.Contains(nombre))
                                {
                                    nombre = nombre + "?";
                                }
                                else
                                {
                                    flag = false;
                                }
                            };
                            dt.Columns.Add(Convert.ToString(nombre));
                        }
                    }
                    else
                    {
                        try
                        {
                            IXLCell cell = rango.Cell(row, Column);
                            // The DataRow is indexed from zero, so range column 1 fills dr[0].
                            dr[Column - 1] = cell.Value.ToString();
                        }
                        catch
                        {
                            // A cell whose value cannot be read or stored gets this fixed marker
                            // instead, and the rest of the row still loads.
                            dr[Column - 1] = "??????????";
                        }
                    }
                }

                // The header row's DataRow is built but never added, so the table holds only the
                // rows after the headers.
                if (row > 1)
                {
                    dt.Rows.Add(dr);
                }
            }

            return dt;
        }

        private void CargarFilasEnLaTabla(object[,] array, DataTable dt)
        {
            dt.Rows.Clear();
            int contadorColumnas = 0;
            for (int i = 1; i <= array.Length; i++)
            {
                for (int j = 1; j <= array.Length; j++)
                {
                    try
                    {
                        if (array[i, j] != null)
                        {
                            if (j > contadorColumnas)
                            {
                                contadorColumnas = j;
                            }
                        }
                    }
                    catch
                    {
                        break;
                    }
                }
            }

            if (contadorColumnas > 0)
            {
                for (int i = 1; i <= contadorColumnas; i++)
                {
                    dt.Columns.Add(array[1, i].ToString());
                }
            }

            int dummyTotalRows = array.Length / contadorColumnas;
            for (int k = 2; k < dummyTotalRows; k++)
            {
                DataRow dtRow = dt.NewRow();
                for (int v = 1; v < array.Length; v++)
                {
                    try
                    {
                        dtRow[v - 1] = array[k, v].ToString();
                    }
                    catch
                    {
                        break;
                    }
                }
                if (dtRow.ItemArray.Length > 0)
                {
                    dt.Rows.Add(dtRow);
                }
            }
        }
    };
}
