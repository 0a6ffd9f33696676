/*
 * Handles several object actions of the main label editor window. It stores the bitmap rendered
 * for a rich text object and places it on the canvas. It warns when barcode bar sizes fall outside
 * fixed ranges on one printer type, rebuilds variable barcodes that use a changed formula, and
 * opens the property dialog that matches an object's type. Objects live both in the controller
 * ctrl, keyed by a long id, and on the canvas under the same id, so adding one means registering
 * it with ctrl to get the id and then drawing it on the canvas. Copy and Cut fill the shared
 * buffer copiados, replacing it on each call, and set the copy, cut and CopiadoEnTipoMaquina
 * fields that record what the buffer holds.
 */
using GenericCanvas;
using Microsoft.Win32;
using Neodynamic.WinControls.BarcodeProfessional;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Printer;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using log4net;


namespace BRIRITOR.Editor.Interface.Desktop
{
	public partial class FormMain : Form
	{
		#region PUBLIC METHODS

		/// <summary>
		/// Takes a rich text object and the bitmap rendered for it. The bitmap is written to a
		/// timestamped .bmp, then copied again at 600 dpi under a name derived from the object. The
		/// object is registered with ctrl, drawn on the canvas and left as the only selection. The
		/// passed bitmap is disposed here, so the caller must not use it afterwards.
		/// </summary>
		public void GestionDelRichTextBoxDespuesDeSalirYAceptar(TextRichObject objeto, Bitmap BitmapCreado, string codigo)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			DateTime time = DateTime.Now;

			string tcodigo = codigo;
			// The file name is the current time down to ten-thousandths of a second, and that same
			// text becomes the object's Name below.
			string path = "C:/BRIRITOR/IMAGES/" + time.ToString("yyMMddHHmmssffff") + ".bmp";

			objeto.codigo = tcodigo;
			objeto.Path = path;
			// The first file is saved at 96 dpi; the 600 dpi copy is made later from this file.
			BitmapCreado.SetResolution(96, 96);
			BitmapCreado.Save(path);
			BitmapCreado.Dispose();

			if (objeto != null)
			{
				//18-01-2017 una variable para manejar la posición de los objetos si la configuración hacer que solapen por defecto.
				float x = 5, y = 5;
				//20-01-2017 siempre que el parametro sea true dejaran un espacio entre los objetos independientemente de que estén seleccionados o no.

				if (configuracion.getRecolocacionObjetos(""))
				{
					// With repositioning switched on, the canvas supplies a free point; otherwise
					// the object starts at (5, 5).
					Point p = canvas.puntoLibreEnCanvas();
					x = p.X;
					y = p.Y;
				}
				// ZoomPct is a percentage, so it is turned into a factor, going through a string
				// so that the decimal separator matches the culture before parsing. Dividing by
				// the factor converts the screen point into unzoomed canvas units: at ZoomPct 200
				// the factor is 2, and a free point (100, 50) becomes (50, 25).
				double zoomcanvas = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture((canvas.ZoomPct / Convert.ToDouble(100)).ToString()));

				x = Convert.ToSingle(x / zoomcanvas);
				y = Convert.ToSingle(y / zoomcanvas);
				//20-01-2017 si hay un valor en las coordenadas es que el objeto ya existía anteriormente y lo he movido en el canvas.
				// That stored position is unzoomed already, so it is taken as it is.
				if (objeto.PositionX > 0 && objeto.PositionY > 0)
				{
					x = Convert.ToSingle(objeto.PositionX);
					y = Convert.ToSingle(objeto.PositionY);
				}

				objeto.PositionX = x;
				objeto.PositionY = y;
				objeto.Alignment = "1";

				ctrl.contarPorTiposDeObjetos(objeto.GetType());
				// By default the name is the timestamp part of the saved file name.
				objeto.Name = Path.GetFileNameWithoutExtension(path);

