using System;
using System.Windows.Forms;
using Microsoft.Win32;
using log4net;
using BRIRITOR.Editor.Domain;
using System.Drawing;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Control;
using System.IO.Compression;
using BRIRITOR.HR.Control;
using Neodynamic.WinControls.BarcodeProfessional;
using System.Windows.Forms.VisualStyles;

namespace BRIRITOR.Editor.Interface.Desktop
{
	public partial class FormMain : Form
	{
		#region EventSelectFonts
		/// <summary>
		/// Evento que se produce cuando se valida el texto introducido
		/// en el combo box que controla el tamaño de los textos.
		/// <para>Se controlan los valores limite admisibles y aqui preguntamos la coma de los decimales</para>		/// </summary>
		/// <param name="sender">Objeto que genera el evento</param>
		/// <param name="e">Parametros del evento</param>
		private void toolStripComboSizeFonts_Validated(object sender, EventArgs e)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			try {
				double aux = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(toolStripComboSizeFonts.Text));
				// Values below 2 reset to 8, not to 2. Values above 1200 are clamped to 1200. For
				// example, 1.5 becomes 8, 1500 becomes 1200, and 12 is left as typed without
				// calling toolStripComboSizeFontsValidar.
				if (aux < 2) {
					toolStripComboSizeFonts.Text = "8";
					toolStripComboSizeFontsValidar("8");
				} else if (aux > 1200) {
					toolStripComboSizeFonts.Text = "1200";
					toolStripComboSizeFontsValidar("1200");
				}
			} catch (Exception ex) {
				Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				toolStripComboSizeFonts.Text = "8";
				toolStripComboSizeFontsValidar("8");
			}
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Evento que se produce cuando se presiona una tecla y queremos asegurarnos
		/// de que lo que se pulsa es un intro o un número.
		/// <para>Si se puede poner una coma para decimales también se tiene en cuenta eso.</para>
		/// </summary>
		/// <param name="sender">Objeto que genera el evento</param>
		/// <param name="e">Parametros del evento</param>
		private void toolStripComboSizeFonts_KeyPress(object sender, KeyPressEventArgs e)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Only the first character of the culture's decimal separator is compared with the
			// key.
			char sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
			// KeyPress fires before the character is inserted, so the candidate text is built here
			// by appending the key to the current text.
			if (char.IsDigit(e.KeyChar)) {
				e.Handled = false;
				string cad;
				cad = toolStripComboSizeFonts.Text;
				cad += e.KeyChar.ToString();
				if (cad.Length > 0)
					toolStripComboSizeFontsValidar(cad);
			} else if (char.IsControl(e.KeyChar)) {
				e.Handled = false;
			} else if (e.KeyChar.Equals(sep)) {
				// Accepts the separator only if the text does not already contain one, so at most
				// one decimal mark can be typed.
				if (!toolStripComboSizeFonts.Text.Contains(Convert.ToString(sep))) {
					e.Handled = false;
				} else {
					e.Handled = true;
				}
			} else {
				// Rejects every other key, including the minus sign, so negative sizes cannot be
				// typed.
				e.Handled = true;
			}
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		#endregion

