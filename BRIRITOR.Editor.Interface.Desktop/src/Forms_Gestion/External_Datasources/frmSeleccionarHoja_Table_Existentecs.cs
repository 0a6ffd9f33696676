/*
 * Lets the user choose one table or sheet from an external data source (Excel workbook, Access
 * through OleDb, SQL Server or a semicolon-separated CSV file), loads it into the public DataSet
 * dtsExternalVariables and previews it in a grid with a row count. Connection type, file path and
 * connection string come from the shared Configuracion singleton, which in turn receives the
 * chosen name in pHoja. The constructor either loads the CSV file at once or fills the combo,
 * whose first selection fires cmbHojas_SelectedIndexChanged; that handler dispatches to LoadExcel,
 * LoadAcces, LoadSQL or cargarArchivoCSV and rebinds the grid. Closing through accept sets
 * SalirYGuardar, while cancel or Escape leaves it false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources
{
    /// <summary>
    /// Modal picker; after it closes, callers read SalirYGuardar, falloEnCarga, pHoja and
    /// dtsExternalVariables.
    /// </summary>
    public class frmSeleccionarHoja_Table_Existentecs : System.Windows.Forms.Form
    {        
        /// <summary>
        /// Used here only for Traductor lookups of the captions and messages shown by this form.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Names shown in the combo, in the order given to the constructor.
        /// </summary>
        private List<string> list_Tables;
        /// <summary>
        /// True only after picAccept_Click; cancel and Escape both set it false.
        /// </summary>
        public bool SalirYGuardar;
        /// <summary>
        /// Written by ExisteLaBBDD with the first line of the descriptor file it reads.
        /// </summary>
        string tipoConexion = string.Empty;
        /// <summary>
        /// Captured once in the constructor; pTipoConexion, pRutaBBDD and pConexion are read from
        /// it, while pHoja is written through a fresh getConfig() call.
        /// </summary>
        private Configuracion conf;
        private List<string> listHojas_Tables;
        /// <summary>
        /// Set true when filling the combo, loading the CSV or loading a selected table throws;
        /// nothing in this form resets it to false.
        /// </summary>
        public bool falloEnCarga = false;
        DataSet ds = new DataSet();
        /// <summary>
        /// Replaced by a new DataSet on every load, so only the tables of the latest load stay
        /// available to the grid and to callers.
        /// </summary>
        public DataSet dtsExternalVariables = new DataSet();
        /// <summary>
        /// Last name taken from the combo; empty until a selection happens.
        /// </summary>
        public string pHoja = string.Empty;
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlLine;
        private System.Windows.Forms.Label lblSelectDatabaseTableTitle;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbHojas;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.DataGridView dgTables;
        private System.Windows.Forms.Label lblTotalRows;

        public frmSeleccionarHoja_Table_Existentecs(ctrlPrincipal ctrl, List<string> list_Tables_Hojas)
        {
            // Must run first: it creates the controls and wires SelectedIndexChanged, which
            // llenarComboHojas relies on to trigger the first load.
            InitializeComponent();
            this.ctrl = ctrl;
            conf = Configuracion.getConfig();
            this.list_Tables = list_Tables_Hojas;
            ConfigurarIdiomas();
            // For CSV the combo is hidden and the single table built from the file is bound
            // directly; Tables[0] exists even when loading fails, because the failure path in
            // cargarArchivoCSV adds an empty table.
            if (conf.pTipoConexion.ToString().ToLower().Equals("csv"))
            {
                cmbHojas.Visible = false;
                var item = cmbHojas.SelectedItem;
                cargarArchivoCSV(conf.pRutaBBDD);
                this.dgTables.DataSource = this.dtsExternalVariables;
                string newTable = this.dtsExternalVariables.Tables[0].TableName;
                this.dgTables.DataMember = newTable;
            }
            else
            {
                // Selecting index 0 inside llenarComboHojas raises SelectedIndexChanged, which
                // loads and shows the first table.
                llenarComboHojas();
            }            
        }


        /// <summary>
        /// Switches the grid to whole-row selection once the form is on screen; any exception from
        /// this is ignored.
        /// </summary>
        private void frmSeleccionarHoja_Table_Existentecs_Shown(object sender, EventArgs e)
        {
            try
            {
                dgTables.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            catch
            {

            }
        }

        private void ConfigurarIdiomas()
        {
            
            // All three captions come from translation keys, so the designer texts are only
            // placeholders.
            this.Text =this.Text= ctrl.Traductor("Frm_Main_Load_BBDD");
            lblSelectDatabaseTableTitle.Text = ctrl.Traductor("Frm_Load_BBDD_Table");
            lblTotalRows.Text = ctrl.Traductor("Frm_Load_BBDD_Number_Of_Rows");            
        }

        /// <summary>
        /// Adds every name to the combo and selects the first; with an empty list nothing is
        /// selected and the grid stays unbound, and an exception such as a null list only sets
        /// falloEnCarga.
        /// </summary>
        private void llenarComboHojas()
        {
            try
            {
                foreach (var hoja in list_Tables)
                {
                    this.cmbHojas.Items.Add(hoja);

                }
                if (cmbHojas.Items.Count > 0)
                {                   
                    cmbHojas.SelectedIndex = 0;
                }

            }
            catch
            {             
                this.falloEnCarga = true;                              
            }

            
        }

        /// <summary>
        /// Reads a descriptor file whose first line is the connection type; for excel, acces and
        /// csv the fourth line is a data file path that must exist, mdf counts as present without
        /// further checks, and any other type yields false.
        /// </summary>
        private bool ExisteLaBBDD(string ruta)
        {
            bool bExiste = false;
            if (File.Exists(ruta))
            {
                using (StreamReader sr = new StreamReader(ruta))
                {
                tipoConexion = sr.ReadLine();
                switch (tipoConexion.ToLower())
                {
                    case "excel":
                        sr.ReadLine(); sr.ReadLine(); string rutaBBDD = sr.ReadLine(); sr.Close();
                        if (File.Exists(rutaBBDD))
                        {
                            bExiste = true;
                        }
                        break;
                    case "acces":
                        sr.ReadLine(); sr.ReadLine(); string rutacc = sr.ReadLine(); sr.Close();
                        if (File.Exists(rutacc))
                        {
                            bExiste = true;
                        }
                        break;
                    case "csv":
                        sr.ReadLine(); sr.ReadLine(); string rutacsv = sr.ReadLine(); sr.Close();
                        if (File.Exists(rutacsv))
                        {
                            bExiste = true;
                        }
                        break;
                    case "mdf":
                        sr.Close();
                        bExiste = true;
                        break;
                    default:
                        break;
                }
                }
            }
            return bExiste;
        }

        private void cmbHojas_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Fast path: when the selected name is already a table in the current DataSet, as with
            // the other sheets after LoadExcel has read the whole workbook, the grid is only
            // rebound and nothing is reloaded.
            if (this.dtsExternalVariables != null && this.dtsExternalVariables.Tables.Contains(this.cmbHojas.SelectedItem.ToString()))
            {
                pHoja = this.cmbHojas.SelectedItem.ToString();
                Configuracion.getConfig().pHoja = pHoja;
                this.dgTables.DataSource = this.dtsExternalVariables;
                string newTable = pHoja;
                this.dgTables.DataMember = newTable;
            }
            else
            {
                try
                {   
                    if (cmbHojas.SelectedIndex > -1)
                    {


                        pHoja = this.cmbHojas.SelectedItem.ToString();
                        // pHoja reaches the configuration at selection time, before accept, so a
                        // later cancel does not undo it.
                        Configuracion.getConfig().pHoja = pHoja;
                        switch (conf.pTipoConexion.ToString().ToLower())
                        {
                            // LoadExcel fills one table per worksheet, so the selected sheet is
                            // bound by name right after the load.
                            case "excel": string hojaExcel = this.cmbHojas.SelectedItem.ToString();
                                LoadExcel(conf.pRutaBBDD, hojaExcel);
                                this.dgTables.DataSource = this.dtsExternalVariables;
                                string newTableExcel = hojaExcel;
                                this.dgTables.DataMember = hojaExcel;

                                break;

                            case "acces":
                                string hojaAccess = this.cmbHojas.SelectedItem.ToString();
                                // If the chosen table fails to load, the loop below tries every
                                // combo entry from index 0 and stops at the first success, showing
                                // a warning for each failure. Example: items A, B, C, C fails, A
                                // fails, B loads; setting SelectedIndex to 1 re-enters this
                                // handler, which takes the fast path and sets pHoja to B.
                                bool estaBien = LoadAcces(conf.pRutaBBDD, hojaAccess);
                                int i = 0;
                                if (!estaBien)
                                {
                                    frmMensajeUnicoOk frmPrimero = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_Title") + " [ " + hojaAccess + " ]", 3, false, false, "", 2000);
                                    frmPrimero.ShowDialog();
                                }
                                while (!estaBien && i < this.cmbHojas.Items.Count)
                                {
                                    hojaAccess = this.cmbHojas.Items[i].ToString();
                                    estaBien = LoadAcces(conf.pRutaBBDD, hojaAccess);

                                    if (!estaBien)
                                    {
                                        frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_Title") + " [ " + hojaAccess + " ]", 3, false, false, "", 1000);
                                        frm.ShowDialog();
                                    }
                                    else
                                    {

                                        cmbHojas.SelectedIndex = i;
                                    }
                                    i++;
                                }
                                this.dgTables.DataSource = this.dtsExternalVariables;
                                string newTableAccess = hojaAccess;
                                this.dgTables.DataMember = hojaAccess;

                                break;
                            // Both mdf and mdf_conn read from the connection string in pConexion,
                            // not from a file path.
                            case "mdf":
                                string hojaSql = this.cmbHojas.SelectedItem.ToString();
                                this.LoadSQL(conf.pConexion, hojaSql);

                                this.dgTables.DataSource = this.dtsExternalVariables;
                                string newTableSql = hojaSql;
                                this.dgTables.DataMember = hojaSql;
                                break;
                            case "mdf_conn":
                                string hojaSql_con = this.cmbHojas.SelectedItem.ToString();
                                this.LoadSQL(conf.pConexion, hojaSql_con);

                                this.dgTables.DataSource = this.dtsExternalVariables;
                                string newTableSql_conn = hojaSql_con;
                                this.dgTables.DataMember = hojaSql_con;
                                break;
                            case "csv":

                                string tableCsv = this.cmbHojas.SelectedItem.ToString();
                                // The whole file is read again; the combo text is used only as the
                                // DataMember name.
                                cargarArchivoCSV(conf.pRutaBBDD);
                                this.dgTables.DataSource = this.dtsExternalVariables;
                                string newTableCsv = tableCsv;
                                this.dgTables.DataMember = newTableCsv;
                                break;
                            default:
                                break;
                        }
                        // Clears the grid's default current cell so no row appears selected after
                        // a load.
                        this.dgTables.CurrentCell = null;
                    }
                }
                catch (Exception ex)
                {
                    // The log entry is the full type name, a dot, the method name, a newline and
                    // the exception text.
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    this.falloEnCarga = true;
                }
            }
            // The label changes only when the selected name is a table in the DataSet, e.g.
            // "<translated text> :120" for 120 rows; otherwise it keeps its previous text.
            if (this.dtsExternalVariables != null && this.cmbHojas.SelectedItem != null)
            {
                string vHoja = this.cmbHojas.SelectedItem.ToString();
                if (this.dtsExternalVariables.Tables.Contains(vHoja))
                {
                    this.lblTotalRows.Text = ctrl.Traductor("Frm_Load_BBDD_Number_Of_Rows") + " :" + this.dtsExternalVariables.Tables[vHoja].Rows.Count;
                }
            }
        }

        /// <summary>
        /// Opens the workbook with ClosedXML and rebuilds dtsExternalVariables with one DataTable
        /// per worksheet, named after the sheet with dots turned into underscores, so "Q1.2"
        /// becomes table "Q1_2".
        /// </summary>
        public void LoadExcel(string filename, string hoja)
        {
            var xlWorkbook = new ClosedXML.Excel.XLWorkbook(filename);

            #region CARGAMOS LOS DATOS DEL EXCEL LA DTSEXTERNVARIABLE

            dtsExternalVariables = new DataSet();

            foreach (var worksheet in xlWorkbook.Worksheets)
            {
                //ClosedXML no deja que si un nombre de hoja tiene "." continue funcionando

                DataTable dt2 = new DataTable(worksheet.Name.ToString().Replace(".", "_"));

                // RangeUsed is null for a sheet with no used cells; such a sheet still gets a
                // table, but with no columns and no rows.
                var firstRowUsed = worksheet.RangeUsed();

                if (firstRowUsed != null)
                {
                    
                    dt2 = CargarFilasEnLaTablaExcel(firstRowUsed, dt2);
                    dtsExternalVariables.Tables.Add(dt2);
                }
                else
                {
                    dtsExternalVariables.Tables.Add(dt2);
                }             
                
            }
            xlWorkbook.Dispose();
            #endregion

        }

        /// <summary>
        /// Connects with the OleDb connection string in Configuracion.pConexion; a failed open is
        /// logged, shown in an error dialog and returned as false, so the caller then shows its own
        /// warning as well.
        /// </summary>
        public bool LoadAcces(string filename, string hoja)
        {
            OleDbConnection cn = new OleDbConnection(Configuracion.getConfig().pConexion);
            try
            {
                cn.Open();
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk f = new frmMensajeUnicoOk("ERROR", ex.Message, 1, true);
                f.ShowDialog();
                
                return false;
            }

            // The table name goes through QuoteTableName before being placed in the query text.
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter("select * from " + QuoteTableName(hoja.ToString()) + ";", cn);
            OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder(dataAdapter);
            // AddWithKey makes Fill also bring the table's primary key into the DataTable schema.
            dataAdapter.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;
            // Llenar Dataset
            try
            {
                // The DataSet is replaced before Fill, so a failed fill leaves it empty rather
                // than holding the previous table.
                this.dtsExternalVariables = new DataSet();
                dataAdapter.Fill(dtsExternalVariables, hoja);
                cn.Close();
                return true;

            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                cn.Close();
                return false;
            }
        }

        /// <summary>
        /// Splits the name on dots and wraps each trimmed part in square brackets unless it is
        /// already bracketed, doubling any ']' inside; "dbo.My Table" gives "[dbo].[My Table]",
        /// "a]b" gives "[a]]b]", and null or empty is returned as is.
        /// </summary>
        private static string QuoteTableName(string hoja)
        {
            if (string.IsNullOrEmpty(hoja))
            {
                return hoja;
            }
            string[] partes = hoja.Split('.');
            for (int k = 0; k < partes.Length; k++)
            {
                string parte = partes[k].Trim();
                if (!(parte.StartsWith("[") && parte.EndsWith("]")))
                {
                    partes[k] = "[" + parte.Replace("]", "]]") + "]";
                }
            }
            return string.Join(".", partes);
        }

        //GESTIÓN CSV
        private void cargarArchivoCSV(string rutaCSV)
        {
            // The table takes the file name without extension, e.g. "ventas.csv" becomes "ventas";
            // the first line supplies column names and each later line one row.
            dtsExternalVariables = new DataSet();
            DataTable dt = new DataTable(Path.GetFileNameWithoutExtension(Path.GetFileName(rutaCSV)));

            try
            {
                dtsExternalVariables = new DataSet();
                // Any read or parse error is caught below, which leaves dtsExternalVariables
                // with one empty table, sets falloEnCarga and leaves the configuration untouched.
                List<string[]> newLines = parseCSV(rutaCSV);

                //Dividimos las columnas
                foreach (object obj in newLines[0])
                {
                    // A repeated header name makes Add throw, which ends up in the catch block
                    // below.
                    dt.Columns.Add((string)obj);
                }
                // Saltamos la primera fila porque son columnas
                for (int a = 1; a < newLines.Count; a++)
                {
                    // Creamos la fila
                    string[] dr = newLines[a];
                    // The string array is passed as the row values; a line with fewer fields
                    // leaves the remaining columns empty, while a line with more fields than there
                    // are columns throws.
                    dt.Rows.Add(dr);
                }

                dtsExternalVariables.Tables.Add(dt);

                // The configuration receives the table name and the DataSet only when the whole
                // file loaded.
                Configuracion.getConfig().pHoja = this.dtsExternalVariables.Tables[0].TableName;
                Configuracion.getConfig().pDs = dtsExternalVariables;
            }
            catch
            {
                dtsExternalVariables = new DataSet();
                dtsExternalVariables.Tables.Add(new DataTable(dt.TableName));
                this.falloEnCarga = true;
            }
        }
        /// <summary>
        /// Splits each line on ';' with no quote handling, so "a;b;;c" gives four fields, one of
        /// them empty; lines are read with the system default encoding.
        /// </summary>
        public List<string[]> parseCSV(string path)
        {
            List<string[]> parsedData = new List<string[]>();
            using (StreamReader readFile = new StreamReader(path, System.Text.Encoding.Default))
            {
                string line;
                while ((line = readFile.ReadLine()) != null)
                {
                    string[] row = line.Split(';');
                    parsedData.Add(row);
                }
            }
            return parsedData;
        }
        //FIN GESTIÓN CSV

        //GESTION SQL
        private void cargarTablasSQL(string conexion, string nomBBDD)
        {
            try
            {
                // Opens the SQL Server connection and reads the Tables schema collection; any
                // failure to open or read shows the translated read-error message.
                using (SqlConnection cnSql = new SqlConnection(conexion))
                {
                    cnSql.Open();

                    DataTable listaTablas = cnSql.GetSchema("Tables");
                }
            }
            catch
            {
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk("", ctrl.Traductor("Frm_Load_BBDD_Load_Error_Read_File"), 1, true);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Has no try block, so connection and query errors propagate to
        /// cmbHojas_SelectedIndexChanged, which logs them and sets falloEnCarga.
        /// </summary>
        private void LoadSQL(string conexion, string hoja)
        {
            using (SqlConnection cnSql = new SqlConnection(conexion))
            {
                cnSql.Open();


                // Llenar adaptador dataset param1: query o procedimiento param2: conexión
                SqlDataAdapter dataAdapter = new SqlDataAdapter("Select * from " + QuoteTableName(hoja) + ";", cnSql);

                // The table is filled under the unquoted name, so it matches the DataMember the
                // caller sets afterwards.
                this.dtsExternalVariables = new System.Data.DataSet();
                // Llenar BBDD
                dataAdapter.Fill(this.dtsExternalVariables, hoja);
            }
        }



        //CARGAR EXCEL
        private DataTable CargarFilasEnLaTablaExcel(ClosedXML.Excel.IXLRange rango, DataTable dt)
        {
            
            // Row and column indices are 1-based within the used range, while dr[col - 1] is
            // 0-based; the first range row only names the columns, so a 5-row range yields 4
            // DataRows.
            for (int fila = 1; fila <= rango.RowCount(); fila++)
            {
                DataRow dr = dt.NewRow();
                for (int col = 1; col <= rango.ColumnCount(); col++)
                {
                    if (fila == 1)
                    {
                        try
                        {
                            var aux = rango.Cell(fila, col);
                            // A header cell that cannot be read, or whose text repeats an earlier
                            // column name, lands in the catch block.
                            dt.Columns.Add(Convert.ToString(aux.Value));
                        }
                        catch
                        {
                            //EN ALGUNAS CELDAS QUE HE DETECTADO (LAS PEQUEÐAS) DA ERROR, CON LO CUAL AÑADIMOS ? HASTA QUE SE PONGA BIEN A BASE DE OTENER UN ERROR
                            bool tieneEntradaCaracaterRepetido = true;
                            // Picks the first unused name in the series "????", "?????", "??????",
                            // so each failed header still gets a distinct column.
                            string carcaterAux = "????";
                            do
                            {
                                if (dt.Columns.Contains(carcaterAux))
                                {
                                    carcaterAux += "?";
                                }
                                else
                                {
                                    tieneEntradaCaracaterRepetido = false;
                                }


                            } while (tieneEntradaCaracaterRepetido);                            
                            dt.Columns.Add(Convert.ToString(carcaterAux));
                        }                        
                    }
                    else
                    {
                        try
                        {
                            var aux = rango.Cell(fila, col);

                            // The cell value is stored as its string form, so every column holds
                            // text whatever the cell's type.
                            dr[col - 1] = aux.Value.ToString();
                        }
                        catch
                        {
                            //EN ALGUNAS CELDAS QUE HE DETECTADO (LAS PEQUEÐAS) DA ERROR, CON LO CUAL AÑADIMOS ? HASTA QUE SE PONGA BIEN A BASE DE OTENER UN ERROR                         
                            
                            dr[col - 1] = "??????????";

                        }
                        
                    }
                }
                // The row built while reading headers is discarded; only data rows are added.
                if (fila > 1)
                {
                    dt.Rows.Add(dr);
                }

            }            
            return dt;
        }





        #region FRM Eventos

        private void picAccept_Click(object sender, EventArgs e)
        {
            // Writes pHoja to the configuration again before closing; it stays empty if nothing
            // was ever selected.
            SalirYGuardar = true;
            Configuracion.getConfig().pHoja = this.pHoja;
            Close();
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            // Only the result flag changes; pHoja already written during selection stays in the
            // configuration.
            SalirYGuardar = false;
            Close();
        }

        private void frmSeleccionarHoja_Table_Existentecs_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form sees Escape even while the
            // grid or the combo has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.picCancel_Click(null, null);
            }
        }
        #endregion       

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the combo, accept, cancel, Shown and KeyDown handlers; the
        /// constructor calls it before touching any control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeleccionarHoja_Table_Existentecs));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.lblSelectDatabaseTableTitle = new System.Windows.Forms.Label();
            this.cmbHojas = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.dgTables = new System.Windows.Forms.DataGridView();
            this.lblTotalRows = new System.Windows.Forms.Label();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTables)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLine.Location = new System.Drawing.Point(16, 27);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(763, 1);
            this.pnlLine.TabIndex = 32;
            // 
            // lblSelectDatabaseTableTitle
            // 
            this.lblSelectDatabaseTableTitle.AutoSize = true;
            this.lblSelectDatabaseTableTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectDatabaseTableTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblSelectDatabaseTableTitle.Location = new System.Drawing.Point(12, 9);
            this.lblSelectDatabaseTableTitle.Name = "lblSelectDatabaseTableTitle";
            this.lblSelectDatabaseTableTitle.Size = new System.Drawing.Size(222, 19);
            this.lblSelectDatabaseTableTitle.TabIndex = 31;
            this.lblSelectDatabaseTableTitle.Text = "SELECT DATABASE TABLE";
            // 
            // cmbHojas
            // 
            this.cmbHojas.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbHojas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHojas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbHojas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbHojas.FormattingEnabled = true;
            this.cmbHojas.Location = new System.Drawing.Point(16, 38);
            this.cmbHojas.Name = "cmbHojas";
            this.cmbHojas.Size = new System.Drawing.Size(195, 27);
            this.cmbHojas.TabIndex = 33;
            this.cmbHojas.SelectedIndexChanged += new System.EventHandler(this.cmbHojas_SelectedIndexChanged);
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 460);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(794, 51);
            this.pnlDown.TabIndex = 34;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picAccept.BackgroundImage")));
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(734, 4);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(684, 4);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // dgTables
            // 
            this.dgTables.AllowUserToAddRows = false;
            this.dgTables.AllowUserToDeleteRows = false;
            this.dgTables.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgTables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTables.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgTables.Location = new System.Drawing.Point(16, 70);
            this.dgTables.Name = "dgTables";
            this.dgTables.Size = new System.Drawing.Size(763, 359);
            this.dgTables.TabIndex = 35;
            // 
            // lblTotalRows
            // 
            this.lblTotalRows.AutoSize = true;
            this.lblTotalRows.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalRows.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTotalRows.Location = new System.Drawing.Point(14, 437);
            this.lblTotalRows.Name = "lblTotalRows";
            this.lblTotalRows.Size = new System.Drawing.Size(100, 18);
            this.lblTotalRows.TabIndex = 36;
            this.lblTotalRows.Text = "Rows :65535";
            // 
            // frmSeleccionarHoja_Table_Existentecs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(794, 511);
            this.Controls.Add(this.lblTotalRows);
            this.Controls.Add(this.dgTables);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.cmbHojas);
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.lblSelectDatabaseTableTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSeleccionarHoja_Table_Existentecs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmSeleccionarHoja_Table_Existentecs_Shown);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSeleccionarHoja_Table_Existentecs_KeyDown);
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTables)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
