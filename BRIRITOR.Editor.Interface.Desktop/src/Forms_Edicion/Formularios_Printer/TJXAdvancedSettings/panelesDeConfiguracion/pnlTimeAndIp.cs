using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.TJX.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.panelesDeConfiguracion
{
    /// <summary>
    /// Shows the printer's clock and network settings as the TJX reports them: the date and time
    /// from cargarFechasYHoras and the [network] section (ipaddr, mask, gateway) of its
    /// 0:/network.ini, copied to C:/BRIRITOR/CONFIGURATION/network.ini as frmAdvancedSettingsTJX
    /// does. It only reads; the values are changed in frmAdvancedSettingsTJX.
    /// </summary>
    public class pnlTimeAndIp : UserControl
    {
        private ctrlPrincipal ctrl;
        private TJXControl tjx;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Panel pnlLinea;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.Label lblValorFecha;
        private System.Windows.Forms.Label lblHora;
        private System.Windows.Forms.Label lblValorHora;
        private System.Windows.Forms.Label lblIp;
        private System.Windows.Forms.Label lblValorIp;
        private System.Windows.Forms.Label lblMascara;
        private System.Windows.Forms.Label lblValorMascara;
        private System.Windows.Forms.Label lblPuertaEnlace;
        private System.Windows.Forms.Label lblValorPuertaEnlace;

        public pnlTimeAndIp(ctrlPrincipal ctrl, TJXControl tjx)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.tjx = tjx;
            ConfigurarIdiomas();
        }

        public void ConfigurarIdiomas()
        {
            lblTitulo.Text = ctrl.Traductor("Frm_TIJ_Printer_Title_Current_Time_Printer") + " / " + ctrl.Traductor("Frm_TIJ_Printer_Title_IP_ADDRESS");
            lblFecha.Text = ctrl.Traductor("Frm_TIJ_Printer_Date");
            lblHora.Text = ctrl.Traductor("Frm_TIJ_Printer_Time");
            lblIp.Text = ctrl.Traductor("Frm_New_Printer_IP_Address");
            lblMascara.Text = ctrl.Traductor("Frm_TIJ_Mask");
            lblPuertaEnlace.Text = ctrl.Traductor("FRM_TIJ_Gateway");
            lblValorIp.Text = ctrl.machine.PRINTER_IP;
        }

        /// <summary>
        /// Reads the clock and the network file from the printer. Returns false when either read
        /// fails; the values read up to then stay on screen.
        /// </summary>
        public bool LeerFechaYRed()
        {
            try
            {
                string ip = ctrl.machine.PRINTER_IP;
                DateTime fecha = tjx.instancia.cargarFechasYHoras(ip);
                lblValorFecha.Text = fecha.ToString("dd/MM/yyyy");
                lblValorHora.Text = fecha.ToString("HH:mm:ss");

                string rutaLocal = "C:/BRIRITOR/CONFIGURATION/network.ini";
                if (tjx.instancia.RecuperarFicheroRutasCompletas(ip, rutaLocal, "0:/network.ini") != 0 || !File.Exists(rutaLocal))
                {
                    return false;
                }
                string seccion = string.Empty;
                foreach (string linea in File.ReadAllLines(rutaLocal))
                {
                    if (linea.StartsWith("["))
                    {
                        seccion = linea.Trim().ToUpper();
                    }
                    else if (seccion.Equals("[NETWORK]") && linea.Contains("="))
                    {
                        string valor = linea.Substring(linea.IndexOf('=') + 1);
                        switch (linea.Substring(0, linea.IndexOf('=')))
                        {
                            case "ipaddr": lblValorIp.Text = valor; break;
                            case "mask": lblValorMascara.Text = valor; break;
                            case "gateway": lblValorPuertaEnlace.Text = valor; break;
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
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
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlLinea = new System.Windows.Forms.Panel();
            this.lblFecha = new System.Windows.Forms.Label();
            this.lblValorFecha = new System.Windows.Forms.Label();
            this.lblHora = new System.Windows.Forms.Label();
            this.lblValorHora = new System.Windows.Forms.Label();
            this.lblIp = new System.Windows.Forms.Label();
            this.lblValorIp = new System.Windows.Forms.Label();
            this.lblMascara = new System.Windows.Forms.Label();
            this.lblValorMascara = new System.Windows.Forms.Label();
            this.lblPuertaEnlace = new System.Windows.Forms.Label();
            this.lblValorPuertaEnlace = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTitulo.Location = new System.Drawing.Point(10, 5);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(720, 24);
            // 
            // pnlLinea
            // 
            this.pnlLinea.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLinea.Location = new System.Drawing.Point(10, 31);
            this.pnlLinea.Name = "pnlLinea";
            this.pnlLinea.Size = new System.Drawing.Size(720, 1);
            // 
            // filas: fecha, hora | ip, máscara, puerta de enlace
            // 
            Label[] etiquetas = { this.lblFecha, this.lblHora, this.lblIp, this.lblMascara, this.lblPuertaEnlace };
            Label[] valores = { this.lblValorFecha, this.lblValorHora, this.lblValorIp, this.lblValorMascara, this.lblValorPuertaEnlace };
            for (int i = 0; i < etiquetas.Length; i++)
            {
                int x = i < 2 ? 10 : 380;
                int y = 40 + (i < 2 ? i : i - 2) * 26;
                etiquetas[i].Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                etiquetas[i].ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
                etiquetas[i].Location = new System.Drawing.Point(x, y);
                etiquetas[i].Size = new System.Drawing.Size(170, 22);
                valores[i].Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                valores[i].ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
                valores[i].Location = new System.Drawing.Point(x + 175, y);
                valores[i].Size = new System.Drawing.Size(170, 22);
                valores[i].Text = "-";
                this.Controls.Add(etiquetas[i]);
                this.Controls.Add(valores[i]);
            }
            // 
            // pnlTimeAndIp
            // 
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.pnlLinea);
            this.Name = "pnlTimeAndIp";
            this.Size = new System.Drawing.Size(740, 120);
            this.ResumeLayout(false);
        }
    }
}
