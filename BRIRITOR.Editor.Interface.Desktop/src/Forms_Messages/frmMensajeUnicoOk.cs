/*
 * Shows a borderless, fixed-size, always-on-top message box with a title, a body, an icon picked
 * by the numbers 1 to 3, an optional "don't show again" checkbox and an optional extra-message
 * panel. The constructor fills the labels and the icon. The Shown event starts a close timer when
 * Milisegundos is nonzero. Clicking the accept image, pressing Escape or Return, and the timer
 * tick all go through picAccept_MouseDown. That handler saves the checkbox state into
 * pNoMostrarMas, disposes the timer and closes the form. Every method catches its own exceptions
 * and logs them instead of throwing.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Messages
{
	/// <summary>Icon names passed straight to frmMensajeUnicoOk (same numbers as its tipo).</summary>
	public enum MensajeIconoMostrar { Error = 1, Info = 2, Warning = 3 }

	/// <summary>Icon names passed straight to frmMensajeUnicoOk (same numbers as its tipo).</summary>
	public enum Frm_Message_Image { Hand_Error = 1, Hand_Ok = 2, Hand_Warning = 3 }

	public class frmMensajeUnicoOk : Form
	{
		/// <summary>
		/// Shared log4net logger written to by every catch block in the class.
		/// </summary>
		private static readonly ILog Log = LogManager.GetLogger(typeof(frmMensajeUnicoOk));

		/// <summary>
		/// Created only in the Shown handler when Milisegundos is nonzero, and set back to null
		/// once the form closes through picAccept_MouseDown.
		/// </summary>
		public Timer tiempoDeEjecucion;

		/// <summary>
		/// Auto-close delay copied from tiempoEnMilisegundos; 0 means the form stays open until the
		/// user closes it.
		/// </summary>
		public int Milisegundos;

		private IContainer components = null;

		private PictureBox picAccept;

		private Label lblTitulo;

		private Label lblCuerpo;

		private PictureBox picImagen;

		private CheckBox chkNoMostrarMas;

		private Panel panel1;

		private Panel pnlMensajeAdicional;

		private Label lblMensajeAdicional;

		public string Titulo
		{
			get;
			set;
		}

		public string Cuerpo
		{
			get;
			set;
		}

		public int tipo
		{
			get;
			set;
		}

		/// <summary>
		/// Stays false unless the checkbox was visible when the form closed, in which case it holds
		/// the checkbox's Checked value.
		/// </summary>
		public bool pNoMostrarMas
		{
			get;
			set;
		}

		/// <summary>
		/// Icon kinds that callers pass by name; each value is the tipo that cambiarIocnoSegunTipo
		/// reads (1 cancel, 2 info, 3 warning).
		/// </summary>
		public enum MessageFormType { Error = 1, InformationOK = 2, Warning = 3 }

		/// <summary>
		/// Like the other icon enums, these values are the tipo numbers that cambiarIocnoSegunTipo
		/// understands.
		/// </summary>
		public enum IconList { iError = 1, iInformaction = 2 }

		public enum MessageIconType { ERROR = 1, WARNING = 3 }

		public enum TipoInformacionMensaje { INFO = 2, WARNING = 3 }

		public enum TipoMensaje { Warning = 3 }

		public enum MessageType { Error = 1, Info = 2 }

		public enum tipoIcono { aviso = 3 }

		/// <summary>
		/// Takes the icon as any of the enums above (or MensajeIconoMostrar, Frm_Message_Image)
		/// and shows it as its number.
		/// </summary>
		public frmMensajeUnicoOk(string titulo, string cuerpo, Enum tipo, bool verBotonOk = true, bool verNoMostrarMas = false, string textoNomostrarMas = "", int tiempoEnMilisegundos = 0, string MensajeAdicional = "")
			: this(titulo, cuerpo, Convert.ToInt32(tipo), verBotonOk, verNoMostrarMas, textoNomostrarMas, tiempoEnMilisegundos, MensajeAdicional)
		{
		}

		/// <summary>
		/// With the default tipo of 0, no icon is shown. A null titulo or cuerpo throws on
		/// ToString(); the exception is caught and logged, and the steps after it are skipped.
		/// </summary>
		public frmMensajeUnicoOk(string titulo, string cuerpo, int tipo = 0, bool verBotonOk = true, bool verNoMostrarMas = false, string textoNomostrarMas = "", int tiempoEnMilisegundos = 0, string MensajeAdicional = "")
		{
			try
			{
				this.InitializeComponent();
				// Lets the form's KeyDown handler see Escape and Return before the focused child
				// control handles them.
				base.KeyPreview = true;
				base.Text = titulo.ToString();
				this.lblTitulo.Text = titulo.ToString();
				this.lblCuerpo.Text = cuerpo.ToString();
				this.chkNoMostrarMas.Text = textoNomostrarMas;
				this.cambiarIocnoSegunTipo(tipo);
				this.Milisegundos = tiempoEnMilisegundos;
				if (!verNoMostrarMas)
				{
					this.chkNoMostrarMas.Visible = false;
				}
				else
				{
					this.chkNoMostrarMas.Visible = true;
				}
				if (!verBotonOk)
				{
					this.picAccept.Visible = false;
				}
				// An empty string leaves the extra-message panel hidden as the designer set it.
				if (MensajeAdicional != string.Empty)
				{
					this.pnlMensajeAdicional.Visible = true;
					this.lblMensajeAdicional.Text = MensajeAdicional;
				}
			}
			catch (Exception message)
			{
				// Logs the full type and method name, then the exception text.
				frmMensajeUnicoOk.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + message.ToString());
			}
		}

		private void frmMensajeUnicoOk_Shown(object sender, EventArgs e)
		{
			try
			{
				// For example, 3000 closes the form about three seconds after it appears. A
				// negative value is rejected by Timer.Interval, and that exception is caught and
				// logged.
				if (this.Milisegundos != 0)
				{
					this.tiempoDeEjecucion = new Timer();
					this.tiempoDeEjecucion.Tick += new EventHandler(this.cerrarPantalla);
					this.tiempoDeEjecucion.Interval = this.Milisegundos;
					this.tiempoDeEjecucion.Start();
				}
			}
			catch (Exception message)
			{
				frmMensajeUnicoOk.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + message.ToString());
			}
		}

		/// <summary>
		/// Reuses the accept path, so a timed close also saves the checkbox and disposes the timer
		/// on the first tick.
		/// </summary>
		private void cerrarPantalla(object sender, EventArgs e)
		{
			this.picAccept_MouseDown(null, null);
		}

		private void picAccept_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// When the checkbox is hidden, pNoMostrarMas keeps its current value.
				if (this.chkNoMostrarMas.Visible)
				{
					this.pNoMostrarMas = this.chkNoMostrarMas.Checked;
				}
				// Stopping the timer before Close keeps it from ticking again. Setting it to null
				// makes later calls skip this block.
				if (this.tiempoDeEjecucion != null)
				{
					this.tiempoDeEjecucion.Stop();
					this.tiempoDeEjecucion.Dispose();
					this.tiempoDeEjecucion = null;
				}
				base.Close();
			}
			catch (Exception message)
			{
				frmMensajeUnicoOk.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + message.ToString());
			}
		}

		/// <summary>
		/// Maps 1 to cancel, 2 to info and 3 to Warning. Any other number clears the icon. Also
		/// used by CambiarTexto to change the icon while the form is open.
		/// </summary>
		public void cambiarIocnoSegunTipo(int tipo)
		{
			try
			{
				if (tipo == 1)
				{
					this.picImagen.BackgroundImage = Resources.cancel;
				}
				else if (tipo == 2)
				{
					this.picImagen.BackgroundImage = Resources.info;
				}
				else if (tipo == 3)
				{
					this.picImagen.BackgroundImage = Resources.Warning;
				}
				else
				{
					this.picImagen.BackgroundImage = null;
				}
			}
			catch (Exception message)
			{
				frmMensajeUnicoOk.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + message.ToString());
			}
		}

		/// <summary>
		/// Escape and Return both close the form the same way as the accept image.
		/// </summary>
		private void frmMensajeUnicoOk_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Escape)
				{
					this.picAccept_MouseDown(null, null);
				}
				else if (e.KeyCode == Keys.Return)
				{
					this.picAccept_MouseDown(null, null);
				}
			}
			catch (Exception message)
			{
				frmMensajeUnicoOk.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + message.ToString());
			}
		}

		/// <summary>
		/// Updates an already open form and repaints it at once. The window caption set in the
		/// constructor is left unchanged.
		/// </summary>
		public void CambiarTexto(string titulo, string cuerpo, int icono)
		{
			try
			{
				this.lblTitulo.Text = titulo;
				this.lblCuerpo.Text = cuerpo;
				this.cambiarIocnoSegunTipo(icono);
				base.Refresh();
			}
			catch (Exception message)
			{
				frmMensajeUnicoOk.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + message.ToString());
			}
		}

		/// <summary>
		/// Hiding the accept image still leaves Escape, Return and the timer able to close the
		/// form.
		/// </summary>
		public void verBotonOk(bool verBoton)
		{
			try
			{
				this.picAccept.Visible = verBoton;
			}
			catch (Exception message)
			{
				frmMensajeUnicoOk.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + message.ToString());
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Accept is wired to MouseDown, so the form closes when the button is pressed rather than
		/// when it is released. Equal minimum and maximum sizes fix the form at 600 by 310.
		/// </summary>
		private void InitializeComponent()
		{
			this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.lblTitulo = new Label();
			this.lblCuerpo = new Label();
			this.picImagen = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.chkNoMostrarMas = new CheckBox();
			this.panel1 = new Panel();
			this.pnlMensajeAdicional = new Panel();
			this.lblMensajeAdicional = new Label();
			((ISupportInitialize)this.picAccept).BeginInit();
			((ISupportInitialize)this.picImagen).BeginInit();
			this.panel1.SuspendLayout();
			this.pnlMensajeAdicional.SuspendLayout();
			base.SuspendLayout();
			this.picAccept.BackgroundImage = Resources.accept;
			this.picAccept.BackgroundImageLayout = ImageLayout.Stretch;
			this.picAccept.Location = new Point(539, 249);
			this.picAccept.Name = "picAccept";
			this.picAccept.Size = new Size(45, 45);
			this.picAccept.TabIndex = 0;
			this.picAccept.TabStop = false;
			this.picAccept.MouseDown += new MouseEventHandler(this.picAccept_MouseDown);
			this.lblTitulo.AutoSize = true;
			this.lblTitulo.Font = new Font("Arial", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblTitulo.ForeColor = Color.FromArgb(0, 32, 91);
			this.lblTitulo.Location = new Point(66, 16);
			this.lblTitulo.Name = "lblTitulo";
			this.lblTitulo.Size = new Size(246, 22);
			this.lblTitulo.TabIndex = 1;
			this.lblTitulo.Text = "Aqui va el título del mensaje";
			this.lblCuerpo.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCuerpo.ForeColor = Color.FromArgb(0, 32, 91);
			this.lblCuerpo.Location = new Point(36, 66);
			this.lblCuerpo.Name = "lblCuerpo";
			this.lblCuerpo.Size = new Size(497, 140);
			this.lblCuerpo.TabIndex = 2;
			this.lblCuerpo.Text = "Aquí va el cuerpo del mensaje";
			this.picImagen.BackgroundImageLayout = ImageLayout.Zoom;
			this.picImagen.Location = new Point(3, 3);
			this.picImagen.Name = "picImagen";
			this.picImagen.Size = new Size(45, 45);
			this.picImagen.TabIndex = 10;
			this.picImagen.TabStop = false;
			this.chkNoMostrarMas.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkNoMostrarMas.ForeColor = Color.FromArgb(0, 32, 91);
			this.chkNoMostrarMas.Location = new Point(3, 260);
			this.chkNoMostrarMas.Name = "chkNoMostrarMas";
			this.chkNoMostrarMas.Size = new Size(530, 37);
			this.chkNoMostrarMas.TabIndex = 11;
			this.chkNoMostrarMas.Text = "No mostrar más avisos relacionados con valores de barcodes";
			this.chkNoMostrarMas.UseVisualStyleBackColor = true;
			this.panel1.BackColor = Color.FromArgb(249, 249, 249);
			this.panel1.Controls.Add(this.pnlMensajeAdicional);
			this.panel1.Controls.Add(this.chkNoMostrarMas);
			this.panel1.Controls.Add(this.picImagen);
			this.panel1.Controls.Add(this.lblCuerpo);
			this.panel1.Controls.Add(this.picAccept);
			this.panel1.Controls.Add(this.lblTitulo);
			this.panel1.Location = new Point(5, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(590, 300);
			this.panel1.TabIndex = 12;
			this.pnlMensajeAdicional.Controls.Add(this.lblMensajeAdicional);
			this.pnlMensajeAdicional.Location = new Point(3, 185);
			this.pnlMensajeAdicional.Name = "pnlMensajeAdicional";
			this.pnlMensajeAdicional.Size = new Size(530, 69);
			this.pnlMensajeAdicional.TabIndex = 13;
			this.pnlMensajeAdicional.Visible = false;
			this.lblMensajeAdicional.AutoSize = true;
			this.lblMensajeAdicional.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblMensajeAdicional.ForeColor = Color.FromArgb(0, 32, 91);
			this.lblMensajeAdicional.Location = new Point(13, 16);
			this.lblMensajeAdicional.Name = "lblMensajeAdicional";
			this.lblMensajeAdicional.Size = new Size(146, 14);
			this.lblMensajeAdicional.TabIndex = 12;
			this.lblMensajeAdicional.Text = "Esto es un mensaje adicional";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(58, 58, 58);
			base.ClientSize = new Size(600, 310);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = FormBorderStyle.None;
			base.MaximumSize = new Size(600, 310);
			base.MinimumSize = new Size(600, 310);
			base.Name = "frmMensajeUnicoOk";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.TopMost = true;
			base.Shown += new EventHandler(this.frmMensajeUnicoOk_Shown);
			base.KeyDown += new KeyEventHandler(this.frmMensajeUnicoOk_KeyDown);
			((ISupportInitialize)this.picAccept).EndInit();
			((ISupportInitialize)this.picImagen).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlMensajeAdicional.ResumeLayout(false);
			this.pnlMensajeAdicional.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
