namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.CustomDates
{
    /// <summary>
    /// pnlDay
    /// </summary>
    public partial class pnlDay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// dgDay
        /// </summary>
        public System.Windows.Forms.DataGridView dgDay;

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
            this.dgDay = new System.Windows.Forms.DataGridView();
            this.ColumnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgDay)).BeginInit();
            this.SuspendLayout();
            // 
            // dgDay
            // 
            this.dgDay.AllowUserToAddRows = false;
            this.dgDay.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.dgDay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnId,
            this.ColumnValue});
            this.dgDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDay.Location = new System.Drawing.Point(0, 0);
            this.dgDay.Name = "dgDay";
            this.dgDay.RowHeadersVisible = false;
            this.dgDay.RowHeadersWidth = 50;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Cornsilk;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.dgDay.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDay.Size = new System.Drawing.Size(629, 500);
            this.dgDay.TabIndex = 0;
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
            // pnlDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgDay);
            this.Name = "pnlDay";
            this.Size = new System.Drawing.Size(629, 500);
            ((System.ComponentModel.ISupportInitialize)(this.dgDay)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
