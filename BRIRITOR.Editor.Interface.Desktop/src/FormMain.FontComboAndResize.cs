/*
 * Changes the font name, font size and step sizes of objects selected on the main form's canvas.
 * Each handler reads the selected canvas ids, fetches the matching objects from the controller's
 * collection and changes a field on them. Text objects are redrawn through
 * enviarAlCanvasYModificarObjeto, which returns the id the object has on the canvas afterwards.
 * Shapes, barcodes and non-HR images are redrawn in place through enviarACanvasDespuesDeCrecer.
 * Whether the width or the height changes depends on the object's Rotation. On HR printers an
 * image is rebuilt as a new bitmap file and replaces the old object in both the controller and the
 * canvas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;

using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;



namespace BRIRITOR.Editor.Interface.Desktop
{
	public partial class FormMain : Form
	{
		
		//INICIO CUANDO EL COMBO CAMBIA; CAMBIA TAMBIEN EL TAMANO DE LETRA, SOLO EN EL CASO QUE SELECCIONEN UN ELEMENTO TIPO TEXTO
		private void toolStripComboFonts_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Applies the font name chosen in the combo to each selected text or barcode object
			// whose font differs from it. Text objects get a new canvas id from the redraw, and
			// those ids are gathered to rebuild the selection at the end. Barcodes are changed on
			// the object itself and their ids are not gathered, so they end up unselected. Any
			// exception is only logged, and no dialog is shown.
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			
				// Holds the canvas ids returned by the text redraws, in the order the selected
				// objects were processed.
				List<long> lstIdCanvs = new List<long>();
				
				try
				{
					if (canvas.SelectedObjects.Length >= 0) // Si hay algún objeto seleccionado en el canvas.
					{
						foreach (long lIdObjSelec in canvas.SelectedObjects){
							
							// Ids of -1 are skipped. When the combo has no selected item
							// (SelectedIndex -1) the whole body is skipped, so SelectedItem is
							// never read while it is null.
							if(lIdObjSelec>-1  &&  toolStripComboFonts.SelectedIndex>=0){
								
								// Both reads use the same id. Text objects get the new value on
								// objNuevo and both objects are passed to the redraw, while the
								// barcode branch below writes only through objOriginal.
								object objOriginal = this.ctrl.getColeccionDeObjetos().getObject(lIdObjSelec);
								object objNuevo = this.ctrl.getColeccionDeObjetos().getObject(lIdObjSelec);
								
								// The plain-text test runs before the barcode test, and any other
								// object type is left unchanged by this handler.
								if(this.EsUnObjetoTextoNoBarcode(objOriginal)){
									String NuevaFuenteEncontrada = toolStripComboFonts.SelectedItem.ToString();
									// String.Equals compares case-sensitively, so "Arial" against
									// "arial" counts as a change. An identical name causes no
									// redraw and adds no id.
									if(!(((BRIRITOR.Editor.Domain.TextObject)objOriginal).fuente.Equals(NuevaFuenteEncontrada))){
										((BRIRITOR.Editor.Domain.TextObject)objNuevo).fuente = NuevaFuenteEncontrada;
										CambiarIconosDeTextoDeEnabledADisabled((BRIRITOR.Editor.Domain.TextObject)objNuevo);
										// The trailing 0, 0, false are the same arguments every
										// text and shape redraw in this file passes. Only the
										// non-HR image branches pass real sizes and true.
										long idCanvNuevo = this.enviarAlCanvasYModificarObjeto((BRIRITOR.Editor.Domain.BaseObject)objOriginal, (BRIRITOR.Editor.Domain.BaseObject)objNuevo, 0, 0, false);
										lstIdCanvs.Add(idCanvNuevo);
									}
								}else if(this.EsUnObjetoBarcode(objOriginal)){
									String NuevaFuenteEncontrada = toolStripComboFonts.SelectedItem.ToString();
									// Barcodes are cast to TextObject here, so their font is kept
									// in the same fuente field that plain text uses.
									if(!(((BRIRITOR.Editor.Domain.TextObject)objOriginal).fuente.Equals(NuevaFuenteEncontrada))){
										((BRIRITOR.Editor.Domain.TextObject)objOriginal).fuente = NuevaFuenteEncontrada;
										CambiarIconosDeTextoDeEnabledADisabled((BRIRITOR.Editor.Domain.TextObject)objOriginal);
										enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.TextObject)objOriginal, 0, 0, false);
									}
								}
							}
						}
					
			    		// The selection is cleared and then rebuilt only from the ids returned by
			    		// the text redraws. If nothing changed the list is empty, and the canvas
			    		// ends with nothing selected.
			    		canvas.UnselectAllItems();
			    		for (int c = 0; c < lstIdCanvs.Count; c++) {
			    			canvas.SelectItem(lstIdCanvs[c]);
			    		}
					}	
				}
				catch (Exception ex)
				{
					Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				}
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		//FIN CUANDO EL COMBO CAMBIA; CAMBIA TAMBIEN EL TAMANO DE LETRA, SOLO EN EL CASO QUE SELECCIONEN UN ELEMENTO TIPO TEXTO

		
		//INICIO CUANDO EL COMBO CAMBIA TAMBIEN CAMBIA EL TAMANO DEL TEXTO, SOLO EN EL CASO QUE SELECCIONEN UN ELEMENTO TIPO TEXTO
		private void toolStripComboSizeFontsValidar(string valor)
		{
			// Parses valor as a font size and clamps it. It then applies the size to the selected
			// text and barcode objects, but only while canvas.cuadradoMultipleSeleccion is false.
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			// Starts at 0 only until the try block below sets it. Every path leaves it between 2
			// and 3000, or at 8.
			double tamanio=0;
			try
			{
				tamanio = Convert.ToDouble(valor);
				// Clamp examples: "1.5" becomes 2, "5000" becomes 3000, and "12" stays 12.
				if (tamanio < 2)
				{
					tamanio = 2;
				}
				else if (tamanio> 3000)
				{
					tamanio = 3000;
				}
			}
			catch (Exception ex)
			{
				Log.Warn(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				// Text that cannot be parsed, such as "abc" or an empty string, falls back to size
				// 8. Only a warning is logged and the update still goes ahead.
				tamanio = 8;
			}
			
			try{
				// When this flag is true the whole update is skipped and nothing on the canvas
				// changes, not even the selection.
				if(!(this.canvas.cuadradoMultipleSeleccion))
				{	
					List<long> lstIdCanvs = new List<long>();
					
					if(canvas.SelectedObjects.Length >= 0) // Si hay algún objeto seleccionado en el canvas.
					{
						foreach (long lIdObjSelec in canvas.SelectedObjects){
							
							object objOriginal = this.ctrl.getColeccionDeObjetos().getObject(lIdObjSelec);
							object objNuevo = this.ctrl.getColeccionDeObjetos().getObject(lIdObjSelec);
							if(lIdObjSelec>-1){
								if(this.EsUnObjetoTextoNoBarcode(objOriginal)){
									// This is an exact double comparison. A text object already at
									// the parsed size is neither redrawn nor added to the
									// reselection list.
									if(((BRIRITOR.Editor.Domain.TextObject)objNuevo).tamano!=tamanio){
										((BRIRITOR.Editor.Domain.TextObject)objNuevo).tamano=tamanio;
										long idCanvNuevo =this.enviarAlCanvasYModificarObjeto((BRIRITOR.Editor.Domain.TextObject)objOriginal, (BRIRITOR.Editor.Domain.TextObject)objNuevo, 0, 0, false);
										lstIdCanvs.Add(idCanvNuevo);
									}
								}else if(this.EsUnObjetoBarcode(objOriginal)){
									
									// Barcode sizes are applied only while
									// EjecutarEventoDeCambioDeFonts is false, whereas text objects
									// above are updated regardless of it. There is no equality
									// test here, so the barcode is redrawn even when its size is
									// unchanged.
									if(!EjecutarEventoDeCambioDeFonts){
										((BRIRITOR.Editor.Domain.TextObject)objOriginal).tamano=tamanio;
										this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.TextObject)objOriginal, 0, 0, false);
									}
									
									
								}
							}
						}
						
						// As in the font handler, only text objects that were redrawn are selected
						// again. Barcodes and unchanged text lose their selection.
						canvas.UnselectAllItems();
					    for (int c = 0; c < lstIdCanvs.Count; c++) {
					    	canvas.SelectItem(lstIdCanvs[c]);
					    }
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				// On failure the error is logged and a modal dialog is shown, built from
				// translation keys, with the Error message kind. The three button handlers use the
				// Warning kind instead.
				Forms_Messages.frmMensajeUnicoOk f = new Forms_Messages.frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Main_Operation_Available"), BRIRITOR.Editor.Control.ctrlTranslateController.Message.Error, true, false);
				f.ShowDialog();
			}
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		//FIN CUANDO EL COMBO CAMBIA TAMBIEN CAMBIA EL TAMANO DEL TEXTO, SOLO EN EL CASO QUE SELECCIONEN UN ELEMENTO TIPO TEXTO
		
		
		//INICIO DISMINUIR TAMANIO PALABRA
		private void btnHorizontalMenos_Click(object sender, EventArgs e)
		{
			// Steps every selected object down along one dimension, chosen by its type and
			// Rotation. Lines, frames and barcodes change by 1, images by 10 and text width
			// (tamanoAnchura) by 10. A step whose result would not be above zero is dropped, but
			// the shape, barcode or image is still redrawn.
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			
			List<long> lstIdCanvs = new List<long>();
			
			try
			{
				if (canvas.SelectedObjects.Length >= 0) // Si hay algún objeto seleccionado en el canvas.
				{
					foreach (long lIdObjSelec in canvas.SelectedObjects){
						
						if(lIdObjSelec>-1){
							
							object objOriginal = this.ctrl.getColeccionDeObjetos().getObject(lIdObjSelec);
							object objNuevo = this.ctrl.getColeccionDeObjetos().getObject(lIdObjSelec);
							
							// Shapes, barcodes and images are checked as one else-if chain. Text
							// is checked afterwards by a separate if, so a text object reaches
							// only that later block.
							if(this.EsUnObjetoForma(objOriginal)){
								if(objOriginal is BRIRITOR.Editor.Domain.LineAplink){
									// Rotate_0 and Rotate_90 are handled alike. This button changes
									// LineLength, FrameWidth, BarWidth or ImgWidth, and any other
									// rotation changes the other dimension (LineWidth,
									// FrameHeight, BarHeight or ImgHeight).
									if(((BRIRITOR.Editor.Domain.LineAplink)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
									   || ((BRIRITOR.Editor.Domain.LineAplink)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
									{
										// Example: LineLength 3 becomes 2. At 1 the result 0 fails
										// the test and the length stays 1, so the line is never
										// set to zero or below here.
										double nuevoTamanio = ((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineLength - 1;
										if(nuevoTamanio > 0){
											((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineLength = nuevoTamanio;
										}
									}else{
										double nuevoTamanio = ((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineWidth - 1;
										if(nuevoTamanio > 0){
											((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineWidth = nuevoTamanio;
										}
									}
									// The redraw runs even when the guard kept the old size, and
									// the object has already been changed in place through
									// objOriginal.
									this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.LineAplink)objOriginal, 0, 0, false);
								}else if(objOriginal is BRIRITOR.Editor.Domain.FrameAplink){
									if(((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
									   || ((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
									{
										double nuevoTamanio = ((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameWidth - 1;
										if(nuevoTamanio > 0){
											((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameWidth = nuevoTamanio;
										}
									}else{
										double nuevoTamanio = ((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameHeight - 1;
										if(nuevoTamanio > 0){
											((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameHeight = nuevoTamanio;
										}
									}
									this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.FrameAplink)objOriginal, 0, 0, false);
								}
							}else if(this.EsUnObjetoBarcode(objOriginal)){
								// Barcodes are read through the iBarcodeObject interface for
								// Rotation and bar sizes, but are passed to the redraw as
								// BaseObject.
								if(((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
								   || ((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
								{
									double nuevoTamanio = ((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarWidth - 1;
									if(nuevoTamanio > 0){
										((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarWidth = nuevoTamanio;
									}
								}else{
									double nuevoTamanio = ((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarHeight - 1;
									if(nuevoTamanio > 0){
										((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarHeight = nuevoTamanio;
									}
								}
								this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.BaseObject)objOriginal, 0, 0, false);
							}else if(this.EsUnObjetoImage(objOriginal)){ //AP2
								// anchura and altura start from the current size and end holding
								// the size actually in effect, which the non-HR redraw receives
								// explicitly.
								int anchura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth;
								int altura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight;
								if(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
								   || ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
								{
									// Example: ImgWidth 25 becomes 15 and then 5. The next result,
									// -5, fails the test and the width stays 5.
									int nuevoTamanio = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth - 10;
									if(nuevoTamanio > 0){
										((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth = nuevoTamanio;
										anchura = nuevoTamanio;
									}
									altura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight;
									
								}else{
									int nuevoTamanio = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight - 10;
									if(nuevoTamanio > 0){
										((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight = nuevoTamanio;
										altura = nuevoTamanio;
									}
									anchura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth;
								}
								((BRIRITOR.Editor.Domain.ImageObject)objOriginal).RedimensionadaDesdeMenuPrincipal = true;
								// Printer types other than HR are redrawn in place with the
								// explicit width, height and true. HR rebuilds the bitmap file and
								// replaces the object.
								if(this.ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
								{
									this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.BaseObject)objOriginal, Convert.ToInt32(anchura), Convert.ToInt32(altura), true); //AP2
								}
								else // MachineTypes.Z
								{
                                    // The target size is read from the object after the step. The
                                    // pixels are always taken from ImagenOriginalHRPath rather
                                    // than the current Path, so each step resamples the same
                                    // source instead of the previous result.
                                    Size miSize = new Size(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth, ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight);
                                    Bitmap imagenFuente = new Bitmap(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImagenOriginalHRPath);
                                    // This Bitmap constructor scales the source to exactly miSize,
                                    // so width and height are stretched independently.
                                    Bitmap nuevaImagen = new Bitmap(imagenFuente, miSize);
                                    // The source is disposed right after scaling, which releases
                                    // the lock a file-loaded Bitmap holds on its file.
                                    imagenFuente.Dispose();
									
                                    // The file name is a timestamp down to the millisecond, so
                                    // each step writes a new file into a fixed images folder.
                                    string rutaImagen = "C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";
                                    nuevaImagen.Save(rutaImagen);
                                    nuevaImagen.Dispose();
                                    ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Path = rutaImagen;

									// The clone is taken after Path points at the new file, so it
									// carries the new file and the stepped size. The original is
									// then removed from the controller list and the canvas by
									// intIdOrden before the clone is added.
									BRIRITOR.Editor.Domain.ImageObject imgNueva = (BRIRITOR.Editor.Domain.ImageObject)((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Clone();
									this.ctrl.deleteObjectToList(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).intIdOrden);
									canvas.RemoveItem(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).intIdOrden, true);
									
									// A Graphics from the form is lent to addListObject and
									// disposed right after. The returned id is used to fetch the
									// rendered bitmap and place it at the clone's position,
									// alignment and rotation.
									Graphics graficos = this.CreateGraphics();
									long idImgNueva = this.ctrl.addListObject(imgNueva,graficos,ctrlPrincipal.FieldTypes.Image,true );
									graficos.Dispose();
									canvas.AddItem(idImgNueva, this.ctrl.getColeccionDeObjetos().getBitmap(idImgNueva) , Convert.ToSingle(imgNueva.PositionX) , Convert.ToSingle(imgNueva.PositionY), imgNueva.Alignment,  imgNueva.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
									
									((BRIRITOR.Editor.Domain.ImageObject)objOriginal).RedimensionadaDesdeMenuPrincipal = true; //AP2
									
								}
							}
							// Example: tamanoAnchura 15 becomes 5. A width of 10 or less is left
							// as it is, so the width never reaches 0 or below.
							if(this.EsUnObjetoTextoNoBarcode(objOriginal)){
								double nuevoTamanio = ((BRIRITOR.Editor.Domain.TextObject)objOriginal).tamanoAnchura;
								if(nuevoTamanio > 10){
									nuevoTamanio = nuevoTamanio - 10;
									((BRIRITOR.Editor.Domain.TextObject)objNuevo).tamanoAnchura = nuevoTamanio;
									// The new width is written to objNuevo and both objects go to
									// enviarAlCanvasYModificarObjeto, as in the font handlers.
									long idCanvNuevo = this.enviarAlCanvasYModificarObjeto((BRIRITOR.Editor.Domain.TextObject)objOriginal, (BRIRITOR.Editor.Domain.TextObject)objNuevo, 0, 0, false);
									lstIdCanvs.Add(idCanvNuevo);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are logged as warnings and reported with a translated dialog of the
				// Warning kind.
				Log.Warn(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				Forms_Messages.frmMensajeUnicoOk f = new Forms_Messages.frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Main_Operation_Available"), BRIRITOR.Editor.Control.ctrlTranslateController.Message.Warning, true, false);
				f.ShowDialog();
			}
		}
		//FIN DISMINUIR TAMANIO PALABRA
		
		
		//INICIO AUMENTAR TAMANIO PALABRA
		private void btnHorizontalMas_Click(object sender, EventArgs e)
		{
			// Mirrors the decrease handler. Lines, frames and barcodes grow by 1, images by 10 and
			// text width by 10, with the dimension chosen by Rotation in the same way.
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			
			List<long> lstIdCanvs = new List<long>();
			
			try
			{
				if (canvas.SelectedObjects.Length >= 0) // Si hay algún objeto seleccionado en el canvas.
				{
					foreach (long lIdObjSelec in canvas.SelectedObjects){
						
						if(lIdObjSelec>-1){
							
							object objOriginal = this.ctrl.getColeccionDeObjetos().getObject(lIdObjSelec);
							object objNuevo = this.ctrl.getColeccionDeObjetos().getObject(lIdObjSelec);
							
							if(this.EsUnObjetoForma(objOriginal)){
								if(objOriginal is BRIRITOR.Editor.Domain.LineAplink){
									if(((BRIRITOR.Editor.Domain.LineAplink)objOriginal).Rotation== BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
									   || ((BRIRITOR.Editor.Domain.LineAplink)objOriginal).Rotation==BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
									{
										// Line length grows without a guard. The other branches
										// keep a > 0 test, which any positive size passes after
										// adding 1.
										double nuevoTamanio = ((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineLength + 1;
										((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineLength = nuevoTamanio;
									}else{
										double nuevoTamanio = ((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineWidth + 1;
										if(nuevoTamanio > 0){
											((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineWidth = nuevoTamanio;
										}
									}
									this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.LineAplink)objOriginal, 0, 0, false);;
								}else if(objOriginal is BRIRITOR.Editor.Domain.FrameAplink){
									if(((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
									   || ((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
									{
										double nuevoTamanio = ((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameWidth + 1;
										if(nuevoTamanio > 0){
											((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameWidth = nuevoTamanio;
										}
									}else{
										double nuevoTamanio = ((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameHeight + 1;
										if(nuevoTamanio > 0){
											((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameHeight = nuevoTamanio;
										}
									}
									this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.FrameAplink)objOriginal, 0, 0, false);
								}
							}else if(this.EsUnObjetoBarcode(objOriginal)){
								if(((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
								   || ((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
								{
									// Example: BarWidth 2 becomes 3 when the rotation is 0 or 90,
									// and otherwise BarHeight grows by 1.
									double nuevoTamanio = ((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarWidth + 1;
									if(nuevoTamanio > 0){
										((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarWidth = nuevoTamanio;
									}
								}else{
									double nuevoTamanio = ((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarHeight + 1;
									if(nuevoTamanio > 0){
										((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarHeight = nuevoTamanio;
									}
								}
								this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.BaseObject)objOriginal, 0, 0, false);
							}else if(this.EsUnObjetoImage(objOriginal)){
								int anchura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth;
								int altura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight;
								if(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
								   || ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
								{
									// Example: ImgWidth 100 becomes 110, and the new value is
									// copied into anchura for the redraw.
									int nuevoTamanio = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth + 10;
									if(nuevoTamanio > 0){
										((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth = nuevoTamanio;
										anchura = nuevoTamanio;
									}
									altura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight;
								}else{
									int nuevoTamanio = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight + 10;
									if(nuevoTamanio > 0){
										((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight = nuevoTamanio;
										altura = nuevoTamanio;
									}
									anchura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth;
								}
								((BRIRITOR.Editor.Domain.ImageObject)objOriginal).RedimensionadaDesdeMenuPrincipal = true;
								if(this.ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
								{
									// anchura and altura are passed as ints directly. The decrease
									// handler passes the same values through Convert.ToInt32.
									this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.BaseObject)objOriginal, anchura, altura, true); //AP2
								}
								else // MachineTypes.Z
								{
                                    Size miSize = new Size(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth, ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight);
                                    // Same HR rebuild as the decrease handler: resample from
                                    // ImagenOriginalHRPath, save under a new timestamped name,
                                    // then replace the object and its canvas item.
                                    Bitmap imagenFuente = new Bitmap(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImagenOriginalHRPath);
                                    Bitmap nuevaImagen = new Bitmap(imagenFuente, miSize);
                                    imagenFuente.Dispose();
									
									string rutaImagen = "C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";
									nuevaImagen.Save(rutaImagen);
									nuevaImagen.Dispose();
									((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Path = rutaImagen;
									
									BRIRITOR.Editor.Domain.ImageObject imgNueva = (BRIRITOR.Editor.Domain.ImageObject)((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Clone();
									this.ctrl.deleteObjectToList(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).intIdOrden);
									canvas.RemoveItem(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).intIdOrden, true);
									
									Graphics graficos = this.CreateGraphics();
									long idImgNueva = this.ctrl.addListObject(imgNueva,graficos,ctrlPrincipal.FieldTypes.Image,true );
									graficos.Dispose();
									canvas.AddItem(idImgNueva, this.ctrl.getColeccionDeObjetos().getBitmap(idImgNueva) , Convert.ToSingle(imgNueva.PositionX) , Convert.ToSingle(imgNueva.PositionY), imgNueva.Alignment,  imgNueva.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
									
									((BRIRITOR.Editor.Domain.ImageObject)objOriginal).RedimensionadaDesdeMenuPrincipal = true; //AP2
									
								}
							}
							// Text width grows only while below 800. Example: 795 becomes 805, and
							// any width of 800 or more is left unchanged, so stepping stops below
							// 810.
							if(this.EsUnObjetoTextoNoBarcode(objOriginal)){
								double nuevoTamanio = ((BRIRITOR.Editor.Domain.TextObject)objOriginal).tamanoAnchura;
								if(nuevoTamanio < 800){
									nuevoTamanio = nuevoTamanio + 10;
									((BRIRITOR.Editor.Domain.TextObject)objNuevo).tamanoAnchura = nuevoTamanio;
									long idCanvNuevo = this.enviarAlCanvasYModificarObjeto((BRIRITOR.Editor.Domain.TextObject)objOriginal, (BRIRITOR.Editor.Domain.TextObject)objNuevo, 0, 0, false);
									lstIdCanvs.Add(idCanvNuevo);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.Warn(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				Forms_Messages.frmMensajeUnicoOk f = new Forms_Messages.frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Main_Operation_Available"), BRIRITOR.Editor.Control.ctrlTranslateController.Message.Warning, true, false);
				f.ShowDialog();
			}
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		//FIN AUMENTAR TAMANIO PALABRA
		
		//INICIO DISMINUIR TAMANIO LINEA VERTICALMENTE
		private void btnVerticalMenos_Click(object sender, EventArgs e)
		{
			// Shrinks only the first selected object along the other dimension. Text objects are
			// not handled here, and other selected items are left untouched.
			Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
			
			try
			{
				// Length must be above zero before index 0 is read, and an id of -1 skips the
				// whole body.
				if (canvas.SelectedObjects.Length > 0 && canvas.SelectedObjects[0]>-1) // Si hay algún objeto seleccionado en el canvas.
				{
					object objOriginal = this.ctrl.getColeccionDeObjetos().getObject(canvas.SelectedObjects[0]);
					
					if(this.EsUnObjetoForma(objOriginal)){
						
						if(objOriginal is BRIRITOR.Editor.Domain.LineAplink){
							// This mapping is the reverse of the horizontal buttons. Rotate_0 and
							// Rotate_90 change LineWidth, FrameHeight, BarHeight or ImgHeight, and
							// other rotations change LineLength, FrameWidth, BarWidth or ImgWidth.
							if(((BRIRITOR.Editor.Domain.LineAplink)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
							   || ((BRIRITOR.Editor.Domain.LineAplink)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
							{
								double nuevoTamanio = ((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineWidth - 1;
								if(nuevoTamanio > 0){
									((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineWidth = nuevoTamanio;
								}
							}else{
								double nuevoTamanio = ((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineLength - 1;
								if(nuevoTamanio > 0){
									((BRIRITOR.Editor.Domain.LineAplink)objOriginal).LineLength = nuevoTamanio;
								}
							}
							this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.LineAplink)objOriginal, 0, 0, false);
						}else if(objOriginal is BRIRITOR.Editor.Domain.FrameAplink){
							if(((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
							   || ((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
							{
								double nuevoTamanio = ((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameHeight - 1;
								if(nuevoTamanio > 0){
									((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameHeight = nuevoTamanio;
								}
							}else{
								double nuevoTamanio = ((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameWidth - 1;
								if(nuevoTamanio > 0){
									((BRIRITOR.Editor.Domain.FrameAplink)objOriginal).FrameWidth = nuevoTamanio;
								}
							}
							this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.FrameAplink)objOriginal, 0, 0, false);
						}
					}else if(this.EsUnObjetoBarcode(objOriginal)){
						if(((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
						   || ((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
						{
							// Barcode height steps by 1 when the rotation is 0 or 90.
							double nuevoTamanio = ((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarHeight - 1;
							if(nuevoTamanio > 0){
								((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarHeight = nuevoTamanio;
							}
						}else{
							// Width steps by 0.2 here rather than 1. Example: 0.5 becomes 0.3 and
							// then about 0.1. The next result is negative, so the width stays near
							// 0.1.
							double nuevoTamanio = ((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarWidth - 0.2;
							if(nuevoTamanio > 0){
								((BRIRITOR.Editor.Domain.Barcodes.iBarcodeObject)objOriginal).BarWidth = nuevoTamanio;
							}
						}
						this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.BaseObject)objOriginal, 0, 0, false);
					}else if(this.EsUnObjetoImage(objOriginal)){
						int anchura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth;
						int altura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight;
						if(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_90
						   || ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Rotation == BRIRITOR.Editor.Domain.RotationAngle.Rotate_0)
						{
							// Example: ImgHeight 30 becomes 20 and then 10. The next result is 0,
							// so the height stays 10.
							int nuevoTamanio = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight - 10;
							if(nuevoTamanio > 0){
								((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight = nuevoTamanio;
								altura = nuevoTamanio;
							}
							anchura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth;
							
						}else{
							int nuevoTamanio = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth - 10;
							if(nuevoTamanio > 0){
								((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth = nuevoTamanio;
								anchura = nuevoTamanio;
							}
							altura = ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight;
						}
						((BRIRITOR.Editor.Domain.ImageObject)objOriginal).RedimensionadaDesdeMenuPrincipal = true;
						// The same split as the horizontal handlers: an in-place redraw with
						// explicit size, or the HR file rebuild and object replacement.
						if(this.ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.HR)
						{
							this.enviarACanvasDespuesDeCrecer((BRIRITOR.Editor.Domain.BaseObject)objOriginal, Convert.ToInt32(anchura), Convert.ToInt32(altura), true); //AP2
						}
						else // MachineTypes.Z
						{
							// The rebuild reads the stepped ImgWidth and ImgHeight and resamples
							// from ImagenOriginalHRPath, not from the current Path.
							Size miSize = new Size(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgWidth, ((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImgHeight);
                            Bitmap imagenFuente = new Bitmap(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).ImagenOriginalHRPath);
                            Bitmap nuevaImagen = new Bitmap(imagenFuente, miSize);
                            imagenFuente.Dispose();
							
							string rutaImagen = "C:/BRIRITOR/IMAGES/" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bmp";
							nuevaImagen.Save(rutaImagen);
							nuevaImagen.Dispose();
							((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Path = rutaImagen;
							
							// The clone carries the new Path. The old object is removed from the
							// controller and the canvas before the clone is added under a new id.
							BRIRITOR.Editor.Domain.ImageObject imgNueva = (BRIRITOR.Editor.Domain.ImageObject)((BRIRITOR.Editor.Domain.ImageObject)objOriginal).Clone();
							this.ctrl.deleteObjectToList(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).intIdOrden);
							canvas.RemoveItem(((BRIRITOR.Editor.Domain.ImageObject)objOriginal).intIdOrden, true);
							
							Graphics graficos = this.CreateGraphics();
							long idImgNueva = this.ctrl.addListObject(imgNueva, graficos, ctrlPrincipal.FieldTypes.Image, true);
							graficos.Dispose();
							canvas.AddItem(idImgNueva, this.ctrl.getColeccionDeObjetos().getBitmap(idImgNueva), Convert.ToSingle(imgNueva.PositionX), Convert.ToSingle(imgNueva.PositionY), imgNueva.Alignment, imgNueva.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false, 0, 0);
							
							((BRIRITOR.Editor.Domain.ImageObject)objOriginal).RedimensionadaDesdeMenuPrincipal = true;
							
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are logged as warnings and shown in a translated dialog of the Warning
				// kind.
				Log.Warn(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				Forms_Messages.frmMensajeUnicoOk f = new Forms_Messages.frmMensajeUnicoOk(this.ctrl.Traductor("Frm_Message_Title_Warning"), this.ctrl.Traductor("Frm_Main_Operation_Available"), BRIRITOR.Editor.Control.ctrlTranslateController.Message.Warning, true, false);
				f.ShowDialog();
			}
			
			// The closing debug line is written whether or not an exception was caught.
			Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
		}
		//FIN DISMINUIR TAMANIO LINEA VERTICALMENTE
	}
}
