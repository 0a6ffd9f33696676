/*
 * Manages external data sources for the editor: a three-step wizard records a new connection as a
 * text file under C:/BRIRITOR/CONNECTIONS, and choosing a saved connection loads its sheet, table
 * or CSV file into dtsExternalVariables. CrearConexionNueva, CargarSQL and
 * CargarSQLConnectionString each build a connection string and hand it to CrearFicheroConexion,
 * which encrypts parts of it, picks a free file name and writes one value per line. After a load,
 * the canvas stores the chosen connection, sheet and row in its dataBaseConnection fields. The
 * record navigator then reads the matching table to fill the text and barcode objects for one row.
 * The navigator also turns its arrow labels on or off through their Tag and colour.
 */
using BRIRITOR.Editor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using ClosedXML.Excel;
using System.Data;
using System.Drawing;
using log4net;
using System.Reflection;
using System.Xml.Linq;
using log4net.Config;
using System.Data.OleDb;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using GenericCanvas;

namespace BRIRITOR.Editor.Interface.Desktop
{
    partial class FormMain
    {

        #region Data Sources (Connections) históricamente tmb denominadas Data Base Connections

        /// <summary>
        /// Muestra el globo de entrada del número de registro y se posiciona en el registro indicado de la conexión a la BBDD externa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblImagenConnectionDataBase_Click(object sender, EventArgs e)
        {
            // Every method here logs an INI line on entry and a FIN line on exit, naming the class
            // and method found through reflection.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            //mostramos el ballon de entrada
            int linea = Convert.ToInt32(lblNumberRegisterConnectionDataBase.Text);
            // The balloon opens on the record shown in the label, which holds a 1-based number;
            // Convert.ToInt32 throws if the label text is not a number.
            Forms_Messages.frmBallonEntradaTextoDataBaseConnections idBallon = new Forms_Messages.frmBallonEntradaTextoDataBaseConnections(ctrl, linea);
            // Places the balloon 55 pixels right of the central panel's left edge and 55 pixels
            // below its bottom, worked out from the panel's Location and Height.
            idBallon.Location = new Point(this.panCentralArea.Location.X + 55, this.panCentralArea.Location.Y + this.panCentralArea.Height + 55);
            idBallon.ShowDialog();

            // SaliryGuardar is only true when the user confirmed a number in the balloon, so
            // cancelling leaves the canvas and the navigator as they were.
            if (idBallon.SaliryGuardar)
            {
                // The balloon returns a 1-based record number and the table rows are 0-based, so
                // entering 5 selects row index 4.
                int row = idBallon.linea - 1;//secreen navegacion (funcionalidad linea)
                // A progress window stays open while the objects are filled; it is closed after
                // all branches below, whether or not a row was applied.
                clsLongProcess lp = new clsLongProcess(ctrl, "", "");
                // Starts as an empty table, so if no loaded table has the selected sheet's name,
                // Rows.Count is 0 and nothing is changed.
                DataTable dt = new DataTable();
                if (dtsExternalVariables.Tables.Count > 0)
                {
                    for (int i = 0; i < dtsExternalVariables.Tables.Count; i++)
                    {
                        // Finds the table whose name matches the sheet stored on the canvas when
                        // the connection was selected; the first match wins.
                        if (dtsExternalVariables.Tables[i].TableName.Equals(canvas.dataBaseConnectionHojaSeleccionada))
                        {
                            dt = dtsExternalVariables.Tables[i];
                            break;
                        }
                    }
                    if (dt.Rows.Count > 0)
                    {
                        // With 10 rows this is 9, the index of the last row.
                        int numeroDeFilasExcel = dt.Rows.Count - 1;//se resta porque el excel comienza en 0
                        // Accepts the row only when it exists: with 10 rows, entering 10 gives row
                        // 9 and passes (10 > 9), while entering 11 gives row 10 and fails, which
                        // leaves the navigator unchanged.
                        if ((numeroDeFilasExcel + 1) > row)
                        {

                            int fail = row;
                            // Each canvas object of the five linkable kinds gets llenarCampo with
                            // the row index; literal texts and barcode formulas pass their Name,
                            // while variable, counter and date-time texts pass their
                            // NombreVariable.
                            List<BaseObject> list = ctrl.getColeccionDeObjetos().getObjectCollection();
                            for (int i = 0; i < list.Count; i++)
                            {
                                BaseObject objeto = list[i];
                                if (objeto is TextLiteralAplink) { llenarCampo(objeto, fail, objeto.Name); }
                                if (objeto is TextVariableAplink) { llenarCampo(objeto, fail, ((TextVariableAplink)objeto).NombreVariable); }
                                if (objeto is TextCounterAplink) { llenarCampo(objeto, fail, ((TextCounterAplink)objeto).NombreVariable); }
                                if (objeto is TextDateTimeAplink) { llenarCampo(objeto, fail, ((TextDateTimeAplink)objeto).NombreVariable); }
                                if (objeto is BarcodeFormulaAplink) { llenarCampo(objeto, fail, ((BarcodeFormulaAplink)objeto).Name); }
                            }
                            // The label shows the 1-based number and the canvas keeps the 0-based
                            // index, so both stay in step for the arrow handlers and later
                            // reloads.
                            lblNumberRegisterConnectionDataBase.Text = (fail + 1).ToString();
                            canvas.dataBaseConnectionFilaSeleccionada = fail;
                            // On the last record the arrows that move right are switched off (Tag
                            // "off", dark grey) and the arrows that move left are switched on (Tag
                            // "on", light grey 216,216,216).
                            if ((numeroDeFilasExcel + 1) == Convert.ToInt32(lblNumberRegisterConnectionDataBase.Text))
                            {
                                lblFlechaTodoDerechaConnectionDataBase.Tag = "off"; lblFlechaUnoALaDerechaConnectionDataBase.Tag = "off";
                                lblFlechaTodoDerechaConnectionDataBase.BackColor = Color.DarkGray; lblFlechaUnoALaDerechaConnectionDataBase.BackColor = Color.DarkGray;
                                Color gris = Color.FromArgb(216, 216, 216);
                                lblFlechaTodoIzquierdaConnectionDataBase.Tag = "on"; lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "on";
                                lblFlechaTodoIzquierdaConnectionDataBase.BackColor = gris; lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = gris;
                            }
                            else if ((fail + 1) == 1)
                            {
                                // On the first record the reverse holds: the arrows that move
                                // right are on and the arrows that move left are off.
                                Color gris = Color.FromArgb(216, 216, 216);
                                lblFlechaTodoDerechaConnectionDataBase.Tag = "on"; lblFlechaUnoALaDerechaConnectionDataBase.Tag = "on";
                                lblFlechaTodoDerechaConnectionDataBase.BackColor = gris; lblFlechaUnoALaDerechaConnectionDataBase.BackColor = gris;
                                lblFlechaTodoIzquierdaConnectionDataBase.Tag = "off"; lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "off";
                                lblFlechaTodoIzquierdaConnectionDataBase.BackColor = Color.DarkGray; lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = Color.DarkGray;
                            }
                            else
                            {
                                // A middle record: the arrows both ways are on, as the one-step
                                // arrows leave them.
                                lblNumberRegisterConnectionDataBase.ForeColor = Color.FromArgb(58, 58, 58);
                                Color gris = Color.FromArgb(216, 216, 216);
                                lblFlechaTodoDerechaConnectionDataBase.Tag = "on"; lblFlechaUnoALaDerechaConnectionDataBase.Tag = "on";
                                lblFlechaTodoDerechaConnectionDataBase.BackColor = gris; lblFlechaUnoALaDerechaConnectionDataBase.BackColor = gris;
                                lblFlechaTodoIzquierdaConnectionDataBase.Tag = "on"; lblFlechaUnoALaIzquierdaConnectionDataBase.Tag = "on";
                                lblFlechaTodoIzquierdaConnectionDataBase.BackColor = gris; lblFlechaUnoALaIzquierdaConnectionDataBase.BackColor = gris;
                            }
                        }
                    }
                }

                // Closes the progress window opened above; it runs even when the table search or
                // the range check found nothing.
                lp.Close();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        private void llenarArbolDataSource()
        {
        }

        /// <summary>
        /// Crear nueva conexion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void createNewConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Step 1 of 3 of the wizard asks for the kind of data source; the title gets its
            // translated text plus "1/3".
            Forms_Gestion.External_Datasources.frmSeleccionarTipoDeBaeDeDatos frm = new Forms_Gestion.External_Datasources.frmSeleccionarTipoDeBaeDeDatos(ctrl, ctrl.Traductor("Frm_Load_BBDD_Add_New_connection") + " 1/3");

            frm.ShowInTaskbar = false;
            frm.ShowDialog();

            // Cancelling at any step of the wizard ends the method without writing a connection
            // file.
            if (frm.SaliryGuardar)
            {
                // "mdf" in any letter case selects the SQL Server route; every other driver goes
                // to the file-based route below.
                if (frm.pSeleccionDriver.ToLower().Equals("mdf"))
                {
                    // ENTRA SI SE HA SELECCIONADO SQL como Driver // //
                    Forms_Gestion.External_Datasources.frmSeleccionarArchivoBddSQL frm2 = new Forms_Gestion.External_Datasources.frmSeleccionarArchivoBddSQL(ctrl, ctrl.Traductor("Frm_Load_BBDD_Add_New_connection") + " 2/3", true, "");
                    frm2.ShowInTaskbar = false;
                    frm2.ShowDialog();
                    if (frm2.SalirYGuardar)
                    {// se ha seleccionado un existente
                        // The SQL form offers two routes: separate fields (user, server address,
                        // service, database, password), or a full connection string typed by the
                        // user.
                        if (!frm2.pUtilizarConectionString)
                        {//No utilizar connecting string
                            string userId = frm2.pNomId;
                            string Ip = frm2.pIP;
                            string Service = frm2.pService;
                            string nombreBBDD = frm2.pBBDDName;
                            string password = frm2.pPassword;
                            // Step 3 of 3 asks for the name under which the connection file is
                            // saved.
                            Forms_Gestion.External_Datasources.frmSeleccionarNombreDeConexion ncFrm = new Forms_Gestion.External_Datasources.frmSeleccionarNombreDeConexion(ctrl, ctrl.Traductor("Frm_Load_BBDD_Add_New_connection") + " 3/3", true, "");
                            ncFrm.ShowDialog();
                            if (ncFrm.SalirYGuardar)
                            {
                                string nombreBBDDEnData = ncFrm.pConectionName;
                                // CargarSQL builds the connection string from the fields and saves
                                // it together with the fields themselves.
                                CargarSQL(userId, password, Ip, Service, nombreBBDD, nombreBBDDEnData);
                                frmMensajeUnicoOk form = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Load_BBDD_Database_Connections"), ctrl.Traductor("Frm_Load_BBDD_Connection_Create"), 2, true);
                                form.ShowDialog();
                            }
                        }
                        else // Se ha optado por utilizar Connection String

                        {
                            // The connection-string route still asks for a name in step 3 before
                            // anything is saved.
                            Forms_Gestion.External_Datasources.frmSeleccionarNombreDeConexion ncFrm = new Forms_Gestion.External_Datasources.frmSeleccionarNombreDeConexion(ctrl, ctrl.Traductor("Frm_Load_BBDD_Add_New_connection") + " 3/3", true, "");
                            ncFrm.ShowDialog();
                            if (ncFrm.SalirYGuardar)
                            {
                                // The typed connection string is stored as given, under type
                                // "MDF_Conn".
                                CargarSQLConnectionString(frm2.pConnectionString, ncFrm.pConectionName);
                                frmMensajeUnicoOk form = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Load_BBDD_Database_Connections"), ctrl.Traductor("Frm_Load_BBDD_Connection_Create"), 2, true);
                                form.ShowDialog();
                            }
                        }

                    }
                }
                else
                {
                    // NO ES SQL, Por lo tanto MDB,XLS,XLSX,CSV
                    Forms_Gestion.External_Datasources.frmSeleccionarArchivoBBDD frm2 = new Forms_Gestion.External_Datasources.frmSeleccionarArchivoBBDD(ctrl, frm.pSeleccionDriver, ctrl.Traductor("Frm_Load_BBDD_Add_New_connection") + " 2/3");
                    frm2.ShowInTaskbar = false;
                    frm2.ShowDialog();
                    if (frm2.SalirYGuardar)
                    {



                        string ruta = frm2.pRuta;
                        // The driver that goes on to CrearConexionNueva comes from this second
                        // form, not from the step-1 selection.
                        string driver = frm2.pDriver;
                        string pass = frm2.pPass;
                        Forms_Gestion.External_Datasources.frmSeleccionarNombreDeConexion ncFrm = new Forms_Gestion.External_Datasources.frmSeleccionarNombreDeConexion(ctrl, ctrl.Traductor("Frm_Load_BBDD_Add_New_connection") + " 3/3", true, "");
                        ncFrm.ShowDialog();
                        if (ncFrm.SalirYGuardar)
                        {
                            string nombreBBDD = ncFrm.pConectionName;
                            // CrearConexionNueva picks the provider from the driver and the file
                            // extension, then writes the connection file.
                            CrearConexionNueva(driver, ruta, nombreBBDD, pass);
                            frmMensajeUnicoOk form = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Load_BBDD_Database_Connections"), ctrl.Traductor("Frm_Load_BBDD_Connection_Create"), 2, true);
                            form.ShowDialog();
                        }
                    }
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Crear conexión a BBDD ó Excel externo
        /// </summary>
        /// <param name="driver">string donde el cual será el tipo de BBDD o Excel a cargar</param>
        /// <param name="ruta">string donde se guardarà la ruta de BBDD a cargar</param>
        /// /// <param name="pass">string password</param>
        private void CrearConexionNueva(string driver, string ruta, string nombreConexion, string pass = "")
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            //drivers posibles: todos
            switch (driver.ToLower())
            {
                // Any extension other than .xls, such as .xlsx or .xlsm, takes version 2;
                // "C:\data\Book.XLSX" lowers to ".xlsx" and so loads as version 2.
                case "excel":
                    // posibles Excels son xlx -> 1997 o xlsx -> 2007,2010,2013
                    if (Path.GetExtension(ruta).ToLower().Equals(".xls"))
                    {
                        CargarExcel(ruta, nombreConexion, 1);
                    }
                    else
                    {
                        CargarExcel(ruta, nombreConexion, 2);
                    }

                    break;
                // Driver "acces": an .mdb file takes version 1, and any other extension is treated
                // as .accdb and takes version 2.
                case "acces":
                    if (Path.GetExtension(ruta).ToLower().Equals(".mdb"))
                    {
                        CargarAcces(ruta, nombreConexion, pass, 1);
                    }
                    else // .accdb
                    {
                        CargarAcces(ruta, nombreConexion, pass, 2);
                    }
                    break;
                // A CSV connection is only saved when the path really ends in .csv; otherwise, and
                // for any driver not listed here, no file is written.
                case "csv":
                    if (Path.GetExtension(ruta).ToLower().Equals(".csv"))
                    {
                        CargarCSV(ruta, nombreConexion);
                    }
                    break;
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Cargar datos Excel
        /// </summary>
        /// <param name="ruta">string donde nos indicara la ruta donde se ubica el excel</param>
        /// <param name="version">int indicara la version que se utilizara para las conexiones al EXCEL 1 =.XSL 2=.XSLX o superior</param>
        private void CargarExcel(string ruta, string nombreConexion, int version)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Only versions 1 and 2 write a connection file; any other value does nothing.
            switch (version)
            {
                // Version 1 uses the Jet 4.0 provider with Excel 8.0 properties. The path sits
                // inside single quotes so that spaces in it stay part of Data Source.
                case 1:
                    // Caso 1 excel es 97-2003 y version Jet.OLEDB 
                    string con = "provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + ruta + "';Extended Properties=Excel 8.0;";
                    CrearFicheroConexion(con, ruta, nombreConexion, "excel");// se crea fichero con ruta y nombre correspondiente
                    break;
                // Version 2 uses the ACE 12.0 provider with Excel 12.0 properties for newer
                // workbooks. LoadExcel opens the workbook by its path through ClosedXML rather
                // than through this string.
                case 2:
                    // caso 2 excel es 2007 o superior y version ACE.OLEDB 
                    string con1 = "provider=Microsoft.ACE.OLEDB.12.0;Data Source='" + ruta + "';Extended Properties=Excel 12.0;";
                    CrearFicheroConexion(con1, ruta, nombreConexion, "excel");// se crea fichero con ruta y nombre correspondiente
                    break;
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Cargar datos para acceder a las conexiones Acces
        /// </summary>
        /// <param name="ruta">string ruta donde se ubica el archivo</param>
        /// <param name="pass">string pass, password a comprobar</param>
        /// <param name="version">int indica la versión del acces que utilizaremos para la conexión</param>
        private void CargarAcces(string ruta, string nombreConexion, string pass, int version)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Stays empty if the version is neither 1 nor 2; in that case no file is written
            // because neither case runs.
            string con = string.Empty;
            switch (version)
            {
                // For an .mdb file the Jet 4.0 provider is used; the password, when given, is also
                // passed on so it is stored in the connection file.
                case 1://mdb
                    if (pass != string.Empty)
                    {
                        // Jet access to an .mdb always uses the admin user, with the database
                        // password added only when one was given.
                        con = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ruta + ";User Id=admin;Jet OLEDB:Database Password=" + pass.ToString();
                    }
                    else if (pass == string.Empty)
                    {
                        con = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ruta + ";User Id=admin;";
                    }
                    CrearFicheroConexion(con, ruta, nombreConexion, "acces", pass);// se crea fichero con ruta y nombre correspondiente
                    break;
                // For an .accdb file the ACE 12.0 provider is used: "Persist Security Info=False"
                // when there is no password, the Jet OLEDB database password property when there
                // is one.
                case 2: //accdb
                    if (pass == string.Empty) { con = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ruta + ";Persist Security Info=False;"; }
                    else if (pass != string.Empty) { con = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ruta + ";Jet OLEDB:Database Password=" + pass.ToString() + ";"; }
                    CrearFicheroConexion(con, ruta, nombreConexion, "acces", pass);// se crea fichero con ruta y nombre correspondiente
                    break;
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Cargar archivo csv
        /// </summary>
        /// <param name="ruta">string ruta donde se encuentra el archivo</param>
        private void CargarCSV(string ruta, string nombreConexion)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // A CSV file needs no provider, so a fixed text is stored as the connection; the file
            // is later read straight from its path by parseCSV.
            string con = "Nothing special";

            CrearFicheroConexion(con, ruta, nombreConexion, "csv");// se crea fichero con ruta y nombre correspondiente

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Conecta con base de datos externa
        /// </summary>
        /// <param name="UserId">string user id</param>
        /// <param name="password">string password</param>
        /// <param name="Ip">string ip</param>
        /// <param name="Service">string service que puede ser SQLEXPRESS ó NomInstancia</param>
        /// <param name="nombreBBDD">string Nombre BBDD</param>
        private void CargarSQL(string UserId, string password, string Ip, string Service, string nombreBBDD, string nombreConexion)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // With Ip "SRV", Service "SQLEXPRESS" and nombreBBDD "Ventas" the result contains
            // "Data Source=SRV\SQLEXPRESS; Initial Catalog=Ventas" after the user and password.
            string connectionString = "User ID=" + UserId + ";Password=" + password + ";Data Source=" + Ip + "\\" + Service + "; Initial Catalog=" + nombreBBDD;

            // A single space stands for the file path, since a server connection has no file; the
            // type "MDF" is compared in lower case by CrearFicheroConexion, and the separate
            // fields are passed so they can be written too.
            CrearFicheroConexion(connectionString, " ", nombreConexion, "MDF", password, UserId, Ip, Service, nombreBBDD);// se crea fichero con ruta y nombre correspondiente
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }

        /// <summary>
        /// Conecta con base de datos externa
        /// </summary>
        /// <param name="conexion">string conexion </param>
        private void CargarSQLConnectionString(string conexion, string nombreDeLaConexion)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Only the connection string and its name are passed; the type "MDF_Conn" makes
            // CrearFicheroConexion write just the type and the connection.
            CrearFicheroConexion(conexion, " ", nombreDeLaConexion, "MDF_Conn");// se crea fichero con ruta y nombre correspondiente
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }



        /// <summary>
        /// Crea un fichero con la conexion para utilizarlo en próximas ejecuciones
        /// </summary>
        /// <param name="tipoconexion">string tipoconexion (excel || acces || csv || MDF || MDF_Conn)</param>
        /// <param name="rutaFichero">string ruta donde se ubica el fichero</param>
        /// <param name="nombreConexion">string nombre de la conexión</param>
        /// <param name="pass">string pass password de la base de datos en caso de tener</param>
        /// <param name="userid">string user id por si el servidor es SQL</param>
        /// <param name="ip">string ip por si el servidor es SQl</param>
        /// <param name="service">string service por si el servidor es SQL</param>
        /// <param name="nombreBBDD">string nombre de la BBDD por si el servidor es SQL</param>
        private void CrearFicheroConexion(string conexion, string rutaFichero, string nombreConexion, string tipoconexion, string pass = "", string userid = "", string ip = "", string service = "", string nombreBBDD = "")
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            //primero encriptamos los valores User id, el password y la conexión
            pass = ctrl.EncriptarUnaPalabra(pass);
            // The password, the user id and the connection string go through EncriptarUnaPalabra
            // before anything is written; ip, service and nombreBBDD are written as given.
            userid = ctrl.EncriptarUnaPalabra(userid);
            conexion = ctrl.EncriptarUnaPalabra(conexion);

            // Creates the connections folder on first use, so File.Exists and StreamWriter below
            // always have a folder to work in.
            if (!Directory.Exists(@"C:/BRIRITOR/CONNECTIONS")) { Directory.CreateDirectory(@"C:/BRIRITOR/CONNECTIONS"); }
            //comprobamos si existe ya un fichero con el nombre apuntado 
            if (File.Exists(@"C:/BRIRITOR/CONNECTIONS/" + nombreConexion + ".txt"))
            {
                // On a name clash a number is appended, trying 0, 1, 2 and so on: if "Ventas.txt"
                // and "Ventas0.txt" exist, the connection is saved as "Ventas1".
                int con = 0;
                Boolean encontrado = true;
                while (encontrado)
                {
                    if (File.Exists(@"C:/BRIRITOR/CONNECTIONS/" + nombreConexion + con.ToString() + ".txt"))
                    {//ya existe se incremente con
                        con++;
                        encontrado = true;
                    }
                    else
                    {
                        // The first free suffix becomes part of the name, so the file written
                        // below never overwrites an earlier connection.
                        nombreConexion = nombreConexion + con.ToString();//si no existe agregamos el sufijo
                        encontrado = false;
                    }
                }
            }

            //creamos el txt que contendrá la información

            string info = string.Empty;
            if (pass == null && pass == string.Empty)
            {

                if (tipoconexion.ToLower().Equals("mdf"))
                {
                    info = tipoconexion + "\r\n" + "" + "\r\n" + conexion + "\r\n" + rutaFichero;
                    if (userid != string.Empty)
                    {
                        info = info + "\r\n" + userid;
                    }
                    if (ip != string.Empty)
                    {
                        info = info + "\r\n" + ip;
                    }
                    if (service != string.Empty)
                    {
                        info = info + "\r\n" + service;
                    }
                    if (nombreBBDD != string.Empty)
                    {
                        info = info + "\r\n" + nombreBBDD;
                    }
                }
                else
                {
                    info = tipoconexion + "\r\n" + "" + "\r\n" + conexion + "\r\n" + rutaFichero;
                }
            }
            else
            {
                // File layout for SQL fields: the type, the encrypted password, the encrypted
                // connection and the path on the first four lines, then the encrypted user id, the
                // service and the database name, each only if not empty.
                if (tipoconexion.ToLower().Equals("mdf"))
                {
                    info = tipoconexion + "\r\n" + pass + "\r\n" + conexion + "\r\n" + rutaFichero;
                    if (userid != string.Empty)
                    {
                        info = info + "\r\n" + userid;
                    }
                    if (service != string.Empty)
                    {
                        info = info + "\r\n" + service;
                    }
                    if (nombreBBDD != string.Empty)
                    {
                        info = info + "\r\n" + nombreBBDD;
                    }
                }
                else if (tipoconexion.ToLower().Equals("mdf_conn"))
                {
                    // A connection-string entry holds two lines: "MDF_Conn" and the encrypted
                    // connection string.
                    info = tipoconexion + "\r\n" + conexion;
                }
                else
                {
                    // Excel, Access and CSV entries hold four lines: the type, the encrypted
                    // password, the encrypted connection and the file path.
                    info = tipoconexion + "\r\n" + pass + "\r\n" + conexion + "\r\n" + rutaFichero;
                }

            }

            // WriteLine adds a line break after the last value; the file name is the connection
            // name as it stands after the clash check above.
            StreamWriter sw = new StreamWriter(@"C:/BRIRITOR/CONNECTIONS/" + nombreConexion + ".txt");
            sw.WriteLine(info);
            sw.Close();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Seleccionar conexion existente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            try
            {
                // Lists the saved connections; after confirmation it provides the type, path,
                // connection string, chosen name and the sheets or tables found in the source.
                Forms_Gestion.External_Datasources.frmSeleccionarConexionExistente frmBbdd = new Forms_Gestion.External_Datasources.frmSeleccionarConexionExistente(ctrl);
                frmBbdd.ShowInTaskbar = false;
                frmBbdd.ShowDialog();
                if (frmBbdd.SalirYGuardar)
                {

                    // The sheet form is built from the sheet or table list; falloEnCarga reports a
                    // failure while it was being built.
                    Forms_Gestion.External_Datasources.frmSeleccionarHoja_Table_Existentecs frmHojaSelect = new Forms_Gestion.External_Datasources.frmSeleccionarHoja_Table_Existentecs(ctrl, frmBbdd.listHojas_Tables);
                    frmHojaSelect.ShowInTaskbar = false;
                    // Throwing here jumps to the outer catch, which only logs the error, so
                    // nothing is loaded and no dialog is shown.
                    if (frmHojaSelect.falloEnCarga)
                    {
                        throw new Exception();                        
                    }
                    
                    // Errors raised while the sheet dialog is shown are ignored; the checks below
                    // then read the form's properties as they stand.
                    try
                    {
                        frmHojaSelect.ShowDialog();
                    }
                    catch
                    {

                    }
                    // existeElFichero is false when the chosen source cannot be found; the user
                    // then gets a message and nothing is loaded.
                    if (frmBbdd.existeElFichero)
                    {

                        if (frmHojaSelect.SalirYGuardar)
                        {
                            //hoja seleccionada
                            if (!frmBbdd.tipoConexion.Equals("csv") && frmHojaSelect.pHoja == string.Empty)//no csv pero no hoja
                            {
                                // Every type except CSV needs a sheet or table name; without one
                                // an error is shown and nothing is loaded.
                                frmMensajeUnicoOk form = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Load_BBDD_Select_a_BBDD"), ctrl.Traductor("Frm_Load_BBDD_Error_Sheet"), 3, true);
                                form.ShowDialog();
                            }
                            else
                            {        //todo correcto         
                                // Each type follows the same pattern: load into
                                // dtsExternalVariables, and only if at least one table came back,
                                // rebuild the tree, record the connection, sheet and row 0 on the
                                // canvas, and show the navigator and the tree.
                                if (frmBbdd.tipoConexion.ToLower().Equals("excel"))//llamamos a función carga e informamos a canvas de la conexion seleccionada
                                {
                                    LoadExcel(frmBbdd.pRutaBBDD, frmHojaSelect.pHoja);
                                    // When the load produced no table, the canvas keeps its
                                    // earlier connection and the navigator and tree are not shown.
                                    if (dtsExternalVariables.Tables.Count > 0)
                                    {
                                        cargarArbolDeDataSources(frmBbdd.pConexionSeleccionada, frmHojaSelect.pHoja);
                                        canvas.dataBaseConnection = frmBbdd.pConexionSeleccionada;
                                        canvas.dataBaseConnectionHojaSeleccionada = frmHojaSelect.pHoja;
                                        // A new selection always starts the navigator at the first
                                        // record.
                                        canvas.dataBaseConnectionFilaSeleccionada = 0;
                                        VerDataBaseConnectionNavegador(true);
                                        VerDAtaBaseConnectionTree(true);
                                    }

                                }
                                if (frmBbdd.tipoConexion.ToLower().Equals("acces"))
                                {
                                    // The file path is passed, but LoadAcces opens the connection
                                    // string kept in Configuracion.
                                    LoadAcces(frmBbdd.pRutaBBDD, frmHojaSelect.pHoja);
                                    if (dtsExternalVariables.Tables.Count > 0)
                                    {
                                        cargarArbolDeDataSources(frmBbdd.pConexionSeleccionada, frmHojaSelect.pHoja);
                                        canvas.dataBaseConnection = frmBbdd.pConexionSeleccionada;
                                        canvas.dataBaseConnectionHojaSeleccionada = frmHojaSelect.pHoja;
                                        canvas.dataBaseConnectionFilaSeleccionada = 0;
                                        VerDataBaseConnectionNavegador(true);
                                        VerDAtaBaseConnectionTree(true);
                                    }

                                }
                                if (frmBbdd.tipoConexion.ToLower().Equals("mdf"))
                                {
                                    // Both SQL types load through LoadSQL with the stored
                                    // connection string and the chosen table.
                                    LoadSQL(frmBbdd.pConexion, frmHojaSelect.pHoja);
                                    if (dtsExternalVariables.Tables.Count > 0)
                                    {
                                        cargarArbolDeDataSources(frmBbdd.pConexionSeleccionada, frmHojaSelect.pHoja);
                                        canvas.dataBaseConnection = frmBbdd.pConexionSeleccionada;
                                        canvas.dataBaseConnectionHojaSeleccionada = frmHojaSelect.pHoja;
                                        canvas.dataBaseConnectionFilaSeleccionada = 0;
                                        VerDataBaseConnectionNavegador(true);
                                        VerDAtaBaseConnectionTree(true);
                                    }
                                }
                                if (frmBbdd.tipoConexion.ToLower().Equals("mdf_conn"))
                                {
                                    LoadSQL(frmBbdd.pConexion, frmHojaSelect.pHoja);
                                    if (dtsExternalVariables.Tables.Count > 0)
                                    {
                                        cargarArbolDeDataSources(frmBbdd.pConexionSeleccionada, frmHojaSelect.pHoja);
                                        canvas.dataBaseConnection = frmBbdd.pConexionSeleccionada;
                                        canvas.dataBaseConnectionHojaSeleccionada = frmHojaSelect.pHoja;
                                        canvas.dataBaseConnectionFilaSeleccionada = 0;
                                        VerDataBaseConnectionNavegador(true);
                                        VerDAtaBaseConnectionTree(true);
                                    }
                                }
                                if (frmBbdd.tipoConexion.ToLower().Equals("csv"))
                                {
                                    // The CSV is read from the path kept in Configuracion; a CSV
                                    // has no sheet, so the name of the one table it produces is
                                    // used as the sheet.
                                    cargarArchivoCSV(Forms_Gestion.External_Datasources.Configuracion.getConfig().pRutaBBDD);
                                    if (dtsExternalVariables.Tables.Count > 0)
                                    {
                                        // cargarArchivoCSV names its table after the file name
                                        // without extension, so "precios.csv" gives sheet
                                        // "precios".
                                        string hojaCsv = dtsExternalVariables.Tables[0].TableName;
                                        cargarArbolDeDataSources(frmBbdd.pConexionSeleccionada, hojaCsv);
                                        canvas.dataBaseConnection = frmBbdd.pConexionSeleccionada;
                                        canvas.dataBaseConnectionHojaSeleccionada = hojaCsv;
                                        canvas.dataBaseConnectionFilaSeleccionada = 0;
                                        VerDataBaseConnectionNavegador(true);
                                        VerDAtaBaseConnectionTree(true);
                                    }
                                }

                            }
                            // Subscribes treeDataSources_DrawNode to the tree's DrawNode event
                            // once a selection has been confirmed.
                            treeDataSources.DrawNode += new DrawTreeNodeEventHandler(treeDataSources_DrawNode);
                        }
                    }
                    else { frmMensajeUnicoOk form = new frmMensajeUnicoOk(" ", ctrl.Traductor("Frm_Load_BBDD_Exist"), 2, true); form.ShowDialog(); }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the flow, including the deliberate throw for falloEnCarga, is
                // logged here and the form stays as it was.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }

        public void LoadExcel(string filename, string hoja)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Loads the whole workbook through ClosedXML by its path; every worksheet is read, and
            // the navigator later picks the table whose name matches the selected sheet.
            var wb = new XLWorkbook(filename);
            // Replaces the previous data, so tables from an earlier connection do not remain.
            dtsExternalVariables = new DataSet();
            List<string> lstNombreHojas = new List<string>();

            foreach (IXLWorksheet hoja1 in wb.Worksheets)
            {
                // Dots in sheet names become underscores in the table name, so a sheet "Hoja.1"
                // becomes table "Hoja_1".
                DataTable dt = new DataTable(hoja1.Name.ToString().Replace(".", "_"));
                // RangeUsed returns null for a sheet with no used cells; CargarFilasEnLaTablaExcel
                // fills the table from the used range only.
                IXLRange range = hoja1.RangeUsed();
                if (range != null)
                {
                    CargarFilasEnLaTablaExcel(range, dt);
                    dtsExternalVariables.Tables.Add(dt);
                }
                else
                {
                    // An empty sheet is still added as an empty table, so the DataSet holds one
                    // table per worksheet and the navigator's row check finds 0 rows.
                    dtsExternalVariables.Tables.Add(dt);
                }
            }
            wb.Dispose();
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }


        public void LoadAcces(string filename, string hoja)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // The connection string comes from Configuracion, not from the filename argument.
            OleDbConnection conn = new OleDbConnection(Forms_Gestion.External_Datasources.Configuracion.getConfig().pConexion);
            try
            {
                conn.Open();

            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk form = new frmMensajeUnicoOk("ERROR", ex.Message, 1, true);
                form.ShowDialog();
                // If the connection cannot be opened, the error is logged and shown, and
                // dtsExternalVariables keeps what it held before.
                return;
            }
            // The table name is put in brackets, with any "]" doubled so it stays inside the
            // bracketed name: "A]B" becomes "[A]]B]".
            OleDbDataAdapter DataAdapter = new OleDbDataAdapter("select * from [" + hoja.ToString().Replace("]", "]]") + "];", conn);
            OleDbCommandBuilder CmdBuilder = new OleDbCommandBuilder(DataAdapter);
            // AddWithKey also brings the table's primary key information into the DataTable during
            // Fill.
            DataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            try
            {
                dtsExternalVariables = new DataSet();
                // The filled table is named after the selected table, which is the name the
                // navigator looks for.
                DataAdapter.Fill(dtsExternalVariables, hoja);
                conn.Close();
            }
            catch (Exception ax)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ax.ToString());
                // A failed Fill shows the full exception text in a message box and closes the
                // connection; the DataSet is the one created just before Fill.
                MessageBox.Show("Error en Fill: " + ax.ToString());
                conn.Close();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        private void cargarArchivoCSV(string rutaCSV)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // A progress window with a translated title and message stays open while the file is
            // read.
            clsLongProcess lp = new clsLongProcess(ctrl, ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Load_BBDD_Load_File"));
            dtsExternalVariables = new DataSet();
            // The table takes the file name without its extension: "C:\data\precios.csv" gives
            // "precios".
            DataTable dt = new DataTable(Path.GetFileNameWithoutExtension(Path.GetFileName(rutaCSV)));

            try
            {
                dtsExternalVariables = new DataSet();
                // Each line becomes an array of fields; the first line is taken as the column
                // names.
                List<string[]> data = parseCSV(rutaCSV);


                // The header fields become string columns; two headers with the same name make
                // Columns.Add throw, which ends in the catch below.
                foreach (string column in data[0])
                {
                    dt.Columns.Add(column);
                }


                // Data rows start after the header; a line with more fields than columns makes
                // Rows.Add throw, while a shorter one leaves the remaining columns empty.
                for (int i = 1; i < data.Count; i++)
                {
                    string[] item = data[i];
                    dt.Rows.Add(item);
                }

                // The table is added only after every row has loaded, so on any error the DataSet
                // stays without tables and the caller's Count check skips the rest.
                dtsExternalVariables.Tables.Add(dt);
                // Configuracion receives the table name as the sheet and the filled DataSet.
                Forms_Gestion.External_Datasources.Configuracion.getConfig().pHoja = dtsExternalVariables.Tables[0].TableName;
                Forms_Gestion.External_Datasources.Configuracion.getConfig().pDs = dtsExternalVariables;
            }

            catch (Exception ex)
            {
                // Errors are logged and the progress window is closed; an empty file ends here
                // too, because data[0] does not exist.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());

                if (lp != null)
                {
                    lp.Close();
                }
            }
            if (lp != null)
            {
                lp.Close();
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Parsea un CSV a una estructura de datos
        /// </summary>
        /// <param name="path">string que sera la ruta donde se ubica el CSV</param>
        /// <returns>List[] de strings</returns>
        public List<string[]> parseCSV(string path)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            List<string[]> parsedData = new List<string[]>();
            // Reads with the system's default encoding, so accented characters are read as the
            // machine's code page stores them.
            using (StreamReader readFile = new StreamReader(path, System.Text.Encoding.Default))
            {
                string line;
                while ((line = readFile.ReadLine()) != null)
                {
                    // Fields are split on every semicolon with no handling of quotes:
                    // "Nombre;Precio" gives ["Nombre", "Precio"], a quoted field containing ";" is
                    // split in two, and an empty line gives one empty field.
                    string[] row = line.Split(';');
                    parsedData.Add(row);
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            // Returns one array per line in file order, the header line included.
            return parsedData;

        }

        #endregion
    }
}
