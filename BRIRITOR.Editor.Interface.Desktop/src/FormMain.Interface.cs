/*
 * Handles a drop onto the label canvas in one of two ways, chosen by whether a datasource field
 * name is pending in nombreCampoDataSourcesDrapDrop. If one is pending, nombre is read as "x,y"
 * drop coordinates. The field's value for the current record is then looked up in
 * dtsExternalVariables, and a context menu offers Variable, Barcode or Image; the click handlers
 * for those items read the name, value and position stored in form fields. Otherwise nombre is
 * treated as a file path, and JPEG, PNG or BMP files become image objects: either one black image
 * written under C:/BRIRITOR/IMAGES/, or, on bicolour machines when the user agrees, a black layer
 * and a coloured layer added as two overlapping objects. Each object is registered with ctrl first
 * and then added to canvas under the number ctrl returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using GenericCanvas;
using System.Reflection;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Data.OleDb;
using System.Data.SqlClient;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
using System.IO.Compression;
using System.Timers;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmColorAImportarSoloBicolor;
using System.Reflection.Emit;



// ======================================================================
// 
//                           F O R M M A I N
//
// ======================================================================
namespace BRIRITOR.Editor.Interface.Desktop
{
	#region (public partial FormMain)
	public partial class FormMain : Form
	{


		#region (private void canvas_DragDrop )
		/// <summary>
		/// Procedimiento que gestiona las acciones ha realizar en el DragDrop
		/// </summary>
		/// <param name="nombre">string : obtner los datos </param>

		private void canvas_DragDrop( string nombre )
		{
			// The INI and FIN debug lines bracket the whole handler, naming the runtime class and
			// method.
			Log.Debug( "INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name );
			try {
				Log.Info( "canvas_DragDrop" );
				// Default position. The datasource branch overwrites both values from nombre, but
				// the file branch never does, so dropped images are always placed at 5,5.
				int posX = 5;
				int posY = 5;
				#region ( nombreCampoDataSourcesDrapDrop ) effetcua tant la transferncia de les dades del tree view als objectes del lienzo en tipus text.
				// A non-empty pending field name means the drag started in the datasources tree.
				// In that case nombre must hold "x,y" pixel coordinates, and a missing comma or a
				// non-numeric part throws and is caught by the outer handler.
				if ( (nombreCampoDataSourcesDrapDrop != null) && (nombreCampoDataSourcesDrapDrop != String.Empty) ) {
					string[] cs = new string[2];
					cs = nombre.Split( ',' );
					// Removes a fixed offset of 32 (41 for Y) and scales by 25.4 / 102.25,
					// rounding to the nearest integer. For example, x = 134 gives (134 - 32) *
					// 25.4 / 102.25 = 25.34, which becomes 25.
					posX = Convert.ToInt32( (Convert.ToInt32( cs[0] ) - 32) * 25.4 / 102.25 );
					posY = Convert.ToInt32( (Convert.ToInt32( cs[1] ) - 41) * 25.4 / 102.25 );
					string posTreeView = nombreCampoDataSourcesDrapDrop;//captura el drop pero frente de lo que se ha arrastrado del DataSources llamado nombreCampoDataSourcesDrapDrop
					nombreArrastradoDesdeElArbolDelDAtaSources = posTreeView;// se gurda por si hay que dejarlo como arrastrado.
					nombreCampoDataSourcesDrapDrop = String.Empty;//il anulamos para que no afecte a la siguiente vez que se haga el dragDrop
					string valorTreeView = String.Empty;
					treeDatasourcesDragDrop = true;//activa a true por si no se sabe si el anonimo se ejecuta antes o despues del base.drapdrop
					// With no table loaded there is no value to offer, so the drop ends without a
					// menu, and treeDatasourcesDragDrop stays true.
					if ( dtsExternalVariables.Tables.Count > 0 ) {
						string s = posTreeView.Replace( " ", "_" );//s : es como se almacena el nombre en un datatable.
						// The table is picked by the canvas's selected sheet name. The menu
						// appears only if that table has at least one row and has the column under
						// either the dragged name or its underscored form.
						if ( dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows.Count > 0 && ( dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Columns.Contains( posTreeView.ToString() ) ||
							dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Columns.Contains( s.ToString() ) ) ) {
							int posicionDelRegistro = -1;
							// If the record label does not hold a number, the first row (index 0)
							// is used.
							try {
								posicionDelRegistro = Convert.ToInt32( lblNumberRegisterConnectionDataBase.Text ) - 1;//Buscamos en que posicion del registro nos encontramos antes de realizar el drop!

							} catch ( Exception ex ) {
								Log.Warn( MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString() );
								posicionDelRegistro = 0;
							}
							valorTreeView = dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Rows[posicionDelRegistro][dtsExternalVariables.Tables[canvas.dataBaseConnectionHojaSeleccionada].Columns.Contains( posTreeView ) ? posTreeView : s].ToString();//guardamos el valor que contiene la columna de datable en esa posición.
							// The menu carries no data of its own. Each item's click handler later
							// picks up the value and drop position from the form fields set just
							// below.
							ContextMenu menu = new ContextMenu();
							MenuItem item = new MenuItem();
							item.Name = "Variable";
							MenuItem item2 = new MenuItem();
							item2.Name = "Barcode";
							MenuItem item3 = new MenuItem();
							item2.Name = "Image";
							item.Text = ctrl.Traductor( "Frm_Prop_Base_Variable" );
							item2.Text = ctrl.Traductor( "Frm_Prop_Base_Barcode" );
							item3.Text = ctrl.Traductor( "Frm_Main_Picture_Menu" );
							menu.MenuItems.Add( item );
							menu.MenuItems.Add( item2 );
							menu.MenuItems.Add( item3 );
							// The menu is placed at the raw drop coordinates from nombre, not at
							// the converted posX/posY.
							Point posicion = new Point( Convert.ToInt32( cs[0] ), Convert.ToInt32( cs[1] ) );
							item.Click +=new EventHandler( mnuItemVariable_click );
							item2.Click +=new EventHandler( mnuItemBarcode_click );
							item3.Click +=new EventHandler( mnuitemImage_click );
							// These fields must be set before the menu is shown, because the click
							// handlers run afterwards and read them. The position is kept as the
							// unconverted "x,y" string.
							valorArrastradoDesdeElArbolDelDAtaSources = valorTreeView;
							posicionArrastradoDesdeElArbolDelDAtaSources = nombre;
							menu.Show( canvas, PointToScreen( posicion ) );
						}
					}


				}
				#endregion
				#region (else if( nombre != String.Empty && File.Exists( nombre )) ) effectua la acció d'arrastrar.
				else if ( nombre != String.Empty && File.Exists( nombre ) ) {
					// Only these four extensions are imported, compared lower-cased so ".PNG" also
					// matches. Any other existing file is ignored without a message.
					if ( Path.GetExtension( nombre ).ToLower().Equals( ".jpg" ) || Path.GetExtension( nombre ).ToLower().Equals( ".jpeg" ) ||
							Path.GetExtension( nombre ).ToLower().Equals( ".png" ) || Path.GetExtension( nombre ).ToLower().Equals( ".bmp" ) ) {

						try {
							//Add image 
							bool resp = false;
							// resp becomes true only when the user agrees to split the image into
							// a black part and a colour part. If no question is ever shown, the
							// file is imported as a single black image.
							if ( ctrl.machine.IsModalPrinter && ( ctrl.machine.modalsPrinters != null && ctrl.machine.modalsPrinters.Count > 0 ) ) {
								//Preguntar si desea convertir la imagen?
								bool respuesta = false;
								// Every printer entry whose model contains "BICOLOR" shows the
								// question again. With several such entries the last answer is
								// kept, and respuesta records that a question was asked.
								for ( int i = 0; i < ctrl.machine.modalsPrinters.Count; i++ ) {
									if ( ctrl.machine.modalsPrinters[i].modelo.Contains( "BICOLOR" ) ) {
										BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo frm = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo( ctrl.Traductor( "Frm_Gnrals_Aplink_ImageProcessing" ), ctrl.Traductor( "Frm_Image_Bicolor_split_Image" ), false, null, "", false, null );
										frm.StartPosition = FormStartPosition.CenterScreen;
										frm.BringToFront();
										frm.ShowInTaskbar = false;
										frm.ShowDialog();
										resp = frm.RespuestaAfirmativa;
										respuesta = true;
									}
								}
								// This check on the list's text form asks only if no question was
								// asked in the loop above.
								if ( ctrl.machine.modalsPrinters.ToString().ToUpper().Equals( "BICOLOR MRX 735" ) || ctrl.machine.modalsPrinters.ToString().ToUpper().Equals( "BICOLOR MRX 72" ) ) {
									if ( respuesta == false ) {
										BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo frm = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo( ctrl.Traductor( "Frm_Gnrals_Aplink_ImageProcessing" ), ctrl.Traductor( "Frm_Image_Bicolor_split_Image" ), false, null, "", false, null );
										frm.StartPosition = FormStartPosition.CenterScreen;
										frm.BringToFront();
										frm.ShowInTaskbar = false;
										frm.ShowDialog();
										resp = frm.RespuestaAfirmativa;
										respuesta = true;
									}
								}
							}
							// This check does not look at respuesta. When the machine name is one
							// of these two models, the question is asked here even after an
							// earlier prompt, and this answer replaces resp.
							if ( ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals( "BICOLOR MRX 735" ) || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals( "BICOLOR MRX 72" ) ) {
								BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo frm = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo( ctrl.Traductor( "Frm_Gnrals_Aplink_ImageProcessing" ), ctrl.Traductor( "Frm_Image_Bicolor_split_Image" ), false, null, "", false, null );
								frm.StartPosition = FormStartPosition.CenterScreen;
								frm.BringToFront();
								frm.ShowInTaskbar = false;
								frm.ShowDialog();
								resp = frm.RespuestaAfirmativa;
							}
							if ( !resp ) {
								ImageAplink imgBase = new ImageAplink();//Creamos el objeto Imagen.
								// The source file is only read here. The import works on this
								// in-memory bitmap and never writes back to nombre.
								Bitmap bitmap = new Bitmap( nombre );
								imgBase.Color = Color.Black;
								DateTime time = DateTime.Now;
								// The stored name runs from a two-digit year down to
								// ten-thousandths of a second plus ".bmp", so two imports collide
								// only if they fall within the same tenth of a millisecond.
								string imgName = time.ToString( "yyMMddHHmmssffff" ) + ".bmp";
								imgBase.Name = imgName;
								imgBase.Path = Path.Combine( "C:/BRIRITOR/IMAGES/", imgName );
								// Resolution is set to 180 before resizing; the file saved below
								// gets 96.
								bitmap.SetResolution( 180.00F, 180.00F );
								bitmap = redimensionarUnaImagen( bitmap );
								// The editing dialog is offered only when the setting is on and
								// getNoDongle(false) returns false. Its result replaces the bitmap
								// only if the dialog closes with salirYGuardar set.
								if ( configuracion.getEditarImagenesAlImportar( ) == true && ctrl.getNoDongle(false) == false ) {
									BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes.frmTratamientoImagen tratarImg = new BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tratamiento_de_imagenes.frmTratamientoImagen( ctrl, imgBase, bitmap, "Inicial" );
									tratarImg.ShowInTaskbar = false;
									tratarImg.ShowDialog( );
									if ( tratarImg.salirYGuardar == true ) {
										bitmap = tratarImg.bmpSeleccionado;
									}
								}
								// The setting is compared lower-cased, so any casing of
								// "FloydSteinberg" selects dithering. Every other value saves
								// through ConversionAlgorithm.None.
								if ( configuracion.getProcesadoDeImagenesGuardados( "" ).ToString( ).ToLower( ).Equals( "floydsteinberg" ) ) {
									// A same-size copy is dithered at resolution 180, and the
									// result is set to 96 before it is saved to imgBase.Path.
									Bitmap res = new Bitmap( bitmap, new Size( Convert.ToInt32( bitmap.Width ), Convert.ToInt32( bitmap.Height ) ) );
									#region RESOLUCIÓN DE 96X96 MODIFICADO
									res.SetResolution( 180.00F, 180.00F );
									#endregion
									Bitmap bmpFloydSte = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap( res, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.FloydSteinberg );

									#region RESOLUCIÓN DE 96X96 MODIFICADO
									bmpFloydSte.SetResolution( 96.00F, 96.00F );
									#endregion
									// The converted file is written before the object is
									// registered with ctrl.
									bmpFloydSte.Save( imgBase.Path );
									imgBase.PositionX = posX;
									imgBase.PositionY =  posY;
									Graphics graph = CreateGraphics();
									imgBase.EsDeExternalDatasource = false;
									#region starEffectOfImageToCanvas()
									// Both datasource drag flags are reset before the item is
									// added, leaving no datasource drag pending on the form or the
									// canvas.
									treeDatasourcesDragDrop = false;
									canvas.dataBaseConnectionEstaArrastrando = false; 
									#endregion
									// ctrl registers the object and returns its number.
									// canvas.AddItem then uses that number and the bitmap ctrl
									// holds for it, so both lists refer to the image by the same
									// key.
									long numberOfObject = ctrl.addListObject( imgBase, graph, ctrlPrincipal.FieldTypes.Image, true );
									canvas.AddItem( GenericCanvas.CanvasItem.FieldTypes.Image, numberOfObject, ctrl.getColeccionDeObjetos( ).getBitmap( numberOfObject ), posX, posY, default( GenericCanvas.AnchorPoint ), imgBase.Rotation.ToString(), false, false, true, true, false );
									refrescarArbolObjetos( );
									// Width and height come from the bitmap ctrl stored. They are
									// also copied to the stored canvas object, manual sizes
									// included, when that object is an ImageAplink.
									imgBase.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Width;
									imgBase.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Height;
									if ( (( ctrl.getObject(numberOfObject).CanvasObject ) as ImageAplink) != null ) {
										((( ctrl.getObject(numberOfObject).CanvasObject ) as ImageAplink).ImgHeight) = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Height;
										((( ctrl.getObject(numberOfObject).CanvasObject ) as ImageAplink).ImgHeightManual) = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Height;
										((( ctrl.getObject(numberOfObject).CanvasObject ) as ImageAplink).ImgWidth) = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Width;
										((( ctrl.getObject(numberOfObject).CanvasObject ) as ImageAplink).ImgWidthManual) = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Width;
									}
									refrescarArbolObjetos( );
									// Only the new image is left selected, and the toolbar buttons
									// are updated to match that selection.
									canvas.UnselectAllItems( );
									canvas.SelectItem( numberOfObject );
									VerBotonesSegunObjeto( canvas.SelectedObjects );
									// The working bitmaps are disposed and a full collection is
									// forced. bolTeCanvis is then set on both the form and the
									// canvas.
									bmpFloydSte.Dispose();
									bitmap.Dispose();
									GC.Collect();
									GC.WaitForPendingFinalizers();
									bolTeCanvis = true;
									canvas.bolTeCanvis = true;
								}
								else {
									// Without dithering, the bitmap is still passed through
									// ConvertBitmap with ConversionAlgorithm.None and saved at 96.
									// The registration steps after it match the dithered branch
									// one for one.
									Bitmap resW1 = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap( new Bitmap( bitmap ), BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None );
									#region RESOLUCIÓN DE 96X96 NO MODIFICADO
									resW1.SetResolution( 96.00F, 96.00F );
									#endregion
									resW1.Save( imgBase.Path );
									imgBase.PositionX = posX;
									imgBase.PositionY =  posY;
									Graphics graph = CreateGraphics();
									imgBase.EsDeExternalDatasource = false;
									#region starEffectOfImageToCanvas()
									treeDatasourcesDragDrop = false;
									canvas.dataBaseConnectionEstaArrastrando = false; 
									#endregion
									long numberOfObject = ctrl.addListObject( imgBase, graph, ctrlPrincipal.FieldTypes.Image, true );
									canvas.AddItem( GenericCanvas.CanvasItem.FieldTypes.Image, numberOfObject, ctrl.getColeccionDeObjetos( ).getBitmap( numberOfObject ), posX, posY, default( GenericCanvas.AnchorPoint ), imgBase.Rotation.ToString(),false, false, true, true, false );
									refrescarArbolObjetos( );
									imgBase.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Width;
									imgBase.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Height;
									if ( (( ctrl.getObject(numberOfObject).CanvasObject ) as ImageAplink) != null ) {
										((( ctrl.getObject(numberOfObject).CanvasObject ) as ImageAplink).ImgHeight) = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Height;
										((( ctrl.getObject(numberOfObject).CanvasObject ) as ImageAplink).ImgHeightManual) = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Height;
										((( ctrl.getObject(numberOfObject).CanvasObject ) as ImageAplink).ImgWidth) = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Width;
										((( ctrl.getObject(numberOfObject).CanvasObject ) as ImageAplink).ImgWidthManual) = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Width;
									}
									refrescarArbolObjetos( );
									canvas.UnselectAllItems( );
									canvas.SelectItem( numberOfObject );
									VerBotonesSegunObjeto( canvas.SelectedObjects );
									resW1.Dispose();
									bitmap.Dispose();
									GC.Collect();
									GC.WaitForPendingFinalizers();
									bolTeCanvis = true;
									canvas.bolTeCanvis = true;
								}
							}
							else if ( resp ) {
								// Image.FromStream needs its stream open for the bitmap's whole
								// life, so all the bicolour work happens inside this using block.
								using ( System.IO.FileStream stream = new FileStream( nombre, FileMode.Open, FileAccess.Read ) ) {
									clsLongProcess clsProcess = null;

									// The colour to split out defaults to red. It takes the
									// dialog's pseleccion only when the dialog closes with
									// SalirYGuardar.
									frmSeleccionarColorBicolor frmSeleccionar = new frmSeleccionarColorBicolor( ctrl );
									frmSeleccionar.StartPosition = FormStartPosition.CenterScreen;
									frmSeleccionar.ShowInTaskbar = false;
									frmSeleccionar.ShowDialog();

									Color colorSeleccionado = Color.Red;
									ImageAplink imgBase = new ImageAplink();//Creamos el objeto Imagen.
									// imgBase starts out pointing at the dropped file. Its name
									// without extension is reused below to build the B and O
									// output file names.
									imgBase.Path = nombre;
									imgBase.Name = Path.GetFileNameWithoutExtension( nombre );
									if ( frmSeleccionar.SalirYGuardar ) {
										colorSeleccionado = frmSeleccionar.pseleccion;
									}
									Bitmap bitmap = ( Bitmap ) Image.FromStream( stream );
									#region Resolucion de mas de 1000 i menos de 1000

									// Either message creates a clsLongProcess that is closed at
									// the end. If both resolutions are exactly 1000, neither
									// branch runs and clsProcess stays null.
									if ( bitmap.VerticalResolution > 1000 || bitmap.HorizontalResolution > 1000 ) {
										BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frm = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk( ctrl.Traductor( "Frm_Message_Title_Info" ), string.Format( ctrl.Traductor( "Frm_Custom_Printer_Resolution_Image" ), bitmap.VerticalResolution, bitmap.Width, bitmap.Height ), 2, true, false, "", 0, "" );
										frm.StartPosition = FormStartPosition.CenterScreen;
										frm.BringToFront();
										frm.ShowInTaskbar = false;
										frm.ShowDialog();
										clsProcess = new clsLongProcess( ctrl, "", "" );
									}
									else if ( bitmap.VerticalResolution < 1000 || bitmap.HorizontalResolution < 1000 ) {
										BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk frm = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajeUnicoOk( ctrl.Traductor( "Frm_Message_Title_Info" ), ctrl.Traductor( "Frm_DRASANEX_Split_Image_Resolution" ), 2, true, false, "", 0, "" );
										frm.StartPosition = FormStartPosition.CenterScreen;
										frm.BringToFront();
										frm.ShowInTaskbar = false;
										frm.ShowDialog();
										clsProcess = new clsLongProcess( ctrl, "", "" );
									}
									#endregion
									#region arxiu original
									// The source is split into a chosen-colour image and a black
									// image, and each is later written as its own file.
									Bitmap parteColor = BRIRITOR.Editor.Persistance.BitmapConverter.BinaryImageParteDeOtroColor( bitmap, colorSeleccionado );
									Bitmap parteNegra = BRIRITOR.Editor.Persistance.BitmapConverter.BinaryImageParteNegra( bitmap );
									// aBiColor and aImColor are working copies that the code below
									// resizes, converts and replaces. parteNegra and parteColor
									// stay as the unmodified split results.
									Bitmap aBiColor = new Bitmap( parteNegra );
									Bitmap aImColor = new Bitmap( parteColor );
									#endregion
									#region Comprovació de tamany d'amplada amb l'etiqueta
									// Set in every branch of the oversize block once its files are
									// written, so the later block for images that fit runs only
									// when no resize question was asked.
									bool esGrandeLaImagen = false;
									// The decimal separator is adapted to the current culture
									// before parsing. The height is then reduced by 10 for APLINK
									// and by 2 for TJX; other types keep the full height.
									double altoMaxSoportado = Convert.ToDouble( ctrl.CambiarElSeparadorDeDecimalesPorElCulture( ctrl.machine.PMAQUINA.HEIGHT ) );
									// img2 is cloned while imgBase.Path is still the dropped file.
									// It becomes the colour object and is added at the end only if
									// its path then differs from imgBase.Path.
									ImageAplink img2 = (ImageAplink) imgBase.Clone();
									
									if(ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("APLINK"))
									{
										altoMaxSoportado -= 10;
									}else if(ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Equals("TJX"))
									{
										altoMaxSoportado -= 2;
									}
									// Both limits are scaled by 180 / 25.4 for comparison with the
									// pixel size. For example, a height of 50 on an APLINK becomes
									// 40, and 40 / 25.4 * 180 = 283.46, rounded to 283.
									int alto = Convert.ToInt32(( Convert.ToDouble( ctrl.CambiarElSeparadorDeDecimalesPorElCulture( altoMaxSoportado.ToString( ) ) ) ) / 25.4 * 180 );
									int ancho = Convert.ToInt32( (Convert.ToDouble( ctrl.CambiarElSeparadorDeDecimalesPorElCulture( ctrl.machine.PMAQUINA.WIDTH ) )) / 25.4 * 180 );
									int nuevaImaWi1 = 0;
									int nuevaImaHe1 = 0;
									nuevaImaWi1 = aBiColor.Width;
									nuevaImaHe1 = aBiColor.Height;
									// If either dimension of the black layer is over its limit,
									// the user is asked, and both layers are then re-created at
									// the size decided here.
									if ( nuevaImaWi1 > ancho || nuevaImaHe1 > alto ) {
										BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo frm = new BRIRITOR.Editor.Interface.Desktop.Forms_Messages.frmMensajePreguntaSioNo( ctrl.Traductor( "Frm_Message_Title_Info" ), ctrl.Traductor( "Frm_Main_Image_Length_Width" ), false, null, "", false, null );
										frm.StartPosition = FormStartPosition.CenterScreen;
										frm.BringToFront();
										frm.ShowInTaskbar = false;
										frm.ShowDialog();
										//El boolean ens indica que si ha premut accpet o cancel
										int porceReduccion = 0;//porcentaje de escala que no se cumple para poder ajustar la imagen al tamaño de la etiqueta
										if ( frm.RespuestaAfirmativa ) {
											// Scaling uses integer arithmetic; for example, 1000 x
											// 400 with a percentage of 70 gives 700 x 280. The
											// percentage itself comes from
											// getPorCientoDeReduccionDeImagen.
											porceReduccion = getPorCientoDeReduccionDeImagen( aBiColor.Width, aBiColor.Height, ancho, alto );
											nuevaImaWi1 = (aBiColor.Width * porceReduccion) / 100;//Modificamos la imagen
											nuevaImaHe1 = (aBiColor.Height * porceReduccion) / 100;
										}//Si acceptem una nova imatge amb una nova amplada i alçada.
										else {
											nuevaImaWi1 = aBiColor.Width;
											nuevaImaHe1 = aBiColor.Height;
										}
										// Both layers are re-created even when the user declined,
										// in which case they keep their size.
										aBiColor = new Bitmap( aBiColor, new Size( nuevaImaWi1, nuevaImaHe1 ) );
										aImColor = new Bitmap( aImColor, new Size( nuevaImaWi1, nuevaImaHe1 ) );
										// The black layer's file name ends in B and the colour
										// layer's in O. Dropping another file with the same name
										// therefore writes to the same two files.
										string pathBio = "C:/BRIRITOR/IMAGES/" + imgBase.Name + "B.bmp";
										string pathImg = "C:/BRIRITOR/IMAGES/" + imgBase.Name + "O.bmp";
										// Here the setting must equal "FloydSteinberg" with
										// exactly that casing to select dithering.
										if ( configuracion.getProcesadoDeImagenesGuardados( "" ).Equals( "FloydSteinberg" ) ) {
											// When the dropped file already sits in
											// C:\BRIRITOR\IMAGES, only the black layer is written,
											// at 1 bit per pixel, and its colour is read back from
											// the result. No O file is written and img2.Path is
											// left unchanged.
											if(Path.GetDirectoryName( imgBase.Path).ToUpper().Equals("C:\\BRIRITOR\\IMAGES")) {
												Bitmap a = BRIRITOR.Editor.Persistance.BitmapConverter.CopyToBpp( aBiColor, 1 );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												a.SetResolution( 96.00F, 96.00F );
												#endregion
												a.Save( pathBio, System.Drawing.Imaging.ImageFormat.Bmp );
												imgBase.Path = pathBio;
												aBiColor = new Bitmap( a );
												a.Dispose();
												esGrandeLaImagen = true;
												imgBase.Color = queColorEsLAImagen( aBiColor );
											} else
											{
												// Otherwise both layers are dithered. The colour
												// layer is also recoloured from black to the chosen
												// colour before it is saved as the O file and
												// assigned to img2.
												Bitmap NuBi = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap( aBiColor, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.FloydSteinberg );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												NuBi.SetResolution( 96.00F, 96.00F );
												#endregion
												NuBi.Save( pathBio, System.Drawing.Imaging.ImageFormat.Bmp );
												imgBase.Path = pathBio;
												aBiColor = new Bitmap( NuBi );
												NuBi.Dispose();
												esGrandeLaImagen = true;
												Bitmap binaria = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap( aImColor, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.FloydSteinberg );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												binaria.SetResolution( 96.00F, 96.00F );
												#endregion
												binaria = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertirDeUnColorAOtro( ctrl, binaria, 1, Color.Black, colorSeleccionado, true );
												binaria.Save( pathImg, System.Drawing.Imaging.ImageFormat.Bmp );
												img2.Path = pathImg;
												aImColor = new Bitmap( binaria );
												binaria.Dispose();
												esGrandeLaImagen = true;
											}
										}
										else {
											// Same directory rule as in the dithered branch above.
											if ( Path.GetDirectoryName( imgBase.Path ).ToUpper().Equals( "C:\\BRIRITOR\\IMAGES" ) ) {
												Bitmap a = BRIRITOR.Editor.Persistance.BitmapConverter.CopyToBpp( aBiColor, 1 );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												a.SetResolution( 96.00F, 96.00F );
												#endregion
												a.Save( pathBio, System.Drawing.Imaging.ImageFormat.Bmp );
												aBiColor = new Bitmap( a );
												imgBase.Path = pathBio;
												a.Dispose();
												esGrandeLaImagen = true;
												imgBase.Color = queColorEsLAImagen( aBiColor );
											} else {
												// Same steps as the dithered branch, but
												// ConversionAlgorithm.None is used for both layers.
												Bitmap NuBi = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap( aBiColor, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												NuBi.SetResolution( 96.00F, 96.00F );
												#endregion
												NuBi.Save( pathBio, System.Drawing.Imaging.ImageFormat.Bmp );
												aBiColor = new Bitmap( NuBi );
												imgBase.Path = pathBio;
												NuBi.Dispose();
												esGrandeLaImagen = true;
												Bitmap binaria = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap( aImColor, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												binaria.SetResolution( 96.00F, 96.00F );
												#endregion
												binaria = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertirDeUnColorAOtro( ctrl, binaria, 1, Color.Black, colorSeleccionado, true );
												binaria.Save( pathImg, System.Drawing.Imaging.ImageFormat.Bmp );
												aImColor = new Bitmap( binaria );
												img2.Path = pathImg;
												binaria.Dispose();
												esGrandeLaImagen = true;
											}
										}
									}
									if ( parteNegra.Width <= ancho && parteNegra.Height <= alto ) {
										nuevaImaWi1 = System.Convert.ToInt32( parteNegra.Width );
										nuevaImaHe1 = System.Convert.ToInt32( parteNegra.Height );
									}
									// Only images within the label limits reach this block. It
									// performs the same file conversions as above, without any
									// resizing.
									if ( esGrandeLaImagen == false ) {
										if ( configuracion.getProcesadoDeImagenesGuardados( "" ).Equals( "FloydSteinberg" ) ) {
											string pathBio = "C:/BRIRITOR/IMAGES/" + imgBase.Name + "B.bmp";
											string pathImg = "C:/BRIRITOR/IMAGES/" + imgBase.Name + "O.bmp";
											if ( Path.GetDirectoryName( imgBase.Path ).ToUpper().Equals( "C:\\BRIRITOR\\IMAGES" ) ) {
												Bitmap a = BRIRITOR.Editor.Persistance.BitmapConverter.CopyToBpp( aBiColor, 1 );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												a.SetResolution( 96.00F, 96.00F );
												#endregion
												a.Save( pathBio, System.Drawing.Imaging.ImageFormat.Bmp );
												aBiColor = new Bitmap( a );
												imgBase.Path = pathBio;
												a.Dispose();
												imgBase.Color = queColorEsLAImagen( aBiColor );
											} else {
												Bitmap NuBi = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap( aBiColor, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.FloydSteinberg );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												NuBi.SetResolution( 96.00F, 96.00F );
												#endregion
												NuBi.Save( pathBio, System.Drawing.Imaging.ImageFormat.Bmp );
												imgBase.Path = pathBio;
												aBiColor = new Bitmap( NuBi );
												NuBi.Dispose();
												imgBase.Color = queColorEsLAImagen( aBiColor );
												Bitmap binaria = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap( aImColor, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.FloydSteinberg );
												binaria = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertirDeUnColorAOtro( ctrl, binaria, 1, Color.Black, colorSeleccionado, true );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												binaria.SetResolution( 96.00F, 96.00F );
												#endregion
												binaria.Save( pathImg, System.Drawing.Imaging.ImageFormat.Bmp );
												aImColor = new Bitmap( binaria );
												img2.Path = pathImg;
												binaria.Dispose();
												// img2 takes its colour from the recoloured image
												// here, but that is overwritten with
												// colorSeleccionado when img2 is added below.
												img2.Color = queColorEsLAImagen( aImColor );
											}
										}
										else {
											string pathBio = "C:/BRIRITOR/IMAGES/" + imgBase.Name + "B.bmp";
											string pathImg = "C:/BRIRITOR/IMAGES/" + imgBase.Name + "O.bmp";
											if ( Path.GetDirectoryName( imgBase.Path ).ToUpper().Equals( "C:\\BRIRITOR\\IMAGES" ) ) {
												// This branch converts the original bitmap rather
												// than aBiColor to 1 bit per pixel, and leaves
												// imgBase.Color unchanged.
												Bitmap gg = BRIRITOR.Editor.Persistance.BitmapConverter.CopyToBpp( bitmap, 1 );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												gg.SetResolution( 96.00F, 96.00F );
												#endregion
												gg.Save( pathBio, System.Drawing.Imaging.ImageFormat.Bmp );
												bitmap = new Bitmap( gg );
												imgBase.Path = pathBio;
												gg.Dispose();
											}
											else {
												Bitmap NuBi = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap( aBiColor, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												NuBi.SetResolution( 96.00F, 96.00F );
												#endregion
												NuBi.Save( pathBio, System.Drawing.Imaging.ImageFormat.Bmp );
												aBiColor = new Bitmap( NuBi );
												imgBase.Path = pathBio;
												NuBi.Dispose();
												Bitmap binaria = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertBitmap( aImColor, BRIRITOR.Editor.Persistance.BitmapConverter.ConversionAlgorithm.None );
												binaria = BRIRITOR.Editor.Persistance.BitmapConverter.ConvertirDeUnColorAOtro( ctrl, binaria, 1, Color.Black, colorSeleccionado, true );
												#region RESOLUCIÓN DE 96X96 MODIFICADO
												binaria.SetResolution( 96.00F, 96.00F );
												#endregion
												binaria.Save( pathImg, System.Drawing.Imaging.ImageFormat.Bmp );
												aImColor = new Bitmap( binaria );
												img2.Path = pathImg;
												binaria.Dispose();
											}
										}
									}
									Graphics graph = CreateGraphics();
									long numberOfObject =0;

									// The black object goes through the AddItem overload that
									// takes imgBase.Alignment, whereas the single-colour path
									// passes a default anchor.
									numberOfObject = ctrl.addListObject( imgBase, graph, ctrlPrincipal.FieldTypes.Image, true );
									canvas.AddItem( numberOfObject, ctrl.getColeccionDeObjetos( ).getBitmap( numberOfObject ),posX, posY, imgBase.Alignment, imgBase.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false, 0.0, 0.0 );

									imgBase.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Width;
									imgBase.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject ).Height;
									refrescarArbolObjetos( );
									canvas.UnselectAllItems( );
									canvas.SelectItem( numberOfObject );
									VerBotonesSegunObjeto( canvas.SelectedObjects );
									parteNegra.Dispose();
									aBiColor.Dispose();
									GC.Collect();
									GC.WaitForPendingFinalizers();
									bolTeCanvis = true;
									canvas.bolTeCanvis = true;
									// The colour object is added only when its path differs from
									// the black object's. It is placed at the same position with
									// imgBase's alignment and rotation, so the two layers overlap,
									// and it ends up as the selected item.
									if ( img2.Path.Equals( imgBase.Path ) == false ) {
										graph = CreateGraphics();
										img2.Color = colorSeleccionado;
										long numberOfObject2 = ctrl.addListObject( img2, graph, ctrlPrincipal.FieldTypes.Image, true );
										canvas.AddItem( numberOfObject2, ctrl.getColeccionDeObjetos( ).getBitmap( numberOfObject2 ), posX, posY, imgBase.Alignment, imgBase.Rotation.ToString(), GenericCanvas.CanvasItem.FieldTypes.Image, false, false, false, 0.0, 0.0 );
										img2.ImgWidth = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject2 ).Width;
										img2.ImgHeight = ctrl.getColeccionDeObjetos().getBitmap( numberOfObject2 ).Height;
										refrescarArbolObjetos( );
										canvas.UnselectAllItems( );
										canvas.SelectItem( numberOfObject2 );
										VerBotonesSegunObjeto( canvas.SelectedObjects );
										parteColor.Dispose();
										aImColor.Dispose();
										GC.Collect();
										GC.WaitForPendingFinalizers();
										bolTeCanvis = true;
										canvas.bolTeCanvis = true;
										stream.Close();
									}
									#endregion
									#region (clsProcess != null)
									// clsProcess is null only when neither resolution message was
									// shown.
									if ( clsProcess != null ) {
										clsProcess.Close();
									}
									#endregion

								}
							}

							// The object tree is refreshed once more at the end of either import
							// path.
							refrescarArbolObjetos();
						}

						catch ( Exception ex ) {
							// Any failure while importing or converting the image is logged here
							// and the drop ends without a message, even if some output files were
							// already written.
							Log.Error( MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString() );
						}
					}
				}
				#endregion
				
			}
			catch ( Exception ex ) {
				// Failures outside the image import end here and are logged, for example a
				// malformed coordinate string, or no table for the selected sheet, which makes the
				// Rows access fail.
				Log.Error( MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString() );
				var frmOk = new Desktop.Forms_Messages.frmMensajeUnicoOk(ctrl.Traductor("Error"),  ctrl.Traductor("Existe algun error entre el valor y el tipo seleccionado"), 1, true, false, "", 0, "");
			}
			// The FIN trace is written on every path, because both handlers catch all exceptions.
			Log.Debug( "FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name );
		}
		#endregion
	}
	#endregion
}
