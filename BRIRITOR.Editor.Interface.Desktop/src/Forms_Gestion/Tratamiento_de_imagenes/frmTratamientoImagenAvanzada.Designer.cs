namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes
{
    public partial class frmTratamientoImagenAvanzada : global::System.Windows.Forms.Form
    {

        //Overrides System.Windows.Forms.Form.Dispose
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private global::System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.NumericUpDown1 = new global::System.Windows.Forms.NumericUpDown();
            this.cmbTipoMascara = new global::System.Windows.Forms.ComboBox();
            this.cmbPerimetro = new global::System.Windows.Forms.ComboBox();
            this.picImagen = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picDeshacer = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picRehacer = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picHome = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBlancoYNegro = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picEscalaGrises = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picInvert = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblBN = new global::System.Windows.Forms.Label();
            this.lblGray = new global::System.Windows.Forms.Label();
            this.lblInvert = new global::System.Windows.Forms.Label();
            this.picDistorsion = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picPerimetro = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMascara = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblContour = new global::System.Windows.Forms.Label();
            this.picContornos = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDown = new global::System.Windows.Forms.Panel();
            this.lblTransformActual = new global::System.Windows.Forms.Label();
            this.picSend = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblBlur = new global::System.Windows.Forms.Label();
            this.prgbarBlancoYNegro = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgbarGrayEscale = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgbarInvert = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgbarContour = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgbarBlur = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgbarEstructura = new BRIRITOR.Editor.Control.NewProgressBar();
            this.prgbarTipoMascara = new BRIRITOR.Editor.Control.NewProgressBar();
            this.pnlGris = new global::System.Windows.Forms.Panel();
            this.pnlInvert = new global::System.Windows.Forms.Panel();
            this.pnlBlack = new global::System.Windows.Forms.Panel();
            this.pnlMascara = new global::System.Windows.Forms.Panel();
            this.pnlContour = new global::System.Windows.Forms.Panel();
            this.pnlBlur = new global::System.Windows.Forms.Panel();
            this.pnlPerimetro = new global::System.Windows.Forms.Panel();
            this.picTijeras = new global::BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            ((global::System.ComponentModel.ISupportInitialize)this.NumericUpDown1).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picImagen).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picDeshacer).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picRehacer).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picHome).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picBlancoYNegro).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picEscalaGrises).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picInvert).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picDistorsion).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picPerimetro).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picMascara).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picContornos).BeginInit();
            this.pnlDown.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.picSend).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picCancel).BeginInit();
            this.pnlGris.SuspendLayout();
            this.pnlInvert.SuspendLayout();
            this.pnlBlack.SuspendLayout();
            this.pnlMascara.SuspendLayout();
            this.pnlContour.SuspendLayout();
            this.pnlBlur.SuspendLayout();
            this.pnlPerimetro.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.picTijeras).BeginInit();
            this.SuspendLayout();
            // 
            // NumericUpDown1
            // 
            this.NumericUpDown1.Font = new global::System.Drawing.Font("Arial Narrow", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumericUpDown1.Location = new global::System.Drawing.Point(733, 292);
            this.NumericUpDown1.Maximum = new decimal(new int[] {
				8,
				0,
				0,
				0
			});
            this.NumericUpDown1.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
            this.NumericUpDown1.Name = "NumericUpDown1";
            this.NumericUpDown1.Size = new global::System.Drawing.Size(45, 22);
            this.NumericUpDown1.TabIndex = 42;
            this.NumericUpDown1.Value = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
            // 
            // cmbTipoMascara
            // 
            this.cmbTipoMascara.Font = new global::System.Drawing.Font("Arial", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoMascara.FormattingEnabled = true;
            this.cmbTipoMascara.Items.AddRange(new object[] {
				"Líneas verticales",
				"Repujado",
				"Laplaciana"
			});
            this.cmbTipoMascara.Location = new global::System.Drawing.Point(611, 428);
            this.cmbTipoMascara.Name = "cmbTipoMascara";
            this.cmbTipoMascara.Size = new global::System.Drawing.Size(167, 24);
            this.cmbTipoMascara.TabIndex = 40;
            this.cmbTipoMascara.Text = " Tipo máscara";
            // 
            // cmbPerimetro
            // 
            this.cmbPerimetro.Font = new global::System.Drawing.Font("Arial", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPerimetro.FormattingEnabled = true;
            this.cmbPerimetro.Items.AddRange(new object[] {
				"Cuadrado 3x3",
				"Cuadrado 5x5",
				"Diamante 5x5"
			});
            this.cmbPerimetro.Location = new global::System.Drawing.Point(611, 360);
            this.cmbPerimetro.Name = "cmbPerimetro";
            this.cmbPerimetro.Size = new global::System.Drawing.Size(167, 24);
            this.cmbPerimetro.TabIndex = 38;
            this.cmbPerimetro.Text = "Elem. estructural";
            // 
            // picImagen
            // 
            this.picImagen.BackColor = global::System.Drawing.SystemColors.Control;
            this.picImagen.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picImagen.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.picImagen.Location = new global::System.Drawing.Point(20, 5);
            this.picImagen.Name = "picImagen";
            this.picImagen.Size = new global::System.Drawing.Size(491, 468);
            this.picImagen.TabIndex = 23;
            this.picImagen.TabStop = false;
            this.picImagen.BackgroundImageChanged += new global::System.EventHandler(this.picImagen_BackgroundImageChanged);
            // 
            // picDeshacer
            // 
            this.picDeshacer.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Undo;
            this.picDeshacer.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picDeshacer.Location = new global::System.Drawing.Point(20, 476);
            this.picDeshacer.Name = "picDeshacer";
            this.picDeshacer.Size = new global::System.Drawing.Size(33, 32);
            this.picDeshacer.TabIndex = 43;
            this.picDeshacer.TabStop = false;
            this.picDeshacer.Click += new global::System.EventHandler(this.picDeshacer_Click);
            // 
            // picRehacer
            // 
            this.picRehacer.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Redo;
            this.picRehacer.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picRehacer.Location = new global::System.Drawing.Point(59, 476);
            this.picRehacer.Name = "picRehacer";
            this.picRehacer.Size = new global::System.Drawing.Size(33, 32);
            this.picRehacer.TabIndex = 44;
            this.picRehacer.TabStop = false;
            this.picRehacer.Click += new global::System.EventHandler(this.picRehacer_Click);
            // 
            // picHome
            // 
            this.picHome.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.home2;
            this.picHome.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picHome.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.picHome.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.picHome.Location = new global::System.Drawing.Point(439, 476);
            this.picHome.Name = "picHome";
            this.picHome.Size = new global::System.Drawing.Size(33, 32);
            this.picHome.TabIndex = 45;
            this.picHome.TabStop = false;
            this.picHome.Click += new global::System.EventHandler(this.picHome_Click);
            // 
            // picBlancoYNegro
            // 
            this.picBlancoYNegro.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.yin_and_yang;
            this.picBlancoYNegro.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picBlancoYNegro.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.picBlancoYNegro.Location = new global::System.Drawing.Point(3, 3);
            this.picBlancoYNegro.Name = "picBlancoYNegro";
            this.picBlancoYNegro.Size = new global::System.Drawing.Size(76, 58);
            this.picBlancoYNegro.TabIndex = 46;
            this.picBlancoYNegro.TabStop = false;
            this.picBlancoYNegro.Click += new global::System.EventHandler(this.picBlancoYNegro_Click);
            this.picBlancoYNegro.MouseLeave += new global::System.EventHandler(this.imagen_MouseLeave);
            this.picBlancoYNegro.MouseHover += new global::System.EventHandler(this.imagen_MouseHover);
            // 
            // picEscalaGrises
            // 
            this.picEscalaGrises.BackColor = global::System.Drawing.SystemColors.Control;
            this.picEscalaGrises.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.yin_and_yangGris;
            this.picEscalaGrises.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picEscalaGrises.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.picEscalaGrises.Location = new global::System.Drawing.Point(3, 3);
            this.picEscalaGrises.Name = "picEscalaGrises";
            this.picEscalaGrises.Size = new global::System.Drawing.Size(76, 58);
            this.picEscalaGrises.TabIndex = 47;
            this.picEscalaGrises.TabStop = false;
            this.picEscalaGrises.Click += new global::System.EventHandler(this.picEscalaGrises_Click);
            this.picEscalaGrises.MouseLeave += new global::System.EventHandler(this.imagen_MouseLeave);
            this.picEscalaGrises.MouseHover += new global::System.EventHandler(this.imagen_MouseHover);
            // 
            // picInvert
            // 
            this.picInvert.BackColor = global::System.Drawing.SystemColors.Control;
            this.picInvert.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.yin_and_yang_invertir;
            this.picInvert.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picInvert.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.picInvert.Location = new global::System.Drawing.Point(3, 3);
            this.picInvert.Name = "picInvert";
            this.picInvert.Size = new global::System.Drawing.Size(76, 58);
            this.picInvert.TabIndex = 48;
            this.picInvert.TabStop = false;
            this.picInvert.Click += new global::System.EventHandler(this.picInvert_Click);
            this.picInvert.MouseLeave += new global::System.EventHandler(this.imagen_MouseLeave);
            this.picInvert.MouseHover += new global::System.EventHandler(this.imagen_MouseHover);
            // 
            // lblBN
            // 
            this.lblBN.AutoSize = true;
            this.lblBN.Font = new global::System.Drawing.Font("Arial", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBN.Location = new global::System.Drawing.Point(608, 28);
            this.lblBN.Name = "lblBN";
            this.lblBN.Size = new global::System.Drawing.Size(121, 18);
            this.lblBN.TabIndex = 49;
            this.lblBN.Text = "Black and White";
            // 
            // lblGray
            // 
            this.lblGray.AutoSize = true;
            this.lblGray.Font = new global::System.Drawing.Font("Arial", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGray.Location = new global::System.Drawing.Point(608, 95);
            this.lblGray.Name = "lblGray";
            this.lblGray.Size = new global::System.Drawing.Size(85, 18);
            this.lblGray.TabIndex = 50;
            this.lblGray.Text = "Gray Scale";
            // 
            // lblInvert
            // 
            this.lblInvert.AutoSize = true;
            this.lblInvert.Font = new global::System.Drawing.Font("Arial", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvert.Location = new global::System.Drawing.Point(608, 162);
            this.lblInvert.Name = "lblInvert";
            this.lblInvert.Size = new global::System.Drawing.Size(44, 18);
            this.lblInvert.TabIndex = 51;
            this.lblInvert.Text = "Invert";
            // 
            // picDistorsion
            // 
            this.picDistorsion.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.yin_and_yang_distorsion;
            this.picDistorsion.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picDistorsion.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.picDistorsion.Location = new global::System.Drawing.Point(3, 3);
            this.picDistorsion.Name = "picDistorsion";
            this.picDistorsion.Size = new global::System.Drawing.Size(76, 58);
            this.picDistorsion.TabIndex = 52;
            this.picDistorsion.TabStop = false;
            this.picDistorsion.Click += new global::System.EventHandler(this.picDistorsion_Click);
            this.picDistorsion.MouseLeave += new global::System.EventHandler(this.imagen_MouseLeave);
            this.picDistorsion.MouseHover += new global::System.EventHandler(this.imagen_MouseHover);
            // 
            // picPerimetro
            // 
            this.picPerimetro.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.yin_and_yang_perimetro;
            this.picPerimetro.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picPerimetro.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.picPerimetro.Location = new global::System.Drawing.Point(3, 3);
            this.picPerimetro.Name = "picPerimetro";
            this.picPerimetro.Size = new global::System.Drawing.Size(76, 58);
            this.picPerimetro.TabIndex = 53;
            this.picPerimetro.TabStop = false;
            this.picPerimetro.Click += new global::System.EventHandler(this.picPerimetro_Click);
            this.picPerimetro.MouseLeave += new global::System.EventHandler(this.imagen_MouseLeave);
            this.picPerimetro.MouseHover += new global::System.EventHandler(this.imagen_MouseHover);
            // 
            // picMascara
            // 
            this.picMascara.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.yin_and_yang_mascara;
            this.picMascara.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picMascara.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.picMascara.Location = new global::System.Drawing.Point(3, 3);
            this.picMascara.Name = "picMascara";
            this.picMascara.Size = new global::System.Drawing.Size(76, 58);
            this.picMascara.TabIndex = 54;
            this.picMascara.TabStop = false;
            this.picMascara.Click += new global::System.EventHandler(this.picMascara_Click);
            this.picMascara.MouseLeave += new global::System.EventHandler(this.imagen_MouseLeave);
            this.picMascara.MouseHover += new global::System.EventHandler(this.imagen_MouseHover);
            // 
            // lblContour
            // 
            this.lblContour.AutoSize = true;
            this.lblContour.Font = new global::System.Drawing.Font("Arial", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContour.Location = new global::System.Drawing.Point(608, 229);
            this.lblContour.Name = "lblContour";
            this.lblContour.Size = new global::System.Drawing.Size(63, 18);
            this.lblContour.TabIndex = 56;
            this.lblContour.Text = "Contour";
            // 
            // picContornos
            // 
            this.picContornos.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.yin_and_yang_contour;
            this.picContornos.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picContornos.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.picContornos.Location = new global::System.Drawing.Point(3, 3);
            this.picContornos.Name = "picContornos";
            this.picContornos.Size = new global::System.Drawing.Size(76, 58);
            this.picContornos.TabIndex = 55;
            this.picContornos.TabStop = false;
            this.picContornos.Click += new global::System.EventHandler(this.picContornos_Click);
            this.picContornos.MouseLeave += new global::System.EventHandler(this.imagen_MouseLeave);
            this.picContornos.MouseHover += new global::System.EventHandler(this.imagen_MouseHover);
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.lblTransformActual);
            this.pnlDown.Controls.Add(this.picSend);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new global::System.Drawing.Point(0, 511);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new global::System.Drawing.Size(784, 50);
            this.pnlDown.TabIndex = 57;
            // 
            // lblTransformActual
            // 
            this.lblTransformActual.AutoSize = true;
            this.lblTransformActual.Font = new global::System.Drawing.Font("Arial", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransformActual.ForeColor = global::System.Drawing.Color.Gray;
            this.lblTransformActual.Location = new global::System.Drawing.Point(22, 18);
            this.lblTransformActual.Name = "lblTransformActual";
            this.lblTransformActual.Size = new global::System.Drawing.Size(195, 18);
            this.lblTransformActual.TabIndex = 73;
            this.lblTransformActual.Text = "Transform : FloydSteingber";
            this.lblTransformActual.Visible = false;
            // 
            // picSend
            // 
            this.picSend.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picSend.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picSend.Location = new global::System.Drawing.Point(736, 2);
            this.picSend.Name = "picSend";
            this.picSend.Size = new global::System.Drawing.Size(45, 45);
            this.picSend.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSend.TabIndex = 38;
            this.picSend.TabStop = false;
            this.picSend.Click += new global::System.EventHandler(this.picSend_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new global::System.Drawing.Point(685, 2);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new global::System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new global::System.EventHandler(this.picCancel_Click);
            // 
            // lblBlur
            // 
            this.lblBlur.AutoSize = true;
            this.lblBlur.Font = new global::System.Drawing.Font("Arial", 12f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBlur.Location = new global::System.Drawing.Point(608, 296);
            this.lblBlur.Name = "lblBlur";
            this.lblBlur.Size = new global::System.Drawing.Size(35, 18);
            this.lblBlur.TabIndex = 58;
            this.lblBlur.Text = "Blur";
            // 
            // prgbarBlancoYNegro
            // 
            this.prgbarBlancoYNegro.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarBlancoYNegro.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarBlancoYNegro.Location = new global::System.Drawing.Point(611, 57);
            this.prgbarBlancoYNegro.Name = "prgbarBlancoYNegro";
            this.prgbarBlancoYNegro.Size = new global::System.Drawing.Size(167, 13);
            this.prgbarBlancoYNegro.TabIndex = 59;
            this.prgbarBlancoYNegro.Value = 50;
            this.prgbarBlancoYNegro.Visible = false;
            // 
            // prgbarGrayEscale
            // 
            this.prgbarGrayEscale.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarGrayEscale.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarGrayEscale.Location = new global::System.Drawing.Point(611, 124);
            this.prgbarGrayEscale.Name = "prgbarGrayEscale";
            this.prgbarGrayEscale.Size = new global::System.Drawing.Size(167, 13);
            this.prgbarGrayEscale.TabIndex = 60;
            this.prgbarGrayEscale.Value = 50;
            this.prgbarGrayEscale.Visible = false;
            // 
            // prgbarInvert
            // 
            this.prgbarInvert.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarInvert.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarInvert.Location = new global::System.Drawing.Point(611, 191);
            this.prgbarInvert.Name = "prgbarInvert";
            this.prgbarInvert.Size = new global::System.Drawing.Size(167, 13);
            this.prgbarInvert.TabIndex = 61;
            this.prgbarInvert.Value = 50;
            this.prgbarInvert.Visible = false;
            // 
            // prgbarContour
            // 
            this.prgbarContour.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarContour.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarContour.Location = new global::System.Drawing.Point(611, 258);
            this.prgbarContour.Name = "prgbarContour";
            this.prgbarContour.Size = new global::System.Drawing.Size(167, 13);
            this.prgbarContour.TabIndex = 62;
            this.prgbarContour.Value = 50;
            this.prgbarContour.Visible = false;
            // 
            // prgbarBlur
            // 
            this.prgbarBlur.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarBlur.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarBlur.Location = new global::System.Drawing.Point(611, 325);
            this.prgbarBlur.Name = "prgbarBlur";
            this.prgbarBlur.Size = new global::System.Drawing.Size(167, 13);
            this.prgbarBlur.TabIndex = 63;
            this.prgbarBlur.Value = 50;
            this.prgbarBlur.Visible = false;
            // 
            // prgbarEstructura
            // 
            this.prgbarEstructura.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarEstructura.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarEstructura.Location = new global::System.Drawing.Point(611, 392);
            this.prgbarEstructura.Name = "prgbarEstructura";
            this.prgbarEstructura.Size = new global::System.Drawing.Size(167, 13);
            this.prgbarEstructura.TabIndex = 64;
            this.prgbarEstructura.Value = 50;
            this.prgbarEstructura.Visible = false;
            // 
            // prgbarTipoMascara
            // 
            this.prgbarTipoMascara.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarTipoMascara.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.prgbarTipoMascara.Location = new global::System.Drawing.Point(611, 460);
            this.prgbarTipoMascara.Name = "prgbarTipoMascara";
            this.prgbarTipoMascara.Size = new global::System.Drawing.Size(167, 13);
            this.prgbarTipoMascara.TabIndex = 65;
            this.prgbarTipoMascara.Value = 50;
            this.prgbarTipoMascara.Visible = false;
            // 
            // pnlGris
            // 
            this.pnlGris.BackColor = global::System.Drawing.Color.White;
            this.pnlGris.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGris.Controls.Add(this.picEscalaGrises);
            this.pnlGris.Location = new global::System.Drawing.Point(517, 72);
            this.pnlGris.Name = "pnlGris";
            this.pnlGris.Size = new global::System.Drawing.Size(85, 65);
            this.pnlGris.TabIndex = 66;
            // 
            // pnlInvert
            // 
            this.pnlInvert.BackColor = global::System.Drawing.Color.White;
            this.pnlInvert.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInvert.Controls.Add(this.picInvert);
            this.pnlInvert.Location = new global::System.Drawing.Point(517, 139);
            this.pnlInvert.Name = "pnlInvert";
            this.pnlInvert.Size = new global::System.Drawing.Size(85, 65);
            this.pnlInvert.TabIndex = 67;
            // 
            // pnlBlack
            // 
            this.pnlBlack.BackColor = global::System.Drawing.Color.White;
            this.pnlBlack.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBlack.Controls.Add(this.picBlancoYNegro);
            this.pnlBlack.Location = new global::System.Drawing.Point(517, 5);
            this.pnlBlack.Name = "pnlBlack";
            this.pnlBlack.Size = new global::System.Drawing.Size(85, 65);
            this.pnlBlack.TabIndex = 68;
            // 
            // pnlMascara
            // 
            this.pnlMascara.BackColor = global::System.Drawing.Color.White;
            this.pnlMascara.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMascara.Controls.Add(this.picMascara);
            this.pnlMascara.Location = new global::System.Drawing.Point(517, 408);
            this.pnlMascara.Name = "pnlMascara";
            this.pnlMascara.Size = new global::System.Drawing.Size(85, 65);
            this.pnlMascara.TabIndex = 69;
            // 
            // pnlContour
            // 
            this.pnlContour.BackColor = global::System.Drawing.Color.White;
            this.pnlContour.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContour.Controls.Add(this.picContornos);
            this.pnlContour.Location = new global::System.Drawing.Point(517, 206);
            this.pnlContour.Name = "pnlContour";
            this.pnlContour.Size = new global::System.Drawing.Size(85, 65);
            this.pnlContour.TabIndex = 70;
            // 
            // pnlBlur
            // 
            this.pnlBlur.BackColor = global::System.Drawing.Color.White;
            this.pnlBlur.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBlur.Controls.Add(this.picDistorsion);
            this.pnlBlur.Location = new global::System.Drawing.Point(517, 273);
            this.pnlBlur.Name = "pnlBlur";
            this.pnlBlur.Size = new global::System.Drawing.Size(85, 65);
            this.pnlBlur.TabIndex = 71;
            // 
            // pnlPerimetro
            // 
            this.pnlPerimetro.BackColor = global::System.Drawing.Color.White;
            this.pnlPerimetro.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPerimetro.Controls.Add(this.picPerimetro);
            this.pnlPerimetro.Location = new global::System.Drawing.Point(517, 340);
            this.pnlPerimetro.Name = "pnlPerimetro";
            this.pnlPerimetro.Size = new global::System.Drawing.Size(85, 65);
            this.pnlPerimetro.TabIndex = 72;
            // 
            // picTijeras
            // 
            this.picTijeras.BackgroundImage = (global::System.Drawing.Image)global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.tijeras;
            this.picTijeras.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.picTijeras.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.picTijeras.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.picTijeras.Location = new global::System.Drawing.Point(478, 476);
            this.picTijeras.Name = "picTijeras";
            this.picTijeras.Size = new global::System.Drawing.Size(33, 32);
            this.picTijeras.TabIndex = 73;
            this.picTijeras.TabStop = false;
            this.picTijeras.Click += new global::System.EventHandler(this.picTijeras_Click);
            this.picTijeras.MouseClick += new global::System.Windows.Forms.MouseEventHandler(this.picTijeras_MouseClick);
            // 
            // frmTratamientoImagenAvanzada
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(784, 561);
            this.Controls.Add(this.picTijeras);
            this.Controls.Add(this.pnlPerimetro);
            this.Controls.Add(this.pnlBlur);
            this.Controls.Add(this.pnlContour);
            this.Controls.Add(this.pnlMascara);
            this.Controls.Add(this.pnlBlack);
            this.Controls.Add(this.pnlInvert);
            this.Controls.Add(this.pnlGris);
            this.Controls.Add(this.prgbarTipoMascara);
            this.Controls.Add(this.prgbarEstructura);
            this.Controls.Add(this.prgbarBlur);
            this.Controls.Add(this.prgbarContour);
            this.Controls.Add(this.prgbarInvert);
            this.Controls.Add(this.prgbarGrayEscale);
            this.Controls.Add(this.prgbarBlancoYNegro);
            this.Controls.Add(this.lblBlur);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.picHome);
            this.Controls.Add(this.picDeshacer);
            this.Controls.Add(this.lblContour);
            this.Controls.Add(this.picRehacer);
            this.Controls.Add(this.lblInvert);
            this.Controls.Add(this.lblGray);
            this.Controls.Add(this.lblBN);
            this.Controls.Add(this.NumericUpDown1);
            this.Controls.Add(this.cmbTipoMascara);
            this.Controls.Add(this.cmbPerimetro);
            this.Controls.Add(this.picImagen);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmTratamientoImagenAvanzada";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new global::System.EventHandler(this.frmTratamientoImagenAvanzada_Load);
            ((global::System.ComponentModel.ISupportInitialize)this.NumericUpDown1).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picImagen).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picDeshacer).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picRehacer).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picHome).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picBlancoYNegro).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picEscalaGrises).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picInvert).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picDistorsion).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picPerimetro).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picMascara).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picContornos).EndInit();
            this.pnlDown.ResumeLayout(false);
            this.pnlDown.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.picSend).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.picCancel).EndInit();
            this.pnlGris.ResumeLayout(false);
            this.pnlInvert.ResumeLayout(false);
            this.pnlBlack.ResumeLayout(false);
            this.pnlMascara.ResumeLayout(false);
            this.pnlContour.ResumeLayout(false);
            this.pnlBlur.ResumeLayout(false);
            this.pnlPerimetro.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.picTijeras).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal global::System.Windows.Forms.NumericUpDown NumericUpDown1;
        internal global::System.Windows.Forms.ComboBox cmbTipoMascara;
        internal global::System.Windows.Forms.ComboBox cmbPerimetro;
        internal global::System.Windows.Forms.PictureBox picImagen;
        private global::System.Windows.Forms.PictureBox picDeshacer;
        private global::System.Windows.Forms.PictureBox picRehacer;
        private global::System.Windows.Forms.PictureBox picHome;
        private global::System.Windows.Forms.PictureBox picBlancoYNegro;
        private global::System.Windows.Forms.PictureBox picEscalaGrises;
        private global::System.Windows.Forms.PictureBox picInvert;
        private global::System.Windows.Forms.Label lblBN;
        private global::System.Windows.Forms.Label lblGray;
        private global::System.Windows.Forms.Label lblInvert;
        private global::System.Windows.Forms.PictureBox picDistorsion;
        private global::System.Windows.Forms.PictureBox picPerimetro;
        private global::System.Windows.Forms.PictureBox picMascara;
        private global::System.Windows.Forms.Label lblContour;
        private global::System.Windows.Forms.PictureBox picContornos;
        private global::System.Windows.Forms.Panel pnlDown;
        internal global::System.Windows.Forms.PictureBox picSend;
        internal global::System.Windows.Forms.PictureBox picCancel;
        private global::System.Windows.Forms.Label lblBlur;
        private BRIRITOR.Editor.Control.NewProgressBar prgbarBlancoYNegro;
        private BRIRITOR.Editor.Control.NewProgressBar prgbarGrayEscale;
        private BRIRITOR.Editor.Control.NewProgressBar prgbarInvert;
        private BRIRITOR.Editor.Control.NewProgressBar prgbarContour;
        private BRIRITOR.Editor.Control.NewProgressBar prgbarBlur;
        private BRIRITOR.Editor.Control.NewProgressBar prgbarEstructura;
        private BRIRITOR.Editor.Control.NewProgressBar prgbarTipoMascara;
        private global::System.Windows.Forms.Panel pnlGris;
        private global::System.Windows.Forms.Panel pnlInvert;
        private global::System.Windows.Forms.Panel pnlBlack;
        private global::System.Windows.Forms.Panel pnlMascara;
        private global::System.Windows.Forms.Panel pnlContour;
        private global::System.Windows.Forms.Panel pnlBlur;
        private global::System.Windows.Forms.Panel pnlPerimetro;
        private global::System.Windows.Forms.Label lblTransformActual;
        private global::System.Windows.Forms.PictureBox picTijeras;
    }
}
