using FileDialogExtenders;

namespace CustomControls
{
    partial class MyOpenFileDialogControl2
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblMachine;
        private System.Windows.Forms.PictureBox pbxPreview;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblSizeValue;
        private System.Windows.Forms.Label lblWidthValue;
        private System.Windows.Forms.Label lblMachineValue;
        private System.Windows.Forms.PictureBox picImagenPrevia;
        private BRIRITOR.Editor.Control.NewProgressBar progressBar;
        private System.Windows.Forms.CheckBox chkPreview;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.progressBar = new BRIRITOR.Editor.Control.NewProgressBar();
            this.pbxPreview = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMachine = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblSizeValue = new System.Windows.Forms.Label();
            this.lblWidthValue = new System.Windows.Forms.Label();
            this.lblMachineValue = new System.Windows.Forms.Label();
            this.picImagenPrevia = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.chkPreview = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagenPrevia)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.progressBar);
            this.groupBox1.Controls.Add(this.pbxPreview);
            this.groupBox1.Location = new System.Drawing.Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 261);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview";
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.ForeColor = System.Drawing.Color.FromArgb(0, 32, 91);
            this.progressBar.Location = new System.Drawing.Point(6, 233);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(248, 23);
            this.progressBar.TabIndex = 10;
            this.progressBar.Value = 50;
            this.progressBar.Visible = false;
            // 
            // pbxPreview
            // 
            this.pbxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxPreview.Location = new System.Drawing.Point(3, 18);
            this.pbxPreview.MaximumSize = new System.Drawing.Size(256, 256);
            this.pbxPreview.Name = "pbxPreview";
            this.pbxPreview.Size = new System.Drawing.Size(254, 240);
            this.pbxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxPreview.TabIndex = 4;
            this.pbxPreview.TabStop = false;
            // 
            // lblMachine
            // 
            this.lblMachine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMachine.Location = new System.Drawing.Point(5, 325);
            this.lblMachine.Name = "lblMachine";
            this.lblMachine.Size = new System.Drawing.Size(61, 13);
            this.lblMachine.TabIndex = 3;
            this.lblMachine.Text = "Printer:";
            // 
            // lblWidth
            // 
            this.lblWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWidth.Location = new System.Drawing.Point(5, 273);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(50, 13);
            this.lblWidth.TabIndex = 4;
            this.lblWidth.Text = "Width:";
            // 
            // lblSize
            // 
            this.lblSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSize.Location = new System.Drawing.Point(5, 299);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(50, 13);
            this.lblSize.TabIndex = 5;
            this.lblSize.Text = "Size:";
            // 
            // lblSizeValue
            // 
            this.lblSizeValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSizeValue.Location = new System.Drawing.Point(61, 300);
            this.lblSizeValue.Name = "lblSizeValue";
            this.lblSizeValue.Size = new System.Drawing.Size(67, 13);
            this.lblSizeValue.TabIndex = 8;
            // 
            // lblWidthValue
            // 
            this.lblWidthValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWidthValue.Location = new System.Drawing.Point(61, 274);
            this.lblWidthValue.Name = "lblWidthValue";
            this.lblWidthValue.Size = new System.Drawing.Size(67, 13);
            this.lblWidthValue.TabIndex = 7;
            // 
            // lblMachineValue
            // 
            this.lblMachineValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMachineValue.Location = new System.Drawing.Point(64, 326);
            this.lblMachineValue.Name = "lblMachineValue";
            this.lblMachineValue.Size = new System.Drawing.Size(64, 13);
            this.lblMachineValue.TabIndex = 6;
            // 
            // picImagenPrevia
            // 
            this.picImagenPrevia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picImagenPrevia.Location = new System.Drawing.Point(131, 267);
            this.picImagenPrevia.Name = "picImagenPrevia";
            this.picImagenPrevia.Size = new System.Drawing.Size(131, 104);
            this.picImagenPrevia.TabIndex = 9;
            this.picImagenPrevia.TabStop = false;
            // 
            // chkPreview
            // 
            this.chkPreview.AutoSize = true;
            this.chkPreview.Location = new System.Drawing.Point(8, 350);
            this.chkPreview.Name = "chkPreview";
            this.chkPreview.Size = new System.Drawing.Size(117, 21);
            this.chkPreview.TabIndex = 10;
            this.chkPreview.Text = "Show Preview";
            this.chkPreview.UseVisualStyleBackColor = true;
            this.chkPreview.Click += new System.EventHandler(this.chkPreview_Click);
            // 
            // MyOpenFileDialogControl2
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.chkPreview);
            this.Controls.Add(this.picImagenPrevia);
            this.Controls.Add(this.lblSizeValue);
            this.Controls.Add(this.lblWidthValue);
            this.Controls.Add(this.lblMachineValue);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblMachine);
            this.FileDlgCaption = "";
            this.FileDlgDefaultViewMode = Win32Types.FolderViewMode.Thumbnails;
            this.FileDlgEnableOkBtn = false;
            this.FileDlgFilterIndex = 2;
            this.FileDlgOkCaption = "Select";
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Name = "MyOpenFileDialogControl2";
            this.Size = new System.Drawing.Size(269, 385);
            this.EventFileNameChanged += new FileDialogExtenders.FileDialogControlBase2.PathChangedEventHandler(this.MyOpenFileDialogControl_FileNameChanged);
            this.EventFolderNameChanged += new FileDialogExtenders.FileDialogControlBase2.PathChangedEventHandler(this.MyOpenFileDialogControl_FolderNameChanged);
            this.EventClosingDialog += new System.ComponentModel.CancelEventHandler(this.MyOpenFileDialogControl_ClosingDialog);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MyOpenFileDialogControl_HelpRequested);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImagenPrevia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
