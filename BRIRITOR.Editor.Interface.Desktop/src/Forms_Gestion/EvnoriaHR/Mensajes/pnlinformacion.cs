/*
 * User control that shows a model name, a colour swatch with its name, a frequency value and a row
 * of ten drop images that shrink from left to right. The constructor sets the translated titles at
 * once. It only stores the other values, and the Load handler writes them into the controls
 * through CargarValores, so they appear only after the control loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.EvnoriaHR.Mensajes
{
    public class pnlinformacion : UserControl
    {
        private ctrlPrincipal ctrl;


        private string modelo;
        private string frecuencia;
        private Color color;
        private int gotas;
        private IContainer components;
        private Label lblModelo;
        private Label lblTipoTinta;
        private Panel pnlColor;
        private Label lblTitleNivelesDeGota;
        private Label lblTitleFrecuencia;
        private PictureBox picGota2;
        private PictureBox picGota3;
        private PictureBox picGota4;
        private PictureBox picGota5;
        private PictureBox picGota6;
        private PictureBox picGota7;
        private PictureBox picGota9;
        private PictureBox picGota8;
        private PictureBox pictureBox23;
        private Label lblFrecuencia;
        private PictureBox picGota10;
        private PictureBox picGota1;


        public pnlinformacion(ctrlPrincipal ctrl, string modelo, string frecuencia, Color color, int gotas)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.modelo = modelo;
            this.frecuencia = frecuencia;
            this.color = color;
            this.gotas = gotas;
            this.lblTitleFrecuencia.Text = ctrl.Traductor("Frm_Evnoria_HR_Frenquency");
            this.lblTitleNivelesDeGota.Text = ctrl.Traductor("Frm_Evnoria_HR_Dop_Level");
        }

        private void CargarValores(string modelo, string frecuencia, Color color, int gotas)
        {
            // Each direct child whose name starts with picGota is shown when the number after the
            // prefix is at most gotas. For example, gotas = 3 shows picGota1 to picGota3 and hides
            // 4 to 10. A value of 0 or less hides all ten, and 10 or more shows them all. Any
            // child with that prefix must end in a number, or Convert.ToInt16 throws.
            for (int n = 0; n < Controls.Count; n++)
            {
                if (Controls[n] is PictureBox && ((PictureBox)Controls[n]).Name.StartsWith("picGota"))
                {
                    if (Convert.ToInt16(((PictureBox)Controls[n]).Name.Replace("picGota", "")) <= gotas)
                    {
                        ((PictureBox)Controls[n]).Visible = true;
                    }
                    else
                    {
                        ((PictureBox)Controls[n]).Visible = false;
                    }
                }
            }

            lblFrecuencia.Text = frecuencia.ToString();
            // modelo and frecuencia must not be null, or these calls throw.
            lblModelo.Text = modelo.ToUpper();

            pnlColor.BackColor = color;
            // Color.Name gives a known name such as Red for named colours, and a hex ARGB string
            // for colours built from numbers.
            lblTipoTinta.Text = color.Name;
        }

        private void pnlinformacion_Load(System.Object sender, System.EventArgs e)
        {
            CargarValores(modelo, frecuencia, color, gotas);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlinformacion));
            this.lblModelo = new System.Windows.Forms.Label();
            this.lblTipoTinta = new System.Windows.Forms.Label();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.lblTitleNivelesDeGota = new System.Windows.Forms.Label();
            this.lblTitleFrecuencia = new System.Windows.Forms.Label();
            this.lblFrecuencia = new System.Windows.Forms.Label();
            this.picGota10 = new Core.Control.FCPictureBox.FCPictureBox();
            this.pictureBox23 = new Core.Control.FCPictureBox.FCPictureBox();
            this.picGota9 = new Core.Control.FCPictureBox.FCPictureBox();
            this.picGota8 = new Core.Control.FCPictureBox.FCPictureBox();
            this.picGota7 = new Core.Control.FCPictureBox.FCPictureBox();
            this.picGota6 = new Core.Control.FCPictureBox.FCPictureBox();
            this.picGota5 = new Core.Control.FCPictureBox.FCPictureBox();
            this.picGota4 = new Core.Control.FCPictureBox.FCPictureBox();
            this.picGota3 = new Core.Control.FCPictureBox.FCPictureBox();
            this.picGota2 = new Core.Control.FCPictureBox.FCPictureBox();
            this.picGota1 = new Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picGota10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblModelo
            // 
            this.lblModelo.AutoSize = true;
            this.lblModelo.Location = new System.Drawing.Point(5, 4);
            this.lblModelo.Name = "lblModelo";
            this.lblModelo.Size = new System.Drawing.Size(161, 13);
            this.lblModelo.TabIndex = 0;
            this.lblModelo.Text = "Modelo de impresora HRX GS05";
            // 
            // lblTipoTinta
            // 
            this.lblTipoTinta.AutoSize = true;
            this.lblTipoTinta.Location = new System.Drawing.Point(42, 31);
            this.lblTipoTinta.Name = "lblTipoTinta";
            this.lblTipoTinta.Size = new System.Drawing.Size(129, 13);
            this.lblTipoTinta.TabIndex = 1;
            this.lblTipoTinta.Text = "Tipo de tinta de impresora";
            // 
            // pnlColor
            // 
            this.pnlColor.BackColor = System.Drawing.Color.Red;
            this.pnlColor.Location = new System.Drawing.Point(8, 24);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(28, 27);
            this.pnlColor.TabIndex = 2;
            // 
            // lblTitleNivelesDeGota
            // 
            this.lblTitleNivelesDeGota.AutoSize = true;
            this.lblTitleNivelesDeGota.Location = new System.Drawing.Point(3, 67);
            this.lblTitleNivelesDeGota.Name = "lblTitleNivelesDeGota";
            this.lblTitleNivelesDeGota.Size = new System.Drawing.Size(81, 13);
            this.lblTitleNivelesDeGota.TabIndex = 3;
            this.lblTitleNivelesDeGota.Text = "Niveles de gota";
            // 
            // lblTitleFrecuencia
            // 
            this.lblTitleFrecuencia.AutoSize = true;
            this.lblTitleFrecuencia.Location = new System.Drawing.Point(203, 4);
            this.lblTitleFrecuencia.Name = "lblTitleFrecuencia";
            this.lblTitleFrecuencia.Size = new System.Drawing.Size(60, 13);
            this.lblTitleFrecuencia.TabIndex = 4;
            this.lblTitleFrecuencia.Text = "Frecuencia";
            // 
            // lblFrecuencia
            // 
            this.lblFrecuencia.AutoSize = true;
            this.lblFrecuencia.BackColor = System.Drawing.Color.White;
            this.lblFrecuencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrecuencia.Location = new System.Drawing.Point(234, 27);
            this.lblFrecuencia.Name = "lblFrecuencia";
            this.lblFrecuencia.Size = new System.Drawing.Size(30, 24);
            this.lblFrecuencia.TabIndex = 28;
            this.lblFrecuencia.Text = "19";
            // 
            // picGota10
            // 
            this.picGota10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picGota10.BackgroundImage")));
            this.picGota10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota10.Location = new System.Drawing.Point(284, 100);
            this.picGota10.Name = "picGota10";
            this.picGota10.Size = new System.Drawing.Size(10, 10);
            this.picGota10.TabIndex = 29;
            this.picGota10.TabStop = false;
            // 
            // pictureBox23
            // 
            this.pictureBox23.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.rayo;
            this.pictureBox23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox23.Location = new System.Drawing.Point(206, 27);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(32, 24);
            this.pictureBox23.TabIndex = 27;
            this.pictureBox23.TabStop = false;
            // 
            // picGota9
            // 
            this.picGota9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picGota9.BackgroundImage")));
            this.picGota9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota9.Location = new System.Drawing.Point(267, 98);
            this.picGota9.Name = "picGota9";
            this.picGota9.Size = new System.Drawing.Size(14, 14);
            this.picGota9.TabIndex = 18;
            this.picGota9.TabStop = false;
            // 
            // picGota8
            // 
            this.picGota8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picGota8.BackgroundImage")));
            this.picGota8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota8.Location = new System.Drawing.Point(248, 97);
            this.picGota8.Name = "picGota8";
            this.picGota8.Size = new System.Drawing.Size(16, 16);
            this.picGota8.TabIndex = 17;
            this.picGota8.TabStop = false;
            // 
            // picGota7
            // 
            this.picGota7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picGota7.BackgroundImage")));
            this.picGota7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota7.Location = new System.Drawing.Point(225, 95);
            this.picGota7.Name = "picGota7";
            this.picGota7.Size = new System.Drawing.Size(20, 20);
            this.picGota7.TabIndex = 15;
            this.picGota7.TabStop = false;
            // 
            // picGota6
            // 
            this.picGota6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picGota6.BackgroundImage")));
            this.picGota6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota6.Location = new System.Drawing.Point(198, 93);
            this.picGota6.Name = "picGota6";
            this.picGota6.Size = new System.Drawing.Size(24, 24);
            this.picGota6.TabIndex = 13;
            this.picGota6.TabStop = false;
            // 
            // picGota5
            // 
            this.picGota5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picGota5.BackgroundImage")));
            this.picGota5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota5.Location = new System.Drawing.Point(167, 91);
            this.picGota5.Name = "picGota5";
            this.picGota5.Size = new System.Drawing.Size(28, 28);
            this.picGota5.TabIndex = 11;
            this.picGota5.TabStop = false;
            // 
            // picGota4
            // 
            this.picGota4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picGota4.BackgroundImage")));
            this.picGota4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota4.Location = new System.Drawing.Point(132, 89);
            this.picGota4.Name = "picGota4";
            this.picGota4.Size = new System.Drawing.Size(32, 32);
            this.picGota4.TabIndex = 9;
            this.picGota4.TabStop = false;
            // 
            // picGota3
            // 
            this.picGota3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picGota3.BackgroundImage")));
            this.picGota3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota3.Location = new System.Drawing.Point(93, 87);
            this.picGota3.Name = "picGota3";
            this.picGota3.Size = new System.Drawing.Size(36, 36);
            this.picGota3.TabIndex = 7;
            this.picGota3.TabStop = false;
            // 
            // picGota2
            // 
            this.picGota2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picGota2.BackgroundImage")));
            this.picGota2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota2.Location = new System.Drawing.Point(50, 85);
            this.picGota2.Name = "picGota2";
            this.picGota2.Size = new System.Drawing.Size(40, 40);
            this.picGota2.TabIndex = 5;
            this.picGota2.TabStop = false;
            // 
            // picGota1
            // 
            this.picGota1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picGota1.BackgroundImage")));
            this.picGota1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picGota1.Location = new System.Drawing.Point(3, 83);
            this.picGota1.Name = "picGota1";
            this.picGota1.Size = new System.Drawing.Size(44, 44);
            this.picGota1.TabIndex = 30;
            this.picGota1.TabStop = false;
            // 
            // pnlinformacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(249, 249, 249);
            this.Controls.Add(this.picGota1);
            this.Controls.Add(this.picGota10);
            this.Controls.Add(this.lblFrecuencia);
            this.Controls.Add(this.pictureBox23);
            this.Controls.Add(this.picGota9);
            this.Controls.Add(this.picGota8);
            this.Controls.Add(this.picGota7);
            this.Controls.Add(this.picGota6);
            this.Controls.Add(this.picGota5);
            this.Controls.Add(this.picGota4);
            this.Controls.Add(this.picGota3);
            this.Controls.Add(this.picGota2);
            this.Controls.Add(this.lblTitleFrecuencia);
            this.Controls.Add(this.lblTitleNivelesDeGota);
            this.Controls.Add(this.pnlColor);
            this.Controls.Add(this.lblTipoTinta);
            this.Controls.Add(this.lblModelo);
            this.Name = "pnlinformacion";
            this.Size = new System.Drawing.Size(308, 140);
            this.Load += new System.EventHandler(this.pnlinformacion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picGota10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGota1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