		/// <summary>
		/// Metodo que ajusta los botones de la interfaz dependiendo del
		/// tipo de objeto que este seleccionado
		/// </summary>
		/// <param name="ids">vector de identificadores de objetos</param>
		private void VerBotonesSegunObjeto(long[] ids)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Any failed cast or lookup lands in the catch, which only logs. Buttons set before
			// the failure keep their state.
			try {
				// With exactly one id, the foreach runs once. An empty array falls through to
				// disabling both bars.
				if (ids.Length == 1) {
					foreach (long id in ids) {
						// A negative id is treated as no object and both bars are disabled.
						if (id < 0) {
							EnablarBarraFormas(false);
							EnablarBarraTexto(false);
						} else {
							object obj = ctrl.getColeccionDeObjetos().getObject(id);
							if (obj is TextLiteralAplink || obj is TextLiteralLaser) {
								// Multiline literals change no toolbar state and are not selected
								// on the canvas.
								if (((TextObject)obj).Multilinea == false) {
									//Actualizo la la interfaz para que se muestre por pantalla lo que marca el objeto
									CambiarIconosDeTextoDeEnabledADisabled((TextObject)obj);
									// EnablarBarraFormas(false) must come before
									// EnablarBarraTexto(true). Both set the rotation and
									// horizontal stretch buttons, and the later call wins, which
									// re-enables rotation for text.
									EnablarBarraFormas(false);
									EnablarBarraTexto(true);

									string fuente = ((TextObject)obj).fuente;
									double tamano = ((TextObject)obj).tamano;
									seleccionarFuenteDelCombo(fuente, tamano);
									canvas.SelectItem(id);
								}
							} else if (obj is iVariableObject) {
								//Actualizo la la interfaz para que se muestre por pantalla lo que marca el objeto
								CambiarIconosDeTextoDeEnabledADisabled((TextObject)obj);
								EnablarBarraFormas(false);
								EnablarBarraTexto(true);
								string fuente = ((TextObject)obj).fuente;
								double tamano = ((TextObject)obj).tamano;
								seleccionarFuenteDelCombo(fuente, tamano);
								canvas.SelectItem(id);
							} else if (obj is iCounterObject) {
								//Actualizo la la interfaz para que se muestre por pantalla lo que marca el objeto
								CambiarIconosDeTextoDeEnabledADisabled((TextObject)obj);
								EnablarBarraFormas(false);
								EnablarBarraTexto(true);
								string fuente = ((TextObject)obj).fuente;
								double tamano = ((TextObject)obj).tamano;
								seleccionarFuenteDelCombo(fuente, tamano);
								canvas.SelectItem(id);
							} else if (obj is iDateTimeObject) {
								//Actualizo la la interfaz para que se muestre por pantalla lo que marca el objeto
								CambiarIconosDeTextoDeEnabledADisabled((TextObject)obj);
								EnablarBarraFormas(false);
								EnablarBarraTexto(true);
								string fuente = ((TextObject)obj).fuente;
								double tamano = ((TextObject)obj).tamano;
								seleccionarFuenteDelCombo(fuente, tamano);
								canvas.SelectItem(id);
							} else if (obj is FrameAplink) {
								//EL RECUADRO
								EnablarBarraTexto(false);
								EnablarBarraFormas(true);
								// Both EnablarBarraTexto(false) on non-APLINK/HR machines and
								// EnablarBarraFormas(true) turn the rotation buttons on, so for a
								// frame they are switched off afterwards. The order of these calls
								// decides the final state.
								btnRestar90.Enabled = false;
								btnSumar90.Enabled = false;
								canvas.SelectItem(id);
							} else if (obj is LineAplink) {
								EnablarBarraTexto(false);
								// With this order a line ends with rotation disabled on every
								// machine type. EnablarBarraTexto(false) enables rotation on
								// non-APLINK/HR machines, and EnablarBarraFormas(false) then
								// disables it.
								EnablarBarraFormas(false);
								canvas.SelectItem(id);
							} else if (obj is ImageObject) {
								EnablarBarraTexto(false);
								EnablarBarraFormas(true);
								// Must follow both bar calls, since each of them switches
								// homogeneous growth off.
								EnablarCrecerHomogeneamente(true);
								canvas.SelectItem(id);
							}else if (obj is iBarcodeObject) {
								// Barcodes on APLINK get both bars unless the symbology is one of
								// those listed or the barcode has a PickCode. For any machine type
								// other than APLINK or LASER, the bars keep their previous state.
								if (ctrl.MachineType == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink) {
									Symbology symbology = ((iBarcodeObject)obj).Symbology;
									bool esPickcode = false;
									if (obj is BarcodeFormulaAplink && ((BarcodeFormulaAplink)obj).PickCode != null)
										esPickcode = true;
									if (symbology != Symbology.NWPC &&
									symbology != Symbology.Remark &&
									symbology != Symbology.NoOut &&
									symbology != Symbology.Fixed &&
									symbology != Symbology.NWPT &&
									symbology != Symbology.NWPS &&
									symbology != Symbology.NWPM &&
									esPickcode == false) {
										EnablarBarraFormas(true);
										EnablarBarraTexto(true);
									} else {
										EnablarBarraFormas(false);
										EnablarBarraTexto(false);
									}
								} else if (ctrl.MachineType == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Externo) {
									EnablarBarraFormas(false);
									EnablarBarraTexto(false);
								}
								// This cast requires every iBarcodeObject reaching here to be a
								// TextObject. Otherwise the outer catch only logs the error.
								string fuente = ((TextObject)obj).fuente;
								double tamano = ((TextObject)obj).tamano;
								seleccionarFuenteDelCombo(fuente, tamano);


								canvas.SelectItem(id);
								// On LASER, EnablarBarraTexto(false) has just reset the icons to
								// plain. This restores the object's style on the disabled buttons.
								CambiarIconosDeTextoDeEnabledADisabled((TextObject)obj);
							} else if (obj is TextFormulaAplink || obj is TextFormulaAplink) {
								CambiarIconosDeTextoDeEnabledADisabled((TextObject)obj);
								if (ctrl.MachineType == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink) {
									EnablarBarraFormas(false);
									EnablarBarraTexto(true);
								} else if (ctrl.MachineType == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Externo) {
									EnablarBarraFormas(false);
									EnablarBarraTexto(false);
								}
								string fuente = ((TextObject)obj).fuente;
								double tamano = ((TextObject)obj).tamano;
								seleccionarFuenteDelCombo(fuente, tamano);

								canvas.SelectItem(id);
								// Needed again after the toolbar calls. EnablarBarraTexto(false)
								// on a LASER machine resets the bold, italic and underline icons
								// to plain, and this call restores them to the object's style.
								CambiarIconosDeTextoDeEnabledADisabled((TextObject)obj);
							} else {
								EnablarBarraFormas(false);
								EnablarBarraTexto(false);
							}

						    // Receives null for any object that is not a TextObject, such as a
						    // frame, line or image.
						    InicializarListaFuentesImpresoraHR(obj as TextObject);
						}
					}
				} else if (ids.Length > 1) {
					long id = ids[0];
					object obj = ctrl.getColeccionDeObjetos().getObject(id);
					bool FuentesEsMultiSeleccion = true;
					if (!(obj is TextObject)) {
						FuentesEsMultiSeleccion = false;
					} else {
						for (int i = 0; i < ids.Length; i++) {
							id = ids[i];
							object aux = ctrl.getColeccionDeObjetos().getObject(id);
							// Fonts are edited together only when every selected object is a
							// TextObject and none is a TextTurnoAplink. One mismatch disables both
							// bars.
							if ((!(aux is TextObject)) || (aux is TextTurnoAplink)) {
								FuentesEsMultiSeleccion = false;
								break;
							}
						}
					}
					if (FuentesEsMultiSeleccion) {
						if (obj is TextObject) {
							//Actualizo la la interfaz para que se muestre por pantalla lo que marca el objeto
							CambiarIconosDeTextoDeEnabledADisabled((TextObject)obj);
							EnablarBarraFormas(false);
							EnablarBarraTexto(true);
							string fuente = ((TextObject)obj).fuente;
							double tamano = ((TextObject)obj).tamano;
							// After the check loop, id holds the last selected id, so that item is
							// selected, while the icons come from the first object.
							canvas.SelectItem(id);
						} else {
							EnablarBarraFormas(false);
							EnablarBarraTexto(false);
						}
					}else {
						EnablarBarraTexto(false);
						EnablarBarraFormas(false);
					}
				} else {
					EnablarBarraTexto(false);
					EnablarBarraFormas(false);
				}
			} catch (Exception ex) {
				Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
			}
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Metodo que cambia los iconos de texto de activado-desactivado
		/// a enabled-disabled informandonos de la propiedad negrita, cursiva o subrayado
		/// del objeto que se ha seleccionado
		/// </summary>
		/// <param name="obj"></param>
		private void CambiarIconosDeTextoDeEnabledADisabled(TextObject obj)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// The comparison is case-insensitive. Null or "no" shows the plain icon, and any other
			// value shows the active icon.
			if (obj.negrita == null || obj.negrita.ToLower().Equals("no")) {
				btnBold.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnBold;
			} else {
				btnBold.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnBoldActive;
			}
			if (obj.cursiva == null || obj.cursiva.ToLower().Equals("no")) {
				btnItalic.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnItalic;
			} else {
				btnItalic.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnItalicActive;
			}
			if (obj.subrayado == null || obj.subrayado.ToLower().Equals("no")) {
				btnUnderline.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnUnderline;
			} else {
				btnUnderline.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnUnderlineActive;
			}
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Metodo que pone a disabled los botones para poder editar la parte
		/// de texto.
		/// <para>Para ver o ocultar los botones se utilizara "ver"</para>
		/// </summary>
		/// <param name="ver">true para activar los botones, false para desactivarlos.</param>
		private void EnablarBarraTexto(bool ver)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// The font type button is managed only on HR machines. On others it keeps its current
			// state.
			if(ctrl.machine.PRINTER_TYPE == Control.ctrlPrincipal.MachineTypes.HR) {
			    btnFontType.Enabled = ver;
			}

