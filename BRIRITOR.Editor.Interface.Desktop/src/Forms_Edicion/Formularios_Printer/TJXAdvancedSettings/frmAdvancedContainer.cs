/*
 * Builds the advanced TJX settings window around working copies of the machine's print, base time,
 * lamp, cell and firing settings, obtained through Clone() in DuplicarClases. The constructor
 * makes those copies first, then hands the same instances to one panel per tab and to the summary
 * panel. Changing tabs saves the panel being left and loads the one entered. Accept saves the
 * current tab, writes the copies back to ctrl.machine, mirrors key values into PMAQUINA, sends ink
 * settings when connected and persists the printer. The USB button writes the copies back and
 * exports them to a chosen drive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Domain.Base_Objects.ClassesPrintTIJ;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.panelesDeConfiguracion;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.TJX.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings
{
    public partial class frmAdvancedContainer : Form
    {
        /// <summary>
        /// Win32 SendMessage, used only with WM_SETREDRAW, where the bool wParam turns redrawing of
        /// the window off (false) or back on (true).
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr wnd, int msg, bool param, int lparam);
        public static int WM_SETREDRAW = 0x000B;

        ctrlPrincipal ctrl;
        /// <summary>
        /// Accept and the USB export set this true and Cancel sets it false, so after Close it
        /// tells the caller whether settings were stored.
        /// </summary>
        public bool salirYGuardar = false;
        pnlPrint pnlImpresion;
        pnlLine pnlLinea;
        pnlLamp pnlLampara;
        pnlCartridge pnlCartucho;
        pnlTimeAndIp pnlDateAndTime;
        pnlInicial pnlSummary;
        /// <summary>
        /// Working copies made in DuplicarClases; the same instances go to every panel and are
        /// assigned back to ctrl.machine on accept or USB export.
        /// </summary>
        TIJBasetime basetime;
        TIJCell cell;
        TIJFiring firing;
        TIJLamp lamp;
        TIJPrint print;
        TJXControl tjx;
        /// <summary>
        /// Tab index that was selected before the latest change; 0 is the Summary tab, which has no
        /// panel to save on leaving.
        /// </summary>
        public int indexAntiguo;
        /// <summary>
        /// Passed into each new pnlInicial; cargarPantallaPrincipal sets it true after building
        /// one, and the summary's LeerValoresNetworkYDate event can set it back to false.
        /// </summary>
        public bool IpYFechaLeidaunaVez;
        //para no volver a leer los valores de 24v, lamp y spit...
        public bool LeidoLosValoresDelCartucho;

        /// <summary>
        /// Header colour per tab page, filled by SetTabHeader and read by TabControl_DrawItem,
        /// whose indexer throws if a drawn page has no entry.
        /// </summary>
        public Dictionary<TabPage, Color> TabColors = new Dictionary<TabPage, Color>();

        /// <summary>
        /// Requires ctrl.machine to hold all five TIJ settings objects and a parseable PRINTER_IP,
        /// because DuplicarClases runs before anything else.
        /// </summary>
        public frmAdvancedContainer(ctrlPrincipal ctrl, TJXControl tjx)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.tjx = tjx;

            // Must run before the panels are created, since they receive print, basetime, cell,
            // lamp and firing and would otherwise get null.
            DuplicarClases();
            pnlImpresion = new pnlPrint(this.ctrl, print, this.tjx);
            pnlLinea = new pnlLine(this.ctrl, basetime, cell, print, lamp, this.tjx);
            pnlLampara = new pnlLamp(this.ctrl, lamp, basetime, this.tjx);
            // The flag is passed by value, so it is still false at this point and later changes to
            // the field do not reach the panel.
            pnlCartucho = new pnlCartridge(this.ctrl, firing, this.tjx, LeidoLosValoresDelCartucho);
            pnlDateAndTime = new pnlTimeAndIp(this.ctrl, this.tjx);

            pnlImpresion.SalirpanelPrint += pnlImpresion_salir;
            pnlLinea.SalirpanelLine += pnlLinea_salir;
            // Both the print and line panels report format names through the same handler,
            // collecting them into one list.
            pnlImpresion.enviarMensajeEnviarFormato += Al_Cerrar_enviarMensajeEnviarFormato;
            pnlLinea.enviarMensajeEnviarFormato+= Al_Cerrar_enviarMensajeEnviarFormato;
            pnlLampara.SalirpanelLampara += pnlLampara_salir;
            pnlCartucho.SalirpanelCartridge += pnlCartucho_salir;
            //pnlDateAndTime, no importa si se sale

            pnlCartucho.LeerValoresLeerCartucho += PnlCartucho_LeerValoresLeerCartucho;

            // Builds the summary panel last, once the copies and the other panels exist.
            cargarPantallaPrincipal();
        }

        /// <summary>
        /// Returns only the TestConnection result; the version string it fills by ref is discarded.
        /// </summary>
        private bool comprobarSiEsUnTJX()
        {
            string version = String.Empty;
            bool portCOM = tjx.TestConnection(ref version);
            return portCOM;
        }

        /// <summary>
        /// Format names reported by the panels, kept in arrival order with duplicates; accept joins
        /// them into one message.
        /// </summary>
        public List<string> lstEnviarMensajeFormato = new List<string>();
        private void Al_Cerrar_enviarMensajeEnviarFormato(string parametro)
        {
            lstEnviarMensajeFormato.Add(parametro);
        }

        //esto se va a llamar con el evento Shown
        private void ConfigurarIdiomasYPaneles()
        {
            //aqui lo que hacemos es traducir los textos de los tab y ponerles los paneles a cada tabpage...
            tabPageLine.Controls.Add(pnlLinea);
            // Adding a control to a tab page's Controls moves it there from any previous parent,
            // which puts back panels shown in pnlContenedor.
            tabPageLamp.Controls.Add(pnlLampara);
            tabPageCartridge.Controls.Add(pnlCartucho);
            tabPagePrinter.Controls.Add(pnlImpresion);
            tabPageSummary.Controls.Add(pnlSummary);

            // Tab captions come from translation keys, so they change with the interface language.
            tabPageLine.Text = ctrl.Traductor("Frm_Prop_Base_Line");
            tabPageCartridge.Text = ctrl.Traductor("Frm_TIJ_Current_Cartridge");
            tabPageLamp.Text = ctrl.Traductor("Frm_TJX_LAMP_Title");
            tabPagePrinter.Text = ctrl.Traductor("Frm_RIJ_Print_Parameters");
            tabPageSummary.Text = ctrl.Traductor("Frm_Prop_Base_Summary");
        }

        public void DuplicarClases()
        {//estas variables son para realizar las comparaciones necesarias
            // Comparisons and edits work on these copies, so ctrl.machine is only changed when
            // accept or USB export assigns them back.
            print = (TIJPrint)this.ctrl.machine.tijPrint.Clone();
            basetime = (TIJBasetime)this.ctrl.machine.tijBasetime.Clone();
            lamp = (TIJLamp)this.ctrl.machine.tijLamp.Clone();
            cell = (TIJCell)this.ctrl.machine.tijCell.Clone();
            firing = (TIJFiring)this.ctrl.machine.tijFiring.Clone();
            //-------lblOnOff--------
            int timeout = 500;
            // IPAddress.Parse throws on a malformed address and Ping.Send waits at most 500 ms, so
            // construction can fail or pause here.
            System.Net.IPAddress ip = System.Net.IPAddress.Parse(ctrl.machine.PRINTER_IP);
            System.Net.NetworkInformation.PingReply reply;
            using (System.Net.NetworkInformation.Ping x = new System.Net.NetworkInformation.Ping())
            {
                reply = x.Send(ip, timeout);
            }
            string version = this.tjx.versionAlCrear;
            // Three outcomes: reachable with a version marks the connection "on" and hides USB;
            // reachable without a version shows the not-TJX message and marks "off"; unreachable
            // marks "off". The Tag later decides whether accept sends INK_CONFIG.
            if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
            {
                if (version == String.Empty)
                {//esto es por si esta apagada la impresora!!!
                    lblIpAdress.Text = ctrl.machine.PRINTER_IP.ToString();
                    lblValueName.Text = ctrl.machine.PRINTER_NAME;
                    lblMensajeNoEsUnTJX.Text = ctrl.Traductor("frm_Advanced_TJX_No_TJX_Printer");
                    lblMensajeNoEsUnTJX.Visible = true;
                    picComprobarConexion.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.NOConexionTIJ;
                    picComprobarConexion.Tag = "off";
                    picUSB.Visible = true;
                }
                else
                {
                    lblIpAdress.Text = ctrl.machine.PRINTER_IP.ToString();
                    lblValueName.Text = ctrl.machine.PRINTER_NAME;
                    picComprobarConexion.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.SIConexionTIJ;
                    picComprobarConexion.Tag = "on";
                    picUSB.Visible = false;
                }
            }
            else
            {
                lblIpAdress.Text = ctrl.machine.PRINTER_IP.ToString();
                lblValueName.Text = ctrl.machine.PRINTER_NAME;
                picComprobarConexion.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.NOConexionTIJ;
                picComprobarConexion.Tag = "off";
                picUSB.Visible = true;
            }

            // A null version also counts as no connection here, unlike the String.Empty check
            // above.
            version = this.tjx.versionAlCrear;

            bool tenemosVersion = false;
            //si tenemos conexion con la impresora puedo traerme los datos y mostrarlos...
            if (version != null && version != String.Empty)
                tenemosVersion = true;

            if (tenemosVersion==true)
            {
                // INK_INFO must contain all three keys, otherwise the dictionary indexer throws; a
                // null or empty result leaves the cloned firing values unchanged.
                Dictionary<string, string> dic = tjx.instancia.INK_INFO();
                if (dic != null && dic.Count > 0)
                {
                    firing.pulsewarming = Convert.ToDouble((Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(dic["PREWARNING_PULSE"]))) / 1000.0);
                    firing.pulsewidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(dic["FIRING_PULSE"]));
                    firing.voltage = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(dic["FIRING_VOLTAGE"]));
                    firing.warming = Convert.ToDouble(5000);
                }
            }
        }

        /// <summary>
        /// Rebuilds the summary from scratch on every call so it shows the current copies; the old
        /// instance is disposed, and its event subscriptions go with it.
        /// </summary>
        public void cargarPantallaPrincipal()
        {
            if (pnlSummary != null)
                pnlSummary.Dispose();
            pnlSummary = new pnlInicial(ctrl, print, basetime, cell, lamp, firing, tjx, IpYFechaLeidaunaVez);
            // Only the first build sees the flag as false unless the summary event resets it, so
            // later rebuilds skip reading network and date again.
            IpYFechaLeidaunaVez = true;
            pnlSummary.Location = new System.Drawing.Point(0, 0);
            pnlSummary.llenarPanel();

            // Handlers are attached to each new instance because the previous panel, and its
            // subscriptions, was just disposed.
            pnlSummary.verPanel += new pnlInicial.VerPanel(cambiarPanel_click);
            pnlSummary.LeerValoresNetworkYDate += new pnlInicial.LeerNetworkAndDate(PnlSummary_LeerValoresNetworkYDate);
            this.progressBar.Enabled = false;
            this.Text = "TJX " + ctrl.Traductor("Frm_New_Printer_Tit_Settings");

            tabPageSummary.Controls.Clear();
            tabPageSummary.Controls.Add(pnlSummary);
        }

        /// <summary>
        /// Stores the inverse of leer: leer true means the next summary build must read network and
        /// date again.
        /// </summary>
        private void PnlSummary_LeerValoresNetworkYDate(bool leer)
        {
            if (leer)
            {
                IpYFechaLeidaunaVez = false;
            }
            else
            {
                IpYFechaLeidaunaVez = true;
            }
        }

        /// <summary>
        /// The summary panel asks for a panel by id, numbered differently from the tabs: 0 print, 1
        /// lamp, 2 line, 3 cartridge. The chosen panel is moved into pnlContenedor and loaded; its
        /// Salir event later puts it back.
        /// </summary>
        private void cambiarPanel_click(int idPanel)
        {

            switch (idPanel)
            {
                case 0:
                    this.pnlContenedor.Controls.Add(pnlImpresion);
                    pnlImpresion.cargarPanel();
                    break;
                    
                case 1:
                    pnlContenedor.Controls.Add(pnlLampara);
                    pnlLampara.cargarPanel();
                    break;

                case 2:
                    pnlContenedor.Controls.Add(pnlLinea);
                    pnlLinea.cargarPanel();
                    break;

                case 3:
                    pnlContenedor.Controls.Add(pnlCartucho);
                    pnlCartucho.cargarPanel();
                    break;
            }

            // Runs for any id, including an unknown one, so the bottom bar stays disabled until a
            // panel's exit handler enables it.
            EnabledPanelDown(false);
        }

        

        /// <summary>
        /// Inverts the flag: leer false marks the cartridge values as already read, leer true
        /// forces them to be read again.
        /// </summary>
        private void PnlCartucho_LeerValoresLeerCartucho(bool leer)
        {
            if (!leer)
            {
                pnlCartucho.LeidoValoresCartucho = true;
            }
            else
            {
                pnlCartucho.LeidoValoresCartucho = false;
            }
        }

        /// <summary>
        /// Disabling pnlDown also disables its child picUSB, while accept and cancel are hidden as
        /// well.
        /// </summary>
        private void EnabledPanelDown(bool enabled)
        {
            if (enabled)
            {
                this.pnlDown.Enabled = true;
                this.picAccept.Visible = true;
                this.picCancel.Visible = true;
            }
            else
            {
                this.pnlDown.Enabled = false;
                this.picAccept.Visible = false;
                this.picCancel.Visible = false;
            }
        }
        
        /// <summary>
        /// Tab order is Summary, Line, Printer, Lamp, Cartridge, so index 0 saves nothing and
        /// indexes 1 to 4 save the matching panel before the copies are written back.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            int index = TabControl.SelectedIndex;
            switch (index)
            {
                case 1:
                    pnlLinea.guardarAlCambiar_Click();
                    break;
                
                case 2:
                    pnlImpresion.guardarAlCambiar_Click();
                    break;
                
                case 3:
                    pnlLampara.guardarAlCambiar_Click();
                    break;
                
                case 4:
                    pnlCartucho.guardarAlCambiar_Click();
                    break;
                
            }
            // Vertical resolution is 600 when the print panel reports vertical600 and 300
            // otherwise.
            if (pnlImpresion.vertical600)
    
            {
                ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 600;
            }
            else
            {
                ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 300;
            }
          
            ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = Convert.ToInt16(print.horizres);
            ctrl.machine.PMAQUINA.REV_HORIZ = print.rev_hor.ToString();
            ctrl.machine.PMAQUINA.REV_VERT = print.rev_vert.ToString();
            // DPI is horizontal/vertical, for example horizres 600 with vertical 300 gives
            // "600/300".
            ctrl.machine.PMAQUINA.DPI = ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL.ToString() + "/" + ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL.ToString();

            ctrl.machine.PMAQUINA.PRINT_SPEED = basetime.speed;

            ctrl.machine.PMAQUINA.MODE = cell.mode.ToString();
            ctrl.machine.PMAQUINA.TIME_PERIOD = cell.period;
            ctrl.machine.PMAQUINA.DISTANCE = cell.distance;
            ctrl.machine.PMAQUINA.DELAY = print.delay_right;

            // Only a base time mode of exactly 0.0 turns the encoder off; any other value turns it
            // on.
            if (basetime.mode == 0.0)
            {
                ctrl.machine.PMAQUINA.ENCODER = false;
            }
            else
            {
                ctrl.machine.PMAQUINA.ENCODER = true;
            }
            ctrl.machine.tijBasetime = basetime;
            ctrl.machine.tijCell = cell;
            ctrl.machine.tijFiring = firing;
            // A positive spitting value makes INK_CONFIG request a new cleaning.
            bool reClean = false;
            if (firing.spitting > 0)
            { reClean = true; }
            //Si el boton esta habilitado, quiere decir que tenemos conexion con la impresora.
            if (picComprobarConexion.Tag != null && picComprobarConexion.Tag.Equals("on"))
            {
                tjx.instancia.INK_CONFIG(firing.pulsewidth.ToString(),
                                firing.voltage.ToString(),
                                firing.pulsewarming.ToString(),
                                firing.warming.ToString(),
                                reClean);//spitting serviría para volver a limpiar
            }
            ctrl.machine.tijLamp = lamp;
            ctrl.machine.tijPrint = print;
            // Persists only after every copy has been assigned back to ctrl.machine.
            ctrl.GuardarImpresora();

            salirYGuardar = true;
            // Joins names with ", ": ["A", "B"] gives "A, B", passed to the message as "(A, B), ".
            // An empty first name leaves formatos empty, so the next name is taken without a
            // leading comma.
            if (lstEnviarMensajeFormato != null && lstEnviarMensajeFormato.Count > 0)
            {
                string formatos = string.Empty;
                for (int i = 0; i < lstEnviarMensajeFormato.Count; i++)
                {
                    if (formatos == string.Empty)
                    {
                        formatos = lstEnviarMensajeFormato[i];
                    }
                    else
                    {
                        formatos = formatos + ", " + lstEnviarMensajeFormato[i];
                    }
                }
                string mensaje = string.Format(ctrl.Traductor("Frm_TJX_resubmit_format"), "("+formatos+"), ");
                    
                frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), mensaje, 2, true, false);
                frm.ShowDialog();
            }
            // Closes only after the resubmit message dialog returns.
            this.Close();

        }

        /// <summary>
        /// None of the copies are assigned back to ctrl.machine in this handler.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {            
            salirYGuardar = false;
            this.Close();
        }

        /// <summary>
        /// Returns the panel from pnlContenedor to its tab page, rebuilds the summary so it shows
        /// any edits and restores the bottom bar; the other three exit handlers do the same for
        /// their panels.
        /// </summary>
        private void pnlImpresion_salir(bool Guardar)
        {
            tabPagePrinter.Controls.Add(pnlImpresion);
            cargarPantallaPrincipal();
            EnabledPanelDown(true);
        }

        private void pnlCartucho_salir(bool Guardar)
        {
            tabPageCartridge.Controls.Add(pnlCartucho);
            cargarPantallaPrincipal();
            EnabledPanelDown(true);
        }

        private void pnlLampara_salir(bool Guardar)
        {
            tabPageLamp.Controls.Add(pnlLampara);
            cargarPantallaPrincipal();
            EnabledPanelDown(true);
        }

        private void pnlLinea_salir(bool Guardar)
        {
            tabPageLine.Controls.Add(pnlLinea);
            cargarPantallaPrincipal();
            EnabledPanelDown(true);
        }

        /// <summary>
        /// Writes the copies back and persists them like accept, but sends INK_CONFIG without
        /// checking the connection Tag, does not save the current tab's panel and does not update
        /// PMAQUINA.
        /// </summary>
        private void picUSB_Click(object sender, EventArgs e)//Guardar configuración en Pen
        {//GuardarConfigNewEnUnPen
            ctrl.machine.tijBasetime = basetime;
            ctrl.machine.tijCell = cell;
            ctrl.machine.tijFiring = firing;
            bool reClean = false;
            if (firing.spitting > 0)
            { reClean = true; }
            tjx.instancia.INK_CONFIG(firing.pulsewidth.ToString(),
                            firing.voltage.ToString(),
                            firing.pulsewarming.ToString(),
                            firing.warming.ToString(),
                            reClean);//spitting serviría para volver a limpiar
            ctrl.machine.tijLamp = lamp;
            ctrl.machine.tijPrint = print;
            ctrl.GuardarImpresora();

            salirYGuardar = true;

            // With no USB drive the settings are already saved but the form stays open after the
            // error message.
            List<string> listaDirectorios = ctrl.getUSBConectados();
            if (listaDirectorios.Count > 0)
            {//guardamos en el USB de la impresora
                frmCombo frm = new frmCombo(ctrl, listaDirectorios, false);
                frm.ShowDialog();
                // A null selection from frmCombo leaves the form open, with nothing exported to a
                // drive.
                if (frm.Pseleccion != null)
                {
                    string directorioConfigNew = frm.Pseleccion;
                    tjx.instancia.GuardarConfigNewEnUnPen(directorioConfigNew, ctrl.machine.tijLamp.dicLamp(), ctrl.machine.tijBasetime.dicBaseTime(),
                        ctrl.machine.tijPrint.dicPrint(), ctrl.machine.tijFiring.dicFiring(), ctrl.machine.tijCell.dicCell());
                    //tjx.instancia va directamente a la libreria y me genera el config.new y el update.txt. 
                    
                    //ahora comprobar que el update.txt, porque si no lo hacemos antes de que escriba en los datos en el Config.new, sino
                    //puede que el efecto de limpiar los datos, borre el update.txt.
                    using (System.IO.StreamWriter writerScan = new System.IO.StreamWriter(System.IO.Path.Combine(directorioConfigNew, "UPDATE.TXT"), true))
                    {
                        writerScan.WriteLine("\\config.new");
                    }
                    frmMensajeUnicoOk frmConexionCorecta = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Export_Correct_Export"), 2, true, false);
                    frmConexionCorecta.ShowDialog();
                    this.Close();
                }
            }
            else
            {
                frmMensajeUnicoOk frmErrorCorecta = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Import_Error_USB_Connect"), 2, true, false);
                frmErrorCorecta.ShowDialog();
            }

        }

        /// <summary>
        /// Saves the panel of the tab being left unless it was Summary, records the new index, then
        /// loads the panel of the tab entered. For example, going from Line (1) to Lamp (3) saves
        /// pnlLinea, sets indexAntiguo to 3 and calls pnlLampara.cargarPanel().
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            //ver en que path estamos...
            int index = ((TabControl)sender).SelectedIndex;

            if (indexAntiguo != 0)
            {
                
                switch (indexAntiguo)
                {
                    case 1:
                        pnlLinea.guardarAlCambiar_Click();
                        break;
                    case 2:
                        pnlImpresion.guardarAlCambiar_Click();
                        break;
                    case 3:
                        pnlLampara.guardarAlCambiar_Click();
                        break;
                    case 4:
                        pnlCartucho.guardarAlCambiar_Click();
                        break;
                }
                indexAntiguo = index;
            }
            else
            {
                indexAntiguo = index;
            }

            switch (index)
            {
                case 0:
                    // Returning to Summary rebuilds it so it reflects values saved from the other
                    // tabs.
                    cargarPantallaPrincipal();
                    break;
                case 1:
                    pnlLinea.cargarPanel();
                    break;
                case 2:
                    pnlImpresion.cargarPanel();
                    break;
                case 3:
                    pnlLampara.cargarPanel();
                    break;
                case 4:
                    pnlCartucho.cargarPanel();
                    break;
            }

            // Turns redrawing back on after TabControl_Selecting turned it off, then forces a full
            // repaint so the switched content appears at once.
            ResumeDrawing(this.Handle);
            this.Refresh();
            this.Update();
        }
        /// <summary>
        /// Gives all five pages the same light grey; TabPages[4] throws if the control has fewer
        /// than five pages.
        /// </summary>
        private void ConfigurarTabs()
        {
            SetTabHeader(TabControl.TabPages[0], Color.FromArgb(246, 246, 246));
            SetTabHeader(TabControl.TabPages[1], Color.FromArgb(246, 246, 246));
            SetTabHeader(TabControl.TabPages[2], Color.FromArgb(246, 246, 246));
            SetTabHeader(TabControl.TabPages[3], Color.FromArgb(246, 246, 246));
            SetTabHeader(TabControl.TabPages[4], Color.FromArgb(246, 246, 246));
        }

        /// <summary>
        /// Invalidate makes the tab control repaint so DrawItem picks up the new colour.
        /// </summary>
        private void SetTabHeader(TabPage page, Color color)
        {
            TabColors[page] = color;
            TabControl.Invalidate();
        }

        private void TabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Text is centred in the tab bounds: a 100-pixel-wide tab with 60-pixel text starts 20
            // pixels in, and the +1 nudges it down one pixel.
            using (Brush br = new SolidBrush(TabColors[TabControl.TabPages[e.Index]]))
            using (Font fontTAB = new Font("Arial", 12.0f))
            {
                e.Graphics.FillRectangle(br, e.Bounds);
                SizeF sz = e.Graphics.MeasureString(TabControl.TabPages[e.Index].Text, fontTAB);
                e.Graphics.DrawString(TabControl.TabPages[e.Index].Text, fontTAB, Brushes.Black, e.Bounds.Left + (e.Bounds.Width - sz.Width) / 2, e.Bounds.Top + (e.Bounds.Height - sz.Height) / 2 + 1);

                // Offset moves the border down one pixel and Inflate(0, -1) then trims one from
                // top and bottom, so it starts two pixels below the tab top and is two pixels
                // shorter.
                Rectangle rect = e.Bounds;
                rect.Offset(0, 1);
                rect.Inflate(0, -1);
                e.Graphics.DrawRectangle(Pens.DarkGray, rect);
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Stops the form from redrawing while tab content is swapped; SelectedIndexChanged turns
        /// it back on with ResumeDrawing.
        /// </summary>
        private void TabControl_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            SuspendDrawing(this.Handle);
        }

        public static void SuspendDrawing(IntPtr handle)
        {
            SendMessage(handle, WM_SETREDRAW, false, 0);
        }
        public static void ResumeDrawing(IntPtr handle)
        {
            SendMessage(handle, WM_SETREDRAW, true, 0);
        }

        /// <summary>
        /// Panels are placed into the tabs and captions translated only once the form is shown; any
        /// exception is caught and ignored, so the form stays open even if this step fails partway.
        /// </summary>
        private void frmAdvancedContainer_Shown(object sender, EventArgs e)
        {
            try
            {
                ConfigurarIdiomasYPaneles();
            }
            catch { }
        }
    }
}