				if (ctrl.ExisteNombreDeObjeto(objeto.Name))//Si el nombre ya existe buscamos el siguiente numero libre.
				{
					// Fallback names are tried as Image0, Image1 and so on, and the first one not
					// already used is taken; with Image0 and Image1 taken, the object becomes
					// Image2.
					int i = 0;
					while (ctrl.ExisteNombreDeObjeto("Image" + i))
					{ i++; }
					objeto.Name = "Image" + i;
				}
				// ImageName follows the final Name and is used below to build the path of the 600
				// dpi file.
				objeto.ImageName = objeto.Name;

				if (ctrl != null)
				{
					// On HR machines the pictogram flag is cleared before the object is
					// registered.
					if (ctrl.MachineType == ctrlPrincipal.MachineTypes.HR)
					{
						objeto.bolPictograma = false;
					}
				}
				using (FileStream stream = new FileStream(objeto.Path, FileMode.Open, FileAccess.Read))
				{
					Bitmap image_o = (Bitmap)System.Drawing.Bitmap.FromStream(stream);

					if (File.Exists(objeto.Path))
					{
						using (FileStream _stream = new FileStream(objeto.Path, FileMode.Open, FileAccess.Read))
						{
							// The saved file is read back to get the pixel size that later goes
							// into ImgWidth and ImgHeight.
							Bitmap image = (Bitmap)System.Drawing.Bitmap.FromStream(_stream);
							int ImageWidth = image.Width;
							int ImageHeight = image.Height;
							string path2 = "C:/BRIRITOR/IMAGES/" + objeto.ImageName + "RichTextBox.bmp";
							// The copy passes through both controller resize helpers at the
							// image's own size. It is then saved at 600 dpi as the ImageName
							// followed by RichTextBox.bmp, and Path is switched to that file, so
							// Path points to the 600 dpi copy when the object is registered.
							Bitmap b1 = new Bitmap(ctrl.ResizeBitmapSinTratar(image, ImageWidth, ImageHeight));
							ctrl.ResizeBitmap(b1, b1.Width, b1.Height);
							b1.SetResolution(600, 600);
							b1.Save(path2, System.Drawing.Imaging.ImageFormat.Bmp);
							objeto.Path = path2;
							Bitmap b = new Bitmap(b1);
							b1.Dispose();
							Graphics g = CreateGraphics();
							// addListObject returns the id that ctrl and the canvas share. The
							// canvas item is drawn from the bitmap ctrl holds for that id, at the
							// position computed above, and not from b.
							long idItems = ctrl.addListObject(objeto, g, ctrlPrincipal.FieldTypes.Image, true);

							canvas.AddItem(idItems, ctrl.getColeccionDeObjetos().getBitmap(idItems), x, y, objeto.Alignment, objeto.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false, 0d, 0d);

							// ImgWidth and ImgHeight are set after registration and take the size
							// read back from the 96 dpi file.
							objeto.ImgWidth = ImageWidth;
							objeto.ImgHeight = ImageHeight;
							refrescarArbolObjetos();
							// The new item becomes the single selection, and the toolbar buttons
							// are updated to match it.
							canvas.UnselectAllItems();
							canvas.SelectItem(idItems);
							VerBotonesSegunObjeto(canvas.SelectedObjects);
							image.Dispose();
							b.Dispose();
							GC.Collect();
							GC.WaitForPendingFinalizers();
							bolTeCanvis = true;
							canvas.bolTeCanvis = true;
							_stream.Close();
							stream.Close();
						}
					}
				}
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		#endregion PUBLIC METHODS

		/// <summary>
		/// Runs only for Aplink printers and a non-null barcode. For symbologies 8, 36 and 85 it
		/// computes BarWidth / 180 × 25.4 and checks that value and BarHeight against fixed ranges,
		/// showing a warning dialog when either falls outside. Symbology 11 only calls
		/// getMaquinaNuevaV2, and any other symbology does nothing.
		/// </summary>
		private void comprobarValoresAdecuadosBarcode(iBarcodeObject objBarcode)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Aplink && objBarcode != null)
			{
				double valor;
				//Aqui vamos a ver si hay algún barcode con un tamaño de barra tan alto que falle y si lo hay (COD128, MATRIXLINEAR, QR, GS1DATABAR) entonces le ponemos los valores recomendados.
				switch (objBarcode.Symbology)
				{
					case (Symbology)8:
						valor = ((objBarcode.BarWidth / 180) * 25.4);
						if (valor < 0.495 || valor > 0.66)
						{
							frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_Bar_Width"), "25.5", "32.6"), 3, true, true, ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_No_More"), 0, "");
							frm.ShowDialog();
							pNoMostrarMasMensajeUnicoElCheck = frm.pNoMostrarMas;
						}

