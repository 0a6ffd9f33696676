namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones
{
    partial class frmDownloadsLanguages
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
            this.lblListIdiomasTitle = new System.Windows.Forms.Label();
            this.chkListIdiomas = new System.Windows.Forms.CheckedListBox();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.lblIdiomaDescargado = new System.Windows.Forms.Label();
            this.pgrBar = new System.Windows.Forms.ProgressBar();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picDescargar = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picDescargar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblListIdiomasTitle
            // 
            this.lblListIdiomasTitle.AutoSize = true;
            this.lblListIdiomasTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblListIdiomasTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblListIdiomasTitle.Location = new System.Drawing.Point(20, 15);
            this.lblListIdiomasTitle.Size = new System.Drawing.Size(200, 18);
            this.lblListIdiomasTitle.Text = "LANGUAGE PACKS";
            this.lblListIdiomasTitle.Name = "lblListIdiomasTitle";
            // 
            // chkListIdiomas
            // 
            this.chkListIdiomas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chkListIdiomas.CheckOnClick = true;
            this.chkListIdiomas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkListIdiomas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.chkListIdiomas.FormattingEnabled = true;
            this.chkListIdiomas.Location = new System.Drawing.Point(20, 45);
            this.chkListIdiomas.Size = new System.Drawing.Size(440, 220);
            this.chkListIdiomas.Name = "chkListIdiomas";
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
            // lblIdiomaDescargado
            // 
            this.lblIdiomaDescargado.AutoSize = true;
            this.lblIdiomaDescargado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdiomaDescargado.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblIdiomaDescargado.Location = new System.Drawing.Point(20, 305);
            this.lblIdiomaDescargado.Size = new System.Drawing.Size(10, 18);
            this.lblIdiomaDescargado.Text = "";
            this.lblIdiomaDescargado.Name = "lblIdiomaDescargado";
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
            // frmDownloadsLanguages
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
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDownloadsLanguages_KeyDown);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pgrBar);
            this.Controls.Add(this.lblIdiomaDescargado);
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.chkListIdiomas);
            this.Controls.Add(this.lblListIdiomasTitle);
            this.Name = "frmDownloadsLanguages";
            this.Text = "Languages";
            ((System.ComponentModel.ISupportInitialize)(this.picDescargar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.pnlDown.ResumeLayout(false);
            this.pnlDown.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label lblListIdiomasTitle;
        private System.Windows.Forms.CheckedListBox chkListIdiomas;
        private System.Windows.Forms.CheckBox chkSelectAll;
        internal System.Windows.Forms.Label lblIdiomaDescargado;
        private System.Windows.Forms.ProgressBar pgrBar;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picDescargar;
        internal System.Windows.Forms.PictureBox picCancel;
    }
}
