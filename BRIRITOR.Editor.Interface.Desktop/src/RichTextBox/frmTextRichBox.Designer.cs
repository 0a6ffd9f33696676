namespace BRIRITOR.Editor.Interface.Desktop.RichTextBox
{
    partial class frmTextRichBox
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
            this.pnlHerramientas = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbFuente = new System.Windows.Forms.ComboBox();
            this.cmbTamano = new System.Windows.Forms.ComboBox();
            this.btnNegrita = new System.Windows.Forms.Button();
            this.btnCursiva = new System.Windows.Forms.Button();
            this.btnSubrayado = new System.Windows.Forms.Button();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.lblUmbral = new System.Windows.Forms.Label();
            this.nudUmbral = new System.Windows.Forms.NumericUpDown();
            this.rtbTexto = new System.Windows.Forms.RichTextBox();
            this.pnlBotones = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlHerramientas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUmbral)).BeginInit();
            this.pnlBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbFuente
            // 
            this.cmbFuente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFuente.Name = "cmbFuente";
            this.cmbFuente.Size = new System.Drawing.Size(200, 21);
            this.cmbFuente.TabIndex = 0;
            this.cmbFuente.SelectionChangeCommitted += new System.EventHandler(this.cmbFuente_SelectionChangeCommitted);
            // 
            // cmbTamano
            // 
            this.cmbTamano.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTamano.Name = "cmbTamano";
            this.cmbTamano.Size = new System.Drawing.Size(60, 21);
            this.cmbTamano.TabIndex = 1;
            this.cmbTamano.SelectionChangeCommitted += new System.EventHandler(this.cmbTamano_SelectionChangeCommitted);
            // 
            // btnNegrita
            // 
            this.btnNegrita.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNegrita.Name = "btnNegrita";
            this.btnNegrita.Size = new System.Drawing.Size(30, 23);
            this.btnNegrita.TabIndex = 2;
            this.btnNegrita.Text = "B";
            this.btnNegrita.Click += new System.EventHandler(this.btnNegrita_Click);
            // 
            // btnCursiva
            // 
            this.btnCursiva.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic);
            this.btnCursiva.Name = "btnCursiva";
            this.btnCursiva.Size = new System.Drawing.Size(30, 23);
            this.btnCursiva.TabIndex = 3;
            this.btnCursiva.Text = "I";
            this.btnCursiva.Click += new System.EventHandler(this.btnCursiva_Click);
            // 
            // btnSubrayado
            // 
            this.btnSubrayado.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Underline);
            this.btnSubrayado.Name = "btnSubrayado";
            this.btnSubrayado.Size = new System.Drawing.Size(30, 23);
            this.btnSubrayado.TabIndex = 4;
            this.btnSubrayado.Text = "U";
            this.btnSubrayado.Click += new System.EventHandler(this.btnSubrayado_Click);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(30, 23);
            this.btnBuscar.TabIndex = 5;
            this.btnBuscar.Text = "?";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // lblUmbral
            // 
            this.lblUmbral.AutoSize = true;
            this.lblUmbral.Margin = new System.Windows.Forms.Padding(15, 6, 3, 0);
            this.lblUmbral.Name = "lblUmbral";
            this.lblUmbral.TabIndex = 6;
            this.lblUmbral.Text = "0-255";
            // 
            // nudUmbral
            // 
            this.nudUmbral.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudUmbral.Name = "nudUmbral";
            this.nudUmbral.Size = new System.Drawing.Size(60, 20);
            this.nudUmbral.TabIndex = 7;
            // 
            // pnlHerramientas
            // 
            this.pnlHerramientas.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.pnlHerramientas.Controls.Add(this.cmbFuente);
            this.pnlHerramientas.Controls.Add(this.cmbTamano);
            this.pnlHerramientas.Controls.Add(this.btnNegrita);
            this.pnlHerramientas.Controls.Add(this.btnCursiva);
            this.pnlHerramientas.Controls.Add(this.btnSubrayado);
            this.pnlHerramientas.Controls.Add(this.btnBuscar);
            this.pnlHerramientas.Controls.Add(this.lblUmbral);
            this.pnlHerramientas.Controls.Add(this.nudUmbral);
            this.pnlHerramientas.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHerramientas.Name = "pnlHerramientas";
            this.pnlHerramientas.Padding = new System.Windows.Forms.Padding(5);
            this.pnlHerramientas.Size = new System.Drawing.Size(800, 36);
            this.pnlHerramientas.TabIndex = 0;
            // 
            // rtbTexto
            // 
            this.rtbTexto.BackColor = System.Drawing.Color.White;
            this.rtbTexto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbTexto.Font = new System.Drawing.Font("Arial", 12F);
            this.rtbTexto.Name = "rtbTexto";
            this.rtbTexto.TabIndex = 1;
            this.rtbTexto.Text = "";
            // 
            // picAccept
            // 
            this.picAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picAccept.Location = new System.Drawing.Point(745, 5);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.TabIndex = 0;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCancel.Location = new System.Drawing.Point(690, 5);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 1;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // pnlBotones
            // 
            this.pnlBotones.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.pnlBotones.Controls.Add(this.picCancel);
            this.pnlBotones.Controls.Add(this.picAccept);
            this.pnlBotones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotones.Name = "pnlBotones";
            this.pnlBotones.Size = new System.Drawing.Size(800, 55);
            this.pnlBotones.TabIndex = 2;
            // 
            // frmTextRichBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.rtbTexto);
            this.Controls.Add(this.pnlBotones);
            this.Controls.Add(this.pnlHerramientas);
            this.Name = "frmTextRichBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlHerramientas.ResumeLayout(false);
            this.pnlHerramientas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUmbral)).EndInit();
            this.pnlBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel pnlHerramientas;
        private System.Windows.Forms.ComboBox cmbFuente;
        private System.Windows.Forms.ComboBox cmbTamano;
        private System.Windows.Forms.Button btnNegrita;
        private System.Windows.Forms.Button btnCursiva;
        private System.Windows.Forms.Button btnSubrayado;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Label lblUmbral;
        private System.Windows.Forms.NumericUpDown nudUmbral;
        private System.Windows.Forms.RichTextBox rtbTexto;
        private System.Windows.Forms.Panel pnlBotones;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picCancel;
    }
}