						// The height warning is skipped once pNoMostrarMasMensajeUnicoElCheck is
						// set, and the width dialog just above can set it, so ticking "no more"
						// there also suppresses this warning. Example: a BarHeight of 40 lies
						// within 34.28–45.7 and shows nothing, while 30 warns unless the flag is
						// set. The width warning has no such check.
						if ((objBarcode.BarHeight < 34.28 || objBarcode.BarHeight > 45.7) && !pNoMostrarMasMensajeUnicoElCheck)
						{
							frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_Height"), "34.28", "45.7"), 3, true, true, ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_No_More"), 0, "");
							frm.ShowDialog();
							pNoMostrarMasMensajeUnicoElCheck = frm.pNoMostrarMas;
						}

						break;

					// Same checks as above, but the upper width limit rises to 1.016 and the
					// height range narrows to 31.75–33; case 85 repeats these values.
					case (Symbology)36:
						valor = ((objBarcode.BarWidth / 180) * 25.4);
						if (valor < 0.495 || valor > 1.016)
						{
							frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_Bar_Width"), "25.5", "55.3"), 3, true, true, ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_No_More"), 0, "");
							frm.ShowDialog();
							pNoMostrarMasMensajeUnicoElCheck = frm.pNoMostrarMas;
						}

						if ((objBarcode.BarHeight < 31.75 || objBarcode.BarHeight > 33) && !pNoMostrarMasMensajeUnicoElCheck)
						{
							frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_Height"), "31.75", "33"), 3, true, true, ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_No_More"), 0, "");
							frm.ShowDialog();
							pNoMostrarMasMensajeUnicoElCheck = frm.pNoMostrarMas;
						}

						break;

					case (Symbology)85:
						valor = ((objBarcode.BarWidth / 180) * 25.4);
						if (valor < 0.495 || valor > 1.016)
						{
							frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_Bar_Width"), "25.5", "55.3"), 3, true, true, ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_No_More"), 0, "");
							frm.ShowDialog();
							pNoMostrarMasMensajeUnicoElCheck = frm.pNoMostrarMas;
						}

						if ((objBarcode.BarHeight < 31.75 || objBarcode.BarHeight > 33) && !pNoMostrarMasMensajeUnicoElCheck)
						{
							frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), string.Format(ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_Height"), "31.75", "33"), 3, true, true, ctrl.Traductor("Frm_Main_Format_Barcode_Parameters_No_More"), 0, "");
							frm.ShowDialog();
							pNoMostrarMasMensajeUnicoElCheck = frm.pNoMostrarMas;
						}

						break;

					case (Symbology)11:
						ctrl.getMaquinaNuevaV2();
						break;
				}
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Called with a formula whose value may have changed. Every variable BarcodeFormulaAplink
		/// whose FormulaName contains the formula's name is rebuilt: it is cloned, removed from the
		/// canvas and from ctrl, given the interpreted formula value as both code and text,
		/// registered again under a new id and redrawn at its old position. Matching is by
		/// substring, so a formula named A also matches a FormulaName of AB.
		/// </summary>
		private void CambiarFormulaDeBarcodesSifueraNecesario(TextFormulaAplink objFormula)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			for (int i = 0; i < ctrl.getColeccionDeObjetos().getObjectCollection().Count; i++)
				if (ctrl.getColeccionDeObjetos().getObjectCollection()[i] is BarcodeFormulaAplink)
				{
					var objeto = (BarcodeFormulaAplink)ctrl.getColeccionDeObjetos().getObjectCollection()[i];
					if (objeto.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable)
						if (objeto.FormulaName.Contains(objFormula.FormulaName))
						{
							// The clone keeps the properties and position of the barcode, because
							// the original is deleted right after.
							var objTemp = (BarcodeFormulaAplink)objeto.Clone();
							canvas.RemoveItem(objeto.intIdOrden, true);
							ctrl.deleteObjectToList(objeto.intIdOrden);
							Graphics g = CreateGraphics();
							objTemp.code = ctrl.InterpretarFormula(objFormula.FormulaValue);
							objTemp.text = objTemp.code;
							long idItems = ctrl.addListObject(objTemp, g, ctrlPrincipal.FieldTypes.Barcode, true);
							Bitmap b = ctrl.getListObjectsBitmap(idItems, null);
							canvas.AddItem(GenericCanvas.CanvasItem.FieldTypes.Barcode, idItems, b, (float)objTemp.PositionX, (float)objTemp.PositionY, default(AnchorPoint), objTemp.Rotation.ToString(), true, false, true, false, false);
							refrescarArbolObjetos();
						}
				}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Opens the property dialog that matches the runtime type of the object with id objId,
		/// passing its lower-cased type name, the object and the id. A negative id, or an id with
		/// no object, does nothing. The branches are tested in order and the first match wins, so a
		/// type listed earlier takes precedence if an object matches more than one.
		/// </summary>
		private void Handle_ObjectProperties(long objId)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			if (objId > -1)
			{
				object objectCollection = ctrl.getColeccionDeObjetos(objId);
				if (objectCollection != null)
				{
					if (objectCollection is TextLiteralAplink)
					{
						PropiedadesTextoLiteral(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
					}
					else if (objectCollection is TextTurnoAplink)
					{
						PropiedadesTurno(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
					}
					else if (objectCollection is TextVariableAplink)
					{
						PropiedadesTextoVariable(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
					}
					else if (objectCollection is TextCounterAplink)
					{
						PropiedadesTextoCounter(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
					}
					else if (objectCollection is TextDateTimeAplink)
					{
						PropiedadesTextoDateTime(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
					}
					else if (objectCollection is BarcodeFormulaAplink)
					{
						// A barcode that has a PickCode gets the voice pick code dialog instead of
						// the barcode dialog.
						if (((BarcodeFormulaAplink)objectCollection).PickCode == null)
							PropiedadesBarcode(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
						else
							PropiedadesVoicePickCode(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
					}
					else if (objectCollection is LineAplink)
					{
						PropiedadesLine(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
					}
					else if (objectCollection is FrameAplink)
					{
						PropiedadesFrame(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
					}
					else if (objectCollection is CercleAplink)
					{
						PropiedadesCercle(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
					}
					else if (objectCollection is ImageAplink && !(objectCollection is TextRichObject))
					{
						// TextRichObject is excluded from the image branch so that it reaches its
						// own branch further down. An image whose file is missing shows an error
						// message instead of the dialog.
						if (File.Exists(((ImageAplink)objectCollection).Path))
						{
							PropiedadesImage(objectCollection.GetType().Name.ToLower(),
											 objectCollection, objId);
						}
						else
						{
							frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"),
																		  ctrl.Traductor("Frm_Prop_Image_Image_Not_Found"),
																		  1, true, false,
																		  "",
																		  0, "");
							frm.ShowDialog();
						}
					}
					else if (objectCollection is TextFormulaAplink)
					{
						PropiedadesFormula(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
					}
					else if (objectCollection is TextRichObject)
					{
						// When the dongle is not found, rich text objects cannot be edited and a
						// warning is shown instead.
						if (DongleNotFound)
						{
							frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
																		  ctrl.Traductor("Frm_Message_Object_Only_With_Version_Pro"),
																		  3, true, false,
																		  "",
																		  0, "");
							frm.ShowDialog();
						}
						else
						{
							PropiedadesRichTextBox(objectCollection.GetType().Name.ToLower(), objectCollection, objId);
						}
					}
				}
			}
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Copia las propiedades de código de barras del objeto original en el objeto copiado
		/// y le asigna un nombre nuevo.
		/// Esto solo sirve para objetos de tipo BarCodes.
		/// </summary>
		/// <param name="objCopiado"></param>
		/// <param name="objOriginal"></param>
		public void copiarPropiedades(BaseObject objCopiado, BaseObject objOriginal)
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			// Nothing happens unless the original is a barcode. In that case the copy is cast to
			// both TextObject and iBarcodeObject, so it must be both types or the cast throws
			// InvalidCastException.
			if (objOriginal is iBarcodeObject)
			{
				((TextObject)objCopiado).Color = ((TextObject)objCopiado).Color;
				((iBarcodeObject)objCopiado).AddCheckDigit = ((iBarcodeObject)objOriginal).AddCheckDigit;
				((iBarcodeObject)objCopiado).AztecCodeModuleSize = ((iBarcodeObject)objOriginal).AztecCodeModuleSize;
				((iBarcodeObject)objCopiado).BarHeight = ((iBarcodeObject)objOriginal).BarHeight;
				((iBarcodeObject)objCopiado).BarWidth = ((iBarcodeObject)objOriginal).BarWidth;
				((iBarcodeObject)objCopiado).BarWidthAdjust = ((iBarcodeObject)objOriginal).BarWidthAdjust;
				((iBarcodeObject)objCopiado).BearerBarStyle = ((iBarcodeObject)objOriginal).BearerBarStyle;
				((iBarcodeObject)objCopiado).BearerBarWidth = ((iBarcodeObject)objOriginal).BearerBarWidth;
				((iBarcodeObject)objCopiado).Characterfinish = ((iBarcodeObject)objOriginal).Characterfinish;
				((iBarcodeObject)objCopiado).Characterstart = ((iBarcodeObject)objOriginal).Characterstart;
				((iBarcodeObject)objCopiado).code = ((iBarcodeObject)objOriginal).code;
				((iBarcodeObject)objCopiado).Code2DColumns = ((iBarcodeObject)objOriginal).Code2DColumns;
				((iBarcodeObject)objCopiado).Code2DRows = ((iBarcodeObject)objOriginal).Code2DRows;
				((iBarcodeObject)objCopiado).CodePage = ((iBarcodeObject)objOriginal).CodePage;
				((iBarcodeObject)objCopiado).codigosMaximosEnCodigoDeBarras = ((iBarcodeObject)objOriginal).codigosMaximosEnCodigoDeBarras;
				((iBarcodeObject)objCopiado).DataMatrixEncoding = ((iBarcodeObject)objOriginal).DataMatrixEncoding;
				((iBarcodeObject)objCopiado).DataMatrixFormat = ((iBarcodeObject)objOriginal).DataMatrixFormat;
				((iBarcodeObject)objCopiado).DataMatrixModuleSize = ((iBarcodeObject)objOriginal).DataMatrixModuleSize;
				((iBarcodeObject)objCopiado).eanSupplyCode = ((iBarcodeObject)objOriginal).eanSupplyCode;
				((iBarcodeObject)objCopiado).eanSupplyType = ((iBarcodeObject)objOriginal).eanSupplyType;
				((iBarcodeObject)objCopiado).listaDeFormula = ((iBarcodeObject)objOriginal).listaDeFormula;
				((iBarcodeObject)objCopiado).posicionDelCodigo = ((iBarcodeObject)objOriginal).posicionDelCodigo;
				((iBarcodeObject)objCopiado).QREncoding = ((iBarcodeObject)objOriginal).QREncoding;
				((iBarcodeObject)objCopiado).QRErrorLevel = ((iBarcodeObject)objOriginal).QRErrorLevel;
				((iBarcodeObject)objCopiado).QRModuleSize = ((iBarcodeObject)objOriginal).QRModuleSize;
				((iBarcodeObject)objCopiado).QRVersion = ((iBarcodeObject)objOriginal).QRVersion;
				((iBarcodeObject)objCopiado).QuietZone = ((iBarcodeObject)objOriginal).QuietZone;
				((iBarcodeObject)objCopiado).Ratio = ((iBarcodeObject)objOriginal).Ratio;
				((iBarcodeObject)objCopiado).Symbology = ((iBarcodeObject)objOriginal).Symbology;
				((iBarcodeObject)objCopiado).tipoDeCodigoVariableOFijo = ((iBarcodeObject)objOriginal).tipoDeCodigoVariableOFijo;
				((iBarcodeObject)objCopiado).UPCESystem = ((iBarcodeObject)objOriginal).UPCESystem;

				// The copy gets a name that DevolverNombreDeObjeto derives from the original's
				// name.
				objCopiado.Name = DevolverNombreDeObjeto(objOriginal.Name);
			}
		}

		/// <summary>
		/// Aqui ya no añadimos el lisatdo de clases para el copiado, ya que ahora se tiene guardar en una lista genérica
		/// para poder copiar cualquier tipo de objeto. Ya sea de texto, imagen, QR, etc.
		/// </summary>
		private void Copy()
		{
			// Each call replaces the buffer, so it holds only the current selection. Each selected
			// object is stored as a Clone inside a new LabelObject, along with a new Bitmap built
			// from the bitmap ctrl keeps for that id.
			copiados = new List<LabelObject>();
			for (int i = 0; i < canvas.SelectedObjects.Length; i++)
			{
				long sel = canvas.SelectedObjects[i];
				object _o = ctrl.getColeccionDeObjetos(sel);
                //Creamos un objeto de tipo labelObject en el cual vamos a clonar el objeto que hay dentro del ctrl.
                //Después al objeto que hemos clonado vamos a rellenar-lo con los datos de posición x e y.
				LabelObject lObject = new LabelObject();
				lObject.CanvasObject = (BaseObject)((BaseObject)_o).Clone();
				// Barcodes also take their barcode properties and their color from the object ctrl
				// holds for the same id.
				if (lObject.CanvasObject is iBarcodeObject)
				{
					//En esta función le paso el objeto que hay dentro del ctrl que hemos clonado anteriormente,
					//lo que pasa es que en esta función no se modifica el BitMap de objeto que copiamos y por eso 
					//en las funciones de Paste va apareciendo el código de barras que estaba seleccionado en el canvas.
					copiarPropiedades(lObject.CanvasObject, ctrl.getObject(canvas.SelectedObjects[i]).CanvasObject);
					lObject.CanvasObject.Color = ((BaseObject)_o).Color;
				}
				Bitmap _b = new Bitmap(ctrl.getObject(canvas.SelectedObjects[i]).Bitmap);
				lObject.Bitmap = _b;
				copiados.Add(lObject);
			}

			// The printer type at copy time is recorded, and the flags are set so that copy and
			// cut are never both true after this call.
			CopiadoEnTipoMaquina = ctrl.machine.PRINTER_TYPE;
			cut = false;
			copy = true;
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}

		/// <summary>
		/// Unlike Copy, Cut stores exactly what ctrl.getObject returns, with no Clone call. It
		/// removes the items only from the canvas; ctrl keeps them.
		/// </summary>
		private void Cut()
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			copiados = new List<LabelObject>();
			for (int i = 0; i < canvas.SelectedObjects.Length; i++)
			{
				copiados.Add(ctrl.getObject(canvas.SelectedObjects[i]));
				canvas.RemoveItem(canvas.SelectedObjects[i], true);
			}
			// Along with the printer type, the current format's file name is kept without its
			// extension, padded with eight trailing spaces.
			CopiadoEnTipoMaquina = ctrl.machine.PRINTER_TYPE;
			cut = true;
			//26-07-2017 sino ha cambiado el label hay que cambiarlo
			nombreFormatoDondeHeCortado = Path.GetFileNameWithoutExtension(strNombreFormato) + "        ";
			copy = false;
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
	}
}
