/*
 * Shows the connection description files from a fixed folder in a one-column grid, strikes out
 * those whose data source cannot be found, and lets the user pick one. Each click reads the chosen
 * file's lines into the public properties: type, decrypted password and connection string, path,
 * and the SQL Server fields. On accept those properties are copied to the Configuracion singleton.
 * The sheet or table names for the type are then read into listHojas_Tables from ClosedXML, OLE DB
 * or SqlClient, and SalirYGuardar reports whether that step succeeded. The constructor fills the
 * grid and then simulates a click on the first row, so the properties start filled from that file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using ClosedXML.Excel;
using System.Reflection;
using System.Linq;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources
{
    /// <summary>
    /// Dialog for choosing a saved connection from C:/BRIRITOR/CONNECTIONS. After it closes,
    /// SalirYGuardar tells whether the selection was loaded, and listHojas_Tables holds its sheet
    /// or table names.
    /// </summary>
    public class frmSeleccionarConexionExistente : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controller used here only to translate texts and to decrypt the encrypted lines of
        /// connection files.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Indica si se sale del formulario guardando
        /// </summary>
        public bool SalirYGuardar;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView dgConnections;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Connection;

        /// <summary>
        /// Full paths of every file in the folder, in Directory.GetFiles order.
        /// dgConnections_CellClick maps a clicked row back to one entry by its file name without
        /// extension. It stays null when the folder does not exist.
        /// </summary>
        public string[] pArchivoDeConexiones { get; set; }

        /// <summary>
        /// Full path of the file last matched by a click. For mdf_conn, picAccept_Click takes the
        /// database name from it.
        /// </summary>
        public string pConexionSeleccionada { get; set; }

        /// <summary>
        /// First line of the connection file read most recently, compared in lower case.
        /// ExisteLaBBDD also overwrites it while the grid is filled, so right after
        /// ComprobarConexiones it holds the last scanned file's type until a click reads the
        /// selected one.
        /// </summary>
        public string tipoConexion { get; set; }

        /// <summary>
        /// Sheet or table names for the selected connection, with dots turned into underscores.
        /// Matching clicks and cargarTablas clear it; cargarHojas and cargarTablasSQL only append.
        /// </summary>
        public List<string> listHojas_Tables = new List<string>();

        public DataSet pDatasetExternalDatasource = new DataSet();

        public string pPass { get; set; }

        public string pUserId { get; set; }

        public string pIP { get; set; }

        public string pService { get; set; }

        public string pNombreBBDD { get; set; }

        /// <summary>
        /// True when CargarDatosConexion found the clicked file on disk, whatever its type line
        /// says.
        /// </summary>
        public bool existeElFichero { get; set; }

        /// <summary>
        /// Decrypted connection string, from the third line of a file, or from the second line for
        /// mdf_conn. It is the string used to open OLE DB and SQL Server connections.
        /// </summary>
        public string pConexion { get; set; }

        public string pHoja { get; set; }

        public string pRutaBBDD { get; set; }

        /// <summary>
        /// Replaced with a new empty DataSet by CargarDatosConexion, cargarHojas and
        /// cargarArchivoCSV. Only cargarArchivoCSV adds a table to it.
        /// </summary>
        DataSet ds = new DataSet();

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// InitializeComponent must run first, because ComprobarConexiones reads Columns[0] and
        /// fills pArchivoDeConexiones before the synthetic click on row 0 uses it. With no rows, or
        /// with no folder, the click's guard skips all work, since Rows.Count is 0.
        /// </summary>
        public frmSeleccionarConexionExistente(ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;

            ConfigurarIdiomas();
            ComprobarConexiones();
            // Cell at column 0, row 0, so the first listed connection is loaded before the form is
            // shown.
            DataGridViewCellEventArgs cevent = new DataGridViewCellEventArgs(0, 0);
            dgConnections_CellClick(dgConnections, cevent);
        }

        /// <summary>
        /// Recoge todos los ficheros de la ruta "C:/BRIRITOR/CONNECTIONS/"
        /// </summary>
        private void ComprobarConexiones()
        {
            // When the folder is missing, the grid keeps its designer state and
            // pArchivoDeConexiones stays null.
            if (Directory.Exists("C:/BRIRITOR/CONNECTIONS"))
            {
                dgConnections.Rows.Clear();
                dgConnections.DefaultCellStyle.Font = new Font("Arial", 12);
                dgConnections.DefaultCellStyle.ForeColor = Color.FromArgb(58, 58, 58);
                dgConnections.DefaultCellStyle.BackColor = Color.White;
                dgConnections.DefaultCellStyle.SelectionForeColor = Color.White;
                dgConnections.DefaultCellStyle.SelectionBackColor = Color.FromArgb(58, 58, 58);

                // The header of the single column gets a grey background with dark Arial 12 text,
                // based on a copy of the column's own cell style.
                DataGridViewCellStyle Style = new DataGridViewCellStyle(this.dgConnections.Columns[0].DefaultCellStyle);
                this.dgConnections.Columns[0].HeaderCell.Style = Style;
                Style.Font = new Font("Arial", 12);
                Style.ForeColor = Color.FromArgb(58, 58, 58);
                Style.BackColor = Color.FromArgb(216, 216, 216);

                // Every file is taken, whatever its extension; the row shows the name without
                // extension.
                string[] ArchivosDeConexiones = Directory.GetFiles("C:/BRIRITOR/CONNECTIONS/");//Busca todos los ficheros que hay en esa carpeta
                pArchivoDeConexiones = ArchivosDeConexiones;
                for (int x = 0; x < ArchivosDeConexiones.Length; x++)
                {
                    DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                    cell.Value = System.IO.Path.GetFileNameWithoutExtension(ArchivosDeConexiones[x].ToString());
                    // A file whose name without extension is "mdf" (for example "mdf.txt") is
                    // listed as available without being read. Every other file goes through
                    // ExisteLaBBDD.
                    if (cell.Value.ToString().ToLower().Equals("mdf"))
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        row.Cells.Add(cell);
                        // Row.Tag is "on" for available connections and "off" for missing ones.
                        row.Tag = "on";
                        dgConnections.Rows.Add(row);
                    }
                    else
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        if (ExisteLaBBDD(ArchivosDeConexiones[x]) == true)
                        {
                            row.Cells.Add(cell);
                            row.Tag = "on";
                            dgConnections.Rows.Add(row);
                        }
                        else
                        {
                            // Missing connections are still added and can be clicked, but they are
                            // drawn struck out. The row just added is the last one, so Rows.Count
                            // - 1 addresses it.
                            row.Cells.Add(cell);
                            dgConnections.Rows.Add(row);
                            row.Tag = "off";
                            dgConnections.Rows[dgConnections.Rows.Count - 1].DefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Strikeout);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Comprueba si existe la BBDD de un fichero
        /// </summary>
        /// <param name="ruta">Recibe la ruta del fichero</param>
        private bool ExisteLaBBDD(string ruta)
        {
            bool existe = false;
            if (System.IO.File.Exists(ruta))
            {
                using (StreamReader sr = new StreamReader(ruta))
                {
                // This also replaces the form's tipoConexion field, so scanning several files
                // leaves it at the last file's type.
                tipoConexion = sr.ReadLine();

                // ReadLine returns null on an empty file; the null becomes "" and matches no case.
                // Matching ignores case, so "EXCEL" and "excel" behave the same.
                switch ((tipoConexion ?? string.Empty).ToLower())
                {
                    case "excel":
                        {
                            sr.ReadLine();
                            sr.ReadLine();
                            // If the file has fewer than four lines, ruta_excel is null, and
                            // File.Exists returns false for null, so the row is struck out.
                            string ruta_excel = sr.ReadLine();
                            sr.Close();
                            if (System.IO.File.Exists(ruta_excel))
                            {
                                existe = true;
                            }
                            else
                            {
                                existe = false;
                            }
                            break;
                        }
                    case "acces":
                        {
                            sr.ReadLine(); sr.ReadLine();
                            string ruta_acces = sr.ReadLine();
                            sr.Close();
                            if (System.IO.File.Exists(ruta_acces))
                            {
                                existe = true;
                            }
                            else
                            {
                                existe = false;
                            }
                            break;
                        }
                    case "csv":
                        {
                            sr.ReadLine(); sr.ReadLine();
                            string ruta_csv = sr.ReadLine();
                            sr.Close();
                            if (File.Exists(ruta_csv))
                            {
                                existe = true;
                            }
                            else
                            {
                                existe = false;
                            }
                            break;
                        }
                    case "mdf":
                        {
                            existe = true;
                            sr.Close();
                            break;
                        }
                    case "mdf_conn":
                        {
                            sr.Close();
                            existe = true;
                            break;
                        }
                }
                }
            }

            return existe;
        }
        /// <summary>
        /// Traduce los textos del formulario
        /// </summary>
        private void ConfigurarIdiomas()
        {
            // The same translation key sets both the window caption and the title label, replacing
            // the designer's text.
            this.Text = ctrl.Traductor("Frm_Load_BBDD_Database_Connections");
            this.lblTitle.Text = ctrl.Traductor("Frm_Load_BBDD_Database_Connections");
        }

        /// <summary>
        /// Guarda todas las propiedades para cargar la BBDD desde un fichero
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAccept_Click(object sender, EventArgs e)
        {
            // All the values are written to the shared configuration before any loading, so they
            // stay there even when the load below fails and SalirYGuardar ends false.
            Configuracion.getConfig().pArchivosDeConexiones = this.pArchivoDeConexiones;
            Configuracion.getConfig().pConexionSeleccionada = this.pConexionSeleccionada;
            Configuracion.getConfig().pTipoConexion = this.tipoConexion;
            Configuracion.getConfig().pPass = this.pPass;
            Configuracion.getConfig().pUser = this.pUserId;
            Configuracion.getConfig().pIp = this.pIP;
            Configuracion.getConfig().pService = this.pService;
            Configuracion.getConfig().pNomBBDD = this.pNombreBBDD;
            Configuracion.getConfig().pHoja = this.pHoja;
            Configuracion.getConfig().pRutaBBDD = this.pRutaBBDD;
            Configuracion.getConfig().pConexion = this.pConexion;

            // An unknown or empty type matches no case and falls through to SalirYGuardar = true
            // with no names loaded. csv also loads no names.
            switch ((tipoConexion ?? string.Empty).ToLower())
            {
                case "excel": if (cargarHojas(pRutaBBDD))//Cargar las hojas que hay en el excel
                    {
                        break;
                    }
                    else
                    {
                        SalirYGuardar = false; this.Close(); return;
                    }
                case "acces": if (cargarTablas(pRutaBBDD))//Cargar las tablas que hay en el acces
                    {
                        break;
                    }
                    else
                    {
                        SalirYGuardar = false; this.Close(); return;
                    }
                case "csv": pHoja = string.Empty; break;
                // pConexion is opened as a SQL Server connection string, and the names come from
                // its Tables schema.
                case "mdf":
                    if (cargarTablasSQL(pConexion, pNombreBBDD))
                    {
                        break;
                    }
                    else
                    {
                        SalirYGuardar = false; this.Close(); return;
                    }
                case "mdf_conn":
                    // For mdf_conn the database name comes from the connection file name, e.g.
                    // "C:/BRIRITOR/CONNECTIONS/Ventas.txt" gives "Ventas". This runs after the
                    // configuration was written, so Configuracion keeps the earlier pNombreBBDD.
                    if (pConexionSeleccionada != null && pConexionSeleccionada != string.Empty)
                    {
                        pNombreBBDD = Path.GetFileNameWithoutExtension(pConexionSeleccionada);
                    }
                    if (cargarTablasSQL(pConexion, pNombreBBDD))
                    {
                        break;
                    }
                    else
                    {
                        SalirYGuardar = false; this.Close(); return;
                    }

            }
            // Reached only when the case for the type ended with break, or when no case matched.
            SalirYGuardar = true;
            Close();
        }

        /// <summary>
        /// Cierra el formulario y retorna el metodo SalirYGuardar en falso
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picCancel_Click(object sender, EventArgs e)
        {
            // Escape reaches this through the KeyDown handler, which passes null sender and
            // arguments.
            SalirYGuardar = false;
            Close();
        }

        /// <summary>
        /// Guarda en el List de la BBDD todas las Tablas de un fichero Access
        /// </summary>
        /// <param name="filename">Recibe la ruta de la BBDD Acces</param>
        /// <returns>True si funciona</returns>
        public bool cargarTablas(string filename)
        {
            // Opens an OLE DB connection with the decrypted string pConexion. A failure at Open
            // shows the raw exception text under the title "ERROR". Any later failure, including
            // an invalid connection string in the constructor, reaches the outer catch and shows
            // the translated read-error message. Both return false.
            try
            {

                // Cleared first so that names from an earlier attempt do not pile up.
                listHojas_Tables.Clear();
                using (OleDbConnection con = new OleDbConnection(pConexion))
                {
                try
                {
                    con.Open();
                }

                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    frmMensajeUnicoOk mess = new frmMensajeUnicoOk("ERROR", ex.Message, 1, true, false, "", 0, "");
                    mess.ShowDialog();
                    return false;
                }



                // The OLE DB Tables schema takes four restrictions: catalog, schema, table name
                // and table type. Only the fourth is set here, so the schema filters by type
                // alone. Column 2 of each result row is the table name.
                string[] restrictions = new string[4];
                restrictions[3] = "Table";
                DataTable dt;

                dt = con.GetSchema("Tables", restrictions);
                foreach (DataRow row in dt.Rows)
                {
                    try
                    {
                        // Example: "dbo.Clientes" becomes "dbo_Clientes". The name is written back
                        // into the schema row before it is added. A row that throws is logged and
                        // skipped, and the loop goes on.
                        row[2] = row[2].ToString().Replace(".", "_");//Para que puedas cargar tablas que son de un sistema. Ejem.> systables ---> systables_
                        listHojas_Tables.Add(row[2].ToString());
                    }
                    catch (Exception ex)
                    {
                        Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    }
                }
                return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk mess = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Load_BBDD_Load_Error_Read_File") + "\n" + ex.Message, 1, true, false, "", 0, "");
                mess.ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Guarda todas las hojas de un excel en el List de BBDD
        /// </summary>
        /// <param name="filename">Recibe la ruta de el excel</param>
        /// <returns>Retorna true cuando es exit</returns>
        public bool cargarHojas(string filename)
        {
            try
            {

                // ClosedXML opens the workbook. A locked or missing file raises IOException and is
                // reported with its path; any other failure gets the generic read-error message.
                using (var wb = new XLWorkbook(filename))
                {
                    this.ds = new DataSet();
                    List<String> lNames = new List<string>();
                    foreach (IXLWorksheet iWorksheet in wb.Worksheets)
                    {
                        lNames.Add(iWorksheet.Name);
                        // Example: a sheet named "Hoja.1" is listed as "Hoja_1". The list is not
                        // cleared here; after a click it starts empty.
                        String name = iWorksheet.Name.Replace(".", "_");//Para que puedas cargar tablas que son de un sistema. Ejem.> systables ---> systables_
                        listHojas_Tables.Add(name);
                    }
                }
                return true;
            }
            catch (IOException)
            {
                // The translated text is a format string whose {0} receives the workbook path. The
                // form closes itself here before returning false.
                String mens = string.Format(ctrl.Traductor("Frm_Load_BBDD_Load_Error_IO_File"), filename);
                frmMensajeUnicoOk mess = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), mens, 1, true, false, "", 0, "");
                mess.ShowDialog();
                this.Close();
                return false;
            }
            catch (Exception)
            {
                frmMensajeUnicoOk mess = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Load_BBDD_Load_Error_Read_File"), 1, true, false, "", 0, "");
                mess.ShowDialog();
                this.Close();
                return false;
            }
        }

        /// <summary>
        /// Guarda en el DataSet los datos de un fichero CSV
        /// </summary>
        /// <param name="rutaCSV">Recibe la ruta del CSV</param>
        private void cargarArchivoCSV(String rutaCSV)
        {
            this.ds = new DataSet();
            // The table is named after the file without extension: "datos.csv" gives "datos". The
            // first parsed line supplies the column names, and every later line becomes a row.
            DataTable tableCSV = new DataTable(Path.GetFileNameWithoutExtension(Path.GetFileName(rutaCSV)));
            try
            {
                this.ds = new DataSet();

                // An empty file makes parsedData[0] throw. A line with more fields than there are
                // columns makes Rows.Add throw. Either way the catch ends silently before the
                // table is added, so ds stays an empty DataSet.
                List<string[]> parsedData = parseCSV(rutaCSV);

                foreach (string cell in parsedData[0])
                {
                    tableCSV.Columns.Add(cell);
                }

                for (int i = 1; i < parsedData.Count; i++)
                {
                    string[] row = parsedData[i];
                    tableCSV.Rows.Add(row);
                }

                this.ds.Tables.Add(tableCSV);

            }
            catch
            {

            }

        }

        /// <summary>
        /// Parse el CSV 
        /// </summary>
        /// <param name="path">Recibe la ruta para pasarselo a el Parse del CSV</param>
        /// <returns>El parse del csv</returns>
        public List<string[]> parseCSV(string path)
        {
            // Every semicolon splits a field, with no quote handling: "a;b;;c" gives four fields,
            // "a", "b", "" and "c". Empty lines become one empty field. Encoding.Default is the
            // system's default code page.
            List<string[]> parsedData = new List<string[]>();

            using (StreamReader readFile = new StreamReader(path, System.Text.Encoding.Default))
            {
                string line;
                string[] row;

                while ((line = readFile.ReadLine()) != null)
                {
                    row = line.Split(';');
                    parsedData.Add(row);
                }
            }

            return parsedData;
        }

        /// <summary>
        /// Carga las tablas que hay dentro de la conexion del MDF
        /// </summary>
        /// <param name="conexion">Recibe la cadena de conexion</param>
        /// <param name="nomBBDD">Recibe el nombre de la BBDD</param>
        /// <returns>True si funciona</returns>
        private bool cargarTablasSQL(String conexion, string nomBBDD)
        {
            try
            {
                // Opens pConexion with SqlClient. In the Tables schema, column 2 is the table
                // name, and dots are turned into underscores as for Access.
                using (SqlConnection con = new SqlConnection(conexion))
                {
                    con.Open();
                    foreach (DataRow row in con.GetSchema("Tables").Rows)
                    {
                        String name = row[2].ToString().Replace(".", "_");
                        listHojas_Tables.Add(name);
                    }
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is SqlException)
            {
                // IOException and SqlException (for example from Open) are handled here. Other
                // exceptions propagate out of this method.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                // The message has an empty title; it shows the translated read error followed by
                // the exception text.
                frmMensajeUnicoOk mess = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Load_BBDD_Load_Error_Read_File") + "\n" + ex.Message, 1, true, false, "", 0, "");
                mess.ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Builds "Select * from " plus the quoted name; for example "Clientes" gives "Select *
        /// from [Clientes];". QuoteIdentifier doubles any closing bracket in the name. The rows
        /// fill a local DataSet table named after hoja.
        /// </summary>
        private void LoadSQL(String conexion, String hoja)
        {
            using (SqlConnection con = new SqlConnection(conexion))
            {
                con.Open();
                SqlDataAdapter da = new SqlDataAdapter("Select * from " + new SqlCommandBuilder().QuoteIdentifier(hoja) + ";", con);
                DataSet ds = new DataSet();
                da.Fill(ds, hoja);
            }
        }

        /// <summary>
        /// Runs on real clicks and on the constructor's synthetic one. Header clicks carry RowIndex
        /// -1 and are skipped. The grid is disabled while the file is read and re-enabled
        /// afterwards. If two files share a name but have different extensions, both match and the
        /// later one in the array leaves its values in the properties.
        /// </summary>
        private void dgConnections_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            dgConnections.Enabled = false;
            if (sender is DataGridView && dgConnections.Rows.Count > 0 && e.RowIndex > -1)
            {
                dgConnections.Rows[e.RowIndex].Selected = true;
                // This is the text shown in the row, which is the file name without extension set
                // in ComprobarConexiones.
                string s = dgConnections.Rows[e.RowIndex].Cells[0].Value.ToString();
                for (int i = 0; i < pArchivoDeConexiones.Length; i++)
                {
                    if (s.Equals(System.IO.Path.GetFileNameWithoutExtension(pArchivoDeConexiones[i])))

                    {
                        this.listHojas_Tables.Clear();
                        pConexionSeleccionada = pArchivoDeConexiones[i].ToString();
                        CargarDatosConexion(pArchivoDeConexiones[i]);
                    }
                }
            }
            dgConnections.Enabled = true;
        }

        /// <summary>
        /// Carga todas las propiedades de un fichero
        /// </summary>
        /// <param name="ruta">Recibe la ruta del fichero</param>
        private void CargarDatosConexion(string ruta)
        {
            // Line layouts by type. excel, acces and csv: type, encrypted password, encrypted
            // connection string, path. mdf adds encrypted user, IP, service and database name.
            // mdf_conn has the type and an encrypted connection string only. Properties that a
            // type's layout lacks keep the values of the previous selection. For example, pUserId
            // stays from an earlier mdf file when an excel file is chosen, and it is still copied
            // to Configuracion on accept.
            this.ds = new DataSet();
            if (System.IO.File.Exists(ruta))
            {
                using (StreamReader sr = new StreamReader(ruta))
                {
                tipoConexion = sr.ReadLine();
                switch ((tipoConexion ?? string.Empty).ToLower())
                {
                    case "excel":
                        {
                            pPass = ctrl.desEncriptarUnaPalabra(sr.ReadLine());
                            pConexion = ctrl.desEncriptarUnaPalabra(sr.ReadLine());
                            pRutaBBDD = sr.ReadLine();
                            sr.Close();
                            break;
                        }
                    case "acces":
                        {
                            pPass = ctrl.desEncriptarUnaPalabra(sr.ReadLine());
                            pConexion = ctrl.desEncriptarUnaPalabra(sr.ReadLine());
                            pRutaBBDD = sr.ReadLine();
                            sr.Close();
                            break;
                        }
                    case "csv":
                        {
                            pPass = ctrl.desEncriptarUnaPalabra(sr.ReadLine());
                            pConexion = ctrl.desEncriptarUnaPalabra(sr.ReadLine());
                            pRutaBBDD = sr.ReadLine();
                            sr.Close();
                            pHoja = string.Empty;
                            break;
                        }
                    case "mdf":
                        {
                            pPass = ctrl.desEncriptarUnaPalabra(sr.ReadLine());
                            pConexion = ctrl.desEncriptarUnaPalabra(sr.ReadLine());
                            pRutaBBDD = sr.ReadLine();
                            pUserId = ctrl.desEncriptarUnaPalabra(sr.ReadLine());
                            pIP = sr.ReadLine();
                            pService = sr.ReadLine();
                            pNombreBBDD = sr.ReadLine();
                            sr.Close();
                            break;
                        }
                    case "mdf_conn":
                        {
                            pConexion = ctrl.desEncriptarUnaPalabra(sr.ReadLine());
                            sr.Close();
                            break;
                        }
                }
                }
                // Set to true for any existing file, even one whose type matched no case and left
                // every property unchanged.
                existeElFichero = true;
            }
            else
            {
                existeElFichero = false;
            }
        }

        /// <summary>
        /// Cancel the FORM
        /// </summary>
        private void frmSeleccionarConexionExistente_KeyDown(object sender, KeyEventArgs e)
        {
            // Cancelar
            if (e.KeyCode == Keys.Escape) picCancel_Click(null, null);
        }

        /// <summary>
        /// Al mostrarse el formulario se selecciona la fila completa
        /// </summary>
        private void frmSeleccionarConexionExistente_Shown(object sender, EventArgs e)
        {
            // Full-row selection is switched on only once the form is shown, after the
            // constructor's synthetic click has already selected row 0.
            dgConnections.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Releases the designer components container when the form is disposed, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the title, separator line, grid and the two image buttons in the
        /// bottom panel. It wires the grid's CellClick and the buttons' Click handlers. It also
        /// sets KeyPreview, so that the form's KeyDown handler sees Escape before the focused
        /// control does.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeleccionarConexionExistente));
            this.pnlLine = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgConnections = new System.Windows.Forms.DataGridView();
            this.Connection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgConnections)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLine.Location = new System.Drawing.Point(16, 31);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(565, 1);
            this.pnlLine.TabIndex = 30;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(261, 19);
            this.lblTitle.TabIndex = 29;
            this.lblTitle.Text = "EDIT DATABASE CONNECTIONS";
            // 
            // dgConnections
            // 
            this.dgConnections.AllowUserToAddRows = false;
            this.dgConnections.AllowUserToDeleteRows = false;
            this.dgConnections.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 32, 91);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgConnections.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgConnections.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgConnections.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Connection});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(0, 32, 91);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgConnections.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgConnections.Location = new System.Drawing.Point(16, 39);
            this.dgConnections.Name = "dgConnections";
            this.dgConnections.Size = new System.Drawing.Size(565, 363);
            this.dgConnections.TabIndex = 28;
            this.dgConnections.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgConnections_CellClick);
            // 
            // Connection
            // 
            this.Connection.HeaderText = "Connection Name";
            this.Connection.Name = "Connection";
            this.Connection.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Connection.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Connection.Width = 520;
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 444);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(604, 51);
            this.pnlDown.TabIndex = 31;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picAccept.BackgroundImage")));
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(547, 3);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(497, 3);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // frmSeleccionarConexionExistente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(604, 495);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dgConnections);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmSeleccionarConexionExistente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmSeleccionarConexionExistente_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSeleccionarConexionExistente_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgConnections)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
