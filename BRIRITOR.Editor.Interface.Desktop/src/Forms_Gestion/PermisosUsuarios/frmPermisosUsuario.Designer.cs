#pragma warning disable 1591

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.PermisosUsuarios
{
    partial class frmPermisosUsuario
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
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picSend = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblEditarCodigos = new System.Windows.Forms.Label();
            this.lblTurnos = new System.Windows.Forms.Label();
            this.lblEditarCrearImpresoras = new System.Windows.Forms.Label();
            this.lblEditarVariables = new System.Windows.Forms.Label();
            this.lblConfiguracionGeneral = new System.Windows.Forms.Label();
            this.lblRealizarUpdates = new System.Windows.Forms.Label();
            this.lblEditarFormulas = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.CambiarIdioma1 = new System.Windows.Forms.CheckBox();
            this.RealizarUpdates1 = new System.Windows.Forms.CheckBox();
            this.EditarConfiguracionGeneral1 = new System.Windows.Forms.CheckBox();
            this.EditarCrearImpresora1 = new System.Windows.Forms.CheckBox();
            this.EditarFormulas1 = new System.Windows.Forms.CheckBox();
            this.EditarTurnos1 = new System.Windows.Forms.CheckBox();
            this.EditarObjetoVariable1 = new System.Windows.Forms.CheckBox();
            this.EditarCrearCodigos1 = new System.Windows.Forms.CheckBox();
            this.EnviarAImpresora1 = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.CambiarIdioma2 = new System.Windows.Forms.CheckBox();
            this.RealizarUpdates2 = new System.Windows.Forms.CheckBox();
            this.EditarConfiguracionGeneral2 = new System.Windows.Forms.CheckBox();
            this.EditarCrearImpresora2 = new System.Windows.Forms.CheckBox();
            this.EditarFormulas2 = new System.Windows.Forms.CheckBox();
            this.EditarTurnos2 = new System.Windows.Forms.CheckBox();
            this.EditarObjetoVariable2 = new System.Windows.Forms.CheckBox();
            this.EditarCrearCodigos2 = new System.Windows.Forms.CheckBox();
            this.EnviarAImpresora2 = new System.Windows.Forms.CheckBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.CambiarIdioma3 = new System.Windows.Forms.CheckBox();
            this.RealizarUpdates3 = new System.Windows.Forms.CheckBox();
            this.EditarConfiguracionGeneral3 = new System.Windows.Forms.CheckBox();
            this.EditarCrearImpresora3 = new System.Windows.Forms.CheckBox();
            this.EditarFormulas3 = new System.Windows.Forms.CheckBox();
            this.EditarTurnos3 = new System.Windows.Forms.CheckBox();
            this.EditarObjetoVariable3 = new System.Windows.Forms.CheckBox();
            this.EditarCrearCodigos3 = new System.Windows.Forms.CheckBox();
            this.EnviarAImpresora3 = new System.Windows.Forms.CheckBox();
            this.picBolaEnviarImpresora = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBolaEditarCodigos = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBolaEditarVariables = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBolaTurnos = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBolaEditarFormulas = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBolaEditarCrearImpresoras = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBolaConfiguracionGeneral = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBolaRealizarUpdates = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBolaCambiarIdiomas = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblEnviarImpresora = new System.Windows.Forms.Label();
            this.lblCambiarIdiomas = new System.Windows.Forms.Label();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaEnviarImpresora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaEditarCodigos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaEditarVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaTurnos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaEditarFormulas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaEditarCrearImpresoras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaConfiguracionGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaRealizarUpdates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaCambiarIdiomas)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.picSend);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 530);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(800, 70);
            this.pnlDown.TabIndex = 3;
            // 
            // picSend
            // 
            this.picSend.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSend.Location = new System.Drawing.Point(730, 13);
            this.picSend.Name = "picSend";
            this.picSend.Size = new System.Drawing.Size(45, 45);
            this.picSend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSend.TabIndex = 38;
            this.picSend.TabStop = false;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(663, 13);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // lblEditarCodigos
            // 
            this.lblEditarCodigos.AutoSize = true;
            this.lblEditarCodigos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditarCodigos.Location = new System.Drawing.Point(30, 118);
            this.lblEditarCodigos.Name = "lblEditarCodigos";
            this.lblEditarCodigos.Size = new System.Drawing.Size(221, 18);
            this.lblEditarCodigos.TabIndex = 6;
            this.lblEditarCodigos.Text = "Editar/crear códigos de barras";
            // 
            // lblTurnos
            // 
            this.lblTurnos.AutoSize = true;
            this.lblTurnos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTurnos.Location = new System.Drawing.Point(30, 218);
            this.lblTurnos.Name = "lblTurnos";
            this.lblTurnos.Size = new System.Drawing.Size(96, 18);
            this.lblTurnos.TabIndex = 7;
            this.lblTurnos.Text = "Editar turnos";
            // 
            // lblEditarCrearImpresoras
            // 
            this.lblEditarCrearImpresoras.AutoSize = true;
            this.lblEditarCrearImpresoras.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditarCrearImpresoras.Location = new System.Drawing.Point(30, 318);
            this.lblEditarCrearImpresoras.Name = "lblEditarCrearImpresoras";
            this.lblEditarCrearImpresoras.Size = new System.Drawing.Size(173, 18);
            this.lblEditarCrearImpresoras.TabIndex = 8;
            this.lblEditarCrearImpresoras.Text = "Editar/crear impresoras";
            // 
            // lblEditarVariables
            // 
            this.lblEditarVariables.AutoSize = true;
            this.lblEditarVariables.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditarVariables.Location = new System.Drawing.Point(30, 171);
            this.lblEditarVariables.Name = "lblEditarVariables";
            this.lblEditarVariables.Size = new System.Drawing.Size(156, 18);
            this.lblEditarVariables.TabIndex = 9;
            this.lblEditarVariables.Text = "Editar objeto variable";
            // 
            // lblConfiguracionGeneral
            // 
            this.lblConfiguracionGeneral.AutoSize = true;
            this.lblConfiguracionGeneral.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfiguracionGeneral.Location = new System.Drawing.Point(30, 368);
            this.lblConfiguracionGeneral.Name = "lblConfiguracionGeneral";
            this.lblConfiguracionGeneral.Size = new System.Drawing.Size(203, 18);
            this.lblConfiguracionGeneral.TabIndex = 10;
            this.lblConfiguracionGeneral.Text = "Editar configuración general";
            // 
            // lblRealizarUpdates
            // 
            this.lblRealizarUpdates.AutoSize = true;
            this.lblRealizarUpdates.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRealizarUpdates.Location = new System.Drawing.Point(30, 418);
            this.lblRealizarUpdates.Name = "lblRealizarUpdates";
            this.lblRealizarUpdates.Size = new System.Drawing.Size(125, 18);
            this.lblRealizarUpdates.TabIndex = 11;
            this.lblRealizarUpdates.Text = "Realizar updates";
            // 
            // lblEditarFormulas
            // 
            this.lblEditarFormulas.AutoSize = true;
            this.lblEditarFormulas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditarFormulas.Location = new System.Drawing.Point(30, 268);
            this.lblEditarFormulas.Name = "lblEditarFormulas";
            this.lblEditarFormulas.Size = new System.Drawing.Size(119, 18);
            this.lblEditarFormulas.TabIndex = 12;
            this.lblEditarFormulas.Text = "Editar Formulas";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel1.Location = new System.Drawing.Point(33, 98);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(742, 1);
            this.panel1.TabIndex = 13;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Location = new System.Drawing.Point(33, 151);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(742, 1);
            this.panel2.TabIndex = 14;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(742, 1);
            this.panel3.TabIndex = 14;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel4.Location = new System.Drawing.Point(33, 201);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(742, 1);
            this.panel4.TabIndex = 15;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel5.Location = new System.Drawing.Point(33, 252);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(742, 1);
            this.panel5.TabIndex = 16;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel6.Location = new System.Drawing.Point(33, 300);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(742, 1);
            this.panel6.TabIndex = 17;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel7.Location = new System.Drawing.Point(33, 350);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(742, 1);
            this.panel7.TabIndex = 18;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel8.Location = new System.Drawing.Point(33, 401);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(742, 1);
            this.panel8.TabIndex = 19;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.panel9.Location = new System.Drawing.Point(33, 451);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(742, 1);
            this.panel9.TabIndex = 20;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel10.Controls.Add(this.CambiarIdioma1);
            this.panel10.Controls.Add(this.RealizarUpdates1);
            this.panel10.Controls.Add(this.EditarConfiguracionGeneral1);
            this.panel10.Controls.Add(this.EditarCrearImpresora1);
            this.panel10.Controls.Add(this.EditarFormulas1);
            this.panel10.Controls.Add(this.EditarTurnos1);
            this.panel10.Controls.Add(this.EditarObjetoVariable1);
            this.panel10.Controls.Add(this.EditarCrearCodigos1);
            this.panel10.Controls.Add(this.EnviarAImpresora1);
            this.panel10.Location = new System.Drawing.Point(483, 50);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(74, 452);
            this.panel10.TabIndex = 21;
            // 
            // CambiarIdioma1
            // 
            this.CambiarIdioma1.AutoSize = true;
            this.CambiarIdioma1.Location = new System.Drawing.Point(28, 422);
            this.CambiarIdioma1.Name = "CambiarIdioma1";
            this.CambiarIdioma1.Size = new System.Drawing.Size(15, 14);
            this.CambiarIdioma1.TabIndex = 41;
            this.CambiarIdioma1.UseVisualStyleBackColor = true;
            this.CambiarIdioma1.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.CambiarIdioma1.Click += new System.EventHandler(this.Check_Click);
            // 
            // RealizarUpdates1
            // 
            this.RealizarUpdates1.AutoSize = true;
            this.RealizarUpdates1.Location = new System.Drawing.Point(28, 372);
            this.RealizarUpdates1.Name = "RealizarUpdates1";
            this.RealizarUpdates1.Size = new System.Drawing.Size(15, 14);
            this.RealizarUpdates1.TabIndex = 36;
            this.RealizarUpdates1.UseVisualStyleBackColor = true;
            this.RealizarUpdates1.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.RealizarUpdates1.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarConfiguracionGeneral1
            // 
            this.EditarConfiguracionGeneral1.AutoSize = true;
            this.EditarConfiguracionGeneral1.Location = new System.Drawing.Point(28, 322);
            this.EditarConfiguracionGeneral1.Name = "EditarConfiguracionGeneral1";
            this.EditarConfiguracionGeneral1.Size = new System.Drawing.Size(15, 14);
            this.EditarConfiguracionGeneral1.TabIndex = 40;
            this.EditarConfiguracionGeneral1.UseVisualStyleBackColor = true;
            this.EditarConfiguracionGeneral1.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarConfiguracionGeneral1.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarCrearImpresora1
            // 
            this.EditarCrearImpresora1.AutoSize = true;
            this.EditarCrearImpresora1.Location = new System.Drawing.Point(28, 272);
            this.EditarCrearImpresora1.Name = "EditarCrearImpresora1";
            this.EditarCrearImpresora1.Size = new System.Drawing.Size(15, 14);
            this.EditarCrearImpresora1.TabIndex = 39;
            this.EditarCrearImpresora1.UseVisualStyleBackColor = true;
            this.EditarCrearImpresora1.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarCrearImpresora1.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarFormulas1
            // 
            this.EditarFormulas1.AutoSize = true;
            this.EditarFormulas1.Location = new System.Drawing.Point(28, 222);
            this.EditarFormulas1.Name = "EditarFormulas1";
            this.EditarFormulas1.Size = new System.Drawing.Size(15, 14);
            this.EditarFormulas1.TabIndex = 38;
            this.EditarFormulas1.UseVisualStyleBackColor = true;
            this.EditarFormulas1.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarFormulas1.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarTurnos1
            // 
            this.EditarTurnos1.AutoSize = true;
            this.EditarTurnos1.Location = new System.Drawing.Point(28, 172);
            this.EditarTurnos1.Name = "EditarTurnos1";
            this.EditarTurnos1.Size = new System.Drawing.Size(15, 14);
            this.EditarTurnos1.TabIndex = 37;
            this.EditarTurnos1.UseVisualStyleBackColor = true;
            this.EditarTurnos1.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarTurnos1.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarObjetoVariable1
            // 
            this.EditarObjetoVariable1.AutoSize = true;
            this.EditarObjetoVariable1.Location = new System.Drawing.Point(28, 125);
            this.EditarObjetoVariable1.Name = "EditarObjetoVariable1";
            this.EditarObjetoVariable1.Size = new System.Drawing.Size(15, 14);
            this.EditarObjetoVariable1.TabIndex = 36;
            this.EditarObjetoVariable1.UseVisualStyleBackColor = true;
            this.EditarObjetoVariable1.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarObjetoVariable1.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarCrearCodigos1
            // 
            this.EditarCrearCodigos1.AutoSize = true;
            this.EditarCrearCodigos1.Location = new System.Drawing.Point(28, 68);
            this.EditarCrearCodigos1.Name = "EditarCrearCodigos1";
            this.EditarCrearCodigos1.Size = new System.Drawing.Size(15, 14);
            this.EditarCrearCodigos1.TabIndex = 35;
            this.EditarCrearCodigos1.UseVisualStyleBackColor = true;
            this.EditarCrearCodigos1.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarCrearCodigos1.Click += new System.EventHandler(this.Check_Click);
            // 
            // EnviarAImpresora1
            // 
            this.EnviarAImpresora1.AutoSize = true;
            this.EnviarAImpresora1.Location = new System.Drawing.Point(28, 15);
            this.EnviarAImpresora1.Name = "EnviarAImpresora1";
            this.EnviarAImpresora1.Size = new System.Drawing.Size(15, 14);
            this.EnviarAImpresora1.TabIndex = 34;
            this.EnviarAImpresora1.UseVisualStyleBackColor = true;
            this.EnviarAImpresora1.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EnviarAImpresora1.Click += new System.EventHandler(this.Check_Click);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.panel11.Controls.Add(this.CambiarIdioma2);
            this.panel11.Controls.Add(this.RealizarUpdates2);
            this.panel11.Controls.Add(this.EditarConfiguracionGeneral2);
            this.panel11.Controls.Add(this.EditarCrearImpresora2);
            this.panel11.Controls.Add(this.EditarFormulas2);
            this.panel11.Controls.Add(this.EditarTurnos2);
            this.panel11.Controls.Add(this.EditarObjetoVariable2);
            this.panel11.Controls.Add(this.EditarCrearCodigos2);
            this.panel11.Controls.Add(this.EnviarAImpresora2);
            this.panel11.Location = new System.Drawing.Point(557, 50);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(74, 452);
            this.panel11.TabIndex = 22;
            // 
            // CambiarIdioma2
            // 
            this.CambiarIdioma2.AutoSize = true;
            this.CambiarIdioma2.Location = new System.Drawing.Point(30, 422);
            this.CambiarIdioma2.Name = "CambiarIdioma2";
            this.CambiarIdioma2.Size = new System.Drawing.Size(15, 14);
            this.CambiarIdioma2.TabIndex = 36;
            this.CambiarIdioma2.UseVisualStyleBackColor = true;
            this.CambiarIdioma2.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.CambiarIdioma2.Click += new System.EventHandler(this.Check_Click);
            // 
            // RealizarUpdates2
            // 
            this.RealizarUpdates2.AutoSize = true;
            this.RealizarUpdates2.Location = new System.Drawing.Point(30, 372);
            this.RealizarUpdates2.Name = "RealizarUpdates2";
            this.RealizarUpdates2.Size = new System.Drawing.Size(15, 14);
            this.RealizarUpdates2.TabIndex = 36;
            this.RealizarUpdates2.UseVisualStyleBackColor = true;
            this.RealizarUpdates2.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.RealizarUpdates2.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarConfiguracionGeneral2
            // 
            this.EditarConfiguracionGeneral2.AutoSize = true;
            this.EditarConfiguracionGeneral2.Location = new System.Drawing.Point(30, 322);
            this.EditarConfiguracionGeneral2.Name = "EditarConfiguracionGeneral2";
            this.EditarConfiguracionGeneral2.Size = new System.Drawing.Size(15, 14);
            this.EditarConfiguracionGeneral2.TabIndex = 36;
            this.EditarConfiguracionGeneral2.UseVisualStyleBackColor = true;
            this.EditarConfiguracionGeneral2.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarConfiguracionGeneral2.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarCrearImpresora2
            // 
            this.EditarCrearImpresora2.AutoSize = true;
            this.EditarCrearImpresora2.Location = new System.Drawing.Point(30, 272);
            this.EditarCrearImpresora2.Name = "EditarCrearImpresora2";
            this.EditarCrearImpresora2.Size = new System.Drawing.Size(15, 14);
            this.EditarCrearImpresora2.TabIndex = 36;
            this.EditarCrearImpresora2.UseVisualStyleBackColor = true;
            this.EditarCrearImpresora2.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarCrearImpresora2.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarFormulas2
            // 
            this.EditarFormulas2.AutoSize = true;
            this.EditarFormulas2.Location = new System.Drawing.Point(30, 222);
            this.EditarFormulas2.Name = "EditarFormulas2";
            this.EditarFormulas2.Size = new System.Drawing.Size(15, 14);
            this.EditarFormulas2.TabIndex = 36;
            this.EditarFormulas2.UseVisualStyleBackColor = true;
            this.EditarFormulas2.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarFormulas2.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarTurnos2
            // 
            this.EditarTurnos2.AutoSize = true;
            this.EditarTurnos2.Location = new System.Drawing.Point(30, 172);
            this.EditarTurnos2.Name = "EditarTurnos2";
            this.EditarTurnos2.Size = new System.Drawing.Size(15, 14);
            this.EditarTurnos2.TabIndex = 36;
            this.EditarTurnos2.UseVisualStyleBackColor = true;
            this.EditarTurnos2.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarTurnos2.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarObjetoVariable2
            // 
            this.EditarObjetoVariable2.AutoSize = true;
            this.EditarObjetoVariable2.Location = new System.Drawing.Point(30, 125);
            this.EditarObjetoVariable2.Name = "EditarObjetoVariable2";
            this.EditarObjetoVariable2.Size = new System.Drawing.Size(15, 14);
            this.EditarObjetoVariable2.TabIndex = 36;
            this.EditarObjetoVariable2.UseVisualStyleBackColor = true;
            this.EditarObjetoVariable2.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarObjetoVariable2.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarCrearCodigos2
            // 
            this.EditarCrearCodigos2.AutoSize = true;
            this.EditarCrearCodigos2.Location = new System.Drawing.Point(30, 68);
            this.EditarCrearCodigos2.Name = "EditarCrearCodigos2";
            this.EditarCrearCodigos2.Size = new System.Drawing.Size(15, 14);
            this.EditarCrearCodigos2.TabIndex = 36;
            this.EditarCrearCodigos2.UseVisualStyleBackColor = true;
            this.EditarCrearCodigos2.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarCrearCodigos2.Click += new System.EventHandler(this.Check_Click);
            // 
            // EnviarAImpresora2
            // 
            this.EnviarAImpresora2.AutoSize = true;
            this.EnviarAImpresora2.Location = new System.Drawing.Point(30, 15);
            this.EnviarAImpresora2.Name = "EnviarAImpresora2";
            this.EnviarAImpresora2.Size = new System.Drawing.Size(15, 14);
            this.EnviarAImpresora2.TabIndex = 35;
            this.EnviarAImpresora2.UseVisualStyleBackColor = true;
            this.EnviarAImpresora2.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EnviarAImpresora2.Click += new System.EventHandler(this.Check_Click);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.panel12.Controls.Add(this.CambiarIdioma3);
            this.panel12.Controls.Add(this.RealizarUpdates3);
            this.panel12.Controls.Add(this.EditarConfiguracionGeneral3);
            this.panel12.Controls.Add(this.EditarCrearImpresora3);
            this.panel12.Controls.Add(this.EditarFormulas3);
            this.panel12.Controls.Add(this.EditarTurnos3);
            this.panel12.Controls.Add(this.EditarObjetoVariable3);
            this.panel12.Controls.Add(this.EditarCrearCodigos3);
            this.panel12.Controls.Add(this.EnviarAImpresora3);
            this.panel12.Location = new System.Drawing.Point(631, 50);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(74, 452);
            this.panel12.TabIndex = 23;
            // 
            // CambiarIdioma3
            // 
            this.CambiarIdioma3.AutoSize = true;
            this.CambiarIdioma3.Location = new System.Drawing.Point(30, 422);
            this.CambiarIdioma3.Name = "CambiarIdioma3";
            this.CambiarIdioma3.Size = new System.Drawing.Size(15, 14);
            this.CambiarIdioma3.TabIndex = 36;
            this.CambiarIdioma3.UseVisualStyleBackColor = true;
            this.CambiarIdioma3.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.CambiarIdioma3.Click += new System.EventHandler(this.Check_Click);
            // 
            // RealizarUpdates3
            // 
            this.RealizarUpdates3.AutoSize = true;
            this.RealizarUpdates3.Location = new System.Drawing.Point(30, 372);
            this.RealizarUpdates3.Name = "RealizarUpdates3";
            this.RealizarUpdates3.Size = new System.Drawing.Size(15, 14);
            this.RealizarUpdates3.TabIndex = 36;
            this.RealizarUpdates3.UseVisualStyleBackColor = true;
            this.RealizarUpdates3.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.RealizarUpdates3.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarConfiguracionGeneral3
            // 
            this.EditarConfiguracionGeneral3.AutoSize = true;
            this.EditarConfiguracionGeneral3.Location = new System.Drawing.Point(30, 322);
            this.EditarConfiguracionGeneral3.Name = "EditarConfiguracionGeneral3";
            this.EditarConfiguracionGeneral3.Size = new System.Drawing.Size(15, 14);
            this.EditarConfiguracionGeneral3.TabIndex = 36;
            this.EditarConfiguracionGeneral3.UseVisualStyleBackColor = true;
            this.EditarConfiguracionGeneral3.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarConfiguracionGeneral3.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarCrearImpresora3
            // 
            this.EditarCrearImpresora3.AutoSize = true;
            this.EditarCrearImpresora3.Location = new System.Drawing.Point(30, 272);
            this.EditarCrearImpresora3.Name = "EditarCrearImpresora3";
            this.EditarCrearImpresora3.Size = new System.Drawing.Size(15, 14);
            this.EditarCrearImpresora3.TabIndex = 36;
            this.EditarCrearImpresora3.UseVisualStyleBackColor = true;
            this.EditarCrearImpresora3.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarCrearImpresora3.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarFormulas3
            // 
            this.EditarFormulas3.AutoSize = true;
            this.EditarFormulas3.Location = new System.Drawing.Point(30, 222);
            this.EditarFormulas3.Name = "EditarFormulas3";
            this.EditarFormulas3.Size = new System.Drawing.Size(15, 14);
            this.EditarFormulas3.TabIndex = 38;
            this.EditarFormulas3.UseVisualStyleBackColor = true;
            this.EditarFormulas3.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarFormulas3.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarTurnos3
            // 
            this.EditarTurnos3.AutoSize = true;
            this.EditarTurnos3.Location = new System.Drawing.Point(30, 172);
            this.EditarTurnos3.Name = "EditarTurnos3";
            this.EditarTurnos3.Size = new System.Drawing.Size(15, 14);
            this.EditarTurnos3.TabIndex = 37;
            this.EditarTurnos3.UseVisualStyleBackColor = true;
            this.EditarTurnos3.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarTurnos3.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarObjetoVariable3
            // 
            this.EditarObjetoVariable3.AutoSize = true;
            this.EditarObjetoVariable3.Location = new System.Drawing.Point(30, 125);
            this.EditarObjetoVariable3.Name = "EditarObjetoVariable3";
            this.EditarObjetoVariable3.Size = new System.Drawing.Size(15, 14);
            this.EditarObjetoVariable3.TabIndex = 36;
            this.EditarObjetoVariable3.UseVisualStyleBackColor = true;
            this.EditarObjetoVariable3.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarObjetoVariable3.Click += new System.EventHandler(this.Check_Click);
            // 
            // EditarCrearCodigos3
            // 
            this.EditarCrearCodigos3.AutoSize = true;
            this.EditarCrearCodigos3.Location = new System.Drawing.Point(30, 68);
            this.EditarCrearCodigos3.Name = "EditarCrearCodigos3";
            this.EditarCrearCodigos3.Size = new System.Drawing.Size(15, 14);
            this.EditarCrearCodigos3.TabIndex = 36;
            this.EditarCrearCodigos3.UseVisualStyleBackColor = true;
            this.EditarCrearCodigos3.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EditarCrearCodigos3.Click += new System.EventHandler(this.Check_Click);
            // 
            // EnviarAImpresora3
            // 
            this.EnviarAImpresora3.AutoSize = true;
            this.EnviarAImpresora3.Location = new System.Drawing.Point(30, 15);
            this.EnviarAImpresora3.Name = "EnviarAImpresora3";
            this.EnviarAImpresora3.Size = new System.Drawing.Size(15, 14);
            this.EnviarAImpresora3.TabIndex = 36;
            this.EnviarAImpresora3.UseVisualStyleBackColor = true;
            this.EnviarAImpresora3.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            this.EnviarAImpresora3.Click += new System.EventHandler(this.Check_Click);
            // 
            // picBolaEnviarImpresora
            // 
            this.picBolaEnviarImpresora.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella;
            this.picBolaEnviarImpresora.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBolaEnviarImpresora.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBolaEnviarImpresora.Location = new System.Drawing.Point(711, 50);
            this.picBolaEnviarImpresora.Name = "picBolaEnviarImpresora";
            this.picBolaEnviarImpresora.Size = new System.Drawing.Size(40, 46);
            this.picBolaEnviarImpresora.TabIndex = 24;
            this.picBolaEnviarImpresora.TabStop = false;
            // 
            // picBolaEditarCodigos
            // 
            this.picBolaEditarCodigos.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda;
            this.picBolaEditarCodigos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBolaEditarCodigos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBolaEditarCodigos.Location = new System.Drawing.Point(711, 102);
            this.picBolaEditarCodigos.Name = "picBolaEditarCodigos";
            this.picBolaEditarCodigos.Size = new System.Drawing.Size(40, 46);
            this.picBolaEditarCodigos.TabIndex = 25;
            this.picBolaEditarCodigos.TabStop = false;
            // 
            // picBolaEditarVariables
            // 
            this.picBolaEditarVariables.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella;
            this.picBolaEditarVariables.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBolaEditarVariables.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBolaEditarVariables.Location = new System.Drawing.Point(711, 153);
            this.picBolaEditarVariables.Name = "picBolaEditarVariables";
            this.picBolaEditarVariables.Size = new System.Drawing.Size(40, 46);
            this.picBolaEditarVariables.TabIndex = 26;
            this.picBolaEditarVariables.TabStop = false;
            // 
            // picBolaTurnos
            // 
            this.picBolaTurnos.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_taronja;
            this.picBolaTurnos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBolaTurnos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBolaTurnos.Location = new System.Drawing.Point(711, 204);
            this.picBolaTurnos.Name = "picBolaTurnos";
            this.picBolaTurnos.Size = new System.Drawing.Size(40, 46);
            this.picBolaTurnos.TabIndex = 27;
            this.picBolaTurnos.TabStop = false;
            // 
            // picBolaEditarFormulas
            // 
            this.picBolaEditarFormulas.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda;
            this.picBolaEditarFormulas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBolaEditarFormulas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBolaEditarFormulas.Location = new System.Drawing.Point(711, 255);
            this.picBolaEditarFormulas.Name = "picBolaEditarFormulas";
            this.picBolaEditarFormulas.Size = new System.Drawing.Size(40, 46);
            this.picBolaEditarFormulas.TabIndex = 28;
            this.picBolaEditarFormulas.TabStop = false;
            // 
            // picBolaEditarCrearImpresoras
            // 
            this.picBolaEditarCrearImpresoras.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella;
            this.picBolaEditarCrearImpresoras.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBolaEditarCrearImpresoras.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBolaEditarCrearImpresoras.Location = new System.Drawing.Point(711, 303);
            this.picBolaEditarCrearImpresoras.Name = "picBolaEditarCrearImpresoras";
            this.picBolaEditarCrearImpresoras.Size = new System.Drawing.Size(40, 46);
            this.picBolaEditarCrearImpresoras.TabIndex = 29;
            this.picBolaEditarCrearImpresoras.TabStop = false;
            // 
            // picBolaConfiguracionGeneral
            // 
            this.picBolaConfiguracionGeneral.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_taronja;
            this.picBolaConfiguracionGeneral.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBolaConfiguracionGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBolaConfiguracionGeneral.Location = new System.Drawing.Point(711, 353);
            this.picBolaConfiguracionGeneral.Name = "picBolaConfiguracionGeneral";
            this.picBolaConfiguracionGeneral.Size = new System.Drawing.Size(40, 46);
            this.picBolaConfiguracionGeneral.TabIndex = 30;
            this.picBolaConfiguracionGeneral.TabStop = false;
            // 
            // picBolaRealizarUpdates
            // 
            this.picBolaRealizarUpdates.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_verda;
            this.picBolaRealizarUpdates.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBolaRealizarUpdates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBolaRealizarUpdates.Location = new System.Drawing.Point(711, 404);
            this.picBolaRealizarUpdates.Name = "picBolaRealizarUpdates";
            this.picBolaRealizarUpdates.Size = new System.Drawing.Size(40, 46);
            this.picBolaRealizarUpdates.TabIndex = 31;
            this.picBolaRealizarUpdates.TabStop = false;
            // 
            // picBolaCambiarIdiomas
            // 
            this.picBolaCambiarIdiomas.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.baliza_vermella;
            this.picBolaCambiarIdiomas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBolaCambiarIdiomas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBolaCambiarIdiomas.Location = new System.Drawing.Point(711, 456);
            this.picBolaCambiarIdiomas.Name = "picBolaCambiarIdiomas";
            this.picBolaCambiarIdiomas.Size = new System.Drawing.Size(40, 46);
            this.picBolaCambiarIdiomas.TabIndex = 32;
            this.picBolaCambiarIdiomas.TabStop = false;
            // 
            // lblEnviarImpresora
            // 
            this.lblEnviarImpresora.AutoSize = true;
            this.lblEnviarImpresora.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnviarImpresora.Location = new System.Drawing.Point(30, 72);
            this.lblEnviarImpresora.Name = "lblEnviarImpresora";
            this.lblEnviarImpresora.Size = new System.Drawing.Size(156, 18);
            this.lblEnviarImpresora.TabIndex = 5;
            this.lblEnviarImpresora.Text = "Enviar a la impresora";
            // 
            // lblCambiarIdiomas
            // 
            this.lblCambiarIdiomas.AutoSize = true;
            this.lblCambiarIdiomas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCambiarIdiomas.Location = new System.Drawing.Point(30, 468);
            this.lblCambiarIdiomas.Name = "lblCambiarIdiomas";
            this.lblCambiarIdiomas.Size = new System.Drawing.Size(121, 18);
            this.lblCambiarIdiomas.TabIndex = 33;
            this.lblCambiarIdiomas.Text = "Cambiar idioma";
            // 
            // frmPermisosUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lblCambiarIdiomas);
            this.Controls.Add(this.picBolaCambiarIdiomas);
            this.Controls.Add(this.picBolaRealizarUpdates);
            this.Controls.Add(this.picBolaConfiguracionGeneral);
            this.Controls.Add(this.picBolaEditarCrearImpresoras);
            this.Controls.Add(this.picBolaEditarFormulas);
            this.Controls.Add(this.picBolaTurnos);
            this.Controls.Add(this.picBolaEditarVariables);
            this.Controls.Add(this.picBolaEditarCodigos);
            this.Controls.Add(this.picBolaEnviarImpresora);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblEditarFormulas);
            this.Controls.Add(this.lblRealizarUpdates);
            this.Controls.Add(this.lblConfiguracionGeneral);
            this.Controls.Add(this.lblEditarVariables);
            this.Controls.Add(this.lblEditarCrearImpresoras);
            this.Controls.Add(this.lblTurnos);
            this.Controls.Add(this.lblEditarCodigos);
            this.Controls.Add(this.lblEnviarImpresora);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPermisosUsuario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPermisosUsuario";
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaEnviarImpresora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaEditarCodigos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaEditarVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaTurnos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaEditarFormulas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaEditarCrearImpresoras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaConfiguracionGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaRealizarUpdates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBolaCambiarIdiomas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picSend;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Label lblEditarCodigos;
        private System.Windows.Forms.Label lblTurnos;
        private System.Windows.Forms.Label lblEditarCrearImpresoras;
        private System.Windows.Forms.Label lblEditarVariables;
        private System.Windows.Forms.Label lblConfiguracionGeneral;
        private System.Windows.Forms.Label lblRealizarUpdates;
        private System.Windows.Forms.Label lblEditarFormulas;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.PictureBox picBolaEnviarImpresora;
        private System.Windows.Forms.PictureBox picBolaEditarCodigos;
        private System.Windows.Forms.PictureBox picBolaEditarVariables;
        private System.Windows.Forms.PictureBox picBolaTurnos;
        private System.Windows.Forms.PictureBox picBolaEditarFormulas;
        private System.Windows.Forms.PictureBox picBolaEditarCrearImpresoras;
        private System.Windows.Forms.PictureBox picBolaConfiguracionGeneral;
        private System.Windows.Forms.PictureBox picBolaRealizarUpdates;
        private System.Windows.Forms.PictureBox picBolaCambiarIdiomas;
        private System.Windows.Forms.Label lblEnviarImpresora;
        private System.Windows.Forms.Label lblCambiarIdiomas;
        private System.Windows.Forms.CheckBox EditarCrearCodigos1;
        private System.Windows.Forms.CheckBox EnviarAImpresora1;
        private System.Windows.Forms.CheckBox EnviarAImpresora2;
        private System.Windows.Forms.CheckBox CambiarIdioma1;
        private System.Windows.Forms.CheckBox RealizarUpdates1;
        private System.Windows.Forms.CheckBox EditarConfiguracionGeneral1;
        private System.Windows.Forms.CheckBox EditarCrearImpresora1;
        private System.Windows.Forms.CheckBox EditarFormulas1;
        private System.Windows.Forms.CheckBox EditarTurnos1;
        private System.Windows.Forms.CheckBox EditarObjetoVariable1;

       
        private System.Windows.Forms.CheckBox CambiarIdioma2;
        private System.Windows.Forms.CheckBox RealizarUpdates2;
        private System.Windows.Forms.CheckBox EditarConfiguracionGeneral2;
        private System.Windows.Forms.CheckBox EditarCrearImpresora2;
        private System.Windows.Forms.CheckBox EditarFormulas2;
        private System.Windows.Forms.CheckBox EditarTurnos2;
        private System.Windows.Forms.CheckBox EditarObjetoVariable2;
        private System.Windows.Forms.CheckBox EditarCrearCodigos2;
        private System.Windows.Forms.CheckBox CambiarIdioma3;
        private System.Windows.Forms.CheckBox RealizarUpdates3;
        private System.Windows.Forms.CheckBox EditarConfiguracionGeneral3;
        private System.Windows.Forms.CheckBox EditarCrearImpresora3;
        private System.Windows.Forms.CheckBox EditarFormulas3;
        private System.Windows.Forms.CheckBox EditarTurnos3;
        private System.Windows.Forms.CheckBox EditarObjetoVariable3;
        private System.Windows.Forms.CheckBox EditarCrearCodigos3;
        private System.Windows.Forms.CheckBox EnviarAImpresora3;

  

        
        
    }
}
#pragma warning restore 1591
