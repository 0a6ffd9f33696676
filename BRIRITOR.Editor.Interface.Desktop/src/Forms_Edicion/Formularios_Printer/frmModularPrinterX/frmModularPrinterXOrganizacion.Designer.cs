namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.frmModularPrinterX
{
    partial class frmModularPrinterXOrganizacion
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContenedor = new System.Windows.Forms.Panel();
            this.picMaquinaBicolor = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquinaLCX = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquinaMRX = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquina17 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMaquina143 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.picCancelFormulario = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lbl287 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlArea = new System.Windows.Forms.Panel();
            this.picMaquinaUvi = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl0 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblHeightTotal = new System.Windows.Forms.Label();
            this.pnlContenedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquinaBicolor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquinaLCX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquinaMRX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquina17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquina143)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancelFormulario)).BeginInit();
            this.pnlArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquinaUvi)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContenedor
            // 
            this.pnlContenedor.Controls.Add(this.label3);
            this.pnlContenedor.Controls.Add(this.label2);
            this.pnlContenedor.Controls.Add(this.lbl0);
            this.pnlContenedor.Controls.Add(this.label1);
            this.pnlContenedor.Controls.Add(this.picMaquinaBicolor);
            this.pnlContenedor.Controls.Add(this.lbl287);
            this.pnlContenedor.Controls.Add(this.picMaquina17);
            this.pnlContenedor.Controls.Add(this.picMaquina143);
            this.pnlContenedor.Controls.Add(this.panel5);
            this.pnlContenedor.Controls.Add(this.panel1);
            this.pnlContenedor.Controls.Add(this.pnlArea);
            this.pnlContenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContenedor.Location = new System.Drawing.Point( 0, 0 );
            this.pnlContenedor.Name = "pnlContenedor";
            this.pnlContenedor.Size = new System.Drawing.Size( 784, 561 );
            this.pnlContenedor.TabIndex = 0;
            // 
            // picMaquinaBicolor
            // 
            this.picMaquinaBicolor.BackColor = System.Drawing.Color.FromArgb( (( int )(( byte )(249) )), (( int )(( byte )(249) )), (( int )(( byte )(249) )) );
            this.picMaquinaBicolor.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MrxBicolor72;
            this.picMaquinaBicolor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMaquinaBicolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMaquinaBicolor.Location = new System.Drawing.Point( 426, 362 );
            this.picMaquinaBicolor.Name = "picMaquinaBicolor";
            this.picMaquinaBicolor.Size = new System.Drawing.Size( 100, 113 );
            this.picMaquinaBicolor.TabIndex = 86;
            this.picMaquinaBicolor.TabStop = false;
            this.picMaquinaBicolor.Visible = false;
            // 
            // picMaquinaLCX
            // 
            this.picMaquinaLCX.BackColor = System.Drawing.Color.FromArgb( (( int )(( byte )(249) )), (( int )(( byte )(249) )), (( int )(( byte )(249) )) );
            this.picMaquinaLCX.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LCX_SEIKO;
            this.picMaquinaLCX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMaquinaLCX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMaquinaLCX.Location = new System.Drawing.Point( 515, 65 );
            this.picMaquinaLCX.Name = "picMaquinaLCX";
            this.picMaquinaLCX.Size = new System.Drawing.Size( 100, 113 );
            this.picMaquinaLCX.TabIndex = 85;
            this.picMaquinaLCX.TabStop = false;
            this.picMaquinaLCX.Visible = false;
            // 
            // picMaquinaMRX
            // 
            this.picMaquinaMRX.BackColor = System.Drawing.Color.FromArgb( (( int )(( byte )(249) )), (( int )(( byte )(249) )), (( int )(( byte )(249) )) );
            this.picMaquinaMRX.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Mrx_V2;
            this.picMaquinaMRX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMaquinaMRX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMaquinaMRX.Location = new System.Drawing.Point( 409, 106 );
            this.picMaquinaMRX.Name = "picMaquinaMRX";
            this.picMaquinaMRX.Size = new System.Drawing.Size( 100, 113 );
            this.picMaquinaMRX.TabIndex = 83;
            this.picMaquinaMRX.TabStop = false;
            this.picMaquinaMRX.Visible = false;
            // 
            // picMaquina17
            // 
            this.picMaquina17.BackColor = System.Drawing.Color.FromArgb( (( int )(( byte )(249) )), (( int )(( byte )(249) )), (( int )(( byte )(249) )) );
            this.picMaquina17.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LCX_XAAR;
            this.picMaquina17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMaquina17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMaquina17.Location = new System.Drawing.Point( 426, 243 );
            this.picMaquina17.Name = "picMaquina17";
            this.picMaquina17.Size = new System.Drawing.Size( 27, 27 );
            this.picMaquina17.TabIndex = 82;
            this.picMaquina17.TabStop = false;
            this.picMaquina17.Visible = false;
            // 
            // picMaquina143
            // 
            this.picMaquina143.BackColor = System.Drawing.Color.FromArgb( (( int )(( byte )(249) )), (( int )(( byte )(249) )), (( int )(( byte )(249) )) );
            this.picMaquina143.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MRX140;
            this.picMaquina143.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMaquina143.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMaquina143.Location = new System.Drawing.Point( 530, 250 );
            this.picMaquina143.Name = "picMaquina143";
            this.picMaquina143.Size = new System.Drawing.Size( 225, 225 );
            this.picMaquina143.TabIndex = 81;
            this.picMaquina143.TabStop = false;
            this.picMaquina143.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb( (( int )(( byte )(216) )), (( int )(( byte )(216) )), (( int )(( byte )(216) )) );
            this.panel5.Controls.Add( this.picCancelFormulario );
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point( 0, 494 );
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size( 784, 67 );
            this.panel5.TabIndex = 80;
            // 
            // picCancelFormulario
            // 
            this.picCancelFormulario.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancelFormulario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancelFormulario.Location = new System.Drawing.Point( 727, 10 );
            this.picCancelFormulario.Name = "picCancelFormulario";
            this.picCancelFormulario.Size = new System.Drawing.Size( 45, 45 );
            this.picCancelFormulario.TabIndex = 76;
            this.picCancelFormulario.TabStop = false;
            this.picCancelFormulario.Click += new System.EventHandler( this.picCancelFormulario_Click );
            // 
            // lbl287
            // 
            this.lbl287.AutoSize = true;
            this.lbl287.Location = new System.Drawing.Point( 15, 460 );
            this.lbl287.Name = "lbl287";
            this.lbl287.Size = new System.Drawing.Size( 34, 13 );
            this.lbl287.TabIndex = 3;
            this.lbl287.Text = "287.2";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb( (( int )(( byte )(0) )), (( int )(( byte )(32) )), (( int )(( byte )(91) )) );
            this.panel1.Location = new System.Drawing.Point( 10, 5 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 1, 476 );
            this.panel1.TabIndex = 0;
            // 
            // pnlArea
            // 
            this.pnlArea.BackColor = System.Drawing.Color.White;
            this.pnlArea.Controls.Add( this.lblHeightTotal );
            this.pnlArea.Controls.Add( this.picMaquinaUvi );
            this.pnlArea.Controls.Add( this.picMaquinaLCX );
            this.pnlArea.Controls.Add( this.picMaquinaMRX );
            this.pnlArea.Location = new System.Drawing.Point( 53, 24 );
            this.pnlArea.Name = "pnlArea";
            this.pnlArea.Size = new System.Drawing.Size( 719, 451 );
            this.pnlArea.TabIndex = 84;
            this.pnlArea.Paint += new System.Windows.Forms.PaintEventHandler( this.pnlArea_Paint );
            // 
            // picMaquinaUvi
            // 
            this.picMaquinaUvi.BackColor = System.Drawing.Color.FromArgb( (( int )(( byte )(249) )), (( int )(( byte )(249) )), (( int )(( byte )(249) )) );
            this.picMaquinaUvi.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Uvx_V2;
            this.picMaquinaUvi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMaquinaUvi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMaquinaUvi.Location = new System.Drawing.Point( 635, 107 );
            this.picMaquinaUvi.Name = "picMaquinaUvi";
            this.picMaquinaUvi.Size = new System.Drawing.Size( 100, 113 );
            this.picMaquinaUvi.TabIndex = 86;
            this.picMaquinaUvi.TabStop = false;
            this.picMaquinaUvi.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 15, 243 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 34, 13 );
            this.label1.TabIndex = 87;
            this.label1.Text = "143.6";
            // 
            // lbl0
            // 
            this.lbl0.AutoSize = true;
            this.lbl0.Location = new System.Drawing.Point( 15, 15 );
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new System.Drawing.Size( 13, 13 );
            this.lbl0.TabIndex = 88;
            this.lbl0.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 15, 130 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 28, 13 );
            this.label2.TabIndex = 89;
            this.label2.Text = "71.8";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 15, 345 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 34, 13 );
            this.label3.TabIndex = 90;
            this.label3.Text = "215.4";
            // 
            // lblHeightTotal
            // 
            this.lblHeightTotal.AutoSize = true;
            this.lblHeightTotal.Font = new System.Drawing.Font( "Arial", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (( byte )(0) ) );
            this.lblHeightTotal.Location = new System.Drawing.Point( 243, 305 );
            this.lblHeightTotal.Name = "lblHeightTotal";
            this.lblHeightTotal.Size = new System.Drawing.Size( 125, 40 );
            this.lblHeightTotal.TabIndex = 87;
            this.lblHeightTotal.Text = "hhTotal";
            // 
            // frmModularPrinterXOrganizacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 784, 561 );
            this.Controls.Add( this.pnlContenedor );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmModularPrinterXOrganizacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlContenedor.ResumeLayout( false );
            this.pnlContenedor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquinaBicolor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquinaLCX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquinaMRX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquina17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquina143)).EndInit();
            this.panel5.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.picCancelFormulario)).EndInit();
            this.pnlArea.ResumeLayout( false );
            this.pnlArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMaquinaUvi)).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.Panel pnlContenedor;
        private System.Windows.Forms.Label lbl287;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox picCancelFormulario;
        private System.Windows.Forms.Panel pnlArea;
        private System.Windows.Forms.PictureBox picMaquinaMRX;
        private System.Windows.Forms.PictureBox picMaquina17;
        private System.Windows.Forms.PictureBox picMaquina143;
        private System.Windows.Forms.PictureBox picMaquinaLCX;
        private System.Windows.Forms.PictureBox picMaquinaBicolor;
        private System.Windows.Forms.PictureBox picMaquinaUvi;
        private System.Windows.Forms.Label lbl0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblHeightTotal;
    }
}
