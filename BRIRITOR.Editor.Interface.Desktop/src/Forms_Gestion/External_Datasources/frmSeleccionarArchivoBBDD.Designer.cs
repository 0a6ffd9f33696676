namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources
{
   partial class frmSeleccionarArchivoBBDD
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
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSeleccionarArchivoBBDD));
           this.panel2 = new System.Windows.Forms.Panel();
           this.lblTitle = new System.Windows.Forms.Label();
           this.picFile = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
           this.pnlPassword = new System.Windows.Forms.Panel();
           this.lblPassword = new System.Windows.Forms.Label();
           this.txtPass = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
           this.picSelectDatabase = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
           this.lblSelectFile = new System.Windows.Forms.Label();
           this.txtRuta = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
           this.pnlDown = new System.Windows.Forms.Panel();
           this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
           this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
           ((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
           this.pnlPassword.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.picSelectDatabase)).BeginInit();
           this.pnlDown.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
           this.SuspendLayout();
           // 
           // panel2
           // 
           this.panel2.BackColor = System.Drawing.Color.DarkGray;
           this.panel2.Location = new System.Drawing.Point(20, 39);
           this.panel2.Name = "panel2";
           this.panel2.Size = new System.Drawing.Size(450, 1);
           this.panel2.TabIndex = 280;
           // 
           // lblTitle
           // 
           this.lblTitle.AutoSize = true;
           this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
           this.lblTitle.Location = new System.Drawing.Point(20, 19);
           this.lblTitle.Name = "lblTitle";
           this.lblTitle.Size = new System.Drawing.Size(170, 19);
           this.lblTitle.TabIndex = 279;
           this.lblTitle.Text = "DATABASE SOURCE";
           // 
           // picFile
           // 
           this.picFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picFile.BackgroundImage")));
           this.picFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
           this.picFile.Location = new System.Drawing.Point(435, 2);
           this.picFile.Name = "picFile";
           this.picFile.Size = new System.Drawing.Size(35, 35);
           this.picFile.TabIndex = 278;
           this.picFile.TabStop = false;
           // 
           // pnlPassword
           // 
           this.pnlPassword.Controls.Add(this.lblPassword);
           this.pnlPassword.Controls.Add(this.txtPass);
           this.pnlPassword.Location = new System.Drawing.Point(12, 115);
           this.pnlPassword.Name = "pnlPassword";
           this.pnlPassword.Size = new System.Drawing.Size(460, 76);
           this.pnlPassword.TabIndex = 277;
           // 
           // lblPassword
           // 
           this.lblPassword.AutoSize = true;
           this.lblPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
           this.lblPassword.Location = new System.Drawing.Point(9, 26);
           this.lblPassword.Name = "lblPassword";
           this.lblPassword.Size = new System.Drawing.Size(78, 18);
           this.lblPassword.TabIndex = 17;
           this.lblPassword.Text = "Password";
           // 
           // txtPass
           // 
           this.txtPass.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.txtPass.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
           this.txtPass.Location = new System.Drawing.Point(170, 26);
           this.txtPass.Name = "txtPass";
           this.txtPass.PasswordChar = '*';
           this.txtPass.Size = new System.Drawing.Size(277, 26);
           this.txtPass.TabIndex = 16;
           // 
           // picSelectDatabase
           // 
           this.picSelectDatabase.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources._1;
           this.picSelectDatabase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
           this.picSelectDatabase.Location = new System.Drawing.Point(425, 74);
           this.picSelectDatabase.Name = "picSelectDatabase";
           this.picSelectDatabase.Size = new System.Drawing.Size(34, 35);
           this.picSelectDatabase.TabIndex = 276;
           this.picSelectDatabase.TabStop = false;
           this.picSelectDatabase.Click += new System.EventHandler(this.picSelectDatabase_Click);
           // 
           // lblSelectFile
           // 
           this.lblSelectFile.AutoSize = true;
           this.lblSelectFile.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblSelectFile.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
           this.lblSelectFile.Location = new System.Drawing.Point(20, 49);
           this.lblSelectFile.Name = "lblSelectFile";
           this.lblSelectFile.Size = new System.Drawing.Size(171, 18);
           this.lblSelectFile.TabIndex = 275;
           this.lblSelectFile.Text = "Select the database file";
           // 
           // txtRuta
           // 
           this.txtRuta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.txtRuta.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
           this.txtRuta.Location = new System.Drawing.Point(20, 79);
           this.txtRuta.Name = "txtRuta";
           this.txtRuta.Size = new System.Drawing.Size(400, 26);
           this.txtRuta.TabIndex = 274;
           // 
           // pnlDown
           // 
           this.pnlDown.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
           this.pnlDown.Controls.Add(this.picAccept);
           this.pnlDown.Controls.Add(this.picCancel);
           this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
           this.pnlDown.Location = new System.Drawing.Point(0, 205);
           this.pnlDown.Name = "pnlDown";
           this.pnlDown.Size = new System.Drawing.Size(484, 51);
           this.pnlDown.TabIndex = 273;
           // 
           // picAccept
           // 
           this.picAccept.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picAccept.BackgroundImage")));
           this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
           this.picAccept.Location = new System.Drawing.Point(425, 3);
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
           this.picCancel.Location = new System.Drawing.Point(375, 3);
           this.picCancel.Name = "picCancel";
           this.picCancel.Size = new System.Drawing.Size(45, 45);
           this.picCancel.TabIndex = 37;
           this.picCancel.TabStop = false;
           this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
           // 
           // frmSeleccionarArchivoBBDD
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
           this.ClientSize = new System.Drawing.Size(484, 256);
           this.Controls.Add(this.panel2);
           this.Controls.Add(this.lblTitle);
           this.Controls.Add(this.picFile);
           this.Controls.Add(this.pnlPassword);
           this.Controls.Add(this.picSelectDatabase);
           this.Controls.Add(this.lblSelectFile);
           this.Controls.Add(this.txtRuta);
           this.Controls.Add(this.pnlDown);
           this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
           this.Name = "frmSeleccionarArchivoBBDD";
           this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
           this.KeyPreview = true;
           this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSeleccionarArchivoBBDD_KeyDown);
           ((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
           this.pnlPassword.ResumeLayout(false);
           this.pnlPassword.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.picSelectDatabase)).EndInit();
           this.pnlDown.ResumeLayout(false);
           ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
           this.ResumeLayout(false);
           this.PerformLayout();
       }

       private System.Windows.Forms.Panel panel2;
       private System.Windows.Forms.Label lblTitle;
       private System.Windows.Forms.PictureBox picFile;
       private System.Windows.Forms.Panel pnlPassword;
       private System.Windows.Forms.Label lblPassword;
       private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtPass;
       private System.Windows.Forms.PictureBox picSelectDatabase;
       private System.Windows.Forms.Label lblSelectFile;
       private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtRuta;
       private System.Windows.Forms.Panel pnlDown;
       internal System.Windows.Forms.PictureBox picAccept;
       internal System.Windows.Forms.PictureBox picCancel;
   }
}
