namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources
{
    partial class frmDeleteConexionExistente
    {        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;





         #region Windows Forms Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlLineListaFuente = new System.Windows.Forms.Panel();
            this.lblDeleteTitle = new System.Windows.Forms.Label();
            this.dgRegistros = new System.Windows.Forms.DataGridView();
            this.NombreConexion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BorrarConexion = new System.Windows.Forms.DataGridViewImageColumn();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgRegistros)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLineListaFuente
            // 
            this.pnlLineListaFuente.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineListaFuente.Location = new System.Drawing.Point(20, 42);
            this.pnlLineListaFuente.Name = "pnlLineListaFuente";
            this.pnlLineListaFuente.Size = new System.Drawing.Size(750, 1);
            this.pnlLineListaFuente.TabIndex = 237;
            // 
            // lblDeleteTitle
            // 
            this.lblDeleteTitle.AutoSize = true;
            this.lblDeleteTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblDeleteTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblDeleteTitle.Location = new System.Drawing.Point(20, 20);
            this.lblDeleteTitle.Name = "lblDeleteTitle";
            this.lblDeleteTitle.Size = new System.Drawing.Size(164, 19);
            this.lblDeleteTitle.TabIndex = 236;
            this.lblDeleteTitle.Text = "DELETE CONEXION";
            // 
            // dgRegistros
            // 
            this.dgRegistros.AllowUserToAddRows = false;
            this.dgRegistros.AllowUserToDeleteRows = false;
            this.dgRegistros.BackgroundColor = System.Drawing.Color.White;
            this.dgRegistros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgRegistros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NombreConexion,
            this.BorrarConexion});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgRegistros.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgRegistros.Location = new System.Drawing.Point(20, 58);
            this.dgRegistros.MultiSelect = false;
            this.dgRegistros.Name = "dgRegistros";
            this.dgRegistros.ReadOnly = true;
            this.dgRegistros.Size = new System.Drawing.Size(752, 390);
            this.dgRegistros.TabIndex = 243;
            this.dgRegistros.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgRegistros_CellClick);
            this.dgRegistros.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgRegistros_CellFormatting);
            // 
            // NombreConexion
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NombreConexion.DefaultCellStyle = dataGridViewCellStyle2;
            this.NombreConexion.HeaderText = "Conexion";
            this.NombreConexion.MinimumWidth = 550;
            this.NombreConexion.Name = "NombreConexion";
            this.NombreConexion.ReadOnly = true;
            this.NombreConexion.Width = 550;
            // 
            // BorrarConexion
            // 
            this.BorrarConexion.HeaderText = "Delete";
            this.BorrarConexion.Name = "BorrarConexion";
            this.BorrarConexion.ReadOnly = true;
            this.BorrarConexion.Width = 150;
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 507);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(784, 54);
            this.pnlDown.TabIndex = 244;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(727, 6);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(676, 6);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // frmDeleteConexionExistente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.dgRegistros);
            this.Controls.Add(this.pnlLineListaFuente);
            this.Controls.Add(this.lblDeleteTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDeleteConexionExistente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmDeleteConexionExistente_Shown);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDeleteConexionExistente_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgRegistros)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public bool SalirYGuardar;
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        public string pconexionActiva;
        private System.Windows.Forms.Panel pnlLineListaFuente;
        internal System.Windows.Forms.Label lblDeleteTitle;
        private System.Windows.Forms.DataGridView dgRegistros;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        public System.Collections.Generic.List<string> pRutasABorrar = new System.Collections.Generic.List<string>();
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreConexion;
        private System.Windows.Forms.DataGridViewImageColumn BorrarConexion;
    }

}
