using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects.ClassesPrintTIJ;
using BRIRITOR.TJX.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.panelesDeConfiguracion
{
    /// <summary>
    /// Summary tab of frmAdvancedContainer: one box per settings panel with the values of the
    /// copies it edits (print, lamp, line, cartridge). Clicking a box raises verPanel with the id
    /// cambiarPanel_click expects: 0 print, 1 lamp, 2 line, 3 cartridge. Below them the printer's
    /// date, time and network are read on the first summary (IpYFechaLeidaunaVez false) when the
    /// printer answered its version; a click on them reads them again, and
    /// LeerValoresNetworkYDate(true) asks the container to read them on the next summary when
    /// that read failed.
    /// </summary>
    public class pnlInicial : UserControl
    {
        public delegate void VerPanel(int idPanel);
        public event VerPanel verPanel;
        public delegate void LeerNetworkAndDate(bool leer);
        public event LeerNetworkAndDate LeerValoresNetworkYDate;

        private ctrlPrincipal ctrl;
        private TIJPrint print;
        private TIJBasetime basetime;
        private TIJCell cell;
        private TIJLamp lamp;
        private TIJFiring firing;
        private TJXControl tjx;
        private bool IpYFechaLeidaunaVez;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpImpresion;
        private System.Windows.Forms.GroupBox grpLampara;
        private System.Windows.Forms.GroupBox grpLinea;
        private System.Windows.Forms.GroupBox grpCartucho;
        private System.Windows.Forms.Label lblImpresion;
        private System.Windows.Forms.Label lblLampara;
        private System.Windows.Forms.Label lblLinea;
        private System.Windows.Forms.Label lblCartucho;
        private pnlTimeAndIp pnlFechaYRed;

        public pnlInicial(ctrlPrincipal ctrl, TIJPrint print, TIJBasetime basetime, TIJCell cell, TIJLamp lamp, TIJFiring firing, TJXControl tjx, bool IpYFechaLeidaunaVez)
        {
            this.ctrl = ctrl;
            this.print = print;
            this.basetime = basetime;
            this.cell = cell;
            this.lamp = lamp;
            this.firing = firing;
            this.tjx = tjx;
            this.IpYFechaLeidaunaVez = IpYFechaLeidaunaVez;
            InitializeComponent();
            grpImpresion.Text = ctrl.Traductor("Frm_RIJ_Print_Parameters");
            grpLampara.Text = ctrl.Traductor("Frm_TJX_LAMP_Title");
            grpLinea.Text = ctrl.Traductor("Frm_Prop_Base_Line");
            grpCartucho.Text = ctrl.Traductor("Frm_TIJ_Current_Cartridge");
        }

        /// <summary>
        /// Fills the four boxes from the copies and, on the first summary, reads date and network.
        /// </summary>
        public void llenarPanel()
        {
            lblImpresion.Text = ctrl.Traductor("Frm_TIJ_Horizontal_Resolution") + ": " + print.horizres
                + "\r\n" + ctrl.Traductor("Frm_TIJ_Printing_300_dpi") + ": " + print.nozzle_col
                + "\r\n" + ctrl.Traductor("Frm_TIJ_Printing_Direction_Print") + ": " + print.rev_print
                + "\r\n" + ctrl.Traductor("Frm_TIJ_Reverse_Horizontal") + ": " + EncendidoApagado(print.rev_hor)
                + "\r\n" + ctrl.Traductor("Frm_TIJ_Reverse_Vertical") + ": " + EncendidoApagado(print.rev_vert);
            // Lamp distance and offset are stored in tenths of a millimetre.
            lblLampara.Text = ctrl.Traductor("Frm_TJX_TTL_Enabled") + ": " + EncendidoApagado(lamp.enabled)
                + "\r\n" + ctrl.Traductor("Frm_TJX_TTL_Distance") + ": " + (lamp.distance / 10)
                + "\r\n" + ctrl.Traductor("Frm_TJX_TTL_Offset") + ": " + (lamp.offset / 10)
                + "\r\n" + ctrl.Traductor("Frm_TJX_PWM_Title") + ": " + EncendidoApagado(lamp.pwm);
            string modo;
            switch (cell.mode)
            {
                case 1: modo = ctrl.Traductor("Frm_TIJ_Continuous"); break;
                case 2: modo = ctrl.Traductor("Frm_TIJ_Continuous_distance"); break;
                default: modo = ctrl.Traductor("Frm_TIJ_Input_Cell"); break;
            }
            // Speed, period and distance are stored in tenths, as pnlLine shows them.
            lblLinea.Text = ctrl.Traductor("Frm_TIJ_Print_Mode") + ": " + modo
                + "\r\n" + ctrl.Traductor("Frm_Special_Aplink_Line_speed") + ": " + (basetime.speed / 10)
                + "\r\n" + ctrl.Traductor("Frm_TIJ_Encoder_Input_Encoder") + ": " + EncendidoApagado(basetime.mode == 0 ? 0 : 1)
                + "\r\n" + ctrl.Traductor("Frm_TIJ_Delay_Print") + ": " + (print.delay_right / 10);
            // Voltage and pulse width are stored in thousandths.
            lblCartucho.Text = ctrl.Traductor("Frm_TIJ_Printer_Firing_voltage") + ": " + (firing.voltage / 1000.0)
                + "\r\n" + ctrl.Traductor("Frm_TIJ_Printer_Pulse_width") + ": " + (firing.pulsewidth / 1000.0)
                + "\r\n" + ctrl.Traductor("Frm_TIJ_Printer_Warming") + ": " + firing.warming
                + "\r\n" + ctrl.Traductor("Frm_TIJ_Printer_Prewarming_pulse") + ": " + firing.pulsewarming;

            if (!IpYFechaLeidaunaVez && tjx != null && !string.IsNullOrEmpty(tjx.versionAlCrear))
            {
                pnlFechaYRed.LeerFechaYRed();
            }
        }

        /// <summary>
        /// A click on the date and network box reads them again now; when that read fails the
        /// container is asked to read them on the next summary.
        /// </summary>
        private void pnlFechaYRed_Click(object sender, EventArgs e)
        {
            if (tjx == null || string.IsNullOrEmpty(tjx.versionAlCrear))
            {
                return;
            }
            bool leido = pnlFechaYRed.LeerFechaYRed();
            if (LeerValoresNetworkYDate != null)
            {
                LeerValoresNetworkYDate(!leido);
            }
        }

        private string EncendidoApagado(int valor)
        {
            return valor == 0 ? "OFF" : "ON";
        }

        private void grpImpresion_Click(object sender, EventArgs e)
        {
            AbrirPanel(0);
        }

        private void grpLampara_Click(object sender, EventArgs e)
        {
            AbrirPanel(1);
        }

        private void grpLinea_Click(object sender, EventArgs e)
        {
            AbrirPanel(2);
        }

        private void grpCartucho_Click(object sender, EventArgs e)
        {
            AbrirPanel(3);
        }

        private void AbrirPanel(int idPanel)
        {
            if (verPanel != null)
            {
                verPanel(idPanel);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpImpresion = new System.Windows.Forms.GroupBox();
            this.grpLampara = new System.Windows.Forms.GroupBox();
            this.grpLinea = new System.Windows.Forms.GroupBox();
            this.grpCartucho = new System.Windows.Forms.GroupBox();
            this.lblImpresion = new System.Windows.Forms.Label();
            this.lblLampara = new System.Windows.Forms.Label();
            this.lblLinea = new System.Windows.Forms.Label();
            this.lblCartucho = new System.Windows.Forms.Label();
            this.pnlFechaYRed = new pnlTimeAndIp(this.ctrl, this.tjx);
            this.SuspendLayout();
            // 
            // cajas: impresión y lámpara arriba, línea y cartucho abajo
            // 
            GroupBox[] cajas = { this.grpImpresion, this.grpLampara, this.grpLinea, this.grpCartucho };
            Label[] textos = { this.lblImpresion, this.lblLampara, this.lblLinea, this.lblCartucho };
            EventHandler[] clicks = { this.grpImpresion_Click, this.grpLampara_Click, this.grpLinea_Click, this.grpCartucho_Click };
            for (int i = 0; i < cajas.Length; i++)
            {
                cajas[i].Cursor = System.Windows.Forms.Cursors.Hand;
                cajas[i].Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                cajas[i].ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
                cajas[i].Location = new System.Drawing.Point(10 + (i % 2) * 375, 8 + (i / 2) * 170);
                cajas[i].Size = new System.Drawing.Size(365, 160);
                textos[i].Dock = System.Windows.Forms.DockStyle.Fill;
                textos[i].Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                textos[i].ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
                cajas[i].Controls.Add(textos[i]);
                cajas[i].Click += clicks[i];
                textos[i].Click += clicks[i];
                this.Controls.Add(cajas[i]);
            }
            // 
            // pnlFechaYRed
            // 
            this.pnlFechaYRed.Location = new System.Drawing.Point(10, 348);
            this.pnlFechaYRed.Name = "pnlFechaYRed";
            this.pnlFechaYRed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlFechaYRed.Click += new System.EventHandler(this.pnlFechaYRed_Click);
            foreach (System.Windows.Forms.Control hijo in this.pnlFechaYRed.Controls)
            {
                hijo.Click += new System.EventHandler(this.pnlFechaYRed_Click);
            }
            // 
            // pnlInicial
            // 
            this.Controls.Add(this.pnlFechaYRed);
            this.Name = "pnlInicial";
            this.Size = new System.Drawing.Size(760, 470);
            this.ResumeLayout(false);
        }
    }
}
