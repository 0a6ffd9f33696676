namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources {
    partial class frmSeleccionarFilaAImprimirEImprimir {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlLineListaFuente = new System.Windows.Forms.Panel();
            this.lblSelectRowTitle = new System.Windows.Forms.Label();
            this.txtCadenaDeBusqueda = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.cmbCampoDeBusqueda = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblCampoABuscar = new System.Windows.Forms.Label();
            this.lblTextoABuscar = new System.Windows.Forms.Label();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.dgRegistros = new System.Windows.Forms.DataGridView();
            this.picLupa = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblGoToTheRow = new System.Windows.Forms.Label();
            this.txtFilaSeleccionada = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgRegistros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLupa)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLineListaFuente
            // 
            this.pnlLineListaFuente.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineListaFuente.Location = new System.Drawing.Point(20, 40);
            this.pnlLineListaFuente.Name = "pnlLineListaFuente";
            this.pnlLineListaFuente.Size = new System.Drawing.Size(740, 1);
            this.pnlLineListaFuente.TabIndex = 235;
            // 
            // lblSelectRowTitle
            // 
            this.lblSelectRowTitle.AutoSize = true;
            this.lblSelectRowTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblSelectRowTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.lblSelectRowTitle.Location = new System.Drawing.Point(20, 20);
            this.lblSelectRowTitle.Name = "lblSelectRowTitle";
            this.lblSelectRowTitle.Size = new System.Drawing.Size(117, 19);
            this.lblSelectRowTitle.TabIndex = 234;
            this.lblSelectRowTitle.Text = "SELECT ROW";
            // 
            // txtCadenaDeBusqueda
            // 
            this.txtCadenaDeBusqueda.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCadenaDeBusqueda.Location = new System.Drawing.Point(216, 79);
            this.txtCadenaDeBusqueda.Name = "txtCadenaDeBusqueda";
            this.txtCadenaDeBusqueda.Size = new System.Drawing.Size(356, 26);
            this.txtCadenaDeBusqueda.TabIndex = 237;
            this.txtCadenaDeBusqueda.TextChanged += new System.EventHandler(this.txtCadenaDeBusqueda_TextChanged);
            // 
            // cmbCampoDeBusqueda
            // 
            this.cmbCampoDeBusqueda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCampoDeBusqueda.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCampoDeBusqueda.FormattingEnabled = true;
            this.cmbCampoDeBusqueda.Location = new System.Drawing.Point(216, 47);
            this.cmbCampoDeBusqueda.Name = "cmbCampoDeBusqueda";
            this.cmbCampoDeBusqueda.Size = new System.Drawing.Size(356, 26);
            this.cmbCampoDeBusqueda.TabIndex = 238;
            // 
            // lblCampoABuscar
            // 
            this.lblCampoABuscar.AutoSize = true;
            this.lblCampoABuscar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampoABuscar.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblCampoABuscar.Location = new System.Drawing.Point(24, 51);
            this.lblCampoABuscar.Name = "lblCampoABuscar";
            this.lblCampoABuscar.Size = new System.Drawing.Size(91, 18);
            this.lblCampoABuscar.TabIndex = 239;
            this.lblCampoABuscar.Text = "Search field";
            // 
            // lblTextoABuscar
            // 
            this.lblTextoABuscar.AutoSize = true;
            this.lblTextoABuscar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextoABuscar.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblTextoABuscar.Location = new System.Drawing.Point(24, 83);
            this.lblTextoABuscar.Name = "lblTextoABuscar";
            this.lblTextoABuscar.Size = new System.Drawing.Size(117, 18);
            this.lblTextoABuscar.TabIndex = 240;
            this.lblTextoABuscar.Text = "String to search";
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 507);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(784, 54);
            this.pnlDown.TabIndex = 241;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(736, 5);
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
            this.picCancel.Location = new System.Drawing.Point(672, 5);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // dgRegistros
            // 
            this.dgRegistros.AllowUserToAddRows = false;
            this.dgRegistros.AllowUserToDeleteRows = false;
            this.dgRegistros.BackgroundColor = System.Drawing.Color.White;
            this.dgRegistros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(0, 32, 91);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgRegistros.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgRegistros.Location = new System.Drawing.Point(20, 111);
            this.dgRegistros.MultiSelect = false;
            this.dgRegistros.Name = "dgRegistros";
            this.dgRegistros.ReadOnly = true;
            this.dgRegistros.Size = new System.Drawing.Size(740, 390);
            this.dgRegistros.TabIndex = 242;
            this.dgRegistros.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgRegistros_RowHeaderMouseClick);
            this.dgRegistros.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgRegistros_MouseMove);
            // 
            // picLupa
            // 
            this.picLupa.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ojo;
            this.picLupa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picLupa.Location = new System.Drawing.Point(715, 62);
            this.picLupa.Name = "picLupa";
            this.picLupa.Size = new System.Drawing.Size(45, 43);
            this.picLupa.TabIndex = 243;
            this.picLupa.TabStop = false;
            this.picLupa.Click += new System.EventHandler(this.picLupa_Click);
            // 
            // lblGoToTheRow
            // 
            this.lblGoToTheRow.AutoSize = true;
            this.lblGoToTheRow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGoToTheRow.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblGoToTheRow.Location = new System.Drawing.Point(24, 115);
            this.lblGoToTheRow.Name = "lblGoToTheRow";
            this.lblGoToTheRow.Size = new System.Drawing.Size(100, 18);
            this.lblGoToTheRow.TabIndex = 244;
            this.lblGoToTheRow.Text = "Go to the row";
            this.lblGoToTheRow.Visible = false;
            // 
            // txtFilaSeleccionada
            // 
            this.txtFilaSeleccionada.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilaSeleccionada.Location = new System.Drawing.Point(216, 112);
            this.txtFilaSeleccionada.Name = "txtFilaSeleccionada";
            this.txtFilaSeleccionada.Size = new System.Drawing.Size(90, 26);
            this.txtFilaSeleccionada.TabIndex = 245;
            this.txtFilaSeleccionada.Visible = false;
            this.txtFilaSeleccionada.TextChanged += new System.EventHandler(this.txtFilaSeleccionada_TextChanged);
            this.txtFilaSeleccionada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilaSeleccionada_KeyPress);
            // 
            // frmSeleccionarFilaAImprimirEImprimir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.dgRegistros);
            this.Controls.Add(this.txtFilaSeleccionada);
            this.Controls.Add(this.lblGoToTheRow);
            this.Controls.Add(this.picLupa);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.lblTextoABuscar);
            this.Controls.Add(this.lblCampoABuscar);
            this.Controls.Add(this.cmbCampoDeBusqueda);
            this.Controls.Add(this.txtCadenaDeBusqueda);
            this.Controls.Add(this.pnlLineListaFuente);
            this.Controls.Add(this.lblSelectRowTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSeleccionarFilaAImprimirEImprimir";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmSeleccionarFilaAImprimirEImprimir_Shown);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSeleccionarFilaAImprimirEImprimir_KeyDown);
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLupa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlLineListaFuente;
        internal System.Windows.Forms.Label lblSelectRowTitle;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtCadenaDeBusqueda;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbCampoDeBusqueda;
        private System.Windows.Forms.Label lblCampoABuscar;
        private System.Windows.Forms.Label lblTextoABuscar;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.DataGridView dgRegistros;
        private System.Windows.Forms.PictureBox picLupa;
        private System.Windows.Forms.Label lblGoToTheRow;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtFilaSeleccionada;
    }
}
