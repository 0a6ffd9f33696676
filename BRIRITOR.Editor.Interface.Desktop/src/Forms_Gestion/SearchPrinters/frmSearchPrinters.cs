using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using BRIRITOR.Aplink.API;
using BRIRITOR.Aplink.API.Commands;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using BRIRITOR.Editor.Interface.Desktop.Properties;


namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.SearchPrinters
{
    /// <summary>
    /// Interfaz que busca comprueba que puertas están abiertas y añade una fila en el dataGrid.
    /// </summary>
    public partial class frmSearchPrinters : Form
    {
        #region Variable
        private ctrlPrincipal _ctrl;
        private System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
        private System.ComponentModel.BackgroundWorker workerTJX = new System.ComponentModel.BackgroundWorker();
        private clsLongProcess _cls;
        private bool _filaInsertada;
        private int _porcentaje;
        private Double _divisor;
        private string ipAComprobar = string.Empty;
        private string _sw;
        private string _hw;
        private string _fw;
        private int result = -1;
        /// <summary>
        /// Lista donde se introducen las IPs de las interfaces ethernet del equipo.
        /// </summary>
        private List<string> lstIPsEncontradas = new List<string>();
        string localIP = string.Empty;

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Delegado para obtener el host entry de forma asíncrona.
        /// </summary>
        private delegate IPHostEntry GetHostEntryHandler(string ip);
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor de la interfaz
        /// </summary>
        /// <param name="ctrl">Controlador principal</param>
        public frmSearchPrinters(ctrlPrincipal ctrl)
        {
            InitializeComponent();
            //Inicializamos el progress bar y los datos.
            _ctrl = ctrl;
            this.Text = ctrl.Traductor("frmMensajeSearchPrinter");
            
            // Progress reporting must be on, otherwise every ReportProgress call in worker_DoWork
            // throws. Cancellation support is needed for the CancelAsync call made on closing.
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.WorkerSupportsCancellation = true;
            workerTJX.WorkerSupportsCancellation = true;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            this.Text = ctrl.Traductor("frmMensajeSearchPrinter");
            this.tabPage1.Text = ctrl.Traductor("frmSearchPrinterBRIRITORPrinters");
            this.tabPage2.Text = ctrl.Traductor("frmSearchPrintersAllNetwork");
        }

       
        #endregion
         
        #region Procedimientos


        /// <summary>
        /// Evento que se lanza cuando se termina la búsqueda de las impresoras.
        /// </summary>
        /// <param name="sender">invocación</param>
        /// <param name="e">argumentos</param>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // _cls is created inside worker_DoWork. It is null when the scan never started, for
            // example after an exception before it was created.
            if (_cls != null)
            { 
                this._cls.Close();
            }

            //Ocultamos la progress bar ya que esta habrá terminado de buscar.
            this.newProgressBar1.Visible = false;
            //ocultamos el texto de información que también se rellena con los datos encontrados.
            this.lblTexto.Visible = false;
            //Controlamos que si no se ha encontrado nada, ponga que no se han encontrado impresoras.
            if (dataGridPrinters.Rows.Count == 0)
            {
                frmMensajeUnicoOk Frm_Mensaje_Revision = new frmMensajeUnicoOk(_ctrl.Traductor("Frm_Message_Title_Info"), _ctrl.Traductor("Frm_No_Printers_in_Range"), 2, true, false, "", 0, "");
                Frm_Mensaje_Revision.StartPosition = FormStartPosition.CenterScreen;
                Frm_Mensaje_Revision.ShowDialog();               
            }
        }
        
        

        /// <summary>
        /// Evento que es lanzado cada cambio que sucede en el procesamiento de la búsqueda,
        /// en este caso cuando se comprueba que la ip hace ping corretamente se comprubea si tiene el
        /// puerto de comunicación el 9900 abierto, si lo está envia via tcp un comando, estilo version
        /// y el cambio de impresora recive la version de quien esta conectado, si no la impresora es considerada desconocida.
        /// Una vez terminado el proceso de comunicación se lanza este evento para informar del estado de lo comentado.
        /// </summary>
        /// <param name="sender">invocación</param>
        /// <param name="e">argumentos</param>
        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This handler runs on the thread that started the worker, so it can touch the grids.
            // The array layout is { text, ip, machine type key }, and the key picks the case
            // below.
            if (e.UserState is object[])
            {
                object[] datos = (Object[])e.UserState;
                //asigna el texto en cada momento para informar  a la maquina de en que progeso está.
                lblTexto.Text = datos[1].ToString();
                // The type text is uppercased before the row is added, so the array kept in the
                // row Tag is also uppercase, and the case labels in dataGridPrinters_CellClick
                // compare against that.
                datos[0] = datos[0].ToString().ToUpper();
                lblTexto.Refresh();

                //Contiene el tipo de máquina encontrada.
                String tipoMaquina = datos[2].ToString();
                switch (tipoMaquina)
                {
                    case "MRX":
                        {
                            Size sizeImage = new Size(30, 30);
                            // Rows.Add copies the array values into the new row's cells. datos[2]
                            // can therefore be replaced with a different-sized image for the
                            // second grid without changing the row already added here.
                            datos[2] = new Bitmap(Resources.MRX, sizeImage);
                            int nfila = datagridAll.Rows.Add(datos);
                            datagridAll.Rows[nfila].Cells[0].Tag = "on";
                            datagridAll.Rows[nfila].DefaultCellStyle.BackColor = Color.LightGreen;
                            
                            Size sizeImage2 = new Size(50, 25);
                            datos[2] = new Bitmap(Resources.MRX_Alta, sizeImage2);
                            int addRow = dataGridPrinters.Rows.Add(datos);
                            dataGridPrinters.Rows[addRow].Cells[0].Tag = "on";
                            dataGridPrinters.Rows[addRow].DefaultCellStyle.BackColor = Color.LightGreen;
                            // The whole array is stored in the Tag. dataGridPrinters_CellClick
                            // reads index 0 as "type : version" and index 1 as the IP address from
                            // it.
                            dataGridPrinters.Rows[addRow].Tag = datos;

                        }
                        break;
                    case "MRX-V2":
                        {
                            Size sizeImage = new Size(30, 30);
                            datos[2] = new Bitmap(Resources.Mrx_V2, sizeImage);
                            int nfila = datagridAll.Rows.Add(datos);
                            datagridAll.Rows[nfila].Cells[0].Tag = "on";
                            datagridAll.Rows[nfila].DefaultCellStyle.BackColor = Color.LightGreen;
                            
                            Size sizeImage2 = new Size(50, 25);
                            datos[2] = new Bitmap(Resources.Mrx_V2_Alta, sizeImage2);
                            int addRow = dataGridPrinters.Rows.Add(datos);
                            dataGridPrinters.Rows[addRow].Cells[0].Tag = "on";
                            dataGridPrinters.Rows[addRow].DefaultCellStyle.BackColor = Color.LightGreen;
                            dataGridPrinters.Rows[addRow].Tag = datos;
                            
                        }
                        break;
                    case "TJX":
                        {
                            //imagen tamaño se la ponemos a pelo porque sabemos que tenemos un estandard y ponerlo en editor es complicado.
                            Size sizeImage = new Size(30, 30);
                            datos[2] = new Bitmap(Resources.TJX, sizeImage);
                            //rellenamos una nueva fila
                            int nfila = datagridAll.Rows.Add(datos);
                            //ponemos al data cell el tag a "on".
                            datagridAll.Rows[nfila].Cells[0].Tag = "on";
                            //coloreamos la columna de color verde como todo ha ido correctamente.
                            datagridAll.Rows[nfila].DefaultCellStyle.BackColor = Color.LightGreen;


                            Size sizeImage2 = new Size(50, 25);
                            datos[2] = new Bitmap(Resources.TJX_Alta, sizeImage2);
                            //rellenamos una nueva fila
                            int addRow = dataGridPrinters.Rows.Add(datos);
                            //ponemos al data cell el tag a "on".
                            dataGridPrinters.Rows[addRow].Cells[0].Tag = "on";
                            //coloreamos la columna de color verde como todo ha ido correctamente.
                            dataGridPrinters.Rows[addRow].DefaultCellStyle.BackColor = Color.LightGreen;
                            dataGridPrinters.Rows[addRow].Tag = datos;
                        }
                        break;
                    // Non-printer hosts and unanswered addresses are added only to datagridAll,
                    // with no green colouring. They never reach dataGridPrinters, so they cannot
                    // be added as printers.
                    case "Conection extrange":
                        {   
                            Size sizeImage = new Size(25, 25);
                            datos[2] = new Bitmap(Resources.laptop, sizeImage);
                            //rellenamos una nueva fila
                            int nfila = datagridAll.Rows.Add(datos);
                            //ponemos al data cell el tag a "on".
                            datagridAll.Rows[nfila].Cells[0].Tag = "on";
                        }
                        break;
                    case "No conection":
                        {
                            Size sizeImage = new Size(25, 25);
                            datos[2] = new Bitmap(Resources.MaquinaDesconectada, sizeImage);
                            //rellenamos una nueva fila
                            int nfila = datagridAll.Rows.Add(datos);                            
                            datagridAll.Rows[nfila].Cells[0].Tag = "on";
                        }
                        break;
                };

                //comprobamos que no pasa de 100
                int NewPercentege = e.ProgressPercentage;
                // The clamp keeps the bar within its range even if the computed percentage rounds
                // above 100.
                if (NewPercentege > 100)
                {
                    NewPercentege = 100;
                }
                //hacemos realistas que el progress bar va asi
                newProgressBar1.Value = NewPercentege;
                //añadimos lo que hay añadido hasta ahora
                datagridAll.Refresh();
                //refrescamos el progress bar para que se vea "progreso".
                newProgressBar1.Refresh();
                //Le decimos que siempre esté visualizando la última fila..
                datagridAll.FirstDisplayedScrollingRowIndex = datagridAll.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Procedimiento que realiza la búsqueda tanto de versión de las máquinas
        /// o que máquinas no siendo BRIRITOR están en la red buscada. Comprueba que 
        /// ips hacen Ping, si la comunicación está abierta, da el máximo tiempo de espera a dos segundos
        /// Con esto reducimos el tiempo, puede que alguna máquina se deje sin comprobar.
        /// </summary>
        /// <param name="sender">invocación</param>
        /// <param name="e">argumentos</param>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //creamos la clase.
                _cls = new clsLongProcess(_ctrl, "", "");

                this._porcentaje = 0;
                this._divisor = 0;
                //se reparte el progress bar en 255.
                this._divisor = Convert.ToDouble(Convert.ToDouble(255));
                //se para si el usuario da cancelar.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                //contador para el cálculo de la barra de progreso
                int contador = 0;

                // The fourth element is the empty string left by the trailing dot added in
                // ejecutar. Only the first three octets are used, and the last octet comes from
                // the loop counter.
                string[] dividirIpMarca = this.localIP.Split('.');
                if (dividirIpMarca.Length == 4)
                {
                    //Recorremos desde 1 a 254
                    for (int i = 1; i < 255; i++)
                    {

                        //paramos con un break no con el cencelpending más rápido de cancelar
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        //se suma por la progressbar
                        contador++;
                        //Controlamos en el postprogress del worker.
                        _filaInsertada = false;
                        //Complementamos el formato de la IP para que sea correcta.
                        this.ipAComprobar = dividirIpMarca[0].ToString() + "." + dividirIpMarca[1].ToString() + "." + dividirIpMarca[2].ToString() + "." + i;

                        //Limitamos el tiempo máximo de espera en milisegundos
                        int timeOut = 100;
                        //Estructuramos la ip
                        IPAddress i_ip = IPAddress.Parse(ipAComprobar);
                        //Realizamos el PING
                        IPStatus estadoPing = IPStatus.Unknown;
                        try
                        {
                            using (Ping ping = new Ping())
                            {
                                estadoPing = ping.Send(i_ip, timeOut).Status;
                            }
                        }
                        catch (Exception exPing)
                        {
                            Log.Error(ipAComprobar + "\n" + exPing.ToString());
                        }

                        //Si el estado es distinto de respondido tendremos la informaciń 
                        //desconozco si la máquina no esta encendida o no la deja hacer ping.
                        //Comprobamos que haga el ping
                        if (estadoPing == IPStatus.Success)
                        {
                            //comprobamos que tenga el puerto 9900 abierto, que es por el que escucha nuestras impresoras.
                            if (IsPortOpen(ipAComprobar, 9900))
                            {
                                //si contestan creamos la impresora para writeCommand
                                BRIRITOR.Aplink.API.Printer imp = new BRIRITOR.Aplink.API.Printer();
                                //el encoding se obtiene de la configuración
                                imp.Encoding = _ctrl.configuracion.getEncoding();
                                imp.IpAddress = ipAComprobar;
                                imp.TcpPort = 9900;
                                //ponemos que no se comunica mucho, 500 milis de siempre
                                imp.Timeout = 500;
                                //creamos un commando versión y this hacemos el send, siendo el tipo de salida
                                //el comando de la impresora delvolviendo un BRIRITOR.Aplink.API.Commands.VersionAnswer
                                //que contiene las librerías y su versión recibidas.
                                VersionAnswer answer = null;
                                try
                                {
                                    answer = new BRIRITOR.Aplink.API.Commands.Version().Send(imp);
                                }
                                catch (Exception exVersion)
                                {
                                    Log.Error(ipAComprobar + "\n" + exVersion.ToString());
                                }

                                string Version = string.Empty;
                                if (answer != null && answer.Versions != null)
                                {
                                    // The loop does not stop at the first match, so if the library
                                    // name appears more than once, the last matching entry's
                                    // version is kept.
                                    for (int i2 = 0; i2 < answer.Versions.Count; i2++)
                                    {
                                        if (answer.Versions[i2].Library.ToString().Equals("BRIRITOR.Servidor.General"))
                                        {
                                            Version = answer.Versions[i2].Version;
                                        }
                                    }

                                    if (Version != string.Empty)
                                    {
                                        // The text before ':' must match a case in
                                        // dataGridPrinters_CellClick after it is uppercased and
                                        // spaces are removed. Here "MRX735 : x" becomes "MRX735".
                                        object[] array = new object[] { "MRX735 : " + Version, ipAComprobar.ToString(), "MRX" };

                                        // The scan is measured against 255, not 254 addresses. At
                                        // contador 1 this gives 100/255 = 0.39, which rounds to 0.
                                        // At contador 254 it gives 25400/255 = 99.6, which
                                        // Convert.ToInt32 rounds to 100. The clamp in
                                        // worker_ProgressChanged also keeps the bar at or below
                                        // 100.
                                        _porcentaje = Convert.ToInt32((contador * 100) / _divisor);
                                        worker.ReportProgress(_porcentaje, array);
                                        _filaInsertada = true;
                                    }

                                    if (!_filaInsertada)
                                    {
                                        Version = string.Empty;
                                        // This is the fallback for devices without the
                                        // "BRIRITOR.Servidor.General" library. It joins every
                                        // version except the last with dots. For example, versions
                                        // "1","2","3" give "1.2". With a single entry the loop
                                        // does not run, Version stays empty, and no MRX72 row is
                                        // added.
                                        for (int i2 = 0; i2 < answer.Versions.Count - 1; i2++)
                                        {
                                            if (i2 == 0)
                                            {
                                                Version = answer.Versions[i2].Version;
                                            }
                                            else
                                            {
                                                Version = Version + "." + answer.Versions[i2].Version;
                                            }
                                        }

                                        if (Version != string.Empty)
                                        {
                                            object[] array = new object[] { "MRX72 : " + Version, ipAComprobar.ToString(), "MRX-V2" };

                                            _porcentaje = Convert.ToInt32((contador * 100) / _divisor);
                                            worker.ReportProgress(_porcentaje, array);
                                            _filaInsertada = true;
                                        }
                                    }                                    
                                }
                            }

                            //Si hemos hecho la búsqueda por version es suficiente.
                            if (!_filaInsertada)
                            {
                                //comprobamos la TJX.
                                workerTJX = new BackgroundWorker();
                                workerTJX.DoWork += new DoWorkEventHandler(worker_DoWorkTJX);
                                //permitimos parar este segundo worker.
                                workerTJX.WorkerSupportsCancellation = true;
                                workerTJX.RunWorkerAsync();

                                //comprobamos si paramos o no (comprobación dentro del worker).
                                ComprobarSiParar();
                                //dependiendo de la respuesta el worker rellenamos o no la impresora.
                                if (_sw != null && !_sw.Equals("0"))
                                {
                                    //rellenamos la datagrid
                                    string TJXVersion = "TJX : " + "SW-" + _sw.ToString() + " HW-" + _hw.ToString() + " FW-" + _fw.ToString();
                                    object[] array = new object[] { TJXVersion, ipAComprobar.ToString(), "TJX" };

                                    //Sumamos el porcentaje y lo mandamos al progressBar.
                                    _porcentaje = Convert.ToInt32((contador * 100) / _divisor);

                                    //Asignar el valor de la variable array a un objeto UserState de la instancia backgroundworder
                                    worker.ReportProgress(_porcentaje, array);

                                    //Indicamos que ha ido correctamente la inserción
                                    _filaInsertada = true;
                                }
                                else
                                {
                                    //Si la respuesta para el comando con la impresora es null, lo ponemos a 0 para que siga comprobando.
                                    _sw = "0";
                                }
                            }

                            //Si no se ha insertado en la fila aquí intentaremos configurar una conexión por ip
                            //al no ser uno de nuestros dispositivos.
                            if (!_filaInsertada)
                            {
                                try
                                {
                                    //Obtenemos el nombre a través de la Ip.
                                    String HostName = GetReverseDNS(ipAComprobar, 200);
                                    object[] array = new object[] { HostName.ToString(), ipAComprobar.ToString(), "Conection extrange" };

                                    _porcentaje = Convert.ToInt32((contador * 100) / _divisor);
                                    worker.ReportProgress(_porcentaje, array);
                                }
                                catch (Exception)
                                {
                                    //si no existe el host pasa por aquí.
                                    object[] array = new object[] { _ctrl.Traductor("frmMensajeSearchPrinterUnknown"), ipAComprobar.ToString(), "Conection extrange" };
                                    _porcentaje = Convert.ToInt32((contador * 100) / _divisor);
                                    worker.ReportProgress(_porcentaje, array);
                                }

                            }
                        }
                        else
                        {
                            if (!_filaInsertada)
                            {
                                object[] array = new object[] { _ctrl.Traductor("frmMensajeSearchPrinterUnanswered"), ipAComprobar.ToString(), "No conection" };
                                _porcentaje = Convert.ToInt32((contador * 100) / _divisor);
                                worker.ReportProgress(_porcentaje, array);
                            }
                        }
                    }
                }
                //cerramos el long coun process
                this._cls.Close();

            }
            catch (Exception ex)
            {
                // Any other exception thrown while probing one address stops the whole loop. It is only
                // logged here, so the completed event still fires without an error.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Función que verifica la apertura del puerto Tcp.
        /// </summary>
        /// <param name="Host">IP a verificar si el puerto tcp está abierto.</param>
        /// <param name="Port">Puerto TCP que debe estar abierto. Ej. el puerto 9900 de la Impresora</param>
        /// <returns></returns>
        public bool IsPortOpen(string Host, int Port)
        {
            Socket intS = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            IAsyncResult Result = intS.BeginConnect(Host, Port, null, null);
            // This waits at most 200 ms for the connect. Connected is read afterwards, so a
            // connection still pending at that moment counts as closed. The socket is closed on
            // both paths.
            Result.AsyncWaitHandle.WaitOne(200, true);
            if (intS.Connected)
            {
                // EndConnect is called only after a successful connect. The failed path closes the
                // socket without calling it.
                intS.EndConnect(Result);
                intS.Close();
                return true;
            }
            else
            {
                intS.Close();
                return false;
            }
        }

        /// <summary>
        /// Comprueba que impresora es con el comando cross (cuya respuesta es rápida).
        /// Por eso al ser un WorkerThreat necesita el procedimiento wait para que espere
        ///a la respuesta, si ha respondido pone a 0 la variable result.
        /// </summary>
        private void ComprobarSiParar()
        {
            // This fixed wait is also what paces the main scan for every host that reaches the TJX
            // check, adding at least 500 ms per such address.
            System.Threading.Thread.Sleep(500);
            // result starts at -1 and is set only by getVersionDeLaMaquina. Any value other than 0
            // leads to the TJX worker being cancelled and disposed.
            if (result != 0)
            {
                workerTJX.CancelAsync();
                workerTJX.Dispose();
            }
        }

        /// <summary>
        /// Envía el comando Cross para comprobar si la máquina es una TJX, según la respuesta es o no.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void worker_DoWorkTJX(object sender, DoWorkEventArgs e)
        {
            //no es necesario el nº de serie puesto que no se abre ninguna conexión
            string sn = string.Empty;
            //inicializamos la herramienta que envía el comando, la dos primeras variables son la ip y puerto de la máquina
            //a la que hay que enviar el comando, clase de control de la máquina TJX
            BRIRITOR.TJX.Control.TJXControl tjxControl = new BRIRITOR.TJX.Control.TJXControl(ipAComprobar, 9900, sn);
            if (sn != null && sn != string.Empty)
            {
                result = tjxControl.instancia.getVersionDeLaMaquina(ipAComprobar,out _sw, out _hw, out _fw, false);
            } else
            {
                //la máquina no tiene el cross
                _sw = null;
            }

            System.Threading.Thread.Sleep(500);

            // The cancellation flag is read only after the version call and the sleep have
            // finished, so cancelling does not cut the call short.
            if (workerTJX.CancellationPending)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Comprueba que dispositivos están dispuestos en nuestra red, esta preparado para
        /// varias interfaz de red inalámbrica y ethernet.
        /// </summary>
        private void ejecutar()
        {
            //Obtenemos al host entry de la máquina, el host entri se llama así a la máquina en red.
            foreach (var laIPrealDelHost in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                //filtramos por ipv4
                if (laIPrealDelHost.AddressFamily.ToString() == "InterNetwork")
                {
                    // localIP is overwritten here for every IPv4 address, then replaced by the
                    // user's choice further down before the scan starts.
                    localIP = laIPrealDelHost.ToString();
                    //añadimos a la lista de ips encontradas
                    lstIPsEncontradas.Add(localIP);
                }
            }

            //preparamos la lista que mostrará el frmCombo y en la que saldran las subdirecciones de las Ips (IPs "Padre")
            List<string> lstCombo = new List<string>();

            //obtenemos las subdirecciones de las Ips encontradas 
            //(recorremos la lista de IPs locales "Padres" y por cada una obtenemos su subdirección y la añadimos a la lista que rellenará el Combobox del frmCombo)
            for (int iContador = 0; iContador < lstIPsEncontradas.Count; iContador++)
            {
                string[] ipRealParaSepararMarcadoras = lstIPsEncontradas[iContador].Split('.');
                //si tenemos dividida la ip en cuatro partes continuamos.
                if (ipRealParaSepararMarcadoras.Length == 4)
                {
                    lstCombo.Add(ipRealParaSepararMarcadoras[0] + "." + ipRealParaSepararMarcadoras[1] + "." + ipRealParaSepararMarcadoras[2]);
                }
            }

            //instanciamos el frmCombo
            frmCombo frm_carga_nueva_obra = new frmCombo(_ctrl, lstCombo, true);
            //le hacemos visible el campo de texto que es donde va la ip, si no lo hacemos solo la lista desplegable solo será visible
            frm_carga_nueva_obra.verEntradaManual(true);
            //cargamos los textos de los labels del frmCombo
            frm_carga_nueva_obra.setMensaje(_ctrl.Traductor("frmMesajeSearchPrintersRange"));
            frm_carga_nueva_obra.setTituloPantalla(_ctrl.Traductor("frmSelect_an_ip_range"));
            //y lo mostramos
            frm_carga_nueva_obra.ShowDialog();
            //comprobamos que la selección no sea nula
            if (frm_carga_nueva_obra.Pseleccion != null && frm_carga_nueva_obra.Pseleccion != string.Empty)
            {
                //si no es nula aplicamos la ip.
                localIP = frm_carga_nueva_obra.Pseleccion.ToString() + ".";
                //mostramos la interfaz que estará cargando.
                if (!worker.IsBusy)
                {
                    // Only datagridAll is cleared. Rows already in dataGridPrinters stay in place.
                    datagridAll.Rows.Clear();
                    worker.RunWorkerAsync();
                }
            }
            else
            {
                // An empty or cancelled selection closes the search window without scanning.
                this.Close();
                GC.Collect();
            }
        }

        /// <summary>
        /// Controlamos el cerrado del formulario el cancel asyncronous.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSearchPrinters_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // _cls is set only once worker_DoWork has started, so the workers are cancelled
                // and disposed only when a scan has begun. All exceptions during closing are
                // ignored.
                if (_cls != null)
                {
                    workerTJX.CancelAsync();
                    workerTJX.Dispose();
                    worker.CancelAsync();
                    worker.Dispose();
                    _cls.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Al mostrarse el formulario mostramos el diálogo de la carga de la ip.
        /// </summary>
        /// <param name="sender">Invocación</param>
        /// <param name="e">Argumentos</param>
        private void frmSearchPrinters_Shown(object sender, EventArgs e)
        {
            // A single style is built from datagridAll's first column and shared by every header
            // and cell of both grids.
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle(datagridAll.Columns[0].DefaultCellStyle);
            headerStyle.Font = new Font("Arial", 12, FontStyle.Regular);
            headerStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            headerStyle.ForeColor = Color.FromArgb(0, 32, 91);

            for (int i = 0; i < dataGridPrinters.Columns.Count; i++)
            {
                dataGridPrinters.Columns[i].HeaderCell.Style = headerStyle;
                dataGridPrinters.Columns[i].DefaultCellStyle = headerStyle;
            }

            for (int i = 0; i < datagridAll.Columns.Count; i++)
            {
                datagridAll.Columns[i].HeaderCell.Style = headerStyle;
                datagridAll.Columns[i].DefaultCellStyle = headerStyle;
            }

            // This runs from Shown rather than the constructor, so the range dialog opens over a
            // window that is already visible.
            ejecutar();
        }

        /// <summary>
        /// Evento que se lanza cuando se hace click en una celda, en este caso solamente se le es posible a la última columma,
        /// esto permite añadir la impresora localizada.
        /// </summary>
        /// <param name="sender">Invocación</param>
        /// <param name="e">Argumentos</param>
        private void dataGridPrinters_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //Controlamos que haya seleccionado la última columna.
            if (e.RowIndex > -1 && e.ColumnIndex == 2)
            {
                frmMensajePreguntaSioNo frm = new frmMensajePreguntaSioNo(_ctrl.Traductor("Frm_Message_Title_Info"), _ctrl.Traductor("Frm_Add_Printer_Search_Printer"), false, null, "", false, null);
                frm.ShowDialog();
                //Comprobamos que ha hecho click en aceptar
                if (frm.RespuestaAfirmativa)
                {
                    //inicializamos la impresora a la que se le asiganrán los datos.
                    BRIRITOR.Editor.Domain.Base_Objects.Printer impresora = new BRIRITOR.Editor.Domain.Base_Objects.Printer();
                    //la instanciamos.
                    impresora.PMAQUINA = new BaseMachine();
                    //guardamos el tag que contiene la fila.
                    object ob = dataGridPrinters.Rows[e.RowIndex].Tag;
                    // The Tag holds the array set in worker_ProgressChanged. Without it the
                    // printer keeps its defaults and only frmNewPrinter fills it in.
                    if (ob is Array)
                    {
                        Object[] arrayObject = (Object[])ob;

                        if (arrayObject[0] != null)
                        {
                            //hacemos el split de los dos puntos para separar el tipo de impresora y la versión de la misma.
                            string[] tipoImpresora = arrayObject[0].ToString().Split(':');
                            if (tipoImpresora[0] != null)
                            {
                                //le pasamos el tipo.
                                switch (tipoImpresora[0].ToUpper().ToString().Replace(" ", ""))
                                {
                                    case "TJX":
                                        impresora.IsModalPrinter = false;
                                        impresora.PRINTER_PORT = 9900;
                                        impresora.PRINTER_TYPE = ctrlPrincipal.MachineTypes.TJX;
                                        impresora.PRINTER_NAME = "TJX";
                                        // The height goes through the culture separator
                                        // conversion, so "12.7" reaches cultures that use a comma
                                        // as "12,7".
                                        impresora.PMAQUINA.HEIGHT = _ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7").ToString();
                                        impresora.PMAQUINA.NAME = "TJX";
                                        impresora.PMAQUINA.TYPE = Convert.ToString(ctrlPrincipal.MachineTypes.TJX);
                                        break;

                                    case "MRX735":
                                        impresora.IsModalPrinter = false;
                                        impresora.PRINTER_PORT = 9900;
                                        impresora.PRINTER_TYPE = ctrlPrincipal.MachineTypes.Aplink;
                                        impresora.PRINTER_NAME = "MRX735";
                                        impresora.PMAQUINA.HEIGHT = _ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8").ToString();
                                        impresora.PMAQUINA.NAME = "MRX 735";
                                        impresora.PMAQUINA.TYPE = Convert.ToString(ctrlPrincipal.MachineTypes.Aplink);
                                        break;
                                    case "MRX140":
                                        impresora.IsModalPrinter = false;
                                        impresora.PRINTER_PORT = 9900;
                                        impresora.PRINTER_TYPE = ctrlPrincipal.MachineTypes.Aplink;
                                        impresora.PRINTER_NAME = "MRX140";
                                        impresora.PMAQUINA.HEIGHT = _ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6").ToString();
                                        impresora.PMAQUINA.NAME = "MRX140";
                                        impresora.PMAQUINA.TYPE = Convert.ToString(ctrlPrincipal.MachineTypes.Aplink);
                                        break;
                                    case "MRX72":
                                        impresora.IsModalPrinter = false;
                                        impresora.PRINTER_PORT = 9900;
                                        impresora.PRINTER_TYPE = ctrlPrincipal.MachineTypes.Aplink;
                                        impresora.PRINTER_NAME = "MRX72";
                                        impresora.PMAQUINA.HEIGHT = _ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8").ToString();
                                        impresora.PMAQUINA.NAME = "MRX72";
                                        impresora.PMAQUINA.TYPE = Convert.ToString(ctrlPrincipal.MachineTypes.Aplink);
                                        break;
                                }
                            }
                        }

                        //Le pasamos la IP a la impresora
                        if (arrayObject[1] != null)
                        {
                            impresora.PRINTER_IP = arrayObject[1].ToString();
                        }
                    }
                    //Mostramos el insertar impresora con la impresora ya cargada.
                    frmNewPrinter fnp = new frmNewPrinter(_ctrl, false);
                    fnp.InsertarValoresCuandoLaImpresoraEsNueva(impresora);
                    fnp.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Se sustitye el private void tabControl_DrawItem para suavizar los tabs y poder añadir los colores que nos interesan.
        /// </summary>
        /// <param name="sender">invocación</param>
        /// <param name="e">argumentos</param>
        private void tabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush _TextBrush;

            // Get the item from the collection.
            TabPage _TabPage = this.tabControl.TabPages[e.Index];

            // Get the real bounds for the tab rectangle.
            Rectangle _TabBounds = tabControl.GetTabRect(e.Index);

            // The selected tab is filled with Cornsilk, the same colour as the tab pages, so it
            // looks joined to its page. Other tabs use the default background.
            if (e.State == DrawItemState.Selected)
            {
                // Draw a different background color, and don't paint a focus rectangle.
                _TextBrush = new SolidBrush(Color.FromArgb(0, 32, 91));                
                g.FillRectangle(Brushes.Cornsilk, e.Bounds);
            }
            else
            {
                _TextBrush = new SolidBrush(e.ForeColor);
                e.DrawBackground();
            }

            // Use our own font.

            Font _TabFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
            StringFormat _StringFlags = new StringFormat();
            _StringFlags.Alignment = StringAlignment.Center;
            _StringFlags.LineAlignment = StringAlignment.Center;
            // The text is centred in the rectangle from GetTabRect, not in e.Bounds.
            g.DrawString(_TabPage.Text, _TabFont, _TextBrush, _TabBounds, _StringFlags);
            _StringFlags.Dispose();
            _TabFont.Dispose();
            _TextBrush.Dispose();

        }


        /// <summary>
        /// Obtenemos el nombre de host mediante la IP, pero en tiempos controlado se realiza con el GetHostEntry
        /// Esta función le dice al método que no vaya muy lento.
        /// </summary>
        /// <param name="ip">IP para hacer la búsqueda.</param>
        /// <param name="timeout">Tiempo máximo que tiene el GetHostEntry</param>
        /// <returns>En caso que fuese satisfactoria se pone el nombre de host de lo contrario se pone unknown.</returns>
        public string GetReverseDNS(string ip, int timeout)
        {
            try
            {
                //handler que sabemos que siempre contesta y es este.
                GetHostEntryHandler callback = new GetHostEntryHandler(Dns.GetHostEntry);
                //creamos una instancia del asíncrono  
                IAsyncResult result = callback.BeginInvoke(ip, null, null); 

                //controlamos el tiempo que el método va a esperar la respuesta sea suficiente en caso de 
                //que una función sea lenta en otro equipo.
                if (result.AsyncWaitHandle.WaitOne(timeout, false))
                {
                    //retornamos el nombre de host.
                    return callback.EndInvoke(result).HostName;
                }
                else
                {
                    //si se ha pasado del tiempo máximo retornamos unknown
                    return _ctrl.Traductor("frmMensajeSearchPrinterUnknown");
                }
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                //retornamos que eel nombre del host es unknown.
                return _ctrl.Traductor("frmMensajeSearchPrinterUnknown");
            }
        }
        #endregion
    }
}
