/*
 * Holds the position and size of a multi-selection shape. Only the rectangle variant can test
 * canvas items: it converts an item's boundary box at the given zoom to an integer Rectangle and
 * reports a hit when that box lies inside or overlaps the rectangle passed in.
 */
using System;

namespace GenericCanvas
{
    public class RectanguloMultiseleccion
    {
        public int x;
        public int y;
        public int anchura;
        public int altura;

        public RectanguloMultiseleccion(int x, int y, int anchura, int altura)
        {
            this.x = x;
            this.y = y;
            this.anchura = anchura;
            this.altura = altura;

        }
        /// <summary>
        /// Tests against the rect argument, not the instance's own x, y, anchura and altura fields.
        /// </summary>
        public bool Contiene(CanvasItem item, System.Drawing.Rectangle rect, int zoom) {
            // The second argument is zoom times 100, so a zoom of 2 passes 2 and 200.
            var b = item.BoundaryBox(zoom, zoom * 100);
            var r2 = new System.Drawing.Rectangle(Convert.ToInt32(b.Location.X), Convert.ToInt32(b.Location.Y), Convert.ToInt32(b.Width), Convert.ToInt32(b.Height));
            return hayColision(rect, r2);
        }
        public bool hayColision(System.Drawing.Rectangle rectangulo, System.Drawing.Rectangle rectObjeto) {
            if (rectangulo.Contains(rectObjeto)) {
                return true;
            }
            // Any overlap counts, so an item only partly inside the selection is still selected.
            if (!System.Drawing.Rectangle.Intersect(rectangulo, rectObjeto).IsEmpty) {
                return true;
            }
            if (!System.Drawing.Rectangle.Intersect(rectObjeto, rectangulo).IsEmpty) {
                return true;
            }

            return false;

        }
    }

    /// <summary>
    /// Stores the same four values as the rectangle but offers no hit test.
    /// </summary>
    public class CirculoMultiseleccion
    {
        public int x;
        public int y;
        public int anchura;
        public int altura;

        public CirculoMultiseleccion(int x, int y, int anchura, int altura)
        {
            this.x = x;
            this.y = y;
            this.anchura = anchura;
            this.altura = altura;

        }

    }
}
