namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.UserControlsConfiguracionesGenerales
{
    partial class pnlConfiguracionGeneralAplink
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabOpciones = new System.Windows.Forms.TabControl();
            this.tabPageDisplay = new System.Windows.Forms.TabPage();
            this.tabPageGrid = new System.Windows.Forms.TabPage();
            this.tabPagePrinting = new System.Windows.Forms.TabPage();
            this.tabPageOthers = new System.Windows.Forms.TabPage();
            this.tabOpciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabOpciones
            // 
            this.tabOpciones.Controls.Add(this.tabPageDisplay);
            this.tabOpciones.Controls.Add(this.tabPageGrid);
            this.tabOpciones.Controls.Add(this.tabPagePrinting);
            this.tabOpciones.Controls.Add(this.tabPageOthers);
            this.tabOpciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOpciones.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabOpciones.Location = new System.Drawing.Point(0, 0);
            this.tabOpciones.Name = "tabOpciones";
            this.tabOpciones.SelectedIndex = 0;
            this.tabOpciones.Size = new System.Drawing.Size(890, 595);
            this.tabOpciones.TabIndex = 0;
            // 
            // tabPageDisplay
            // 
            this.tabPageDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.tabPageDisplay.Location = new System.Drawing.Point(4, 27);
            this.tabPageDisplay.Name = "tabPageDisplay";
            this.tabPageDisplay.Size = new System.Drawing.Size(882, 564);
            this.tabPageDisplay.TabIndex = 0;
            this.tabPageDisplay.Text = "Display";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.tabPageGrid.Location = new System.Drawing.Point(4, 27);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Size = new System.Drawing.Size(882, 564);
            this.tabPageGrid.TabIndex = 1;
            this.tabPageGrid.Text = "Grid";
            // 
            // tabPagePrinting
            // 
            this.tabPagePrinting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.tabPagePrinting.Location = new System.Drawing.Point(4, 27);
            this.tabPagePrinting.Name = "tabPagePrinting";
            this.tabPagePrinting.Size = new System.Drawing.Size(882, 564);
            this.tabPagePrinting.TabIndex = 2;
            this.tabPagePrinting.Text = "Printing";
            // 
            // tabPageOthers
            // 
            this.tabPageOthers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.tabPageOthers.Location = new System.Drawing.Point(4, 27);
            this.tabPageOthers.Name = "tabPageOthers";
            this.tabPageOthers.Size = new System.Drawing.Size(882, 564);
            this.tabPageOthers.TabIndex = 3;
            this.tabPageOthers.Text = "Others";
            // 
            // pnlConfiguracionGeneralAplink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.tabOpciones);
            this.Name = "pnlConfiguracionGeneralAplink";
            this.Size = new System.Drawing.Size(890, 595);
            this.tabOpciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabOpciones;
        private System.Windows.Forms.TabPage tabPageDisplay;
        private System.Windows.Forms.TabPage tabPageGrid;
        private System.Windows.Forms.TabPage tabPagePrinting;
        private System.Windows.Forms.TabPage tabPageOthers;
    }
}
