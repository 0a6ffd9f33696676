/*
 * Asks for three numeric parts of an IP range in three boxes. Each box holds at most three
 * characters, and key presses are filtered by ctrl.comprobarNumeroBorraryDigitos. Accepting pads
 * each part to three digits, joins the parts with dots into rangoIp and sets guardarYSalir to
 * true. Closing with the cancel image sets guardarYSalir to false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
	public class frmNuevoRangoIp : Form
	{
		/// <summary>
		/// Used for the translated prompt text and the key-press filter.
		/// </summary>
		private ctrlPrincipal ctrl;

		/// <summary>
		/// Starts false, so closing through the window's own close button also leaves it false and
		/// rangoIp null.
		/// </summary>
		public bool guardarYSalir;

		public string rangoIp;

		private IContainer components;

		private Panel pnlBottom;

		internal PictureBox picAccept;

		internal PictureBox picClose;

		private TextBoxCustomize ip1;

		private TextBoxCustomize textBoxCustomize1;

		private TextBoxCustomize textBoxCustomize2;

		private Label lblPunto1;

		private Label lblPunto2;

		private Label lblMensaje;

		/// <summary>
		/// The caption is set after InitializeComponent, so titulo replaces the designer text "New
		/// Ip".
		/// </summary>
		public frmNuevoRangoIp(ctrlPrincipal ctrl, string titulo)
		{
			this.InitializeComponent();
			this.ctrl = ctrl;
			this.lblMensaje.Text = ctrl.Traductor("frmMesajeSearchPrintersRange");
			this.Text = titulo;
		}

		/// <summary>
		/// Passes 3 as the digit limit, matching each box's MaxLength.
		/// </summary>
		private void ip1_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.ctrl.comprobarNumeroBorraryDigitos((TextBox)sender, e, 3);
		}

		private void textBoxCustomize1_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.ctrl.comprobarNumeroBorraryDigitos((TextBox)sender, e, 3);
		}

		private void textBoxCustomize2_KeyPress(object sender, KeyPressEventArgs e)
		{
			this.ctrl.comprobarNumeroBorraryDigitos((TextBox)sender, e, 3);
		}

		private void picClose_Click(object sender, EventArgs e)
		{
			this.guardarYSalir = false;
			base.Close();
		}

		private void picAccept_Click(object sender, EventArgs e)
		{
			this.guardarYSalir = true;
			// For example, "10", "0" and "5" give "010.000.005", and an empty box becomes "000".
			this.rangoIp = this.ip1.Text.PadLeft(3, '0') + "." + this.textBoxCustomize1.Text.PadLeft(3, '0') + "." + this.textBoxCustomize2.Text.PadLeft(3, '0');
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlBottom = new Panel();
			this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picClose = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.lblPunto1 = new Label();
			this.lblPunto2 = new Label();
			this.lblMensaje = new Label();
			this.textBoxCustomize2 = new TextBoxCustomize();
			this.textBoxCustomize1 = new TextBoxCustomize();
			this.ip1 = new TextBoxCustomize();
			this.pnlBottom.SuspendLayout();
			((ISupportInitialize)this.picAccept).BeginInit();
			((ISupportInitialize)this.picClose).BeginInit();
			base.SuspendLayout();
			this.pnlBottom.BackColor = Color.FromArgb(216, 216, 216);
			this.pnlBottom.Controls.Add(this.picAccept);
			this.pnlBottom.Controls.Add(this.picClose);
			this.pnlBottom.Dock = DockStyle.Bottom;
			this.pnlBottom.Location = new Point(0, 114);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new Size(484, 52);
			this.pnlBottom.TabIndex = 9;
			this.picAccept.BackgroundImage = Resources.accept;
			this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
			this.picAccept.Location = new Point(427, 3);
			this.picAccept.Name = "picAccept";
			this.picAccept.Size = new Size(45, 45);
			this.picAccept.SizeMode = PictureBoxSizeMode.Zoom;
			this.picAccept.TabIndex = 7;
			this.picAccept.TabStop = false;
			this.picAccept.Click += new EventHandler(this.picAccept_Click);
			this.picClose.BackgroundImage = Resources.cancel;
			this.picClose.BackgroundImageLayout = ImageLayout.Zoom;
			this.picClose.Location = new Point(367, 3);
			this.picClose.Name = "picClose";
			this.picClose.Size = new Size(45, 45);
			this.picClose.SizeMode = PictureBoxSizeMode.Zoom;
			this.picClose.TabIndex = 8;
			this.picClose.TabStop = false;
			this.picClose.Click += new EventHandler(this.picClose_Click);
			this.lblPunto1.AutoSize = true;
			this.lblPunto1.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPunto1.Location = new Point(337, 50);
			this.lblPunto1.Name = "lblPunto1";
			this.lblPunto1.Size = new Size(12, 18);
			this.lblPunto1.TabIndex = 13;
			this.lblPunto1.Text = ".";
			this.lblPunto2.AutoSize = true;
			this.lblPunto2.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblPunto2.Location = new Point(398, 50);
			this.lblPunto2.Name = "lblPunto2";
			this.lblPunto2.Size = new Size(12, 18);
			this.lblPunto2.TabIndex = 14;
			this.lblPunto2.Text = ".";
			this.lblMensaje.AutoSize = true;
			this.lblMensaje.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMensaje.Location = new Point(12, 45);
			this.lblMensaje.Name = "lblMensaje";
			this.lblMensaje.Size = new Size(215, 18);
			this.lblMensaje.TabIndex = 15;
			this.lblMensaje.Text = "Por qué rango desea buscar?";
			this.textBoxCustomize2.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textBoxCustomize2.Location = new Point(416, 42);
			this.textBoxCustomize2.MaxLength = 3;
			this.textBoxCustomize2.Name = "textBoxCustomize2";
			this.textBoxCustomize2.Size = new Size(37, 26);
			this.textBoxCustomize2.TabIndex = 12;
			this.textBoxCustomize2.Text = "192";
			this.textBoxCustomize2.KeyPress += new KeyPressEventHandler(this.textBoxCustomize2_KeyPress);
			this.textBoxCustomize1.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textBoxCustomize1.Location = new Point(355, 41);
			this.textBoxCustomize1.MaxLength = 3;
			this.textBoxCustomize1.Name = "textBoxCustomize1";
			this.textBoxCustomize1.Size = new Size(37, 26);
			this.textBoxCustomize1.TabIndex = 11;
			this.textBoxCustomize1.Text = "192";
			this.textBoxCustomize1.KeyPress += new KeyPressEventHandler(this.textBoxCustomize1_KeyPress);
			this.ip1.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ip1.Location = new Point(294, 41);
			this.ip1.MaxLength = 3;
			this.ip1.Name = "ip1";
			this.ip1.Size = new Size(37, 26);
			this.ip1.TabIndex = 10;
			this.ip1.Text = "192";
			this.ip1.KeyPress += new KeyPressEventHandler(this.ip1_KeyPress);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(249, 249, 249);
			base.ClientSize = new Size(484, 166);
			base.Controls.Add(this.lblMensaje);
			base.Controls.Add(this.lblPunto2);
			base.Controls.Add(this.lblPunto1);
			base.Controls.Add(this.textBoxCustomize2);
			base.Controls.Add(this.textBoxCustomize1);
			base.Controls.Add(this.ip1);
			base.Controls.Add(this.pnlBottom);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "frmNuevoRangoIp";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "New Ip";
			this.pnlBottom.ResumeLayout(false);
			((ISupportInitialize)this.picAccept).EndInit();
			((ISupportInitialize)this.picClose).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
