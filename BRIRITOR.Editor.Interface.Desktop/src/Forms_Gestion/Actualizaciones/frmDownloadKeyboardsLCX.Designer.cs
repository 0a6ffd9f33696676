namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones
{
    partial class frmDownloadKeyboardsLCX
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
            this.lblListTitle = new System.Windows.Forms.Label();
            this.chkListTeclados = new System.Windows.Forms.CheckedListBox();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.lblTecladoEnviado = new System.Windows.Forms.Label();
            this.pgrBar = new System.Windows.Forms.ProgressBar();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picDescargar = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picDescargar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblListTitle
            // 
            this.lblListTitle.AutoSize = true;
            this.lblListTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblListTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblListTitle.Location = new System.Drawing.Point(20, 15);
            this.lblListTitle.Size = new System.Drawing.Size(200, 18);
            this.lblListTitle.Text = "KEYBOARDS";
            this.lblListTitle.Name = "lblListTitle";
            // 
            // chkListTeclados
            // 
            this.chkListTeclados.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkListTeclados.CheckOnClick = true;
            this.chkListTeclados.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkListTeclados.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.chkListTeclados.FormattingEnabled = true;
            this.chkListTeclados.Location = new System.Drawing.Point(20, 45);
            this.chkListTeclados.Size = new System.Drawing.Size(440, 220);
            this.chkListTeclados.Name = "chkListTeclados";
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelectAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.chkSelectAll.Location = new System.Drawing.Point(20, 275);
            this.chkSelectAll.Size = new System.Drawing.Size(90, 22);
            this.chkSelectAll.Text = "Select all";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.Visible = false;
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // lblTecladoEnviado
            // 
            this.lblTecladoEnviado.AutoSize = true;
            this.lblTecladoEnviado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTecladoEnviado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTecladoEnviado.Location = new System.Drawing.Point(20, 305);
            this.lblTecladoEnviado.Size = new System.Drawing.Size(10, 18);
            this.lblTecladoEnviado.Text = "";
            this.lblTecladoEnviado.Name = "lblTecladoEnviado";
            // 
            // pgrBar
            // 
            this.pgrBar.Location = new System.Drawing.Point(20, 330);
            this.pgrBar.Size = new System.Drawing.Size(440, 20);
            this.pgrBar.Visible = false;
            this.pgrBar.Name = "pgrBar";
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.picDescargar);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.BackColor = System.Drawing.Color.White;
            this.pnlDown.Location = new System.Drawing.Point(0, 365);
            this.pnlDown.Size = new System.Drawing.Size(480, 70);
            this.pnlDown.Name = "pnlDown";
            // 
            // picDescargar
            // 
            this.picDescargar.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Descarregues;
            this.picDescargar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picDescargar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDescargar.Location = new System.Drawing.Point(405, 8);
            this.picDescargar.Size = new System.Drawing.Size(60, 55);
            this.picDescargar.TabStop = false;
            this.picDescargar.Name = "picDescargar";
            this.picDescargar.Click += new System.EventHandler(this.picDescargar_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCancel.Location = new System.Drawing.Point(330, 8);
            this.picCancel.Size = new System.Drawing.Size(60, 55);
            this.picCancel.TabStop = false;
            this.picCancel.Name = "picCancel";
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // frmDownloadKeyboardsLCX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(480, 435);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDownloadKeyboardsLCX_KeyDown);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pgrBar);
            this.Controls.Add(this.lblTecladoEnviado);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.chkListTeclados);
            this.Controls.Add(this.lblListTitle);
            this.Name = "frmDownloadKeyboardsLCX";
            this.Text = "Keyboards";
            ((System.ComponentModel.ISupportInitialize)(this.picDescargar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.pnlDown.ResumeLayout(false);
            this.pnlDown.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblListTitle;
        private System.Windows.Forms.CheckedListBox chkListTeclados;
        private System.Windows.Forms.CheckBox chkSelectAll;
        internal System.Windows.Forms.Label lblTecladoEnviado;
        private System.Windows.Forms.ProgressBar pgrBar;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picDescargar;
        internal System.Windows.Forms.PictureBox picCancel;
    }
}
