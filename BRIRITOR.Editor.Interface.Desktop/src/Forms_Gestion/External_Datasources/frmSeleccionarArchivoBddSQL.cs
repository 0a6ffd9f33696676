/*
 * Shows a dialog that collects SQL database connection details, either as five separate fields
 * (user, password, IP, instance, database name) or as one raw connection string, and hands them
 * back through public properties after Close. The constructor builds the controls, translates the
 * labels through ctrl, collapses the window and, when editing, preloads the fields from a text
 * file in C:/BRIRITOR/CONNECTIONS. The switch picture's Tag holds the current mode, and
 * picAccept_Click reads it to decide what to validate and store. Callers check SalirYGuardar, then
 * pUtilizarConectionString, before reading the other p properties.
 */
namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.External_Datasources
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using BRIRITOR.Editor.Control;
    using BRIRITOR.Editor.Control.ColoresTextBox;
    using BRIRITOR.Editor.Interface.Desktop.Properties;

    public class frmSeleccionarArchivoBddSQL : Form
    {
        private Panel panel4;
        internal Label lblDataBaseSettings;
        private PictureBox picPersona;
        /// <summary>
        /// label1 and label3 to label6 only draw the "*" markers beside the five required boxes,
        /// aligned by their Y positions within pnlUsers and pnlDataSource.
        /// </summary>
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label1;
        private TextBoxCustomize txtBBDDName;
        private TextBoxCustomize txtService;
        private TextBoxCustomize txtIP;
        private TextBoxCustomize txtPassword;
        private TextBoxCustomize txtUserId;
        private Label lblDataBaseName;
        internal Label lblDataSourceTitle;
        private Panel panel2;
        private Label lblInstance;
        private Label lblIP;
        internal Label lblUserTitle;
        private Panel panel1;
        private Label lblPassword;
        private Label lblUserID;
        private Panel pnlDown;
        internal PictureBox picAccept;
        internal PictureBox picCancel;
        internal Label lblAdvanced;
        private Panel panel3;
        private Panel pnlDataSource;
        /// <summary>
        /// Holds only txtConectionString. It is hidden in field mode, and picCadenaConexion_Click
        /// shows it and grows the window to make room for it.
        /// </summary>
        private Panel pnlCadenaConexion;
        private PictureBox picCadenaConexion;
        private TextBoxCustomize txtConectionString;
        private Panel pnlUsers;
        /// <summary>
        /// Supplies every translated label text through Traductor. The constructor sets it from its
        /// control argument.
        /// </summary>
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        private IContainer components;

        /// <summary>
        /// Opens in the field-based mode. Saved values are loaded only when editing an existing
        /// connection and a name is given; otherwise the designer defaults stay, such as
        /// "sqlexpress" for the instance.
        /// </summary>
        public frmSeleccionarArchivoBddSQL(BRIRITOR.Editor.Control.ctrlPrincipal control, string titulo, bool nueva, string nombreConexion = "")
        {
            // This must run first, because ConfigurarIdiomas and the lines below write to controls
            // that stay null until InitializeComponent creates them.
            InitializeComponent();
            // ctrl has to be set before ConfigurarIdiomas, which calls ctrl.Traductor for each
            // label. With the two lines swapped, the call would go through a null field.
            ctrl = control;
            ConfigurarIdiomas();
            // This runs after ConfigurarIdiomas, so the caller's title replaces the translated
            // one.
            Text = titulo;

            pnlCadenaConexion.Visible = false;
            // 405 is the collapsed height that hides the connection string panel, and
            // picCadenaConexion_Click restores it. The bottom button panel is docked, so it stays
            // visible.
            this.Height = 405;

            if (!nueva && nombreConexion != string.Empty)
            {
                CargarValores(nombreConexion);
            }
        }

        /// <summary>
        /// The p properties serve as the read buffer. LeerFicheroConexion fills them, and then all
        /// five are copied into the boxes, so a missing file hands the boxes whatever the
        /// properties already held, which on a fresh form is null.
        /// </summary>
        private void CargarValores(string nombreDeConexion)
        {

            LeerFicheroConexion(nombreDeConexion);
            txtUserId.Text = pNomId;
            txtIP.Text = pIP;
            txtService.Text = pService;
            txtBBDDName.Text = pBBDDName;
            txtPassword.Text = pPassword;
        }

        /// <summary>
        /// Only the section titles and field labels are translated. The star markers and the
        /// connection string box keep their designer text.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            this.Text = this.Text = ctrl.Traductor("Frm_Main_Load_BBDD");
            lblUserTitle.Text = ctrl.Traductor("Frm_Load_BBDD_SQL_User");
            lblUserID.Text = ctrl.Traductor("Frm_Load_BBDD_SQL_User_Id");
            lblPassword.Text = ctrl.Traductor("Frm_Load_BBDD_SQL_Password");
            lblDataSourceTitle.Text = ctrl.Traductor("Frm_Load_BBDD_SQL_Data_Source");
            lblIP.Text = ctrl.Traductor("Frm_Load_BBDD_SQL_IP");
            lblInstance.Text = ctrl.Traductor("Frm_Load_BBDD_SQL_Service");
            lblDataBaseSettings.Text = ctrl.Traductor("Frm_Load_BBDD_SQL_DataBase_Settings");
            lblDataBaseName.Text = ctrl.Traductor("Frm_Load_BBDD_SQL_Database_Name");

            lblAdvanced.Text = ctrl.Traductor("Frm_TIJ_Advanced_Settings");
        }

        /// <summary>
        /// Closes the dialog with SalirYGuardar true, either from the connection string alone or
        /// from all five fields. The caller reads the p properties afterwards.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            // The "on" or "off" tag set by picCadenaConexion_Click decides the mode. In connection
            // string mode, no field is checked and the p field properties are left unchanged.
            if (picCadenaConexion.Tag.Equals("on"))
            {
                pUtilizarConectionString = true;
                // Collapses doubled backslashes, so "srv\\\\SQLEXPRESS" becomes "srv\\SQLEXPRESS".
                pConnectionString = this.txtConectionString.Text.Replace(@"\\", @"\");
                // In this mode any text is accepted, including an empty box or the designer
                // placeholder.
                SalirYGuardar = true;
                Close();
            }
            else
            {
                // These are cleared before validation, so a rejected field-mode attempt still
                // leaves the connection-string result empty.
                pUtilizarConectionString = false;
                pConnectionString = string.Empty;

                // Fields are checked in screen order, and only the first empty one is marked red.
                // Returning leaves the dialog open.
                if (txtUserId.Text == null || txtUserId.Text == string.Empty)
                {
                    CambiarColorARojo(lblUserID);
                    return;
                }
                if (txtPassword.Text == null || txtPassword.Text == string.Empty)
                {
                    CambiarColorARojo(lblPassword);
                    return;
                }
                if (txtIP.Text == null || txtIP.Text == string.Empty)
                {
                    CambiarColorARojo(lblIP);
                    return;
                }
                if (txtService.Text == null || txtService.Text == string.Empty)
                {
                    CambiarColorARojo(lblInstance);
                    return;
                }
                if (txtBBDDName.Text == null || txtBBDDName.Text == string.Empty)
                {
                    CambiarColorARojo(lblDataBaseName);
                    return;
                }

                // The results are copied only after every field has passed, so a rejected attempt
                // leaves the earlier values in place.
                this.pNomId = this.txtUserId.Text;
                this.pPassword = this.txtPassword.Text;
                this.pIP = this.txtIP.Text;
                this.pService = this.txtService.Text;
                this.pBBDDName = this.txtBBDDName.Text;

                SalirYGuardar = true;
                Close();
            }
        }

        /// <summary>
        /// The red colour stays until CambiarColor_KeyDown sees a key pressed in the matching box,
        /// so several labels can end up red across repeated accept attempts.
        /// </summary>
        private void CambiarColorARojo(Label label)
        {
            label.ForeColor = Color.Red;
            // These cases match the designer Name strings, so renaming a label silently stops its
            // focus move. The database name label gets no focus.
            switch (label.Name)
            {
                case "lblUserID": this.txtUserId.Focus(); break;
                case "lblPassword": this.txtPassword.Focus(); break;
                case "lblIP": this.txtIP.Focus(); break;
                case "lblInstance": this.txtService.Focus(); break;
                case "lblDataBaseName": break;
                default: break;
            }
        }

        /// <summary>
        /// Undoes the red marking from CambiarColorARojo once the user types in the matching box.
        /// </summary>
        private void CambiarColor_KeyDown(object sender, KeyEventArgs e)
        {
            // The cast holds because InitializeComponent attaches this handler only to the five
            // TextBoxCustomize boxes. Any key press resets the colour, even one that leaves the
            // text unchanged, and 58,58,58 is the designer's default colour for these labels and
            // boxes.
            System.Windows.Forms.Control obj = (TextBoxCustomize)sender;
            obj.ForeColor = Color.FromArgb(58, 58, 58);

            switch (obj.Name)
            {
                case "txtUserId": this.lblUserID.ForeColor = Color.FromArgb(58, 58, 58); break;
                case "txtPassword": this.lblPassword.ForeColor = Color.FromArgb(58, 58, 58); break;
                case "txtIP": this.lblIP.ForeColor = Color.FromArgb(58, 58, 58); break;
                case "txtService": this.lblInstance.ForeColor = Color.FromArgb(58, 58, 58); break;
                case "txtBBDDName": this.lblDataBaseName.ForeColor = Color.FromArgb(58, 58, 58); break;
                default: break;
            }
        }

        /// <summary>
        /// The p properties are not cleared here, so after editing an existing connection they
        /// still hold the values loaded from the file.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            SalirYGuardar = false;
            Close();
        }

        /// <summary>
        /// Missing files and files whose first line is not "mdf" in any case leave every property
        /// unchanged.
        /// </summary>
        private void LeerFicheroConexion(string nombreConexion)
        {
            // For the name "sales" this resolves to the file sales.txt inside
            // C:/BRIRITOR/CONNECTIONS.
            string path = Path.Combine("C:/BRIRITOR/CONNECTIONS", nombreConexion + ".txt");

            if (File.Exists(path))
            {
                using (StreamReader reader = new StreamReader(path))
                {
                    // An empty file makes ReadLine return null, which becomes an empty string here
                    // and fails the "mdf" check instead of throwing.
                    string extension = (reader.ReadLine() ?? string.Empty).ToLower();
                    if (extension == "mdf")
                    {
                        // ReadLine returns null once the file runs out, so a short file leaves the
                        // remaining properties null rather than failing.
                        pPassword = reader.ReadLine();
                        // The third and fourth lines of the file are skipped. The field order must
                        // match the order used when the file was written.
                        reader.ReadLine();
                        reader.ReadLine();
                        pNomId = reader.ReadLine();
                        pIP = reader.ReadLine();
                        pService = reader.ReadLine();
                        pBBDDName = reader.ReadLine();
                        reader.Close();
                    }
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// These five are written by LeerFicheroConexion when a saved connection is loaded, and by
        /// picAccept_Click only when field mode passes validation.
        /// </summary>
        public string pNomId { get; set; }
        public string pPassword { get; set; }
        public string pIP { get; set; }
        public string pService { get; set; }
        public string pBBDDName { get; set; }

        /// <summary>
        /// True only after a successful accept. Cancel and Escape set it to false.
        /// </summary>
        public bool SalirYGuardar { get; set; }

        /// <summary>
        /// When true, only pConnectionString holds the result.
        /// </summary>
        public bool pUtilizarConectionString { get; set; }
        /// <summary>
        /// Holds the connection string text with doubled backslashes collapsed. picAccept_Click
        /// sets it to empty in field mode.
        /// </summary>
        public string pConnectionString { get; set; }

        private void frmSeleccionarArchivoBddSQL_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form receives Escape before the focused
            // box does. The null arguments are harmless because picCancel_Click does not use them.
            if (e.KeyCode == Keys.Escape) { picCancel_Click(null, null); }
        }

        /// <summary>
        /// Toggles between field entry and connection string entry. The Tag is the only record of
        /// the mode, and the designer starts it as "off".
        /// </summary>
        private void picCadenaConexion_Click(object sender, EventArgs e)
        {
            // Equals is called on the Tag object, so the Tag must never be null. Any value other
            // than "off" switches back to field mode.
            if (picCadenaConexion.Tag.Equals("off"))
            {
                picCadenaConexion.Tag = "on";
                // 550 is tall enough to show the connection string panel, and 405 hides it again.
                this.Height = 550;
                pnlCadenaConexion.Visible = true;
                picCadenaConexion.BackgroundImage = Resources.switch_ok;
                // Disabling the two panels blocks editing but keeps their text, so switching back
                // restores the earlier field values.
                pnlDataSource.Enabled = false;
                pnlUsers.Enabled = false;
            }
            else
            {
                picCadenaConexion.Tag = "off";
                this.Height = 405;
                pnlCadenaConexion.Visible = false;
                picCadenaConexion.BackgroundImage = Resources.switch_x;
                pnlDataSource.Enabled = true;
                pnlUsers.Enabled = true;
            }

        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base Form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires all the event handlers. The label and box
        /// Name strings set here must stay in line with the switch cases in CambiarColorARojo and
        /// CambiarColor_KeyDown. The designer ClientSize of 511 is replaced at run time by the
        /// Height values of 405 and 550 set in the constructor and in picCadenaConexion_Click.
        /// pnlUsers and pnlDataSource group the fields that picCadenaConexion_Click enables and
        /// disables together.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSeleccionarArchivoBddSQL));
            this.panel4 = new Panel();
            this.lblDataBaseSettings = new Label();
            this.picPersona = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.txtBBDDName = new TextBoxCustomize();
            this.txtService = new TextBoxCustomize();
            this.txtIP = new TextBoxCustomize();
            this.txtPassword = new TextBoxCustomize();
            this.txtUserId = new TextBoxCustomize();
            this.lblDataBaseName = new Label();
            this.lblDataSourceTitle = new Label();
            this.panel2 = new Panel();
            this.lblInstance = new Label();
            this.lblIP = new Label();
            this.lblUserTitle = new Label();
            this.panel1 = new Panel();
            this.lblPassword = new Label();
            this.lblUserID = new Label();
            this.pnlDown = new Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblAdvanced = new Label();
            this.panel3 = new Panel();
            this.pnlDataSource = new Panel();
            this.pnlCadenaConexion = new Panel();
            this.picCadenaConexion = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.txtConectionString = new TextBoxCustomize();
            this.pnlUsers = new Panel();
            ((ISupportInitialize)(this.picPersona)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((ISupportInitialize)(this.picAccept)).BeginInit();
            ((ISupportInitialize)(this.picCancel)).BeginInit();
            this.pnlDataSource.SuspendLayout();
            this.pnlCadenaConexion.SuspendLayout();
            ((ISupportInitialize)(this.picCadenaConexion)).BeginInit();
            this.pnlUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.DarkGray;
            this.panel4.Location = new Point(20, 38);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(450, 1);
            this.panel4.TabIndex = 297;
            // 
            // lblDataBaseSettings
            // 
            this.lblDataBaseSettings.AutoSize = true;
            this.lblDataBaseSettings.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblDataBaseSettings.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblDataBaseSettings.Location = new Point(20, 18);
            this.lblDataBaseSettings.Name = "lblDataBaseSettings";
            this.lblDataBaseSettings.Size = new Size(181, 19);
            this.lblDataBaseSettings.TabIndex = 296;
            this.lblDataBaseSettings.Text = "DATABASE SETTINGS";
            // 
            // picPersona
            // 
            this.picPersona.BackgroundImage = ((Image)(resources.GetObject("picPersona.BackgroundImage")));
            this.picPersona.BackgroundImageLayout = ImageLayout.Zoom;
            this.picPersona.Location = new Point(435, 1);
            this.picPersona.Name = "picPersona";
            this.picPersona.Size = new Size(35, 35);
            this.picPersona.TabIndex = 294;
            this.picPersona.TabStop = false;
            this.picPersona.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.FromArgb(58, 58, 58);
            this.label6.Location = new Point(430, 94);
            this.label6.Name = "label6";
            this.label6.Size = new Size(14, 18);
            this.label6.TabIndex = 293;
            this.label6.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.FromArgb(58, 58, 58);
            this.label5.Location = new Point(430, 64);
            this.label5.Name = "label5";
            this.label5.Size = new Size(14, 18);
            this.label5.TabIndex = 292;
            this.label5.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.FromArgb(58, 58, 58);
            this.label4.Location = new Point(430, 34);
            this.label4.Name = "label4";
            this.label4.Size = new Size(14, 18);
            this.label4.TabIndex = 291;
            this.label4.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.FromArgb(58, 58, 58);
            this.label3.Location = new Point(430, 62);
            this.label3.Name = "label3";
            this.label3.Size = new Size(14, 18);
            this.label3.TabIndex = 290;
            this.label3.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(58, 58, 58);
            this.label1.Location = new Point(430, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(14, 18);
            this.label1.TabIndex = 289;
            this.label1.Text = "*";
            // 
            // txtBBDDName
            // 
            this.txtBBDDName.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBBDDName.ForeColor = Color.FromArgb(58, 58, 58);
            this.txtBBDDName.Location = new Point(254, 94);
            this.txtBBDDName.Name = "txtBBDDName";
            this.txtBBDDName.Size = new Size(174, 26);
            this.txtBBDDName.TabIndex = 288;
            // 
            // txtService
            // 
            this.txtService.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtService.ForeColor = Color.FromArgb(58, 58, 58);
            this.txtService.Location = new Point(254, 64);
            this.txtService.Name = "txtService";
            this.txtService.Size = new Size(174, 26);
            this.txtService.TabIndex = 287;
            this.txtService.Text = "sqlexpress";
            // 
            // txtIP
            // 
            this.txtIP.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtIP.ForeColor = Color.FromArgb(58, 58, 58);
            this.txtIP.Location = new Point(254, 34);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new Size(174, 26);
            this.txtIP.TabIndex = 286;
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.ForeColor = Color.FromArgb(58, 58, 58);
            this.txtPassword.Location = new Point(254, 62);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(174, 26);
            this.txtPassword.TabIndex = 285;
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtUserId.ForeColor = Color.FromArgb(58, 58, 58);
            this.txtUserId.Location = new Point(254, 32);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new Size(174, 26);
            this.txtUserId.TabIndex = 284;
            // 
            // lblDataBaseName
            // 
            this.lblDataBaseName.AutoSize = true;
            this.lblDataBaseName.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDataBaseName.ForeColor = Color.FromArgb(58, 58, 58);
            this.lblDataBaseName.Location = new Point(28, 98);
            this.lblDataBaseName.Name = "lblDataBaseName";
            this.lblDataBaseName.Size = new Size(124, 18);
            this.lblDataBaseName.TabIndex = 283;
            this.lblDataBaseName.Text = "Data base name";
            // 
            // lblDataSourceTitle
            // 
            this.lblDataSourceTitle.AutoSize = true;
            this.lblDataSourceTitle.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblDataSourceTitle.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblDataSourceTitle.Location = new Point(8, 8);
            this.lblDataSourceTitle.Name = "lblDataSourceTitle";
            this.lblDataSourceTitle.Size = new Size(103, 19);
            this.lblDataSourceTitle.TabIndex = 282;
            this.lblDataSourceTitle.Text = "Data Source";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.DarkGray;
            this.panel2.Location = new Point(12, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(450, 1);
            this.panel2.TabIndex = 281;
            // 
            // lblInstance
            // 
            this.lblInstance.AutoSize = true;
            this.lblInstance.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInstance.ForeColor = Color.FromArgb(58, 58, 58);
            this.lblInstance.Location = new Point(28, 68);
            this.lblInstance.Name = "lblInstance";
            this.lblInstance.Size = new Size(65, 18);
            this.lblInstance.TabIndex = 280;
            this.lblInstance.Text = "Instance";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIP.ForeColor = Color.FromArgb(58, 58, 58);
            this.lblIP.Location = new Point(28, 38);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new Size(22, 18);
            this.lblIP.TabIndex = 279;
            this.lblIP.Text = "IP";
            // 
            // lblUserTitle
            // 
            this.lblUserTitle.AutoSize = true;
            this.lblUserTitle.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblUserTitle.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblUserTitle.Location = new Point(8, 6);
            this.lblUserTitle.Name = "lblUserTitle";
            this.lblUserTitle.Size = new Size(45, 19);
            this.lblUserTitle.TabIndex = 278;
            this.lblUserTitle.Text = "User";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.DarkGray;
            this.panel1.Location = new Point(12, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(450, 1);
            this.panel1.TabIndex = 277;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.ForeColor = Color.FromArgb(58, 58, 58);
            this.lblPassword.Location = new Point(28, 66);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(78, 18);
            this.lblPassword.TabIndex = 276;
            this.lblPassword.Text = "Password";
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUserID.ForeColor = Color.FromArgb(58, 58, 58);
            this.lblUserID.Location = new Point(28, 36);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new Size(60, 18);
            this.lblUserID.TabIndex = 275;
            this.lblUserID.Text = "User ID";
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = Color.FromArgb(216, 216, 216);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = DockStyle.Bottom;
            this.pnlDown.Location = new Point(0, 460);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new Size(494, 51);
            this.pnlDown.TabIndex = 274;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = ((Image)(resources.GetObject("picAccept.BackgroundImage")));
            this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
            this.picAccept.Location = new Point(446, 3);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new Size(45, 45);
            this.picAccept.SizeMode = PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = Resources.cancel;
            this.picCancel.BackgroundImageLayout = ImageLayout.Zoom;
            this.picCancel.Location = new Point(396, 3);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new EventHandler(this.picCancel_Click);
            // 
            // lblAdvanced
            // 
            this.lblAdvanced.AutoSize = true;
            this.lblAdvanced.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblAdvanced.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblAdvanced.Location = new Point(20, 288);
            this.lblAdvanced.Name = "lblAdvanced";
            this.lblAdvanced.Size = new Size(146, 19);
            this.lblAdvanced.TabIndex = 300;
            this.lblAdvanced.Text = "Connection string";
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.DarkGray;
            this.panel3.Location = new Point(24, 310);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(447, 1);
            this.panel3.TabIndex = 299;
            // 
            // pnlDataSource
            // 
            this.pnlDataSource.Controls.Add(this.panel2);
            this.pnlDataSource.Controls.Add(this.lblIP);
            this.pnlDataSource.Controls.Add(this.lblInstance);
            this.pnlDataSource.Controls.Add(this.lblDataSourceTitle);
            this.pnlDataSource.Controls.Add(this.lblDataBaseName);
            this.pnlDataSource.Controls.Add(this.txtIP);
            this.pnlDataSource.Controls.Add(this.txtService);
            this.pnlDataSource.Controls.Add(this.label6);
            this.pnlDataSource.Controls.Add(this.txtBBDDName);
            this.pnlDataSource.Controls.Add(this.label5);
            this.pnlDataSource.Controls.Add(this.label4);
            this.pnlDataSource.Location = new Point(12, 144);
            this.pnlDataSource.Name = "pnlDataSource";
            this.pnlDataSource.Size = new Size(479, 129);
            this.pnlDataSource.TabIndex = 301;
            // 
            // pnlCadenaConexion
            // 
            this.pnlCadenaConexion.Controls.Add(this.txtConectionString);
            this.pnlCadenaConexion.Location = new Point(12, 313);
            this.pnlCadenaConexion.Name = "pnlCadenaConexion";
            this.pnlCadenaConexion.Size = new Size(479, 144);
            this.pnlCadenaConexion.TabIndex = 302;
            // 
            // picCadenaConexion
            // 
            this.picCadenaConexion.BackgroundImage = Resources.switch_x;
            this.picCadenaConexion.BackgroundImageLayout = ImageLayout.Zoom;
            this.picCadenaConexion.Location = new Point(422, 275);
            this.picCadenaConexion.Name = "picCadenaConexion";
            this.picCadenaConexion.Size = new Size(47, 31);
            this.picCadenaConexion.TabIndex = 303;
            this.picCadenaConexion.TabStop = false;
            this.picCadenaConexion.Tag = "off";
            this.picCadenaConexion.Click += new EventHandler(this.picCadenaConexion_Click);
            // 
            // txtConectionString
            // 
            this.txtConectionString.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtConectionString.Location = new Point(8, 4);
            this.txtConectionString.Multiline = true;
            this.txtConectionString.Name = "txtConectionString";
            this.txtConectionString.Size = new Size(451, 137);
            this.txtConectionString.TabIndex = 0;
            this.txtConectionString.Text = "Connection string";
            // 
            // pnlUsers
            // 
            this.pnlUsers.Controls.Add(this.panel1);
            this.pnlUsers.Controls.Add(this.lblUserID);
            this.pnlUsers.Controls.Add(this.lblPassword);
            this.pnlUsers.Controls.Add(this.lblUserTitle);
            this.pnlUsers.Controls.Add(this.txtUserId);
            this.pnlUsers.Controls.Add(this.txtPassword);
            this.pnlUsers.Controls.Add(this.label1);
            this.pnlUsers.Controls.Add(this.label3);
            this.pnlUsers.Location = new Point(12, 45);
            this.pnlUsers.Name = "pnlUsers";
            this.pnlUsers.Size = new Size(479, 93);
            this.pnlUsers.TabIndex = 304;
            // 
            // frmSeleccionarArchivoBddSQL
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(249, 249, 249);
            this.ClientSize = new Size(494, 511);
            this.Controls.Add(this.pnlUsers);
            this.Controls.Add(this.picCadenaConexion);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblAdvanced);
            this.Controls.Add(this.pnlCadenaConexion);
            this.Controls.Add(this.pnlDataSource);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lblDataBaseSettings);
            this.Controls.Add(this.picPersona);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmSeleccionarArchivoBddSQL";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SQL Database Settings";
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.frmSeleccionarArchivoBddSQL_KeyDown);
            this.txtUserId.KeyDown += new KeyEventHandler(this.CambiarColor_KeyDown);
            this.txtPassword.KeyDown += new KeyEventHandler(this.CambiarColor_KeyDown);
            this.txtIP.KeyDown += new KeyEventHandler(this.CambiarColor_KeyDown);
            this.txtService.KeyDown += new KeyEventHandler(this.CambiarColor_KeyDown);
            this.txtBBDDName.KeyDown += new KeyEventHandler(this.CambiarColor_KeyDown);
            ((ISupportInitialize)(this.picPersona)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((ISupportInitialize)(this.picAccept)).EndInit();
            ((ISupportInitialize)(this.picCancel)).EndInit();
            this.pnlDataSource.ResumeLayout(false);
            this.pnlDataSource.PerformLayout();
            this.pnlCadenaConexion.ResumeLayout(false);
            this.pnlCadenaConexion.PerformLayout();
            ((ISupportInitialize)(this.picCadenaConexion)).EndInit();
            this.pnlUsers.ResumeLayout(false);
            this.pnlUsers.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
