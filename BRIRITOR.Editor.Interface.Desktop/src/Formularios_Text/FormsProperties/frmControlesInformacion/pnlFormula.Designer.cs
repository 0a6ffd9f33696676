namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion
{
    partial class pnlFormula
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
            this.lblFormula = new System.Windows.Forms.Label();
            this.lblInsertText = new System.Windows.Forms.Label();
            this.lblInsertObject = new System.Windows.Forms.Label();
            this.pnlObjects = new System.Windows.Forms.Panel();
            this.lstObjetos = new System.Windows.Forms.ListView();
            this.id = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.valor = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.picAddObjects = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblValueFormula = new System.Windows.Forms.Label();
            this.lblNoObjectsCreate = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.picQuitarObjeto = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picIntroducirTextoFijo = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlLineFormula = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblEjemplo = new System.Windows.Forms.Label();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.ChkModul10 = new System.Windows.Forms.CheckBox();
            this.txtMuestraDeLaFormula = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtValueFormulaName = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtTextoFijo = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.pnlObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQuitarObjeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIntroducirTextoFijo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFormula
            // 
            this.lblFormula.AutoSize = true;
            this.lblFormula.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormula.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblFormula.Location = new System.Drawing.Point(27, 374);
            this.lblFormula.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormula.Name = "lblFormula";
            this.lblFormula.Size = new System.Drawing.Size(87, 24);
            this.lblFormula.TabIndex = 266;
            this.lblFormula.Text = "Formula";
            // 
            // lblInsertText
            // 
            this.lblInsertText.AutoSize = true;
            this.lblInsertText.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsertText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInsertText.Location = new System.Drawing.Point(27, 98);
            this.lblInsertText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInsertText.Name = "lblInsertText";
            this.lblInsertText.Size = new System.Drawing.Size(123, 24);
            this.lblInsertText.TabIndex = 269;
            this.lblInsertText.Text = "Insert text fix";
            // 
            // lblInsertObject
            // 
            this.lblInsertObject.AutoSize = true;
            this.lblInsertObject.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsertObject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblInsertObject.Location = new System.Drawing.Point(9, 15);
            this.lblInsertObject.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInsertObject.Name = "lblInsertObject";
            this.lblInsertObject.Size = new System.Drawing.Size(117, 24);
            this.lblInsertObject.TabIndex = 272;
            this.lblInsertObject.Text = "Insert object";
            // 
            // pnlObjects
            // 
            this.pnlObjects.Controls.Add(this.lstObjetos);
            this.pnlObjects.Controls.Add(this.picAddObjects);
            this.pnlObjects.Controls.Add(this.lblInsertObject);
            this.pnlObjects.Location = new System.Drawing.Point(453, 84);
            this.pnlObjects.Margin = new System.Windows.Forms.Padding(4);
            this.pnlObjects.Name = "pnlObjects";
            this.pnlObjects.Size = new System.Drawing.Size(445, 262);
            this.pnlObjects.TabIndex = 277;
            // 
            // lstObjetos
            // 
            this.lstObjetos.AllowColumnReorder = true;
            this.lstObjetos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.id,
            this.valor});
            this.lstObjetos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstObjetos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lstObjetos.FullRowSelect = true;
            this.lstObjetos.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstObjetos.HideSelection = false;
            this.lstObjetos.Location = new System.Drawing.Point(13, 47);
            this.lstObjetos.Margin = new System.Windows.Forms.Padding(4);
            this.lstObjetos.MultiSelect = false;
            this.lstObjetos.Name = "lstObjetos";
            this.lstObjetos.OwnerDraw = true;
            this.lstObjetos.Size = new System.Drawing.Size(359, 214);
            this.lstObjetos.TabIndex = 0;
            this.lstObjetos.UseCompatibleStateImageBehavior = false;
            this.lstObjetos.View = System.Windows.Forms.View.Details;
            this.lstObjetos.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstObjetos_DrawColumnHeader);
            this.lstObjetos.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstObjetos_DrawSubItem);
            // 
            // id
            // 
            this.id.Text = "id";
            this.id.Width = 3;
            // 
            // valor
            // 
            this.valor.Text = "valor";
            this.valor.Width = 262;
            // 
            // picAddObjects
            // 
            this.picAddObjects.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MasSimbolo;
            this.picAddObjects.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAddObjects.Location = new System.Drawing.Point(383, 128);
            this.picAddObjects.Margin = new System.Windows.Forms.Padding(4);
            this.picAddObjects.Name = "picAddObjects";
            this.picAddObjects.Size = new System.Drawing.Size(53, 49);
            this.picAddObjects.TabIndex = 264;
            this.picAddObjects.TabStop = false;
            this.picAddObjects.Click += new System.EventHandler(this.picAddObjects_Click);
            // 
            // lblValueFormula
            // 
            this.lblValueFormula.BackColor = System.Drawing.Color.White;
            this.lblValueFormula.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValueFormula.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblValueFormula.Location = new System.Drawing.Point(27, 411);
            this.lblValueFormula.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValueFormula.Name = "lblValueFormula";
            this.lblValueFormula.Size = new System.Drawing.Size(791, 49);
            this.lblValueFormula.TabIndex = 2;
            this.lblValueFormula.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValueFormula.UseMnemonic = false;
            // 
            // lblNoObjectsCreate
            // 
            this.lblNoObjectsCreate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNoObjectsCreate.AutoSize = true;
            this.lblNoObjectsCreate.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoObjectsCreate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblNoObjectsCreate.Location = new System.Drawing.Point(575, 177);
            this.lblNoObjectsCreate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoObjectsCreate.Name = "lblNoObjectsCreate";
            this.lblNoObjectsCreate.Size = new System.Drawing.Size(197, 28);
            this.lblNoObjectsCreate.TabIndex = 279;
            this.lblNoObjectsCreate.Text = "No objects create";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblName.Location = new System.Drawing.Point(27, 12);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(161, 24);
            this.lblName.TabIndex = 280;
            this.lblName.Text = "Nombre Formula";
            // 
            // picQuitarObjeto
            // 
            this.picQuitarObjeto.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.info;
            this.picQuitarObjeto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picQuitarObjeto.Location = new System.Drawing.Point(835, 411);
            this.picQuitarObjeto.Margin = new System.Windows.Forms.Padding(4);
            this.picQuitarObjeto.Name = "picQuitarObjeto";
            this.picQuitarObjeto.Size = new System.Drawing.Size(53, 49);
            this.picQuitarObjeto.TabIndex = 265;
            this.picQuitarObjeto.TabStop = false;
            this.picQuitarObjeto.Click += new System.EventHandler(this.picQuitarObjeto_Click);
            // 
            // picIntroducirTextoFijo
            // 
            this.picIntroducirTextoFijo.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MasSimbolo;
            this.picIntroducirTextoFijo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picIntroducirTextoFijo.Location = new System.Drawing.Point(392, 212);
            this.picIntroducirTextoFijo.Margin = new System.Windows.Forms.Padding(4);
            this.picIntroducirTextoFijo.Name = "picIntroducirTextoFijo";
            this.picIntroducirTextoFijo.Size = new System.Drawing.Size(53, 49);
            this.picIntroducirTextoFijo.TabIndex = 284;
            this.picIntroducirTextoFijo.TabStop = false;
            this.picIntroducirTextoFijo.Click += new System.EventHandler(this.picIntroducirTextoFijo_Click);
            // 
            // pnlLineFormula
            // 
            this.pnlLineFormula.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineFormula.Location = new System.Drawing.Point(31, 399);
            this.pnlLineFormula.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLineFormula.Name = "pnlLineFormula";
            this.pnlLineFormula.Size = new System.Drawing.Size(853, 1);
            this.pnlLineFormula.TabIndex = 285;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.Location = new System.Drawing.Point(25, 506);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(853, 1);
            this.panel3.TabIndex = 291;
            // 
            // lblEjemplo
            // 
            this.lblEjemplo.AutoSize = true;
            this.lblEjemplo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblEjemplo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblEjemplo.Location = new System.Drawing.Point(21, 480);
            this.lblEjemplo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEjemplo.Name = "lblEjemplo";
            this.lblEjemplo.Size = new System.Drawing.Size(114, 24);
            this.lblEjemplo.TabIndex = 290;
            this.lblEjemplo.Text = "OPCIONES";
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLine.Location = new System.Drawing.Point(17, 11);
            this.pnlLine.Margin = new System.Windows.Forms.Padding(4);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(1, 335);
            this.pnlLine.TabIndex = 293;
            // 
            // ChkModul10
            // 
            this.ChkModul10.AutoSize = true;
            this.ChkModul10.Enabled = false;
            this.ChkModul10.Font = new System.Drawing.Font("Arial", 12F);
            this.ChkModul10.Location = new System.Drawing.Point(466, 353);
            this.ChkModul10.Name = "ChkModul10";
            this.ChkModul10.Size = new System.Drawing.Size(131, 28);
            this.ChkModul10.TabIndex = 294;
            this.ChkModul10.Text = "Check digit";
            this.ChkModul10.UseVisualStyleBackColor = true;
            this.ChkModul10.CheckedChanged += new System.EventHandler(this.ChkModul10_CheckedChanged);
            // 
            // txtMuestraDeLaFormula
            // 
            this.txtMuestraDeLaFormula.Enabled = false;
            this.txtMuestraDeLaFormula.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMuestraDeLaFormula.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.txtMuestraDeLaFormula.Location = new System.Drawing.Point(25, 514);
            this.txtMuestraDeLaFormula.Margin = new System.Windows.Forms.Padding(4);
            this.txtMuestraDeLaFormula.Name = "txtMuestraDeLaFormula";
            this.txtMuestraDeLaFormula.Size = new System.Drawing.Size(852, 30);
            this.txtMuestraDeLaFormula.TabIndex = 292;
            // 
            // txtValueFormulaName
            // 
            this.txtValueFormulaName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValueFormulaName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.txtValueFormulaName.Location = new System.Drawing.Point(32, 50);
            this.txtValueFormulaName.Margin = new System.Windows.Forms.Padding(4);
            this.txtValueFormulaName.Name = "txtValueFormulaName";
            this.txtValueFormulaName.Size = new System.Drawing.Size(353, 30);
            this.txtValueFormulaName.TabIndex = 0;
            this.txtValueFormulaName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValueFormulaName_KeyPress);
            // 
            // txtTextoFijo
            // 
            this.txtTextoFijo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTextoFijo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtTextoFijo.Location = new System.Drawing.Point(27, 130);
            this.txtTextoFijo.Margin = new System.Windows.Forms.Padding(4);
            this.txtTextoFijo.Multiline = true;
            this.txtTextoFijo.Name = "txtTextoFijo";
            this.txtTextoFijo.Size = new System.Drawing.Size(359, 214);
            this.txtTextoFijo.TabIndex = 1;
            // 
            // pnlFormula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.ChkModul10);
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.txtMuestraDeLaFormula);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblEjemplo);
            this.Controls.Add(this.txtValueFormulaName);
            this.Controls.Add(this.pnlLineFormula);
            this.Controls.Add(this.picIntroducirTextoFijo);
            this.Controls.Add(this.txtTextoFijo);
            this.Controls.Add(this.picQuitarObjeto);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pnlObjects);
            this.Controls.Add(this.lblNoObjectsCreate);
            this.Controls.Add(this.lblValueFormula);
            this.Controls.Add(this.lblInsertText);
            this.Controls.Add(this.lblFormula);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "pnlFormula";
            this.Size = new System.Drawing.Size(913, 581);
            this.pnlObjects.ResumeLayout(false);
            this.pnlObjects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picQuitarObjeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIntroducirTextoFijo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblFormula;
        internal System.Windows.Forms.Label lblInsertText;
        internal System.Windows.Forms.Label lblInsertObject;
        private System.Windows.Forms.Panel pnlObjects;
        internal System.Windows.Forms.PictureBox picAddObjects;
        private System.Windows.Forms.ListView lstObjetos;
        private System.Windows.Forms.ColumnHeader id;
        private System.Windows.Forms.Label lblValueFormula;
        internal System.Windows.Forms.Label lblNoObjectsCreate;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.PictureBox picQuitarObjeto;
        internal System.Windows.Forms.PictureBox picIntroducirTextoFijo;
        private System.Windows.Forms.Panel pnlLineFormula;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueFormulaName;
        private System.Windows.Forms.ColumnHeader valor;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtTextoFijo;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Label lblEjemplo;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtMuestraDeLaFormula;
        private System.Windows.Forms.Panel pnlLine;
        public System.Windows.Forms.CheckBox ChkModul10;

    }
}
