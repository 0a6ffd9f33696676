/*
 * Runs a dialog in which the operator gives each of up to eight printer heads an ID and an ink
 * colour, and hands the result back through two public dictionaries and the SalirYGuardar flag.
 * The constructor resets all slots, binds the colour and ID combos, enables the first cabezales
 * slots and positions the combos from the stored maps, in that order. Once the window is shown,
 * picking an ID swaps it with whichever other slot held it, so active IDs stay distinct, and
 * picking a colour replaces the slot's picture with a coloured one. The big number labels, not the
 * combos, are the state that Accept reads: "-" means inactive and digits are the ID. Handlers find
 * their slot through the designer Name strings, and the ID handler does nothing until the form is
 * Visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using ColorComboBox = BRIRITOR.Editor.Control.ColorComboBox;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion
{
	/// <summary>
	/// Dialog that gives each of up to eight print heads an ID and an ink colour. The big label
	/// lblCabezalN holds the current ID of slot N, and that label is what Accept reads.
	/// </summary>
	public class frmAsignarCabezalAColor : Form
	{
		/// <summary>
		/// Designer container; Dispose releases it only when it is not null.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Supplies the translated colour names through Traductor and the printer type through
		/// machine.PRINTER_TYPE, whose lower-cased text "tjx" selects the TIJ image set. It is
		/// dereferenced by every fill method the constructor calls, so it must be non-null.
		/// </summary>
		public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

		/// <summary>
		/// Slot pictures: picImagen1 to 4 form the top row and picImagen5 to 8 the bottom row. Each
		/// shows the not-available image, the plain head image or a coloured head image, set in
		/// turn by BloquearTodo, inicializarCabezales and cmbColor_SelectedIndexChanged.
		/// </summary>
		private PictureBox picImagen1;

		private PictureBox picImagen2;

		private PictureBox picImagen3;

		private PictureBox picImagen4;

		/// <summary>
		/// Clicking it runs picAccept_Click, which rebuilds both maps from the big labels and
		/// closes with SalirYGuardar true.
		/// </summary>
		internal PictureBox picAccept;

		/// <summary>
		/// Clicking it runs picCancel_Click, which closes with SalirYGuardar false and leaves the
		/// maps as they are.
		/// </summary>
		internal PictureBox picCancel;

		private PictureBox picImagen5;

		private PictureBox picImagen6;

		private PictureBox picImagen7;

		private PictureBox picImagen8;

		/// <summary>
		/// Caption labels with fixed designer text such as "ID Cabezal 1"; nothing in this class
		/// writes them after InitializeComponent, unlike the big lblCabezalN labels.
		/// </summary>
		private Label lblIdCabezal1;

		/// <summary>
		/// Caption "Color" placed beside cmbColor1.
		/// </summary>
		private Label lblColor1;

		/// <summary>
		/// Colour combos hold KeyValuePair&lt;string, string&gt; items, an English key and a
		/// translated Value. That Value is what the colour handler matches and what Accept stores,
		/// read through the combo's Text.
		/// </summary>
		private ColorComboBox.ComboBoxCustomize cmbColor1;

		private ColorComboBox.ComboBoxCustomize cmbColor2;

		private Label lblColor2;

		private Label lblIdCabezal2;

		private ColorComboBox.ComboBoxCustomize cmbColor3;

		private Label lblColor3;

		private Label lblIdCabezal3;

		private ColorComboBox.ComboBoxCustomize cmbColor4;

		private Label lblColor4;

		private Label lblIdCabezal4;

		/// <summary>
		/// Declaration order differs from slot order; the code pairs controls only through the
		/// digit in their names and the fixed arrays, never by declaration position.
		/// </summary>
		private ColorComboBox.ComboBoxCustomize cmbColor8;

		private Label lblColor8;

		private Label lblIdCabezal8;

		private ColorComboBox.ComboBoxCustomize cmbColor7;

		private Label lblColor7;

		private Label lblIdCabezal7;

		private ColorComboBox.ComboBoxCustomize cmbColor6;

		private Label lblColor6;

		private Label lblIdCabezal6;

		private ColorComboBox.ComboBoxCustomize cmbColor5;

		private Label lblColor5;

		private Label lblIdCabezal5;

		/// <summary>
		/// Big ID label for slot 1, 48-point text over the picture.
		/// CambiarIdCabezal_SelectedIndexChanged reads it as the old ID before overwriting it, and
		/// picAccept_Click parses it with Convert.ToInt32.
		/// </summary>
		private Label lblCabezal1;

		private Label lblCabezal2;

		private Label lblCabezal3;

		private Label lblCabezal4;

		private Label lblCabezal5;

		private Label lblCabezal6;

		private Label lblCabezal7;

		private Label lblCabezal8;

		/// <summary>
		/// Number of active heads, expected 1 to 8; slots above it stay disabled and unbound.
		/// </summary>
		public int cabezales;

		/// <summary>
		/// A 760 by 1 pixel dark grey panel drawn as a rule under the title; no logic reads it.
		/// </summary>
		private Panel pnlLineListFonts;

		/// <summary>
		/// Title label with fixed designer text "HEADS OF PRINTER"; it is not passed through
		/// Traductor in this class.
		/// </summary>
		internal Label lblHeadsTitle;

		/// <summary>
		/// ID combos hold KeyValuePair&lt;int, int&gt; items with equal key and value, built by
		/// llenarCombosCabezales only for slots up to cabezales. Each raises
		/// CambiarIdCabezal_SelectedIndexChanged on a change of selection and
		/// GuardarIDAntiguoDelComboSeleccinado_MouseDown on a press.
		/// </summary>
		private ColorComboBox.ComboBoxCustomize cmbIDCabezal1;

		private ColorComboBox.ComboBoxCustomize cmbIDCabezal2;

		private ColorComboBox.ComboBoxCustomize cmbIDCabezal3;

		private ColorComboBox.ComboBoxCustomize cmbIDCabezal4;

		private ColorComboBox.ComboBoxCustomize cmbIDCabezal5;

		private ColorComboBox.ComboBoxCustomize cmbIDCabezal6;

		private ColorComboBox.ComboBoxCustomize cmbIDCabezal7;

		private ColorComboBox.ComboBoxCustomize cmbIDCabezal8;

		/// <summary>
		/// Bottom-docked strip 61 pixels high that holds picAccept and picCancel.
		/// </summary>
		private Panel pnlAceptarCancelar;

		/// <summary>
		/// ID the pressed ID combo showed before its drop-down changed it.
		/// </summary>
		private int valorAntiguoDelCombo;

		/// <summary>
		/// Slot number (1..8) to head ID.
		/// </summary>
		public Dictionary<int, int> pnuevoCabezales = new Dictionary<int, int>();

		/// <summary>
		/// Head ID to translated colour name, as shown in the colour combo.
		/// </summary>
		public Dictionary<int, string> pnuevoColorACabezal = new Dictionary<int, string>();

		/// <summary>
		/// Set true only by Accept; the caller should take the two maps only when it is true.
		/// </summary>
		public bool SalirYGuardar;

		/// <summary>
		/// Order matters here. BloquearTodo marks all eight slots inactive before
		/// inicializarCabezales re-enables the first cabezales. The combos must be bound before
		/// seleccionarValoresIniciales positions them. inicializarCabezales replaces every picture,
		/// so any colour picture set while the colour combos were being bound is discarded.
		/// </summary>
		public frmAsignarCabezalAColor(ctrlPrincipal ctrl, int cabezales, Dictionary<int, int> dicIDCabezales, Dictionary<int, string> dicColorCabezales)
		{
			// Must come first: every control field touched below is null until InitializeComponent
			// creates it.
			this.InitializeComponent();
			// Stored before BloquearTodo and the fill methods run, because they call
			// ctrl.Traductor and read ctrl.machine.
			this.ctrl = ctrl;
			// Any int is accepted here; only 1 to 8 produce active slots, and any other value
			// leaves every slot inactive.
			this.cabezales = cabezales;
			// The caller's dictionary objects are held by reference; seleccionarValoresIniciales
			// only reads them, and only picAccept_Click replaces these fields.
			this.pnuevoCabezales = dicIDCabezales;
			this.pnuevoColorACabezal = dicColorCabezales;
			// A null map counts as nothing stored, since its empty replacement never matches
			// cabezales. seleccionarValoresIniciales then gives slot i the ID i.
			if (this.pnuevoCabezales == null)
			{
				this.pnuevoCabezales = new Dictionary<int, int>();
			}
			if (this.pnuevoColorACabezal == null)
			{
				this.pnuevoColorACabezal = new Dictionary<int, string>();
			}
			this.BloquearTodo();
			this.llenarCombosColor();
			// Binding each ID combo can raise CambiarIdCabezal_SelectedIndexChanged, which returns
			// at once because the form is not yet Visible, so no swap runs during construction.
			this.llenarCombosCabezales();
			// The "1" to "n" texts it writes into the big labels are the IDs kept when the stored
			// maps do not match cabezales.
			this.inicializarCabezales();
			// Colour indexes set here that differ from 0 raise the colour handler at once, so
			// those slots already show their coloured picture when this returns.
			this.seleccionarValoresIniciales();
			// A stored colour left at index 0 raises no change event, so its picture is set here.
			if (this.cabezales >= 2 && this.pnuevoCabezales.Count == this.cabezales)
			{
				// Listed in slot order; Enabled picks out the first cabezales combos, since
				// BloquearTodo disabled all eight and inicializarCabezales re-enabled only those.
				foreach (ComboBox cmb in new ComboBox[] { this.cmbColor1, this.cmbColor2, this.cmbColor3, this.cmbColor4, this.cmbColor5, this.cmbColor6, this.cmbColor7, this.cmbColor8 })
				{
					if (cmb.Enabled)
					{
						// The combo is passed as sender because the handler picks the picture by
						// the sender's Name; e is never read, so EventArgs.Empty is enough. Slots
						// already handled simply get the same image again.
						this.cmbColor_SelectedIndexChanged(cmb, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Every picture is first set to the printer type's "not available" image. Then the first
		/// cabezales slots get the head image, their number and enabled combos. A cabezales outside
		/// 1..8 leaves all eight unavailable.
		/// </summary>
		public void inicializarCabezales()
		{
			// The printer type's text is lower-cased before comparing, so "TJX" and "tjx" both
			// select the TIJ images.
			if (this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx"))
			{
				// TJX printers get the TIJ not-available image in all eight slots, replacing the
				// Nocabezal image BloquearTodo set.
				this.picImagen1.BackgroundImage = Resources.TIJ_1NoAvailable;
				this.picImagen2.BackgroundImage = Resources.TIJ_1NoAvailable;
				this.picImagen3.BackgroundImage = Resources.TIJ_1NoAvailable;
				this.picImagen4.BackgroundImage = Resources.TIJ_1NoAvailable;
				this.picImagen5.BackgroundImage = Resources.TIJ_1NoAvailable;
				this.picImagen6.BackgroundImage = Resources.TIJ_1NoAvailable;
				this.picImagen7.BackgroundImage = Resources.TIJ_1NoAvailable;
				this.picImagen8.BackgroundImage = Resources.TIJ_1NoAvailable;
			}
			else
			{
				// Other printer types keep Nocabezal, the same image BloquearTodo already set.
				this.picImagen1.BackgroundImage = Resources.Nocabezal;
				this.picImagen2.BackgroundImage = Resources.Nocabezal;
				this.picImagen3.BackgroundImage = Resources.Nocabezal;
				this.picImagen4.BackgroundImage = Resources.Nocabezal;
				this.picImagen5.BackgroundImage = Resources.Nocabezal;
				this.picImagen6.BackgroundImage = Resources.Nocabezal;
				this.picImagen7.BackgroundImage = Resources.Nocabezal;
				this.picImagen8.BackgroundImage = Resources.Nocabezal;
			}
			// The same lower-cased tjx test picks the image for active slots: TIJ_1 here,
			// Resources.cabezal in the else branch.
			if (this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx"))
			{
				// C# cases do not fall through, so each case repeats the work for every slot below
				// its number: case n enables slots 1 to n. Example: cabezales 3 writes "1", "2",
				// "3" into the first three big labels and enables their ID and colour combos,
				// while slots 4 to 8 keep "-" and disabled combos.
				switch (this.cabezales)
				{
				case 1:
					// This "1" is the initial ID; picAccept_Click saves it unless
					// seleccionarValoresIniciales or an ID change overwrites it.
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.TIJ_1;
					// Enabling matters beyond looks: the constructor's picture loop selects slots
					// by Enabled, and only enabled combos receive the presses that
					// GuardarIDAntiguoDelComboSeleccinado_MouseDown handles.
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					break;
				case 2:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					break;
				case 3:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					break;
				case 4:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					this.lblCabezal4.Text = "4";
					this.picImagen4.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal4.Enabled = true;
					this.cmbColor4.Enabled = true;
					break;
				case 5:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					this.lblCabezal4.Text = "4";
					this.picImagen4.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal4.Enabled = true;
					this.cmbColor4.Enabled = true;
					this.lblCabezal5.Text = "5";
					this.picImagen5.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal5.Enabled = true;
					this.cmbColor5.Enabled = true;
					break;
				case 6:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					this.lblCabezal4.Text = "4";
					this.picImagen4.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal4.Enabled = true;
					this.cmbColor4.Enabled = true;
					this.lblCabezal5.Text = "5";
					this.picImagen5.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal5.Enabled = true;
					this.cmbColor5.Enabled = true;
					this.lblCabezal6.Text = "6";
					this.picImagen6.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal6.Enabled = true;
					this.cmbColor6.Enabled = true;
					break;
				case 7:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					this.lblCabezal4.Text = "4";
					this.picImagen4.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal4.Enabled = true;
					this.cmbColor4.Enabled = true;
					this.lblCabezal5.Text = "5";
					this.picImagen5.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal5.Enabled = true;
					this.cmbColor5.Enabled = true;
					this.lblCabezal6.Text = "6";
					this.picImagen6.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal6.Enabled = true;
					this.cmbColor6.Enabled = true;
					this.lblCabezal7.Text = "7";
					this.picImagen7.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal7.Enabled = true;
					this.cmbColor7.Enabled = true;
					break;
				// Eight is the largest count with a case; any larger cabezales matches nothing and
				// leaves every slot inactive with its not-available picture.
				case 8:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					this.lblCabezal4.Text = "4";
					this.picImagen4.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal4.Enabled = true;
					this.cmbColor4.Enabled = true;
					this.lblCabezal5.Text = "5";
					this.picImagen5.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal5.Enabled = true;
					this.cmbColor5.Enabled = true;
					this.lblCabezal6.Text = "6";
					this.picImagen6.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal6.Enabled = true;
					this.cmbColor6.Enabled = true;
					this.lblCabezal7.Text = "7";
					this.picImagen7.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal7.Enabled = true;
					this.cmbColor7.Enabled = true;
					this.lblCabezal8.Text = "8";
					this.picImagen8.BackgroundImage = Resources.TIJ_1;
					this.cmbIDCabezal8.Enabled = true;
					this.cmbColor8.Enabled = true;
					break;
				}
			}
			else
			{
				// Non-tjx branch: identical labels and enabling, but with the generic cabezal head
				// picture.
				switch (this.cabezales)
				{
				case 1:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					break;
				case 2:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					break;
				case 3:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					break;
				case 4:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					this.lblCabezal4.Text = "4";
					this.picImagen4.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal4.Enabled = true;
					this.cmbColor4.Enabled = true;
					break;
				case 5:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					this.lblCabezal4.Text = "4";
					this.picImagen4.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal4.Enabled = true;
					this.cmbColor4.Enabled = true;
					this.lblCabezal5.Text = "5";
					this.picImagen5.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal5.Enabled = true;
					this.cmbColor5.Enabled = true;
					break;
				case 6:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					this.lblCabezal4.Text = "4";
					this.picImagen4.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal4.Enabled = true;
					this.cmbColor4.Enabled = true;
					this.lblCabezal5.Text = "5";
					this.picImagen5.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal5.Enabled = true;
					this.cmbColor5.Enabled = true;
					this.lblCabezal6.Text = "6";
					this.picImagen6.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal6.Enabled = true;
					this.cmbColor6.Enabled = true;
					break;
				case 7:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					this.lblCabezal4.Text = "4";
					this.picImagen4.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal4.Enabled = true;
					this.cmbColor4.Enabled = true;
					this.lblCabezal5.Text = "5";
					this.picImagen5.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal5.Enabled = true;
					this.cmbColor5.Enabled = true;
					this.lblCabezal6.Text = "6";
					this.picImagen6.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal6.Enabled = true;
					this.cmbColor6.Enabled = true;
					this.lblCabezal7.Text = "7";
					this.picImagen7.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal7.Enabled = true;
					this.cmbColor7.Enabled = true;
					break;
				case 8:
					this.lblCabezal1.Text = "1";
					this.picImagen1.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal1.Enabled = true;
					this.cmbColor1.Enabled = true;
					this.lblCabezal2.Text = "2";
					this.picImagen2.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal2.Enabled = true;
					this.cmbColor2.Enabled = true;
					this.lblCabezal3.Text = "3";
					this.picImagen3.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal3.Enabled = true;
					this.cmbColor3.Enabled = true;
					this.lblCabezal4.Text = "4";
					this.picImagen4.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal4.Enabled = true;
					this.cmbColor4.Enabled = true;
					this.lblCabezal5.Text = "5";
					this.picImagen5.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal5.Enabled = true;
					this.cmbColor5.Enabled = true;
					this.lblCabezal6.Text = "6";
					this.picImagen6.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal6.Enabled = true;
					this.cmbColor6.Enabled = true;
					this.lblCabezal7.Text = "7";
					this.picImagen7.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal7.Enabled = true;
					this.cmbColor7.Enabled = true;
					this.lblCabezal8.Text = "8";
					this.picImagen8.BackgroundImage = Resources.cabezal;
					this.cmbIDCabezal8.Enabled = true;
					this.cmbColor8.Enabled = true;
					break;
				}
			}
		}

		/// <summary>
		/// Resets all eight slots to the inactive state: "-", no-head picture, combos disabled.
		/// picAccept_Click reads "-" in a big label as an unused slot, so this must run before any
		/// label is given an ID.
		/// </summary>
		public void BloquearTodo()
		{
			// The "-" text is the inactive marker; any slot that keeps it is left out of both maps
			// by picAccept_Click.
			this.lblCabezal1.Text = "-";
			this.lblCabezal2.Text = "-";
			this.lblCabezal3.Text = "-";
			this.lblCabezal4.Text = "-";
			this.lblCabezal5.Text = "-";
			this.lblCabezal6.Text = "-";
			this.lblCabezal7.Text = "-";
			this.lblCabezal8.Text = "-";
			// Nocabezal is used for every printer type here; inicializarCabezales later
			// substitutes the TIJ not-available image on tjx printers.
			this.picImagen1.BackgroundImage = Resources.Nocabezal;
			this.picImagen2.BackgroundImage = Resources.Nocabezal;
			this.picImagen3.BackgroundImage = Resources.Nocabezal;
			this.picImagen4.BackgroundImage = Resources.Nocabezal;
			this.picImagen5.BackgroundImage = Resources.Nocabezal;
			this.picImagen6.BackgroundImage = Resources.Nocabezal;
			this.picImagen7.BackgroundImage = Resources.Nocabezal;
			this.picImagen8.BackgroundImage = Resources.Nocabezal;
			// ID combos above cabezales stay disabled and are never bound, so their item lists
			// stay empty, which traerComboQueHayQueCambiar tests.
			this.cmbIDCabezal1.Enabled = false;
			this.cmbIDCabezal2.Enabled = false;
			this.cmbIDCabezal3.Enabled = false;
			this.cmbIDCabezal4.Enabled = false;
			this.cmbIDCabezal5.Enabled = false;
			this.cmbIDCabezal6.Enabled = false;
			this.cmbIDCabezal7.Enabled = false;
			this.cmbIDCabezal8.Enabled = false;
			// Colour combos are disabled as well, and their Enabled state is what the
			// constructor's loop later tests to find active slots.
			this.cmbColor1.Enabled = false;
			this.cmbColor2.Enabled = false;
			this.cmbColor3.Enabled = false;
			this.cmbColor4.Enabled = false;
			this.cmbColor5.Enabled = false;
			this.cmbColor6.Enabled = false;
			this.cmbColor7.Enabled = false;
			this.cmbColor8.Enabled = false;
		}

		/// <summary>
		/// Keys are the English colour names and values the translated text that is shown. The
		/// colour handler and CambiarIndexDelComboDeColor compare against the translated value, so
		/// all three must use the same Traductor keys. All eight combos are bound, active or not.
		/// </summary>
		private void llenarCombosColor()
		{
			// Keys are fixed English names, so the four entries never clash even if two
			// translations happen to be equal.
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			// Each displayed value is whatever ctrl.Traductor returns for its key when the dialog
			// is built.
			dictionary.Add("Black", this.ctrl.Traductor("Frm_Tools_Black"));
			dictionary.Add("Red", this.ctrl.Traductor("Frm_Tools_Red"));
			dictionary.Add("Green", this.ctrl.Traductor("Frm_Tools_Green"));
			dictionary.Add("Blue", this.ctrl.Traductor("Frm_Tools_Blue"));
			// Each combo gets its own BindingSource. Combos sharing one would share its current
			// position, so picking a colour in one would change them all.
			this.cmbColor1.DataSource = new BindingSource(dictionary, null);
			// DisplayMember Value shows the translated name, so cmbColor1.Text, which
			// picAccept_Click stores, is the translated name and not the English key.
			this.cmbColor1.DisplayMember = "Value";
			// ValueMember Key makes SelectedValue the English name; the handlers here read the
			// item's Value through SelectedItem instead.
			this.cmbColor1.ValueMember = "Key";
			// The same dictionary instance feeds all eight combos; only the BindingSource, and
			// with it the current position, differs per combo.
			this.cmbColor2.DataSource = new BindingSource(dictionary, null);
			this.cmbColor2.DisplayMember = "Value";
			this.cmbColor2.ValueMember = "Key";
			this.cmbColor3.DataSource = new BindingSource(dictionary, null);
			this.cmbColor3.DisplayMember = "Value";
			this.cmbColor3.ValueMember = "Key";
			this.cmbColor4.DataSource = new BindingSource(dictionary, null);
			this.cmbColor4.DisplayMember = "Value";
			this.cmbColor4.ValueMember = "Key";
			this.cmbColor5.DataSource = new BindingSource(dictionary, null);
			this.cmbColor5.DisplayMember = "Value";
			this.cmbColor5.ValueMember = "Key";
			this.cmbColor6.DataSource = new BindingSource(dictionary, null);
			this.cmbColor6.DisplayMember = "Value";
			this.cmbColor6.ValueMember = "Key";
			this.cmbColor7.DataSource = new BindingSource(dictionary, null);
			this.cmbColor7.DisplayMember = "Value";
			this.cmbColor7.ValueMember = "Key";
			this.cmbColor8.DataSource = new BindingSource(dictionary, null);
			this.cmbColor8.DisplayMember = "Value";
			this.cmbColor8.ValueMember = "Key";
		}

		/// <summary>
		/// Offers IDs 1..cabezales with key equal to value, so SelectedValue and the shown number
		/// are the same ID. Only the first cabezales ID combos are bound. The rest stay empty, and
		/// traerComboQueHayQueCambiar relies on that to skip them. A cabezales of 0 or below, or
		/// above 8, binds none.
		/// </summary>
		private void llenarCombosCabezales()
		{
			// Example: cabezales 3 gives {1:1, 2:2, 3:3}, shared as data by three separate
			// BindingSources.
			Dictionary<int, int> dictionary = new Dictionary<int, int>();
			// For cabezales of 0 or less the loop adds nothing; above 8 it fills the dictionary
			// but no case below binds it.
			for (int i = 1; i <= this.cabezales; i++)
			{
				dictionary.Add(i, i);
			}
			// As in inicializarCabezales, each case binds every slot from 1 up to its number,
			// since cases do not fall through.
			switch (this.cabezales)
			{
			case 1:
				// Binding a non-empty list moves the combo to index 0, ID 1;
				// seleccionarValoresIniciales repositions it afterwards.
				this.cmbIDCabezal1.DataSource = new BindingSource(dictionary, null);
				// Value and Key are equal here, so the shown number and the boxed int returned by
				// SelectedValue are the same ID.
				this.cmbIDCabezal1.DisplayMember = "Value";
				this.cmbIDCabezal1.ValueMember = "Key";
				break;
			case 2:
				this.cmbIDCabezal1.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal1.DisplayMember = "Value";
				this.cmbIDCabezal1.ValueMember = "Key";
				this.cmbIDCabezal2.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal2.DisplayMember = "Value";
				this.cmbIDCabezal2.ValueMember = "Key";
				break;
			case 3:
				this.cmbIDCabezal1.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal1.DisplayMember = "Value";
				this.cmbIDCabezal1.ValueMember = "Key";
				this.cmbIDCabezal2.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal2.DisplayMember = "Value";
				this.cmbIDCabezal2.ValueMember = "Key";
				this.cmbIDCabezal3.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal3.DisplayMember = "Value";
				this.cmbIDCabezal3.ValueMember = "Key";
				break;
			case 4:
				this.cmbIDCabezal1.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal1.DisplayMember = "Value";
				this.cmbIDCabezal1.ValueMember = "Key";
				this.cmbIDCabezal2.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal2.DisplayMember = "Value";
				this.cmbIDCabezal2.ValueMember = "Key";
				this.cmbIDCabezal3.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal3.DisplayMember = "Value";
				this.cmbIDCabezal3.ValueMember = "Key";
				this.cmbIDCabezal4.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal4.DisplayMember = "Value";
				this.cmbIDCabezal4.ValueMember = "Key";
				break;
			case 5:
				this.cmbIDCabezal1.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal1.DisplayMember = "Value";
				this.cmbIDCabezal1.ValueMember = "Key";
				this.cmbIDCabezal2.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal2.DisplayMember = "Value";
				this.cmbIDCabezal2.ValueMember = "Key";
				this.cmbIDCabezal3.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal3.DisplayMember = "Value";
				this.cmbIDCabezal3.ValueMember = "Key";
				this.cmbIDCabezal4.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal4.DisplayMember = "Value";
				this.cmbIDCabezal4.ValueMember = "Key";
				this.cmbIDCabezal5.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal5.DisplayMember = "Value";
				this.cmbIDCabezal5.ValueMember = "Key";
				break;
			case 6:
				this.cmbIDCabezal1.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal1.DisplayMember = "Value";
				this.cmbIDCabezal1.ValueMember = "Key";
				this.cmbIDCabezal2.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal2.DisplayMember = "Value";
				this.cmbIDCabezal2.ValueMember = "Key";
				this.cmbIDCabezal3.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal3.DisplayMember = "Value";
				this.cmbIDCabezal3.ValueMember = "Key";
				this.cmbIDCabezal4.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal4.DisplayMember = "Value";
				this.cmbIDCabezal4.ValueMember = "Key";
				this.cmbIDCabezal5.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal5.DisplayMember = "Value";
				this.cmbIDCabezal5.ValueMember = "Key";
				this.cmbIDCabezal6.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal6.DisplayMember = "Value";
				this.cmbIDCabezal6.ValueMember = "Key";
				break;
			case 7:
				this.cmbIDCabezal1.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal1.DisplayMember = "Value";
				this.cmbIDCabezal1.ValueMember = "Key";
				this.cmbIDCabezal2.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal2.DisplayMember = "Value";
				this.cmbIDCabezal2.ValueMember = "Key";
				this.cmbIDCabezal3.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal3.DisplayMember = "Value";
				this.cmbIDCabezal3.ValueMember = "Key";
				this.cmbIDCabezal4.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal4.DisplayMember = "Value";
				this.cmbIDCabezal4.ValueMember = "Key";
				this.cmbIDCabezal5.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal5.DisplayMember = "Value";
				this.cmbIDCabezal5.ValueMember = "Key";
				this.cmbIDCabezal6.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal6.DisplayMember = "Value";
				this.cmbIDCabezal6.ValueMember = "Key";
				this.cmbIDCabezal7.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal7.DisplayMember = "Value";
				this.cmbIDCabezal7.ValueMember = "Key";
				break;
			case 8:
				this.cmbIDCabezal1.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal1.DisplayMember = "Value";
				this.cmbIDCabezal1.ValueMember = "Key";
				this.cmbIDCabezal2.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal2.DisplayMember = "Value";
				this.cmbIDCabezal2.ValueMember = "Key";
				this.cmbIDCabezal3.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal3.DisplayMember = "Value";
				this.cmbIDCabezal3.ValueMember = "Key";
				this.cmbIDCabezal4.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal4.DisplayMember = "Value";
				this.cmbIDCabezal4.ValueMember = "Key";
				this.cmbIDCabezal5.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal5.DisplayMember = "Value";
				this.cmbIDCabezal5.ValueMember = "Key";
				this.cmbIDCabezal6.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal6.DisplayMember = "Value";
				this.cmbIDCabezal6.ValueMember = "Key";
				this.cmbIDCabezal7.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal7.DisplayMember = "Value";
				this.cmbIDCabezal7.ValueMember = "Key";
				this.cmbIDCabezal8.DataSource = new BindingSource(dictionary, null);
				this.cmbIDCabezal8.DisplayMember = "Value";
				this.cmbIDCabezal8.ValueMember = "Key";
				break;
			}
		}

		/// <summary>
		/// Maps a translated colour name back to its position in the colour combos: 0 Black, 1 Red,
		/// 2 Green, 3 Blue, the order in which llenarCombosColor adds them. Text matching no
		/// current translation, such as a name saved under another language, yields 0, which is
		/// Black. If two translations coincide, the later test wins.
		/// </summary>
		private int CambiarIndexDelComboDeColor(string color)
		{
			// Starting at 0 is what makes unmatched text fall back to Black.
			int result = 0;
			// color must be non-null; a null value taken from pnuevoColorACabezal throws
			// NullReferenceException at this Equals call.
			if (color.Equals(this.ctrl.Traductor("Frm_Tools_Black")))
			{
				result = 0;
			}
			// Plain if tests rather than else-if: all four comparisons run, each calling Traductor
			// again.
			if (color.Equals(this.ctrl.Traductor("Frm_Tools_Red")))
			{
				result = 1;
			}
			if (color.Equals(this.ctrl.Traductor("Frm_Tools_Green")))
			{
				result = 2;
			}
			if (color.Equals(this.ctrl.Traductor("Frm_Tools_Blue")))
			{
				result = 3;
			}
			// Example: with English translations, "Green" gives 2, the position of Green in the
			// bound list.
			return result;
		}

		/// <summary>
		/// Positions the ID and colour combos from the stored maps when they describe exactly
		/// cabezales heads. Otherwise slot i gets the ID i. pnuevoCabezales needs keys 1..cabezales
		/// with IDs in that range, and pnuevoColorACabezal needs an entry for each of those IDs; a
		/// missing key throws KeyNotFoundException. A cabezales of 1, or outside 2..8, selects
		/// nothing here.
		/// </summary>
		private void seleccionarValoresIniciales()
		{
			int num = this.cabezales;
			// Two heads are handled in the else branch; the switch covers 3 to 8.
			if (num != 2)
			{
				switch (num)
				{
				case 3:
					// Only Count is tested, so a map of the right size but keys other than 1 to 3
					// fails at the indexer. Example: {1:3, 2:1, 3:2} with colours {1: Red, 2:
					// Blue, 3: Black} in translated text gives slot 1 ID 3 and Black (index 0),
					// slot 2 ID 1 and Red (1), slot 3 ID 2 and Blue (3).
					if (this.pnuevoCabezales.Count == 3)
					{
						// These assignments do not start the swap logic, because the form is not
						// yet Visible, so a stored map with repeated IDs is shown as it is.
						this.cmbIDCabezal1.SelectedValue = this.pnuevoCabezales[1];
						this.cmbIDCabezal2.SelectedValue = this.pnuevoCabezales[2];
						this.cmbIDCabezal3.SelectedValue = this.pnuevoCabezales[3];
						// The colour is looked up by the ID now selected, not by slot number,
						// because pnuevoColorACabezal is keyed by ID.
						this.cmbColor1.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal1.SelectedValue)]);
						this.cmbColor2.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal2.SelectedValue)]);
						this.cmbColor3.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal3.SelectedValue)]);
						// Labels are written only after every combo is positioned, as the change
						// handler does not act before the window is shown.
						this.lblCabezal1.Text = this.cmbIDCabezal1.SelectedValue.ToString();
						this.lblCabezal2.Text = this.cmbIDCabezal2.SelectedValue.ToString();
						this.lblCabezal3.Text = this.cmbIDCabezal3.SelectedValue.ToString();
					}
					else
					{
						// SelectedIndex k shows ID k+1 because the ID list is 1..n in order; the
						// labels already show those IDs from inicializarCabezales.
						this.cmbIDCabezal1.SelectedIndex = 0;
						this.cmbIDCabezal2.SelectedIndex = 1;
						this.cmbIDCabezal3.SelectedIndex = 2;
					}
					break;
				case 4:
					// Cases 4 to 8 follow the case-3 pattern with one more slot each; only the
					// count and the list of slots change.
					if (this.pnuevoCabezales.Count == 4)
					{
						this.cmbIDCabezal1.SelectedValue = this.pnuevoCabezales[1];
						this.cmbIDCabezal2.SelectedValue = this.pnuevoCabezales[2];
						this.cmbIDCabezal3.SelectedValue = this.pnuevoCabezales[3];
						this.cmbIDCabezal4.SelectedValue = this.pnuevoCabezales[4];
						this.cmbColor1.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal1.SelectedValue)]);
						this.cmbColor2.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal2.SelectedValue)]);
						this.cmbColor3.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal3.SelectedValue)]);
						this.cmbColor4.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal4.SelectedValue)]);
						this.lblCabezal1.Text = this.cmbIDCabezal1.SelectedValue.ToString();
						this.lblCabezal2.Text = this.cmbIDCabezal2.SelectedValue.ToString();
						this.lblCabezal3.Text = this.cmbIDCabezal3.SelectedValue.ToString();
						this.lblCabezal4.Text = this.cmbIDCabezal4.SelectedValue.ToString();
					}
					else
					{
						this.cmbIDCabezal1.SelectedIndex = 0;
						this.cmbIDCabezal2.SelectedIndex = 1;
						this.cmbIDCabezal3.SelectedIndex = 2;
						this.cmbIDCabezal4.SelectedIndex = 3;
					}
					break;
				case 5:
					if (this.pnuevoCabezales.Count == 5)
					{
						this.cmbIDCabezal1.SelectedValue = this.pnuevoCabezales[1];
						this.cmbIDCabezal2.SelectedValue = this.pnuevoCabezales[2];
						this.cmbIDCabezal3.SelectedValue = this.pnuevoCabezales[3];
						this.cmbIDCabezal4.SelectedValue = this.pnuevoCabezales[4];
						this.cmbIDCabezal5.SelectedValue = this.pnuevoCabezales[5];
						this.cmbColor1.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal1.SelectedValue)]);
						this.cmbColor2.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal2.SelectedValue)]);
						this.cmbColor3.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal3.SelectedValue)]);
						this.cmbColor4.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal4.SelectedValue)]);
						this.cmbColor5.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal5.SelectedValue)]);
						this.lblCabezal1.Text = this.cmbIDCabezal1.SelectedValue.ToString();
						this.lblCabezal2.Text = this.cmbIDCabezal2.SelectedValue.ToString();
						this.lblCabezal3.Text = this.cmbIDCabezal3.SelectedValue.ToString();
						this.lblCabezal4.Text = this.cmbIDCabezal4.SelectedValue.ToString();
						this.lblCabezal5.Text = this.cmbIDCabezal5.SelectedValue.ToString();
					}
					else
					{
						this.cmbIDCabezal1.SelectedIndex = 0;
						this.cmbIDCabezal2.SelectedIndex = 1;
						this.cmbIDCabezal3.SelectedIndex = 2;
						this.cmbIDCabezal4.SelectedIndex = 3;
						this.cmbIDCabezal5.SelectedIndex = 4;
					}
					break;
				case 6:
					if (this.pnuevoCabezales.Count == 6)
					{
						this.cmbIDCabezal1.SelectedValue = this.pnuevoCabezales[1];
						this.cmbIDCabezal2.SelectedValue = this.pnuevoCabezales[2];
						this.cmbIDCabezal3.SelectedValue = this.pnuevoCabezales[3];
						this.cmbIDCabezal4.SelectedValue = this.pnuevoCabezales[4];
						this.cmbIDCabezal5.SelectedValue = this.pnuevoCabezales[5];
						this.cmbIDCabezal6.SelectedValue = this.pnuevoCabezales[6];
						this.cmbColor1.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal1.SelectedValue)]);
						this.cmbColor2.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal2.SelectedValue)]);
						this.cmbColor3.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal3.SelectedValue)]);
						this.cmbColor4.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal4.SelectedValue)]);
						this.cmbColor5.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal5.SelectedValue)]);
						this.cmbColor6.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal6.SelectedValue)]);
						this.lblCabezal1.Text = this.cmbIDCabezal1.SelectedValue.ToString();
						this.lblCabezal2.Text = this.cmbIDCabezal2.SelectedValue.ToString();
						this.lblCabezal3.Text = this.cmbIDCabezal3.SelectedValue.ToString();
						this.lblCabezal4.Text = this.cmbIDCabezal4.SelectedValue.ToString();
						this.lblCabezal5.Text = this.cmbIDCabezal5.SelectedValue.ToString();
						this.lblCabezal6.Text = this.cmbIDCabezal6.SelectedValue.ToString();
					}
					else
					{
						this.cmbIDCabezal1.SelectedIndex = 0;
						this.cmbIDCabezal2.SelectedIndex = 1;
						this.cmbIDCabezal3.SelectedIndex = 2;
						this.cmbIDCabezal4.SelectedIndex = 3;
						this.cmbIDCabezal5.SelectedIndex = 4;
						this.cmbIDCabezal6.SelectedIndex = 5;
					}
					break;
				case 7:
					if (this.pnuevoCabezales.Count == 7)
					{
						this.cmbIDCabezal1.SelectedValue = this.pnuevoCabezales[1];
						this.cmbIDCabezal2.SelectedValue = this.pnuevoCabezales[2];
						this.cmbIDCabezal3.SelectedValue = this.pnuevoCabezales[3];
						this.cmbIDCabezal4.SelectedValue = this.pnuevoCabezales[4];
						this.cmbIDCabezal5.SelectedValue = this.pnuevoCabezales[5];
						this.cmbIDCabezal6.SelectedValue = this.pnuevoCabezales[6];
						this.cmbIDCabezal7.SelectedValue = this.pnuevoCabezales[7];
						this.cmbColor1.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal1.SelectedValue)]);
						this.cmbColor2.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal2.SelectedValue)]);
						this.cmbColor3.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal3.SelectedValue)]);
						this.cmbColor4.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal4.SelectedValue)]);
						this.cmbColor5.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal5.SelectedValue)]);
						this.cmbColor6.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal6.SelectedValue)]);
						this.cmbColor7.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal7.SelectedValue)]);
						this.lblCabezal1.Text = this.cmbIDCabezal1.SelectedValue.ToString();
						this.lblCabezal2.Text = this.cmbIDCabezal2.SelectedValue.ToString();
						this.lblCabezal3.Text = this.cmbIDCabezal3.SelectedValue.ToString();
						this.lblCabezal4.Text = this.cmbIDCabezal4.SelectedValue.ToString();
						this.lblCabezal5.Text = this.cmbIDCabezal5.SelectedValue.ToString();
						this.lblCabezal6.Text = this.cmbIDCabezal6.SelectedValue.ToString();
						this.lblCabezal7.Text = this.cmbIDCabezal7.SelectedValue.ToString();
					}
					else
					{
						this.cmbIDCabezal1.SelectedIndex = 0;
						this.cmbIDCabezal2.SelectedIndex = 1;
						this.cmbIDCabezal3.SelectedIndex = 2;
						this.cmbIDCabezal4.SelectedIndex = 3;
						this.cmbIDCabezal5.SelectedIndex = 4;
						this.cmbIDCabezal6.SelectedIndex = 5;
						this.cmbIDCabezal7.SelectedIndex = 6;
					}
					break;
				case 8:
					// For eight heads the stored map must supply keys 1 to 8, and
					// pnuevoColorACabezal an entry for each of the eight IDs found there.
					if (this.pnuevoCabezales.Count == 8)
					{
						this.cmbIDCabezal1.SelectedValue = this.pnuevoCabezales[1];
						this.cmbIDCabezal2.SelectedValue = this.pnuevoCabezales[2];
						this.cmbIDCabezal3.SelectedValue = this.pnuevoCabezales[3];
						this.cmbIDCabezal4.SelectedValue = this.pnuevoCabezales[4];
						this.cmbIDCabezal5.SelectedValue = this.pnuevoCabezales[5];
						this.cmbIDCabezal6.SelectedValue = this.pnuevoCabezales[6];
						this.cmbIDCabezal7.SelectedValue = this.pnuevoCabezales[7];
						this.cmbIDCabezal8.SelectedValue = this.pnuevoCabezales[8];
						this.cmbColor1.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal1.SelectedValue)]);
						this.cmbColor2.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal2.SelectedValue)]);
						this.cmbColor3.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal3.SelectedValue)]);
						this.cmbColor4.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal4.SelectedValue)]);
						this.cmbColor5.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal5.SelectedValue)]);
						this.cmbColor6.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal6.SelectedValue)]);
						this.cmbColor7.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal7.SelectedValue)]);
						this.cmbColor8.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal8.SelectedValue)]);
						this.lblCabezal1.Text = this.cmbIDCabezal1.SelectedValue.ToString();
						this.lblCabezal2.Text = this.cmbIDCabezal2.SelectedValue.ToString();
						this.lblCabezal3.Text = this.cmbIDCabezal3.SelectedValue.ToString();
						this.lblCabezal4.Text = this.cmbIDCabezal4.SelectedValue.ToString();
						this.lblCabezal5.Text = this.cmbIDCabezal5.SelectedValue.ToString();
						this.lblCabezal6.Text = this.cmbIDCabezal6.SelectedValue.ToString();
						this.lblCabezal7.Text = this.cmbIDCabezal7.SelectedValue.ToString();
						this.lblCabezal8.Text = this.cmbIDCabezal8.SelectedValue.ToString();
					}
					else
					{
						this.cmbIDCabezal1.SelectedIndex = 0;
						this.cmbIDCabezal2.SelectedIndex = 1;
						this.cmbIDCabezal3.SelectedIndex = 2;
						this.cmbIDCabezal4.SelectedIndex = 3;
						this.cmbIDCabezal5.SelectedIndex = 4;
						this.cmbIDCabezal6.SelectedIndex = 5;
						this.cmbIDCabezal7.SelectedIndex = 6;
						this.cmbIDCabezal8.SelectedIndex = 7;
					}
					break;
				}
			}
			else
			{
				// Two heads take the same steps as the switch cases. Example: {1:2, 2:1} puts ID 2
				// in slot 1 and ID 1 in slot 2, and each colour is looked up under that slot's ID.
				if (this.pnuevoCabezales.Count == 2)
				{
					this.cmbIDCabezal1.SelectedValue = this.pnuevoCabezales[1];
					this.cmbIDCabezal2.SelectedValue = this.pnuevoCabezales[2];
					this.cmbColor1.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal1.SelectedValue)]);
					this.cmbColor2.SelectedIndex = this.CambiarIndexDelComboDeColor(this.pnuevoColorACabezal[Convert.ToInt32(this.cmbIDCabezal2.SelectedValue)]);
					this.lblCabezal1.Text = this.cmbIDCabezal1.SelectedValue.ToString();
					this.lblCabezal2.Text = this.cmbIDCabezal2.SelectedValue.ToString();
				}
				else
				{
					// Without a matching map, slot 1 gets ID 1 and slot 2 gets ID 2, and their
					// colour combos stay on the first bound entry.
					this.cmbIDCabezal1.SelectedIndex = 0;
					this.cmbIDCabezal2.SelectedIndex = 1;
				}
			}
		}

		/// <summary>
		/// Keeps every head's ID unique by swapping. Example with three heads holding IDs 1, 2, 3:
		/// the operator picks 3 in the first combo, whose label still shows the old ID 1. lblCabezal1
		/// becomes 3, and the third combo, which held 3, is set to 1 and its label follows. That
		/// assignment raises this handler again for the third combo. No other combo holds 1 any
		/// more, so the chain stops after one swap. It acts only once the window is shown: while the
		/// constructor binds and positions the combos, the labels do not match them yet.
		/// </summary>
		private void CambiarIdCabezal_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only the ID combos are wired to this handler, so the sender is one of cmbIDCabezal1
			// to 8.
			ComboBox comboBox = (ComboBox)sender;
			// SelectedItem is null when the combo has no selection; Visible stays false throughout
			// the constructor, so binding and initial positioning pass through without effect.
			if (comboBox.SelectedItem != null && this.Visible)
			{
				// Items are KeyValuePair<int, int> from llenarCombosCabezales; Value equals Key,
				// so either is the newly chosen ID.
				KeyValuePair<int, int> keyValuePair = (KeyValuePair<int, int>)comboBox.SelectedItem;
				int value = keyValuePair.Value;
				// The big label still holds the ID before this change.
				int valorAntiguo;
				// TryParse leaves 0 in valorAntiguo, rather than throwing, when the label holds
				// "-" or other non-numeric text.
				int.TryParse(this.traerLabelDelCombo(comboBox).Text, out valorAntiguo);
				// Dispatch is on the designer Name strings, so a renamed control no longer gets
				// its label updated.
				string name = comboBox.Name;
				// The nested tests amount to a switch on Name: the matching slot's big label takes
				// the new ID at once, before the search below, so label and combo agree again.
				if (name != null)
				{
					if (!(name == "cmbIDCabezal1"))
					{
						if (!(name == "cmbIDCabezal2"))
						{
							if (!(name == "cmbIDCabezal3"))
							{
								if (!(name == "cmbIDCabezal4"))
								{
									if (!(name == "cmbIDCabezal5"))
									{
										if (!(name == "cmbIDCabezal6"))
										{
											if (!(name == "cmbIDCabezal7"))
											{
												if (name == "cmbIDCabezal8")
												{
													this.lblCabezal8.Text = value.ToString();
												}
											}
											else
											{
												this.lblCabezal7.Text = value.ToString();
											}
										}
										else
										{
											this.lblCabezal6.Text = value.ToString();
										}
									}
									else
									{
										this.lblCabezal5.Text = value.ToString();
									}
								}
								else
								{
									this.lblCabezal4.Text = value.ToString();
								}
							}
							else
							{
								this.lblCabezal3.Text = value.ToString();
							}
						}
						else
						{
							this.lblCabezal2.Text = value.ToString();
						}
					}
					else
					{
						this.lblCabezal1.Text = value.ToString();
					}
				}
				// traerComboQueHayQueCambiar always assigns its out parameter, so this instance is
				// replaced by the call below.
				Label labelIdCabezal = new Label();
				// Searches the other bound ID combos for the one still showing the new ID; that
				// slot is the one that must receive the old ID.
				ComboBox comboBox2 = this.traerComboQueHayQueCambiar(comboBox, value, out labelIdCabezal);
				// Null means no other slot held this ID, which is what happens on the re-entered
				// call of a swap; then nothing more is done.
				if (comboBox2 != null)
				{
					// Setting SelectedValue re-enters this handler for comboBox2. The search then
					// finds no other holder of the old ID, which ends the recursion. The swap
					// relies on valorAntiguo holding the ID this combo had before the
					// change, read from its big label.
					comboBox2.SelectedValue = valorAntiguo;
					// Control.Update repaints the combo's invalidated area immediately instead of
					// waiting for the next paint cycle.
					comboBox2.Update();
					// The nested call has already written this value into that label; writing it
					// again leaves it unchanged.
					labelIdCabezal.Text = valorAntiguo.ToString();
				}
			}
		}

		/// <summary>
		/// Returns the first other ID combo, in slot order, whose current ID equals value, and
		/// passes out its big label. When none matches it returns null and a null label. Empty
		/// combos are skipped by the Items.Count test; these are the slots above cabezales, which
		/// are never bound. The sender is excluded by comparing Name, so designer names must stay
		/// distinct.
		/// </summary>
		private ComboBox traerComboQueHayQueCambiar(ComboBox cmb, int value, out Label label)
		{
			// Three guards per slot: bound (items present), not the sender (compared by Name) and
			// holding a selection, so the cast below always has an item to unbox.
			if (this.cmbIDCabezal1.Items.Count > 0 && !this.cmbIDCabezal1.Name.Equals(cmb.Name) && this.cmbIDCabezal1.SelectedItem != null)
			{
				// Value equals Key for these items, so this compares IDs.
				KeyValuePair<int, int> keyValuePair = (KeyValuePair<int, int>)this.cmbIDCabezal1.SelectedItem;
				if (keyValuePair.Value == value)
				{
					label = this.lblCabezal1;
					return this.cmbIDCabezal1;
				}
			}
			// Slots are checked from 1 to 8 and the first hit wins; while IDs are distinct at most
			// one slot can match.
			if (this.cmbIDCabezal2.Items.Count > 0 && !this.cmbIDCabezal2.Name.Equals(cmb.Name) && this.cmbIDCabezal2.SelectedItem != null)
			{
				KeyValuePair<int, int> keyValuePair = (KeyValuePair<int, int>)this.cmbIDCabezal2.SelectedItem;
				if (keyValuePair.Value == value)
				{
					label = this.lblCabezal2;
					return this.cmbIDCabezal2;
				}
			}
			if (this.cmbIDCabezal3.Items.Count > 0 && !this.cmbIDCabezal3.Name.Equals(cmb.Name) && this.cmbIDCabezal3.SelectedItem != null)
			{
				KeyValuePair<int, int> keyValuePair = (KeyValuePair<int, int>)this.cmbIDCabezal3.SelectedItem;
				if (keyValuePair.Value == value)
				{
					label = this.lblCabezal3;
					return this.cmbIDCabezal3;
				}
			}
			if (this.cmbIDCabezal4.Items.Count > 0 && !this.cmbIDCabezal4.Name.Equals(cmb.Name) && this.cmbIDCabezal4.SelectedItem != null)
			{
				KeyValuePair<int, int> keyValuePair = (KeyValuePair<int, int>)this.cmbIDCabezal4.SelectedItem;
				if (keyValuePair.Value == value)
				{
					label = this.lblCabezal4;
					return this.cmbIDCabezal4;
				}
			}
			if (this.cmbIDCabezal5.Items.Count > 0 && !this.cmbIDCabezal5.Name.Equals(cmb.Name) && this.cmbIDCabezal5.SelectedItem != null)
			{
				KeyValuePair<int, int> keyValuePair = (KeyValuePair<int, int>)this.cmbIDCabezal5.SelectedItem;
				if (keyValuePair.Value == value)
				{
					label = this.lblCabezal5;
					return this.cmbIDCabezal5;
				}
			}
			if (this.cmbIDCabezal6.Items.Count > 0 && !this.cmbIDCabezal6.Name.Equals(cmb.Name) && this.cmbIDCabezal6.SelectedItem != null)
			{
				KeyValuePair<int, int> keyValuePair = (KeyValuePair<int, int>)this.cmbIDCabezal6.SelectedItem;
				if (keyValuePair.Value == value)
				{
					label = this.lblCabezal6;
					return this.cmbIDCabezal6;
				}
			}
			if (this.cmbIDCabezal7.Items.Count > 0 && !this.cmbIDCabezal7.Name.Equals(cmb.Name) && this.cmbIDCabezal7.SelectedItem != null)
			{
				KeyValuePair<int, int> keyValuePair = (KeyValuePair<int, int>)this.cmbIDCabezal7.SelectedItem;
				if (keyValuePair.Value == value)
				{
					label = this.lblCabezal7;
					return this.cmbIDCabezal7;
				}
			}
			if (this.cmbIDCabezal8.Items.Count > 0 && !this.cmbIDCabezal8.Name.Equals(cmb.Name) && this.cmbIDCabezal8.SelectedItem != null)
			{
				KeyValuePair<int, int> keyValuePair = (KeyValuePair<int, int>)this.cmbIDCabezal8.SelectedItem;
				if (keyValuePair.Value == value)
				{
					label = this.lblCabezal8;
					return this.cmbIDCabezal8;
				}
			}
			// Reached when no other bound combo shows value; the caller reads the null combo as
			// the end of the swap chain.
			label = null;
			return null;
		}

		/// <summary>
		/// Returns the big label for an ID combo by position: the two arrays are parallel, so the
		/// combo at index k pairs with the label at index k. A combo not in the array gives IndexOf
		/// -1, and the indexing throws IndexOutOfRangeException.
		/// </summary>
		private Label traerLabelDelCombo(ComboBox cmb)
		{
			ComboBox[] combos = new ComboBox[] { this.cmbIDCabezal1, this.cmbIDCabezal2, this.cmbIDCabezal3, this.cmbIDCabezal4, this.cmbIDCabezal5, this.cmbIDCabezal6, this.cmbIDCabezal7, this.cmbIDCabezal8 };
			Label[] labels = new Label[] { this.lblCabezal1, this.lblCabezal2, this.lblCabezal3, this.lblCabezal4, this.lblCabezal5, this.lblCabezal6, this.lblCabezal7, this.lblCabezal8 };
			// Array.IndexOf uses default equality, which for controls is reference identity, so
			// only the eight cmbIDCabezal fields match.
			return labels[Array.IndexOf(combos, cmb)];
		}

		/// <summary>
		/// Remembers the ID shown before the drop-down opens.
		/// Inactive slots are disabled and get no mouse
		/// input, so this cast never meets their null SelectedItem.
		/// </summary>
		private void GuardarIDAntiguoDelComboSeleccinado_MouseDown(object sender, MouseEventArgs e)
		{
			// On MouseDown the drop-down has not opened yet, so SelectedItem still holds the ID
			// from before any new choice.
			KeyValuePair<int, int> keyValuePair = (KeyValuePair<int, int>)((ComboBox)sender).SelectedItem;
			// One field serves all eight combos, so a press on another combo overwrites the value.
			this.valorAntiguoDelCombo = keyValuePair.Value;
		}

		/// <summary>
		/// Shows the head picture in the chosen colour for the matching slot, using the TIJ images
		/// when the printer type is tjx. The match is on the translated display text. A value
		/// matching no translation leaves backgroundImage null and clears the picture.
		/// </summary>
		private void cmbColor_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only the colour combos are wired to this handler, and the constructor also calls it
			// directly for the active ones.
			ComboBox comboBox = (ComboBox)sender;
			// Null when the combo has no selection; the picture is then left as it is.
			if (comboBox.SelectedItem != null)
			{
				// Items are KeyValuePair<string, string>; Value is the translated name, compared
				// below against fresh Traductor results.
				KeyValuePair<string, string> keyValuePair = (KeyValuePair<string, string>)comboBox.SelectedItem;
				string value = keyValuePair.Value;
				Color white = Color.White;
				// Stays empty when no translation matches, so no case of the keyword switch is
				// taken.
				string text = string.Empty;
				// Separate if tests: if two translations were equal, the last matching test
				// decides the keyword.
				if (value.Equals(this.ctrl.Traductor("Frm_Tools_Black")))
				{
					white = Color.DarkGray;
					text = "negro";
				}
				if (value.Equals(this.ctrl.Traductor("Frm_Tools_Red")))
				{
					white = Color.IndianRed;
					text = "rojo";
				}
				if (value.Equals(this.ctrl.Traductor("Frm_Tools_Green")))
				{
					white = Color.LightGreen;
					text = "verde";
				}
				if (value.Equals(this.ctrl.Traductor("Frm_Tools_Blue")))
				{
					white = Color.LightBlue;
					text = "azul";
				}
				Image backgroundImage = null;
				bool esTjx;
				// The Spanish keywords are internal only and never leave this method.
				switch (text)
				{
				case "negro":
					// The printer type is read with the same lower-cased tjx test as
					// inicializarCabezales, so the coloured picture matches the head style shown
					// for the slot.
					esTjx = this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx");
					backgroundImage = esTjx ? Resources.TIJ_1ColorNegro : Resources.cabezalNegro;
					break;
				case "rojo":
					esTjx = this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx");
					backgroundImage = esTjx ? Resources.TIJ_1ColorRojo : Resources.cabezalRojo;
					break;
				case "verde":
					esTjx = this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx");
					backgroundImage = esTjx ? Resources.TIJ_1ColorVerde : Resources.cabezalVerde;
					break;
				case "azul":
					esTjx = this.ctrl.machine.PRINTER_TYPE.ToString().ToLower().Equals("tjx");
					backgroundImage = esTjx ? Resources.TIJ_1ColorAzul : Resources.cabezalAzul;
					break;
				}
				// The slot is found by the designer Name of the combo that raised the event.
				switch (comboBox.Name)
				{
				case "cmbColor1":
					// Example: choosing Red in cmbColor1 on a non-tjx printer sets picImagen1 to
					// cabezalRojo.
					this.picImagen1.BackgroundImage = backgroundImage;
					break;
				case "cmbColor2":
					this.picImagen2.BackgroundImage = backgroundImage;
					break;
				case "cmbColor3":
					this.picImagen3.BackgroundImage = backgroundImage;
					break;
				case "cmbColor4":
					this.picImagen4.BackgroundImage = backgroundImage;
					break;
				case "cmbColor5":
					this.picImagen5.BackgroundImage = backgroundImage;
					break;
				case "cmbColor6":
					this.picImagen6.BackgroundImage = backgroundImage;
					break;
				case "cmbColor7":
					this.picImagen7.BackgroundImage = backgroundImage;
					break;
				case "cmbColor8":
					this.picImagen8.BackgroundImage = backgroundImage;
					break;
				}
			}
		}

		/// <summary>
		/// The result is read from the big labels, not from the combos. "-" marks an inactive slot
		/// and any other text is the ID. pnuevoCabezales maps slot number to ID.
		/// pnuevoColorACabezal maps ID to the colour combo's displayed text, which is the
		/// translated name that CambiarIndexDelComboDeColor matches on the next open. Example with
		/// two heads swapped: pnuevoCabezales is {1:2, 2:1}, and ID 2 gets slot 1's colour while ID
		/// 1 gets slot 2's.
		/// </summary>
		private void picAccept_Click(object sender, EventArgs e)
		{
			// The flag is what the caller tests to know that the two fields hold a new assignment.
			this.SalirYGuardar = true;
			// Fresh dictionaries are built, so the maps passed to the constructor are never
			// modified; the caller must read these fields. Add throws ArgumentException on a
			// repeated key, so the active labels must hold distinct IDs.
			this.pnuevoCabezales = new Dictionary<int, int>();
			this.pnuevoColorACabezal = new Dictionary<int, string>();
			// Slots are visited from 1 to 8, so pnuevoCabezales receives its keys in slot order.
			if (!this.lblCabezal1.Text.Equals("-"))
			{
				// Convert.ToInt32 parses the label text; any text other than "-" must be a decimal
				// number, or FormatException is thrown.
				this.pnuevoCabezales.Add(1, Convert.ToInt32(this.lblCabezal1.Text));
				// Keyed by ID, not by slot: the colour stays with the slot's combo, so after a
				// swap an ID takes the colour of the slot it now occupies. cmbColor1.Text is the
				// displayed, translated name.
				this.pnuevoColorACabezal.Add(Convert.ToInt32(this.lblCabezal1.Text), this.cmbColor1.Text);
			}
			if (!this.lblCabezal2.Text.Equals("-"))
			{
				this.pnuevoCabezales.Add(2, Convert.ToInt32(this.lblCabezal2.Text));
				this.pnuevoColorACabezal.Add(Convert.ToInt32(this.lblCabezal2.Text), this.cmbColor2.Text);
			}
			if (!this.lblCabezal3.Text.Equals("-"))
			{
				this.pnuevoCabezales.Add(3, Convert.ToInt32(this.lblCabezal3.Text));
				this.pnuevoColorACabezal.Add(Convert.ToInt32(this.lblCabezal3.Text), this.cmbColor3.Text);
			}
			if (!this.lblCabezal4.Text.Equals("-"))
			{
				this.pnuevoCabezales.Add(4, Convert.ToInt32(this.lblCabezal4.Text));
				this.pnuevoColorACabezal.Add(Convert.ToInt32(this.lblCabezal4.Text), this.cmbColor4.Text);
			}
			if (!this.lblCabezal5.Text.Equals("-"))
			{
				this.pnuevoCabezales.Add(5, Convert.ToInt32(this.lblCabezal5.Text));
				this.pnuevoColorACabezal.Add(Convert.ToInt32(this.lblCabezal5.Text), this.cmbColor5.Text);
			}
			if (!this.lblCabezal6.Text.Equals("-"))
			{
				this.pnuevoCabezales.Add(6, Convert.ToInt32(this.lblCabezal6.Text));
				this.pnuevoColorACabezal.Add(Convert.ToInt32(this.lblCabezal6.Text), this.cmbColor6.Text);
			}
			if (!this.lblCabezal7.Text.Equals("-"))
			{
				this.pnuevoCabezales.Add(7, Convert.ToInt32(this.lblCabezal7.Text));
				this.pnuevoColorACabezal.Add(Convert.ToInt32(this.lblCabezal7.Text), this.cmbColor7.Text);
			}
			if (!this.lblCabezal8.Text.Equals("-"))
			{
				this.pnuevoCabezales.Add(8, Convert.ToInt32(this.lblCabezal8.Text));
				this.pnuevoColorACabezal.Add(Convert.ToInt32(this.lblCabezal8.Text), this.cmbColor8.Text);
			}
			// No DialogResult is assigned here or in picCancel_Click, so SalirYGuardar is the only
			// value in this class that tells an accept from a cancel.
			base.Close();
		}

		/// <summary>
		/// Leaves the two maps as they came in, or empty if null was passed. Closing the window any
		/// other way also leaves SalirYGuardar false.
		/// </summary>
		private void picCancel_Click(object sender, EventArgs e)
		{
			// Set explicitly so a cancel never reports a save, whatever an earlier accept on the
			// same instance set.
			this.SalirYGuardar = false;
			base.Close();
		}

		/// <summary>
		/// Standard designer pattern: managed components are released only when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			// base.Dispose releases the form's handle and disposes the child controls added to
			// Controls.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The pictures and the "1" in every big label set here are overwritten by
		/// BloquearTodo and inicializarCabezales in the constructor. Colour combos raise
		/// cmbColor_SelectedIndexChanged. ID combos raise CambiarIdCabezal_SelectedIndexChanged and
		/// the MouseDown handler. Those handlers identify controls by the Name strings set here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmAsignarCabezalAColor));
			this.picImagen1 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picImagen2 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picImagen3 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picImagen4 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picImagen5 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picImagen6 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picImagen7 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picImagen8 = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.lblIdCabezal1 = new Label();
			this.lblColor1 = new Label();
			this.cmbColor1 = new ColorComboBox.ComboBoxCustomize();
			this.cmbColor2 = new ColorComboBox.ComboBoxCustomize();
			this.lblColor2 = new Label();
			this.lblIdCabezal2 = new Label();
			this.cmbColor3 = new ColorComboBox.ComboBoxCustomize();
			this.lblColor3 = new Label();
			this.lblIdCabezal3 = new Label();
			this.cmbColor4 = new ColorComboBox.ComboBoxCustomize();
			this.lblColor4 = new Label();
			this.lblIdCabezal4 = new Label();
			this.cmbColor8 = new ColorComboBox.ComboBoxCustomize();
			this.lblColor8 = new Label();
			this.lblIdCabezal8 = new Label();
			this.cmbColor7 = new ColorComboBox.ComboBoxCustomize();
			this.lblColor7 = new Label();
			this.lblIdCabezal7 = new Label();
			this.cmbColor6 = new ColorComboBox.ComboBoxCustomize();
			this.lblColor6 = new Label();
			this.lblIdCabezal6 = new Label();
			this.cmbColor5 = new ColorComboBox.ComboBoxCustomize();
			this.lblColor5 = new Label();
			this.lblIdCabezal5 = new Label();
			this.lblCabezal1 = new Label();
			this.lblCabezal2 = new Label();
			this.lblCabezal3 = new Label();
			this.lblCabezal4 = new Label();
			this.lblCabezal5 = new Label();
			this.lblCabezal6 = new Label();
			this.lblCabezal7 = new Label();
			this.lblCabezal8 = new Label();
			this.pnlLineListFonts = new Panel();
			this.lblHeadsTitle = new Label();
			this.cmbIDCabezal1 = new ColorComboBox.ComboBoxCustomize();
			this.cmbIDCabezal2 = new ColorComboBox.ComboBoxCustomize();
			this.cmbIDCabezal3 = new ColorComboBox.ComboBoxCustomize();
			this.cmbIDCabezal4 = new ColorComboBox.ComboBoxCustomize();
			this.cmbIDCabezal5 = new ColorComboBox.ComboBoxCustomize();
			this.cmbIDCabezal6 = new ColorComboBox.ComboBoxCustomize();
			this.cmbIDCabezal7 = new ColorComboBox.ComboBoxCustomize();
			this.cmbIDCabezal8 = new ColorComboBox.ComboBoxCustomize();
			this.pnlAceptarCancelar = new Panel();
			this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
			((ISupportInitialize)this.picImagen1).BeginInit();
			((ISupportInitialize)this.picImagen2).BeginInit();
			((ISupportInitialize)this.picImagen3).BeginInit();
			((ISupportInitialize)this.picImagen4).BeginInit();
			((ISupportInitialize)this.picImagen5).BeginInit();
			((ISupportInitialize)this.picImagen6).BeginInit();
			((ISupportInitialize)this.picImagen7).BeginInit();
			((ISupportInitialize)this.picImagen8).BeginInit();
			this.pnlAceptarCancelar.SuspendLayout();
			((ISupportInitialize)this.picAccept).BeginInit();
			((ISupportInitialize)this.picCancel).BeginInit();
			base.SuspendLayout();
			this.picImagen1.BackgroundImage = Resources.cabezal;
			this.picImagen1.BackgroundImageLayout = ImageLayout.Zoom;
			this.picImagen1.Location = new Point(6, 57);
			this.picImagen1.Name = "picImagen1";
			this.picImagen1.Size = new Size(100, 125);
			this.picImagen1.TabIndex = 3;
			this.picImagen1.TabStop = false;
			this.picImagen2.BackgroundImage = Resources.cabezal;
			this.picImagen2.BackgroundImageLayout = ImageLayout.Zoom;
			this.picImagen2.Location = new Point(196, 57);
			this.picImagen2.Name = "picImagen2";
			this.picImagen2.Size = new Size(100, 125);
			this.picImagen2.TabIndex = 4;
			this.picImagen2.TabStop = false;
			this.picImagen3.BackgroundImage = Resources.cabezal;
			this.picImagen3.BackgroundImageLayout = ImageLayout.Zoom;
			this.picImagen3.Location = new Point(386, 57);
			this.picImagen3.Name = "picImagen3";
			this.picImagen3.Size = new Size(100, 125);
			this.picImagen3.TabIndex = 5;
			this.picImagen3.TabStop = false;
			this.picImagen4.BackgroundImage = Resources.cabezal;
			this.picImagen4.BackgroundImageLayout = ImageLayout.Zoom;
			this.picImagen4.Location = new Point(576, 57);
			this.picImagen4.Name = "picImagen4";
			this.picImagen4.Size = new Size(100, 125);
			this.picImagen4.TabIndex = 6;
			this.picImagen4.TabStop = false;
			this.picImagen5.BackgroundImage = Resources.Nocabezal;
			this.picImagen5.BackgroundImageLayout = ImageLayout.Zoom;
			this.picImagen5.Location = new Point(6, 276);
			this.picImagen5.Name = "picImagen5";
			this.picImagen5.Size = new Size(100, 125);
			this.picImagen5.TabIndex = 7;
			this.picImagen5.TabStop = false;
			this.picImagen6.BackgroundImage = (Image)componentResourceManager.GetObject("picImagen6.BackgroundImage");
			this.picImagen6.BackgroundImageLayout = ImageLayout.Zoom;
			this.picImagen6.Location = new Point(196, 276);
			this.picImagen6.Name = "picImagen6";
			this.picImagen6.Size = new Size(100, 125);
			this.picImagen6.TabIndex = 8;
			this.picImagen6.TabStop = false;
			this.picImagen7.BackgroundImage = (Image)componentResourceManager.GetObject("picImagen7.BackgroundImage");
			this.picImagen7.BackgroundImageLayout = ImageLayout.Zoom;
			this.picImagen7.Location = new Point(386, 276);
			this.picImagen7.Name = "picImagen7";
			this.picImagen7.Size = new Size(100, 125);
			this.picImagen7.TabIndex = 9;
			this.picImagen7.TabStop = false;
			this.picImagen8.BackgroundImage = (Image)componentResourceManager.GetObject("picImagen8.BackgroundImage");
			this.picImagen8.BackgroundImageLayout = ImageLayout.Zoom;
			this.picImagen8.Location = new Point(576, 276);
			this.picImagen8.Name = "picImagen8";
			this.picImagen8.Size = new Size(100, 125);
			this.picImagen8.TabIndex = 10;
			this.picImagen8.TabStop = false;
			this.lblIdCabezal1.AutoSize = true;
			this.lblIdCabezal1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIdCabezal1.Location = new Point(6, 211);
			this.lblIdCabezal1.Name = "lblIdCabezal1";
			this.lblIdCabezal1.Size = new Size(84, 16);
			this.lblIdCabezal1.TabIndex = 11;
			this.lblIdCabezal1.Text = "ID Cabezal 1";
			this.lblColor1.AutoSize = true;
			this.lblColor1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblColor1.Location = new Point(6, 237);
			this.lblColor1.Name = "lblColor1";
			this.lblColor1.Size = new Size(40, 16);
			this.lblColor1.TabIndex = 13;
			this.lblColor1.Text = "Color";
			this.cmbColor1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbColor1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbColor1.FormattingEnabled = true;
			this.cmbColor1.Location = new Point(87, 233);
			this.cmbColor1.Name = "cmbColor1";
			this.cmbColor1.Size = new Size(100, 24);
			this.cmbColor1.TabIndex = 14;
			this.cmbColor1.SelectedIndexChanged += new EventHandler(this.cmbColor_SelectedIndexChanged);
			this.cmbColor2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbColor2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbColor2.FormattingEnabled = true;
			this.cmbColor2.Location = new Point(280, 233);
			this.cmbColor2.Name = "cmbColor2";
			this.cmbColor2.Size = new Size(100, 24);
			this.cmbColor2.TabIndex = 18;
			this.cmbColor2.SelectedIndexChanged += new EventHandler(this.cmbColor_SelectedIndexChanged);
			this.lblColor2.AutoSize = true;
			this.lblColor2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblColor2.Location = new Point(197, 237);
			this.lblColor2.Name = "lblColor2";
			this.lblColor2.Size = new Size(40, 16);
			this.lblColor2.TabIndex = 17;
			this.lblColor2.Text = "Color";
			this.lblIdCabezal2.AutoSize = true;
			this.lblIdCabezal2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIdCabezal2.Location = new Point(197, 211);
			this.lblIdCabezal2.Name = "lblIdCabezal2";
			this.lblIdCabezal2.Size = new Size(84, 16);
			this.lblIdCabezal2.TabIndex = 15;
			this.lblIdCabezal2.Text = "ID Cabezal 2";
			this.cmbColor3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbColor3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbColor3.FormattingEnabled = true;
			this.cmbColor3.Location = new Point(475, 233);
			this.cmbColor3.Name = "cmbColor3";
			this.cmbColor3.Size = new Size(100, 24);
			this.cmbColor3.TabIndex = 22;
			this.cmbColor3.SelectedIndexChanged += new EventHandler(this.cmbColor_SelectedIndexChanged);
			this.lblColor3.AutoSize = true;
			this.lblColor3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblColor3.Location = new Point(392, 237);
			this.lblColor3.Name = "lblColor3";
			this.lblColor3.Size = new Size(40, 16);
			this.lblColor3.TabIndex = 21;
			this.lblColor3.Text = "Color";
			this.lblIdCabezal3.AutoSize = true;
			this.lblIdCabezal3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIdCabezal3.Location = new Point(392, 211);
			this.lblIdCabezal3.Name = "lblIdCabezal3";
			this.lblIdCabezal3.Size = new Size(84, 16);
			this.lblIdCabezal3.TabIndex = 19;
			this.lblIdCabezal3.Text = "ID Cabezal 3";
			this.cmbColor4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbColor4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbColor4.FormattingEnabled = true;
			this.cmbColor4.Location = new Point(672, 233);
			this.cmbColor4.Name = "cmbColor4";
			this.cmbColor4.Size = new Size(100, 24);
			this.cmbColor4.TabIndex = 26;
			this.cmbColor4.SelectedIndexChanged += new EventHandler(this.cmbColor_SelectedIndexChanged);
			this.lblColor4.AutoSize = true;
			this.lblColor4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblColor4.Location = new Point(589, 237);
			this.lblColor4.Name = "lblColor4";
			this.lblColor4.Size = new Size(40, 16);
			this.lblColor4.TabIndex = 25;
			this.lblColor4.Text = "Color";
			this.lblIdCabezal4.AutoSize = true;
			this.lblIdCabezal4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIdCabezal4.Location = new Point(589, 211);
			this.lblIdCabezal4.Name = "lblIdCabezal4";
			this.lblIdCabezal4.Size = new Size(84, 16);
			this.lblIdCabezal4.TabIndex = 23;
			this.lblIdCabezal4.Text = "ID Cabezal 4";
			this.cmbColor8.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbColor8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbColor8.FormattingEnabled = true;
			this.cmbColor8.Location = new Point(672, 449);
			this.cmbColor8.Name = "cmbColor8";
			this.cmbColor8.Size = new Size(100, 24);
			this.cmbColor8.TabIndex = 42;
			this.cmbColor8.SelectedIndexChanged += new EventHandler(this.cmbColor_SelectedIndexChanged);
			this.lblColor8.AutoSize = true;
			this.lblColor8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblColor8.Location = new Point(589, 453);
			this.lblColor8.Name = "lblColor8";
			this.lblColor8.Size = new Size(40, 16);
			this.lblColor8.TabIndex = 41;
			this.lblColor8.Text = "Color";
			this.lblIdCabezal8.AutoSize = true;
			this.lblIdCabezal8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIdCabezal8.Location = new Point(589, 427);
			this.lblIdCabezal8.Name = "lblIdCabezal8";
			this.lblIdCabezal8.Size = new Size(84, 16);
			this.lblIdCabezal8.TabIndex = 39;
			this.lblIdCabezal8.Text = "ID Cabezal 8";
			this.cmbColor7.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbColor7.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbColor7.FormattingEnabled = true;
			this.cmbColor7.Location = new Point(475, 449);
			this.cmbColor7.Name = "cmbColor7";
			this.cmbColor7.Size = new Size(100, 24);
			this.cmbColor7.TabIndex = 38;
			this.cmbColor7.SelectedIndexChanged += new EventHandler(this.cmbColor_SelectedIndexChanged);
			this.lblColor7.AutoSize = true;
			this.lblColor7.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblColor7.Location = new Point(392, 453);
			this.lblColor7.Name = "lblColor7";
			this.lblColor7.Size = new Size(40, 16);
			this.lblColor7.TabIndex = 37;
			this.lblColor7.Text = "Color";
			this.lblIdCabezal7.AutoSize = true;
			this.lblIdCabezal7.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIdCabezal7.Location = new Point(392, 427);
			this.lblIdCabezal7.Name = "lblIdCabezal7";
			this.lblIdCabezal7.Size = new Size(84, 16);
			this.lblIdCabezal7.TabIndex = 35;
			this.lblIdCabezal7.Text = "ID Cabezal 7";
			this.cmbColor6.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbColor6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbColor6.FormattingEnabled = true;
			this.cmbColor6.Location = new Point(280, 449);
			this.cmbColor6.Name = "cmbColor6";
			this.cmbColor6.Size = new Size(100, 24);
			this.cmbColor6.TabIndex = 34;
			this.cmbColor6.SelectedIndexChanged += new EventHandler(this.cmbColor_SelectedIndexChanged);
			this.lblColor6.AutoSize = true;
			this.lblColor6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblColor6.Location = new Point(197, 453);
			this.lblColor6.Name = "lblColor6";
			this.lblColor6.Size = new Size(40, 16);
			this.lblColor6.TabIndex = 33;
			this.lblColor6.Text = "Color";
			this.lblIdCabezal6.AutoSize = true;
			this.lblIdCabezal6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIdCabezal6.Location = new Point(197, 427);
			this.lblIdCabezal6.Name = "lblIdCabezal6";
			this.lblIdCabezal6.Size = new Size(84, 16);
			this.lblIdCabezal6.TabIndex = 31;
			this.lblIdCabezal6.Text = "ID Cabezal 6";
			this.cmbColor5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbColor5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbColor5.FormattingEnabled = true;
			this.cmbColor5.Location = new Point(87, 449);
			this.cmbColor5.Name = "cmbColor5";
			this.cmbColor5.Size = new Size(100, 24);
			this.cmbColor5.TabIndex = 30;
			this.cmbColor5.SelectedIndexChanged += new EventHandler(this.cmbColor_SelectedIndexChanged);
			this.lblColor5.AutoSize = true;
			this.lblColor5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblColor5.Location = new Point(6, 453);
			this.lblColor5.Name = "lblColor5";
			this.lblColor5.Size = new Size(40, 16);
			this.lblColor5.TabIndex = 29;
			this.lblColor5.Text = "Color";
			this.lblIdCabezal5.AutoSize = true;
			this.lblIdCabezal5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIdCabezal5.Location = new Point(6, 427);
			this.lblIdCabezal5.Name = "lblIdCabezal5";
			this.lblIdCabezal5.Size = new Size(84, 16);
			this.lblIdCabezal5.TabIndex = 27;
			this.lblIdCabezal5.Text = "ID Cabezal 5";
			this.lblCabezal1.AutoSize = true;
			this.lblCabezal1.Font = new Font("Microsoft Sans Serif", 48f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCabezal1.ForeColor = Color.DarkGray;
			this.lblCabezal1.Location = new Point(117, 84);
			this.lblCabezal1.Name = "lblCabezal1";
			this.lblCabezal1.Size = new Size(68, 73);
			this.lblCabezal1.TabIndex = 43;
			this.lblCabezal1.Text = "1";
			this.lblCabezal2.AutoSize = true;
			this.lblCabezal2.Font = new Font("Microsoft Sans Serif", 48f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCabezal2.ForeColor = Color.DarkGray;
			this.lblCabezal2.Location = new Point(307, 84);
			this.lblCabezal2.Name = "lblCabezal2";
			this.lblCabezal2.Size = new Size(68, 73);
			this.lblCabezal2.TabIndex = 44;
			this.lblCabezal2.Text = "1";
			this.lblCabezal3.AutoSize = true;
			this.lblCabezal3.Font = new Font("Microsoft Sans Serif", 48f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCabezal3.ForeColor = Color.DarkGray;
			this.lblCabezal3.Location = new Point(497, 84);
			this.lblCabezal3.Name = "lblCabezal3";
			this.lblCabezal3.Size = new Size(68, 73);
			this.lblCabezal3.TabIndex = 45;
			this.lblCabezal3.Text = "1";
			this.lblCabezal4.AutoSize = true;
			this.lblCabezal4.Font = new Font("Microsoft Sans Serif", 48f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCabezal4.ForeColor = Color.DarkGray;
			this.lblCabezal4.Location = new Point(687, 74);
			this.lblCabezal4.Name = "lblCabezal4";
			this.lblCabezal4.Size = new Size(68, 73);
			this.lblCabezal4.TabIndex = 46;
			this.lblCabezal4.Text = "1";
			this.lblCabezal5.AutoSize = true;
			this.lblCabezal5.Font = new Font("Microsoft Sans Serif", 48f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCabezal5.ForeColor = Color.DarkGray;
			this.lblCabezal5.Location = new Point(117, 306);
			this.lblCabezal5.Name = "lblCabezal5";
			this.lblCabezal5.Size = new Size(68, 73);
			this.lblCabezal5.TabIndex = 47;
			this.lblCabezal5.Text = "1";
			this.lblCabezal6.AutoSize = true;
			this.lblCabezal6.Font = new Font("Microsoft Sans Serif", 48f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCabezal6.ForeColor = Color.DarkGray;
			this.lblCabezal6.Location = new Point(307, 306);
			this.lblCabezal6.Name = "lblCabezal6";
			this.lblCabezal6.Size = new Size(68, 73);
			this.lblCabezal6.TabIndex = 48;
			this.lblCabezal6.Text = "1";
			this.lblCabezal7.AutoSize = true;
			this.lblCabezal7.Font = new Font("Microsoft Sans Serif", 48f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCabezal7.ForeColor = Color.DarkGray;
			this.lblCabezal7.Location = new Point(497, 306);
			this.lblCabezal7.Name = "lblCabezal7";
			this.lblCabezal7.Size = new Size(68, 73);
			this.lblCabezal7.TabIndex = 49;
			this.lblCabezal7.Text = "1";
			this.lblCabezal8.AutoSize = true;
			this.lblCabezal8.Font = new Font("Microsoft Sans Serif", 48f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCabezal8.ForeColor = Color.DarkGray;
			this.lblCabezal8.Location = new Point(687, 306);
			this.lblCabezal8.Name = "lblCabezal8";
			this.lblCabezal8.Size = new Size(68, 73);
			this.lblCabezal8.TabIndex = 50;
			this.lblCabezal8.Text = "1";
			this.pnlLineListFonts.BackColor = Color.DarkGray;
			this.pnlLineListFonts.Location = new Point(9, 28);
			this.pnlLineListFonts.Name = "pnlLineListFonts";
			this.pnlLineListFonts.Size = new Size(760, 1);
			this.pnlLineListFonts.TabIndex = 238;
			this.lblHeadsTitle.AutoSize = true;
			this.lblHeadsTitle.Font = new Font("Arial", 12f, FontStyle.Bold);
			this.lblHeadsTitle.ForeColor = Color.FromArgb(0, 32, 91);
			this.lblHeadsTitle.Location = new Point(5, 9);
			this.lblHeadsTitle.Name = "lblHeadsTitle";
			this.lblHeadsTitle.Size = new Size(168, 19);
			this.lblHeadsTitle.TabIndex = 237;
			this.lblHeadsTitle.Text = "HEADS OF PRINTER";
			this.cmbIDCabezal1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbIDCabezal1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbIDCabezal1.FormattingEnabled = true;
			this.cmbIDCabezal1.Location = new Point(87, 208);
			this.cmbIDCabezal1.Name = "cmbIDCabezal1";
			this.cmbIDCabezal1.Size = new Size(100, 24);
			this.cmbIDCabezal1.TabIndex = 239;
			this.cmbIDCabezal1.SelectedIndexChanged += new EventHandler(this.CambiarIdCabezal_SelectedIndexChanged);
			this.cmbIDCabezal1.MouseDown += new MouseEventHandler(this.GuardarIDAntiguoDelComboSeleccinado_MouseDown);
			this.cmbIDCabezal2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbIDCabezal2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbIDCabezal2.FormattingEnabled = true;
			this.cmbIDCabezal2.Location = new Point(280, 208);
			this.cmbIDCabezal2.Name = "cmbIDCabezal2";
			this.cmbIDCabezal2.Size = new Size(100, 24);
			this.cmbIDCabezal2.TabIndex = 240;
			this.cmbIDCabezal2.SelectedIndexChanged += new EventHandler(this.CambiarIdCabezal_SelectedIndexChanged);
			this.cmbIDCabezal2.MouseDown += new MouseEventHandler(this.GuardarIDAntiguoDelComboSeleccinado_MouseDown);
			this.cmbIDCabezal3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbIDCabezal3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbIDCabezal3.FormattingEnabled = true;
			this.cmbIDCabezal3.Location = new Point(475, 208);
			this.cmbIDCabezal3.Name = "cmbIDCabezal3";
			this.cmbIDCabezal3.Size = new Size(100, 24);
			this.cmbIDCabezal3.TabIndex = 241;
			this.cmbIDCabezal3.SelectedIndexChanged += new EventHandler(this.CambiarIdCabezal_SelectedIndexChanged);
			this.cmbIDCabezal3.MouseDown += new MouseEventHandler(this.GuardarIDAntiguoDelComboSeleccinado_MouseDown);
			this.cmbIDCabezal4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbIDCabezal4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbIDCabezal4.FormattingEnabled = true;
			this.cmbIDCabezal4.Location = new Point(672, 208);
			this.cmbIDCabezal4.Name = "cmbIDCabezal4";
			this.cmbIDCabezal4.Size = new Size(100, 24);
			this.cmbIDCabezal4.TabIndex = 242;
			this.cmbIDCabezal4.SelectedIndexChanged += new EventHandler(this.CambiarIdCabezal_SelectedIndexChanged);
			this.cmbIDCabezal4.MouseDown += new MouseEventHandler(this.GuardarIDAntiguoDelComboSeleccinado_MouseDown);
			this.cmbIDCabezal5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbIDCabezal5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbIDCabezal5.FormattingEnabled = true;
			this.cmbIDCabezal5.Location = new Point(87, 424);
			this.cmbIDCabezal5.Name = "cmbIDCabezal5";
			this.cmbIDCabezal5.Size = new Size(100, 24);
			this.cmbIDCabezal5.TabIndex = 243;
			this.cmbIDCabezal5.SelectedIndexChanged += new EventHandler(this.CambiarIdCabezal_SelectedIndexChanged);
			this.cmbIDCabezal5.MouseDown += new MouseEventHandler(this.GuardarIDAntiguoDelComboSeleccinado_MouseDown);
			this.cmbIDCabezal6.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbIDCabezal6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbIDCabezal6.FormattingEnabled = true;
			this.cmbIDCabezal6.Location = new Point(280, 424);
			this.cmbIDCabezal6.Name = "cmbIDCabezal6";
			this.cmbIDCabezal6.Size = new Size(100, 24);
			this.cmbIDCabezal6.TabIndex = 244;
			this.cmbIDCabezal6.SelectedIndexChanged += new EventHandler(this.CambiarIdCabezal_SelectedIndexChanged);
			this.cmbIDCabezal6.MouseDown += new MouseEventHandler(this.GuardarIDAntiguoDelComboSeleccinado_MouseDown);
			this.cmbIDCabezal7.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbIDCabezal7.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbIDCabezal7.FormattingEnabled = true;
			this.cmbIDCabezal7.Location = new Point(475, 424);
			this.cmbIDCabezal7.Name = "cmbIDCabezal7";
			this.cmbIDCabezal7.Size = new Size(100, 24);
			this.cmbIDCabezal7.TabIndex = 245;
			this.cmbIDCabezal7.SelectedIndexChanged += new EventHandler(this.CambiarIdCabezal_SelectedIndexChanged);
			this.cmbIDCabezal7.MouseDown += new MouseEventHandler(this.GuardarIDAntiguoDelComboSeleccinado_MouseDown);
			this.cmbIDCabezal8.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbIDCabezal8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.cmbIDCabezal8.FormattingEnabled = true;
			this.cmbIDCabezal8.Location = new Point(672, 424);
			this.cmbIDCabezal8.Name = "cmbIDCabezal8";
			this.cmbIDCabezal8.Size = new Size(100, 24);
			this.cmbIDCabezal8.TabIndex = 246;
			this.cmbIDCabezal8.SelectedIndexChanged += new EventHandler(this.CambiarIdCabezal_SelectedIndexChanged);
			this.cmbIDCabezal8.MouseDown += new MouseEventHandler(this.GuardarIDAntiguoDelComboSeleccinado_MouseDown);
			this.pnlAceptarCancelar.BackColor = Color.FromArgb(216, 216, 216);
			this.pnlAceptarCancelar.Controls.Add(this.picAccept);
			this.pnlAceptarCancelar.Controls.Add(this.picCancel);
			this.pnlAceptarCancelar.Dock = DockStyle.Bottom;
			this.pnlAceptarCancelar.Location = new Point(0, 501);
			this.pnlAceptarCancelar.Name = "pnlAceptarCancelar";
			this.pnlAceptarCancelar.Size = new Size(784, 61);
			this.pnlAceptarCancelar.TabIndex = 247;
			this.picAccept.BackgroundImage = Resources.accept;
			this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
			this.picAccept.Location = new Point(676, 13);
			this.picAccept.Name = "picAccept";
			this.picAccept.Size = new Size(45, 45);
			this.picAccept.TabIndex = 41;
			this.picAccept.TabStop = false;
			this.picAccept.Click += new EventHandler(this.picAccept_Click);
			this.picCancel.BackgroundImage = Resources.cancel;
			this.picCancel.BackgroundImageLayout = ImageLayout.Zoom;
			this.picCancel.Location = new Point(727, 13);
			this.picCancel.Name = "picCancel";
			this.picCancel.Size = new Size(45, 45);
			this.picCancel.TabIndex = 40;
			this.picCancel.TabStop = false;
			this.picCancel.Click += new EventHandler(this.picCancel_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(249, 249, 249);
			base.ClientSize = new Size(784, 562);
			base.Controls.Add(this.pnlAceptarCancelar);
			base.Controls.Add(this.cmbIDCabezal8);
			base.Controls.Add(this.cmbIDCabezal7);
			base.Controls.Add(this.cmbIDCabezal6);
			base.Controls.Add(this.cmbIDCabezal5);
			base.Controls.Add(this.cmbIDCabezal4);
			base.Controls.Add(this.cmbIDCabezal3);
			base.Controls.Add(this.cmbIDCabezal2);
			base.Controls.Add(this.cmbIDCabezal1);
			base.Controls.Add(this.pnlLineListFonts);
			base.Controls.Add(this.lblHeadsTitle);
			base.Controls.Add(this.lblCabezal8);
			base.Controls.Add(this.lblCabezal7);
			base.Controls.Add(this.lblCabezal6);
			base.Controls.Add(this.lblCabezal5);
			base.Controls.Add(this.lblCabezal4);
			base.Controls.Add(this.lblCabezal3);
			base.Controls.Add(this.lblCabezal2);
			base.Controls.Add(this.lblCabezal1);
			base.Controls.Add(this.cmbColor8);
			base.Controls.Add(this.lblColor8);
			base.Controls.Add(this.lblIdCabezal8);
			base.Controls.Add(this.cmbColor7);
			base.Controls.Add(this.lblColor7);
			base.Controls.Add(this.lblIdCabezal7);
			base.Controls.Add(this.cmbColor6);
			base.Controls.Add(this.lblColor6);
			base.Controls.Add(this.lblIdCabezal6);
			base.Controls.Add(this.cmbColor5);
			base.Controls.Add(this.lblColor5);
			base.Controls.Add(this.lblIdCabezal5);
			base.Controls.Add(this.cmbColor4);
			base.Controls.Add(this.lblColor4);
			base.Controls.Add(this.lblIdCabezal4);
			base.Controls.Add(this.cmbColor3);
			base.Controls.Add(this.lblColor3);
			base.Controls.Add(this.lblIdCabezal3);
			base.Controls.Add(this.cmbColor2);
			base.Controls.Add(this.lblColor2);
			base.Controls.Add(this.lblIdCabezal2);
			base.Controls.Add(this.cmbColor1);
			base.Controls.Add(this.lblColor1);
			base.Controls.Add(this.lblIdCabezal1);
			base.Controls.Add(this.picImagen8);
			base.Controls.Add(this.picImagen7);
			base.Controls.Add(this.picImagen6);
			base.Controls.Add(this.picImagen5);
			base.Controls.Add(this.picImagen4);
			base.Controls.Add(this.picImagen3);
			base.Controls.Add(this.picImagen2);
			base.Controls.Add(this.picImagen1);
			base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			base.Name = "frmAsignarCabezalAColor";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			((ISupportInitialize)this.picImagen1).EndInit();
			((ISupportInitialize)this.picImagen2).EndInit();
			((ISupportInitialize)this.picImagen3).EndInit();
			((ISupportInitialize)this.picImagen4).EndInit();
			((ISupportInitialize)this.picImagen5).EndInit();
			((ISupportInitialize)this.picImagen6).EndInit();
			((ISupportInitialize)this.picImagen7).EndInit();
			((ISupportInitialize)this.picImagen8).EndInit();
			this.pnlAceptarCancelar.ResumeLayout(false);
			((ISupportInitialize)this.picAccept).EndInit();
			((ISupportInitialize)this.picCancel).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
