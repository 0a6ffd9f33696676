namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates
{
    /// <summary>
    /// pnlMonth
    /// </summary>
    public partial class pnlMonth
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Datagridview
        /// </summary>
        public System.Windows.Forms.DataGridView dgMonth;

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
            this.dgMonth = new System.Windows.Forms.DataGridView();
            this.ColumnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgMonth)).BeginInit();
            this.SuspendLayout();
            // 
            // dgMonth
            // 
            this.dgMonth.AllowUserToAddRows = false;
            this.dgMonth.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgMonth.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMonth.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnId,
            this.ColumnValue});
            this.dgMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMonth.Location = new System.Drawing.Point(0, 0);
            this.dgMonth.Name = "dgMonth";
            this.dgMonth.RowHeadersVisible = false;
            this.dgMonth.RowHeadersWidth = 50;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Cornsilk;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.dgMonth.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMonth.Size = new System.Drawing.Size(629, 500);
            this.dgMonth.TabIndex = 0;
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
            // pnlMonth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgMonth);
            this.Name = "pnlMonth";
            this.Size = new System.Drawing.Size(629, 500);
            ((System.ComponentModel.ISupportInitialize)(this.dgMonth)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
