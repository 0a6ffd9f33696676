/*
 * A settings panel that edits one TIJLamp through two image switches and two numeric text boxes.
 * cargarPanel copies the lamp values into the controls, using basetime.mode to decide whether the
 * duty switch can be used. The switch handlers keep their on/off state as the strings "on" and
 * "off" in each PictureBox Tag. guardarAlCambiar_Click reads those Tags and texts back into the
 * lamp and raises SalirpanelLampara. cargarPanel must set the Tags before any switch is clicked,
 * because both click handlers call Equals on Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain.Base_Objects.ClassesPrintTIJ;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.TJX.Control;
using BRIRITOR.Editor.Control.ColoresTextBox;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.panelesDeConfiguracion
{
    /// <summary>
    /// Edits a TIJLamp in place; cargarPanel fills the controls and guardarAlCambiar_Click writes
    /// them back.
    /// </summary>
    public class pnlLamp : UserControl
    {
        public delegate void Salir(bool Guardar);
        /// <summary>
        /// Raised only at the end of guardarAlCambiar_Click.
        /// </summary>
        public event Salir SalirpanelLampara;

        /// <summary>
        /// The object that cargarPanel reads and guardarAlCambiar_Click assigns field by field.
        /// </summary>
        private TIJLamp lamp;
        /// <summary>
        /// Only its mode is read, to gate the duty regulation switch.
        /// </summary>
        private TIJBasetime basetime;
        /// <summary>
        /// Supplies translated texts through Traductor and the key filter used by Control_KeyPress.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Starts false and becomes true once guardarAlCambiar_Click runs; it is never reset here.
        /// </summary>
        public bool salirYGuardar = false;
        private TJXControl tjx;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picPWM;
        private System.Windows.Forms.Label lblPowerPWM;
        private System.Windows.Forms.PictureBox picLampEnabled;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtLampOffset;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtLampDistance;
        private System.Windows.Forms.Label lblLampOffset;
        private System.Windows.Forms.Label lblLampDistance;
        private System.Windows.Forms.Label lblLampEnabled;
        private System.Windows.Forms.Label lblInformacionPWM;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        
        /// <summary>
        /// Only the label texts are set here; the controls show lamp values only after cargarPanel
        /// is called.
        /// </summary>
        public pnlLamp(ctrlPrincipal ctrl, TIJLamp lamp, TIJBasetime basetime, TJXControl tjx)
        {
            InitializeComponent();
            this.tjx = tjx;
            this.lamp = lamp;
            this.basetime = basetime;
            this.ctrl = ctrl;

            this.ConfigurarIdiomas();

        }

        /// <summary>
        /// Replaces the designer's English label texts with texts looked up by key; cargarPanel
        /// sets lblInformacionPWM again when mode is 0.
        /// </summary>
        public void ConfigurarIdiomas()
        {
            this.lblLampEnabled.Text = this.ctrl.Traductor("Frm_TJX_TTL_Enabled");
            this.lblLampDistance.Text = this.ctrl.Traductor("Frm_TJX_TTL_Distance");
            this.lblLampOffset.Text = this.ctrl.Traductor("Frm_TJX_TTL_Offset");
            this.lblPowerPWM.Text = this.ctrl.Traductor("Frm_TJX_PWM_Title");
            this.lblInformacionPWM.Text = this.ctrl.Traductor("Frm_PWM_Need_Encoder");
        }

        public void guardarAlCambiar_Click()
        {
            this.salirYGuardar = true;

            // Only the exact string "on" counts as on, so "off", any other value or a null Tag
            // saves 0.
            if (this.picLampEnabled.Tag != null)
            {
                if (this.picLampEnabled.Tag.Equals("on"))
                    lamp.enabled = 1;
                else
                    lamp.enabled = 0;
            }
            else
                lamp.enabled = 0;

            try
            {
                // Stored in tenths of a millimetre: "12" becomes 120. Empty, non-numeric or
                // Int16-overflowing text throws and falls back to 100 (10 mm), as does a distance
                // of zero or below or a negative offset.
                lamp.distance = Convert.ToInt16(this.txtLampDistance.Text) * 10;

                if (lamp.distance <= 0)
                    lamp.distance = 100;
            }
            catch (Exception)
            {
                lamp.distance = 100;
            }

            try
            {
                // Same conversion as distance: "7" becomes 70, and "-3" gives -30, which is
                // replaced by 100. Unlike distance, an offset of zero is kept.
                lamp.offset = Convert.ToInt16(this.txtLampOffset.Text) * 10;

                if (lamp.offset < 0)
                    lamp.offset = 100;
            }
            catch (Exception)
            {
                lamp.offset = 100;
            }

            // With a null Tag the stored pwm value is left unchanged, unlike the lamp switch,
            // which then saves as off.
            if (this.picPWM.Tag != null)
            {
                if (this.picPWM.Tag.Equals("on"))
                    lamp.pwm = 1;
                else
                    lamp.pwm = 0;
            }

            // Always reports true; a handler must be attached, or Invoke throws on the null event.
            SalirpanelLampara.Invoke(this.salirYGuardar);
        }

        /// <summary>
        /// Sets the switch images, their Tags and the text boxes from the lamp, so it should run
        /// before the panel is shown or edited.
        /// </summary>
        public void cargarPanel()
        {
            // With no lamp, the controls keep their designer defaults.
            if (lamp != null)
            {
                // Mode 0 means no encoder time base, so duty regulation is shown off and locked.
                // Any other mode besides 1 leaves picPWM at its designer state with a null Tag.
                if (this.basetime.mode == 0)
                {
                    picLampEnabled.BackgroundImage = Resources.switch_x;
                    picLampEnabled.Tag = "off";
                    picPWM.Tag = "off";
                    picPWM.BackgroundImage = Resources.switch_x_off;
                    picPWM.Enabled = false;
                    // Sets the warning text again, with the same key ConfigurarIdiomas used.
                    lblInformacionPWM.Text = ctrl.Traductor("Frm_PWM_Need_Encoder");
                }

                else if (this.basetime.mode == 1 && lamp.pwm == 0)
                {
                    // With encoder mode, the switch becomes clickable and shows the stored pwm. A
                    // pwm other than 0 or 1 leaves it disabled with its designer image.
                    picPWM.Tag = "off";
                    picPWM.BackgroundImage = Resources.switch_x;
                    picPWM.Enabled = true;
                }
                else if (this.basetime.mode == 1 && lamp.pwm == 1)
                {
                    picPWM.Tag = "on";
                    picPWM.BackgroundImage = Resources.switch_ok;
                    picPWM.Enabled = true;
                }

                // This runs after the encoder check, so the lamp switch always reflects
                // lamp.enabled, even when mode 0 set it off above.
                if (lamp.enabled == 0)
                {
                    picLampEnabled.BackgroundImage = Resources.switch_x;
                    picLampEnabled.Tag = "off";
                }
                else
                {
                    picLampEnabled.BackgroundImage = Resources.switch_ok;
                    picLampEnabled.Tag = "on";
                }
                       
                // Integer division drops the tenths: a stored 125 shows as "12" and is saved back
                // as 120.
                txtLampDistance.Text = (lamp.distance/10).ToString();
                txtLampOffset.Text = (lamp.offset/10).ToString();
            }
            
        }

        /// <summary>
        /// Flips the lamp switch between "on" and "off" and swaps the image to match.
        /// </summary>
        private void picLampEnabled_Click(object sender, EventArgs e)
        {
            if (picLampEnabled.Tag.Equals("on"))
            {
                picLampEnabled.BackgroundImage = Resources.switch_x;
                picLampEnabled.Tag = "off";
                // Turning the lamp off also turns duty regulation off; with picPWM_Click this
                // keeps regulation on only while the lamp is on.
                picPWM.Tag = "off";
                picPWM.BackgroundImage = Resources.switch_x;
            }
            else
            {
                picLampEnabled.BackgroundImage = Resources.switch_ok;
                picLampEnabled.Tag = "on";
            } 
        }

        /// <summary>
        /// A disabled control raises no Click, so this runs only after cargarPanel has enabled
        /// picPWM in mode 1.
        /// </summary>
        private void picPWM_Click(object sender, EventArgs e)
        {
            if (picPWM.Tag.Equals("on"))
            {
                picPWM.BackgroundImage = Resources.switch_x;
                picPWM.Tag = "off";
            }
            else
            { 
                // Turning duty regulation on also switches the lamp on.
                if (picLampEnabled.Tag.Equals("off"))
                {
                    picLampEnabled.Tag = "on";
                    picLampEnabled.BackgroundImage = Resources.switch_ok;
                }

                picPWM.BackgroundImage = Resources.switch_ok;
                picPWM.Tag = "on";
            }
        }

        /// <summary>
        /// The filter in ctrl decides first. Only keys it lets through meet the length cap, and
        /// only when the sender is a TextBox.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ctrl.txtSinDecimales_KeyPress(sender, e);

            if (sender is TextBox)
            {
                if (!e.Handled)
                {
                    // Once the box holds five or more characters, only control keys such as
                    // Backspace get through, capping typed input at five characters.
                    if (((TextBox)(sender)).Text.Length > 4)
                    {
                       // For example, with "12345" in the box, Backspace passes but "6" is
                       // refused, even when the text is selected and would be replaced.
                       if (char.IsControl(e.KeyChar) && !char.IsPunctuation(e.KeyChar))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// components is disposed only when disposing is true and it is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. picPWM starts disabled with the switch_x_off image, and
        /// neither switch gets a Tag here, so both stay null until cargarPanel assigns them. The
        /// two ".mm" labels sit beside the distance and offset boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pnlLamp));
            this.lblPowerPWM = new System.Windows.Forms.Label();
            this.txtLampOffset = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtLampDistance = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lblLampOffset = new System.Windows.Forms.Label();
            this.lblLampDistance = new System.Windows.Forms.Label();
            this.lblLampEnabled = new System.Windows.Forms.Label();
            this.picPWM = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picLampEnabled = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblInformacionPWM = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picPWM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLampEnabled)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPowerPWM
            // 
            this.lblPowerPWM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPowerPWM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblPowerPWM.Location = new System.Drawing.Point(27, 112);
            this.lblPowerPWM.Name = "lblPowerPWM";
            this.lblPowerPWM.Size = new System.Drawing.Size(353, 54);
            this.lblPowerPWM.TabIndex = 97;
            this.lblPowerPWM.Text = "Automatic Duty regulation";
            // 
            // txtLampOffset
            // 
            this.txtLampOffset.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLampOffset.Location = new System.Drawing.Point(467, 73);
            this.txtLampOffset.Name = "txtLampOffset";
            this.txtLampOffset.Size = new System.Drawing.Size(87, 26);
            this.txtLampOffset.TabIndex = 95;
            this.txtLampOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // txtLampDistance
            // 
            this.txtLampDistance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLampDistance.Location = new System.Drawing.Point(467, 41);
            this.txtLampDistance.Name = "txtLampDistance";
            this.txtLampDistance.Size = new System.Drawing.Size(87, 26);
            this.txtLampDistance.TabIndex = 94;
            this.txtLampDistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // lblLampOffset
            // 
            this.lblLampOffset.AutoSize = true;
            this.lblLampOffset.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLampOffset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblLampOffset.Location = new System.Drawing.Point(27, 76);
            this.lblLampOffset.Name = "lblLampOffset";
            this.lblLampOffset.Size = new System.Drawing.Size(49, 18);
            this.lblLampOffset.TabIndex = 93;
            this.lblLampOffset.Text = "Offset";
            // 
            // lblLampDistance
            // 
            this.lblLampDistance.AutoSize = true;
            this.lblLampDistance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLampDistance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblLampDistance.Location = new System.Drawing.Point(27, 44);
            this.lblLampDistance.Name = "lblLampDistance";
            this.lblLampDistance.Size = new System.Drawing.Size(70, 18);
            this.lblLampDistance.TabIndex = 92;
            this.lblLampDistance.Text = "Distance";
            // 
            // lblLampEnabled
            // 
            this.lblLampEnabled.AutoSize = true;
            this.lblLampEnabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLampEnabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblLampEnabled.Location = new System.Drawing.Point(27, 10);
            this.lblLampEnabled.Name = "lblLampEnabled";
            this.lblLampEnabled.Size = new System.Drawing.Size(66, 18);
            this.lblLampEnabled.TabIndex = 91;
            this.lblLampEnabled.Text = "Enabled";
            // 
            // picPWM
            // 
            this.picPWM.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x_off;
            this.picPWM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picPWM.Enabled = false;
            this.picPWM.Location = new System.Drawing.Point(467, 105);
            this.picPWM.Name = "picPWM";
            this.picPWM.Size = new System.Drawing.Size(56, 32);
            this.picPWM.TabIndex = 98;
            this.picPWM.TabStop = false;
            this.picPWM.Click += new System.EventHandler(this.picPWM_Click);
            // 
            // picLampEnabled
            // 
            this.picLampEnabled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picLampEnabled.BackgroundImage")));
            this.picLampEnabled.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picLampEnabled.Location = new System.Drawing.Point(467, 3);
            this.picLampEnabled.Name = "picLampEnabled";
            this.picLampEnabled.Size = new System.Drawing.Size(56, 32);
            this.picLampEnabled.TabIndex = 96;
            this.picLampEnabled.TabStop = false;
            this.picLampEnabled.Click += new System.EventHandler(this.picLampEnabled_Click);
            // 
            // lblInformacionPWM
            // 
            this.lblInformacionPWM.ForeColor = System.Drawing.Color.Goldenrod;
            this.lblInformacionPWM.Location = new System.Drawing.Point(464, 140);
            this.lblInformacionPWM.Name = "lblInformacionPWM";
            this.lblInformacionPWM.Size = new System.Drawing.Size(285, 77);
            this.lblInformacionPWM.TabIndex = 110;
            this.lblInformacionPWM.Text = "It is necessary to have the \"encoder\" activated to activate this option.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(560, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 14);
            this.label3.TabIndex = 155;
            this.label3.Text = ".mm";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(560, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 14);
            this.label4.TabIndex = 156;
            this.label4.Text = ".mm";
            // 
            // pnlLamp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblInformacionPWM);
            this.Controls.Add(this.picPWM);
            this.Controls.Add(this.lblPowerPWM);
            this.Controls.Add(this.picLampEnabled);
            this.Controls.Add(this.txtLampOffset);
            this.Controls.Add(this.txtLampDistance);
            this.Controls.Add(this.lblLampOffset);
            this.Controls.Add(this.lblLampDistance);
            this.Controls.Add(this.lblLampEnabled);
            this.Name = "pnlLamp";
            this.Size = new System.Drawing.Size(772, 480);
            ((System.ComponentModel.ISupportInitialize)(this.picPWM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLampEnabled)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