			if (ctrl.machine.PRINTER_TYPE == Control.ctrlPrincipal.MachineTypes.Aplink
                || ctrl.machine.PRINTER_TYPE == Control.ctrlPrincipal.MachineTypes.HR) {
				this.btnRestFont.Enabled = ver;
				this.btnSumFont.Enabled = ver;
				this.btnBold.Enabled = ver;
				this.btnItalic.Enabled = ver;
				this.btnUnderline.Enabled = ver;
				this.btnRestar90.Enabled = ver;
				this.btnSumar90.Enabled = ver;
				this.toolStripComboFonts.Enabled = ver;
				this.toolStripComboSizeFonts.Enabled = ver;
				this.btnHorizontalMas.Enabled = ver;
				this.btnHorizontalMenos.Enabled = ver;

				// Disabling also resets the style icons to plain, so a disabled toolbar shows no
				// bold, italic or underline.
				if (!ver) {
					btnItalic.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnItalic;
					btnUnderline.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnUnderline;
					btnBold.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnBold;
				}
				EnablarCrecerHomogeneamente(false);
			} else {
				this.btnRestFont.Enabled = ver;
				this.btnSumFont.Enabled = ver;
				this.btnBold.Enabled = ver;
				this.btnItalic.Enabled = ver;
				this.btnUnderline.Enabled = ver;
				// On machines other than APLINK and HR, rotation is always enabled and horizontal
				// stretch always disabled, whatever "ver" is.
				this.btnRestar90.Enabled = true;
				this.btnSumar90.Enabled = true;
				this.toolStripComboFonts.Enabled = ver;
				this.toolStripComboSizeFonts.Enabled = ver;
				this.btnHorizontalMas.Enabled = false;
				this.btnHorizontalMenos.Enabled = false;

				if (!ver) {
					btnItalic.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnItalic;
					btnUnderline.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnUnderline;
					btnBold.Image = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.btnBold;
				}

				EnablarCrecerHomogeneamente(false);
			}
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Metodo para mostrar la barra de edición de formas: incremento y decremento del alto y ancho
		/// <para>Tambien se encarga de actualizar los iconos</para>
		/// </summary>
		/// <param name="ver">true para verla, false para ocultarla</param>
		private void EnablarBarraFormas(bool ver)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Shares the horizontal stretch and rotation buttons with EnablarBarraTexto, so
			// whichever runs last sets them.
			this.btnVerticalMas.Enabled = ver;
			this.btnVerticalMenos.Enabled = ver;

