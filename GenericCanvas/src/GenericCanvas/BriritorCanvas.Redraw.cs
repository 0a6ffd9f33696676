/*
 * Repaints the label-design canvas into the bitmap held by picCanvas, as one layered pass over a
 * Graphics taken from that bitmap. The order is: a white background, then previews for any
 * marquee, frame, circle or line being drawn or resized, then the resize handles, grid and border
 * strip, then every item, selection outlines and the hover outline, then print-head cut lines with
 * their labels, then the mouse-tracking guides, and finally the rulers and the central axis. The
 * method reads many state fields on the control: drag and resize flags, selection lists, zoom, and
 * print-head settings. It writes back handle positions, preview dictionaries and cut-line
 * positions, and later passes of this method read those back. Any exception in the pass is logged
 * and the rest of the pass is skipped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using BRIRITOR.Editor.Canvas;
using BRIRITOR.Editor.Canvas.Properties;

namespace GenericCanvas
{
	public partial class BriritorCanvas : UserControl
	{
		/// <summary>
		/// Rebuilds the canvas image from scratch on every call. cursorItem is the item under the
		/// pointer and gets a dark-blue outline near the end of the pass; when it is null, the
		/// cursor falls back to the crosshair rules. The multiline-text branch of the item loop
		/// also reads cursorItem's bounds to size a text box that has no stored size yet.
		/// </summary>
		private void RedrawCanvas(CanvasItem cursorItem)
		{
			// In a checked context, integer overflow, including explicit float-to-int casts that
			// fall out of range, throws OverflowException. The catch at the end logs it and
			// abandons the rest of the pass. The unchecked wrappers below only enclose float or
			// double arithmetic.
			checked
			{
				try
				{
					// When the first selected item is multiline text and the canvas is not in TJX
					// mode, repintarCuadraditos runs before anything is painted here. The
					// short-circuit order matters: Length is tested before index 0 is read, and
					// ContainsKey is tested before the dictionary lookup.
					if (this.SelectedObjects.Length != 0 && this.Items.ContainsKey(this.SelectedObjects[0]) && this.Items[this.SelectedObjects[0]].textoMultilinea && !this.EsTJX)
					{
						this.repintarCuadraditos();
					}
					if (this.picCanvas.Image == null)
					{
						// The first time a bitmap is needed, the stored canvas width grows by 5
						// before sizing. Both sides are then multiplied by the zoom factor and
						// truncated by the int cast. For example, a width of 400 at zoom 1.5
						// becomes 405 × 1.5 = 607.5, stored as 607 pixels.
						this.intCanvasWidth += 5;
						this.picCanvas.Image = new Bitmap((int)(this.intCanvasWidth * this.sngZoomFactor), (int)(this.intCanvasHeight * this.sngZoomFactor), PixelFormat.Format32bppArgb);
					}
					if (this.picCanvas.Image != null)
					{
						Graphics graphics = Graphics.FromImage(this.picCanvas.Image);
						// Without Control held, the surface is cleared and the cursor is chosen.
						// Hovering one of the four frame handles (ids 1 to 4) leaves the cursor
						// unchanged. Dragging a database connection shows a hand. Otherwise a
						// crosshair shows, unless a line handle (ids 1 to 2) is hovered.
						if (!this.controlApretado)
						{
							if (this.IdencimaDeUnControlParaRedimensionar > 0 && this.IdencimaDeUnControlParaRedimensionar < 5)
							{
								graphics.Clear(Color.White);
							}
							else
							{
								graphics.Clear(Color.White);
								if (this.dataBaseConnectionEstaArrastrando)
								{
									this.Cursor = Cursors.Hand;
								}
								else if ((this.IdencimaDeUnControlParaRedimensionar <= 0 || this.IdencimaDeUnControlParaRedimensionar > 4) && (this.IdencimaDeUnControlParaRedimensionarLinea <= 0 || this.IdencimaDeUnControlParaRedimensionarLinea > 2))
								{
									this.Cursor = Cursors.Cross;
								}
							}
							// The multiple-selection flag is reset on every pass where Control is
							// not held, so a rubber-band selection lasts only while the key stays
							// down.
							this.cuadradoMultipleSeleccion = false;
						}
						else
						{
							graphics.Clear(Color.White);
							if (this.dataBaseConnectionEstaArrastrando)
							{
								this.Cursor = Cursors.Hand;
							}
							else
							{
								this.Cursor = Cursors.SizeAll;
							}
							// The mouse position is converted from screen to picCanvas client
							// coordinates. The marquee is then drawn between it and
							// puntoInicialSeleccion, which marks where the selection drag began.
							Point point = this.picCanvas.PointToClient(Control.MousePosition);
							this.cuadradoMultipleSeleccion = true;
							this.DibujarRectanguloMultipleSeleccion(point, this.puntoInicialSeleccion, graphics);
						}
						// Live resize of a frame by one of its corner handles. The corner opposite
						// the grabbed one stays fixed: handle 1 (top-left) pairs with 4
						// (bottom-right), and 2 (bottom-left) pairs with 3 (top-right). At this
						// point diccuadraditosParaRedimensionar still holds the handle positions
						// from the previous pass, because the handle blocks below rebuild it later
						// in this pass. A missing key throws and is caught by the outer handler.
						if (this.clicEnUnCuadradito && this.idEnUnCuadradito > 0 && this.idEnUnCuadradito < 5 && this.SelectedObjects.Length == 1 && this.Items.Count > 0 && this.Items.ContainsKey(this.SelectedObjects[0]))
						{
							Point point = this.picCanvas.PointToClient(Control.MousePosition);
							switch (this.idEnUnCuadradito)
							{
							case 1:
								this.dicCuadrado = new Dictionary<string, string>();
								this.dicCuadrado = this.CrearUnCuadrado(point, this.diccuadraditosParaRedimensionar[4], graphics);
								this.idFrameSeleccionado = this.SelectedObjects[0];
								break;
							case 2:
								this.dicCuadrado = new Dictionary<string, string>();
								this.dicCuadrado = this.CrearUnCuadrado(point, this.diccuadraditosParaRedimensionar[3], graphics);
								this.idFrameSeleccionado = this.SelectedObjects[0];
								break;
							case 3:
								this.dicCuadrado = new Dictionary<string, string>();
								this.dicCuadrado = this.CrearUnCuadrado(point, this.diccuadraditosParaRedimensionar[2], graphics);
								this.idFrameSeleccionado = this.SelectedObjects[0];
								break;
							case 4:
								this.dicCuadrado = new Dictionary<string, string>();
								this.dicCuadrado = this.CrearUnCuadrado(point, this.diccuadraditosParaRedimensionar[1], graphics);
								this.idFrameSeleccionado = this.SelectedObjects[0];
								break;
							}
						}
						// Preview of a new frame being drawn from puntoInicialCuadrado to the
						// pointer. Clearing here wipes whatever earlier steps drew in this pass,
						// including the marquee and the resize preview. The cursor becomes SizeAll
						// unless a handle drag or connection drag is in progress.
						if (this.dibujarElCuadrado)
						{
							graphics.Clear(Color.White);
							if (this.dataBaseConnectionEstaArrastrando)
							{
								this.Cursor = Cursors.Hand;
							}
							else if (!this.clicEnUnCuadradito)
							{
								this.Cursor = Cursors.SizeAll;
							}
							Point point = this.picCanvas.PointToClient(Control.MousePosition);
							this.dicCuadrado = new Dictionary<string, string>();
							this.dicCuadrado = this.CrearUnCuadrado(point, this.puntoInicialCuadrado, graphics);
						}
						// Draws the four blue resize handles around the single selected item and
						// records their positions for hit-testing and for the resize switch. For
						// multiline variable text, the stored box size replaces the bitmap bounds,
						// so the handles sit on the visible text frame rather than the rendered
						// text.
						if (this.pintarCuadraditosEnLasEsquinas && this.SelectedObjects.Length == 1 && this.Items.Count > 0 && this.Items.ContainsKey(this.SelectedObjects[0]))
						{
							CanvasItem selectedItem = this.Items[this.SelectedObjects[0]];
							RectangleF bounds = selectedItem.BoundaryBox(this.sngZoomFactor, this.intZoomPct);
							if (selectedItem.tipoDeObjeto == CanvasItem.FieldTypes.VariableText && selectedItem.textoMultilinea)
							{
								bounds.Width = Convert.ToSingle(selectedItem.multilineaAncho);
								bounds.Height = Convert.ToSingle(selectedItem.multilineaAlto);
							}
							Pen pen = new Pen(Brushes.Blue, 1f);
							this.diccuadraditosParaRedimensionar = new Dictionary<int, Point>();
							// Each handle's origin is the item corner, shifted by the ruler widths
							// into canvas space and then moved up and left by 5 pixels. This
							// centres a 10-pixel box on the corner at zoom 1 or less. For example,
							// bounds.X = 100 with a vertical ruler 20 wide puts both left handles
							// at X = 115.
							Point handleTopLeft = new Point(Convert.ToInt32(bounds.X + C_RULER_V_WIDTH - 5f), Convert.ToInt32(bounds.Y + C_RULER_H_HEIGHT - 5f));
							Point handleBottomLeft = new Point(Convert.ToInt32(bounds.X + C_RULER_V_WIDTH - 5f), Convert.ToInt32(bounds.Y + C_RULER_H_HEIGHT - 5f + bounds.Height));
							Point handleTopRight = new Point(Convert.ToInt32(bounds.X + C_RULER_V_WIDTH - 5f + bounds.Width), Convert.ToInt32(bounds.Y + C_RULER_H_HEIGHT - 5f));
							Point handleBottomRight = new Point(Convert.ToInt32(bounds.X + C_RULER_V_WIDTH - 5f + bounds.Width), Convert.ToInt32(bounds.Y + C_RULER_H_HEIGHT - 5f + bounds.Height));
							// Above zoom 1, the handle box grows with the zoom factor while its
							// origin keeps the fixed 5-pixel offset. At zoom 2 a handle is 20 by
							// 20, so it extends further right and down than left and up of the
							// corner.
							if (this.sngZoomFactor > 1f)
							{
								graphics.DrawRectangle(pen, handleTopLeft.X, handleTopLeft.Y, 10f * this.sngZoomFactor, 10f * this.sngZoomFactor);
								graphics.DrawRectangle(pen, handleBottomLeft.X, handleBottomLeft.Y, 10f * this.sngZoomFactor, 10f * this.sngZoomFactor);
								graphics.DrawRectangle(pen, handleTopRight.X, handleTopRight.Y, 10f * this.sngZoomFactor, 10f * this.sngZoomFactor);
								graphics.DrawRectangle(pen, handleBottomRight.X, handleBottomRight.Y, 10f * this.sngZoomFactor, 10f * this.sngZoomFactor);
							}
							else
							{
								graphics.DrawRectangle(pen, handleTopLeft.X, handleTopLeft.Y, 10, 10);
								graphics.DrawRectangle(pen, handleBottomLeft.X, handleBottomLeft.Y, 10, 10);
								graphics.DrawRectangle(pen, handleTopRight.X, handleTopRight.Y, 10, 10);
								graphics.DrawRectangle(pen, handleBottomRight.X, handleBottomRight.Y, 10, 10);
							}
							// Keys 1 to 4 are top-left, bottom-left, top-right and bottom-right.
							// The resize switches and the hover ids 1 to 4 depend on this
							// numbering. The dictionary is recreated just above, so Add cannot hit
							// a duplicate key.
							this.diccuadraditosParaRedimensionar.Add(1, handleTopLeft);
							this.diccuadraditosParaRedimensionar.Add(2, handleBottomLeft);
							this.diccuadraditosParaRedimensionar.Add(3, handleTopRight);
							this.diccuadraditosParaRedimensionar.Add(4, handleBottomRight);
							pen.Dispose();
						}
						// This repeats the corner-resize preview, now against the handle positions
						// recorded a few lines earlier in this same pass. It uses the same
						// opposite-corner pairing.
						if (this.clicEnUnCuadradito && this.idEnUnCuadradito > 0 && this.idEnUnCuadradito < 5 && this.SelectedObjects.Length == 1 && this.Items.Count > 0 && this.Items.ContainsKey(this.SelectedObjects[0]))
						{
							Point point = this.picCanvas.PointToClient(Control.MousePosition);
							switch (this.idEnUnCuadradito)
							{
							case 1:
								this.dicCuadrado = new Dictionary<string, string>();
								this.dicCuadrado = this.CrearUnCuadrado(point, this.diccuadraditosParaRedimensionar[4], graphics);
								this.idFrameSeleccionado = this.SelectedObjects[0];
								break;
							case 2:
								this.dicCuadrado = new Dictionary<string, string>();
								this.dicCuadrado = this.CrearUnCuadrado(point, this.diccuadraditosParaRedimensionar[3], graphics);
								this.idFrameSeleccionado = this.SelectedObjects[0];
								break;
							case 3:
								this.dicCuadrado = new Dictionary<string, string>();
								this.dicCuadrado = this.CrearUnCuadrado(point, this.diccuadraditosParaRedimensionar[2], graphics);
								this.idFrameSeleccionado = this.SelectedObjects[0];
								break;
							case 4:
								this.dicCuadrado = new Dictionary<string, string>();
								this.dicCuadrado = this.CrearUnCuadrado(point, this.diccuadraditosParaRedimensionar[1], graphics);
								this.idFrameSeleccionado = this.SelectedObjects[0];
								break;
							}
						}
						// Preview of a new circle from puntoInicialCirculo to the pointer. It
						// clears the surface first, just as the frame preview does, and applies
						// the same cursor rules.
						if (this.dibujarElCirculo)
						{
							graphics.Clear(Color.White);
							if (this.dataBaseConnectionEstaArrastrando)
							{
								this.Cursor = Cursors.Hand;
							}
							else if (!this.clicEnUnCuadradito)
							{
								this.Cursor = Cursors.SizeAll;
							}
							Point point = this.picCanvas.PointToClient(Control.MousePosition);
							this.dicCirculo = new Dictionary<string, string>();
							this.dicCirculo = this.CrearUnCirculo(point, this.puntoInicialCirculo, graphics);
						}
						// The circle preview above may have cleared the surface, so the handles
						// are drawn again and the dictionary is rebuilt with the same formula as
						// the first handle block. This keeps the stored handle positions
						// identical.
						if (this.pintarCuadraditosEnLasEsquinas && this.SelectedObjects.Length == 1 && this.Items.Count > 0 && this.Items.ContainsKey(this.SelectedObjects[0]))
						{
							RectangleF bounds = this.Items[this.SelectedObjects[0]].BoundaryBox(this.sngZoomFactor, this.intZoomPct);
							Pen pen = new Pen(Brushes.Blue, 1f);
							this.diccuadraditosParaRedimensionar = new Dictionary<int, Point>();
							if (this.Items[this.SelectedObjects[0]].tipoDeObjeto == CanvasItem.FieldTypes.VariableText && this.Items[this.SelectedObjects[0]].textoMultilinea)
							{
								bounds.Width = Convert.ToSingle(this.Items[this.SelectedObjects[0]].multilineaAncho);
								bounds.Height = Convert.ToSingle(this.Items[this.SelectedObjects[0]].multilineaAlto);
							}
							Point handleTopLeft = new Point(Convert.ToInt32(bounds.X + C_RULER_V_WIDTH - 5f), Convert.ToInt32(bounds.Y + C_RULER_H_HEIGHT - 5f));
							Point handleBottomLeft = new Point(Convert.ToInt32(bounds.X + C_RULER_V_WIDTH - 5f), Convert.ToInt32(bounds.Y + C_RULER_H_HEIGHT - 5f + bounds.Height));
							Point handleTopRight = new Point(Convert.ToInt32(bounds.X + C_RULER_V_WIDTH - 5f + bounds.Width), Convert.ToInt32(bounds.Y + C_RULER_H_HEIGHT - 5f));
							Point handleBottomRight = new Point(Convert.ToInt32(bounds.X + C_RULER_V_WIDTH - 5f + bounds.Width), Convert.ToInt32(bounds.Y + C_RULER_H_HEIGHT - 5f + bounds.Height));
							if (this.sngZoomFactor > 1f)
							{
								graphics.DrawRectangle(pen, handleTopLeft.X, handleTopLeft.Y, 10f * this.sngZoomFactor, 10f * this.sngZoomFactor);
								graphics.DrawRectangle(pen, handleBottomLeft.X, handleBottomLeft.Y, 10f * this.sngZoomFactor, 10f * this.sngZoomFactor);
								graphics.DrawRectangle(pen, handleTopRight.X, handleTopRight.Y, 10f * this.sngZoomFactor, 10f * this.sngZoomFactor);
								graphics.DrawRectangle(pen, handleBottomRight.X, handleBottomRight.Y, 10f * this.sngZoomFactor, 10f * this.sngZoomFactor);
							}
							else
							{
								graphics.DrawRectangle(pen, handleTopLeft.X, handleTopLeft.Y, 10, 10);
								graphics.DrawRectangle(pen, handleBottomLeft.X, handleBottomLeft.Y, 10, 10);
								graphics.DrawRectangle(pen, handleTopRight.X, handleTopRight.Y, 10, 10);
								graphics.DrawRectangle(pen, handleBottomRight.X, handleBottomRight.Y, 10, 10);
							}
							this.diccuadraditosParaRedimensionar.Add(1, handleTopLeft);
							this.diccuadraditosParaRedimensionar.Add(2, handleBottomLeft);
							this.diccuadraditosParaRedimensionar.Add(3, handleTopRight);
							this.diccuadraditosParaRedimensionar.Add(4, handleBottomRight);
							pen.Dispose();
						}
						// Live resize of a line by one of its two end handles. Handle 1 keeps end
						// 2 fixed and handle 2 keeps end 1 fixed. diclineasParaRedimensionar still
						// holds the positions from the previous pass, because it is rebuilt
						// further down.
						if (this.clicEnUnCuadraditoLinea && this.idEnUnLinea > 0 && this.idEnUnLinea < 3 && this.SelectedObjects.Length == 1 && this.Items.Count > 0 && this.Items.ContainsKey(this.SelectedObjects[0]))
						{
							Point point = this.picCanvas.PointToClient(Control.MousePosition);
							switch (this.idEnUnLinea)
							{
							case 1:
							{
								this.dicLinea = new Dictionary<string, string>();
								// When versionDeLaMaquina is 1, the moving end is constrained to
								// the axis of the line. Rotations of 90 or 270 keep the fixed
								// end's X, which gives a vertical line. Every other rotation value
								// keeps its Y, which gives a horizontal line. For example, with
								// the fixed end at (50, 80), a pointer at (120, 95) under Rotate_0
								// becomes (120, 80).
								if (this.versionDeLaMaquina == 1)
								{
									Point extremoFijo = this.diclineasParaRedimensionar[2];
									if (this.lineRotation.Equals("Rotate_90") || this.lineRotation.Equals("Rotate_270"))
									{
										point = new Point(extremoFijo.X, point.Y);
									}
									else
									{
										point = new Point(point.X, extremoFijo.Y);
									}
								}
								this.dicLinea = this.CrearUnLine(point, this.diclineasParaRedimensionar[2], graphics);
								this.idLineaSeleccionado = this.SelectedObjects[0];
								break;
							}
							case 2:
							{
								this.dicLinea = new Dictionary<string, string>();
								// The same axis constraint applies here, measured from end 1,
								// which stays fixed while end 2 is dragged.
								if (this.versionDeLaMaquina == 1)
								{
									Point extremoFijo = this.diclineasParaRedimensionar[1];
									if (this.lineRotation.Equals("Rotate_90") || this.lineRotation.Equals("Rotate_270"))
									{
										point = new Point(extremoFijo.X, point.Y);
									}
									else
									{
										point = new Point(point.X, extremoFijo.Y);
									}
								}
								this.dicLinea = this.CrearUnLine(point, this.diclineasParaRedimensionar[1], graphics);
								this.idLineaSeleccionado = this.SelectedObjects[0];
								break;
							}
							}
						}
						// Preview of a new line from puntoInicialLinea to the pointer, on a
						// freshly cleared surface. When versionDeLaMaquina is 1, the pointer's Y
						// is replaced by the start Y, so a newly drawn line is always horizontal.
						if (this.dibujarLaLinea)
						{
							graphics.Clear(Color.White);
							if (this.dataBaseConnectionEstaArrastrando)
							{
								this.Cursor = Cursors.Hand;
							}
							else if (!this.clicEnUnCuadraditoLinea)
							{
								this.Cursor = Cursors.SizeAll;
							}
							Point point = this.picCanvas.PointToClient(Control.MousePosition);
							this.dicLinea = new Dictionary<string, string>();
							if (this.versionDeLaMaquina == 1)
							{
								point.Y = this.puntoInicialLinea.Y;
								this.dicLinea = this.CrearUnLine(point, this.puntoInicialLinea, graphics);
							}
							else
							{
								this.dicLinea = this.CrearUnLine(point, this.puntoInicialLinea, graphics);
							}
						}
						// Draws the two end handles of the selected line and records them as keys
						// 1 (start) and 2 (end). Unlike the frame handles, the positions come from
						// the item's source coordinates scaled by intZoomPct/100, not from
						// BoundaryBox.
						if (this.pintarLineasEnLasEsquinas && this.SelectedObjects.Length != 0 && this.Items != null && this.Items.Count > 0 && this.SelectedObjects.Length == 1 && this.Items.ContainsKey(this.SelectedObjects[0]))
						{
							double zoom = Convert.ToDouble(this.intZoomPct) / Convert.ToDouble(100);
							CanvasItem lineItem = this.Items[this.SelectedObjects[0]];
							this.diclineasParaRedimensionar = new Dictionary<int, Point>();
							// For example, sourceX = 40 at 150 percent gives 60. Adding a vertical
							// ruler 20 wide and subtracting 5 puts the handle at X = 75.
							// Convert.ToInt32 rounds to nearest, with halves going to even.
							Point lineStart = new Point(Convert.ToInt32(lineItem.sourceX * zoom + C_RULER_V_WIDTH - 5.0), Convert.ToInt32(lineItem.sourceY * zoom + C_RULER_H_HEIGHT - 5.0));
							Point lineEnd = new Point(Convert.ToInt32(lineItem.sourceFinalX * zoom + C_RULER_V_WIDTH - 5.0), Convert.ToInt32(lineItem.sourceFinalY * zoom + C_RULER_H_HEIGHT - 5.0));
							// The handle pen width follows the zoom ratio, so at 50 percent the
							// outline is half a pixel wide.
							Pen pen = new Pen(Brushes.Blue, Convert.ToSingle(1.0 * zoom));
							if (this.sngZoomFactor > 1f)
							{
								graphics.DrawRectangle(pen, Convert.ToInt32(lineItem.sourceX * zoom + C_RULER_V_WIDTH - 5.0), Convert.ToInt32(lineItem.sourceY * zoom + C_RULER_H_HEIGHT - 5.0), 10f * this.sngZoomFactor, 10f * this.sngZoomFactor);
								graphics.DrawRectangle(pen, Convert.ToInt32(lineItem.sourceFinalX * zoom + C_RULER_V_WIDTH - 5.0), Convert.ToInt32(lineItem.sourceFinalY * zoom + C_RULER_H_HEIGHT - 5.0), 10f * this.sngZoomFactor, 10f * this.sngZoomFactor);
							}
							else
							{
								graphics.DrawRectangle(pen, Convert.ToInt32(lineItem.sourceX * zoom + C_RULER_V_WIDTH - 5.0), Convert.ToInt32(lineItem.sourceY * zoom + C_RULER_H_HEIGHT - 5.0), 10, 10);
								graphics.DrawRectangle(pen, Convert.ToInt32(lineItem.sourceFinalX * zoom + C_RULER_V_WIDTH - 5.0), Convert.ToInt32(lineItem.sourceFinalY * zoom + C_RULER_H_HEIGHT - 5.0), 10, 10);
							}
							this.diclineasParaRedimensionar.Add(1, lineStart);
							this.diclineasParaRedimensionar.Add(2, lineEnd);
						}
						// The dotted grid is drawn only for sizes from 1 to 50 that are converted
						// by MilimeterToPixel. Lines start at the ruler edges and repeat until the
						// picCanvas width or height is reached.
						if (this.ShowGrid && this.GridSize > 0 && this.GridSize <= 50)
						{
							Pen pen = new Pen(Color.FromArgb(0, 32, 91));
							pen.DashStyle = DashStyle.Dot;
							// The pixel step is truncated twice: once by the int conversion and
							// once by integer division after scaling by the zoom percent. For
							// example, a 20-pixel step at 150 percent gives 20 × 150 / 100 = 30.
							int gridStep = Convert.ToInt32(this.MilimeterToPixel(this.GridSize));
							gridStep = gridStep * this.intZoomPct / 100;
							int x = this.C_RULER_V_WIDTH;
							while (x < this.picCanvas.Size.Width)
							{
								graphics.DrawLine(pen, new Point(x, this.C_RULER_H_HEIGHT), new Point(x, this.picCanvas.Height));
								x += gridStep;
							}
							int y = this.C_RULER_H_HEIGHT;
							while (y < this.picCanvas.Size.Height)
							{
								graphics.DrawLine(pen, new Point(this.C_RULER_V_WIDTH, y), new Point(this.picCanvas.Width, y));
								y += gridStep;
							}
							pen.Dispose();
						}
						// The border bitmap is stretched to its width times the zoom and to the
						// full canvas height. It is then placed against the right edge, inset by 3
						// mm times the zoom, or by only 1 mm times the zoom when the canvas is at
						// most 150 mm wide.
						Bitmap borde = Resources.borde;
						int width = this.picCanvas.Width;
						Bitmap bordeEscalado = new Bitmap(borde, Convert.ToInt32((double)unchecked(borde.Width * this.sngZoomFactor)), Convert.ToInt32(this.picCanvas.Height));
						int bordeX = width - Convert.ToInt32(this.MilimeterToPixel(unchecked(3f * this.sngZoomFactor)));
						if (this.intCanvasWidthMilimeters <= 150.0)
						{
							bordeX = width - Convert.ToInt32(this.MilimeterToPixel(unchecked(1f * this.sngZoomFactor)));
						}
						Point bordePosition = new Point(bordeX, 0);
						graphics.DrawImage(bordeEscalado, bordePosition);
						bordeEscalado.Dispose();
						borde.Dispose();
						// Items are painted in one of three modes. While a frame is being resized,
						// every item except the first selected one is drawn, provided it has an
						// image. Drawing a clone keeps MakeTransparent and the print-head cut
						// check from altering the item's own bitmap. A failure in MakeTransparent
						// is ignored, so the clone is drawn as it is.
						if (this.clicEnUnCuadradito)
						{
							foreach (CanvasItem item in this.Items.Values)
							{
								if (this.SelectedObjects.Length == 0 || item.Id != this.SelectedObjects[0])
								{
									if (item.Image != null)
									{
										RectangleF bounds = item.BoundaryBox(this.sngZoomFactor, this.intZoomPct);
										Bitmap itemImage = (Bitmap)item.Image.Clone();
										if (this.cabezales > 0)
										{
											// When print heads are configured,
											// comprobarCorteImagenEnCabezales receives the clone
											// and its on-canvas rectangle. This happens before the
											// clone is made transparent and drawn.
											this.comprobarCorteImagenEnCabezales(itemImage, unchecked(bounds.X + C_RULER_V_WIDTH), unchecked(bounds.Y + C_RULER_H_HEIGHT), bounds.Width, bounds.Height);
										}
										try
										{
											itemImage.MakeTransparent(Color.White);
										}
										catch (Exception)
										{
										}
										graphics.DrawImage(itemImage, unchecked(bounds.X + C_RULER_V_WIDTH), unchecked(bounds.Y + C_RULER_H_HEIGHT), bounds.Width, bounds.Height);
									}
								}
							}
						}
						else if (this.clicEnUnCuadraditoLinea)
						{
							// While a line end is being dragged, every item except the first
							// selected one is drawn. Non-lines are drawn as bitmaps, and lines are
							// drawn as plain strokes.
							foreach (CanvasItem item in this.Items.Values)
							{
								if (this.SelectedObjects.Length == 0 || item.Id != this.SelectedObjects[0])
								{
									if (!item.esLinea)
									{
										RectangleF bounds = item.BoundaryBox(this.sngZoomFactor, this.intZoomPct);
										Bitmap itemImage = (Bitmap)item.Image.Clone();
										if (this.cabezales > 0)
										{
											this.comprobarCorteImagenEnCabezales(itemImage, unchecked(bounds.X + C_RULER_V_WIDTH), unchecked(bounds.Y + C_RULER_H_HEIGHT), bounds.Width, bounds.Height);
										}
										try
										{
											itemImage.MakeTransparent(Color.White);
										}
										catch (Exception)
										{
										}
										graphics.DrawImage(itemImage, unchecked(bounds.X + C_RULER_V_WIDTH), unchecked(bounds.Y + C_RULER_H_HEIGHT), bounds.Width, bounds.Height);
									}
									else
									{
										Point lineStart = new Point(Convert.ToInt32(item.sourceX + C_RULER_V_WIDTH), Convert.ToInt32(item.sourceY + C_RULER_H_HEIGHT));
										Point lineEnd = new Point(Convert.ToInt32(item.sourceFinalX + C_RULER_V_WIDTH), Convert.ToInt32(item.sourceFinalY + C_RULER_H_HEIGHT));
										// In this mode, line coordinates are offset by the rulers
										// but not multiplied by the zoom. The pen width is
										// lineWidth scaled by 102.25/25.4, so a lineWidth of 0.5
										// gives about 2.01 pixels.
										Pen linePen = new Pen(item.color, Convert.ToSingle(unchecked(item.lineWidth / 25.4 * 102.25)));
										graphics.DrawLine(linePen, lineStart, lineEnd);
									}
								}
							}
						}
						else
						{
							// In normal mode every item is drawn, including the selected ones.
							// Items whose zoomed bounds have zero or negative width or height are
							// skipped entirely.
							foreach (CanvasItem item in this.Items.Values)
							{
								if (!item.esLinea)
								{
									RectangleF bounds = item.BoundaryBox(this.sngZoomFactor, this.intZoomPct);
									if (bounds.Width > 0f && bounds.Height > 0f)
									{
										Bitmap itemImage = (Bitmap)item.Image.Clone();
										if (this.cabezales > 0)
										{
											this.comprobarCorteImagenEnCabezales(itemImage, unchecked(bounds.X + C_RULER_V_WIDTH), unchecked(bounds.Y + C_RULER_H_HEIGHT), bounds.Width, bounds.Height);
										}
										itemImage.MakeTransparent(Color.White);
										graphics.DrawImage(itemImage, unchecked(bounds.X + C_RULER_V_WIDTH), unchecked(bounds.Y + C_RULER_H_HEIGHT), bounds.Width, bounds.Height);
										// Multiline variable text outside TJX mode gets a
										// dark-green frame showing its text box. A box with both
										// stored sizes at zero takes its size from cursorItem's
										// current bounds. That size is saved on the item and
										// reported through canviomultilineas, so later passes use
										// the else branch.
										if (item.textoMultilinea && item.tipoDeObjeto == CanvasItem.FieldTypes.VariableText && !this.EsTJX)
										{
											if (item.multilineaAlto == 0.0 && item.multilineaAncho == 0.0)
											{
												RectangleF cursorBounds = cursorItem.BoundaryBox(this.sngZoomFactor, this.intZoomPct);
												graphics.DrawRectangle(Pens.DarkGreen, unchecked(cursorBounds.X + C_RULER_V_WIDTH), unchecked(cursorBounds.Y + C_RULER_H_HEIGHT), cursorBounds.Width, cursorBounds.Height);
												item.multilineaAlto = cursorBounds.Height;
												item.multilineaAncho = cursorBounds.Width;
												this.canviomultilineas(item.multilineaAncho, item.multilineaAlto, item.Id);
											}
											else
											{
												// An item that already has a stored size is framed
												// at its X and Y plus the ruler offsets. The stored
												// width and height are rounded to whole pixels.
												graphics.DrawRectangle(Pens.DarkGreen, unchecked(item.X + C_RULER_V_WIDTH), unchecked(item.Y + C_RULER_H_HEIGHT), Convert.ToInt32(item.multilineaAncho), Convert.ToInt32(item.multilineaAlto));
											}
										}
									}
								}
								else
								{
									// Lines in normal mode are scaled by the zoom ratio for both
									// position and pen width. For example, lineWidth 0.5 at 200
									// percent gives about 4.03 pixels.
									double zoom = Convert.ToDouble(this.intZoomPct) / Convert.ToDouble(100);
									Point lineStart = new Point(Convert.ToInt32(item.sourceX * zoom + C_RULER_V_WIDTH), Convert.ToInt32(item.sourceY * zoom + C_RULER_H_HEIGHT));
									Point lineEnd = new Point(Convert.ToInt32(item.sourceFinalX * zoom + C_RULER_V_WIDTH), Convert.ToInt32(item.sourceFinalY * zoom + C_RULER_H_HEIGHT));
									Pen linePen = new Pen(item.color, Convert.ToSingle(unchecked(item.lineWidth / 25.4 * 102.25 * Convert.ToSingle(zoom))));
									graphics.DrawLine(linePen, lineStart, lineEnd);
								}
							}
						}
						// Outlines every id in lstSelectedObjects that still exists in Items. Ids
						// that are stale or map to null are skipped, so a deleted item leaves no
						// outline behind.
						foreach (long selectedId in this.lstSelectedObjects)
						{
							if (this.Items.ContainsKey(selectedId))
							{
								CanvasItem selectedItem = this.Items[selectedId];
								if (selectedItem != null)
								{
									if (!selectedItem.esLinea)
									{
										RectangleF bounds = selectedItem.BoundaryBox(this.sngZoomFactor, this.intZoomPct);
										Pen selectionPen;
										// outOfCanvas decides whether the outline is red (outside
										// the printable area) or dark blue. TJX mode always forces
										// the non-red result. fueraDelCanvas is overwritten for
										// each selected item, so after the loop it holds the
										// result for the last one processed.
										this.fueraDelCanvas = selectedItem.outOfCanvas(this.C_RULER_V_WIDTH, this.C_RULER_H_HEIGHT, this.picCanvas.Height, this.picCanvas.Width, this.sngZoomFactor, selectedItem.Anchor);
										if (this.EsTJX)
										{
											this.fueraDelCanvas = false;
										}
										if (this.fueraDelCanvas)
										{
											selectionPen = new Pen(Color.Red, 2f);
										}
										else
										{
											selectionPen = new Pen(Color.FromArgb(0, 32, 91), 2f);
										}
										// Multiline text with a stored, non-zero size is outlined
										// at that size. Other items use their zoomed bounds, so
										// the outline matches the green text frame drawn earlier.
										if (selectedItem.textoMultilinea && selectedItem.tipoDeObjeto == CanvasItem.FieldTypes.VariableText && selectedItem.multilineaAlto != 0.0 && selectedItem.multilineaAncho != 0.0)
										{
											graphics.DrawRectangle(selectionPen, unchecked(bounds.X + C_RULER_V_WIDTH), unchecked(bounds.Y + C_RULER_H_HEIGHT), Convert.ToSingle(selectedItem.multilineaAncho), Convert.ToSingle(selectedItem.multilineaAlto));
										}
										else
										{
											graphics.DrawRectangle(selectionPen, unchecked(bounds.X + C_RULER_V_WIDTH), unchecked(bounds.Y + C_RULER_H_HEIGHT), bounds.Width, bounds.Height);
										}
										selectionPen.Dispose();
									}
									else
									{
										double zoom = Convert.ToDouble(this.intZoomPct) / Convert.ToDouble(100);
										Point lineStart = new Point(Convert.ToInt32(selectedItem.sourceX * zoom + C_RULER_V_WIDTH), Convert.ToInt32(selectedItem.sourceY * zoom + C_RULER_H_HEIGHT));
										Point lineEnd = new Point(Convert.ToInt32(selectedItem.sourceFinalX * zoom + C_RULER_V_WIDTH), Convert.ToInt32(selectedItem.sourceFinalY * zoom + C_RULER_H_HEIGHT));
										Color selectionColor = Color.FromArgb(0, 32, 91);
										this.fueraDelCanvas = selectedItem.outOfCanvas(this.C_RULER_V_WIDTH, this.C_RULER_H_HEIGHT, this.picCanvas.Height, this.picCanvas.Width, this.sngZoomFactor, selectedItem.Anchor);
										if (this.EsTJX)
										{
											this.fueraDelCanvas = false;
										}
										if (this.fueraDelCanvas)
										{
											selectionColor = Color.Red;
										}
										// A selected line is outlined by redrawing it 3 pixels
										// wider than its zoomed width in the outline colour. For
										// example, lineWidth 2 at 100 percent gives a 5-pixel
										// stroke.
										Pen linePen = new Pen(selectionColor, Convert.ToSingle(unchecked(selectedItem.lineWidth * zoom + 3.0)));
										graphics.DrawLine(linePen, lineStart, lineEnd);
									}
								}
							}
						}
						// When something is under the pointer, the cursor becomes an arrow, or a
						// hand during a connection drag. The cursor is then outlined in dark blue
						// unless its id or its type group is excluded from hovering.
						if (cursorItem != null)
						{
							if (!this.dataBaseConnectionEstaArrastrando)
							{
								this.Cursor = Cursors.Arrow;
							}
							else
							{
								this.Cursor = Cursors.Hand;
							}
							bool ignorarPorId = false;
							if (this.ignorarIds.Contains(cursorItem.Id))
							{
								ignorarPorId = true;
							}
							if (!cursorItem.esLinea && !ignorarPorId)
							{
								// Type groups checked against the ignore flags: barcodes; images;
								// shapes (Cercle, Frame, Line); and six text-like kinds (fixed,
								// counter, variable, datetime, Turno, formula). Any other type is
								// always outlined.
								bool ignorarPorTipo;
								if (cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.Barcode && this.ignorarBarcodes)
								{
									ignorarPorTipo = true;
								}
								else if (cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.Image && this.ignorarImagenes)
								{
									ignorarPorTipo = true;
								}
								else if ((cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.Cercle || cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.Frame || cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.Line) && this.ignorarFormas)
								{
									ignorarPorTipo = true;
								}
								else if ((cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.FixedText || cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.Counter || cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.VariableText || cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.Datetime || cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.Turno || cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.Formula) && this.ignorarTextos)
								{
									ignorarPorTipo = true;
								}
								else
								{
									ignorarPorTipo = false;
								}
								if (!ignorarPorTipo)
								{
									// Multiline variable text is outlined at its stored box size,
									// which may still be zero. In that case the outline collapses
									// to a point at the item's position.
									if (cursorItem.tipoDeObjeto == CanvasItem.FieldTypes.VariableText && cursorItem.textoMultilinea)
									{
										RectangleF cursorBounds = cursorItem.BoundaryBox(this.sngZoomFactor, this.intZoomPct);
										cursorBounds.Height = Convert.ToSingle(cursorItem.multilineaAlto);
										cursorBounds.Width = Convert.ToSingle(cursorItem.multilineaAncho);
										graphics.DrawRectangle(Pens.DarkBlue, unchecked(cursorBounds.X + C_RULER_V_WIDTH), unchecked(cursorBounds.Y + C_RULER_H_HEIGHT), cursorBounds.Width, cursorBounds.Height);
									}
									else
									{
										RectangleF cursorBounds = cursorItem.BoundaryBox(this.sngZoomFactor, this.intZoomPct);
										graphics.DrawRectangle(Pens.DarkBlue, unchecked(cursorBounds.X + C_RULER_V_WIDTH), unchecked(cursorBounds.Y + C_RULER_H_HEIGHT), cursorBounds.Width, cursorBounds.Height);
									}
								}
							}
							else if (cursorItem.esLinea && !ignorarPorId && !this.ignorarFormas)
							{
								// A hovered line is outlined unless shapes are ignored. It uses
								// the same 3-pixel widening as the selection outline, in dark
								// blue.
								double zoom = Convert.ToDouble(this.intZoomPct) / Convert.ToDouble(100);
								Point lineStart = new Point(Convert.ToInt32(cursorItem.sourceX * zoom + C_RULER_V_WIDTH), Convert.ToInt32(cursorItem.sourceY * zoom + C_RULER_H_HEIGHT));
								Point lineEnd = new Point(Convert.ToInt32(cursorItem.sourceFinalX * zoom + C_RULER_V_WIDTH), Convert.ToInt32(cursorItem.sourceFinalY * zoom + C_RULER_H_HEIGHT));
								Pen cursorPen = new Pen(Color.DarkBlue, Convert.ToSingle(unchecked(cursorItem.lineWidth * zoom + 3.0)));
								graphics.DrawLine(cursorPen, lineStart, lineEnd);
							}
						}
						else if (!this.controlApretado)
						{
							// With nothing under the pointer and Control not held, the cursor
							// returns to a crosshair. This does not happen while a connection is
							// being dragged (the cursor stays a hand) or while a frame or line
							// handle is hovered.
							if (!this.dataBaseConnectionEstaArrastrando)
							{
								if ((this.IdencimaDeUnControlParaRedimensionar <= 0 || this.IdencimaDeUnControlParaRedimensionar > 4) && (this.IdencimaDeUnControlParaRedimensionarLinea <= 0 || this.IdencimaDeUnControlParaRedimensionarLinea > 2))
								{
									this.Cursor = Cursors.Cross;
								}
							}
							else
							{
								this.Cursor = Cursors.Hand;
							}
						}
						// Appends one cumulative head position per head to lstDistancia, rounded
						// to 0.1. For example, a spacing of 71.8 with 3 heads adds 71.8, 143.6 and
						// 215.4.
						if (this.DistanciaEntrecabezales > 1.0 && this.DistanciaEntrecabezales > 0.0 && this.cabezales > 1)
						{
							double distancia = Convert.ToDouble(this.DistanciaEntrecabezales);
							for (int indice = 0; indice < this.cabezales; indice++)
							{
								this.lstDistancia.Add(Math.Round(distancia, 1));
								distancia += this.DistanciaEntrecabezales;
							}
						}
						// Draws a dotted orange cut line at each head boundary. The Y positions
						// are recorded in puntosDeCorteCabezales, which is cleared first, so it
						// reflects only this pass.
						if (this.cabezales > 1 && this.lstDistancia.Count > 0)
						{
							Pen cortePen = new Pen(Color.DarkOrange, 3f);
							cortePen.DashStyle = DashStyle.Dot;
							this.puntosDeCorteCabezales.Clear();
							int indiceCabezal = 0;
							// After sorting, the smallest entry becomes the first spacing. A
							// non-positive value is replaced by 71.8. Because this assigns the
							// DistanciaEntrecabezales field itself, the next pass starts from the
							// spacing left over here.
							this.lstDistancia.Sort();
							if (this.lstDistancia.Count > 0)
							{
								this.DistanciaEntrecabezales = (double)this.lstDistancia[indiceCabezal];
								if (this.DistanciaEntrecabezales <= 0.0)
								{
									this.DistanciaEntrecabezales = 71.8;
								}
							}
							// Walks down from the top ruler edge. No line is drawn at the starting
							// position. Each later line counts one head and switches the step to
							// the gap between the next two sorted entries. A zero gap, such as one
							// from equal entries, keeps the previous step.
							int posicionCorte = this.C_RULER_H_HEIGHT;
							while (posicionCorte < this.picCanvas.Size.Height)
							{
								Point inicioCorte = new Point(this.C_RULER_V_WIDTH, posicionCorte);
								Point finCorte = new Point(this.picCanvas.Width, posicionCorte);
								if (inicioCorte.Y != this.C_RULER_H_HEIGHT)
								{
									graphics.DrawLine(cortePen, inicioCorte, finCorte);
									this.puntosDeCorteCabezales.Add(inicioCorte.Y);
									indiceCabezal++;
									if (this.lstDistancia.Count > indiceCabezal && this.lstDistancia[indiceCabezal] - this.lstDistancia[indiceCabezal - 1] > 0.0)
									{
										this.DistanciaEntrecabezales = this.lstDistancia[indiceCabezal] - this.lstDistancia[indiceCabezal - 1];
									}
								}
								// Both head dictionaries must be non-null for labels to appear.
								// Labels are also drawn on the first iteration at the ruler edge,
								// where the count is still 0, so the first band is labelled 1.
								if (this.dicColorCabezales != null)
								{
									if (this.dicIDCabezales != null)
									{
										// With no head colours or ids configured, each band is
										// simply numbered in yellow-green. The number is placed 75
										// × zoom pixels left of the scaled canvas width.
										if (this.VerCabezales && this.dicColorCabezales.Count == 0 && this.dicIDCabezales.Count == 0)
										{
											SolidBrush solidBrush = new SolidBrush(Color.YellowGreen);
											Font font = new Font("Arial", 30f * this.sngZoomFactor);
											int numeroX = (int)((this.intCanvasWidth - this.C_RULER_V_WIDTH) * this.sngZoomFactor + C_RULER_V_WIDTH);
											Point numeroPosition = new Point(Convert.ToInt32((double)unchecked(numeroX - 75f * this.sngZoomFactor)), inicioCorte.Y);
											graphics.DrawString((this.puntosDeCorteCabezales.Count + 1).ToString(), font, solidBrush, new PointF(numeroPosition.X, numeroPosition.Y));
										}
										else if (this.VerCabezales && this.dicColorCabezales.Count > 0 && this.dicIDCabezales.Count > 0)
										{
											// In non-modal mode, the band's entry in
											// dicIDCabezales, keyed by band number, is a
											// comma-separated list of colour ids. Each id is
											// resolved through dicColorCabezales and traerColor.
											// Its colour draws the full id string, with the colour
											// name 40 × zoom pixels below. Every id draws at the
											// same spot, so the last colour ends up on top.
											if (!this.isModalPrinter)
											{
												int etiquetaX = (int)((this.intCanvasWidth - this.C_RULER_V_WIDTH) * this.sngZoomFactor + C_RULER_V_WIDTH);
												Point etiquetaPosition = new Point(Convert.ToInt32((double)unchecked(etiquetaX - 75f * this.sngZoomFactor)), inicioCorte.Y);
												// When the recorded cut count equals the number of
												// head entries, the key count + 1 would have no
												// entry, so that band gets no label.
												if (this.puntosDeCorteCabezales.Count != this.dicIDCabezales.Count)
												{
													foreach (string idColor in this.dicIDCabezales[this.puntosDeCorteCabezales.Count + 1].Split(new char[]
													{
														','
													}))
													{
														string colorName = this.dicColorCabezales[Convert.ToInt32(idColor)];
														Color colorCabezal = this.traerColor(colorName);
														SolidBrush solidBrush = new SolidBrush(colorCabezal);
														Font idFont = new Font("Arial", 30f * this.sngZoomFactor);
														graphics.DrawString(this.dicIDCabezales[this.puntosDeCorteCabezales.Count + 1].ToString(), idFont, solidBrush, new PointF(etiquetaPosition.X, etiquetaPosition.Y));
														solidBrush = new SolidBrush(colorCabezal);
														Font colorFont = new Font("Arial", 10f * this.sngZoomFactor);
														int colorX = (int)((this.intCanvasWidth - this.C_RULER_V_WIDTH) * this.sngZoomFactor + C_RULER_V_WIDTH);
														Point colorPosition = new Point(Convert.ToInt32((double)unchecked(colorX - 75f * this.sngZoomFactor)), Convert.ToInt32((double)unchecked(inicioCorte.Y + 40f * this.sngZoomFactor)));
														graphics.DrawString(colorCabezal.Name.ToString(), colorFont, solidBrush, new PointF(colorPosition.X, colorPosition.Y));
													}
												}
											}
											else
											{
												Dictionary<int, int> cabezalPorColor = new Dictionary<int, int>();
												foreach (KeyValuePair<int, string> cabezal in this.dicIDCabezales)
												{
													string[] ids = cabezal.Value.Split(new char[]
													{
														','
													});
													if (ids.Length != 0)
													{
														for (int j = 0; j < ids.Length; j++)
														{
															cabezalPorColor.Add(Convert.ToInt32(ids[j]), cabezal.Key);
														}
													}
												}
												// In modal-printer mode a printer image is chosen
												// instead of text. The key is the current cut count,
												// or the count plus one when maquinaModularV2 is
												// set.
												int indiceImagen = this.puntosDeCorteCabezales.Count;
												if (this.maquinaModularV2)
												{
													indiceImagen = this.puntosDeCorteCabezales.Count + 1;
												}
												if (this.dicImagenImpresoraModal.ContainsKey(indiceImagen))
												{
													// A spacing of exactly 17.0 selects a 60-pixel image
													// whose top is the cut Y multiplied by the zoom. Any
													// other spacing selects a 120-pixel image placed 40
													// × zoom below the cut. Both are placed 150 × zoom
													// pixels left of the scaled canvas width.
													if (this.DistanciaEntrecabezales == 17.0)
													{
														Bitmap imagenImpresora = new Bitmap(this.dicImagenImpresoraModal[indiceImagen], 60, 60);
														int imagenX = (int)((this.intCanvasWidth - this.C_RULER_V_WIDTH) * this.sngZoomFactor + C_RULER_V_WIDTH);
														Point imagenPosition = new Point(Convert.ToInt32((double)unchecked(imagenX - 150f * this.sngZoomFactor)), Convert.ToInt32(unchecked(inicioCorte.Y * this.sngZoomFactor)));
														graphics.DrawImage(imagenImpresora, imagenPosition);
													}
													else
													{
														Bitmap imagenImpresora = new Bitmap(this.dicImagenImpresoraModal[indiceImagen], 120, 120);
														int imagenX = (int)((this.intCanvasWidth - this.C_RULER_V_WIDTH) * this.sngZoomFactor + C_RULER_V_WIDTH);
														Point imagenPosition = new Point(Convert.ToInt32((double)unchecked(imagenX - 150f * this.sngZoomFactor)), Convert.ToInt32((double)unchecked(inicioCorte.Y + 40f * this.sngZoomFactor)));
														graphics.DrawImage(imagenImpresora, imagenPosition);
													}
												}
											}
										}
									}
								}
								// The step is the current spacing converted to pixels and scaled
								// by the zoom, then truncated. A step under one pixel would leave
								// posicionCorte unchanged.
								posicionCorte += (int)(this.MilimeterToPixel(this.DistanciaEntrecabezales) * this.sngZoomFactor);
							}
							cortePen.Dispose();
						}
						// Dashed guide lines run from the rulers to the item being dragged. When
						// no drag has moved an item, a crosshair to the pointer is drawn instead.
						// Each guide set draws horizontals at top and bottom, from the left ruler
						// to the left edge, and verticals at left and right, from the top ruler to
						// the top edge.
						if (this.bShowMouseTrack)
						{
							Pen trackPen = new Pen(Color.FromArgb(0, 32, 91), 1f);
							trackPen.DashStyle = DashStyle.Dash;
							if (this.bDragObjectMoved && this.Items.ContainsKey(this.dragObject))
							{
								CanvasItem dragItem = this.Items[this.dragObject];
								if (!dragItem.imagenAmpliada && !dragItem.esLinea)
								{
									// For a top-right anchor, Location is the anchored corner, so
									// the box extends left of it by the bitmap width. The rotation
									// cases shift the box to where that bitmap lands. A rotacion
									// value outside the four cases leaves all four coordinates at
									// 0.
									if (dragItem.Anchor == AnchorPoint.TopRight)
									{
										int left = 0;
										int top = 0;
										int right = 0;
										int bottom = 0;
										switch (dragItem.rotacion)
										{
										case "Rotate_0":
											// For example, under Rotate_0 with Location (50, 10),
											// a 30-by-20 bitmap, zoom 1 and 20-pixel rulers: left
											// = 40, top = 30, right = 70 and bottom = 50.
											left = (int)((dragItem.Location.X - dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)((dragItem.Location.X - dragItem.Image.Width + dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)((dragItem.Location.Y - dragItem.Image.Height + dragItem.Image.Height * 2) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										case "Rotate_90":
											left = (int)((dragItem.Location.X - dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)((dragItem.Location.Y - dragItem.Image.Height) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										case "Rotate_180":
											left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)((dragItem.Location.Y - dragItem.Image.Height) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)((dragItem.Location.X + dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										case "Rotate_270":
											left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)((dragItem.Location.X + dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)((dragItem.Location.Y - dragItem.Image.Height + dragItem.Image.Height * 2) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										}
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
									else if (dragItem.Anchor == AnchorPoint.TopCenter)
									{
										int left = 0;
										int top = 0;
										int right = 0;
										int bottom = 0;
										switch (dragItem.rotacion)
										{
										case "Rotate_0":
											// Image.Width / 2 is integer division, so an odd width
											// loses half a pixel. A 31-pixel bitmap centred on X =
											// 50 spans 35 to 65.
											left = (int)((dragItem.Location.X - dragItem.Image.Width / 2) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)((dragItem.Location.X + dragItem.Image.Width / 2) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)((dragItem.Location.Y + dragItem.Image.Height) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										case "Rotate_90":
											left = (int)((dragItem.Location.X - dragItem.Image.Width / 2) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)((dragItem.Location.Y - dragItem.Image.Height / 2) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)((dragItem.Location.X + dragItem.Image.Width / 2) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)((dragItem.Location.Y + dragItem.Image.Height / 2) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										case "Rotate_180":
											left = (int)((dragItem.Location.X - dragItem.Image.Width / 2) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)((dragItem.Location.Y - dragItem.Image.Height) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)((dragItem.Location.X + dragItem.Image.Width / 2) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										case "Rotate_270":
											left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)((dragItem.Location.Y - dragItem.Image.Height / 2) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)((dragItem.Location.X + dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)((dragItem.Location.Y + dragItem.Image.Height / 2) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										}
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
									else if (dragItem.Anchor == AnchorPoint.TopLeft)
									{
										int left = 0;
										int top = 0;
										int right = 0;
										int bottom = 0;
										switch (dragItem.rotacion)
										{
										case "Rotate_0":
											// For a top-left anchor with Rotate_0, Location is the
											// top-left corner. For example, Location (10, 20), a
											// 30-by-40 bitmap, zoom 2 and 20-pixel rulers give
											// left 40, top 60, right 100 and bottom 140.
											left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)((dragItem.Location.X + dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)((dragItem.Location.Y + dragItem.Image.Height) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										case "Rotate_90":
											left = (int)((dragItem.Location.X - dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)((dragItem.Location.X - dragItem.Image.Width + dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)((dragItem.Location.Y - dragItem.Image.Height + dragItem.Image.Height * 2) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										case "Rotate_180":
											left = (int)((dragItem.Location.X - dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)((dragItem.Location.Y - dragItem.Image.Height) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)((dragItem.Location.X - dragItem.Image.Width + dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										case "Rotate_270":
											left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											top = (int)((dragItem.Location.Y - dragItem.Image.Height) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											right = (int)((dragItem.Location.X + dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
											bottom = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
											break;
										}
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
								}
								else if (dragItem.tipoDeObjeto == CanvasItem.FieldTypes.Image)
								{
									// Lines and enlarged items fall through to here. An enlarged
									// image also reaches the imagenAmpliada block below, so it
									// gets both sets of guides. Anchors other than the three top
									// ones use the top-left formula.
									if (dragItem.Anchor == AnchorPoint.TopRight)
									{
										int left = (int)((dragItem.Location.X - dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										int right = (int)((dragItem.Location.X - dragItem.Image.Width + dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int bottom = (int)((dragItem.Location.Y - dragItem.Image.Height + dragItem.Image.Height * 2) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
									else if (dragItem.Anchor == AnchorPoint.TopCenter)
									{
										int left = (int)((dragItem.Location.X - dragItem.Image.Width / 2) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										int right = (int)((dragItem.Location.X + dragItem.Image.Width / 2) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int bottom = (int)((dragItem.Location.Y + dragItem.Image.Height) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
									else if (dragItem.Anchor == AnchorPoint.TopLeft)
									{
										int left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										int right = (int)((dragItem.Location.X + dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int bottom = (int)((dragItem.Location.Y + dragItem.Image.Height) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
									else
									{
										int left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										int right = (int)((dragItem.Location.X + dragItem.Image.Width) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int bottom = (int)((dragItem.Location.Y + dragItem.Image.Height) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
								}
								else if (dragItem.esLinea)
								{
									double zoom = Convert.ToDouble(this.intZoomPct) / Convert.ToDouble(100);
									try
									{
										// Guides for a dragged line come from the string
										// coordinates in dicLinea, parsed after
										// CambiarElSeparadorDeDecimalesPorElCulture rewrites the
										// decimal separator, and scaled by the zoom ratio. A
										// missing key or a failed parse is logged here, and the
										// rest of the pass continues.
										int finalX = Convert.ToInt32(unchecked(Convert.ToDouble(this.CambiarElSeparadorDeDecimalesPorElCulture(this.dicLinea["posicionFinalX"].ToString())) * zoom)) + this.C_RULER_V_WIDTH;
										int inicialX = Convert.ToInt32(unchecked(Convert.ToDouble(this.CambiarElSeparadorDeDecimalesPorElCulture(this.dicLinea["posicionInicialX"].ToString())) * zoom)) + this.C_RULER_V_WIDTH;
										int finalY = Convert.ToInt32(unchecked(Convert.ToDouble(this.CambiarElSeparadorDeDecimalesPorElCulture(this.dicLinea["posicionFinalY"].ToString())) * zoom)) + this.C_RULER_H_HEIGHT;
										int inicialY = Convert.ToInt32(unchecked(Convert.ToDouble(this.CambiarElSeparadorDeDecimalesPorElCulture(this.dicLinea["posicionInicialY"].ToString())) * zoom)) + this.C_RULER_H_HEIGHT;
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, inicialY, inicialX, inicialY);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, finalY, finalX, finalY);
										graphics.DrawLine(trackPen, inicialX, this.C_RULER_H_HEIGHT, inicialX, inicialY);
										graphics.DrawLine(trackPen, finalX, this.C_RULER_H_HEIGHT, finalX, finalY);
									}
									catch (Exception ex)
									{
										BriritorCanvas.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
									}
								}
								// Guides for enlarged items use one fourteenth of the bitmap size,
								// with integer division. For example, a 280-pixel-wide bitmap
								// yields a 20-pixel span before zoom.
								if (dragItem.imagenAmpliada)
								{
									if (dragItem.Anchor == AnchorPoint.TopRight)
									{
										int left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										int right = (int)((dragItem.Location.X + dragItem.Image.Width / 14) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int bottom = (int)((dragItem.Location.Y - dragItem.Image.Height / 14 + dragItem.Image.Height / 14 * 2) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
									else if (dragItem.Anchor == AnchorPoint.TopCenter)
									{
										int left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										int right = (int)((dragItem.Location.X + dragItem.Image.Width / 14) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int bottom = (int)((dragItem.Location.Y + dragItem.Image.Height / 14) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
									else if (dragItem.Anchor == AnchorPoint.TopLeft)
									{
										int left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										int right = (int)((dragItem.Location.X + dragItem.Image.Width / 14) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int bottom = (int)((dragItem.Location.Y + dragItem.Image.Height / 14) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
									else if (dragItem.Anchor == AnchorPoint.BottomRight)
									{
										// For a bottom-right anchor, all four coordinates equal
										// the zoomed Location, so the guides meet at a single
										// point.
										int left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										int right = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int bottom = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
									else
									{
										int left = (int)(dragItem.Location.X * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int top = (int)(dragItem.Location.Y * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										int right = (int)((dragItem.Location.X + dragItem.Image.Width / 14) * this.sngZoomFactor) + this.C_RULER_V_WIDTH;
										int bottom = (int)((dragItem.Location.Y + dragItem.Image.Height / 14) * this.sngZoomFactor) + this.C_RULER_H_HEIGHT;
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, top, left, top);
										graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, bottom, left, bottom);
										graphics.DrawLine(trackPen, left, this.C_RULER_H_HEIGHT, left, top);
										graphics.DrawLine(trackPen, right, this.C_RULER_H_HEIGHT, right, top);
									}
								}
							}
							else
							{
								// With no item being dragged, the guides meet at curX and curY.
								// When verticeCordenada is set, the position is also printed
								// beside the pointer in millimetres.
								graphics.DrawLine(trackPen, this.C_RULER_V_WIDTH, this.curY, this.curX, this.curY);
								graphics.DrawLine(trackPen, this.curX, this.C_RULER_H_HEIGHT, this.curX, this.curY);
								if (this.verticeCordenada)
								{
									SolidBrush coordBrush = new SolidBrush(Color.FromArgb(0, 32, 91));
									Font coordFont = new Font("Tahoma", 10f);
									// The pixel offset from the rulers is converted to millimetres
									// and then divided by the zoom ratio, so the label shows
									// design units. For example, 40 mm on screen at 200 percent
									// reads as 20.0.
									float mmX = this.PixelToMilimeter(this.curX - this.C_RULER_V_WIDTH);
									float mmY = this.PixelToMilimeter(this.curY - this.C_RULER_H_HEIGHT);
									mmX = mmX * 100f / this.intZoomPct;
									mmY = mmY * 100f / this.intZoomPct;
									graphics.DrawString("X: " + decimal.Round(Convert.ToDecimal(mmX), 1).ToString() + " Y: " + decimal.Round(Convert.ToDecimal(mmY), 1).ToString(), coordFont, coordBrush, new PointF(this.curX, this.curY));
								}
							}
							trackPen.Dispose();
						}
						// Covers the corner where the two rulers meet with a white rectangle. The
						// blank bitmap created for this is then drawn over that corner twice.
						Bitmap image = new Bitmap(this.C_RULER_V_WIDTH, this.C_RULER_H_HEIGHT);
						Rectangle rect = new Rectangle(0, 0, this.C_RULER_V_WIDTH, this.C_RULER_H_HEIGHT);
						SolidBrush brush = new SolidBrush(Color.White);
						graphics.FillRectangle(brush, rect);
						graphics.DrawImage(image, rect);
						graphics.DrawImage(image, new Point(0, 0));
						image.Dispose();
						brush.Dispose();
						// The rulers and the central axis are painted last, so they sit above
						// items, guides and cut lines. The Graphics is then disposed before
						// picCanvas refreshes to show the updated bitmap.
						this.DrawRulersMillimeters();
						this.pintarEjeCentral(graphics);
						graphics.Dispose();
						this.picCanvas.Refresh();
						// NoHayNingunoSeleccionado is raised after every completed pass that has
						// subscribers, whatever the current selection holds.
						if (this.NoHayNingunoSeleccionado != null)
						{
							this.NoHayNingunoSeleccionado();
						}
					}
					// The whole control is invalidated and painted immediately, and layout is
					// resumed. Because the earlier block always creates an image when none exists,
					// this follows every pass that finishes without an exception.
					this.Invalidate();
					this.Update();
					this.ResumeLayout();
				}
				catch (Exception ex)
				{
					// Logs the declaring type, the method name and the full exception text. The
					// remaining drawing for this pass is abandoned, and the Graphics created above
					// is not disposed on this path.
					BriritorCanvas.Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
				}
			}
		}
	}
}
