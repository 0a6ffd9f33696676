/*
 * Draws millimeter rulers onto the canvas picture box image and handles its double clicks, clicks
 * and mouse moves. A hit test first calls getItemAtPoint with the pointer shifted past the rulers.
 * For line items, it then checks a few pointer offsets against points that getPoints returns for
 * each segment. Shared fields decide which branch an event takes: dragObject, lstSelectedObjects,
 * the clicEnUnCuadradito flags, the dibujar* preview flags, ignorarFormas and ClickMode. Click
 * handlers report through CanvasMouseClick and ObjectClick and open context menus. Mouse move
 * drags selected items, draws shape previews, sets resize cursors, highlights hovered lines and
 * then calls RedrawCanvas with the item found under the pointer.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using log4net;

namespace GenericCanvas
{
	public partial class BriritorCanvas : UserControl
	{
		/// <summary>
		/// Dibuja las marcas y numeraciones corridas de los reglones del canvas
		/// </summary>
		private void DrawRulersMillimeters()
		{
			// n and n2 hold a tick's x and y pixel position; on the vertical ruler n stays at the
			// right edge and n2 moves down.
			int n, n2;
			// The ruler height is the canvas height converted from millimeters to pixels, so it
			// scales with the canvas; the width is fixed by C_RULER_V_WIDTH.
			Bitmap _RulerV = new Bitmap(C_RULER_V_WIDTH, Convert.ToInt32(this.MilimeterToPixel(this.intCanvasHeight)), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Bitmap _RulerH;
			Graphics _Gfx = Graphics.FromImage(_RulerV);
			// A white fill makes the ruler cover whatever is beneath it when it is composited onto
			// the canvas image.
			_Gfx.FillRectangle(Brushes.White, 0, 0, _RulerV.Width, _RulerV.Height);
			//Dibuja la linea de mas y menos
			_Gfx.DrawLine(Pens.Black, new Point(40, 0), new Point(40, _RulerV.Height));
			_Gfx.DrawLine(Pens.Black, new Point(C_RULER_V_WIDTH, 0), new Point(C_RULER_V_WIDTH - 15, 0));
			// iCount is the next label to print; it starts at 10 because the first labeled tick
			// falls at i = 10 and it grows by 10 at each labeled tick.
			int iCount = 10;
			// Each i is one millimeter step, turned into a pixel offset through the inch and DPI
			// constants and the current zoom.
			for (int i = 1; i < _RulerV.Height; i++)
			{
				n = C_RULER_V_WIDTH;
				// The millimeter index becomes a pixel y offset, so doubling sngZoomFactor doubles
				// the gap between ticks.
				n2 = Convert.ToInt32((i / C_MM_PER_INCH) * C_SCREEN_DPI * this.sngZoomFactor);
				// Tick lengths follow the index: a 15 px tick plus a label every 10th step, 10 px
				// every 5th step and 5 px otherwise.
				if (i % 10 == 0)
				{
					_Gfx.DrawLine(Pens.Black, new Point(n, n2), new Point(n - 15, n2));
					System.Drawing.SizeF size = _Gfx.MeasureString(iCount.ToString(), new Font("Tahoma", C_RULER_FONT_SIZE));
					// The label sits to the left of the long tick with a 3 px gap and is centered
					// vertically on the tick using the measured text size.
					_Gfx.DrawString(iCount.ToString(), new Font("Tahoma", C_RULER_FONT_SIZE), new System.Drawing.SolidBrush(Color.Black), (n - 15 - 3 - size.Width), (n2 - Convert.ToInt32(size.Height) / 2));
					iCount = iCount + 10;
				}
				else if (i % 5 == 0)
					_Gfx.DrawLine(Pens.Black, new Point(n - 10, n2), new Point(n, n2));
				else
					_Gfx.DrawLine(Pens.Black, new Point(n - 5, n2), new Point(n, n2));
			}
			// The horizontal ruler uses the canvas width converted to pixels and the fixed
			// C_RULER_H_HEIGHT.
			_RulerH = new Bitmap(Convert.ToInt32(this.MilimeterToPixel(this.intCanvasWidth)), C_RULER_H_HEIGHT, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			_Gfx = Graphics.FromImage(_RulerH);
			_Gfx.FillRectangle(Brushes.White, 0, 0, _RulerH.Width, _RulerH.Height);
			//Dibuja la linea de mas y menos
			_Gfx.DrawLine(Pens.Black, new Point(0, 31), new Point(_RulerH.Width, 31));
			_Gfx.DrawLine(Pens.Black, new Point(0, _RulerH.Height), new Point(0, 14));
			iCount = 10;
			for (int i = 1; i < _RulerH.Width; i++)
			{
				// This is the same millimeter-to-pixel conversion as the vertical ruler, with i
				// cast to double before dividing.
				n = Convert.ToInt32(((Convert.ToDouble(i)) / C_MM_PER_INCH) * C_SCREEN_DPI * this.sngZoomFactor);
				// Ticks start at the bottom edge and grow upward by 5, 10 or 15 px.
				n2 = _RulerH.Height;
				if (i % 10 == 0)
				{
					_Gfx.DrawLine(Pens.Black, new Point(n, n2), new Point(n, n2 - 15));
					System.Drawing.SizeF size = _Gfx.MeasureString(iCount.ToString(), new Font("Arial", C_RULER_FONT_SIZE));
					// The label is centered horizontally on its tick; its y is n2 - Height, which
					// is 0, the top edge of the ruler.
					_Gfx.DrawString(iCount.ToString(), new Font("Arial", C_RULER_FONT_SIZE), new System.Drawing.SolidBrush(Color.Black), (n - (Convert.ToInt32(size.Width) / 2)), n2 - _RulerH.Height);
					iCount = iCount + 10;
				}
				else if (i % 5 == 0)
					_Gfx.DrawLine(Pens.Black, new Point(n, n2 - 10), new Point(n, n2));
				else
					_Gfx.DrawLine(Pens.Black, new Point(n, n2 - 5), new Point(n, n2));
			}
			// Both rulers are drawn onto the canvas image. The horizontal one starts right of the
			// vertical ruler's column and the vertical one starts below the horizontal strip, so
			// the top-left corner is not painted here.
			_Gfx = Graphics.FromImage(picCanvas.Image);
			_Gfx.DrawImage(_RulerH, new Point(C_RULER_V_WIDTH, 0));
			_Gfx.DrawImage(_RulerV, new Point(0, C_RULER_H_HEIGHT));
		}

		private void picCanvas_DoubleClick(object sender, MouseEventArgs e)
		{
			// Subtracting the ruler sizes turns control pixels into canvas pixels before the item
			// lookup.
			CanvasItem objItem = this.getItemAtPoint(e.X - C_RULER_V_WIDTH, e.Y - C_RULER_H_HEIGHT);
			if (objItem != null)
			{
				// The item's Id goes into lngContextObject, then the same handler as the
				// properties menu entry runs.
				this.lngContextObject = objItem.Id;
				propertiesMenuItem_Click(sender, new EventArgs());
				return;
			}

			// When no item is under the pointer, line items are probed instead; the loop does not
			// stop at a hit, so the last matching line in enumeration order wins.
			foreach (KeyValuePair<long, CanvasItem> item in this.Items)
			{
				if (item.Value.esLinea)
				{
					// Line endpoints become control pixels as source coordinate times zoom plus
					// ruler offset; for example, sourceX 100 at zoom 1.5 gives 150 +
					// C_RULER_V_WIDTH.
					Point lineStart = new Point(Convert.ToInt32(item.Value.sourceX * sngZoomFactor + C_RULER_V_WIDTH), Convert.ToInt32(item.Value.sourceY * sngZoomFactor + C_RULER_H_HEIGHT));
					Point lineEnd = new Point(Convert.ToInt32(item.Value.sourceFinalX * sngZoomFactor + C_RULER_V_WIDTH), Convert.ToInt32(item.Value.sourceFinalY * sngZoomFactor + C_RULER_H_HEIGHT));
					Point mousposiition = new Point();
					mousposiition.X = Convert.ToInt32(e.X);
					mousposiition.Y = Convert.ToInt32(e.Y);
					Point tempmouseposition = new Point(e.X + C_RULER_V_WIDTH, e.Y + C_RULER_H_HEIGHT);
					Point tempmouseposition2 = new Point(e.X + C_RULER_V_WIDTH, e.Y + C_RULER_H_HEIGHT);
					// Contains compares Point values exactly, so a hit needs an integer match with
					// one of the points getPoints returns for the segment.
					List<Point> linePoints = new List<Point>(getPoints(lineStart, lineEnd, 10000));
					// Ten diagonal offsets are tried, first (x+i, y+i) and then (x-i, y-i) for i
					// from 0 to 9; offsets along the other diagonal are not probed.
					for (int i = 0; i < 10; i++)
					{
						tempmouseposition = new Point(mousposiition.X + i, mousposiition.Y + i);
						if (linePoints.Contains(tempmouseposition))
						{
							objItem = item.Value;
							break;
						}
						else
						{
							tempmouseposition2 = new Point(mousposiition.X - i, mousposiition.Y - i);
							if (linePoints.Contains(tempmouseposition2))
							{
								objItem = item.Value;
								break;
							}
						}
					}
				}
			}
			if (objItem != null)
			{
				lngContextObject = objItem.Id;
				propertiesMenuItem_Click(sender, new EventArgs());
				return;
			}
		}

		private void picCanvas_MouseClick(object sender, MouseEventArgs e)
		{
			// Clicks are ignored entirely while a resize-handle click flag is set.
			if (!clicEnUnCuadradito && !clicEnUnCuadraditoLinea)
			{
				// The click point is stored in millimeters relative to the canvas origin, past the
				// rulers.
				this.puntoDeClick = new Point(Convert.ToInt32(this.PixelToMilimeter(e.X - C_RULER_V_WIDTH)), Convert.ToInt32(this.PixelToMilimeter(e.Y - C_RULER_H_HEIGHT)));

				CanvasItem objItem = this.getItemAtPoint(e.X - C_RULER_V_WIDTH, e.Y - C_RULER_H_HEIGHT);
				// The line probe runs only when no item was hit and shapes are not being ignored;
				// here items are filtered by their sourceFinal values rather than by esLinea.
				if (objItem == null && !ignorarFormas)
				{
					foreach (KeyValuePair<long, CanvasItem> item in this.Items)
					{
						if (item.Value.sourceFinalX > -200 && item.Value.sourceFinalY > -200)
						{
							Point lineStart = new Point(Convert.ToInt32(item.Value.sourceX * sngZoomFactor + C_RULER_V_WIDTH), Convert.ToInt32(item.Value.sourceY * sngZoomFactor + C_RULER_H_HEIGHT));
							Point lineEnd = new Point(Convert.ToInt32(item.Value.sourceFinalX * sngZoomFactor + C_RULER_V_WIDTH), Convert.ToInt32(item.Value.sourceFinalY * sngZoomFactor + C_RULER_H_HEIGHT));

							Point mousposiition = new Point();
							mousposiition.X = Convert.ToInt32(e.X);
							mousposiition.Y = Convert.ToInt32(e.Y);
							Point tempmouseposition = new Point(e.X + C_RULER_V_WIDTH, e.Y + C_RULER_H_HEIGHT);
							Point tempmouseposition2 = new Point(e.X + C_RULER_V_WIDTH, e.Y + C_RULER_H_HEIGHT);

							List<Point> linePoints = new List<Point>(getPoints(lineStart, lineEnd, 10000));
							for (int i = 0; i < 10; i++)
							{
								tempmouseposition = new Point(mousposiition.X + i, mousposiition.Y + i);
								if (linePoints.Contains(tempmouseposition))
								{
									objItem = item.Value;
									break;
								}
								else
								{
									tempmouseposition2 = new Point(mousposiition.X - i, mousposiition.Y - i);
									if (linePoints.Contains(tempmouseposition2))
									{
										objItem = item.Value;
										break;
									}
								}
							}
						}
					}
				}
				// ClickMode decides between the CanvasMouseClick-driven branch and the branch that
				// only raises ObjectClick and shows menus.
				if (ClickMode)
				{
					// With no CanvasMouseClick subscriber, nothing in click mode happens for any
					// button.
					if (this.CanvasMouseClick != null)
					{
						// A non-right click on an item reports its millimeter position with code
						// 0, records whether Control alone is held, and raises ObjectClick.
						if (objItem != null && e.Button != MouseButtons.Right)
						{
							this.CanvasMouseClick(PixelToMilimeter(e.X - C_RULER_V_WIDTH), PixelToMilimeter(e.Y - C_RULER_H_HEIGHT), 0);
							bControlPressed = (ModifierKeys == Keys.Control);
							if (this.ObjectClick != null)
								this.ObjectClick(objItem.Id, ModifierKeys == Keys.Control);
						}
						else if (objItem != null && e.Button == MouseButtons.Right)
						{
							// The context menu's entries depend on selection size: align needs at
							// least two selected items, copy and cut need one, and paste needs the
							// copy or cut flag.
							contextMenu.Show(picCanvas.PointToScreen(e.Location));
							alignToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 1);
							copyToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 0);
							cutToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 0);
							pasteToolStripMenuItem.Enabled = (copy || cut);
							BringToBack.Enabled = true;
							BringToFront.Enabled = true;
							deleteMenuItem.Enabled = true;
							propertiesMenuItem.Enabled = true;
						}
						else if (e.Button == MouseButtons.Right)
						{
							// Because && binds tighter than ||, the condition reads as a non-empty
							// file drop list whose first entry is not empty, or an image, or text
							// on the clipboard.
							if (Clipboard.ContainsFileDropList() && Clipboard.GetFileDropList().Count > 0 && Clipboard.GetFileDropList()[0] != string.Empty || Clipboard.ContainsImage() || Clipboard.ContainsText())
							{
								contextMenu.Show(picCanvas.PointToScreen(e.Location));
								pasteToolStripMenu.Enabled = true;
								copyToolStripMenuItem.Enabled = false;
								cutToolStripMenuItem.Enabled = false;
								alignToolStripMenuItem.Enabled = false;
								BringToBack.Enabled = false;
								BringToFront.Enabled = false;
								deleteMenuItem.Enabled = false;
								propertiesMenuItem.Enabled = false;
								widthToolStripMenuItem.Visible = true;
								widthToolStripMenuItem.Enabled = true;
							}
							else
							{
								// With no clipboard content, the empty-area right click reports
								// code -1 and clears the selection before choosing a menu.
								this.CanvasMouseClick(this.PixelToMilimeter(e.X - C_RULER_V_WIDTH), this.PixelToMilimeter(e.Y - C_RULER_H_HEIGHT), -1);
								lstSelectedObjects.Clear();
								if (e.Button == MouseButtons.Right)
								{
									// The selection was just cleared, so Count is 0 here;
									// MenuLabel is shown, with its paste entry visible only when
									// copy or cut is set.
									if (lstSelectedObjects.Count == 0 || copy || cut)
									{
										if (copy || cut)
										{
											MenuLabel.Items["pasteToolStripMenu"].Visible = true;
											MenuLabel.Show(picCanvas.PointToScreen(e.Location));
										}
										else
										{
											MenuLabel.Items["pasteToolStripMenu"].Visible = false;
											MenuLabel.Show(picCanvas.PointToScreen(e.Location));
										}
									}
									else
									{
										alignToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 1);
										copyToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 0);
										cutToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 0);
										pasteToolStripMenuItem.Enabled = (copy || cut);
										pasteToolStripMenuItem.Visible = false;
										BringToBack.Visible = true;
										BringToFront.Visible = true;
										deleteMenuItem.Enabled = true;
										propertiesMenuItem.Enabled = true;

									}
								}
							}
						}
						else
						{
							// A left or middle click on empty canvas reports code -1 to
							// CanvasMouseClick and clears the selection.
							this.CanvasMouseClick(this.PixelToMilimeter(e.X - C_RULER_V_WIDTH), this.PixelToMilimeter(e.Y - C_RULER_H_HEIGHT), -1);
							lstSelectedObjects.Clear();
							if (e.Button == MouseButtons.Right)
							{
								if (lstSelectedObjects.Count == 0 || copy || cut)
								{
									if (copy || cut)
									{
										MenuLabel.Items["pasteToolStripMenu"].Visible = true;
										MenuLabel.Show(picCanvas.PointToScreen(e.Location));
									}
									else
									{
										MenuLabel.Items["pasteToolStripMenu"].Visible = false;
										MenuLabel.Show(picCanvas.PointToScreen(e.Location));
									}
								}
								else
								{
									alignToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 1);
									copyToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 0);
									cutToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 0);
									pasteToolStripMenuItem.Enabled = (copy || cut);
									pasteToolStripMenuItem.Visible = false;
									BringToBack.Visible = true;
									BringToFront.Visible = true;
									deleteMenuItem.Enabled = true;
									propertiesMenuItem.Enabled = true;

								}
							}
						}
					}
				}
				else
				{
					// Outside click mode only getItemAtPoint is used, so a line found by the probe
					// above is not acted on here.
					CanvasItem objClickItem = this.getItemAtPoint(e.X - C_RULER_V_WIDTH, e.Y - C_RULER_H_HEIGHT);
					if (objClickItem != null && e.Button == MouseButtons.Left)
					{
						if (this.ObjectClick != null)
							this.ObjectClick(objClickItem.Id, ModifierKeys == Keys.Control);
					}
					else if (e.Button == MouseButtons.Right)
					{
						if (this.lstSelectedObjects.Count == 0 || copy || cut)
						{
							// In this mode, clipboard text or an image also makes the paste entry
							// visible.
							if (copy || cut || Clipboard.ContainsText() || Clipboard.ContainsImage())
							{
								MenuLabel.Items["pasteToolStripMenu"].Visible = true;
								MenuLabel.Show(picCanvas.PointToScreen(e.Location));
							}
							else
							{
								MenuLabel.Items["pasteToolStripMenu"].Visible = false;
								MenuLabel.Show(picCanvas.PointToScreen(e.Location));
							}
						}
						else
						{
							alignToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 1);
							copyToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 0);
							cutToolStripMenuItem.Enabled = (lstSelectedObjects.Count > 0);
							pasteToolStripMenuItem.Enabled = (copy || cut);
							pasteToolStripMenuItem.Visible = false;
						}

						// Right-clicking an item also sets lngContextObject and shows contextMenu,
						// after MenuLabel has been handled.
						if (objClickItem != null)
						{
							this.lngContextObject = objClickItem.Id;
							contextMenu.Show(picCanvas.PointToScreen(e.Location));
						}
					}
					else if (objClickItem == null && e.Button == MouseButtons.Left)
					{
						// A left click on empty canvas raises ObjectClick with id -1.
						if (this.ObjectClick != null)
							this.ObjectClick(-1, ModifierKeys == Keys.Control);
					}
				}
			}
		}

		private void picCanvas_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CanvasItem objItem = null;
			objItem = this.getItemAtPoint(e.X - C_RULER_V_WIDTH, e.Y - C_RULER_H_HEIGHT);
			// curX and curY keep raw control coordinates, which the resize-handle hit tests below
			// compare against.
			curX = e.X;
			curY = e.Y;
			//Mueve las lineas y los objetos seleccionados
			if (dragObject >= 0 && e.Button == MouseButtons.Left)
			{
				// A drag is skipped while a resize handle is being used, but bDragObjectMoved is
				// still set below.
				if (!clicEnUnCuadradito && !clicEnUnCuadraditoLinea)
				{
					PointF pntShift = new PointF();
					// The shift is the pixel distance from the drag start divided by zoom; for
					// example, dragX 100, e.X 160 and zoom 2 give a shift of 30 in unzoomed units.
					pntShift.X = ((e.X - this.dragX) / this.sngZoomFactor);
					pntShift.Y = ((e.Y - this.dragY) / this.sngZoomFactor);
					// Lo que avanza el objeto arrastrado en este movimiento (su sourceFinal guarda el desplazamiento anterior);
					// las demas lineas seleccionadas avanzan lo mismo
					PointF pntPaso = new PointF(origFinalX + pntShift.X - Items[dragObject].sourceFinalX, origFinalY + pntShift.Y - Items[dragObject].sourceFinalY);

					// The dragged item is placed at its drag-start position plus the total shift,
					// so repeated move events do not add up errors.
					Items[dragObject].X = (origX + pntShift.X);
					Items[dragObject].Y = (origY + pntShift.Y);
					Items[dragObject].sourceFinalX = (origFinalX + pntShift.X);
					Items[dragObject].sourceFinalY = ((origFinalY + pntShift.Y));

					// Other selected lines move by this event's step pntPaso, while non-line items
					// move by the total shift from their source position.
					foreach (long id in lstSelectedObjects)
					{
						try
						{
							if (Items[id].esLinea)
							{
								if (id != dragObject)
								{
									// For example, origFinalX 50, a shift of 30 and a previous
									// sourceFinalX of 70 give a step of 10, which is added to each
									// other line's ends.
									Items[id].X = Items[id].sourceX + pntPaso.X;
									Items[id].Y = Items[id].sourceY + pntPaso.Y;
									Items[id].sourceFinalX += pntPaso.X;
									Items[id].sourceFinalY += pntPaso.Y;
								}
								// sourceX and sourceY are set to the new position so that the next
								// event's step adds onto where the line now is.
								Items[id].sourceX = Items[id].X;
								Items[id].sourceY = Items[id].Y;
								// dicLinea ends up holding the endpoints, as strings, of the last
								// line handled in the loop.
								dicLinea["posicionFinalX"] = Items[id].sourceFinalX.ToString();
								dicLinea["posicionInicialX"] = Items[id].sourceX.ToString();
								dicLinea["posicionFinalY"] = Items[id].sourceFinalY.ToString();
								dicLinea["posicionInicialY"] = Items[id].sourceY.ToString();
							}
							else {
								Items[id].X = Items[id].sourceX + pntShift.X;
								Items[id].Y = Items[id].sourceY + pntShift.Y;
							}
						}
						catch { }
						// An exception for one id is swallowed, so the remaining selected ids are
						// still moved and reported.
						try
						{
							// ObjectMove receives positions converted to millimeters and true as
							// its last argument.
							if (this.ObjectMove != null)
								this.ObjectMove(id, PixelToMilimeter(Items[id].X), PixelToMilimeter(Items[id].Y),
													PixelToMilimeter(Items[id].sourceFinalX), PixelToMilimeter(Items[id].sourceFinalY), true);
						}
						catch { }
					}
				}
				this.bDragObjectMoved = true;
			}

			//dibuja el cuadrado
			else if (dibujarElCuadrado)
			{
				// The square preview clears the whole image to white, then CrearUnCuadrado draws
				// from the start point to the current pointer and returns the dictionary kept in
				// dicCuadrado.
				Graphics graf = Graphics.FromImage(picCanvas.Image);
				graf.Clear(Color.White);
				// The pointer comes from Control.MousePosition converted to client coordinates
				// rather than from e.
				Point actualMousePoint = this.picCanvas.PointToClient(MousePosition);
				dicCuadrado = new Dictionary<string, string>();

				dicCuadrado = CrearUnCuadrado(actualMousePoint, puntoInicialCuadrado, graf);
			}
			//dibuja el cuadradito para redimensionar el cuadrado
			else if (this.pintarCuadraditosEnLasEsquinas && this.SelectedObjects.Length != 0)
			{
				// A handle is hit when the pointer lies in the 20 px square right of and below its
				// point; the first hit ends the loop, and a miss on an earlier key sets the id to
				// 0.
				foreach (KeyValuePair<int, Point> key in diccuadraditosParaRedimensionar)
				{
					if ((curX > key.Value.X &&
						(curX < key.Value.X + (10 * 2)) &&
						(curY > key.Value.Y) &&
						(curY < key.Value.Y + (10 * 2))) ||
						((curX > key.Value.X) &&
						(curX < key.Value.X - (10 * 2)) &&
						(curY > key.Value.Y) &&
						(curY < key.Value.Y - (10 * 2))))
					{
						// Keys 1 and 4 get the NW-SE cursor and keys 2 and 3 the NE-SW cursor; the
						// matching key is stored so a later resize knows which corner is active.
						switch (key.Key)
						{
							case 1:
								this.Cursor = Cursors.SizeNWSE;
								IdencimaDeUnControlParaRedimensionar = 1;
								break;

							case 2:
								this.Cursor = Cursors.SizeNESW;
								IdencimaDeUnControlParaRedimensionar = 2;
								break;

							case 3:
								this.Cursor = Cursors.SizeNESW;
								IdencimaDeUnControlParaRedimensionar = 3;
								break;

							case 4:
								this.Cursor = Cursors.SizeNWSE;
								IdencimaDeUnControlParaRedimensionar = 4;
								break;

							default:
								break;
						}
						break;
					}
					else
						IdencimaDeUnControlParaRedimensionar = 0;
				}
			}

			//dibuja el circulo
			else if (dibujarElCirculo)
			{
				// The circle preview is drawn by CrearUnCuadrado too, starting from
				// puntoInicialCirculo.
				Graphics graf = Graphics.FromImage(picCanvas.Image);
				graf.Clear(Color.White);
				Point actualMousePoint = this.picCanvas.PointToClient(MousePosition);
				dicCirculo = new Dictionary<string, string>();

				dicCirculo = CrearUnCuadrado(actualMousePoint, puntoInicialCirculo, graf);
			}
			#region Dibujar la Linea

			// This block is a separate if, so it runs after whichever branch above was taken,
			// including a drag.
			if (!ignorarFormas)
			{
				if (dibujarLaLinea)
				{
					Graphics graf = Graphics.FromImage(this.picCanvas.Image);
					graf.Clear(Color.White);
					Point actualMousePoint = this.picCanvas.PointToClient(MousePosition);
					dicLinea = new Dictionary<string, string>();
					// When versionDeLaMaquina is 1, the preview line is kept horizontal by forcing
					// the pointer's Y to the start point's Y.
					if (versionDeLaMaquina == 1)
					{
						actualMousePoint.Y = this.puntoInicialLinea.Y;
						dicLinea = CrearUnLine(actualMousePoint, puntoInicialLinea, graf);
					}
					else
						dicLinea = CrearUnLine(actualMousePoint, puntoInicialLinea, graf);
				}
				else if (!dibujarLaLinea)
				{
					foreach (KeyValuePair<long, CanvasItem> item in this.Items)
					{
						if (item.Value.esLinea)
						{
							// doubleZoomPct is the zoom percent as a fraction; for example, 150
							// gives 1.5.
							double doubleZoomPct = Convert.ToDouble(intZoomPct) / Convert.ToDouble(100);
							Point lineStart = new Point(Convert.ToInt32(item.Value.sourceX * sngZoomFactor + C_RULER_V_WIDTH), Convert.ToInt32(item.Value.sourceY * sngZoomFactor + C_RULER_H_HEIGHT));
							Point lineEnd = new Point(Convert.ToInt32(item.Value.sourceFinalX * sngZoomFactor + C_RULER_V_WIDTH), Convert.ToInt32(item.Value.sourceFinalY * sngZoomFactor + C_RULER_H_HEIGHT));
							Point mousposiition = new Point();
							// For hover highlighting, the pointer is divided by zoom before
							// probing, unlike the click handlers.
							mousposiition.X = Convert.ToInt32(e.X / this.sngZoomFactor);
							mousposiition.Y = Convert.ToInt32(e.Y / this.sngZoomFactor);
							Point tempmouseposition = new Point(Convert.ToInt32(e.X + C_RULER_V_WIDTH), Convert.ToInt32(e.Y + C_RULER_H_HEIGHT));
							Point tempmouseposition2 = new Point(Convert.ToInt32(e.X + C_RULER_V_WIDTH), Convert.ToInt32(e.Y + C_RULER_H_HEIGHT));
							List<Point> linePoints = new List<Point>(getPoints(lineStart, lineEnd, 10000));
							bool esto = false;
							for (int i = 0; i < 10; i++)
							{
								tempmouseposition = new Point(mousposiition.X + i, mousposiition.Y + i);
								if (linePoints.Contains(tempmouseposition))
								{
									esto = true;
									objItem = item.Value;
									break;
								}
								else
								{
									tempmouseposition2 = new Point(mousposiition.X - i, mousposiition.Y - i);
									if (linePoints.Contains(tempmouseposition2))
									{
										esto = true;
										objItem = item.Value;
										break;
									}
								}
							}

							// On a hit, the line is redrawn lineWidth + 3 thick in CornflowerBlue,
							// or in red when outOfCanvas reports it outside the canvas, unless
							// EsTJX is set.
							if (esto && objItem != null)
							{
								Point stLine = new Point(Convert.ToInt32((objItem.sourceX * doubleZoomPct) + C_RULER_V_WIDTH),
									Convert.ToInt32((objItem.sourceY * doubleZoomPct) + C_RULER_H_HEIGHT));
								Point endLine = new Point(Convert.ToInt32((objItem.sourceFinalX * doubleZoomPct) + C_RULER_V_WIDTH),
									Convert.ToInt32((objItem.sourceFinalY * doubleZoomPct) + C_RULER_H_HEIGHT));
								Color color = Color.CornflowerBlue;
								fueraDelCanvas = objItem.outOfCanvas(C_RULER_V_WIDTH, C_RULER_H_HEIGHT, picCanvas.Height, picCanvas.Width, sngZoomFactor, objItem.Anchor);

								if (EsTJX)
									fueraDelCanvas = false;

								if (fueraDelCanvas)
									color = Color.Red;

								Pen pen = new Pen(color, objItem.lineWidth + 3);
								Graphics gra = Graphics.FromImage(picCanvas.Image);
								gra.DrawLine(pen, stLine, endLine);
							}
						}
					}
				}

				//dibuja los cuadraditos para redimensionar la linea
				if (this.pintarLineasEnLasEsquinas && this.SelectedObjects.Length != 0)
				{
					foreach (KeyValuePair<int, Point> key in diclineasParaRedimensionar)
					{

						// Line-end handles use a 10 px square right of and below each point; key 1
						// is the left end and key 2 the right end, and both show the SizeAll
						// cursor.
						if ((curX > key.Value.X &&
							(curX < key.Value.X + (10)) &&
							(curY > key.Value.Y) &&
							(curY < key.Value.Y + (10))) ||
							((curX > key.Value.X) &&
							(curX < key.Value.X - (10)) &&
							(curY > key.Value.Y) &&
							(curY < key.Value.Y - (10))))
						{
							switch (key.Key)
							{
								case 1://izq
									this.Cursor = Cursors.SizeAll;
									IdencimaDeUnControlParaRedimensionarLinea = 1;
									break;

								case 2://derecha
									this.Cursor = Cursors.SizeAll;
									IdencimaDeUnControlParaRedimensionarLinea = 2;
									break;

								default:
									break;
							}
							break;
						}
						else
							IdencimaDeUnControlParaRedimensionarLinea = 0;
					}
				}
			}
			#endregion

			if (objItem == null)
			{
				// As a last try, getItemAtPoint is called with the canvas-relative pointer scaled
				// by the zoom percent.
				double doubleZoomPct = Convert.ToDouble(intZoomPct) / Convert.ToDouble(100);
				objItem = getItemAtPoint(Convert.ToSingle((e.X - C_RULER_V_WIDTH) * doubleZoomPct), Convert.ToSingle((e.Y - C_RULER_H_HEIGHT) * doubleZoomPct));

				if (objItem == null)
				{
					foreach (KeyValuePair<long, CanvasItem> item in this.Items)
					{
						if (item.Value.esLinea && !ignorarFormas)
						{
							Point lineStart = new Point(Convert.ToInt32(item.Value.sourceX + C_RULER_V_WIDTH), Convert.ToInt32(item.Value.sourceY + C_RULER_H_HEIGHT));
							Point lineEnd = new Point(Convert.ToInt32(item.Value.sourceFinalX + C_RULER_V_WIDTH), Convert.ToInt32(item.Value.sourceFinalY + C_RULER_H_HEIGHT));
							Point mousposiition = new Point();
							mousposiition.X = Convert.ToInt32(e.X / this.sngZoomFactor);
							mousposiition.Y = Convert.ToInt32(e.Y / this.sngZoomFactor);
							Point tempmouseposition = new Point(e.X, e.Y);
							Point tempmouseposition2 = new Point(e.X, e.Y);
							// On a line hit, pintarLineasEnLasEsquinas is set so that later moves
							// check the line-end handles.
							List<Point> linePoints = new List<Point>(getPoints(lineStart, lineEnd, 10000));
							for (int i = 0; i < 10; i++)
							{
								tempmouseposition = new Point(mousposiition.X + i, mousposiition.Y + i);
								if (linePoints.Contains(tempmouseposition))
								{
									objItem = item.Value;
									pintarLineasEnLasEsquinas = true;
									break;
								}
								else
								{
									tempmouseposition2 = new Point(mousposiition.X - i, mousposiition.Y - i);
									if (linePoints.Contains(tempmouseposition2))
									{
										objItem = item.Value;
										pintarLineasEnLasEsquinas = true;
										break;
									}
								}
							}
						}
					}
				}
			}

			// The canvas is redrawn with the item found under the pointer, or with null if none
			// was found.
			RedrawCanvas(objItem);
		}
	}
}
