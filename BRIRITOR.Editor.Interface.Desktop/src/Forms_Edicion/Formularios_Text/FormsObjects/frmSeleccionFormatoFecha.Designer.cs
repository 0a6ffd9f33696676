namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsObjects
{
    partial class frmSeleccionFormatoFecha
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblNomDate = new System.Windows.Forms.Label();
            this.lblEjemploFecha = new System.Windows.Forms.Label();
            this.lblDateTimeFormat = new System.Windows.Forms.Label();
            this.lblFormat = new System.Windows.Forms.Label();
            this.picClose = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lstFormat = new System.Windows.Forms.ListView();
            this.Fecha = new System.Windows.Forms.ColumnHeader();
            this.pnlCancelOk = new System.Windows.Forms.Panel();
            this.lblNomVariable = new System.Windows.Forms.Label();
            this.lblEjemplo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            this.pnlCancelOk.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNomDate
            // 
            this.lblNomDate.AutoSize = true;
            this.lblNomDate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblNomDate.Location = new System.Drawing.Point(203, 20);
            this.lblNomDate.Name = "lblNomDate";
            this.lblNomDate.Size = new System.Drawing.Size(106, 18);
            this.lblNomDate.TabIndex = 246;
            this.lblNomDate.Text = "Nombre fecha";
            // 
            // lblEjemploFecha
            // 
            this.lblEjemploFecha.AutoSize = true;
            this.lblEjemploFecha.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEjemploFecha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblEjemploFecha.Location = new System.Drawing.Point(20, 429);
            this.lblEjemploFecha.Name = "lblEjemploFecha";
            this.lblEjemploFecha.Size = new System.Drawing.Size(127, 18);
            this.lblEjemploFecha.TabIndex = 0;
            this.lblEjemploFecha.Text = "Formato muestra";
            // 
            // lblDateTimeFormat
            // 
            this.lblDateTimeFormat.AutoSize = true;
            this.lblDateTimeFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTimeFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblDateTimeFormat.Location = new System.Drawing.Point(20, 56);
            this.lblDateTimeFormat.Name = "lblDateTimeFormat";
            this.lblDateTimeFormat.Size = new System.Drawing.Size(168, 19);
            this.lblDateTimeFormat.TabIndex = 243;
            this.lblDateTimeFormat.Text = "Fecha / Hora formato";
            // 
            // lblFormat
            // 
            this.lblFormat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblFormat.AutoSize = true;
            this.lblFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFormat.Location = new System.Drawing.Point(-80, 78);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(63, 19);
            this.lblFormat.TabIndex = 242;
            this.lblFormat.Text = "Format";
            // 
            // picClose
            // 
            this.picClose.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picClose.Location = new System.Drawing.Point(317, 13);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(45, 45);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picClose.TabIndex = 248;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(377, 13);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 247;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // lstFormat
            // 
            this.lstFormat.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lstFormat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Fecha});
            this.lstFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lstFormat.FullRowSelect = true;
            this.lstFormat.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFormat.Location = new System.Drawing.Point(23, 77);
            this.lstFormat.MultiSelect = false;
            this.lstFormat.Name = "lstFormat";
            this.lstFormat.OwnerDraw = true;
            this.lstFormat.Size = new System.Drawing.Size(393, 309);
            this.lstFormat.TabIndex = 249;
            this.lstFormat.UseCompatibleStateImageBehavior = false;
            this.lstFormat.View = System.Windows.Forms.View.Details;
            this.lstFormat.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstFormat_DrawColumnHeader);
            this.lstFormat.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstFormat_DrawSubItem);
            this.lstFormat.SelectedIndexChanged += new System.EventHandler(this.ListFormat_SelectedIndexChanged);
            // 
            // Fecha
            // 
            this.Fecha.Text = "Fecha";
            this.Fecha.Width = 378;
            // 
            // pnlCancelOk
            // 
            this.pnlCancelOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlCancelOk.Controls.Add(this.picAccept);
            this.pnlCancelOk.Controls.Add(this.picClose);
            this.pnlCancelOk.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCancelOk.Location = new System.Drawing.Point(0, 461);
            this.pnlCancelOk.Name = "pnlCancelOk";
            this.pnlCancelOk.Size = new System.Drawing.Size(434, 70);
            this.pnlCancelOk.TabIndex = 250;
            // 
            // lblNomVariable
            // 
            this.lblNomVariable.AutoSize = true;
            this.lblNomVariable.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomVariable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblNomVariable.Location = new System.Drawing.Point(20, 20);
            this.lblNomVariable.Name = "lblNomVariable";
            this.lblNomVariable.Size = new System.Drawing.Size(135, 19);
            this.lblNomVariable.TabIndex = 251;
            this.lblNomVariable.Text = "Nombre Variable";
            // 
            // lblEjemplo
            // 
            this.lblEjemplo.AutoSize = true;
            this.lblEjemplo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEjemplo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblEjemplo.Location = new System.Drawing.Point(19, 401);
            this.lblEjemplo.Name = "lblEjemplo";
            this.lblEjemplo.Size = new System.Drawing.Size(71, 19);
            this.lblEjemplo.TabIndex = 252;
            this.lblEjemplo.Text = "Ejemplo";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(23, 424);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(389, 1);
            this.panel1.TabIndex = 253;
            // 
            // frmSeleccionFormatoFecha
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(434, 531);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblEjemplo);
            this.Controls.Add(this.lblEjemploFecha);
            this.Controls.Add(this.lblNomVariable);
            this.Controls.Add(this.pnlCancelOk);
            this.Controls.Add(this.lstFormat);
            this.Controls.Add(this.lblNomDate);
            this.Controls.Add(this.lblDateTimeFormat);
            this.Controls.Add(this.lblFormat);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(450, 570);
            this.MinimumSize = new System.Drawing.Size(450, 570);
            this.Name = "frmSeleccionFormatoFecha";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSeleccionFormatoFecha_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            this.pnlCancelOk.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblNomDate;
        internal System.Windows.Forms.Label lblEjemploFecha;
        internal System.Windows.Forms.Label lblDateTimeFormat;
        internal System.Windows.Forms.Label lblFormat;
        internal System.Windows.Forms.PictureBox picClose;
        internal System.Windows.Forms.PictureBox picAccept;
        private System.Windows.Forms.ColumnHeader Fecha;
        private System.Windows.Forms.ListView lstFormat;
        private System.Windows.Forms.Panel pnlCancelOk;
        private System.Windows.Forms.Label lblNomVariable;
        private System.Windows.Forms.Label lblEjemplo;
        private System.Windows.Forms.Panel panel1;
    }
}
