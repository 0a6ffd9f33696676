namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates
{
    /// <summary>
    /// pnlHour
    /// </summary>
    public partial class pnlHour
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// dgHour
        /// </summary>
        public System.Windows.Forms.DataGridView dgHour;

        /// <summary>
        /// Column id
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnId;

        /// <summary>
        /// Column value
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgHour = new System.Windows.Forms.DataGridView();
            this.ColumnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgHour)).BeginInit();
            this.SuspendLayout();
            // 
            // dgHour
            // 
            this.dgHour.AllowUserToAddRows = false;
            this.dgHour.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgHour.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHour.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnId,
            this.ColumnValue});
            this.dgHour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHour.Location = new System.Drawing.Point(0, 0);
            this.dgHour.Name = "dgHour";
            this.dgHour.RowHeadersVisible = false;
            this.dgHour.RowHeadersWidth = 50;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Cornsilk;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.dgHour.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgHour.Size = new System.Drawing.Size(629, 500);
            this.dgHour.TabIndex = 0;
            // 
            // ColumnId
            // 
            this.ColumnId.HeaderText = "Id";
            this.ColumnId.Name = "ColumnId";
            // 
            // ColumnValue
            // 
            this.ColumnValue.HeaderText = "Value";
            this.ColumnValue.Name = "ColumnValue";
            this.ColumnValue.Width = 325;
            // 
            // pnlHour
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgHour);
            this.Name = "pnlHour";
            this.Size = new System.Drawing.Size(629, 500);
            ((System.ComponentModel.ISupportInitialize)(this.dgHour)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
