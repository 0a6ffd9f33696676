namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates
{
    partial class frmCustomDates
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

        private void InitializeComponent()
        {
            this.pnlContenedor = new System.Windows.Forms.Panel();
            this.pnlDataGrid = new System.Windows.Forms.Panel();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.pictureBox1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblSelectPeriod = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbTime = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblNew = new System.Windows.Forms.Label();
            this.picNuevo = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeCustomDatesGuardadas = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlAceptarCancelar = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlContenedor.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNuevo)).BeginInit();
            this.pnlAceptarCancelar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContenedor
            // 
            this.pnlContenedor.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.pnlContenedor.Controls.Add(this.pnlDataGrid);
            this.pnlContenedor.Controls.Add(this.pnlMenu);
            this.pnlContenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContenedor.Location = new System.Drawing.Point(0, 0);
            this.pnlContenedor.Name = "pnlContenedor";
            this.pnlContenedor.Size = new System.Drawing.Size(784, 500);
            this.pnlContenedor.TabIndex = 0;
            // 
            // pnlDataGrid
            // 
            this.pnlDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDataGrid.Location = new System.Drawing.Point(323, 0);
            this.pnlDataGrid.Name = "pnlDataGrid";
            this.pnlDataGrid.Size = new System.Drawing.Size(461, 500);
            this.pnlDataGrid.TabIndex = 1;
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.pictureBox1);
            this.pnlMenu.Controls.Add(this.lblSelectPeriod);
            this.pnlMenu.Controls.Add(this.panel3);
            this.pnlMenu.Controls.Add(this.cmbTime);
            this.pnlMenu.Controls.Add(this.lblNew);
            this.pnlMenu.Controls.Add(this.picNuevo);
            this.pnlMenu.Controls.Add(this.panel2);
            this.pnlMenu.Controls.Add(this.treeCustomDatesGuardadas);
            this.pnlMenu.Controls.Add(this.panel1);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(323, 500);
            this.pnlMenu.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.DataText;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(12, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(31, 29);
            this.pictureBox1.TabIndex = 252;
            this.pictureBox1.TabStop = false;
            // 
            // lblSelectPeriod
            // 
            this.lblSelectPeriod.AutoSize = true;
            this.lblSelectPeriod.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblSelectPeriod.Location = new System.Drawing.Point(49, 9);
            this.lblSelectPeriod.Name = "lblSelectPeriod";
            this.lblSelectPeriod.Size = new System.Drawing.Size(101, 18);
            this.lblSelectPeriod.TabIndex = 251;
            this.lblSelectPeriod.Text = "Select period";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Location = new System.Drawing.Point(12, 40);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(305, 1);
            this.panel3.TabIndex = 250;
            // 
            // cmbTime
            // 
            this.cmbTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbTime.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbTime.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.cmbTime.FormattingEnabled = true;
            this.cmbTime.Location = new System.Drawing.Point(12, 49);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.Size = new System.Drawing.Size(305, 27);
            this.cmbTime.TabIndex = 249;
            this.cmbTime.SelectedIndexChanged += new System.EventHandler(this.cmbTime_SelectedIndexChanged);
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblNew.Location = new System.Drawing.Point(49, 94);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(39, 18);
            this.lblNew.TabIndex = 16;
            this.lblNew.Text = "New";
            // 
            // picNuevo
            // 
            this.picNuevo.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_new2;
            this.picNuevo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picNuevo.Location = new System.Drawing.Point(12, 89);
            this.picNuevo.Name = "picNuevo";
            this.picNuevo.Size = new System.Drawing.Size(31, 29);
            this.picNuevo.TabIndex = 15;
            this.picNuevo.TabStop = false;
            this.picNuevo.Click += new System.EventHandler(this.picNuevo_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(12, 82);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(305, 1);
            this.panel2.TabIndex = 14;
            // 
            // treeCustomDatesGuardadas
            // 
            this.treeCustomDatesGuardadas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeCustomDatesGuardadas.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.treeCustomDatesGuardadas.LineColor = System.Drawing.Color.PaleGreen;
            this.treeCustomDatesGuardadas.Location = new System.Drawing.Point(12, 131);
            this.treeCustomDatesGuardadas.Name = "treeCustomDatesGuardadas";
            this.treeCustomDatesGuardadas.Size = new System.Drawing.Size(305, 363);
            this.treeCustomDatesGuardadas.TabIndex = 13;
            this.treeCustomDatesGuardadas.DoubleClick += new System.EventHandler(this.treeCustomDatesGuardadas_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(12, 124);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(305, 1);
            this.panel1.TabIndex = 12;
            // 
            // pnlAceptarCancelar
            // 
            this.pnlAceptarCancelar.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlAceptarCancelar.Controls.Add(this.picAccept);
            this.pnlAceptarCancelar.Controls.Add(this.picCancel);
            this.pnlAceptarCancelar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAceptarCancelar.Location = new System.Drawing.Point(0, 500);
            this.pnlAceptarCancelar.Name = "pnlAceptarCancelar";
            this.pnlAceptarCancelar.Size = new System.Drawing.Size(784, 61);
            this.pnlAceptarCancelar.TabIndex = 2;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(727, 9);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.TabIndex = 41;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(667, 9);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 40;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // frmCustomDates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnlContenedor);
            this.Controls.Add(this.pnlAceptarCancelar);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmCustomDates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Custom dates";
            this.pnlContenedor.ResumeLayout(false);
            this.pnlMenu.ResumeLayout(false);
            this.pnlMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNuevo)).EndInit();
            this.pnlAceptarCancelar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlContenedor;
        private System.Windows.Forms.Panel pnlAceptarCancelar;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Panel pnlDataGrid;
        private System.Windows.Forms.TreeView treeCustomDatesGuardadas;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.PictureBox picNuevo;
        private System.Windows.Forms.Panel panel2;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbTime;
        private System.Windows.Forms.Label lblSelectPeriod;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
