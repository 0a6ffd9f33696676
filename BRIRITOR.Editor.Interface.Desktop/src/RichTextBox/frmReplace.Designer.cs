namespace BRIRITOR.Editor.Interface.Desktop.RichTextBox
{
    partial class frmReplace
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReplace));
            this.txtSearchTerm = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtReplacementText = new System.Windows.Forms.TextBox();
            this.chkMatchCase = new System.Windows.Forms.CheckBox();
            this.lblTextoBuscarTermino = new System.Windows.Forms.Label();
            this.picRemplace = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picRemplaceAll = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picFindNext = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picFind = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblFind = new System.Windows.Forms.Label();
            this.lblFindNext = new System.Windows.Forms.Label();
            this.lblRemplace = new System.Windows.Forms.Label();
            this.lblRemplaceAll = new System.Windows.Forms.Label();
            this.pnlLineListaFuente = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblLanguageTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picRemplace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRemplaceAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFindNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFind)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnlLineListaFuente.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSearchTerm
            // 
            this.txtSearchTerm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchTerm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtSearchTerm.Location = new System.Drawing.Point(14, 60);
            this.txtSearchTerm.Name = "txtSearchTerm";
            this.txtSearchTerm.Size = new System.Drawing.Size(452, 26);
            this.txtSearchTerm.TabIndex = 7;
            this.txtSearchTerm.TextChanged += new System.EventHandler(this.txtSearchTerm_TextChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Label2.Location = new System.Drawing.Point(12, 92);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(135, 18);
            this.Label2.TabIndex = 11;
            this.Label2.Text = "Replacement Text:";
            // 
            // txtReplacementText
            // 
            this.txtReplacementText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReplacementText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtReplacementText.Location = new System.Drawing.Point(14, 115);
            this.txtReplacementText.Name = "txtReplacementText";
            this.txtReplacementText.Size = new System.Drawing.Size(452, 26);
            this.txtReplacementText.TabIndex = 12;
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.AutoSize = true;
            this.chkMatchCase.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMatchCase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.chkMatchCase.Location = new System.Drawing.Point(14, 145);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.Size = new System.Drawing.Size(111, 22);
            this.chkMatchCase.TabIndex = 13;
            this.chkMatchCase.Text = "Match Case";
            this.chkMatchCase.UseVisualStyleBackColor = true;
            // 
            // lblTextoBuscarTermino
            // 
            this.lblTextoBuscarTermino.AutoSize = true;
            this.lblTextoBuscarTermino.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextoBuscarTermino.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTextoBuscarTermino.Location = new System.Drawing.Point(12, 39);
            this.lblTextoBuscarTermino.Name = "lblTextoBuscarTermino";
            this.lblTextoBuscarTermino.Size = new System.Drawing.Size(100, 18);
            this.lblTextoBuscarTermino.TabIndex = 18;
            this.lblTextoBuscarTermino.Text = "Search Term:";
            // 
            // picRemplace
            // 
            this.picRemplace.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.remplazar;
            this.picRemplace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picRemplace.Location = new System.Drawing.Point(251, 192);
            this.picRemplace.Name = "picRemplace";
            this.picRemplace.Size = new System.Drawing.Size(34, 32);
            this.picRemplace.TabIndex = 22;
            this.picRemplace.TabStop = false;
            this.picRemplace.Click += new System.EventHandler(btnReplace_Click);
            // 
            // picRemplaceAll
            // 
            this.picRemplaceAll.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.remplazarTodo;
            this.picRemplaceAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picRemplaceAll.Location = new System.Drawing.Point(251, 230);
            this.picRemplaceAll.Name = "picRemplaceAll";
            this.picRemplaceAll.Size = new System.Drawing.Size(34, 32);
            this.picRemplaceAll.TabIndex = 21;
            this.picRemplaceAll.TabStop = false;
            this.picRemplaceAll.Click += new System.EventHandler(btnReplaceAll_Click);
            // 
            // picFindNext
            // 
            this.picFindNext.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.lupaNext;
            this.picFindNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picFindNext.Location = new System.Drawing.Point(16, 230);
            this.picFindNext.Name = "picFindNext";
            this.picFindNext.Size = new System.Drawing.Size(34, 32);
            this.picFindNext.TabIndex = 20;
            this.picFindNext.TabStop = false;
            this.picFindNext.Click += new System.EventHandler(btnFindNext_Click);
            // 
            // picFind
            // 
            this.picFind.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.lupa;
            this.picFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picFind.Location = new System.Drawing.Point(16, 192);
            this.picFind.Name = "picFind";
            this.picFind.Size = new System.Drawing.Size(34, 32);
            this.picFind.TabIndex = 19;
            this.picFind.TabStop = false;
            this.picFind.Click += new System.EventHandler(btnFind_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 297);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 51);
            this.panel1.TabIndex = 23;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.borrar1;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(417, 3);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 78;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFind.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFind.Location = new System.Drawing.Point(56, 199);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(39, 18);
            this.lblFind.TabIndex = 24;
            this.lblFind.Text = "Find";
            // 
            // lblFindNext
            // 
            this.lblFindNext.AutoSize = true;
            this.lblFindNext.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFindNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFindNext.Location = new System.Drawing.Point(56, 237);
            this.lblFindNext.Name = "lblFindNext";
            this.lblFindNext.Size = new System.Drawing.Size(74, 18);
            this.lblFindNext.TabIndex = 25;
            this.lblFindNext.Text = "Find Next";
            // 
            // lblRemplace
            // 
            this.lblRemplace.AutoSize = true;
            this.lblRemplace.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemplace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRemplace.Location = new System.Drawing.Point(291, 199);
            this.lblRemplace.Name = "lblRemplace";
            this.lblRemplace.Size = new System.Drawing.Size(79, 18);
            this.lblRemplace.TabIndex = 26;
            this.lblRemplace.Text = "Remplace";
            // 
            // lblRemplaceAll
            // 
            this.lblRemplaceAll.AutoSize = true;
            this.lblRemplaceAll.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemplaceAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblRemplaceAll.Location = new System.Drawing.Point(291, 237);
            this.lblRemplaceAll.Name = "lblRemplaceAll";
            this.lblRemplaceAll.Size = new System.Drawing.Size(99, 18);
            this.lblRemplaceAll.TabIndex = 27;
            this.lblRemplaceAll.Text = "Remplace All";
            // 
            // pnlLineListaFuente
            // 
            this.pnlLineListaFuente.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineListaFuente.Controls.Add(this.panel4);
            this.pnlLineListaFuente.Location = new System.Drawing.Point(12, 29);
            this.pnlLineListaFuente.Name = "pnlLineListaFuente";
            this.pnlLineListaFuente.Size = new System.Drawing.Size(453, 1);
            this.pnlLineListaFuente.TabIndex = 235;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DarkGray;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(369, 1);
            this.panel4.TabIndex = 232;
            // 
            // lblLanguageTitle
            // 
            this.lblLanguageTitle.AutoSize = true;
            this.lblLanguageTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblLanguageTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblLanguageTitle.Location = new System.Drawing.Point(12, 9);
            this.lblLanguageTitle.Name = "lblLanguageTitle";
            this.lblLanguageTitle.Size = new System.Drawing.Size(133, 19);
            this.lblLanguageTitle.TabIndex = 234;
            this.lblLanguageTitle.Text = "REPLACE TEXT";
            // 
            // frmReplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(468, 348);
            this.Controls.Add(this.pnlLineListaFuente);
            this.Controls.Add(this.lblLanguageTitle);
            this.Controls.Add(this.lblRemplaceAll);
            this.Controls.Add(this.lblRemplace);
            this.Controls.Add(this.lblFindNext);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.picRemplace);
            this.Controls.Add(this.picRemplaceAll);
            this.Controls.Add(this.picFindNext);
            this.Controls.Add(this.picFind);
            this.Controls.Add(this.lblTextoBuscarTermino);
            this.Controls.Add(this.chkMatchCase);
            this.Controls.Add(this.txtReplacementText);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.txtSearchTerm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmReplace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RTE - Replace Text";
            ((System.ComponentModel.ISupportInitialize)(this.picRemplace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRemplaceAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFindNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFind)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.pnlLineListaFuente.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal System.Windows.Forms.TextBox txtSearchTerm;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox txtReplacementText;
        internal System.Windows.Forms.CheckBox chkMatchCase;
        internal System.Windows.Forms.Label lblTextoBuscarTermino;
        private System.Windows.Forms.PictureBox picFindNext;
        private System.Windows.Forms.PictureBox picFind;
        private System.Windows.Forms.PictureBox picRemplaceAll;
        private System.Windows.Forms.PictureBox picRemplace;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picCancel;
        internal System.Windows.Forms.Label lblFind;
        internal System.Windows.Forms.Label lblFindNext;
        internal System.Windows.Forms.Label lblRemplace;
        internal System.Windows.Forms.Label lblRemplaceAll;
        private System.Windows.Forms.Panel pnlLineListaFuente;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Label lblLanguageTitle;
    }
}
