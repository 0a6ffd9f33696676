namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.VNC
{
    partial class frmGeneralVNC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picConectar = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.rd = new VncSharp.RemoteDesktop();
            this.pnlContendor = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbImpresoras = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            ((System.ComponentModel.ISupportInitialize)(this.picConectar)).BeginInit();
            this.pnlContendor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picConectar
            // 
            this.picConectar.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.vnc;
            this.picConectar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picConectar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picConectar.Location = new System.Drawing.Point(739, 4);
            this.picConectar.Name = "picConectar";
            this.picConectar.Size = new System.Drawing.Size(38, 36);
            this.picConectar.TabIndex = 2;
            this.picConectar.TabStop = false;
            this.picConectar.Click += new System.EventHandler(this.picConectar_Click);
            // 
            // rd
            // 
            this.rd.AutoScroll = true;
            this.rd.AutoScrollMinSize = new System.Drawing.Size(608, 427);
            this.rd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rd.Location = new System.Drawing.Point(0, 0);
            this.rd.Name = "rd";
            this.rd.Size = new System.Drawing.Size(784, 517);
            this.rd.TabIndex = 1;
            // 
            // pnlContendor
            // 
            this.pnlContendor.Controls.Add(this.rd);
            this.pnlContendor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContendor.Location = new System.Drawing.Point(0, 44);
            this.pnlContendor.Name = "pnlContendor";
            this.pnlContendor.Size = new System.Drawing.Size(784, 517);
            this.pnlContendor.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picConectar);
            this.panel1.Controls.Add(this.cmbImpresoras);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 44);
            this.panel1.TabIndex = 4;
            // 
            // cmbImpresoras
            // 
            this.cmbImpresoras.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbImpresoras.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbImpresoras.FormattingEnabled = true;
            this.cmbImpresoras.Location = new System.Drawing.Point(3, 11);
            this.cmbImpresoras.Name = "cmbImpresoras";
            this.cmbImpresoras.Size = new System.Drawing.Size(730, 23);
            this.cmbImpresoras.TabIndex = 0;
            // 
            // frmGeneralVNC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnlContendor);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmGeneralVNC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGeneralVNC_FormClosing);
            this.Shown += new System.EventHandler(this.frmGeneralVNC_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picConectar)).EndInit();
            this.pnlContendor.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbImpresoras;
        private System.Windows.Forms.PictureBox picConectar;
        private VncSharp.RemoteDesktop rd;
        private System.Windows.Forms.Panel pnlContendor;
        private System.Windows.Forms.Panel panel1;

    }
}
