namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.SearchPrinters
{
    partial class frmSearchPrinters
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.datagridAll = new System.Windows.Forms.DataGridView();
            this.tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.lblTexto = new System.Windows.Forms.Label();
            this.timerTJX = new System.Windows.Forms.Timer(this.components);
            this.newProgressBar1 = new BRIRITOR.Editor.Control.NewProgressBar();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridPrinters = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.datagridAll)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPrinters)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // datagridAll
            // 
            this.datagridAll.AllowUserToAddRows = false;
            this.datagridAll.BackgroundColor = System.Drawing.Color.Cornsilk;
            this.datagridAll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridAll.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tipo,
            this.Ip,
            this.Image});
            this.datagridAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datagridAll.Location = new System.Drawing.Point(3, 3);
            this.datagridAll.Margin = new System.Windows.Forms.Padding(2);
            this.datagridAll.Name = "datagridAll";
            this.datagridAll.RowTemplate.Height = 24;
            this.datagridAll.Size = new System.Drawing.Size(740, 481);
            this.datagridAll.TabIndex = 1;
            // 
            // tipo
            // 
            this.tipo.HeaderText = "Type";
            this.tipo.Name = "tipo";
            this.tipo.Width = 300;
            // 
            // Ip
            // 
            this.Ip.HeaderText = "Ip";
            this.Ip.Name = "Ip";
            this.Ip.Width = 200;
            // 
            // Image
            // 
            this.Image.HeaderText = " ";
            this.Image.Name = "Image";
            this.Image.ReadOnly = true;
            this.Image.Width = 50;
            // 
            // lblTexto
            // 
            this.lblTexto.AutoSize = true;
            this.lblTexto.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTexto.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblTexto.Location = new System.Drawing.Point(9, 550);
            this.lblTexto.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTexto.Name = "lblTexto";
            this.lblTexto.Size = new System.Drawing.Size(68, 18);
            this.lblTexto.TabIndex = 3;
            this.lblTexto.Text = "               ";
            // 
            // newProgressBar1
            // 
            this.newProgressBar1.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.newProgressBar1.Location = new System.Drawing.Point(9, 523);
            this.newProgressBar1.Margin = new System.Windows.Forms.Padding(2);
            this.newProgressBar1.Name = "newProgressBar1";
            this.newProgressBar1.Size = new System.Drawing.Size(736, 14);
            this.newProgressBar1.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(754, 518);
            this.tabControl.TabIndex = 4;
            this.tabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Cornsilk;
            this.tabPage1.Controls.Add(this.dataGridPrinters);
            this.tabPage1.ForeColor = System.Drawing.Color.Black;
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(746, 487);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "BRIRITOR Printers";
            // 
            // dataGridPrinters
            // 
            this.dataGridPrinters.AllowUserToAddRows = false;
            this.dataGridPrinters.BackgroundColor = System.Drawing.Color.Cornsilk;
            this.dataGridPrinters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridPrinters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewImageColumn1});
            this.dataGridPrinters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridPrinters.Location = new System.Drawing.Point(3, 3);
            this.dataGridPrinters.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridPrinters.Name = "dataGridPrinters";
            this.dataGridPrinters.RowTemplate.Height = 24;
            this.dataGridPrinters.Size = new System.Drawing.Size(740, 481);
            this.dataGridPrinters.TabIndex = 2;
            this.dataGridPrinters.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridPrinters_CellClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Type";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 300;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Ip";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = " ";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Width = 50;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Cornsilk;
            this.tabPage2.Controls.Add(this.datagridAll);
            this.tabPage2.ForeColor = System.Drawing.Color.Black;
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(746, 487);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "The entire network";
            // 
            // frmSearchPrinters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 586);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.lblTexto);
            this.Controls.Add(this.newProgressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmSearchPrinters";
            this.Text = "Search printers";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchPrinters_FormClosing);
            this.Shown += new System.EventHandler(this.frmSearchPrinters_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.datagridAll)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPrinters)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView datagridAll;
        private BRIRITOR.Editor.Control.NewProgressBar newProgressBar1;
        private System.Windows.Forms.Label lblTexto;
        private System.Windows.Forms.Timer timerTJX;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipo;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dataGridPrinters;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    }
}
