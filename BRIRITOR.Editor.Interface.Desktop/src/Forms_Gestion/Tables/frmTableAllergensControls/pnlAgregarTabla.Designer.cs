namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tables.frmTableAllergensControls {
    partial class pnlAgregarTabla {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.pnlPictures = new System.Windows.Forms.Panel();
            this.pic00 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic89 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic88 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic87 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic86 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic85 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic84 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic83 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic82 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic81 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic80 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic79 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic78 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic77 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic76 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic75 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic74 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic73 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic72 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic71 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic70 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic69 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic68 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic67 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic66 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic65 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic64 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic63 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic62 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic61 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic60 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic59 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic58 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic57 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic56 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic55 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic54 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic53 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic52 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic51 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic50 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic49 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic48 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic47 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic46 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic45 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic44 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic43 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic42 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic41 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic40 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic39 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic38 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic37 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic36 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic35 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic34 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic33 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic32 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic31 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic30 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic29 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic28 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic27 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic26 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic25 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic24 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic23 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic22 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic21 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic20 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic19 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic18 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic17 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic16 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic15 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic14 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic13 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic12 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic11 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic10 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic09 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic08 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic07 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic06 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic05 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic04 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic03 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic02 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pic01 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlPictures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic87)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic01)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPictures
            // 
            this.pnlPictures.Controls.Add(this.pic00);
            this.pnlPictures.Controls.Add(this.pic89);
            this.pnlPictures.Controls.Add(this.pic88);
            this.pnlPictures.Controls.Add(this.pic87);
            this.pnlPictures.Controls.Add(this.pic86);
            this.pnlPictures.Controls.Add(this.pic85);
            this.pnlPictures.Controls.Add(this.pic84);
            this.pnlPictures.Controls.Add(this.pic83);
            this.pnlPictures.Controls.Add(this.pic82);
            this.pnlPictures.Controls.Add(this.pic81);
            this.pnlPictures.Controls.Add(this.pic80);
            this.pnlPictures.Controls.Add(this.pic79);
            this.pnlPictures.Controls.Add(this.pic78);
            this.pnlPictures.Controls.Add(this.pic77);
            this.pnlPictures.Controls.Add(this.pic76);
            this.pnlPictures.Controls.Add(this.pic75);
            this.pnlPictures.Controls.Add(this.pic74);
            this.pnlPictures.Controls.Add(this.pic73);
            this.pnlPictures.Controls.Add(this.pic72);
            this.pnlPictures.Controls.Add(this.pic71);
            this.pnlPictures.Controls.Add(this.pic70);
            this.pnlPictures.Controls.Add(this.pic69);
            this.pnlPictures.Controls.Add(this.pic68);
            this.pnlPictures.Controls.Add(this.pic67);
            this.pnlPictures.Controls.Add(this.pic66);
            this.pnlPictures.Controls.Add(this.pic65);
            this.pnlPictures.Controls.Add(this.pic64);
            this.pnlPictures.Controls.Add(this.pic63);
            this.pnlPictures.Controls.Add(this.pic62);
            this.pnlPictures.Controls.Add(this.pic61);
            this.pnlPictures.Controls.Add(this.pic60);
            this.pnlPictures.Controls.Add(this.pic59);
            this.pnlPictures.Controls.Add(this.pic58);
            this.pnlPictures.Controls.Add(this.pic57);
            this.pnlPictures.Controls.Add(this.pic56);
            this.pnlPictures.Controls.Add(this.pic55);
            this.pnlPictures.Controls.Add(this.pic54);
            this.pnlPictures.Controls.Add(this.pic53);
            this.pnlPictures.Controls.Add(this.pic52);
            this.pnlPictures.Controls.Add(this.pic51);
            this.pnlPictures.Controls.Add(this.pic50);
            this.pnlPictures.Controls.Add(this.pic49);
            this.pnlPictures.Controls.Add(this.pic48);
            this.pnlPictures.Controls.Add(this.pic47);
            this.pnlPictures.Controls.Add(this.pic46);
            this.pnlPictures.Controls.Add(this.pic45);
            this.pnlPictures.Controls.Add(this.pic44);
            this.pnlPictures.Controls.Add(this.pic43);
            this.pnlPictures.Controls.Add(this.pic42);
            this.pnlPictures.Controls.Add(this.pic41);
            this.pnlPictures.Controls.Add(this.pic40);
            this.pnlPictures.Controls.Add(this.pic39);
            this.pnlPictures.Controls.Add(this.pic38);
            this.pnlPictures.Controls.Add(this.pic37);
            this.pnlPictures.Controls.Add(this.pic36);
            this.pnlPictures.Controls.Add(this.pic35);
            this.pnlPictures.Controls.Add(this.pic34);
            this.pnlPictures.Controls.Add(this.pic33);
            this.pnlPictures.Controls.Add(this.pic32);
            this.pnlPictures.Controls.Add(this.pic31);
            this.pnlPictures.Controls.Add(this.pic30);
            this.pnlPictures.Controls.Add(this.pic29);
            this.pnlPictures.Controls.Add(this.pic28);
            this.pnlPictures.Controls.Add(this.pic27);
            this.pnlPictures.Controls.Add(this.pic26);
            this.pnlPictures.Controls.Add(this.pic25);
            this.pnlPictures.Controls.Add(this.pic24);
            this.pnlPictures.Controls.Add(this.pic23);
            this.pnlPictures.Controls.Add(this.pic22);
            this.pnlPictures.Controls.Add(this.pic21);
            this.pnlPictures.Controls.Add(this.pic20);
            this.pnlPictures.Controls.Add(this.pic19);
            this.pnlPictures.Controls.Add(this.pic18);
            this.pnlPictures.Controls.Add(this.pic17);
            this.pnlPictures.Controls.Add(this.pic16);
            this.pnlPictures.Controls.Add(this.pic15);
            this.pnlPictures.Controls.Add(this.pic14);
            this.pnlPictures.Controls.Add(this.pic13);
            this.pnlPictures.Controls.Add(this.pic12);
            this.pnlPictures.Controls.Add(this.pic11);
            this.pnlPictures.Controls.Add(this.pic10);
            this.pnlPictures.Controls.Add(this.pic09);
            this.pnlPictures.Controls.Add(this.pic08);
            this.pnlPictures.Controls.Add(this.pic07);
            this.pnlPictures.Controls.Add(this.pic06);
            this.pnlPictures.Controls.Add(this.pic05);
            this.pnlPictures.Controls.Add(this.pic04);
            this.pnlPictures.Controls.Add(this.pic03);
            this.pnlPictures.Controls.Add(this.pic02);
            this.pnlPictures.Controls.Add(this.pic01);
            this.pnlPictures.Location = new System.Drawing.Point(4, 3);
            this.pnlPictures.Name = "pnlPictures";
            this.pnlPictures.Size = new System.Drawing.Size(246, 239);
            this.pnlPictures.TabIndex = 0;
            // 
            // pic00
            // 
            this.pic00.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic00.Location = new System.Drawing.Point(3, 3);
            this.pic00.Name = "pic00";
            this.pic00.Size = new System.Drawing.Size(18, 20);
            this.pic00.TabIndex = 89;
            this.pic00.TabStop = false;
            this.pic00.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic00.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic89
            // 
            this.pic89.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic89.Location = new System.Drawing.Point(220, 211);
            this.pic89.Name = "pic89";
            this.pic89.Size = new System.Drawing.Size(18, 20);
            this.pic89.TabIndex = 88;
            this.pic89.TabStop = false;
            this.pic89.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic89.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic88
            // 
            this.pic88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic88.Location = new System.Drawing.Point(196, 211);
            this.pic88.Name = "pic88";
            this.pic88.Size = new System.Drawing.Size(18, 20);
            this.pic88.TabIndex = 87;
            this.pic88.TabStop = false;
            this.pic88.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic88.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic87
            // 
            this.pic87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic87.Location = new System.Drawing.Point(172, 211);
            this.pic87.Name = "pic87";
            this.pic87.Size = new System.Drawing.Size(18, 20);
            this.pic87.TabIndex = 86;
            this.pic87.TabStop = false;
            this.pic87.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic87.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic86
            // 
            this.pic86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic86.Location = new System.Drawing.Point(148, 211);
            this.pic86.Name = "pic86";
            this.pic86.Size = new System.Drawing.Size(18, 20);
            this.pic86.TabIndex = 85;
            this.pic86.TabStop = false;
            this.pic86.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic86.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic85
            // 
            this.pic85.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic85.Location = new System.Drawing.Point(124, 211);
            this.pic85.Name = "pic85";
            this.pic85.Size = new System.Drawing.Size(18, 20);
            this.pic85.TabIndex = 84;
            this.pic85.TabStop = false;
            this.pic85.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic85.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic84
            // 
            this.pic84.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic84.Location = new System.Drawing.Point(99, 211);
            this.pic84.Name = "pic84";
            this.pic84.Size = new System.Drawing.Size(18, 20);
            this.pic84.TabIndex = 83;
            this.pic84.TabStop = false;
            this.pic84.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic84.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic83
            // 
            this.pic83.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic83.Location = new System.Drawing.Point(75, 211);
            this.pic83.Name = "pic83";
            this.pic83.Size = new System.Drawing.Size(18, 20);
            this.pic83.TabIndex = 82;
            this.pic83.TabStop = false;
            this.pic83.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic83.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic82
            // 
            this.pic82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic82.Location = new System.Drawing.Point(51, 211);
            this.pic82.Name = "pic82";
            this.pic82.Size = new System.Drawing.Size(18, 20);
            this.pic82.TabIndex = 81;
            this.pic82.TabStop = false;
            this.pic82.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic82.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic81
            // 
            this.pic81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic81.Location = new System.Drawing.Point(27, 211);
            this.pic81.Name = "pic81";
            this.pic81.Size = new System.Drawing.Size(18, 20);
            this.pic81.TabIndex = 80;
            this.pic81.TabStop = false;
            this.pic81.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic81.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic80
            // 
            this.pic80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic80.Location = new System.Drawing.Point(3, 211);
            this.pic80.Name = "pic80";
            this.pic80.Size = new System.Drawing.Size(18, 20);
            this.pic80.TabIndex = 79;
            this.pic80.TabStop = false;
            this.pic80.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic80.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic79
            // 
            this.pic79.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic79.Location = new System.Drawing.Point(220, 185);
            this.pic79.Name = "pic79";
            this.pic79.Size = new System.Drawing.Size(18, 20);
            this.pic79.TabIndex = 78;
            this.pic79.TabStop = false;
            this.pic79.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic79.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic78
            // 
            this.pic78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic78.Location = new System.Drawing.Point(196, 185);
            this.pic78.Name = "pic78";
            this.pic78.Size = new System.Drawing.Size(18, 20);
            this.pic78.TabIndex = 77;
            this.pic78.TabStop = false;
            this.pic78.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic78.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic77
            // 
            this.pic77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic77.Location = new System.Drawing.Point(172, 185);
            this.pic77.Name = "pic77";
            this.pic77.Size = new System.Drawing.Size(18, 20);
            this.pic77.TabIndex = 76;
            this.pic77.TabStop = false;
            this.pic77.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic77.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic76
            // 
            this.pic76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic76.Location = new System.Drawing.Point(148, 185);
            this.pic76.Name = "pic76";
            this.pic76.Size = new System.Drawing.Size(18, 20);
            this.pic76.TabIndex = 75;
            this.pic76.TabStop = false;
            this.pic76.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic76.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic75
            // 
            this.pic75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic75.Location = new System.Drawing.Point(124, 185);
            this.pic75.Name = "pic75";
            this.pic75.Size = new System.Drawing.Size(18, 20);
            this.pic75.TabIndex = 74;
            this.pic75.TabStop = false;
            this.pic75.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic75.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic74
            // 
            this.pic74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic74.Location = new System.Drawing.Point(99, 185);
            this.pic74.Name = "pic74";
            this.pic74.Size = new System.Drawing.Size(18, 20);
            this.pic74.TabIndex = 73;
            this.pic74.TabStop = false;
            this.pic74.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic74.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic73
            // 
            this.pic73.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic73.Location = new System.Drawing.Point(75, 185);
            this.pic73.Name = "pic73";
            this.pic73.Size = new System.Drawing.Size(18, 20);
            this.pic73.TabIndex = 72;
            this.pic73.TabStop = false;
            this.pic73.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic73.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic72
            // 
            this.pic72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic72.Location = new System.Drawing.Point(51, 185);
            this.pic72.Name = "pic72";
            this.pic72.Size = new System.Drawing.Size(18, 20);
            this.pic72.TabIndex = 71;
            this.pic72.TabStop = false;
            this.pic72.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic72.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic71
            // 
            this.pic71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic71.Location = new System.Drawing.Point(27, 185);
            this.pic71.Name = "pic71";
            this.pic71.Size = new System.Drawing.Size(18, 20);
            this.pic71.TabIndex = 70;
            this.pic71.TabStop = false;
            this.pic71.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic71.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic70
            // 
            this.pic70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic70.Location = new System.Drawing.Point(3, 185);
            this.pic70.Name = "pic70";
            this.pic70.Size = new System.Drawing.Size(18, 20);
            this.pic70.TabIndex = 69;
            this.pic70.TabStop = false;
            this.pic70.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic70.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic69
            // 
            this.pic69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic69.Location = new System.Drawing.Point(220, 159);
            this.pic69.Name = "pic69";
            this.pic69.Size = new System.Drawing.Size(18, 20);
            this.pic69.TabIndex = 68;
            this.pic69.TabStop = false;
            this.pic69.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic69.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic68
            // 
            this.pic68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic68.Location = new System.Drawing.Point(196, 159);
            this.pic68.Name = "pic68";
            this.pic68.Size = new System.Drawing.Size(18, 20);
            this.pic68.TabIndex = 67;
            this.pic68.TabStop = false;
            this.pic68.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic68.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic67
            // 
            this.pic67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic67.Location = new System.Drawing.Point(172, 159);
            this.pic67.Name = "pic67";
            this.pic67.Size = new System.Drawing.Size(18, 20);
            this.pic67.TabIndex = 66;
            this.pic67.TabStop = false;
            this.pic67.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic67.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic66
            // 
            this.pic66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic66.Location = new System.Drawing.Point(148, 159);
            this.pic66.Name = "pic66";
            this.pic66.Size = new System.Drawing.Size(18, 20);
            this.pic66.TabIndex = 65;
            this.pic66.TabStop = false;
            this.pic66.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic66.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic65
            // 
            this.pic65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic65.Location = new System.Drawing.Point(124, 159);
            this.pic65.Name = "pic65";
            this.pic65.Size = new System.Drawing.Size(18, 20);
            this.pic65.TabIndex = 64;
            this.pic65.TabStop = false;
            this.pic65.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic65.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic64
            // 
            this.pic64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic64.Location = new System.Drawing.Point(99, 159);
            this.pic64.Name = "pic64";
            this.pic64.Size = new System.Drawing.Size(18, 20);
            this.pic64.TabIndex = 63;
            this.pic64.TabStop = false;
            this.pic64.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic64.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic63
            // 
            this.pic63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic63.Location = new System.Drawing.Point(75, 159);
            this.pic63.Name = "pic63";
            this.pic63.Size = new System.Drawing.Size(18, 20);
            this.pic63.TabIndex = 62;
            this.pic63.TabStop = false;
            this.pic63.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic63.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic62
            // 
            this.pic62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic62.Location = new System.Drawing.Point(51, 159);
            this.pic62.Name = "pic62";
            this.pic62.Size = new System.Drawing.Size(18, 20);
            this.pic62.TabIndex = 61;
            this.pic62.TabStop = false;
            this.pic62.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic62.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic61
            // 
            this.pic61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic61.Location = new System.Drawing.Point(27, 159);
            this.pic61.Name = "pic61";
            this.pic61.Size = new System.Drawing.Size(18, 20);
            this.pic61.TabIndex = 60;
            this.pic61.TabStop = false;
            this.pic61.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic61.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic60
            // 
            this.pic60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic60.Location = new System.Drawing.Point(3, 159);
            this.pic60.Name = "pic60";
            this.pic60.Size = new System.Drawing.Size(18, 20);
            this.pic60.TabIndex = 59;
            this.pic60.TabStop = false;
            this.pic60.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic60.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic59
            // 
            this.pic59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic59.Location = new System.Drawing.Point(220, 133);
            this.pic59.Name = "pic59";
            this.pic59.Size = new System.Drawing.Size(18, 20);
            this.pic59.TabIndex = 58;
            this.pic59.TabStop = false;
            this.pic59.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic59.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic58
            // 
            this.pic58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic58.Location = new System.Drawing.Point(196, 133);
            this.pic58.Name = "pic58";
            this.pic58.Size = new System.Drawing.Size(18, 20);
            this.pic58.TabIndex = 57;
            this.pic58.TabStop = false;
            this.pic58.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic58.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic57
            // 
            this.pic57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic57.Location = new System.Drawing.Point(172, 133);
            this.pic57.Name = "pic57";
            this.pic57.Size = new System.Drawing.Size(18, 20);
            this.pic57.TabIndex = 56;
            this.pic57.TabStop = false;
            this.pic57.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic57.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic56
            // 
            this.pic56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic56.Location = new System.Drawing.Point(148, 133);
            this.pic56.Name = "pic56";
            this.pic56.Size = new System.Drawing.Size(18, 20);
            this.pic56.TabIndex = 55;
            this.pic56.TabStop = false;
            this.pic56.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic56.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic55
            // 
            this.pic55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic55.Location = new System.Drawing.Point(124, 133);
            this.pic55.Name = "pic55";
            this.pic55.Size = new System.Drawing.Size(18, 20);
            this.pic55.TabIndex = 54;
            this.pic55.TabStop = false;
            this.pic55.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic55.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic54
            // 
            this.pic54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic54.Location = new System.Drawing.Point(99, 133);
            this.pic54.Name = "pic54";
            this.pic54.Size = new System.Drawing.Size(18, 20);
            this.pic54.TabIndex = 53;
            this.pic54.TabStop = false;
            this.pic54.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic54.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic53
            // 
            this.pic53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic53.Location = new System.Drawing.Point(75, 133);
            this.pic53.Name = "pic53";
            this.pic53.Size = new System.Drawing.Size(18, 20);
            this.pic53.TabIndex = 52;
            this.pic53.TabStop = false;
            this.pic53.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic53.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic52
            // 
            this.pic52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic52.Location = new System.Drawing.Point(51, 133);
            this.pic52.Name = "pic52";
            this.pic52.Size = new System.Drawing.Size(18, 20);
            this.pic52.TabIndex = 51;
            this.pic52.TabStop = false;
            this.pic52.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic52.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic51
            // 
            this.pic51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic51.Location = new System.Drawing.Point(27, 133);
            this.pic51.Name = "pic51";
            this.pic51.Size = new System.Drawing.Size(18, 20);
            this.pic51.TabIndex = 50;
            this.pic51.TabStop = false;
            this.pic51.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic51.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic50
            // 
            this.pic50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic50.Location = new System.Drawing.Point(3, 133);
            this.pic50.Name = "pic50";
            this.pic50.Size = new System.Drawing.Size(18, 20);
            this.pic50.TabIndex = 49;
            this.pic50.TabStop = false;
            this.pic50.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic50.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic49
            // 
            this.pic49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic49.Location = new System.Drawing.Point(220, 107);
            this.pic49.Name = "pic49";
            this.pic49.Size = new System.Drawing.Size(18, 20);
            this.pic49.TabIndex = 48;
            this.pic49.TabStop = false;
            this.pic49.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic49.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic48
            // 
            this.pic48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic48.Location = new System.Drawing.Point(196, 107);
            this.pic48.Name = "pic48";
            this.pic48.Size = new System.Drawing.Size(18, 20);
            this.pic48.TabIndex = 47;
            this.pic48.TabStop = false;
            this.pic48.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic48.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic47
            // 
            this.pic47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic47.Location = new System.Drawing.Point(172, 107);
            this.pic47.Name = "pic47";
            this.pic47.Size = new System.Drawing.Size(18, 20);
            this.pic47.TabIndex = 46;
            this.pic47.TabStop = false;
            this.pic47.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic47.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic46
            // 
            this.pic46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic46.Location = new System.Drawing.Point(148, 107);
            this.pic46.Name = "pic46";
            this.pic46.Size = new System.Drawing.Size(18, 20);
            this.pic46.TabIndex = 45;
            this.pic46.TabStop = false;
            this.pic46.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic46.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic45
            // 
            this.pic45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic45.Location = new System.Drawing.Point(124, 107);
            this.pic45.Name = "pic45";
            this.pic45.Size = new System.Drawing.Size(18, 20);
            this.pic45.TabIndex = 44;
            this.pic45.TabStop = false;
            this.pic45.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic45.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic44
            // 
            this.pic44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic44.Location = new System.Drawing.Point(99, 107);
            this.pic44.Name = "pic44";
            this.pic44.Size = new System.Drawing.Size(18, 20);
            this.pic44.TabIndex = 43;
            this.pic44.TabStop = false;
            this.pic44.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic44.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic43
            // 
            this.pic43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic43.Location = new System.Drawing.Point(75, 107);
            this.pic43.Name = "pic43";
            this.pic43.Size = new System.Drawing.Size(18, 20);
            this.pic43.TabIndex = 42;
            this.pic43.TabStop = false;
            this.pic43.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic43.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic42
            // 
            this.pic42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic42.Location = new System.Drawing.Point(51, 107);
            this.pic42.Name = "pic42";
            this.pic42.Size = new System.Drawing.Size(18, 20);
            this.pic42.TabIndex = 41;
            this.pic42.TabStop = false;
            this.pic42.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic42.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic41
            // 
            this.pic41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic41.Location = new System.Drawing.Point(27, 107);
            this.pic41.Name = "pic41";
            this.pic41.Size = new System.Drawing.Size(18, 20);
            this.pic41.TabIndex = 40;
            this.pic41.TabStop = false;
            this.pic41.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic41.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic40
            // 
            this.pic40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic40.Location = new System.Drawing.Point(3, 107);
            this.pic40.Name = "pic40";
            this.pic40.Size = new System.Drawing.Size(18, 20);
            this.pic40.TabIndex = 39;
            this.pic40.TabStop = false;
            this.pic40.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic40.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic39
            // 
            this.pic39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic39.Location = new System.Drawing.Point(220, 81);
            this.pic39.Name = "pic39";
            this.pic39.Size = new System.Drawing.Size(18, 20);
            this.pic39.TabIndex = 38;
            this.pic39.TabStop = false;
            this.pic39.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic39.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic38
            // 
            this.pic38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic38.Location = new System.Drawing.Point(196, 81);
            this.pic38.Name = "pic38";
            this.pic38.Size = new System.Drawing.Size(18, 20);
            this.pic38.TabIndex = 37;
            this.pic38.TabStop = false;
            this.pic38.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic38.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic37
            // 
            this.pic37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic37.Location = new System.Drawing.Point(172, 81);
            this.pic37.Name = "pic37";
            this.pic37.Size = new System.Drawing.Size(18, 20);
            this.pic37.TabIndex = 36;
            this.pic37.TabStop = false;
            this.pic37.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic37.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic36
            // 
            this.pic36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic36.Location = new System.Drawing.Point(148, 81);
            this.pic36.Name = "pic36";
            this.pic36.Size = new System.Drawing.Size(18, 20);
            this.pic36.TabIndex = 35;
            this.pic36.TabStop = false;
            this.pic36.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic36.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic35
            // 
            this.pic35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic35.Location = new System.Drawing.Point(124, 81);
            this.pic35.Name = "pic35";
            this.pic35.Size = new System.Drawing.Size(18, 20);
            this.pic35.TabIndex = 34;
            this.pic35.TabStop = false;
            this.pic35.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic35.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic34
            // 
            this.pic34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic34.Location = new System.Drawing.Point(99, 81);
            this.pic34.Name = "pic34";
            this.pic34.Size = new System.Drawing.Size(18, 20);
            this.pic34.TabIndex = 33;
            this.pic34.TabStop = false;
            this.pic34.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic34.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic33
            // 
            this.pic33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic33.Location = new System.Drawing.Point(75, 81);
            this.pic33.Name = "pic33";
            this.pic33.Size = new System.Drawing.Size(18, 20);
            this.pic33.TabIndex = 32;
            this.pic33.TabStop = false;
            this.pic33.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic33.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic32
            // 
            this.pic32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic32.Location = new System.Drawing.Point(51, 81);
            this.pic32.Name = "pic32";
            this.pic32.Size = new System.Drawing.Size(18, 20);
            this.pic32.TabIndex = 31;
            this.pic32.TabStop = false;
            this.pic32.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic32.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic31
            // 
            this.pic31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic31.Location = new System.Drawing.Point(27, 81);
            this.pic31.Name = "pic31";
            this.pic31.Size = new System.Drawing.Size(18, 20);
            this.pic31.TabIndex = 30;
            this.pic31.TabStop = false;
            this.pic31.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic31.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic30
            // 
            this.pic30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic30.Location = new System.Drawing.Point(3, 81);
            this.pic30.Name = "pic30";
            this.pic30.Size = new System.Drawing.Size(18, 20);
            this.pic30.TabIndex = 29;
            this.pic30.TabStop = false;
            this.pic30.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic30.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic29
            // 
            this.pic29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic29.Location = new System.Drawing.Point(220, 55);
            this.pic29.Name = "pic29";
            this.pic29.Size = new System.Drawing.Size(18, 20);
            this.pic29.TabIndex = 28;
            this.pic29.TabStop = false;
            this.pic29.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic29.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic28
            // 
            this.pic28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic28.Location = new System.Drawing.Point(196, 55);
            this.pic28.Name = "pic28";
            this.pic28.Size = new System.Drawing.Size(18, 20);
            this.pic28.TabIndex = 27;
            this.pic28.TabStop = false;
            this.pic28.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic28.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic27
            // 
            this.pic27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic27.Location = new System.Drawing.Point(172, 55);
            this.pic27.Name = "pic27";
            this.pic27.Size = new System.Drawing.Size(18, 20);
            this.pic27.TabIndex = 26;
            this.pic27.TabStop = false;
            this.pic27.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic27.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic26
            // 
            this.pic26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic26.Location = new System.Drawing.Point(148, 55);
            this.pic26.Name = "pic26";
            this.pic26.Size = new System.Drawing.Size(18, 20);
            this.pic26.TabIndex = 25;
            this.pic26.TabStop = false;
            this.pic26.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic26.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic25
            // 
            this.pic25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic25.Location = new System.Drawing.Point(124, 55);
            this.pic25.Name = "pic25";
            this.pic25.Size = new System.Drawing.Size(18, 20);
            this.pic25.TabIndex = 24;
            this.pic25.TabStop = false;
            this.pic25.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic25.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic24
            // 
            this.pic24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic24.Location = new System.Drawing.Point(99, 55);
            this.pic24.Name = "pic24";
            this.pic24.Size = new System.Drawing.Size(18, 20);
            this.pic24.TabIndex = 23;
            this.pic24.TabStop = false;
            this.pic24.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic24.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic23
            // 
            this.pic23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic23.Location = new System.Drawing.Point(75, 55);
            this.pic23.Name = "pic23";
            this.pic23.Size = new System.Drawing.Size(18, 20);
            this.pic23.TabIndex = 22;
            this.pic23.TabStop = false;
            this.pic23.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic23.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic22
            // 
            this.pic22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic22.Location = new System.Drawing.Point(51, 55);
            this.pic22.Name = "pic22";
            this.pic22.Size = new System.Drawing.Size(18, 20);
            this.pic22.TabIndex = 21;
            this.pic22.TabStop = false;
            this.pic22.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic22.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic21
            // 
            this.pic21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic21.Location = new System.Drawing.Point(27, 55);
            this.pic21.Name = "pic21";
            this.pic21.Size = new System.Drawing.Size(18, 20);
            this.pic21.TabIndex = 20;
            this.pic21.TabStop = false;
            this.pic21.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic21.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic20
            // 
            this.pic20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic20.Location = new System.Drawing.Point(3, 55);
            this.pic20.Name = "pic20";
            this.pic20.Size = new System.Drawing.Size(18, 20);
            this.pic20.TabIndex = 19;
            this.pic20.TabStop = false;
            this.pic20.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic20.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic19
            // 
            this.pic19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic19.Location = new System.Drawing.Point(220, 29);
            this.pic19.Name = "pic19";
            this.pic19.Size = new System.Drawing.Size(18, 20);
            this.pic19.TabIndex = 18;
            this.pic19.TabStop = false;
            this.pic19.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic19.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic18
            // 
            this.pic18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic18.Location = new System.Drawing.Point(196, 29);
            this.pic18.Name = "pic18";
            this.pic18.Size = new System.Drawing.Size(18, 20);
            this.pic18.TabIndex = 17;
            this.pic18.TabStop = false;
            this.pic18.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic18.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic17
            // 
            this.pic17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic17.Location = new System.Drawing.Point(172, 29);
            this.pic17.Name = "pic17";
            this.pic17.Size = new System.Drawing.Size(18, 20);
            this.pic17.TabIndex = 16;
            this.pic17.TabStop = false;
            this.pic17.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic17.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic16
            // 
            this.pic16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic16.Location = new System.Drawing.Point(148, 29);
            this.pic16.Name = "pic16";
            this.pic16.Size = new System.Drawing.Size(18, 20);
            this.pic16.TabIndex = 15;
            this.pic16.TabStop = false;
            this.pic16.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic16.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic15
            // 
            this.pic15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic15.Location = new System.Drawing.Point(124, 29);
            this.pic15.Name = "pic15";
            this.pic15.Size = new System.Drawing.Size(18, 20);
            this.pic15.TabIndex = 14;
            this.pic15.TabStop = false;
            this.pic15.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic15.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic14
            // 
            this.pic14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic14.Location = new System.Drawing.Point(99, 29);
            this.pic14.Name = "pic14";
            this.pic14.Size = new System.Drawing.Size(18, 20);
            this.pic14.TabIndex = 13;
            this.pic14.TabStop = false;
            this.pic14.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic14.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic13
            // 
            this.pic13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic13.Location = new System.Drawing.Point(75, 29);
            this.pic13.Name = "pic13";
            this.pic13.Size = new System.Drawing.Size(18, 20);
            this.pic13.TabIndex = 12;
            this.pic13.TabStop = false;
            this.pic13.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic13.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic12
            // 
            this.pic12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic12.Location = new System.Drawing.Point(51, 29);
            this.pic12.Name = "pic12";
            this.pic12.Size = new System.Drawing.Size(18, 20);
            this.pic12.TabIndex = 11;
            this.pic12.TabStop = false;
            this.pic12.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic12.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic11
            // 
            this.pic11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic11.Location = new System.Drawing.Point(27, 29);
            this.pic11.Name = "pic11";
            this.pic11.Size = new System.Drawing.Size(18, 20);
            this.pic11.TabIndex = 10;
            this.pic11.TabStop = false;
            this.pic11.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic11.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic10
            // 
            this.pic10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic10.Location = new System.Drawing.Point(3, 29);
            this.pic10.Name = "pic10";
            this.pic10.Size = new System.Drawing.Size(18, 20);
            this.pic10.TabIndex = 9;
            this.pic10.TabStop = false;
            this.pic10.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic10.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic09
            // 
            this.pic09.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic09.Location = new System.Drawing.Point(220, 3);
            this.pic09.Name = "pic09";
            this.pic09.Size = new System.Drawing.Size(18, 20);
            this.pic09.TabIndex = 8;
            this.pic09.TabStop = false;
            this.pic09.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic09.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic08
            // 
            this.pic08.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic08.Location = new System.Drawing.Point(196, 3);
            this.pic08.Name = "pic08";
            this.pic08.Size = new System.Drawing.Size(18, 20);
            this.pic08.TabIndex = 7;
            this.pic08.TabStop = false;
            this.pic08.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic08.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic07
            // 
            this.pic07.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic07.Location = new System.Drawing.Point(172, 3);
            this.pic07.Name = "pic07";
            this.pic07.Size = new System.Drawing.Size(18, 20);
            this.pic07.TabIndex = 6;
            this.pic07.TabStop = false;
            this.pic07.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic07.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic06
            // 
            this.pic06.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic06.Location = new System.Drawing.Point(148, 3);
            this.pic06.Name = "pic06";
            this.pic06.Size = new System.Drawing.Size(18, 20);
            this.pic06.TabIndex = 5;
            this.pic06.TabStop = false;
            this.pic06.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic06.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic05
            // 
            this.pic05.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic05.Location = new System.Drawing.Point(124, 3);
            this.pic05.Name = "pic05";
            this.pic05.Size = new System.Drawing.Size(18, 20);
            this.pic05.TabIndex = 4;
            this.pic05.TabStop = false;
            this.pic05.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic05.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic04
            // 
            this.pic04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic04.Location = new System.Drawing.Point(99, 3);
            this.pic04.Name = "pic04";
            this.pic04.Size = new System.Drawing.Size(18, 20);
            this.pic04.TabIndex = 3;
            this.pic04.TabStop = false;
            this.pic04.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic04.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic03
            // 
            this.pic03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic03.Location = new System.Drawing.Point(75, 3);
            this.pic03.Name = "pic03";
            this.pic03.Size = new System.Drawing.Size(18, 20);
            this.pic03.TabIndex = 2;
            this.pic03.TabStop = false;
            this.pic03.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic03.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic02
            // 
            this.pic02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic02.Location = new System.Drawing.Point(51, 3);
            this.pic02.Name = "pic02";
            this.pic02.Size = new System.Drawing.Size(18, 20);
            this.pic02.TabIndex = 1;
            this.pic02.TabStop = false;
            this.pic02.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic02.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pic01
            // 
            this.pic01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic01.Location = new System.Drawing.Point(27, 3);
            this.pic01.Name = "pic01";
            this.pic01.Size = new System.Drawing.Size(18, 20);
            this.pic01.TabIndex = 0;
            this.pic01.TabStop = false;
            this.pic01.Click += new System.EventHandler(this.SeleccionarCuadrado_Click);
            this.pic01.MouseEnter += new System.EventHandler(this.entrarEnCuadrado);
            // 
            // pnlAgregarTabla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPictures);
            this.Name = "pnlAgregarTabla";
            this.Size = new System.Drawing.Size(254, 246);
            this.pnlPictures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic88)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic87)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic86)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic85)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic84)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic01)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlPictures;
        private System.Windows.Forms.PictureBox pic00;
        private System.Windows.Forms.PictureBox pic89;
        private System.Windows.Forms.PictureBox pic88;
        private System.Windows.Forms.PictureBox pic87;
        private System.Windows.Forms.PictureBox pic86;
        private System.Windows.Forms.PictureBox pic85;
        private System.Windows.Forms.PictureBox pic84;
        private System.Windows.Forms.PictureBox pic83;
        private System.Windows.Forms.PictureBox pic82;
        private System.Windows.Forms.PictureBox pic81;
        private System.Windows.Forms.PictureBox pic80;
        private System.Windows.Forms.PictureBox pic79;
        private System.Windows.Forms.PictureBox pic78;
        private System.Windows.Forms.PictureBox pic77;
        private System.Windows.Forms.PictureBox pic76;
        private System.Windows.Forms.PictureBox pic75;
        private System.Windows.Forms.PictureBox pic74;
        private System.Windows.Forms.PictureBox pic73;
        private System.Windows.Forms.PictureBox pic72;
        private System.Windows.Forms.PictureBox pic71;
        private System.Windows.Forms.PictureBox pic70;
        private System.Windows.Forms.PictureBox pic69;
        private System.Windows.Forms.PictureBox pic68;
        private System.Windows.Forms.PictureBox pic67;
        private System.Windows.Forms.PictureBox pic66;
        private System.Windows.Forms.PictureBox pic65;
        private System.Windows.Forms.PictureBox pic64;
        private System.Windows.Forms.PictureBox pic63;
        private System.Windows.Forms.PictureBox pic62;
        private System.Windows.Forms.PictureBox pic61;
        private System.Windows.Forms.PictureBox pic60;
        private System.Windows.Forms.PictureBox pic59;
        private System.Windows.Forms.PictureBox pic58;
        private System.Windows.Forms.PictureBox pic57;
        private System.Windows.Forms.PictureBox pic56;
        private System.Windows.Forms.PictureBox pic55;
        private System.Windows.Forms.PictureBox pic54;
        private System.Windows.Forms.PictureBox pic53;
        private System.Windows.Forms.PictureBox pic52;
        private System.Windows.Forms.PictureBox pic51;
        private System.Windows.Forms.PictureBox pic50;
        private System.Windows.Forms.PictureBox pic49;
        private System.Windows.Forms.PictureBox pic48;
        private System.Windows.Forms.PictureBox pic47;
        private System.Windows.Forms.PictureBox pic46;
        private System.Windows.Forms.PictureBox pic45;
        private System.Windows.Forms.PictureBox pic44;
        private System.Windows.Forms.PictureBox pic43;
        private System.Windows.Forms.PictureBox pic42;
        private System.Windows.Forms.PictureBox pic41;
        private System.Windows.Forms.PictureBox pic40;
        private System.Windows.Forms.PictureBox pic39;
        private System.Windows.Forms.PictureBox pic38;
        private System.Windows.Forms.PictureBox pic37;
        private System.Windows.Forms.PictureBox pic36;
        private System.Windows.Forms.PictureBox pic35;
        private System.Windows.Forms.PictureBox pic34;
        private System.Windows.Forms.PictureBox pic33;
        private System.Windows.Forms.PictureBox pic32;
        private System.Windows.Forms.PictureBox pic31;
        private System.Windows.Forms.PictureBox pic30;
        private System.Windows.Forms.PictureBox pic29;
        private System.Windows.Forms.PictureBox pic28;
        private System.Windows.Forms.PictureBox pic27;
        private System.Windows.Forms.PictureBox pic26;
        private System.Windows.Forms.PictureBox pic25;
        private System.Windows.Forms.PictureBox pic24;
        private System.Windows.Forms.PictureBox pic23;
        private System.Windows.Forms.PictureBox pic22;
        private System.Windows.Forms.PictureBox pic21;
        private System.Windows.Forms.PictureBox pic20;
        private System.Windows.Forms.PictureBox pic19;
        private System.Windows.Forms.PictureBox pic18;
        private System.Windows.Forms.PictureBox pic17;
        private System.Windows.Forms.PictureBox pic16;
        private System.Windows.Forms.PictureBox pic15;
        private System.Windows.Forms.PictureBox pic14;
        private System.Windows.Forms.PictureBox pic13;
        private System.Windows.Forms.PictureBox pic12;
        private System.Windows.Forms.PictureBox pic11;
        private System.Windows.Forms.PictureBox pic10;
        private System.Windows.Forms.PictureBox pic09;
        private System.Windows.Forms.PictureBox pic08;
        private System.Windows.Forms.PictureBox pic07;
        private System.Windows.Forms.PictureBox pic06;
        private System.Windows.Forms.PictureBox pic05;
        private System.Windows.Forms.PictureBox pic04;
        private System.Windows.Forms.PictureBox pic03;
        private System.Windows.Forms.PictureBox pic02;
        private System.Windows.Forms.PictureBox pic01;
    }
}