			this.btnHorizontalMas.Enabled = ver;
			this.btnHorizontalMenos.Enabled = ver;

			this.btnRestar90.Enabled = ver;
			this.btnSumar90.Enabled = ver;

			EnablarCrecerHomogeneamente(false);
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Metodo para habilitar o no tela barra de alineacion de texto en lo izquierda del frame principal.
		/// </summary>
		/// <param name="enablar"></param>
		private void habilitarAlineacion(bool enablar)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			toolStripButtonAlignBottom.Enabled = enablar;
			toolStripButtonAlignLeft.Enabled = enablar;
			toolStripButtonAlignRight.Enabled = enablar;
			toolStripButtonAlignTop.Enabled = enablar;

			// Equal spacing needs at least three selected objects. With two selected objects, both
			// buttons are disabled.
			if (canvas.SelectedObjects.Length > 2) {
				toolStripMismaSeparacionHorizontal.Enabled = true;
				toolStripMismaSeparacionVertical.Enabled = true;
			} else {
				toolStripMismaSeparacionHorizontal.Enabled = false;
				toolStripMismaSeparacionVertical.Enabled = false;
			}
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Metodo para hacer visible la barra de crecimiento homogeneo
		/// <para>Tambien se encarga de actualizar los iconos</para>
		/// </summary>
		/// <param name="ver">true para verla, false para ocultarla</param>
		private void EnablarCrecerHomogeneamente(bool ver)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			this.btnCrecerHomogeneo.Enabled = ver;
			this.btnDisminuirHomogeneo.Enabled = ver;
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Metodo para confirmar que el objeto es un texto que no es un código de barras.
		/// </summary>
		private bool EsUnObjetoTextoNoBarcode(object obj)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Barcodes can also be TextObject, as the casts in VerBotonesSegunObjeto show, so they
			// are excluded explicitly.
			if (obj is TextObject && !(obj is iBarcodeObject)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Metodo para confirmar que el objeto es un objeto base.
		/// </summary>
		private bool EsUnObjetoBaseObject(object obj)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			if (obj is BaseObject) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Metodo para confirmar que el objeto es una forma (linea o recuadro)
		/// </summary>
		private bool EsUnObjetoForma(object obj)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			if (obj is LineAplink) {
				return true;
			}
			if (obj is FrameAplink) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Metodo para confirmar que el objeto es de tipo BarCode
		/// </summary>
		private bool EsUnObjetoBarcode(object obj)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			if (obj is iBarcodeObject) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Metodo para confirmar que el objeto es de tipo imagen
		/// </summary>
		private bool EsUnObjetoImage(object obj)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			if (obj is ImageObject) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Metodo para enviar un objeto al canvas y modificado a la coleccion.
		/// </summary>
		/// <param name="obj">objeto origianl</param>
		/// <param name="objNuevo">objeto modificado</param>
		/// <param name="Imgwidth">ancho de la imagen</param>
		/// <param name="Imgheigth">Alto de la imagen</param>
		/// <param name="crecer">true si solo se ensancha la imagen o el barcode.
		/// false si tambien hay que actualizar la zona de cliquear en el canvas.false por defecto.</param>
		/// <returns>devuelve el id del objeto modificado</returns>
		private long enviarAlCanvasYModificarObjeto(BaseObject obj, BaseObject objNuevo, int Imgwidth = 0, int Imgheigth = 0, bool crecer = false)
		{
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Stays -1 when no branch matches the object's type or when an exception occurs.
			long posicion = -1;
			try {
				// Position is read from the original object before it is removed, so the new
				// canvas item is placed where the old one was.
				float x = Convert.ToSingle(obj.PositionX);
				float y = Convert.ToSingle(obj.PositionY);
				refrescarArbolObjetos();
				if (obj is TextLiteralAplink) {
					long id = obj.intIdOrden;
					// The old entry is removed from both the list and the canvas before the new
					// one is added. Afterwards the item is identified by the id returned from
					// addListObject, not by obj.intIdOrden.
					ctrl.deleteObjectToList(id);
					canvas.RemoveItem(id, true);
					Graphics g = this.CreateGraphics();
					posicion = ctrl.addListObject(objNuevo, g, Editor.Control.ctrlPrincipal.FieldTypes.FixedText, true);
					//Convertir caja de texto o poner caja de texto como imagen en el canvas
					Bitmap bmp = ctrl.getListObjectsBitmap(posicion);
					canvas.AddItem(posicion, bmp, x, y, obj.Alignment, obj.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.FixedText, true, false, ((TextLiteralAplink)obj).Multilinea, 0f, 0f);
					// Rotation is reapplied from the original object only if AddItem registered
					// the new id.
					if (canvas.Items.ContainsKey(posicion)) {
						canvas.Items[posicion].rotacion = obj.Rotation.ToString();
					}
					// Clears any other selection so that only the replaced item is selected.
					canvas.UnselectAllItems();
					canvas.SelectItem(posicion);
					// Set only when a branch completes. It is left unchanged when the type matches
					// no branch or when an exception occurs.
					EjecutarEventoDeCambioDeFonts = true;
				} else if (obj is TextVariableAplink) {
					long id = obj.intIdOrden;
					ctrl.deleteObjectToList(id);
					canvas.RemoveItem(id, true);
					Graphics g = this.CreateGraphics();
					posicion = ctrl.addListObject(objNuevo, g, Editor.Control.ctrlPrincipal.FieldTypes.VariableText, true);
					//Convertir caja de texto o poner caja de texto como imagen en el canvas
					Bitmap bmp = ctrl.getListObjectsBitmap(posicion);
					canvas.AddItem(posicion, bmp, x, y, obj.Alignment, obj.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.VariableText, true, false, ((TextVariableAplink)objNuevo).Multilinea, ((TextVariableAplink)objNuevo).Multilinea_Ancho, ((TextVariableAplink)objNuevo).Multilinea_Alto);
					if (canvas.Items.ContainsKey(posicion)) {
						canvas.Items[posicion].rotacion = obj.Rotation.ToString();
					}
					canvas.UnselectAllItems();
					canvas.SelectItem(posicion);
					EjecutarEventoDeCambioDeFonts = true;
				} else if (obj is TextCounterAplink) {
					long id = obj.intIdOrden;
					ctrl.deleteObjectToList(id);
					canvas.RemoveItem(id, true);
					Graphics g = this.CreateGraphics();
					posicion = ctrl.addListObject(obj, g, Editor.Control.ctrlPrincipal.FieldTypes.Counter, true);
					//Convertir caja de texto o poner caja de texto como imagen en el canvas
					Bitmap bmp = ctrl.getListObjectsBitmap(posicion);
					canvas.AddItem(posicion, bmp, x, y, obj.Alignment, obj.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Counter, true, false, false, 0f, 0f);
					if (canvas.Items.ContainsKey(posicion)) {
						canvas.Items[posicion].rotacion = obj.Rotation.ToString();
					}
					canvas.UnselectAllItems();
					canvas.SelectItem(posicion);
					EjecutarEventoDeCambioDeFonts = true;
				} else if (obj is TextDateTimeAplink || obj is TextDateTimeLaser) {
					long id = obj.intIdOrden;
					ctrl.deleteObjectToList(id);
					canvas.RemoveItem(id, true);
					Graphics g = this.CreateGraphics();
					posicion = ctrl.addListObject(obj, g, Editor.Control.ctrlPrincipal.FieldTypes.Counter, true);
					//Convertir caja de texto o poner caja de texto como imagen en el canvas
					Bitmap bmp = ctrl.getListObjectsBitmap(posicion);
					canvas.AddItem(posicion, bmp, x, y, obj.Alignment, obj.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Counter, true, false, false, 0f, 0f);
					if (canvas.Items.ContainsKey(posicion)) {
						canvas.Items[posicion].rotacion = obj.Rotation.ToString();
					}
					canvas.UnselectAllItems();
					canvas.SelectItem(posicion);
					EjecutarEventoDeCambioDeFonts = true;
				} else if (obj is BarcodeFormulaAplink) {

					long id = obj.intIdOrden;
					ctrl.deleteObjectToList(id);
					canvas.RemoveItem(id, true);
					Graphics g = this.CreateGraphics();
					posicion = ctrl.addListObject(objNuevo, g, Editor.Control.ctrlPrincipal.FieldTypes.Barcode, true);
					Bitmap bmp = ctrl.getListObjectsBitmap(posicion);
					canvas.AddItem(posicion, bmp, x, y, obj.Alignment, obj.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Barcode, false, false, false, 0f, 0f);
					if (canvas.Items.ContainsKey(posicion)) {
						canvas.Items[posicion].rotacion = obj.Rotation.ToString();
					}
					canvas.UnselectAllItems();
					canvas.SelectItem(posicion);
					EjecutarEventoDeCambioDeFonts = true;
				} else if (obj is TextFormulaAplink) {
					long id = obj.intIdOrden;
					ctrl.deleteObjectToList(id);
					canvas.RemoveItem(id, true);
					Graphics g = this.CreateGraphics();
					posicion = ctrl.addListObject(objNuevo, g, Editor.Control.ctrlPrincipal.FieldTypes.Formula, true);
					Bitmap bmp = ctrl.getListObjectsBitmap(posicion);
					canvas.AddItem(posicion, bmp, x, y, obj.Alignment, obj.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Formula, false, false, false, 0f, 0f);
					if (canvas.Items.ContainsKey(posicion)) {
						canvas.Items[posicion].rotacion = obj.Rotation.ToString();
					}
					canvas.UnselectAllItems();
					canvas.SelectItem(posicion);
					EjecutarEventoDeCambioDeFonts = true;
				}
			} catch (Exception ex) {
				Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				// If the failure happens after the delete, the old object is already gone from the
				// list and canvas, and -1 is returned after the message is shown.
				frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), ctrl.Traductor("Frm_Main_Operation_Available"), 1, true, false, "", 0, "");
				frm.ShowDialog();
			}
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			return posicion;
		}
	}
}
