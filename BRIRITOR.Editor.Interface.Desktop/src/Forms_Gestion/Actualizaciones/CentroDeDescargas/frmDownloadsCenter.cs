/*
 * Shows a fixed-size download center window whose left strip holds five image buttons, each
 * bringing up one of five work panels in the space to its right. The constructor builds the
 * designer controls, translates the title through ctrl, and creates the five panels with the same
 * controller and main form. cargarPaneles then docks the buttons, adds the panels to the form's
 * Controls and selects the Designer one. Each button's MouseDown handler resets every button to
 * its off image and Tag, then walks the form's Controls to show its own panel and hide the rest.
 * Cancel and Escape close the form with salirSinGuardar left true; Enter calls picAccept_Click,
 * which only clears that flag.
 */
namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Actualizaciones.CentroDeDescargas
{
    #region Using Directives

    using System;
    using System.Windows.Forms;
    using BRIRITOR.Editor.Control;
    using System.Collections.Generic;
    using BRIRITOR.Editor.Interface.Desktop.Properties;
    using System.Drawing;
    using log4net;
    using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
    #endregion

    /// <summary> 
    /// Formulario del centro de descargas
    /// </summary>
    public class frmDownloadsCenter : Form
    {
        #region Variables
        /// <summary>
        /// One static logger, looked up by the name "DesignerLog" and shared by every instance of
        /// the form.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Atributo que indica si se habilita el botón HRX
        /// </summary>
        bool habilitarHRX = false;
        #region atributos públicos
        /// <summary>
        /// Controlador principal
        /// </summary>
        public ctrlPrincipal ctrl;

        /// <summary>
        /// Obtiene un diccionario de los idiomas
        /// </summary>
        public Dictionary<string, string> dicIdioma;

        #endregion
        #region atributos privados
        #region paneles Designer
        /// <summary>
        /// The five work panels, created in the constructor and added to this form's Controls by
        /// cargarPaneles. The button handlers find them again by exact runtime type, so a second
        /// control of the same type would be shown alongside the first.
        /// </summary>
        pnlDesigner pnlDesigner;
        pnlNegras pnlNegras;
        pnlAzules pnlAzules;
        pnlDRASANEX pnlDRASANEX;
        pnlHRX pnlHRX;

        #endregion

        #endregion
        /// <summary>
        /// Atributo que indica si el usuario salio sin guardar
        /// </summary>
        public bool salirSinGuardar = true;
        #endregion

        #region bitmaps

        /// <summary>
        ///  Boton Designer on
        /// </summary>
        Bitmap bmpDesignerOn = Resources.DownloadDesignerOn;

        /// <summary>
        ///  Boton Negras on
        /// </summary>
        Bitmap bmpNegrasOn = Resources.DownloadNegrasOn;

        /// <summary>
        /// Boton Azules on
        /// </summary>
        Bitmap bmpAzulesOn = Resources.DownloadAzulesOn;

        /// <summary>
        /// Boton DRASANEX on
        /// </summary>
        Bitmap bmpDRASANEXOn = Resources.DownloadDRASANEXOn;

        /// <summary>
        /// Boton HRX on
        /// </summary>
        Bitmap bmpHRXOn = Resources.DownloadHRXOn;

        /// <summary>
        /// Boton Designer off
        /// </summary>
        Bitmap bmpDesignerOff = Resources.DownloadDesignerOff;

        /// <summary>
        /// Boton Negras off
        /// </summary>
        Bitmap bmpNegrasOff = Resources.DownloadNegrasOff;

        /// <summary>
        /// Boton Azules off
        /// </summary>
        Bitmap bmpAzulesOff = Resources.DownloadAzulesOff;

        /// <summary>
        /// Boton DRASANEX off
        /// </summary>
        Bitmap bmpDRASANEXOff = Resources.DownloadDRASANEXOff;

        /// <summary>
        /// Boton HRX off
        /// </summary>
        Bitmap bmpHRXOff = Resources.DownloadHRXOff;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctrl">controlador principal</param>
        /// <param name="frmmain">formulario principal</param>
        public frmDownloadsCenter(ctrlPrincipal ctrl, FormMain frmmain)
        {
            //Es necesario para el diseñador
            this.InitializeComponent();

            // The KeyPreview property determines whether the
            // key events are passed to the control with focus, 
            // or to the form. When this property is set to True, 
            // the form receives key events.
            this.KeyPreview = true;

            // Stored before ConfigurarIdiomas runs, because that method reads this.ctrl and would
            // otherwise hit a null reference.
            this.ctrl = ctrl;

            ConfigurarIdiomas();

            #region paneles de trabajo

            // Each panel receives the same controller and main form; none is on the form until
            // cargarPaneles adds it to Controls.
            this.pnlDesigner = new pnlDesigner(ctrl, frmmain);
            this.pnlNegras = new pnlNegras(ctrl, frmmain);
            this.pnlAzules = new pnlAzules(ctrl, frmmain);
            this.pnlDRASANEX = new pnlDRASANEX(ctrl, frmmain);
            this.pnlHRX = new pnlHRX(ctrl, frmmain);

            #endregion

            //Cargamos los paneles cada uno en su Visible=true/false 
            //y Tag=on/off
            cargarPaneles();
        }

        private void ConfigurarIdiomas()
        {
            // Replaces the designer title "Download Center" with the text ctrl.Traductor returns
            // for this key.
            this.Text = ctrl.Traductor("Frm_DownloadCenter_Download_Center");
        }

        /// <summary>
        /// Runs once, from the constructor. For each button it sets the on image, docks the button
        /// to the top of pnlLeft, and adds the matching panel to the form. The on images set here
        /// do not last: the final call turns every button off and only Designer back on.
        /// </summary>
        private void cargarPaneles()
        {
            #region Fondos de botones
            //Designer -> on
            picDesigner.BackgroundImage = this.bmpDesignerOn;
            picDesigner.Visible = true;
            picDesigner.Dock = DockStyle.Top;
            // Each BringToFront puts the button at the front of pnlLeft's z-order, and WinForms
            // docks front controls last. Calling them in this order stacks the Top-docked buttons
            // as Designer, Azules, DRASANEX, Negras, HRX from the top down. Reordering these
            // blocks reorders the buttons.
            picDesigner.BringToFront();
            // The panel goes into the form's own Controls, not pnlLeft, so it sits beside pnlLeft
            // and pnlDown and keeps an explicit Location because it is not docked.
            this.Controls.Add(this.pnlDesigner);
            // x = 115 equals pnlLeft's width of 115, so the panel starts just right of the button
            // strip.
            this.pnlDesigner.Location = new Point(115, 0);

            //Azules ->on
            picAzules.BackgroundImage = this.bmpAzulesOn;
            picAzules.Visible = true;
            picAzules.Dock = DockStyle.Top;
            picAzules.BringToFront();
            this.Controls.Add(this.pnlAzules);
            this.pnlAzules.Location = new Point(115, 0);

            //DRASANEX ->on
            picDRASANEX.BackgroundImage = this.bmpDRASANEXOn;
            picDRASANEX.Visible = true;
            picDRASANEX.Dock = DockStyle.Top;
            picDRASANEX.BringToFront();
            this.Controls.Add(this.pnlDRASANEX);
            this.pnlDRASANEX.Location = new Point(115, 0);

            //Negras ->on
            picNegras.BackgroundImage = this.bmpNegrasOn;
            picNegras.Visible = true;
            picNegras.Dock = DockStyle.Top;
            picNegras.BringToFront();
            this.Controls.Add(this.pnlNegras);
            this.pnlNegras.Location = new Point(115, 0);

            //HRX ->on
            picHRX.Visible = false;
            // When called from the constructor, habilitarHRX still holds its initial false, so
            // picHRX stays hidden and pnlLeft keeps its designer color. pnlHRX is still created
            // and added below.
            if (habilitarHRX)
            {
                pnlLeft.BackColor = Color.Silver;
                picHRX.Visible = true;
            }
            // Image, docking and z-order are set even while picHRX is hidden, so the button is
            // already in place if it is shown.
            picHRX.BackgroundImage = this.bmpHRXOn;
            picHRX.Dock = DockStyle.Top;
            picHRX.BringToFront();
            this.Controls.Add(this.pnlHRX);
            this.pnlHRX.Location = new Point(115, 0);
            #endregion
            // Visibility of the work panels is settled by the following call. It hides every
            // control whose exact type is not Panel, apart from the Designer panel.
            DisabledAllsPanelsCarregats();

            //encendemos el primero
            picDesigner_MouseDown(null, null);
        }

        private void DisabledAllsPanelsCarregats()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(UserControl))
                {
                    this.Controls[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Puts all five buttons, the hidden HRX one included, in the off state: off image
        /// stretched to fill the button and Tag "off". Each MouseDown handler calls this first and
        /// then turns its own button back on, so afterwards one button shows on.
        /// </summary>
        private void DisabledAllsPics()
        {
            //seteamos todos los botontes en off
            picDesigner.BackgroundImage = this.bmpDesignerOff;
            picDesigner.BackgroundImageLayout = ImageLayout.Stretch;
            picDesigner.Tag = "off";
            picAzules.BackgroundImage = this.bmpAzulesOff;
            picAzules.BackgroundImageLayout = ImageLayout.Stretch;
            picAzules.Tag = "off";
            picNegras.BackgroundImage = this.bmpNegrasOff;
            picNegras.BackgroundImageLayout = ImageLayout.Stretch;
            picNegras.Tag = "off";
            picDRASANEX.BackgroundImage = this.bmpDRASANEXOff;
            picDRASANEX.BackgroundImageLayout = ImageLayout.Stretch;
            picDRASANEX.Tag = "off";
            picHRX.BackgroundImage = this.bmpHRXOff;
            picHRX.BackgroundImageLayout = ImageLayout.Stretch;
            picHRX.Tag = "off";
        }

        #region eventos de puntas de botones
        /// <summary>
        /// Selects the Designer button and panel. sender and e are never read, which is why
        /// cargarPaneles can call it with nulls.
        /// </summary>
        private void picDesigner_MouseDown(object sender, MouseEventArgs e)
        {
            DisabledAllsPics();
            picDesigner.Tag = "on";
            picDesigner.BackgroundImage = this.bmpDesignerOn;
            picDesigner.BackgroundImageLayout = ImageLayout.Stretch;

            //buscamos el panel al cual le pertenece
            for (int i = 0; i < this.Controls.Count; i++)
            {
                // Exact-type match: only the pnlDesigner control is shown.
                if (this.Controls[i].GetType() == typeof(pnlDesigner))
                {
                    this.Controls[i].Visible = true;
                    // Location is reset on every selection, so the panel returns to just right of
                    // pnlLeft even if it was moved.
                    this.Controls[i].Location = new Point(115, 0);
                }
                else
                {
                    // pnlLeft and pnlDown are created as plain Panel, so this test leaves them
                    // visible. Every other control, the other four work panels included, is
                    // hidden; a control of a class derived from Panel would be hidden too.
                    if (this.Controls[i].GetType() != typeof(System.Windows.Forms.Panel))
                    {
                        this.Controls[i].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as picDesigner_MouseDown, with picAzules and the pnlAzules panel.
        /// </summary>
        private void picAzules_MouseDown(object sender, MouseEventArgs e)
        {
            DisabledAllsPics();
            picAzules.Tag = "on";
            picAzules.BackgroundImage = this.bmpAzulesOn;
            picAzules.BackgroundImageLayout = ImageLayout.Stretch;

            //buscamos el panel al cual le pertenece
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(pnlAzules))
                {
                    this.Controls[i].Visible = true;
                    this.Controls[i].Location = new Point(115, 0);
                }
                else
                {
                    if (this.Controls[i].GetType() != typeof(System.Windows.Forms.Panel))
                    {
                        this.Controls[i].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as picDesigner_MouseDown, with picHRX and pnlHRX. It can only be reached by
        /// mouse while picHRX is visible.
        /// </summary>
        private void picHRX_MouseDown(object sender, MouseEventArgs e)
        {
            DisabledAllsPics();
            picHRX.Tag = "on";
            picHRX.BackgroundImage = this.bmpHRXOn;
            picHRX.BackgroundImageLayout = ImageLayout.Stretch;

            //buscamos el panel al cual le pertenece
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(pnlHRX))
                {
                    this.Controls[i].Visible = true;
                    this.Controls[i].Location = new Point(115, 0);
                }
                else
                {
                    if (this.Controls[i].GetType() != typeof(System.Windows.Forms.Panel))
                    {
                        this.Controls[i].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as picDesigner_MouseDown, with picNegras and the pnlNegras panel.
        /// </summary>
        private void picNegras_MouseDown(object sender, MouseEventArgs e)
        {
            DisabledAllsPics();
            picNegras.Tag = "on";
            picNegras.BackgroundImage = this.bmpNegrasOn;
            picNegras.BackgroundImageLayout = ImageLayout.Stretch;

            //buscamos el panel al cual le pertenece
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(pnlNegras))
                {
                    this.Controls[i].Visible = true;
                    this.Controls[i].Location = new Point(115, 0);
                }
                else
                {
                    if (this.Controls[i].GetType() != typeof(System.Windows.Forms.Panel))
                    {
                        this.Controls[i].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as picDesigner_MouseDown, with picDRASANEX and the pnlDRASANEX panel.
        /// </summary>
        private void picDRASANEX_MouseDown(object sender, MouseEventArgs e)
        {
            DisabledAllsPics();
            picDRASANEX.Tag = "on";
            picDRASANEX.BackgroundImage = this.bmpDRASANEXOn;
            picDRASANEX.BackgroundImageLayout = ImageLayout.Stretch;

            //buscamos el panel al cual le pertenece
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() == typeof(pnlDRASANEX))
                {
                    this.Controls[i].Visible = true;
                    this.Controls[i].Location = new Point(115, 0);
                }
                else
                {
                    if (this.Controls[i].GetType() != typeof(System.Windows.Forms.Panel))
                    {
                        this.Controls[i].Visible = false;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Same effect as picCancel_MouseDown. salirSinGuardar is set before Close, so it already
        /// reads true once the form has closed.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            salirSinGuardar = true;
            this.Close();
        }

        /// <summary>
        /// Both Click and MouseDown on picCancel close the form. MouseDown fires before Click, so a
        /// mouse press closes it through this handler, and the Escape key also comes here.
        /// </summary>
        private void picCancel_MouseDown(object sender, MouseEventArgs e)
        {
            salirSinGuardar = true;
            this.Close();
        }

        #region "botón aceptar"
        /// <summary>
        /// Only clears salirSinGuardar and leaves the form open. It is public and is called with
        /// nulls from the key handler, since neither argument is read.
        /// </summary>
        public void picAccept_Click(object sender, EventArgs e)
        {
            try
            {
                this.salirSinGuardar = false;
            }
            catch
            {
                BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frmMenJuegos = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Properties_sms_Error"), 1, true);
                frmMenJuegos.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Evento Key Down
        /// </summary>
        /// <param name="sender">objeto enviador</param>
        /// <param name="e">argumentos</param>
        void frmDownloadsCenter_KeyDown(object sender, KeyEventArgs e)
        {
            //if the key pressed was ESC => Close Form
            if (e.KeyCode == Keys.Escape)
            {
                // Escape goes through the cancel handler, so salirSinGuardar stays true and the
                // form closes; the return skips the Enter test.
                this.picCancel_MouseDown(null, null);
                return;
            }

            //if the key pressed was Enter => evento picAccept_Click
            if (e.KeyCode == Keys.Return)
            {
                // Enter only clears salirSinGuardar; the form stays open until cancel or Escape
                // closes it.
                this.picAccept_Click(null, null);
            }
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is non-null. The child
            // controls, including the five work panels added to Controls, are released by
            // base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. pnlLeft is 115 wide and docked left with the five 110x100
        /// buttons; pnlDown is 70 high, docked bottom and holds picCancel. Equal minimum and
        /// maximum sizes fix the form at 800x599. The button Locations given here stop applying
        /// once cargarPaneles docks the buttons to the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.picHRX = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picNegras = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picDRASANEX = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAzules = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picDesigner = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHRX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNegras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDRASANEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAzules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDesigner)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlLeft.Controls.Add(this.picHRX);
            this.pnlLeft.Controls.Add(this.picNegras);
            this.pnlLeft.Controls.Add(this.picDRASANEX);
            this.pnlLeft.Controls.Add(this.picAzules);
            this.pnlLeft.Controls.Add(this.picDesigner);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(115, 560);
            this.pnlLeft.TabIndex = 0;
            // 
            // picHRX
            // 
            this.picHRX.Location = new System.Drawing.Point(2, 427);
            this.picHRX.Name = "picHRX";
            this.picHRX.Size = new System.Drawing.Size(110, 100);
            this.picHRX.TabIndex = 5;
            this.picHRX.TabStop = false;
            this.picHRX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picHRX_MouseDown);
            // 
            // picNegras
            // 
            this.picNegras.Location = new System.Drawing.Point(2, 321);
            this.picNegras.Name = "picNegras";
            this.picNegras.Size = new System.Drawing.Size(110, 100);
            this.picNegras.TabIndex = 4;
            this.picNegras.TabStop = false;
            this.picNegras.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picNegras_MouseDown);
            // 
            // picDRASANEX
            // 
            this.picDRASANEX.Location = new System.Drawing.Point(2, 215);
            this.picDRASANEX.Name = "picDRASANEX";
            this.picDRASANEX.Size = new System.Drawing.Size(110, 100);
            this.picDRASANEX.TabIndex = 3;
            this.picDRASANEX.TabStop = false;
            this.picDRASANEX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDRASANEX_MouseDown);
            // 
            // picAzules
            // 
            this.picAzules.Location = new System.Drawing.Point(3, 109);
            this.picAzules.Name = "picAzules";
            this.picAzules.Size = new System.Drawing.Size(110, 100);
            this.picAzules.TabIndex = 1;
            this.picAzules.TabStop = false;
            this.picAzules.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAzules_MouseDown);
            // 
            // picDesigner
            // 
            this.picDesigner.Location = new System.Drawing.Point(3, 3);
            this.picDesigner.Name = "picDesigner";
            this.picDesigner.Size = new System.Drawing.Size(110, 100);
            this.picDesigner.TabIndex = 0;
            this.picDesigner.TabStop = false;
            this.picDesigner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDesigner_MouseDown);
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(115, 490);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(669, 70);
            this.pnlDown.TabIndex = 1;
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(601, 3);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(60, 60);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            this.picCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCancel_MouseDown);
            // 
            // frmDownloadsCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(784, 560);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pnlLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(800, 599);
            this.MinimumSize = new System.Drawing.Size(800, 599);
            this.Name = "frmDownloadsCenter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download Center";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDownloadsCenter_KeyDown);
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHRX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNegras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDRASANEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAzules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDesigner)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Heredados
        /// <summary>
        /// Container for non-visual components; InitializeComponent adds none and leaves it null,
        /// which Dispose checks for.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Panel izquierdo con los botones de selección
        /// </summary>
        private System.Windows.Forms.Panel pnlLeft;

        /// <summary>
        /// Panel para cargar los botones de abajo del formulario
        /// </summary>
        private System.Windows.Forms.Panel pnlDown;

        /// <summary>
        /// Pic para el boton de Designer
        /// </summary>
        private System.Windows.Forms.PictureBox picDesigner;

        /// <summary>
        /// Pic para el boton de DRASANEX
        /// </summary>
        private System.Windows.Forms.PictureBox picDRASANEX;

        /// <summary>
        /// Pic para el boton de Azules
        /// </summary>
        private System.Windows.Forms.PictureBox picAzules;

        /// <summary>
        /// Pic para el boton de cancelar
        /// </summary>
        internal System.Windows.Forms.PictureBox picCancel;

        /// <summary>
        /// Pic para el boton de Negras
        /// </summary>
        private System.Windows.Forms.PictureBox picNegras;

        /// <summary>
        /// Pic para el boton de HRX
        /// </summary>
        private System.Windows.Forms.PictureBox picHRX;

        #endregion

    }
}
