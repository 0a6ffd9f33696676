namespace BRIRITOR.Editor.Interface.Desktop {
    partial class FormMain {
void InitializeComponentPart4() {
                                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                                        typeof (FormMain));
                                    this.btnPrinterSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnPrinterSettings.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnPrinterSettings.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_PrintSettings32x32;
                                    this.btnPrinterSettings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnPrinterSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnPrinterSettings.Name = "btnPrinterSettings";
                                    this.btnPrinterSettings.Size = new System.Drawing.Size(36, 39);
                                    this.btnPrinterSettings.Text = "toolStripButton1";
                                    this.btnPrinterSettings.Click += new System.EventHandler(this.btnPrinterSettings_Click);
                                    // 
                                    // btnPrint
                                    // 
                                    this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnPrint.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnPrint.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_Print32_32;
                                    this.btnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnPrint.Name = "btnPrint";
                                    this.btnPrint.Size = new System.Drawing.Size(36, 39);
                                    this.btnPrint.Text = "toolStripButton1";
                                    this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
                                    // 
                                    // toolStripSeparator2
                                    // 
                                    this.toolStripSeparator2.Name = "toolStripSeparator2";
                                    this.toolStripSeparator2.Size = new System.Drawing.Size(6, 42);
                                    // 
                                    // btnZoomIn
                                    // 
                                    this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnZoomIn.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnZoomIn.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_ZoomIn_32x32;
                                    this.btnZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnZoomIn.Name = "btnZoomIn";
                                    this.btnZoomIn.Size = new System.Drawing.Size(36, 39);
                                    this.btnZoomIn.Text = "toolStripButton1";
                                    this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
                                    // 
                                    // btnZoomOut
                                    // 
                                    this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnZoomOut.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnZoomOut.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_ZoomOut_32x32;
                                    this.btnZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnZoomOut.Name = "btnZoomOut";
                                    this.btnZoomOut.Size = new System.Drawing.Size(36, 39);
                                    this.btnZoomOut.Text = "toolStripButton1";
                                    this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
                                    // 
                                    // btnZoom100
                                    // 
                                    this.btnZoom100.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnZoom100.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnZoom100.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_Zoom100_32x32;
                                    this.btnZoom100.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnZoom100.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnZoom100.Name = "btnZoom100";
                                    this.btnZoom100.Size = new System.Drawing.Size(36, 39);
                                    this.btnZoom100.Text = "toolStripButton1";
                                    this.btnZoom100.Click += new System.EventHandler(this.btnZoom100_Click);
                                    // 
                                    // toolStripSeparator25
                                    // 
                                    this.toolStripSeparator25.Name = "toolStripSeparator25";
                                    this.toolStripSeparator25.Size = new System.Drawing.Size(6, 42);
                                    // 
                                    // btnLabelOptions
                                    // 
                                    this.btnLabelOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnLabelOptions.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnLabelOptions.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_Options32x32;
                                    this.btnLabelOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnLabelOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnLabelOptions.Name = "btnLabelOptions";
                                    this.btnLabelOptions.Size = new System.Drawing.Size(36, 39);
                                    this.btnLabelOptions.Text = "toolStripButton1";
                                    this.btnLabelOptions.Click += new System.EventHandler(this.btnLabelOptions_Click);
                                    // 
                                    // toolStripSeparator15
                                    // 
                                    this.toolStripSeparator15.Name = "toolStripSeparator15";
                                    this.toolStripSeparator15.Size = new System.Drawing.Size(6, 42);
                                    // 
                                    // btnDownloadCenter
                                    // 
                                    this.btnDownloadCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnDownloadCenter.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnDownloadCenter.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MnuDescarregues_32x32;
                                    this.btnDownloadCenter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnDownloadCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnDownloadCenter.Name = "btnDownloadCenter";
                                    this.btnDownloadCenter.Size = new System.Drawing.Size(36, 39);
                                    this.btnDownloadCenter.Text = "toolStripButton1";
                                    this.btnDownloadCenter.Click += new System.EventHandler(this.mnuToolsDownloadCenter_Click);
                                    // 
                                    // toolStripSeparator27
                                    // 
                                    this.toolStripSeparator27.Name = "toolStripSeparator27";
                                    this.toolStripSeparator27.Size = new System.Drawing.Size(6, 42);
                                    // 
                                    // btnImportRepository
                                    // 
                                    this.btnImportRepository.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnImportRepository.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnImportRepository.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnRepositoryImport_32x32;
                                    this.btnImportRepository.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnImportRepository.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnImportRepository.Name = "btnImportRepository";
                                    this.btnImportRepository.Size = new System.Drawing.Size(36, 39);
                                    this.btnImportRepository.Text = "toolStripButton1";
                                    this.btnImportRepository.Click += new System.EventHandler(
                                        this.mnuFileImportFormatFromRepository_Click);
                                    // 
                                    // btnExportRepository
                                    // 
                                    this.btnExportRepository.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnExportRepository.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnExportRepository.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnRepositoryExport_32x32;
                                    this.btnExportRepository.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnExportRepository.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnExportRepository.Name = "btnExportRepository";
                                    this.btnExportRepository.Size = new System.Drawing.Size(36, 39);
                                    this.btnExportRepository.Text = "toolStripButton1";
                                    this.btnExportRepository.Click += new System.EventHandler(
                                        this.mnuFileExportarFormatoARepositorio_Click);
                                    // 
                                    // toolStripSeparator26
                                    // 
                                    this.toolStripSeparator26.Name = "toolStripSeparator26";
                                    this.toolStripSeparator26.Size = new System.Drawing.Size(6, 42);
                                    // 
                                    // PrintSearch
                                    // 
                                    this.PrintSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.PrintSearch.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.PrintSearch.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Toolbar_Print_Search_32_32;
                                    this.PrintSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.PrintSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.PrintSearch.Name = "PrintSearch";
                                    this.PrintSearch.Size = new System.Drawing.Size(36, 39);
                                    this.PrintSearch.Text = "toolStripButton1";
                                    this.PrintSearch.Click += new System.EventHandler(this.PrintSearch_Click);
                                    // 
                                    // btnCleanFiles
                                    // 
                                    this.btnCleanFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnCleanFiles.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnCleanFiles.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.LimpiarFicheros;
                                    this.btnCleanFiles.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnCleanFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnCleanFiles.Name = "btnCleanFiles";
                                    this.btnCleanFiles.Size = new System.Drawing.Size(39, 39);
                                    this.btnCleanFiles.Text = "Clean old files";
                                    this.btnCleanFiles.Click += new System.EventHandler(this.btnCleanFiles_Click);
                                    // 
                                    // toolStripRotacion
                                    // 
                                    this.toolStripRotacion.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (249)))),
                                                                                                     ((int) (((byte) (249)))),
                                                                                                     ((int) (((byte) (249)))));
                                    this.toolStripRotacion.Dock = System.Windows.Forms.DockStyle.None;
                                    this.toolStripRotacion.ImageScalingSize = new System.Drawing.Size(20, 20);
                                    this.toolStripRotacion.Items.AddRange(
                                        new System.Windows.Forms.ToolStripItem[] {
                                                                                     this.btnRestar90,
                                                                                     this.btnSumar90,
                                                                                     this.btnHorizontalMenos,
                                                                                     this.btnHorizontalMas,
                                                                                     this.btnVerticalMenos,
                                                                                     this.btnVerticalMas,
                                                                                     this.btnCrecerHomogeneo,
                                                                                     this.btnDisminuirHomogeneo
                                                                                 });
                                    this.toolStripRotacion.Location = new System.Drawing.Point(555, 42);
                                    this.toolStripRotacion.Name = "toolStripRotacion";
                                    this.toolStripRotacion.Size = new System.Drawing.Size(300, 39);
                                    this.toolStripRotacion.TabIndex = 4;
                                    this.toolStripRotacion.Text = "toolStrip1";
                                    this.btnRestar90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                                    this.btnRestar90.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnRestar90.Enabled = false;
                                    this.btnRestar90.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnRestar90.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnSubstrac90;
                                    this.btnRestar90.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnRestar90.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnRestar90.Name = "btnRestar90";
                                    this.btnRestar90.Size = new System.Drawing.Size(36, 36);
                                    this.btnRestar90.Text = "toolStripButton1";
                                    this.btnRestar90.Click += new System.EventHandler(this.btnRestar90_Click);
                                    // 
                                    // btnSumar90
                                    // 
                                    this.btnSumar90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                                    this.btnSumar90.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnSumar90.Enabled = false;
                                    this.btnSumar90.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnSumar90.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnAdd90;
                                    this.btnSumar90.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnSumar90.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnSumar90.Name = "btnSumar90";
                                    this.btnSumar90.Size = new System.Drawing.Size(36, 36);
                                    this.btnSumar90.Text = "toolStripButton1";
                                    this.btnSumar90.Click += new System.EventHandler(this.btnSumar90_Click);
                                    // 
                                    // btnHorizontalMenos
                                    // 
                                    this.btnHorizontalMenos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                                    this.btnHorizontalMenos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnHorizontalMenos.Enabled = false;
                                    this.btnHorizontalMenos.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnHorizontalMenos.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.RestHorizontal;
                                    this.btnHorizontalMenos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnHorizontalMenos.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnHorizontalMenos.Name = "btnHorizontalMenos";
                                    this.btnHorizontalMenos.Size = new System.Drawing.Size(36, 36);
                                    this.btnHorizontalMenos.Text = "toolStripButton1";
                                    this.btnHorizontalMenos.Click += new System.EventHandler(this.btnHorizontalMenos_Click);
                                    // 
                                    // btnHorizontalMas
                                    // 
                                    this.btnHorizontalMas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                                    this.btnHorizontalMas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnHorizontalMas.Enabled = false;
                                    this.btnHorizontalMas.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnHorizontalMas.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.SumHorizontal;
                                    this.btnHorizontalMas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnHorizontalMas.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnHorizontalMas.Name = "btnHorizontalMas";
                                    this.btnHorizontalMas.Size = new System.Drawing.Size(36, 36);
                                    this.btnHorizontalMas.Text = "toolStripButton1";
                                    this.btnHorizontalMas.Click += new System.EventHandler(this.btnHorizontalMas_Click);
                                    // 
                                    // btnVerticalMenos
                                    // 
                                    this.btnVerticalMenos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                                    this.btnVerticalMenos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnVerticalMenos.Enabled = false;
                                    this.btnVerticalMenos.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnVerticalMenos.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.RestVertical;
                                    this.btnVerticalMenos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnVerticalMenos.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnVerticalMenos.Name = "btnVerticalMenos";
                                    this.btnVerticalMenos.Size = new System.Drawing.Size(36, 36);
                                    this.btnVerticalMenos.Text = "toolStripButton1";
                                    this.btnVerticalMenos.Click += new System.EventHandler(this.btnVerticalMenos_Click);
                                    // 
                                    // btnVerticalMas
                                    // 
                                    this.btnVerticalMas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                                    this.btnVerticalMas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnVerticalMas.Enabled = false;
                                    this.btnVerticalMas.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnVerticalMas.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.SumVertical;
                                    this.btnVerticalMas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnVerticalMas.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnVerticalMas.Name = "btnVerticalMas";
                                    this.btnVerticalMas.Size = new System.Drawing.Size(36, 36);
                                    this.btnVerticalMas.Text = "toolStripButton1";
                                    this.btnVerticalMas.Click += new System.EventHandler(this.btnVerticalMas_Click);
                                    // 
                                    // btnCrecerHomogeneo
                                    // 
                                    this.btnCrecerHomogeneo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                                    this.btnCrecerHomogeneo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnCrecerHomogeneo.Enabled = false;
                                    this.btnCrecerHomogeneo.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnCrecerHomogeneo.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.CrecerHomogeneoImagen;
                                    this.btnCrecerHomogeneo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnCrecerHomogeneo.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnCrecerHomogeneo.Name = "btnCrecerHomogeneo";
                                    this.btnCrecerHomogeneo.Size = new System.Drawing.Size(36, 36);
                                    this.btnCrecerHomogeneo.Text = "toolStripButton1";
                                    this.btnCrecerHomogeneo.Click += new System.EventHandler(this.btnCrecerHomogeneo_Click);
                                    // 
                                    // btnDisminuirHomogeneo
                                    // 
                                    this.btnDisminuirHomogeneo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                                    this.btnDisminuirHomogeneo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnDisminuirHomogeneo.Enabled = false;
                                    this.btnDisminuirHomogeneo.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnDisminuirHomogeneo.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.DisminuirHomogeneoImagen;
                                    this.btnDisminuirHomogeneo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnDisminuirHomogeneo.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnDisminuirHomogeneo.Name = "btnDisminuirHomogeneo";
                                    this.btnDisminuirHomogeneo.Size = new System.Drawing.Size(36, 36);
                                    this.btnDisminuirHomogeneo.Text = "toolStripButton1";
                                    this.btnDisminuirHomogeneo.Click += new System.EventHandler(this.btnDisminuirHomogeneo_Click);
                                    // 
                                    // toolMainOpcionesEspeciales
                                    // 
                                    this.toolMainOpcionesEspeciales.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (249)))),
                                                                                                              ((int) (((byte) (249)))),
                                                                                                              ((int) (((byte) (249)))));
                                    this.toolMainOpcionesEspeciales.Dock = System.Windows.Forms.DockStyle.None;
                                    this.toolMainOpcionesEspeciales.ImageScalingSize = new System.Drawing.Size(20, 20);
                                    this.toolMainOpcionesEspeciales.Items.AddRange(
                                        new System.Windows.Forms.ToolStripItem[] {
                                                                                     this.btnDeshacer,
                                                                                     this.btnRehacer,
                                                                                     this.toolStripSeparatorAlign,
                                                                                     this.toolStripButtonAlignLeft,
                                                                                     this.toolStripButtonAlignRight,
                                                                                     this.toolStripButtonAlignTop,
                                                                                     this.toolStripButtonAlignBottom,
                                                                                     this.toolStripMismaSeparacionHorizontal,
                                                                                     this.toolStripMismaSeparacionVertical,
                                                                                     this.centrarVerticeEnElCanvas,
                                                                                     this.btnVerCabezales,
                                                                                     this.verticecordenada
                                                                                 });
                                    this.toolMainOpcionesEspeciales.Location = new System.Drawing.Point(555, 0);
                                    this.toolMainOpcionesEspeciales.Name = "toolMainOpcionesEspeciales";
                                    this.toolMainOpcionesEspeciales.Size = new System.Drawing.Size(270, 39);
                                    this.toolMainOpcionesEspeciales.TabIndex = 5;
                                    this.toolMainOpcionesEspeciales.Text = "Ver Cabezales";
                                    // 
                                    // btnDeshacer
                                    // 
                                    this.btnDeshacer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnDeshacer.Enabled = false;
                                    this.btnDeshacer.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnDeshacer.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Undo;
                                    this.btnDeshacer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnDeshacer.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnDeshacer.Name = "btnDeshacer";
                                    this.btnDeshacer.Size = new System.Drawing.Size(36, 36);
                                    this.btnDeshacer.Text = "toolStripButton1";
                                    this.btnDeshacer.Visible = false;
                                    this.btnDeshacer.Click += new System.EventHandler(this.btnDeshacer_Click);
                                    // 
                                    // btnRehacer
                                    // 
                                    this.btnRehacer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnRehacer.Enabled = false;
                                    this.btnRehacer.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Redo;
                                    this.btnRehacer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnRehacer.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnRehacer.Name = "btnRehacer";
                                    this.btnRehacer.Size = new System.Drawing.Size(36, 36);
                                    this.btnRehacer.Text = "toolStripButton1";
                                    this.btnRehacer.Visible = false;
                                    // 
                                    // toolStripSeparatorAlign
                                    // 
                                    this.toolStripSeparatorAlign.Name = "toolStripSeparatorAlign";
                                    this.toolStripSeparatorAlign.Size = new System.Drawing.Size(6, 39);
                                    // 
                                    // toolStripButtonAlignLeft
                                    // 
                                    this.toolStripButtonAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.toolStripButtonAlignLeft.Enabled = false;
                                    this.toolStripButtonAlignLeft.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.AlignLeft;
                                    this.toolStripButtonAlignLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.toolStripButtonAlignLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.toolStripButtonAlignLeft.Name = "toolStripButtonAlignLeft";
                                    this.toolStripButtonAlignLeft.Size = new System.Drawing.Size(36, 36);
                                    this.toolStripButtonAlignLeft.Click += new System.EventHandler(this.toolStripButtonAlignLeft_Click);
                                    // 
                                    // toolStripButtonAlignRight
                                    // 
                                    this.toolStripButtonAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.toolStripButtonAlignRight.Enabled = false;
                                    this.toolStripButtonAlignRight.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.AlignRight;
                                    this.toolStripButtonAlignRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.toolStripButtonAlignRight.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.toolStripButtonAlignRight.Name = "toolStripButtonAlignRight";
                                    this.toolStripButtonAlignRight.Size = new System.Drawing.Size(36, 36);
                                    this.toolStripButtonAlignRight.Click += new System.EventHandler(this.toolStripButtonAlignRight_Click);
                                    // 
                                    // toolStripButtonAlignTop
                                    // 
                                    this.toolStripButtonAlignTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.toolStripButtonAlignTop.Enabled = false;
                                    this.toolStripButtonAlignTop.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.AlignTop;
                                    this.toolStripButtonAlignTop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.toolStripButtonAlignTop.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.toolStripButtonAlignTop.Name = "toolStripButtonAlignTop";
                                    this.toolStripButtonAlignTop.Size = new System.Drawing.Size(36, 36);
                                    this.toolStripButtonAlignTop.Click += new System.EventHandler(this.toolStripButtonAlignTop_Click);
                                    // 
                                    // toolStripButtonAlignBottom
                                    // 
                                    this.toolStripButtonAlignBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.toolStripButtonAlignBottom.Enabled = false;
                                    this.toolStripButtonAlignBottom.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.AlignBottom;
                                    this.toolStripButtonAlignBottom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.toolStripButtonAlignBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.toolStripButtonAlignBottom.Name = "toolStripButtonAlignBottom";
                                    this.toolStripButtonAlignBottom.Size = new System.Drawing.Size(36, 36);
                                    this.toolStripButtonAlignBottom.Click +=
                                        new System.EventHandler(this.toolStripButtonAlignBottom_Click);
                                    // 
                                    // toolStripMismaSeparacionHorizontal
                                    // 
                                    this.toolStripMismaSeparacionHorizontal.DisplayStyle =
                                        System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.toolStripMismaSeparacionHorizontal.Enabled = false;
                                    this.toolStripMismaSeparacionHorizontal.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MismoAncho;
                                    this.toolStripMismaSeparacionHorizontal.ImageScaling =
                                        System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.toolStripMismaSeparacionHorizontal.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.toolStripMismaSeparacionHorizontal.Name = "toolStripMismaSeparacionHorizontal";
                                    this.toolStripMismaSeparacionHorizontal.Size = new System.Drawing.Size(36, 36);
                                    this.toolStripMismaSeparacionHorizontal.Visible = false;
                                    this.toolStripMismaSeparacionHorizontal.Click +=
                                        new System.EventHandler(this.toolStripMismaSeparacionHorizontal_Click);
                                    // 
                                    // toolStripMismaSeparacionVertical
                                    // 
                                    this.toolStripMismaSeparacionVertical.DisplayStyle =
                                        System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.toolStripMismaSeparacionVertical.Enabled = false;
                                    this.toolStripMismaSeparacionVertical.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MismoAlto;
                                    this.toolStripMismaSeparacionVertical.ImageScaling =
                                        System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.toolStripMismaSeparacionVertical.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.toolStripMismaSeparacionVertical.Name = "toolStripMismaSeparacionVertical";
                                    this.toolStripMismaSeparacionVertical.Size = new System.Drawing.Size(36, 36);
                                    this.toolStripMismaSeparacionVertical.Visible = false;
                                    this.toolStripMismaSeparacionVertical.Click +=
                                        new System.EventHandler(this.toolStripMismaSeparacionVertical_Click);
                                    // 
                                    // centrarVerticeEnElCanvas
                                    // 
                                    this.centrarVerticeEnElCanvas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.centrarVerticeEnElCanvas.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.centrarVerticeEnElCanvas.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.VerticeCentral;
                                    this.centrarVerticeEnElCanvas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.centrarVerticeEnElCanvas.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.centrarVerticeEnElCanvas.Name = "centrarVerticeEnElCanvas";
                                    this.centrarVerticeEnElCanvas.Size = new System.Drawing.Size(36, 36);
                                    this.centrarVerticeEnElCanvas.Click +=
                                        new System.EventHandler(this.centrarVerticeEnElCanvas_Click);
                                    // 
                                    // btnVerCabezales
                                    // 
                                    this.btnVerCabezales.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnVerCabezales.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ojo_32_32;
                                    this.btnVerCabezales.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnVerCabezales.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnVerCabezales.Name = "btnVerCabezales";
                                    this.btnVerCabezales.Size = new System.Drawing.Size(36, 36);
                                    this.btnVerCabezales.Click += new System.EventHandler(this.btnVerCabezales_Click);
                                    // 
                                    // verticecordenada
                                    // 
                                    this.verticecordenada.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.verticecordenada.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.verticecordenada.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.VerticeCordenada;
                                    this.verticecordenada.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.verticecordenada.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.verticecordenada.Name = "verticecordenada";
                                    this.verticecordenada.Size = new System.Drawing.Size(36, 36);
                                    this.verticecordenada.Click += new System.EventHandler(this.verticecordenada_Click);
                                    // 
                                    // toolTipBloqueoformas
                                    // 
                                    this.toolTipBloqueoformas.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (249)))),
                                                                                                         ((int) (((byte) (249)))),
                                                                                                         ((int) (((byte) (249)))));
                                    this.toolTipBloqueoformas.Dock = System.Windows.Forms.DockStyle.None;
                                    this.toolTipBloqueoformas.ImageScalingSize = new System.Drawing.Size(20, 20);
                                    this.toolTipBloqueoformas.Items.AddRange(
                                        new System.Windows.Forms.ToolStripItem[] {
                                                                                     this.toolStripSeparator23,
                                                                                     this.toolStripTocarFormas,
                                                                                     this.toolStripTocarImagenes,
                                                                                     this.toolStripTocarCodigos,
                                                                                     this.toolStripTocarTextos
                                                                                 });
                                    this.toolTipBloqueoformas.Location = new System.Drawing.Point(855, 42);
                                    this.toolTipBloqueoformas.Name = "toolTipBloqueoformas";
                                    this.toolTipBloqueoformas.Size = new System.Drawing.Size(162, 39);
                                    this.toolTipBloqueoformas.TabIndex = 8;
                                    this.toolTipBloqueoformas.Text = "BLOCK";
                                    // 
                                    // toolStripSeparator23
                                    // 
                                    this.toolStripSeparator23.Name = "toolStripSeparator23";
                                    this.toolStripSeparator23.Size = new System.Drawing.Size(6, 39);
                                    // 
                                    // toolStripTocarFormas
                                    // 
                                    this.toolStripTocarFormas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.toolStripTocarFormas.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.toolStripTocarFormas.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TocarFormas;
                                    this.toolStripTocarFormas.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.toolStripTocarFormas.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.toolStripTocarFormas.Name = "toolStripTocarFormas";
                                    this.toolStripTocarFormas.Size = new System.Drawing.Size(36, 36);
                                    this.toolStripTocarFormas.Tag = "true";
                                    this.toolStripTocarFormas.Click += new System.EventHandler(this.toolStripTocarFormas_Click);
                                    // 
                                    // toolStripTocarImagenes
                                    // 
                                    this.toolStripTocarImagenes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.toolStripTocarImagenes.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.toolStripTocarImagenes.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TocarImagenes;
                                    this.toolStripTocarImagenes.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.toolStripTocarImagenes.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.toolStripTocarImagenes.Name = "toolStripTocarImagenes";
                                    this.toolStripTocarImagenes.Size = new System.Drawing.Size(36, 36);
                                    this.toolStripTocarImagenes.Tag = "true";
                                    this.toolStripTocarImagenes.Click += new System.EventHandler(this.toolStripTocarImagenes_Click);
                                    // 
                                    // toolStripTocarCodigos
                                    // 
                                    this.toolStripTocarCodigos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.toolStripTocarCodigos.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.toolStripTocarCodigos.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TocarCodigos;
                                    this.toolStripTocarCodigos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.toolStripTocarCodigos.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.toolStripTocarCodigos.Name = "toolStripTocarCodigos";
                                    this.toolStripTocarCodigos.Size = new System.Drawing.Size(36, 36);
                                    this.toolStripTocarCodigos.Tag = "true";
                                    this.toolStripTocarCodigos.Click += new System.EventHandler(this.toolStripTocarCodigos_Click);
                                    // 
                                    // toolStripTocarTextos
                                    // 
                                    this.toolStripTocarTextos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.toolStripTocarTextos.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.toolStripTocarTextos.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.TocarTextos;
                                    this.toolStripTocarTextos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.toolStripTocarTextos.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.toolStripTocarTextos.Name = "toolStripTocarTextos";
                                    this.toolStripTocarTextos.Size = new System.Drawing.Size(36, 36);
                                    this.toolStripTocarTextos.Tag = "true";
                                    this.toolStripTocarTextos.Click += new System.EventHandler(this.toolStripTocarTextos_Click);
                                    // 
                                    // toolMainTJX
                                    // 
                                    this.toolMainTJX.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (249)))),
                                                                                               ((int) (((byte) (249)))),
                                                                                               ((int) (((byte) (249)))));
                                    this.toolMainTJX.Dock = System.Windows.Forms.DockStyle.None;
                                    this.toolMainTJX.ImageScalingSize = new System.Drawing.Size(20, 20);
                                    this.toolMainTJX.Items.AddRange(
                                        new System.Windows.Forms.ToolStripItem[] {
                                                                                     this.btnTIJFormatos,
                                                                                     this.btnTIJAvanzado,
                                                                                     this.toolStripSeparator24
                                                                                 });
                                    this.toolMainTJX.Location = new System.Drawing.Point(1017, 42);
                                    this.toolMainTJX.Name = "toolMainTJX";
                                    this.toolMainTJX.Size = new System.Drawing.Size(90, 39);
                                    this.toolMainTJX.TabIndex = 6;
                                    this.toolMainTJX.Text = "TJX";
                                    // 
                                    // btnTIJFormatos
                                    // 
                                    this.btnTIJFormatos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                                    this.btnTIJFormatos.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnTIJFormatos.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnTIJFormatos.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ListaFormatosTIJ;
                                    this.btnTIJFormatos.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnTIJFormatos.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnTIJFormatos.Name = "btnTIJFormatos";
                                    this.btnTIJFormatos.Size = new System.Drawing.Size(36, 36);
                                    this.btnTIJFormatos.Text = "TJX";
                                    this.btnTIJFormatos.Click += new System.EventHandler(this.btnTIJFormatos_Click);
                                    // 
                                    // btnTIJAvanzado
                                    // 
                                    this.btnTIJAvanzado.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                                    this.btnTIJAvanzado.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.btnTIJAvanzado.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.btnTIJAvanzado.Image =
                                      global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ListaFormatosTIJ_A3;
                                    this.btnTIJAvanzado.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.btnTIJAvanzado.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.btnTIJAvanzado.Name = "btnTIJAvanzado";
                                    this.btnTIJAvanzado.Size = new System.Drawing.Size(36, 36);
                                    this.btnTIJAvanzado.Text = "TJX";
                                    this.btnTIJAvanzado.Click += new System.EventHandler(this.btnTIJAvanzado_Click);
                                    // 
                                    // toolStripSeparator24
                                    // 
                                    this.toolStripSeparator24.Name = "toolStripSeparator24";
                                    this.toolStripSeparator24.Size = new System.Drawing.Size(6, 39);
                                    // 
                                    // userToolStrip
                                    // 
                                    this.userToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                                    this.userToolStrip.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (249)))),
                                                                                                 ((int) (((byte) (249)))),
                                                                                                 ((int) (((byte) (249)))));
                                    this.userToolStrip.Dock = System.Windows.Forms.DockStyle.None;
                                    this.userToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
                                    this.userToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
                                    this.userToolStrip.Items.AddRange(
                                        new System.Windows.Forms.ToolStripItem[] {
                                                                                     this.ImgUser,
                                                                                     this.UserName
                                                                                 });
                                    this.userToolStrip.Location = new System.Drawing.Point(915, 0);
                                    this.userToolStrip.Name = "userToolStrip";
                                    this.userToolStrip.Size = new System.Drawing.Size(102, 25);
                                    this.userToolStrip.TabIndex = 9;
                                    this.userToolStrip.Text = "BLOCK";
                                    // 
                                    // ImgUser
                                    // 
                                    this.ImgUser.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.administrador;
                                    this.ImgUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
                                    this.ImgUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                                    this.ImgUser.ForeColor = System.Drawing.SystemColors.ControlText;
                                    this.ImgUser.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                                    this.ImgUser.ImageTransparentColor = System.Drawing.Color.Magenta;
                                    this.ImgUser.Name = "ImgUser";
                                    this.ImgUser.Size = new System.Drawing.Size(23, 22);
                                    this.ImgUser.Tag = "true";
                                    this.ImgUser.Visible = false;
                                    // 
                                    // UserName
                                    // 
                                    this.UserName.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))),
                                                                                             ((int) (((byte) (32)))),
                                                                                             ((int) (((byte) (91)))));
                                    this.UserName.Name = "UserName";
                                    this.UserName.Size = new System.Drawing.Size(78, 22);
                                    this.UserName.Text = "Name of user";
                                    this.UserName.Visible = false;
                                    // 
                                    // TimerOrdenarIDs
                                    // 
                                    this.TimerOrdenarIDs.Interval = 5000;
                                    this.TimerOrdenarIDs.Tick += new System.EventHandler(this.TimerOrdenarIDs_Tick);
                                    // 
                                    // toolStripContainer1
                                    // 
                                    // 
                                    // toolStripContainer1.ContentPanel
                                    // 
                                    this.toolStripContainer1.ContentPanel.AutoScroll = true;
                                    this.toolStripContainer1.ContentPanel.Controls.Add(this.ContainerToolbars);
                                    this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1242, 799);
                                    this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
                                    this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
                                    this.toolStripContainer1.Name = "toolStripContainer1";
                                    this.toolStripContainer1.Size = new System.Drawing.Size(1242, 823);
                                    this.toolStripContainer1.TabIndex = 5;
                                    this.toolStripContainer1.Text = "toolStripContainer1";
                                    // 
                                    // toolStripContainer1.TopToolStripPanel
                                    // 
                                    this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mnuMainMenu);
                                    // 
                                    // timerPreguntarVersionImpresoras
                                    // 
                                    this.timerPreguntarVersionImpresoras.Interval = 5000;
                                    this.timerPreguntarVersionImpresoras.Tick += new System.EventHandler(
                                        this.timerPreguntarVersionImpresoras_Tick);
                                    // 
                                    // notificacion
                                    // 
                                    this.notificacion.Text = "Northwind Labeling";
                                    this.notificacion.Visible = true;
                                    // 
                                    // mostrarHoraSegundoPro
                                    // 
                                    this.mostrarHoraSegundoPro.Interval = 1000;
                                    this.mostrarHoraSegundoPro.Tick += new System.EventHandler(this.mostrarHoraSegundoPro_Tick);
                                    // 
                                    // canvas
                                    // 
                                    this.canvas.AllowDrop = true;
                                    this.canvas.BackColor = System.Drawing.SystemColors.AppWorkspace;
                                    this.canvas.cabezales = 0;
                                    this.canvas.circulo = null;
                                    this.canvas.ClickMode = false;
                                    this.canvas.copy = false;
                                    this.canvas.Cursor = System.Windows.Forms.Cursors.Cross;
                                    this.canvas.cut = false;
                                    this.canvas.DistanciaEntrecabezales = 0;
                                    this.canvas.Dock = System.Windows.Forms.DockStyle.Fill;
                                    this.canvas.formatoDelCanvas = null;
                                    this.canvas.GridSize = 0;
                                    this.canvas.idMaquinaParaCanvas = 0;
                                    this.canvas.Location = new System.Drawing.Point(64, 0);
                                    this.canvas.lstDistancia = ((System.Collections.Generic.List<double>) (resources.GetObject("canvas.lstDistancia")));
                                    this.canvas.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
                                    this.canvas.MovimientoConTeclas = false;
                                    this.canvas.Name = "canvas";
                                    this.canvas.puntoDeClick = new System.Drawing.Point(0, 0);
                                    this.canvas.rectangulo = null;
                                    this.canvas.ShowGrid = false;
                                    this.canvas.ShowMouseTrack = false;
                                    this.canvas.Size = new System.Drawing.Size(670, 575);
                                    this.canvas.SnapToGrid = false;
                                    this.canvas.TabIndex = 0;
                                    this.canvas.VerCabezales = false;
                                    this.canvas.ZoomPct = 100;
                                    // 
                                    // FormMain
                                    // 
                                    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
                                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                                    this.AutoSize = true;
                                    this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
                                    this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (216)))),
                                                                                   ((int) (((byte) (216)))),
                                                                                   ((int) (((byte) (216)))));
                                    this.ClientSize = new System.Drawing.Size(1242, 823);
                                    this.Controls.Add(this.toolStripContainer1);
                                    this.Font = new System.Drawing.Font("Arial", 10F);
                                    this.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (58)))),
                                                                                   ((int) (((byte) (58)))),
                                                                                   ((int) (((byte) (58)))));
                                    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                                    this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
                                    this.MainMenuStrip = this.mnuMainMenu;
                                    this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                                    this.MinimumSize = new System.Drawing.Size(800, 600);
                                    this.Name = "FormMain";
                                    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                    this.Text = "BRIRITOR Designer";
                                    this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                                    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
                                    this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
                                    this.Load += new System.EventHandler(this.FormMain_Load);
                                    this.Shown += new System.EventHandler(this.FormMain_Shown);
                                    this.TextChanged += new System.EventHandler(this.FormMain_TextChanged);
                                    this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
                                    this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseMove);
                                    this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseWheel);
                                    this.Resize += new System.EventHandler(this.FormMain_Resize);
                                    this.mnuMainMenu.ResumeLayout(false);
                                    this.mnuMainMenu.PerformLayout();
                                    this.toolSideToolbar.ResumeLayout(false);
                                    this.toolSideToolbar.PerformLayout();
                                    this.toolStatusBar.ResumeLayout(false);
                                    this.toolStatusBar.PerformLayout();
                                    this.panCentralArea.ResumeLayout(false);
                                    this.pnlCanvas.ResumeLayout(false);
                                    ((System.ComponentModel.ISupportInitialize) (this.picSacarparametrosFormato)).EndInit();
                                    this.pnlConfiguracionFormato.ResumeLayout(false);
                                    this.pnlConfiguracionFormato.PerformLayout();
                                    ((System.ComponentModel.ISupportInitialize) (this.picParametrosFormatoImagenImpresora)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picParametrosImpresoraRotarImagenValue)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picParametrosImpresoraEncoderValue)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picParametrosImpresoraDireccionValue)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picNoVerParametrosImpresoraFormato)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picParametrosFormatoRotarImagenValue)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picParametrosFormatoEncoderValue)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picParametrosFormatoDireccionValue)).EndInit();
                                    this.pnlAvisoDongle.ResumeLayout(false);
                                    this.pnlAvisoDongle.PerformLayout();
                                    this.tabsCanvas.ResumeLayout(false);
                                    this.tabPage1.ResumeLayout(false);
                                    this.panScrollH.ResumeLayout(false);
                                    this.panScrollH.PerformLayout();
                                    ((System.ComponentModel.ISupportInitialize) (this.btnScrollRight)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.btnScrollLeft)).EndInit();
                                    this.pnlScroolHorizontal.ResumeLayout(false);
                                    ((System.ComponentModel.ISupportInitialize) (this.btnScrollLeftFast)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.btnScrollRightFast)).EndInit();
                                    this.panScrollV.ResumeLayout(false);
                                    this.panScrollV.PerformLayout();
                                    ((System.ComponentModel.ISupportInitialize) (this.btnScrollUp)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.btnScrollDown)).EndInit();
                                    this.pnlScroolVertical.ResumeLayout(false);
                                    this.pnlDatasource.ResumeLayout(false);
                                    ((System.ComponentModel.ISupportInitialize) (this.picVerRegistrosNodeSeleccionado)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picRefrescarArbolDelDataSources)).EndInit();
                                    this.panRightArea.ResumeLayout(false);
                                    this.pnlImpresora.ResumeLayout(false);
                                    this.pnlImpresora.PerformLayout();
                                    ((System.ComponentModel.ISupportInitialize) (this.picVNC)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picRefrescarVersion)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picMaquinaConectada)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picFotoImpresora)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picOrdenarPorGrupos)).EndInit();
                                    ((System.ComponentModel.ISupportInitialize) (this.picOrdenarDeAaZ)).EndInit();
                                    this.ContainerToolbars.BottomToolStripPanel.ResumeLayout(false);
                                    this.ContainerToolbars.BottomToolStripPanel.PerformLayout();
                                    this.ContainerToolbars.ContentPanel.ResumeLayout(false);
                                    this.ContainerToolbars.ResumeLayout(false);
                                    this.ContainerToolbars.PerformLayout();
                                    this.tableLayoutPanel1.ResumeLayout(false);
                                    this.tableLayoutPanel1.PerformLayout();
                                    this.toolTextToolbar.ResumeLayout(false);
                                    this.toolTextToolbar.PerformLayout();
                                    this.toolMainToolbar.ResumeLayout(false);
                                    this.toolMainToolbar.PerformLayout();
                                    this.toolStripRotacion.ResumeLayout(false);
                                    this.toolStripRotacion.PerformLayout();
                                    this.toolMainOpcionesEspeciales.ResumeLayout(false);
                                    this.toolMainOpcionesEspeciales.PerformLayout();
                                    this.toolTipBloqueoformas.ResumeLayout(false);
                                    this.toolTipBloqueoformas.PerformLayout();
                                    this.toolMainTJX.ResumeLayout(false);
                                    this.toolMainTJX.PerformLayout();
                                    this.userToolStrip.ResumeLayout(false);
                                    this.userToolStrip.PerformLayout();
                                    this.toolStripContainer1.ContentPanel.ResumeLayout(false);
                                    this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
                                    this.toolStripContainer1.TopToolStripPanel.PerformLayout();
                                    this.toolStripContainer1.ResumeLayout(false);
                                    this.toolStripContainer1.PerformLayout();
                                    this.ResumeLayout(false);
                                }
    }
}
