/*
 * Turns menu clicks, key presses, mouse enter and leave, and file drops into changes on the canvas
 * items held in Items and the selection in lstSelectedObjects. The alignment handlers take the
 * first selected item as the reference. They pass its position and each other item's position
 * through CalcularXSegunAnchorage to translate between anchor points, write back X or Y together
 * with sourceX or sourceY, raise ObjectMove in millimetres and then redraw. The key handler moves
 * or deletes selected items, and uses a two-press Shift toggle to select by area with the
 * rectangle built by CrearUnCuadrado. The remaining helpers draw selection shapes, print-head cut
 * rectangles, colour lookups and free-spot searches on the canvas image.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using log4net;

namespace GenericCanvas
{
	public partial class BriritorCanvas : UserControl
	{
        /// <summary>
        /// Shifts a coordinate by none, half or all of a size, depending on the anchor and on
        /// alineacion. Modes 1 and 2 serve horizontal left and right alignment; modes 3 and 4 serve
        /// vertical top and bottom alignment. The same routine converts the reference item's
        /// position into a comparison value, and that value back into each other item's position.
        /// </summary>
        private float CalcularXSegunAnchorage(AnchorPoint anchor, float posicion, float anchuraoAltura, int alineacion) {

            float res = posicion;
            switch (anchor) {

                case AnchorPoint.TopLeft:
                    if (alineacion == 1) { res = posicion; }
                    if (alineacion == 2) { res = posicion + (anchuraoAltura); }
                    if (alineacion == 3) { res = posicion; }
                    if (alineacion == 4) { res = posicion; }
                    break;
                case AnchorPoint.TopCenter:
                    if (alineacion == 1) { res = posicion + (anchuraoAltura / 2); }
                    if (alineacion == 2) { res = posicion - (anchuraoAltura / 2); }
                    if (alineacion == 3) { res = posicion; }
                    if (alineacion == 4) { res = posicion; }
                    break;
                case AnchorPoint.TopRight:
                    if (alineacion == 1) { res = posicion + (anchuraoAltura); }
                    if (alineacion == 2) { res = posicion; }
                    if (alineacion == 3) { res = posicion; }
                    if (alineacion == 4) { res = posicion; }
                    break;
                case AnchorPoint.MiddleLeft:
                    if (alineacion == 1) { res = posicion; }
                    if (alineacion == 2) { res = posicion + (anchuraoAltura); }
                    if (alineacion == 3) { res = posicion - (anchuraoAltura / 2); }
                    if (alineacion == 4) { res = posicion + (anchuraoAltura / 2); }
                    break;
                // For MiddleCenter, half the size is added in modes 1 and 4 and subtracted in
                // modes 2 and 3; for example, position 100 and size 40 give 120 in mode 1 and 80
                // in mode 2.
                case AnchorPoint.MiddleCenter:
                    if (alineacion == 1) { res = posicion + (anchuraoAltura / 2); }
                    if (alineacion == 2) { res = posicion - (anchuraoAltura / 2); }
                    if (alineacion == 3) { res = posicion - (anchuraoAltura / 2); }
                    if (alineacion == 4) { res = posicion + (anchuraoAltura / 2); }
                    break;
                case AnchorPoint.MiddleRight:
                    if (alineacion == 1) { res = posicion + (anchuraoAltura); }
                    if (alineacion == 2) { res = posicion; }
                    if (alineacion == 3) { res = posicion - (anchuraoAltura / 2); }
                    if (alineacion == 4) { res = posicion + (anchuraoAltura / 2); }
                    break;
                // Bottom anchors subtract the full height in mode 3 and leave the position
                // unchanged in mode 4, while Top anchors leave it unchanged in both vertical
                // modes.
                case AnchorPoint.BottomLeft:
                    if (alineacion == 1) { res = posicion; }
                    if (alineacion == 2) { res = posicion + (anchuraoAltura); }
                    if (alineacion == 3) { res = posicion - (anchuraoAltura); }
                    if (alineacion == 4) { res = posicion; }
                    break;
                case AnchorPoint.BottomCenter:
                    if (alineacion == 1) { res = posicion + (anchuraoAltura / 2); }
                    if (alineacion == 2) { res = posicion - (anchuraoAltura / 2); }
                    if (alineacion == 3) { res = posicion - (anchuraoAltura); }
                    if (alineacion == 4) { res = posicion; }
                    break;
                case AnchorPoint.BottomRight:
                    if (alineacion == 1) { res = posicion + anchuraoAltura; }
                    if (alineacion == 2) { res = posicion; }
                    if (alineacion == 3) { res = posicion - anchuraoAltura; }
                    if (alineacion == 4) { res = posicion; }
                    break;

            }
            // Any anchor outside these nine, or any alineacion other than 1 to 4, returns the
            // position unchanged.
            return res;
        }

        /// <summary>
        /// Aligns the left side of every selected item to the first selected item, using mode 1 and
        /// widths taken from BoundaryBox at the current zoom.
        /// </summary>
        public void leftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty selection the loop body never runs, so lstSelectedObjects[0] is
                // never read.
                foreach (long id in lstSelectedObjects)
                {
                    // The reference value is recomputed on every pass, but it stays the same
                    // because the reference item itself is skipped and never changes.
                    float value_Comparar = CalcularXSegunAnchorage(Items[lstSelectedObjects[0]].Anchor, Items[lstSelectedObjects[0]].X, Items[lstSelectedObjects[0]].BoundaryBox(sngZoomFactor, intZoomPct).Width, 1);
                    if (Items[lstSelectedObjects[0]].Id != id)
                    {
                        // When the anchors differ, the reference value is converted back through
                        // this item's own anchor and width; when they match, it is copied as is.
                        if (Items[lstSelectedObjects[0]].Anchor != Items[id].Anchor)
                        {

                            Items[id].X = CalcularXSegunAnchorage(Items[id].Anchor, value_Comparar, Items[id].BoundaryBox(sngZoomFactor, intZoomPct).Width, 1);
                            // Keeps sourceX equal to X, as ObjectMoveX does for items that are not
                            // lines.
                            Items[id].sourceX = Items[id].X;
                        }
                        else
                        {
                            Items[id].X = value_Comparar;
                            Items[id].sourceX = Items[id].X;
                        }

                        if (ObjectMove != null)
                        {
                            // Coordinates are truncated to int pixels before conversion to
                            // millimetres; the final false argument differs from the true that
                            // keyboard moves pass.
                            ObjectMove(id, PixelToMilimeter((int)Items[id].X), PixelToMilimeter((int)Items[id].Y), PixelToMilimeter((int)Items[id].sourceFinalX), PixelToMilimeter((int)Items[id].sourceFinalY), false);

                        }

                    }
                }
            }
            catch (Exception x) {
            }

            // The whole loop shares one try, so an exception on one item skips all the items after
            // it, but the canvas is still redrawn.
            RedrawCanvas();
        }
        /// <summary>
        /// Aligns the tops of selected items to the first selected item with mode 3 on Y and
        /// heights at the current zoom.
        /// </summary>
        public void topToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (long id in lstSelectedObjects)
            {
                // The try sits inside the loop here, so a failing item is skipped and the others
                // are still aligned.
                try
                {
                    float value_Comparar = CalcularXSegunAnchorage(Items[lstSelectedObjects[0]].Anchor, Items[lstSelectedObjects[0]].Y, Items[lstSelectedObjects[0]].BoundaryBox(sngZoomFactor, intZoomPct).Height, 3);
                    if (Items[lstSelectedObjects[0]].Id != id)
                    {
                        if (Items[lstSelectedObjects[0]].Anchor != Items[id].Anchor)
                        {
                            Items[id].Y = CalcularXSegunAnchorage(Items[id].Anchor, value_Comparar, Items[id].BoundaryBox(sngZoomFactor, intZoomPct).Height, 3);
                            Items[id].sourceY = Items[id].Y;
                        }
                        else
                        {
                            Items[id].Y = value_Comparar;
                            Items[id].sourceY = Items[id].Y;
                        }

                        if (ObjectMove != null)
                        {
                            ObjectMove(id, PixelToMilimeter((int)Items[id].X), PixelToMilimeter((int)Items[id].Y), PixelToMilimeter((int)Items[id].sourceFinalX), PixelToMilimeter((int)Items[id].sourceFinalY), false);

                        }
                    }
                }
                catch (Exception x) { }
            }
            RedrawCanvas();
        }
        /// <summary>
        /// Aligns the right side of selected items to the first selected item with mode 2.
        /// </summary>
        public void rightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    foreach (long id in lstSelectedObjects)
                    {
                        // The reference width comes from BoundaryBox(1, 100), the same arguments
                        // used for the converted width below.
                        float value_Comparar = CalcularXSegunAnchorage(Items[lstSelectedObjects[0]].Anchor, Items[lstSelectedObjects[0]].X, Items[lstSelectedObjects[0]].BoundaryBox(1, 100).Width, 2);
                        if (Items[lstSelectedObjects[0]].Id != id)
                        {

                            float aux = CalcularXSegunAnchorage(Items[id].Anchor, Items[id].X, Items[id].BoundaryBox(sngZoomFactor, intZoomPct).Width, 2);
                            if (Items[lstSelectedObjects[0]].Anchor != Items[id].Anchor)
                            {
                                Items[id].X = CalcularXSegunAnchorage(Items[id].Anchor, value_Comparar, Items[id].BoundaryBox(1, 100).Width, 2);
                                Items[id].sourceX = Items[id].X;
                            }
                            else
                            {
                                // With matching anchors the item's Image width is subtracted, so
                                // its right edge lands on the reference value.
                                Items[id].X = value_Comparar - Items[id].Image.Width;
                                Items[id].sourceX = Items[id].X;
                            }
                            if (ObjectMove != null)
                            {
                                ObjectMove(id, PixelToMilimeter((int)Items[id].X), PixelToMilimeter((int)Items[id].Y), PixelToMilimeter((int)Items[id].sourceFinalX), PixelToMilimeter((int)Items[id].sourceFinalY), false);

                            }
                        }

                    }

                }
                catch (Exception error22)
                { 
                }
                // This redraw is inside the outer try, so it is skipped if an exception escapes
                // the inner block.
                RedrawCanvas();
            }
            catch (Exception x) { }

        }
        /// <summary>
        /// Aligns the bottoms of selected items to the first selected item with mode 4. There is no
        /// try, so an exception here reaches the caller.
        /// </summary>
        public void bottomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (long id in lstSelectedObjects)
            {
                float value_Comparar = CalcularXSegunAnchorage(Items[lstSelectedObjects[0]].Anchor, Items[lstSelectedObjects[0]].Y, Items[lstSelectedObjects[0]].BoundaryBox(sngZoomFactor, intZoomPct).Height, 4);
                if (Items[lstSelectedObjects[0]].Id != id)
                {
                    if (Items[lstSelectedObjects[0]].Anchor != Items[id].Anchor)
                    {
                        Items[id].Y = CalcularXSegunAnchorage(Items[id].Anchor, value_Comparar, Items[id].BoundaryBox(sngZoomFactor, intZoomPct).Height, 4);
                        Items[id].sourceY = Items[id].Y;
                    }
                    else
                    {
                        // Convert.ToInt16 rounds to the nearest whole number and throws
                        // OverflowException for heights above 32767.
                        int altoPrimero = Convert.ToInt16(Items[lstSelectedObjects[0]].BoundaryBox(sngZoomFactor, intZoomPct).Height);
                        int altoEliminar = Convert.ToInt16(Items[Convert.ToInt32(id)].BoundaryBox(sngZoomFactor, intZoomPct).Height);
                        // Heights are divided by the zoom to return to unzoomed units. For
                        // example, reference Y 50, reference height 40, zoom 2 and item height 20
                        // give 50 + 20 - 10 = 60. The += does not build up across items because
                        // value_Comparar is recomputed on each pass.
                        value_Comparar += (altoPrimero / sngZoomFactor);
                        Items[id].Y = value_Comparar - (altoEliminar / sngZoomFactor);
                        Items[id].sourceY = Items[id].Y;

                    }
                    if (ObjectMove != null)
                    {
                        ObjectMove(id, PixelToMilimeter((int)Items[id].X), PixelToMilimeter((int)Items[id].Y), PixelToMilimeter((int)Items[id].sourceFinalX), PixelToMilimeter((int)Items[id].sourceFinalY), false);

                    }

                }

            }
            RedrawCanvas();
        }
        /// <summary>
        /// Mueve un objeto dentro del canvas a un punto dado
        /// </summary>
        /// <param name="id">id del objeto a mover</param>
        /// <param name="x">posicion X</param>
        /// <param name="y">posiscion Y</param>
        public void MoverObjetoAPosicion(long id, float x, float y)
        {
            // Only negative ids are filtered out; an id missing from Items makes the indexer
            // throw. This overload neither redraws nor raises ObjectMove.
            if (id >= 0) {
                PointF p = new PointF();
                p.X = x;
                p.Y = y;
                Items[id].Location = p;

            }
        }



        /// <summary>
        /// Mueve un objeto dentro del canvas
        /// </summary>
        /// <param name="id">id del objeto a mover</param>
        /// <param name="direccion">dirección a la que a de mover el objeto</param>
        public void MoverObjetoAPosicion(long id, string direccion)
        {
            // Moves the item one unit in the named direction through Location, then redraws.
            if (id >= 0) {
                PointF p = new PointF();
                float px = Items[id].Location.X;
                float py = Items[id].Location.Y;

                // The matching is case-sensitive; any other string leaves the location unchanged
                // but still marks a drag and redraws.
                switch (direccion.ToString())
                {
                    case "up":
                        py--;
                        break;
                    case "down":
                        py++;
                        break;
                    case "left":
                        px--;
                        break;
                    case "right":
                        px++;
                        break;
                }
                p.X = px;
                p.Y = py;
                Items[id].Location = p;


                // The flag and the item found at the new point, offset by the ruler sizes into
                // canvas coordinates, make RedrawCanvas update the moved item's controls.
                bDragObjectMoved = true; // nos posicionamos en los controles para que se actualicen al mover con teclas.
                var c = getItemAtPoint(p.X - C_RULER_V_WIDTH, p.Y - C_RULER_H_HEIGHT);
                RedrawCanvas(c);// Para que se actualice la posición del objeto (nube de puntos/código de barras)
            }
        }

		/// <summary>
		/// Forzar refresco del canvas
		/// </summary>
		public override void Refresh()
		{
			// The base refresh repaints the control itself; RedrawCanvas rebuilds the canvas
			// contents.
			base.Refresh();
			RedrawCanvas();
		}

		/// <summary>
		/// Mover objecto horizontalmente un offset dato
		/// </summary>
		/// <param name="id">Identificador del objeto a mover</param>
		/// <param name="offset">Offset de desplazamiento</param>
		public void ObjectMoveX(long id, int offset)
		{
			// Unknown ids and items with bloquearXY set are ignored without any effect.
			if ((Items.ContainsKey(id)) && (!Items[id].bloquearXY))
			{
				
				// Ordinary items move through X. Lines move through their start point (sourceX)
				// and end point (sourceFinalX), so both ends shift by the same offset.
				if (Items[id].esLinea == false)
				{
					Items[id].X += offset;
					RedrawCanvas();

					if (ObjectMove != null)
					{
						ObjectMove(id, PixelToMilimeter((int)Items[id].X), PixelToMilimeter((int)Items[id].Y), PixelToMilimeter((int)Items[id].sourceFinalX), PixelToMilimeter((int)Items[id].sourceFinalY), true);

					}
					// The source coordinates are synced after ObjectMove is raised, so a handler
					// that reads sourceX directly still sees the value from before the move.
					Items[id].sourceX = Items[id].X;
					Items[id].sourceY = Items[id].Y;
				}
				else
				{
					// Only the horizontal ends change, so a line keeps its length and angle, and
					// the event reports both ends.
					Items[id].sourceX +=  offset;
					Items[id].sourceFinalX += offset  ;
					RedrawCanvas();
					if (ObjectMove != null)
					{
						ObjectMove(id, PixelToMilimeter((int)Items[id].sourceX), PixelToMilimeter((int)Items[id].sourceY), PixelToMilimeter((int)Items[id].sourceFinalX)
												, PixelToMilimeter((int)Items[id].sourceFinalY), true);
					}
				}   
			}
		}

		/// <summary>
		/// Mover objecto verticalmente un offset dato
		/// </summary>
		/// <param name="id">Identificador del objeto a mover</param>
		/// <param name="offset">Offset de desplazamiento</param>
		public void ObjectMoveY(long id, int offset)
		{
			// Vertical counterpart of ObjectMoveX, with the same locking and the same line
			// handling on sourceY and sourceFinalY.
			if ((Items.ContainsKey(id))&&(!Items[id].bloquearXY))
			{

				if (Items[id].esLinea == false)
				{
					Items[id].Y += offset;
					RedrawCanvas();
					if (ObjectMove != null)
					{
						ObjectMove(id, PixelToMilimeter((int)Items[id].X), PixelToMilimeter((int)Items[id].Y), PixelToMilimeter((int)Items[id].sourceFinalX), PixelToMilimeter((int)Items[id].sourceFinalY), true);

					}
					Items[id].sourceX = Items[id].X;
					Items[id].sourceY = Items[id].Y;
				}
				else
				{
					// For example, a line from (10,20) to (50,20) moved by -10 ends up from
					// (10,10) to (50,10).
					Items[id].sourceY += offset;
					Items[id].sourceFinalY += offset  ;
					RedrawCanvas();
					if (ObjectMove != null)
					{
						ObjectMove(id, PixelToMilimeter((int)Items[id].sourceX), PixelToMilimeter((int)Items[id].sourceY), PixelToMilimeter((int)Items[id].sourceFinalX)
												, PixelToMilimeter((int)Items[id].sourceFinalY), true);
					}
				}
			}
		}


		/// <summary>
		/// Acciones sobre teclas
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// MovimientoConTeclas stays true while the selected items are handled here and is
			// cleared before returning.
			MovimientoConTeclas = true;
			foreach (long id in SelectedObjects)
			{
				// Each selected item is handled on its own, so one arrow press moves every
				// selected item by the same step.
				switch (keyData)
				{
					// Delete removes each selected item and redraws after every removal.
					case Keys.Delete:
						ObjectDelete(id, true);
                        RedrawCanvas();
                        break;
					case Keys.Right:
						ObjectMoveX(id, 1);
						break;
					case Keys.Left:
						ObjectMoveX(id, -1);
						break;
					case Keys.Up:
						ObjectMoveY(id, -1);
						break;
					case Keys.Down:
						ObjectMoveY(id, +1);
						break;
                    //Control + flechas: mover el objeto 10 píxeles
				    case Keys.Control | Keys.Right:
						// keyData holds the key plus its modifiers, so Control with an arrow
						// matches only these cases and moves by 10 pixels instead of 1.
						ObjectMoveX(id, 10);
						break;
					case Keys.Control | Keys.Left:
						ObjectMoveX(id, -10);
						break;
					case Keys.Control | Keys.Up:
						ObjectMoveY(id, -10);
						break;
					case Keys.Control | Keys.Down:
						ObjectMoveY(id, 10);
						break;
						
				}
			}

			//Multiseleccion de objetos con el teclado...
			if (SelectedObjects.Length == 0 && keyData == (Keys.ShiftKey | Keys.Shift)) {
				// Shift alone, with nothing selected, toggles area selection: the first press
				// stores the start point and the second press selects what lies between it and the
				// current mouse position.
				if (controlApretado == true)
				{
                    
                    controlApretado = false;
					//comprobamos si están contenido los objetos
					if (rectangulo != null)
					{
						// Mouse positions are converted into picCanvas client coordinates, the
						// same space used for puntoInicialSeleccion.
						Point currMousePos = this.picCanvas.PointToClient(Control.MousePosition);
						int negativoWidth = Convert.ToInt32(currMousePos.X);
						int negativoHeight = Convert.ToInt32(currMousePos.Y);
						// The selection is cleared even if no item ends up inside the area.
						lstSelectedObjects.Clear();
						int posRectLeft, posRectRight, posRectTop, posRectBottom;
						posRectLeft = 0; posRectRight = 0; posRectTop = 0; posRectBottom = 0;
						foreach (KeyValuePair<long, CanvasItem> obj in this.Items)
						{
							// The corners are ordered so the rectangle has positive size whichever
							// way the mouse moved; for example, start (300,200) and mouse (100,50)
							// give left 100, right 300, top 50, bottom 200.
							if (negativoWidth < puntoInicialSeleccion.X)
							{
								posRectLeft = negativoWidth;
								posRectRight = puntoInicialSeleccion.X;
							}
							else {
								posRectLeft = puntoInicialSeleccion.X;
								posRectRight = negativoWidth;
							}
							if (negativoHeight < puntoInicialSeleccion.Y)
							{
								posRectTop = negativoHeight;
								posRectBottom = puntoInicialSeleccion.Y;
							}
							else {
								posRectTop = puntoInicialSeleccion.Y;
								posRectBottom = negativoHeight;
							}
							CanvasItem objeto = obj.Value;
							// The ruler sizes are subtracted so the rectangle is in canvas
							// coordinates, like the offsets in MoverObjetoAPosicion.
							int MARGEN_X = C_RULER_V_WIDTH;
							int MARGEN_Y = C_RULER_H_HEIGHT;							
							int left = posRectLeft - MARGEN_X;
							int right = posRectRight - MARGEN_X;
							int top = posRectTop - MARGEN_Y;
							int bottom = posRectBottom - MARGEN_Y;
							Rectangle rectanguloAux = new Rectangle(left, top, right - left, bottom - top);
							// Only the containment test of rectangulo is used here, with the
							// freshly built rectangle. The zoom is rounded to an int, and
							// float-to-int rounding sends ties to the even number, so 2.5 gives 2.
							if (rectangulo.Contiene(objeto,rectanguloAux, Convert.ToInt32(this.sngZoomFactor)))
							{
								lstSelectedObjects.Add(objeto.Id);
							}
						}
                        // The object bar is updated only when at least one item was selected.
                        if (lstSelectedObjects.Count > 0)
                        {
                            ComprobarBarraDeObjetos(-1, true);
                        }
					}
					this.RedrawCanvas();

					// The cursor goes back to Cross unless a database connection is being dragged
					// (Hand) or clicEnUnCuadradito is set, in which case it is left unchanged.
					if (dataBaseConnectionEstaArrastrando == false)
					{
						if (clicEnUnCuadradito == false)
						{
							this.Cursor = Cursors.Cross;
						}
					}
					else {
						this.Cursor = Cursors.Hand;
					}
				}
				else {

					// First press: remember where the area starts, and show SizeAll, or Hand while
					// a database connection is being dragged.
					controlApretado = true;
					Point currMousePos = this.picCanvas.PointToClient(Control.MousePosition);
					int negativoWidth = Convert.ToInt32(currMousePos.X);
					int negativoHeight = Convert.ToInt32(currMousePos.Y);
                    puntoInicialSeleccion = new Point(negativoWidth, negativoHeight);

                    if (dataBaseConnectionEstaArrastrando == false)
					{
						this.Cursor = Cursors.SizeAll;
					}
					else {
						this.Cursor = Cursors.Hand;
					}
					this.RedrawCanvas();

				}
			}

			MovimientoConTeclas = false;

			// The base result is always returned, so these keys also reach the default command key
			// handling.
			return base.ProcessCmdKey(ref msg, keyData);
		}

        private void picCanvas_MouseLeave(object sender, EventArgs e)
        {
            // Saves the mouse-track setting before hiding it, so MouseEnter can restore it; the
            // two events must arrive in pairs for the saved value to be meaningful.
            bShowMouseTrackTemp = bShowMouseTrack;
            bShowMouseTrack = false;
            RedrawCanvas();
        }

        private void picCanvas_MouseEnter(object sender, EventArgs e)
        {
            // Restores the setting saved in MouseLeave; before any leave, this is
            // bShowMouseTrackTemp's initial value.
            bShowMouseTrack = bShowMouseTrackTemp;
            RedrawCanvas();
        }

        private void BriritorCanvas_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                // Only releasing Control clears the flag; releasing other keys leaves it
                // unchanged.
                bControlPressed = false;
            }
        }

        /*******************************************************************************
         * BriritorCanvas_KeyDown
         * Marca si la tecla Control está pulsada
         * *****************************************************************************/
        private void BriritorCanvas_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key press sets the flag, and it becomes true only when Control is the sole
            // modifier; Control+Shift, for example, sets it to false.
            bControlPressed = (e.Modifiers == Keys.Control);
        }

        /*******************************************************************************
         * DragDropBBDD
         * función que lanza el evento que se usará para saber que se arrastraron datos desde 
         * el explorador de iconos
         * se envía como parámetro el iconoSeleccionado
         * *****************************************************************************/


        private void DragDropBBDD(object sender, DragEventArgs e)
        {
            if (e != null)
            {
                // For data that is not a file drop, GetData gives null and nothing happens.
                string[] imagesPath = (string[])e.Data.GetData(DataFormats.FileDrop);
                if ((imagesPath != null) && (imagesPath.Length > 0))
                {
                    for (int i = 0; i < imagesPath.Length; i++)
                    {
                        objectDragDrop(imagesPath[i].ToString());
                    }
                }
            }
            else
            {
                // With null event data, the current cursor coordinates are sent as an "x,y" string
                // instead of a path.
                objectDragDrop(curX.ToString() + "," + curY);
            }
        }//DragDropBBDD

        /*******************************************************************************
         * DragDropOver
         * Usada cuando se arrastra un objeto sobre el panel, 
         * indica que el objeto arrastrado se copiará
         * *****************************************************************************/

        private void DragDropOver(object sender, DragEventArgs e)
        {
            // Every drag over the panel is accepted as a copy, whatever the data is.
            e.Effect = DragDropEffects.Copy;
        }
        /*******************************************************************************
         * DragDropLeave
         * cuando el objeto arrastrado sale del panel
         * *****************************************************************************/

        private void DragDropLeave(object sender, EventArgs e)
        {
        }

        /*******************************************************************************
        * DragDropEnter
        * Usada para saber cuando un objeto se introduce dentro del panel
        * *****************************************************************************/
        private void DragDropEnter(object sender, DragEventArgs e)
        {
        }

        /*******************************************************************************
        * copyToolStripMenuItem_Click
        * Copia un objeto dentro del Canvas
        *            
        * *****************************************************************************/
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ObjectCopy != null)
            {
                // -1 and true are passed as the event arguments; the copy flag is set only when a
                // handler is subscribed.
                ObjectCopy(-1, true);
                copy = true;
            }


        }


        /*******************************************************************************
       * BringToBack_Click
       * Coge un objeto al fondo de todos los objetos dentro del canvas          
       * *****************************************************************************/

        private void BringToBack_Click(object sender, EventArgs e)
        {
            // The first selected item is preferred; with nothing selected, the current drag object
            // is sent to the back.
            if (SelectedObjects.Length > 0)
            {
                ObjectBringToBack(SelectedObjects[0], false);
            }
            else
            {
                ObjectBringToBack(dragObject, false);
            }
        }

        /*******************************************************************************
         * BringToFront_Click
         * Coge un objeto al frente de todos los objetos dentro del canvas
         * * *****************************************************************************/

        private void BringToFront_Click(object sender, EventArgs e)
        {
            if (SelectedObjects.Length > 0)
            {
                ObjectBringToFront(SelectedObjects[0], false);
            }
            else
            {
                ObjectBringToFront(dragObject, false);
            }
        }

        /*******************************************************************************
       * cutToolStripMenuItem_Click
       * Cortar un objeto de la pantalla del canvas para pegarlo luego
       * * *****************************************************************************/

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ObjectCut != null)
            {
                ObjectCut(-1, true);
                cut = true;
            }

        }

        /*******************************************************************************
       * pasteToolStripMenuItem_Click
       * Pegamos el objeto previamente copiado o cortado
       * * *****************************************************************************/

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ObjectPaste != null)
            {
                ObjectPaste(-1, true);
                // Pasting clears both the copy and cut flags, and only when a handler is
                // subscribed.
                copy = false;
                cut = false;
            }
        }

        /*******************************************************************************
       * widthToolStripMenuItem_Click
       * Cambiar el ancho de un objeto
       * * *****************************************************************************/

        private void widthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ChangeWidth != null)
            {
                ChangeWidth(-1, true);
            }
        }

        /*******************************************************************************
       * heightToolStripMenuItem_Click
       * Cambiar el alto de un objeto
       * * *****************************************************************************/

        private void heightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ChangeHeigth != null)
            {
                ChangeHeigth(-1, true);
            }
        }

        /*******************************************************************************
       * getOutOfCanvas
       * Comprueba si algún objeto está fuera del canvas
       * Que recibe:
       *             long id del objeto al que comprobar si está fuera del canvas  
       * Que devuelve:
       *             bool si está fuera true, si no false      
       * * *****************************************************************************/

        public bool getOutOfCanvas(long id)
        {
            if (Items.ContainsKey(id))
            {
                CanvasItem objetoFuera = Items[id];
                // fueraDelCanvas is stored before the EsTJX check, so the field holds the real
                // result even when the method returns false.
                fueraDelCanvas = objetoFuera.outOfCanvas(C_RULER_V_WIDTH, C_RULER_H_HEIGHT, picCanvas.Height, picCanvas.Width, sngZoomFactor, objetoFuera.Anchor);
                if (EsTJX)//No deja imprimir fuera del canvas en DRASANEX. 
                { return false; }
                return fueraDelCanvas;
            }
            else
            {
                return false;
            }
        }


        /*******************************************************************************
      * getOutOfCanvasSomeObject
      * * *****************************************************************************/

        public bool getOutOfCanvasSomeObject()
        {
            // Stops at the first item outside the canvas; an empty Items returns false. Unlike
            // getOutOfCanvas, this ignores EsTJX and leaves fueraDelCanvas unchanged.
            foreach (var obj in Items.Values)
            {
                if (obj.outOfCanvas(C_RULER_V_WIDTH, C_RULER_H_HEIGHT, picCanvas.Height, picCanvas.Width, sngZoomFactor, obj.Anchor))
                {
                    return true;
                }
            }
            return false;
        }


        /*******************************************************************************
       * puntoLibreEnCanvas
       * * *****************************************************************************/
        public Point puntoLibreEnCanvas()
        {
            // Searches in millimetres on a 5 mm grid and returns the first free grid point, or
            // (5,5) when no grid point is free.
            Point punto = new Point(5, 5);
            // Despite the variable names, these limits are the canvas size converted to
            // millimetres.
            int widthEnPixeles = Convert.ToInt32(PixelToMilimeter(intCanvasWidth));
            int heightEnPixeles = Convert.ToInt32(PixelToMilimeter(intCanvasHeight));
            for (int w = 5; w < widthEnPixeles; w = w + 5)
            {
                // Columns are scanned left to right and each column top to bottom. h stops 10
                // below the height, so a 30 mm canvas tests h = 5, 10 and 15.
                for (int h = 5; h < heightEnPixeles && (h + 10) < heightEnPixeles; h = h + 5)
                {
                    // Each grid point is converted back to pixels for the hit test; a null result
                    // means no item covers that point.
                    var res = getItemAtPoint(MilimeterToPixel(w),MilimeterToPixel(h));
                    if (res == null)
                    {
                        punto = new Point(w, h);
                        return punto; 
                    }
                }
            }
            return punto;
        }

        /// <summary>
        /// Draws dark red dash-dot rectangles onto the canvas image wherever an object's vertical
        /// span from posicionY to posicionY + AltoObjeto crosses a print-head cut line in
        /// puntosDeCorteCabezales. Each rectangle is as wide as AnchoObjeto.
        /// </summary>
        List<Bitmap> comprobarCorteImagenEnCabezales(Bitmap objeto, float posicionX, float posicionY, float AnchoObjeto, float AltoObjeto) {

            //si hay 0 cabezales o No tenemos Distancia Entre cabezales (la distancia entre los cabezales es la arbitrariedad que pones en el campo Desfase,
            //el cual se mide en micras y tiene carácter obligatorio) no marcamos líneas rojas
            //porque no sabemos cuando se cortan los cabezales.
            if (cabezales > 0 && DistanciaEntrecabezales > 0)
            {
                int posicionYOrigen = 0;
                bool recorrerCabezal = false;
                float topY = posicionY;
                float bottonY = posicionY + AltoObjeto;//sería la posición alto más el alto del objeto o el alto de la imagen
                // With no cut points the while loop is skipped and nothing is drawn.
                if (puntosDeCorteCabezales.Count == 0)
                {
                    //sería solo un cabezal
                    recorrerCabezal = true;
                }
                // The for loop below sets recorrerCabezal at its last index, so this loop body
                // runs once for a non-empty list of cut points.
                while (!recorrerCabezal)//Te recorres cada cabezal
                {
                    float AnchuraCabezal = AnchoObjeto;
                    
                    //Vamos a recorrer los puntos de corte de cada cabezal, esto es que siempre que pasemos por un punto de corte marcaremos que barra es negra hasta la posición anterior
                    //segun nos situemos nos volvemos a poner el rectangulo en negro.
                    for (int i = 0; i < puntosDeCorteCabezales.Count; i++)
                    {
                        //topY = posiciónY real del objeto
                        //bottonY = parteinferior del rectangulo, la posiciónY real mas la altura del objeto
                        //posicionyfinal = el ultimo cabezal que hemos revisado
                        //puntosDeCorteCabezales[i] = posiciony final en el eje Y del cabezal actual, con este dato te puedes marcar el tramo de cabezal actual
                        //width - posicionX => ancho del cabezal
                        //alto comprobar si el punto de corte es mayor que la parte superior y menor que la parte inferior, lo que nos asegura que el corte del cabezal está dentro del objeto
                        //si el corte es mayor que la parte inferior del objeto no hay punto de corte
                        if (puntosDeCorteCabezales[i] >= posicionY && puntosDeCorteCabezales[i] < bottonY)
                        {
                            // A cut inside the object splits it in two: one rectangle from the
                            // current top down to the cut, and one from the cut to the object's
                            // bottom.
                            float heightAColorearNegro = puntosDeCorteCabezales[i] - posicionY;
                            Rectangle posicionDelRectanguloAbajo = new Rectangle(Convert.ToInt32(posicionX), Convert.ToInt32(posicionY), Convert.ToInt32(AnchuraCabezal), Convert.ToInt32(heightAColorearNegro));
                            Pen lapiz = new Pen(Color.DarkRed, 2);
                            lapiz.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                            Graphics g1 = Graphics.FromImage(this.picCanvas.Image);
                            g1.DrawRectangle(lapiz, posicionDelRectanguloAbajo);
                            lapiz.Dispose();
                            g1.Dispose();
                            float heightAColorearNegroGrande = bottonY - puntosDeCorteCabezales[i];
                            Rectangle posicionDelRectanguloArriba = new Rectangle(Convert.ToInt32(posicionX), Convert.ToInt32(puntosDeCorteCabezales[i]), Convert.ToInt32(AnchuraCabezal), Convert.ToInt32(heightAColorearNegroGrande));
                            Pen lapizRojo = new Pen(Color.DarkRed, 2);
                            lapizRojo.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                            Graphics g2 = Graphics.FromImage(this.picCanvas.Image);
                            g2.DrawRectangle(lapizRojo, posicionDelRectanguloArriba);
                            lapizRojo.Dispose();
                            g2.Dispose();
                            // The next cut is measured from this one. For example, posicionY 10,
                            // AltoObjeto 50 and cuts [30, 80] draw 10–30 and 30–60; then 80 lies
                            // below the bottom at 60, so the walk ends.
                            posicionY = puntosDeCorteCabezales[i];
                        }
                        else if (posicionY < posicionYOrigen && posicionYOrigen != this.picCanvas.Image.Height)//Si es menos te recalcula la posiciónY para que no de error de espejo
                        {
                            // For a cut below the current position, a solid dark orange rectangle
                            // is drawn from the current position to the bottom only if the object
                            // reaches past that cut; the first cut also requires a positive top.
                            bool ubicarCabezal = false;
                            if (i == 0)
                            {
                                if (topY > 0 && bottonY > puntosDeCorteCabezales[i])
                                {
                                    ubicarCabezal = true;
                                }
                            }
                            else if (bottonY > puntosDeCorteCabezales[i])
                            {
                                ubicarCabezal = true;
                            }

                            if (ubicarCabezal)
                            {
                                // Each rectangle gets its own Pen and Graphics on picCanvas.Image,
                                // and both are disposed right after drawing.
                                float heightAColorearNegroGrande = bottonY - posicionY;
                                Rectangle posicionDelRectanguloArriba = new Rectangle(Convert.ToInt32(posicionX), Convert.ToInt32(posicionY), Convert.ToInt32(AnchuraCabezal), Convert.ToInt32(heightAColorearNegroGrande));
                                Pen lapizRojo = new Pen(Color.DarkOrange, 3);
                                lapizRojo.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                Graphics g2 = Graphics.FromImage(picCanvas.Image);
                                g2.DrawRectangle(lapizRojo, posicionDelRectanguloArriba);
                                lapizRojo.Dispose();
                                g2.Dispose();
                                posicionY = puntosDeCorteCabezales[i];
                            }
                            else
                            {
                                recorrerCabezal = true;
                            }

                        }
                        else
                        {
                            recorrerCabezal = true;
                        }
                        //cuando salga del for ya sería el fin
                        if (i < puntosDeCorteCabezales.Count - 1)
                        {
                            // posicionYOrigen looks one cut ahead and is used by the next pass's
                            // else-if test.
                            posicionYOrigen = puntosDeCorteCabezales[i + 1];
                        }
                        else if (posicionYOrigen == puntosDeCorteCabezales[puntosDeCorteCabezales.Count - 1])
                        {
                            int ultimoPuntoCorte = puntosDeCorteCabezales[puntosDeCorteCabezales.Count - 1];
                            if (posicionYOrigen < bottonY && posicionYOrigen < ultimoPuntoCorte)
                            {
                                //sería el fin del ultimo cabezal por que la posicionOrigen sería mayor que la posiciónyfinal y los puntos de corte que tenemos
                                float heightAColorearNegroGrande = bottonY - posicionYOrigen;
                                posicionY = posicionYOrigen;
                                Rectangle posicionDelRectanguloArriba = new Rectangle(Convert.ToInt32(posicionX), Convert.ToInt32(posicionY), Convert.ToInt32(AnchuraCabezal), Convert.ToInt32(heightAColorearNegroGrande));
                                Pen lapizRojo = new Pen(Color.DarkRed, 2);
                                lapizRojo.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                                Graphics g2 = Graphics.FromImage(this.picCanvas.Image);
                                g2.DrawRectangle(lapizRojo, posicionDelRectanguloArriba);
                                lapizRojo.Dispose();
                                g2.Dispose();
                            }
                        }
                        // Reaching the last cut ends the while loop as well.
                        if (i == (puntosDeCorteCabezales.Count - 1))
                        {
                            recorrerCabezal = true;
                        }
                    }
                  
                }
            }
            return null;
        }

        private Color traerColor(string color)
        {
            // The match is exact and case-sensitive; any other name, and null, give black.
            switch (color)
            {
                case "Blue":
                    return Color.Blue;
                case "Red":
                    return Color.Red;
                case "Black":
                    return Color.Black;
                case "Green":
                    return Color.Green;
                default:
                    return Color.Black;
            }
        }

        /// <summary>
        /// CrearUnCuadrado
        /// </summary>
        /// <param name="posicionDelMouse"></param>
        /// <param name="posicionInicial"></param>
        /// <param name="g"></param>
        /// <returns></returns>
        private Dictionary<string, string> CrearUnCuadrado(Point posicionDelMouse, Point posicionInicial, Graphics g)
        {
            // Draws the rectangle spanned by the two points and stores it in rectangulo for the
            // Shift area selection in ProcessCmdKey. The Graphics belongs to the caller and is not
            // disposed here.
            Dictionary<string, string> multiseleccion = new Dictionary<string, string>();
            int anchura = 0;
            int altura = 0;
            //Creamos un cuadrado
            //Ahora que ya tenemos los puntos formamos el rectangulo
            int negativoPosicionIncialWidth  = posicionInicial.X;
            int negativoPosicionIncialHeight = posicionInicial.Y;
            int negativoWidth = posicionDelMouse.X;
            int negativoHeight = posicionDelMouse.Y;
            Pen lapiz = new Pen(Brushes.Black, 2);
            // Each branch places the top-left corner at the smaller X and smaller Y; for example,
            // start (40,90) and mouse (10,30) give a 30×60 rectangle at (10,30). If the points
            // share an X or a Y, no branch runs: nothing is drawn, rectangulo keeps its old value
            // and the size is reported as 0.
            if (negativoPosicionIncialWidth < negativoWidth && negativoPosicionIncialHeight < negativoHeight)
            {
                //en directo
                anchura = negativoWidth - negativoPosicionIncialWidth;
                altura = negativoHeight - negativoPosicionIncialHeight;
                g.DrawRectangle(lapiz, negativoPosicionIncialWidth, negativoHeight - altura, anchura, altura);
                rectangulo = new RectanguloMultiseleccion(negativoPosicionIncialWidth, negativoHeight - altura, anchura, altura);
            }
            else if (negativoPosicionIncialWidth < negativoWidth && negativoPosicionIncialHeight > negativoHeight)
            {
                //ancho correcto
                anchura = negativoWidth - negativoPosicionIncialWidth;
                altura = negativoPosicionIncialHeight - negativoHeight;
                g.DrawRectangle(lapiz, negativoWidth - anchura, negativoHeight, anchura, altura);
                rectangulo = new RectanguloMultiseleccion(negativoWidth - anchura, negativoHeight, anchura, altura);            }
            else if (negativoPosicionIncialWidth > negativoWidth && negativoPosicionIncialHeight > negativoHeight)
            {
                //cambiado
                anchura = negativoPosicionIncialWidth - negativoWidth;
                altura = negativoPosicionIncialHeight - negativoHeight;
                g.DrawRectangle(lapiz, negativoWidth, negativoPosicionIncialHeight - altura, anchura, altura);
                rectangulo = new RectanguloMultiseleccion(negativoWidth, negativoPosicionIncialHeight - altura, anchura, altura);
            }
            else if (negativoPosicionIncialWidth > negativoWidth && negativoPosicionIncialHeight < negativoHeight)
            {
                anchura = negativoPosicionIncialWidth - negativoWidth;
                altura = negativoHeight - negativoPosicionIncialHeight;
                g.DrawRectangle(lapiz, negativoWidth, negativoHeight - altura, anchura, altura);
                rectangulo = new RectanguloMultiseleccion(negativoWidth, negativoHeight - altura, anchura, altura);
            }

            // Values are returned as strings. The position comes from the puntoInicialCuadrado
            // field, not from posicionInicial.
            multiseleccion.Add("width", anchura.ToString());
            multiseleccion.Add("height", altura.ToString());
            multiseleccion.Add("posicionX", puntoInicialCuadrado.X.ToString());
            multiseleccion.Add("posicionY", puntoInicialCuadrado.Y.ToString());
            lapiz.Dispose();
            return multiseleccion;
        }
        /// <summary>
        /// CrearUnCirculo
        /// </summary>
        /// <param name="posicionDelMouse"></param>
        /// <param name="posicionInicial"></param>
        /// <param name="g"></param>
        /// <returns></returns>
        private Dictionary<string, string> CrearUnCirculo(Point posicionDelMouse, Point posicionInicial, Graphics g)
        {
            // Same corner handling as CrearUnCuadrado, but it draws the ellipse inscribed in that
            // rectangle and stores it in circulo.
            Dictionary<string, string> multiseleccion = new Dictionary<string, string>();
            int anchura = 0;
            int altura = 0;
            //Creamos un círculo
            //Ahora que ya tenemos los puntos formamos el rectangulo
            int negativoPosicionIncialWidth = posicionInicial.X;
            int negativoPosicionIncialHeight = posicionInicial.Y;
            int negativoWidth = posicionDelMouse.X;
            int negativoHeight = posicionDelMouse.Y;
            Pen lapiz = new Pen(Brushes.Black, 2);
            if (negativoPosicionIncialWidth < negativoWidth && negativoPosicionIncialHeight < negativoHeight)
            {
                //en directo
                anchura = negativoWidth - negativoPosicionIncialWidth;
                altura = negativoHeight - negativoPosicionIncialHeight;
                // Ellipse bounds use the same top-left and size as the rectangle case, so equal X
                // or Y values again draw nothing and leave circulo unchanged.
                g.DrawEllipse(lapiz, negativoPosicionIncialWidth, negativoHeight - altura, anchura, altura);
                circulo = new CirculoMultiseleccion(negativoPosicionIncialWidth, negativoHeight - altura, anchura, altura);
            }
            else if (negativoPosicionIncialWidth < negativoWidth && negativoPosicionIncialHeight > negativoHeight)
            {
                //ancho correcto
                anchura = negativoWidth - negativoPosicionIncialWidth;
                altura = negativoPosicionIncialHeight - negativoHeight;
                g.DrawEllipse(lapiz, negativoWidth - anchura, negativoHeight, anchura, altura);
                circulo = new CirculoMultiseleccion(negativoWidth - anchura, negativoHeight, anchura, altura);
            }
            else if (negativoPosicionIncialWidth > negativoWidth && negativoPosicionIncialHeight > negativoHeight)
            {
                //cambiado
                anchura = negativoPosicionIncialWidth - negativoWidth;
                altura = negativoPosicionIncialHeight - negativoHeight;
                g.DrawEllipse(lapiz, negativoWidth, negativoPosicionIncialHeight - altura, anchura, altura);
                circulo = new CirculoMultiseleccion(negativoWidth, negativoPosicionIncialHeight - altura, anchura, altura);
            }
            else if (negativoPosicionIncialWidth > negativoWidth && negativoPosicionIncialHeight < negativoHeight)
            {
                anchura = negativoPosicionIncialWidth - negativoWidth;
                altura = negativoHeight - negativoPosicionIncialHeight;
                g.DrawEllipse(lapiz, negativoWidth, negativoHeight - altura, anchura, altura);
                circulo = new CirculoMultiseleccion(negativoWidth, negativoHeight - altura, anchura, altura);
            }

            multiseleccion.Add("width", anchura.ToString());
            multiseleccion.Add("height", altura.ToString());
            // The position reported is the puntoInicialCirculo field, not the posicionInicial
            // argument.
            multiseleccion.Add("posicionX", puntoInicialCirculo.X.ToString());
            multiseleccion.Add("posicionY", puntoInicialCirculo.Y.ToString());
            lapiz.Dispose();
            return multiseleccion;
        }       
    }

	
}
