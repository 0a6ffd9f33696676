/*
 * Lists reachable Aplink printers in a combo box and opens a VNC view of the chosen one. The
 * constructor fills cmbImpresoras and lstIps in step, so the combo's selected index is also the
 * index into lstIps. Shown selects the first entry and calls the same connect routine as the
 * picture-box click, which drops any open session before connecting. VersionV2Soportada asks a
 * printer for its versions over the Aplink API and decides whether newer machines are listed.
 * Closing the form disconnects the remote desktop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRIRITOR.Aplink.API.Commands;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Persistance;
using VncSharp;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.VNC
{
    // BRIRITOR.Printer (part 006) is a namespace; the machine record is this class.
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    public partial class frmGeneralVNC : Form
    {
        #region "Atributos e instancias"

        /// <summary>
        /// Supplies the printer list, the connected machine, configuration, version-string
        /// conversion and translations used throughout the form.
        /// </summary>
        private ctrlPrincipal ctrl;
        private PrinterList listPrinters;
        /// <summary>
        /// IPs in the same order as cmbImpresoras.Items; picConectar_Click reads it by the combo's
        /// selected index, so both lists must always be added to together.
        /// </summary>
        private List<string> lstIps = new List<string>();

        #endregion

        public frmGeneralVNC(ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            // Runs the pings and version queries synchronously, so building the form blocks until
            // every candidate printer has answered or timed out.
            CargarImpresoras();
        }

        private void CargarImpresoras()
        {
            // The combo items and lstIps are reset together so a reload cannot leave them out of
            // step.
            cmbImpresoras.Items.Clear();
            lstIps = new List<string>();
            listPrinters = ctrl.DevolverImpresoras();

            // Reordered copy of the list: entries whose IP equals the connected machine's come
            // first, so they land at index 0 and are auto-connected on Shown; every other entry
            // follows in its original order.
            List<Printer> listaOtros = new List<Printer>();

            //Busca primero la de la identificada por la MRXV2 que estamos conectados
            for (int t = 0; t < listPrinters.listPrinters.Count; t++)
            {
                // Every entry matching the IP is taken, not just the first, so duplicates keep
                // their relative order.
                if (listPrinters.listPrinters[t].PRINTER_IP.Equals(ctrl.machine.PRINTER_IP))
                {
                    listaOtros.Add(listPrinters.listPrinters[t]);
                }
            }

            //Busca las demas
            for (int t = 0; t < listPrinters.listPrinters.Count; t++)
            {
                if (!listPrinters.listPrinters[t].PRINTER_IP.Equals(ctrl.machine.PRINTER_IP))
                {
                    listaOtros.Add(listPrinters.listPrinters[t]);
                }
            }

            //Busca solo las impresoras de tipo MRXV2 que respondan al ping
            for (int i = 0; i < listaOtros.Count; i++)
            {
                // Only Aplink machines are considered; other types are dropped even if they are
                // reachable.
                if (listaOtros[i].PRINTER_TYPE.Equals(ctrlPrincipal.MachineTypes.Aplink))
                {
                    System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                    // Ping timeout in milliseconds; a printer that answers later is treated as
                    // absent.
                    int intTime_out = 100;
                    // An exception thrown by Send is not caught in this method and leaves the
                    // constructor.
                    System.Net.NetworkInformation.PingReply rep = ping.Send(listaOtros[i].PRINTER_IP, intTime_out);
                    // Disposing the Ping does not affect rep, which is still read below.
                    ping.Dispose();
                    //Si llega a hacer ping a la impresora es que existe, entonces la mostrara en la lista de impresoras
                    string estado = rep.Status.ToString();
                    // Compares status names as strings; any status other than Success, including
                    // TimedOut, skips the printer.
                    if (estado.Equals(System.Net.NetworkInformation.IPStatus.Success.ToString()))
                    {
                        // Machines reported as the newer kind must also pass VersionV2Soportada;
                        // other reachable Aplink machines are listed without a version check.
                        if (ctrl.getMaquinaNuevaV2(listaOtros[i]))
                        {
                            if (VersionV2Soportada(listaOtros[i].PRINTER_IP))
                            {
                                cmbImpresoras.Items.Add(listaOtros[i].PMAQUINA.NAME + "-" + listaOtros[i].PRINTER_IP);
                                lstIps.Add(listaOtros[i].PRINTER_IP);
                            }
                        }
                        else
                        {
                            cmbImpresoras.Items.Add(listaOtros[i].PMAQUINA.NAME + "-" + listaOtros[i].PRINTER_IP);
                            lstIps.Add(listaOtros[i].PRINTER_IP);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the printer answers the Version command successfully with an
        /// application version of at least 2.17 and a machine version of at least 2327; every other
        /// path, including any exception, returns false.
        /// </summary>
        public bool VersionV2Soportada(string ip)
        {
            BRIRITOR.Aplink.API.Printer p;
            try
            {
                p = new BRIRITOR.Aplink.API.Printer();
                p.Encoding = ctrl.configuracion.getEncoding();
                p.IpAddress = ip;
                // The port comes from the connected machine, not from the queried printer, so
                // every IP is contacted on that same port.
                p.TcpPort = ctrl.machine.PRINTER_PORT;
                p.Timeout = 2000;
                VersionAnswer versionAnswer = new BRIRITOR.Aplink.API.Commands.Version().Send(p);

                if (versionAnswer.CommandSuccessful == true)
                {
                    if (versionAnswer.Versions.Count > 0)
                    {
                        // Get versions from printer
                        string AppVersion = versionAnswer.Versions[0].Version.ToString();
                        // The machine version is optional; when only one entry is returned it
                        // becomes an empty string.
                        string MachineVer = versionAnswer.Versions.Count > 1 ? versionAnswer.Versions[1].Version.ToString() : string.Empty;

                        try
                        {
                            double valApp = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(AppVersion));

                            double valMachine = 0;

                            try
                            {
                                valMachine = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(MachineVer));
                            }
                            catch
                            {
                                // A missing or unparsable machine version is set to exactly the
                                // threshold below, so the result then depends only on the
                                // application version: app 2.17 with one version entry gives 2.17
                                // >= 2.17 and 2327 >= 2327, so true.
                                valMachine = 2327;
                            }

                            // Both conditions must hold, so app 2.2 with machine 2300 returns
                            // false.
                            if (valApp >= 2.17 && valMachine >= 2327)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Auto-connects to the first listed printer, which is the connected machine when it passed
        /// the filters; with an empty list nothing happens.
        /// </summary>
        private void frmGeneralVNC_Shown(object sender, EventArgs e)
        {
            if (cmbImpresoras.Items.Count > 0)
            {
                cmbImpresoras.SelectedIndex = 0;
                cmbImpresoras.Refresh();
                picConectar_Click(null, null);

            }
        }

        private void picConectar_Click(object sender, EventArgs e)
        {
            try 
            {
                // Dropping the current session first lets the same control be reused when another
                // printer is picked.
                if (rd.IsConnected) 
                { 
                    rd.Disconnect(); 
                }

                int posicion = cmbImpresoras.SelectedIndex;

                // With no selection SelectedIndex is -1 and this indexer throws, which the catch
                // below turns into the failure title.
                string strIp = lstIps[posicion];


                this.Text = "VNC  DESIGNER-" + cmbImpresoras.Items[posicion].ToString();
                rd.AutoSize = false;
                rd.SetScalingMode(true);

                rd.Connect(strIp, false, true);
                
            }
            catch 
            {
                // Any failure, including connect errors, is reported only through the window
                // title, using the translated text from ctrl.Traductor.
                this.Text = ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_Title");
            }
        }

        private void frmGeneralVNC_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Errors while disconnecting are swallowed so they cannot stop the form from
                // closing.
                if (rd.IsConnected) { rd.Disconnect(); }
            }
            catch { }
        }
    }
}
