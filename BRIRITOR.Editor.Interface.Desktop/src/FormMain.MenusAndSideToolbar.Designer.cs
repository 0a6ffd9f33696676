namespace BRIRITOR.Editor.Interface.Desktop {
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Formulario principal de la aplicación
    /// </summary>
    public partial class FormMain : Form {
        #region Inicializacion del formulario (Parte especifica de la apariencia visual, los menus, los controles basicos...)

        /// <summary>
        /// Inicializar la segunda parte de los componentes del formulario
        /// </summary>
        private void InitializeComponentPart2() {
            // gS1WizardDatamatrixToolStripMenuItem
            //
            this.gS1WizardDatamatrixToolStripMenuItem.Name = "gS1WizardDatamatrixToolStripMenuItem";
            this.gS1WizardDatamatrixToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.gS1WizardDatamatrixToolStripMenuItem.Text = "GS1-Wizard Datamatrix";
            this.gS1WizardDatamatrixToolStripMenuItem.Click += new System.EventHandler(this.gS1WizardToolStripMenuItem_Click);
            // 
            // gs1WizardQRToolStripMenuItem1
            // 
            this.gs1WizardQRToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.gs1WizardQRToolStripMenuItem1.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuWizardGS1_QR;
            this.gs1WizardQRToolStripMenuItem1.Name = "gs1WizardQRToolStripMenuItem1";
            this.gs1WizardQRToolStripMenuItem1.Size = new System.Drawing.Size(288, 22);
            this.gs1WizardQRToolStripMenuItem1.Text = "Gs1-Wizard QR";
            this.gs1WizardQRToolStripMenuItem1.Click += new System.EventHandler(this.gS1WizardToolStripMenuItem_Click);
            // 
            // Gs1_LineaSeparadora
            // 
            this.Gs1_LineaSeparadora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Gs1_LineaSeparadora.Name = "Gs1_LineaSeparadora";
            this.Gs1_LineaSeparadora.Size = new System.Drawing.Size(285, 6);
            // 
            // Gs1NotVariable
            // 
            this.Gs1NotVariable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GS1NotVariableDatabar,
            this.Gs1NotVariableGS1128});
            this.Gs1NotVariable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Gs1NotVariable.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.barcodedraw;
            this.Gs1NotVariable.Name = "Gs1NotVariable";
            this.Gs1NotVariable.Size = new System.Drawing.Size(288, 22);
            this.Gs1NotVariable.Text = "Gs1 not variable";
            // 
            // GS1NotVariableDatabar
            // 
            this.GS1NotVariableDatabar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Gs1NotVariableGS1DatabarExpanded,
            this.Gs1NotVariableGS1DatabarExpandedCCA,
            this.Gs1NotVariableGS1DatabarExpandedCCB,
            this.Gs1NotVariableGS1DatabarExpandedStackedCCA,
            this.Gs1NotVariableGS1DatabarExpandedStackedCCB});
            this.GS1NotVariableDatabar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.GS1NotVariableDatabar.Name = "GS1NotVariableDatabar";
            this.GS1NotVariableDatabar.Size = new System.Drawing.Size(133, 22);
            this.GS1NotVariableDatabar.Text = "Databar";
            // 
            // Gs1NotVariableGS1DatabarExpanded
            // 
            this.Gs1NotVariableGS1DatabarExpanded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Gs1NotVariableGS1DatabarExpanded.Name = "Gs1NotVariableGS1DatabarExpanded";
            this.Gs1NotVariableGS1DatabarExpanded.Size = new System.Drawing.Size(328, 22);
            this.Gs1NotVariableGS1DatabarExpanded.Text = "GS1-Databar Expanded";
            this.Gs1NotVariableGS1DatabarExpanded.Click += new System.EventHandler(this.gS1WizardToolStripMenuItem_Click);
            // 
            // Gs1NotVariableGS1DatabarExpandedCCA
            // 
            this.Gs1NotVariableGS1DatabarExpandedCCA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Gs1NotVariableGS1DatabarExpandedCCA.Name = "Gs1NotVariableGS1DatabarExpandedCCA";
            this.Gs1NotVariableGS1DatabarExpandedCCA.Size = new System.Drawing.Size(328, 22);
            this.Gs1NotVariableGS1DatabarExpandedCCA.Text = "GS1-Databar Expanded CC - A";
            this.Gs1NotVariableGS1DatabarExpandedCCA.Click += new System.EventHandler(this.gS1WizardToolStripMenuItem_Click);
            // 
            // Gs1NotVariableGS1DatabarExpandedCCB
            // 
            this.Gs1NotVariableGS1DatabarExpandedCCB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Gs1NotVariableGS1DatabarExpandedCCB.Name = "Gs1NotVariableGS1DatabarExpandedCCB";
            this.Gs1NotVariableGS1DatabarExpandedCCB.Size = new System.Drawing.Size(328, 22);
            this.Gs1NotVariableGS1DatabarExpandedCCB.Text = "GS1-Databar Expanded CC - B";
            this.Gs1NotVariableGS1DatabarExpandedCCB.Click += new System.EventHandler(this.gS1WizardToolStripMenuItem_Click);
            // 
            // Gs1NotVariableGS1DatabarExpandedStackedCCA
            // 
            this.Gs1NotVariableGS1DatabarExpandedStackedCCA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Gs1NotVariableGS1DatabarExpandedStackedCCA.Name = "Gs1NotVariableGS1DatabarExpandedStackedCCA";
            this.Gs1NotVariableGS1DatabarExpandedStackedCCA.Size = new System.Drawing.Size(328, 22);
            this.Gs1NotVariableGS1DatabarExpandedStackedCCA.Text = "GS1-Databar Expanded Stacked CC - A";
            this.Gs1NotVariableGS1DatabarExpandedStackedCCA.Click += new System.EventHandler(this.gS1WizardToolStripMenuItem_Click);
            // 
            // Gs1NotVariableGS1DatabarExpandedStackedCCB
            // 
            this.Gs1NotVariableGS1DatabarExpandedStackedCCB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Gs1NotVariableGS1DatabarExpandedStackedCCB.Name = "Gs1NotVariableGS1DatabarExpandedStackedCCB";
            this.Gs1NotVariableGS1DatabarExpandedStackedCCB.Size = new System.Drawing.Size(328, 22);
            this.Gs1NotVariableGS1DatabarExpandedStackedCCB.Text = "GS1-Databar Expanded Stacked CC - B";
            this.Gs1NotVariableGS1DatabarExpandedStackedCCB.Click += new System.EventHandler(this.gS1WizardToolStripMenuItem_Click);
            // 
            // Gs1NotVariableGS1128
            // 
            this.Gs1NotVariableGS1128.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Gs1NotVariableGS1128CCA,
            this.Gs1NotVariableGS1128CCB,
            this.Gs1NotVariableGS1128CCC});
            this.Gs1NotVariableGS1128.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Gs1NotVariableGS1128.Name = "Gs1NotVariableGS1128";
            this.Gs1NotVariableGS1128.Size = new System.Drawing.Size(133, 22);
            this.Gs1NotVariableGS1128.Text = "GS1-128";
            // 
            // Gs1NotVariableGS1128CCA
            // 
            this.Gs1NotVariableGS1128CCA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Gs1NotVariableGS1128CCA.Name = "Gs1NotVariableGS1128CCA";
            this.Gs1NotVariableGS1128CCA.Size = new System.Drawing.Size(180, 22);
            this.Gs1NotVariableGS1128CCA.Text = "GS1-128 CC - A";
            this.Gs1NotVariableGS1128CCA.Click += new System.EventHandler(this.gS1WizardToolStripMenuItem_Click);
            // 
            // Gs1NotVariableGS1128CCB
            // 
            this.Gs1NotVariableGS1128CCB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Gs1NotVariableGS1128CCB.Name = "Gs1NotVariableGS1128CCB";
            this.Gs1NotVariableGS1128CCB.Size = new System.Drawing.Size(180, 22);
            this.Gs1NotVariableGS1128CCB.Text = "GS1-128 CC - B";
            this.Gs1NotVariableGS1128CCB.Click += new System.EventHandler(this.gS1WizardToolStripMenuItem_Click);
            // 
            // Gs1NotVariableGS1128CCC
            // 
            this.Gs1NotVariableGS1128CCC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Gs1NotVariableGS1128CCC.Name = "Gs1NotVariableGS1128CCC";
            this.Gs1NotVariableGS1128CCC.Size = new System.Drawing.Size(180, 22);
            this.Gs1NotVariableGS1128CCC.Text = "GS1-128 CC - C";
            this.Gs1NotVariableGS1128CCC.Click += new System.EventHandler(this.gS1WizardToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(222, 6);
            // 
            // loadExternalVariablesToolStripMenuItem
            // 
            this.loadExternalVariablesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createNewConnectionToolStripMenuItem,
            this.selectConnectionToolStripMenuItem,
            this.deleteConnectionToolStripMenuItem});
            this.loadExternalVariablesToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuExternalVariables;
            this.loadExternalVariablesToolStripMenuItem.Name = "loadExternalVariablesToolStripMenuItem";
            this.loadExternalVariablesToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.loadExternalVariablesToolStripMenuItem.Text = "Load External Variables";
            this.loadExternalVariablesToolStripMenuItem.Click += new System.EventHandler(this.loadExternalVariablesToolStripMenuItem_Click);
            this.loadExternalVariablesToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            //
            // createNewConnectionToolStripMenuItem
            // 
            this.createNewConnectionToolStripMenuItem.Name = "createNewConnectionToolStripMenuItem";
            this.createNewConnectionToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.createNewConnectionToolStripMenuItem.Text = "Create new Connection";
            this.createNewConnectionToolStripMenuItem.Click += new System.EventHandler(this.createNewConnectionToolStripMenuItem_Click);
            this.createNewConnectionToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // selectConnectionToolStripMenuItem
            // 
            this.selectConnectionToolStripMenuItem.Name = "selectConnectionToolStripMenuItem";
            this.selectConnectionToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.selectConnectionToolStripMenuItem.Text = "Select Connection";
            this.selectConnectionToolStripMenuItem.Click += new System.EventHandler(this.selectConnectionToolStripMenuItem_Click);
            this.selectConnectionToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // deleteConnectionToolStripMenuItem
            // 
            this.deleteConnectionToolStripMenuItem.Name = "deleteConnectionToolStripMenuItem";
            this.deleteConnectionToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.deleteConnectionToolStripMenuItem.Text = "Delete Connection";
            this.deleteConnectionToolStripMenuItem.Click += new System.EventHandler(this.deleteConnectionToolStripMenuItem_Click);
            this.deleteConnectionToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // zPL8Dpmm300DpiToolStripMenuItem
            // 
            this.zPL8Dpmm300DpiToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.zpl;
            this.zPL8Dpmm300DpiToolStripMenuItem.Name = "zPL8Dpmm300DpiToolStripMenuItem";
            this.zPL8Dpmm300DpiToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.zPL8Dpmm300DpiToolStripMenuItem.Text = "ZPL";
            this.zPL8Dpmm300DpiToolStripMenuItem.Click += new System.EventHandler(this.zPL8Dpmm300DpiToolStripMenuItem_Click);
            // 
            // customDatesToolStripMenuItem
            // 
            this.customDatesToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.CustomDates;
            this.customDatesToolStripMenuItem.Name = "customDatesToolStripMenuItem";
            this.customDatesToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.customDatesToolStripMenuItem.Text = "Custom Dates";
            this.customDatesToolStripMenuItem.Click += new System.EventHandler(this.customDatesToolStripMenuItem_Click);
            // 
            // mnuMainHelp
            // 
            this.mnuMainHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.mnuMainHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpAbout,
            this.helpToolStripMenuItem,
            this.toolStripSeparator17,
            this.sendMailToolStripMenuItem,
            this.videoToolStripMenuItem});
            this.mnuMainHelp.Font = new System.Drawing.Font("Arial", 10F);
            this.mnuMainHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.mnuMainHelp.Name = "mnuMainHelp";
            this.mnuMainHelp.Size = new System.Drawing.Size(48, 20);
            this.mnuMainHelp.Text = "Help";
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.BRIRITOR;
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(138, 22);
            this.mnuHelpAbout.Text = "About";
            this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
            this.mnuHelpAbout.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Mnufile_pdf;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            this.helpToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(135, 6);
            // 
            // sendMailToolStripMenuItem
            // 
            this.sendMailToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Mnusobre32_22;
            this.sendMailToolStripMenuItem.Name = "sendMailToolStripMenuItem";
            this.sendMailToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.sendMailToolStripMenuItem.Text = "Send Mail";
            this.sendMailToolStripMenuItem.Click += new System.EventHandler(this.sendMailToolStripMenuItem_Click);
            this.sendMailToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // videoToolStripMenuItem
            // 
            this.videoToolStripMenuItem.Name = "videoToolStripMenuItem";
            this.videoToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.videoToolStripMenuItem.Text = "Video";
            this.videoToolStripMenuItem.Visible = false;
            this.videoToolStripMenuItem.Click += new System.EventHandler(this.videoToolStripMenuItem_Click);
            // 
            // shortCutKeysToolStripMenuItem
            // 
            this.shortCutKeysToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.negritaToolStripMenuItem,
            this.italicToolStripMenuItem,
            this.subrayadoToolStripMenuItem,
            this.augmentarTamañoToolStripMenuItem,
            this.disminuirTamañoToolStripMenuItem,
            this.toolStripSeparator7,
            this.toolStripSeparator9,
            this.toolStripSeparator10,
            this.rotación90ToolStripMenuItem,
            this.rotación90ToolStripMenuItem1,
            this.aumentarHorizontalToolStripMenuItem,
            this.disminuirHorizontalToolStripMenuItem,
            this.disminuirHorizontalToolStripMenuItem1,
            this.disminuirVerticalToolStripMenuItem,
            this.disminuirProporcionalmenteToolStripMenuItem,
            this.aumentarProporcionalmenteToolStripMenuItem,
            this.toolStripSeparator12,
            this.toolStripSeparator13,
            this.toolStripSeparator14,
            this.copiarToolStripMenuItem,
            this.cortarToolStripMenuItem,
            this.pegarToolStripMenuItem,
            this.turnToolStripMenuItem1,
            this.cerrarPublicidadToolStripMenuItem});
            this.shortCutKeysToolStripMenuItem.Name = "shortCutKeysToolStripMenuItem";
            this.shortCutKeysToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.shortCutKeysToolStripMenuItem.Text = "ShortCutKeys";
            this.shortCutKeysToolStripMenuItem.Visible = false;
            // 
            // negritaToolStripMenuItem
            // 
            this.negritaToolStripMenuItem.Name = "negritaToolStripMenuItem";
            this.negritaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)));
            this.negritaToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.negritaToolStripMenuItem.Text = "Negrita";
            this.negritaToolStripMenuItem.Click += new System.EventHandler(this.negritaAtajo_Click);
            // 
            // italicToolStripMenuItem
            // 
            this.italicToolStripMenuItem.Name = "italicToolStripMenuItem";
            this.italicToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
            this.italicToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.italicToolStripMenuItem.Text = "Italic";
            this.italicToolStripMenuItem.Click += new System.EventHandler(this.ItalicAtajo_Click);
            // 
            // subrayadoToolStripMenuItem
            // 
            this.subrayadoToolStripMenuItem.Name = "subrayadoToolStripMenuItem";
            this.subrayadoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control)));
            this.subrayadoToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.subrayadoToolStripMenuItem.Text = "Subrayado";
            this.subrayadoToolStripMenuItem.Click += new System.EventHandler(this.underlineAtajo_Click);
            // 
            // augmentarTamañoToolStripMenuItem
            // 
            this.augmentarTamañoToolStripMenuItem.Name = "augmentarTamañoToolStripMenuItem";
            this.augmentarTamañoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.augmentarTamañoToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.augmentarTamañoToolStripMenuItem.Text = "Augmentar Tamaño";
            this.augmentarTamañoToolStripMenuItem.Click += new System.EventHandler(this.aumentarTamañoAtajo_Click);
            // 
            // disminuirTamañoToolStripMenuItem
            // 
            this.disminuirTamañoToolStripMenuItem.Name = "disminuirTamañoToolStripMenuItem";
            this.disminuirTamañoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.Back)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.disminuirTamañoToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.disminuirTamañoToolStripMenuItem.Text = "Disminuir Tamaño";
            this.disminuirTamañoToolStripMenuItem.Click += new System.EventHandler(this.disminuirTamañoAtajo_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(317, 6);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(317, 6);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(317, 6);
            // 
            // rotación90ToolStripMenuItem
            // 
            this.rotación90ToolStripMenuItem.Name = "rotación90ToolStripMenuItem";
            this.rotación90ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.rotación90ToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.rotación90ToolStripMenuItem.Text = "Rotación -90";
            this.rotación90ToolStripMenuItem.Click += new System.EventHandler(this.rotacion90ºAtajo_Click);
            // 
            // rotación90ToolStripMenuItem1
            // 
            this.rotación90ToolStripMenuItem1.Name = "rotación90ToolStripMenuItem1";
            this.rotación90ToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.rotación90ToolStripMenuItem1.Size = new System.Drawing.Size(320, 22);
            this.rotación90ToolStripMenuItem1.Text = "Rotación +90";
            this.rotación90ToolStripMenuItem1.Click += new System.EventHandler(this.rotacion90ºAtajo1_Click);
            // 
            // aumentarHorizontalToolStripMenuItem
            // 
            this.aumentarHorizontalToolStripMenuItem.Name = "aumentarHorizontalToolStripMenuItem";
            this.aumentarHorizontalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.aumentarHorizontalToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.aumentarHorizontalToolStripMenuItem.Text = "Aumentar horizontal";
            this.aumentarHorizontalToolStripMenuItem.Click += new System.EventHandler(this.crecerHorizontalAtajo_Click);
            // 
            // disminuirHorizontalToolStripMenuItem
            // 
            this.disminuirHorizontalToolStripMenuItem.Name = "disminuirHorizontalToolStripMenuItem";
            this.disminuirHorizontalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control)));
            this.disminuirHorizontalToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.disminuirHorizontalToolStripMenuItem.Text = "Aumentar vertical";
            this.disminuirHorizontalToolStripMenuItem.Click += new System.EventHandler(this.crecerVerticalAtajo_Click);
            // 
            // disminuirHorizontalToolStripMenuItem1
            // 
            this.disminuirHorizontalToolStripMenuItem1.Name = "disminuirHorizontalToolStripMenuItem1";
            this.disminuirHorizontalToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.disminuirHorizontalToolStripMenuItem1.Size = new System.Drawing.Size(320, 22);
            this.disminuirHorizontalToolStripMenuItem1.Text = "Disminuir horizontal";
            this.disminuirHorizontalToolStripMenuItem1.Click += new System.EventHandler(this.disminuirHorizontalAtajo_Click);
            // 
            // disminuirVerticalToolStripMenuItem
            // 
            this.disminuirVerticalToolStripMenuItem.Name = "disminuirVerticalToolStripMenuItem";
            this.disminuirVerticalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.disminuirVerticalToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.disminuirVerticalToolStripMenuItem.Text = "Disminuir vertical";
            this.disminuirVerticalToolStripMenuItem.Click += new System.EventHandler(this.disminuirVerticalAtajo_Click);
            // 
            // disminuirProporcionalmenteToolStripMenuItem
            // 
            this.disminuirProporcionalmenteToolStripMenuItem.Name = "disminuirProporcionalmenteToolStripMenuItem";
            this.disminuirProporcionalmenteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.disminuirProporcionalmenteToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.disminuirProporcionalmenteToolStripMenuItem.Text = "Disminuir proporcionalmente";
            this.disminuirProporcionalmenteToolStripMenuItem.Click += new System.EventHandler(this.disminuirProporcionalmenteAtajo_Click);
            // 
            // aumentarProporcionalmenteToolStripMenuItem
            // 
            this.aumentarProporcionalmenteToolStripMenuItem.Name = "aumentarProporcionalmenteToolStripMenuItem";
            this.aumentarProporcionalmenteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.aumentarProporcionalmenteToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.aumentarProporcionalmenteToolStripMenuItem.Text = "Aumentar proporcionalmente";
            this.aumentarProporcionalmenteToolStripMenuItem.Click += new System.EventHandler(this.crecerPorporcionalmenteAtajo_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(317, 6);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(317, 6);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(317, 6);
            // 
            // copiarToolStripMenuItem
            // 
            this.copiarToolStripMenuItem.Name = "copiarToolStripMenuItem";
            this.copiarToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.copiarToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.copiarToolStripMenuItem.Text = "Copiar";
            this.copiarToolStripMenuItem.Click += new System.EventHandler(this.copiarToolStripMenuItem_Click);
            // 
            // cortarToolStripMenuItem
            // 
            this.cortarToolStripMenuItem.Name = "cortarToolStripMenuItem";
            this.cortarToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.cortarToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.cortarToolStripMenuItem.Text = "Cortar";
            this.cortarToolStripMenuItem.Click += new System.EventHandler(this.cortarToolStripMenuItem_Click);
            // 
            // pegarToolStripMenuItem
            // 
            this.pegarToolStripMenuItem.Name = "pegarToolStripMenuItem";
            this.pegarToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.pegarToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.pegarToolStripMenuItem.Text = "Pegar";
            this.pegarToolStripMenuItem.Click += new System.EventHandler(this.pegarToolStripMenuItem_Click);
            // 
            // turnToolStripMenuItem1
            // 
            this.turnToolStripMenuItem1.Name = "turnToolStripMenuItem1";
            this.turnToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton)
                        | System.Windows.Forms.Keys.ShiftKey)
                        | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Control)));
            this.turnToolStripMenuItem1.Size = new System.Drawing.Size(320, 22);
            this.turnToolStripMenuItem1.Text = "Turn";
            // 
            // cerrarPublicidadToolStripMenuItem
            // 
            this.cerrarPublicidadToolStripMenuItem.Name = "cerrarPublicidadToolStripMenuItem";
            this.cerrarPublicidadToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)|System.Windows.Forms.Keys.Alt));
            this.cerrarPublicidadToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.cerrarPublicidadToolStripMenuItem.Text = "cerrarPublicidad";
            this.cerrarPublicidadToolStripMenuItem.Click += new System.EventHandler(this.cerrarPublicidadToolStripMenuItem_Click);
            // 
            // fontUploaderToolStripMenuItem
            // 
            this.fontUploaderToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnufontUploader;
            this.fontUploaderToolStripMenuItem.Name = "fontUploaderToolStripMenuItem";
            this.fontUploaderToolStripMenuItem.Size = new System.Drawing.Size(263, 26);
            this.fontUploaderToolStripMenuItem.Text = "Font uploader";
            this.fontUploaderToolStripMenuItem.Click += new System.EventHandler(this.fontUploaderToolStripMenuItem_Click);
            this.fontUploaderToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // pictureLoaderToolStripMenuItem
            // 
            this.pictureLoaderToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuImageUpdloader;
            this.pictureLoaderToolStripMenuItem.Name = "pictureLoaderToolStripMenuItem";
            this.pictureLoaderToolStripMenuItem.Size = new System.Drawing.Size(263, 26);
            this.pictureLoaderToolStripMenuItem.Text = "Picture Loader";
            this.pictureLoaderToolStripMenuItem.Visible = false;
            this.pictureLoaderToolStripMenuItem.Click += new System.EventHandler(this.pictureLoaderToolStripMenuItem_Click);
            this.pictureLoaderToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // UpdatesToolStripMenuItem
            // 
            this.UpdatesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bririTorDesignerToolStripMenuItem,
            this.printerSoftwareToolStripMenuItem,
            this.printerSoftwareOfflineToolStripMenuItem,
            this.languagePacksToolStripMenuItem,
            this.LCXToolStripMenuItem});
            this.UpdatesToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuDescarregues;
            this.UpdatesToolStripMenuItem.Name = "UpdatesToolStripMenuItem";
            this.UpdatesToolStripMenuItem.Size = new System.Drawing.Size(263, 26);
            this.UpdatesToolStripMenuItem.Text = "Updates";
            this.UpdatesToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // bririTorDesignerToolStripMenuItem
            // 
            this.bririTorDesignerToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuBRIRITOR_Designer;
            this.bririTorDesignerToolStripMenuItem.Name = "bririTorDesignerToolStripMenuItem";
            this.bririTorDesignerToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.bririTorDesignerToolStripMenuItem.Text = "BRIRITOR Designer";
            this.bririTorDesignerToolStripMenuItem.Click += new System.EventHandler(this.bririTorDesignerToolStripMenuItem_Click);
            this.bririTorDesignerToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // printerSoftwareToolStripMenuItem
            // 
            this.printerSoftwareToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuSoftware_impresores;
            this.printerSoftwareToolStripMenuItem.Name = "printerSoftwareToolStripMenuItem";
            this.printerSoftwareToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.printerSoftwareToolStripMenuItem.Text = "Printer Software";
            this.printerSoftwareToolStripMenuItem.Click += new System.EventHandler(this.printerSoftwareToolStripMenuItem_Click);
            this.printerSoftwareToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // printerSoftwareOfflineToolStripMenuItem
            // 
            this.printerSoftwareOfflineToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuSoftware_impresoresOffline;
            this.printerSoftwareOfflineToolStripMenuItem.Name = "printerSoftwareOfflineToolStripMenuItem";
            this.printerSoftwareOfflineToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.printerSoftwareOfflineToolStripMenuItem.Text = "Printer software Offline";
            this.printerSoftwareOfflineToolStripMenuItem.Click += new System.EventHandler(this.printerSoftwareOfflineToolStripMenuItem_Click);
            // 
            // languagePacksToolStripMenuItem
            // 
            this.languagePacksToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuActualitzacio_idiomes;
            this.languagePacksToolStripMenuItem.Name = "languagePacksToolStripMenuItem";
            this.languagePacksToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.languagePacksToolStripMenuItem.Text = "Language Packs";
            this.languagePacksToolStripMenuItem.Click += new System.EventHandler(this.languagePacksToolStripMenuItem_Click);
            this.languagePacksToolStripMenuItem.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // LCXToolStripMenuItem
            // 
            this.LCXToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loaderToolStripMenuItem,
            this.loaderToolStripMenuItemUSB,
            this.downloadKeyboardsLCXToolStripMenuItem1});
            this.LCXToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LCX_SEIKO;
            this.LCXToolStripMenuItem.Name = "LCXToolStripMenuItem";
            this.LCXToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.LCXToolStripMenuItem.Text = "LCX72 / MRX72";
            // 
            // loaderToolStripMenuItem
            // 
            this.loaderToolStripMenuItem.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.software_download_icon;
            this.loaderToolStripMenuItem.Name = "loaderToolStripMenuItem";
            this.loaderToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.loaderToolStripMenuItem.Text = "Upgrade Loader (LCX72 / MRX72)";
            this.loaderToolStripMenuItem.Click += new System.EventHandler(this.loaderToolStripMenuItem_Click);
            // 
            // loaderToolStripMenuItemUSB
            // 
            this.loaderToolStripMenuItemUSB.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.usb;
            this.loaderToolStripMenuItemUSB.Name = "loaderToolStripMenuItemUSB";
            this.loaderToolStripMenuItemUSB.Size = new System.Drawing.Size(278, 22);
            this.loaderToolStripMenuItemUSB.Text = "Upgrade Loader (LCX72 / MRX72 ) USB";
            this.loaderToolStripMenuItemUSB.Click += new System.EventHandler(this.loaderToolStripMenuItemUSB_Click);
            // 
            // downloadKeyboardsLCXToolStripMenuItem1
            // 
            this.downloadKeyboardsLCXToolStripMenuItem1.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.teclado;
            this.downloadKeyboardsLCXToolStripMenuItem1.Name = "downloadKeyboardsLCXToolStripMenuItem1";
            this.downloadKeyboardsLCXToolStripMenuItem1.Size = new System.Drawing.Size(278, 22);
            this.downloadKeyboardsLCXToolStripMenuItem1.Text = "Download Keyboards (LCX72 / MRX72)";
            this.downloadKeyboardsLCXToolStripMenuItem1.Click += new System.EventHandler(this.downloadKeyboardsLCXToolStripMenuItem_Click);
            // 
            // mnuFileImportarFormatoDesdeUnidadRed
            // 
            this.mnuFileImportarFormatoDesdeUnidadRed.Name = "mnuFileImportarFormatoDesdeUnidadRed";
            this.mnuFileImportarFormatoDesdeUnidadRed.Size = new System.Drawing.Size(244, 22);
            this.mnuFileImportarFormatoDesdeUnidadRed.Text = "Import from USB";
            this.mnuFileImportarFormatoDesdeUnidadRed.Click += new System.EventHandler(this.mnuFileImportFormatFromNetworkLocation_Click);
            this.mnuFileImportarFormatoDesdeUnidadRed.MouseEnter += new System.EventHandler(this.EntrarEnUnMenuDeLaBarraPrincipal_MouseEnter);
            // 
            // toolSideToolbar
            // 
            this.toolSideToolbar.AutoSize = false;
            this.toolSideToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.toolSideToolbar.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolSideToolbar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolSideToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddBarcode,
            this.toolStripSeparator3,
            this.btnAddTextFixed,
            this.btnAddTextVariable,
            this.btnAddCounter,
            this.btnAddDatetime,
            this.btnAddTextoEnriquecido,
            this.btnAddTurno,
            this.toolStripSeparator21,
            this.btnAddFormula,
            this.toolStripSeparator4,
            this.btnAddImage,
            this.toolStripSeparator5,
            this.btnAddShapes,
            this.btnAddVoicePicCode,
            this.btnAddPredisenyImage});
            this.toolSideToolbar.Location = new System.Drawing.Point(0, 0);
            this.toolSideToolbar.Name = "toolSideToolbar";
            this.toolSideToolbar.Size = new System.Drawing.Size(64, 662);
            this.toolSideToolbar.TabIndex = 3;
            this.toolSideToolbar.Text = "toolStrip2";
            // 
            // btnAddBarcode
            // 
            this.btnAddBarcode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddBarcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddBarcode.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_Barcode;
            this.btnAddBarcode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddBarcode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddBarcode.Name = "btnAddBarcode";
            this.btnAddBarcode.Size = new System.Drawing.Size(62, 44);
            this.btnAddBarcode.Text = "toolStripButton9";
            this.btnAddBarcode.Click += new System.EventHandler(this.btnAddBarcode_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(62, 6);
            // 
            // btnAddTextFixed
            // 
            this.btnAddTextFixed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddTextFixed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddTextFixed.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_FixedText;
            this.btnAddTextFixed.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddTextFixed.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTextFixed.Name = "btnAddTextFixed";
            this.btnAddTextFixed.Size = new System.Drawing.Size(62, 44);
            this.btnAddTextFixed.Text = "toolStripButton10";
            this.btnAddTextFixed.Click += new System.EventHandler(this.btnAddTextFixed_Click);
            // 
            // btnAddTextVariable
            // 
            this.btnAddTextVariable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddTextVariable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddTextVariable.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_VariableText;
            this.btnAddTextVariable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddTextVariable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTextVariable.Name = "btnAddTextVariable";
            this.btnAddTextVariable.Size = new System.Drawing.Size(62, 44);
            this.btnAddTextVariable.Text = "toolStripButton10";
            this.btnAddTextVariable.Click += new System.EventHandler(this.btnAddTextVariable_Click);
            // 
            // btnAddCounter
            // 
            this.btnAddCounter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddCounter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddCounter.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_Counter;
            this.btnAddCounter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddCounter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddCounter.Name = "btnAddCounter";
            this.btnAddCounter.Size = new System.Drawing.Size(62, 44);
            this.btnAddCounter.Text = "toolStripButton10";
            this.btnAddCounter.Click += new System.EventHandler(this.btnAddCounter_Click);
            // 
            // btnAddDatetime
            // 
            this.btnAddDatetime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddDatetime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddDatetime.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_DateTime;
            this.btnAddDatetime.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddDatetime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddDatetime.Name = "btnAddDatetime";
            this.btnAddDatetime.Size = new System.Drawing.Size(62, 44);
            this.btnAddDatetime.Text = "toolStripButton10";
            this.btnAddDatetime.Click += new System.EventHandler(this.btnAddDatetime_Click);
            // 
            // btnAddTextoEnriquecido
            // 
            this.btnAddTextoEnriquecido.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddTextoEnriquecido.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddTextoEnriquecido.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_VariableRichText;
            this.btnAddTextoEnriquecido.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddTextoEnriquecido.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTextoEnriquecido.Name = "btnAddTextoEnriquecido";
            this.btnAddTextoEnriquecido.Size = new System.Drawing.Size(62, 44);
            this.btnAddTextoEnriquecido.Click += new System.EventHandler(this.btnAddTextoEnriquecido_Click);
            // 
            // btnAddTurno
            // 
            this.btnAddTurno.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddTurno.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddTurno.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_TurnText;
            this.btnAddTurno.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddTurno.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTurno.Name = "btnAddTurno";
            this.btnAddTurno.Size = new System.Drawing.Size(62, 44);
            this.btnAddTurno.Text = "toolStripButton1";
            this.btnAddTurno.Click += new System.EventHandler(this.btnAddTurno_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(62, 6);
            // 
            // btnAddFormula
            // 
            this.btnAddFormula.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddFormula.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddFormula.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_Formaula;
            this.btnAddFormula.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddFormula.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddFormula.Name = "btnAddFormula";
            this.btnAddFormula.Size = new System.Drawing.Size(62, 44);
            this.btnAddFormula.Click += new System.EventHandler(this.btnFormula_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(62, 6);
            // 
            // btnAddImage
            // 
            this.btnAddImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddImage.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_Picture;
            this.btnAddImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.Size = new System.Drawing.Size(62, 44);
            this.btnAddImage.Text = "toolStripButton10";
            this.btnAddImage.Click += new System.EventHandler(this.btnAddImage_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(62, 6);
            // 
            // btnAddShapes
            // 
            this.btnAddShapes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddShapes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddShape,
            this.btnAddFrame,
            this.btnAddCercle,
            this.btnAddTable});
            this.btnAddShapes.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_Shapes;
            this.btnAddShapes.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddShapes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddShapes.Name = "btnAddShapes";
            this.btnAddShapes.ShowDropDownArrow = false;
            this.btnAddShapes.Size = new System.Drawing.Size(62, 44);
            this.btnAddShapes.Text = "Shapes";
            this.btnAddShapes.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnAddShapes.ToolTipText = "Shapes";
            this.btnAddShapes.Click += new System.EventHandler(this.toolStripDropDownShapes_Click);
            // 
            // btnAddShape
            // 
            this.btnAddShape.AutoSize = false;
            this.btnAddShape.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnAddShape.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddShape.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddShape.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_Shape;
            this.btnAddShape.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddShape.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddShape.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddShape.Name = "btnAddShape";
            this.btnAddShape.Size = new System.Drawing.Size(44, 44);
            this.btnAddShape.Text = "toolStripButton10";
            this.btnAddShape.Click += new System.EventHandler(this.btnAddShape_Click);
            // 
            // btnAddFrame
            // 
            this.btnAddFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnAddFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddFrame.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddFrame.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_Frame;
            this.btnAddFrame.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddFrame.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddFrame.Name = "btnAddFrame";
            this.btnAddFrame.Size = new System.Drawing.Size(44, 44);
            this.btnAddFrame.Click += new System.EventHandler(this.btnAddFrame_Click);
            // 
            // btnAddCercle
            // 
            this.btnAddCercle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnAddCercle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddCercle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddCercle.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_Cercle;
            this.btnAddCercle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddCercle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddCercle.Name = "btnAddCercle";
            this.btnAddCercle.Size = new System.Drawing.Size(44, 44);
            this.btnAddCercle.Click += new System.EventHandler(this.btnAddCercle_Click);
            // 
            // btnAddTable
            // 
            this.btnAddTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.btnAddTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddTable.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_Table;
            this.btnAddTable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddTable.Name = "btnAddTable";
            this.btnAddTable.Size = new System.Drawing.Size(44, 44);
            this.btnAddTable.Click += new System.EventHandler(this.btnAddTable_Click);
            // 
            // btnAddVoicePicCode
            // 
            this.btnAddVoicePicCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddVoicePicCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddVoicePicCode.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_VoicePickCode;
            this.btnAddVoicePicCode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddVoicePicCode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddVoicePicCode.Name = "btnAddVoicePicCode";
            this.btnAddVoicePicCode.Size = new System.Drawing.Size(62, 44);
            this.btnAddVoicePicCode.Click += new System.EventHandler(this.btnAddVoicePicCode_Click);
            // 
            // btnAddPredisenyImage
            // 
            this.btnAddPredisenyImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddPredisenyImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.btnAddPredisenyImage.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_PredisenyImage;
            this.btnAddPredisenyImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAddPredisenyImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddPredisenyImage.Name = "btnAddPredisenyImage";
            this.btnAddPredisenyImage.Size = new System.Drawing.Size(62, 44);
            this.btnAddPredisenyImage.Click += new System.EventHandler(this.btnAddPredisenyImage_Click);
            // 
            // toolStatusBar
            // 
            this.toolStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.toolStatusBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.toolStatusBar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStatusBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblActualPrinter,
            this.lblNewVersion,
            this.lblImagenConnectionDataBase,
            this.lblFlechaTodoIzquierdaConnectionDataBase,
            this.lblFlechaUnoALaIzquierdaConnectionDataBase,
            this.lblNumberRegisterConnectionDataBase,
            this.lblFlechaUnoALaDerechaConnectionDataBase,
            this.lblFlechaTodoDerechaConnectionDataBase,
            this.mensajeEnviarComoImagenActivada,
            this.barraProgresoDelcontrol});
            this.toolStatusBar.Location = new System.Drawing.Point(0, 0);
            this.toolStatusBar.Name = "toolStatusBar";
            this.toolStatusBar.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.toolStatusBar.Size = new System.Drawing.Size(1242, 24);
            this.toolStatusBar.TabIndex = 4;
            this.toolStatusBar.Text = "statusStrip1";
            // 
            // lblActualPrinter
            // 
            this.lblActualPrinter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblActualPrinter.Name = "lblActualPrinter";
            this.lblActualPrinter.Size = new System.Drawing.Size(104, 19);
            this.lblActualPrinter.Text = "Impresora actual";
            // 
            // lblNewVersion
            // 
            this.lblNewVersion.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNewVersion.Name = "lblNewVersion";
            this.lblNewVersion.Size = new System.Drawing.Size(0, 19);
            this.lblNewVersion.Click += new System.EventHandler(this.lblNewVersion_Click);
            // 
            // lblImagenConnectionDataBase
            // 
            this.lblImagenConnectionDataBase.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ExternalVariables;
            this.lblImagenConnectionDataBase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lblImagenConnectionDataBase.Name = "lblImagenConnectionDataBase";
            this.lblImagenConnectionDataBase.Size = new System.Drawing.Size(25, 19);
            this.lblImagenConnectionDataBase.Text = "      ";
            this.lblImagenConnectionDataBase.Click += new System.EventHandler(this.lblImagenConnectionDataBase_Click);

            //lblFlechaTodoIzquierdaConnectionDataBase
            this.lblFlechaTodoIzquierdaConnectionDataBase.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblFlechaTodoIzquierdaConnectionDataBase.Name = "lblFlechaTodoIzquierdaConnectionDataBase";
            this.lblFlechaTodoIzquierdaConnectionDataBase.Size = new System.Drawing.Size(27, 19);
            this.lblFlechaTodoIzquierdaConnectionDataBase.Text = "<<";
            this.lblFlechaTodoIzquierdaConnectionDataBase.Click += new System.EventHandler(this.lblFlechaTodoIzquierdaConnectionDataBase_Click);
            this.lblFlechaTodoIzquierdaConnectionDataBase.MouseEnter += new System.EventHandler(this.CambiarColorLabelCuandoEntraBBDD_MouseEnter);
            this.lblFlechaTodoIzquierdaConnectionDataBase.MouseLeave += new System.EventHandler(this.CambiarColorLabelCuandoSaleBBDD_MouseLeave);

            //lblFlechaUnoALaIzquierdaConnectionDataBase
            this.lblFlechaUnoALaIzquierdaConnectionDataBase.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblFlechaUnoALaIzquierdaConnectionDataBase.Name = "lblFlechaUnoALaIzquierdaConnectionDataBase";
            this.lblFlechaUnoALaIzquierdaConnectionDataBase.Size = new System.Drawing.Size(19, 19);
            this.lblFlechaUnoALaIzquierdaConnectionDataBase.Text = "<";
            this.lblFlechaUnoALaIzquierdaConnectionDataBase.Click += new System.EventHandler(this.lblFlechaUnoALaIzquierdaConnectionDataBase_Click);
            this.lblFlechaUnoALaIzquierdaConnectionDataBase.MouseEnter += new System.EventHandler(this.CambiarColorLabelCuandoEntraBBDD_MouseEnter);
            this.lblFlechaUnoALaIzquierdaConnectionDataBase.MouseLeave += new System.EventHandler(this.CambiarColorLabelCuandoSaleBBDD_MouseLeave);


            // 
            // lblNumberRegisterConnectionDataBase
            // 
            this.lblNumberRegisterConnectionDataBase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberRegisterConnectionDataBase.Name = "lblNumberRegisterConnectionDataBase";
            this.lblNumberRegisterConnectionDataBase.Size = new System.Drawing.Size(22, 19);
            this.lblNumberRegisterConnectionDataBase.Text = "25";

            //lblFlechaUnoALaDerechaConnectionDataBase//
            this.lblFlechaUnoALaDerechaConnectionDataBase.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblFlechaUnoALaDerechaConnectionDataBase.Name = "lblFlechaUnoALaDerechaConnectionDataBase";
            this.lblFlechaUnoALaDerechaConnectionDataBase.Size = new System.Drawing.Size(19, 19);
            this.lblFlechaUnoALaDerechaConnectionDataBase.Text = ">";
            this.lblFlechaUnoALaDerechaConnectionDataBase.Click += new System.EventHandler(this.lblFlechaUnoALaDerechaConnectionDataBase_Click);
            this.lblFlechaUnoALaDerechaConnectionDataBase.MouseEnter += new System.EventHandler(this.CambiarColorLabelCuandoEntraBBDD_MouseEnter);
            this.lblFlechaUnoALaDerechaConnectionDataBase.MouseLeave += new System.EventHandler(this.CambiarColorLabelCuandoSaleBBDD_MouseLeave);

            //lblFlechaTodoDerechaConnectionDataBase
            this.lblFlechaTodoDerechaConnectionDataBase.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblFlechaTodoDerechaConnectionDataBase.Name = "lblFlechaTodoDerechaConnectionDataBase";
            this.lblFlechaTodoDerechaConnectionDataBase.Size = new System.Drawing.Size(27, 19);
            this.lblFlechaTodoDerechaConnectionDataBase.Text = ">>";
            this.lblFlechaTodoDerechaConnectionDataBase.Click += new System.EventHandler(this.lblFlechaTodoDerechaConnectionDataBase_Click);
            this.lblFlechaTodoDerechaConnectionDataBase.MouseEnter += new System.EventHandler(this.CambiarColorLabelCuandoEntraBBDD_MouseEnter);
            this.lblFlechaTodoDerechaConnectionDataBase.MouseLeave += new System.EventHandler(this.CambiarColorLabelCuandoSaleBBDD_MouseLeave);

            // 
            // mensajeEnviarComoImagenActivada
            // 
            this.mensajeEnviarComoImagenActivada.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mensajeEnviarComoImagenActivada.ForeColor = System.Drawing.Color.LightCoral;
            this.mensajeEnviarComoImagenActivada.Name = "mensajeEnviarComoImagenActivada";
            this.mensajeEnviarComoImagenActivada.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mensajeEnviarComoImagenActivada.Size = new System.Drawing.Size(131, 23);
            this.mensajeEnviarComoImagenActivada.Text = "lblenvioComoImagen";
            this.mensajeEnviarComoImagenActivada.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mensajeEnviarComoImagenActivada.Visible = false;
            // 
            // barraProgresoDelcontrol
            // 
            this.barraProgresoDelcontrol.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.barraProgresoDelcontrol.Name = "barraProgresoDelcontrol";
            this.barraProgresoDelcontrol.Size = new System.Drawing.Size(300, 22);
            this.barraProgresoDelcontrol.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.barraProgresoDelcontrol.Value = 50;
            this.barraProgresoDelcontrol.Visible = false;
            // 
            // panCentralArea
            // 
            this.panCentralArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panCentralArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.panCentralArea.Controls.Add(this.pnlCanvas);
            this.panCentralArea.Controls.Add(this.panScrollH);
            this.panCentralArea.Controls.Add(this.panScrollV);
            this.panCentralArea.Controls.Add(this.pnlDatasource);
            this.panCentralArea.Controls.Add(this.panRightArea);
            this.panCentralArea.Controls.Add(this.toolSideToolbar);
            this.panCentralArea.Location = new System.Drawing.Point(0, 84);
            this.panCentralArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panCentralArea.Name = "panCentralArea";
            this.panCentralArea.Size = new System.Drawing.Size(1239, 662);
            this.panCentralArea.TabIndex = 500;
            // 
            // pnlCanvas
            // 
            this.pnlCanvas.Controls.Add(this.picSacarparametrosFormato);
            this.pnlCanvas.Controls.Add(this.pnlConfiguracionFormato);
            this.pnlCanvas.Controls.Add(this.pnlAvisoDongle);
            this.pnlCanvas.Controls.Add(this.tabsCanvas);
            this.pnlCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCanvas.Location = new System.Drawing.Point(64, 0);
            this.pnlCanvas.Name = "pnlCanvas";
            this.pnlCanvas.Size = new System.Drawing.Size(640, 627);
            this.pnlCanvas.TabIndex = 507;
            // 
            // picSacarparametrosFormato
            // 
            this.picSacarparametrosFormato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picSacarparametrosFormato.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.picSacarparametrosFormato.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Sidebar_Mig_Cercle;
            this.picSacarparametrosFormato.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSacarparametrosFormato.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picSacarparametrosFormato.Location = new System.Drawing.Point(612, 351);
            this.picSacarparametrosFormato.Name = "picSacarparametrosFormato";
            this.picSacarparametrosFormato.Size = new System.Drawing.Size(25, 25);
            this.picSacarparametrosFormato.TabIndex = 1;
            this.picSacarparametrosFormato.TabStop = false;
            this.picSacarparametrosFormato.Visible = false;
            this.picSacarparametrosFormato.Click += new System.EventHandler(this.picSacarparametrosFormato_Click);
            // 
            // pnlConfiguracionFormato
            // 
            this.pnlConfiguracionFormato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlConfiguracionFormato.BackColor = System.Drawing.Color.White;
            this.pnlConfiguracionFormato.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlConfiguracionFormato.Controls.Add(this.lblMessageConfiguration);
            this.pnlConfiguracionFormato.Controls.Add(this.panel3);
            this.pnlConfiguracionFormato.Controls.Add(this.picParametrosFormatoImagenImpresora);
            this.pnlConfiguracionFormato.Controls.Add(this.lblTituloImpresora);
            this.pnlConfiguracionFormato.Controls.Add(this.lblTituloFormato);
            this.pnlConfiguracionFormato.Controls.Add(this.picParametrosImpresoraRotarImagenValue);
            this.pnlConfiguracionFormato.Controls.Add(this.picParametrosImpresoraEncoderValue);
            this.pnlConfiguracionFormato.Controls.Add(this.picParametrosImpresoraDireccionValue);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosImpresoraFotocelulaValor);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosImpresoraRetrasoValue);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosImpresoraVelocidadValue);
            this.pnlConfiguracionFormato.Controls.Add(this.picNoVerParametrosImpresoraFormato);
            this.pnlConfiguracionFormato.Controls.Add(this.panel2);
            this.pnlConfiguracionFormato.Controls.Add(this.picParametrosFormatoRotarImagenValue);
            this.pnlConfiguracionFormato.Controls.Add(this.picParametrosFormatoEncoderValue);
            this.pnlConfiguracionFormato.Controls.Add(this.picParametrosFormatoDireccionValue);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosFormatoFotocelulaValor);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosFormatoRetrasoValue);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosFormatoVelocidadValue);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosFormatoAplicarParametros);
            this.pnlConfiguracionFormato.Controls.Add(this.panel1);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosFormatoRotarImagen);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosFormatoEncoder);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosFormatoFotocelula);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosFormatoDireccion);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosFormatoRetraso);
            this.pnlConfiguracionFormato.Controls.Add(this.lblParametrosFormatoVelocidad);
            this.pnlConfiguracionFormato.Location = new System.Drawing.Point(141, 308);
            this.pnlConfiguracionFormato.Name = "pnlConfiguracionFormato";
            this.pnlConfiguracionFormato.Size = new System.Drawing.Size(490, 286);
            this.pnlConfiguracionFormato.TabIndex = 509;
            this.pnlConfiguracionFormato.Visible = false;
            this.pnlConfiguracionFormato.VisibleChanged += new System.EventHandler(this.pnlConfiguracionFormato_VisibleChanged);
            // 
            // lblMessageConfiguration
            //
            this.lblMessageConfiguration.AutoSize = true;
            this.lblMessageConfiguration.Font = new System.Drawing.Font("Arial", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblMessageConfiguration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblMessageConfiguration.Location = new System.Drawing.Point(159, 4);
            this.lblMessageConfiguration.Name = "lblMessageConfiguration";
            this.lblMessageConfiguration.Size = new System.Drawing.Size(194, 22);
            this.lblMessageConfiguration.TabIndex = 27;
            this.lblMessageConfiguration.Text = "Messaje configuration";
            this.lblMessageConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(486, 1);
            this.panel3.TabIndex = 26;
            // 
            // picParametrosFormatoImagenImpresora
            // 
            this.picParametrosFormatoImagenImpresora.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.guardarparametrosEnFormato;
            this.picParametrosFormatoImagenImpresora.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picParametrosFormatoImagenImpresora.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picParametrosFormatoImagenImpresora.Location = new System.Drawing.Point(344, 243);
            this.picParametrosFormatoImagenImpresora.Name = "picParametrosFormatoImagenImpresora";
            this.picParametrosFormatoImagenImpresora.Size = new System.Drawing.Size(35, 35);
            this.picParametrosFormatoImagenImpresora.TabIndex = 25;
            this.picParametrosFormatoImagenImpresora.TabStop = false;
            this.picParametrosFormatoImagenImpresora.Click += new System.EventHandler(this.picParametrosFormatoAplicar_Click);
            // 
            // lblTituloImpresora
            // 
            this.lblTituloImpresora.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblTituloImpresora.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblTituloImpresora.Location = new System.Drawing.Point(260, 47);
            this.lblTituloImpresora.Name = "lblTituloImpresora";
            this.lblTituloImpresora.Size = new System.Drawing.Size(203, 22);
            this.lblTituloImpresora.TabIndex = 24;
            this.lblTituloImpresora.Text = "Default settings";
            this.lblTituloImpresora.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTituloFormato
            // 
            this.lblTituloFormato.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblTituloFormato.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTituloFormato.Location = new System.Drawing.Point(36, 47);
        }

        #endregion
    }
}
