using System;
using System.Drawing;

namespace GenericCanvas
{
    /// <summary>
    ///     Objeto dibujado en el canvas: su imagen, su punto de anclaje y su posicion en pixeles
    ///     de pantalla sin zoom (las lineas guardan sus dos extremos en sourceX/Y y sourceFinalX/Y).
    /// </summary>
    public class CanvasItem
    {
        /// <summary>
        ///     Tipos de objeto, con los mismos valores que los tipos de campo de las propiedades.
        /// </summary>
        public enum FieldTypes
        {
            FixedText = 0,
            VariableText = 1,
            Datetime = 2,
            Barcode = 3,
            Counter = 4,
            Line = 5,
            Frame = 6,
            Cercle = 7,
            Formula = 9,
            Image = 10,
            Turno = 12,
            BasicText = 13
        }

        public long Id;
        public Image Image;
        public AnchorPoint Anchor;
        /// <summary>
        ///     Punto de anclaje del objeto, en pixeles sin zoom.
        /// </summary>
        public PointF Location;
        public float sourceX;
        public float sourceY;
        public float sourceFinalX;
        public float sourceFinalY;
        public bool imagenAmpliada;
        public bool bloquearXY;
        public bool esLinea;
        public bool textoMultilinea;
        public double multilineaAncho;
        public double multilineaAlto;
        public FieldTypes tipoDeObjeto;
        public string rotacion;
        public Color color;
        public float lineWidth;

        public float X
        {
            get { return Location.X; }
            set { Location = new PointF(value, Location.Y); }
        }

        public float Y
        {
            get { return Location.Y; }
            set { Location = new PointF(Location.X, value); }
        }

        /// <summary>
        ///     Rectangulo que ocupa el objeto en el canvas con el zoom aplicado, sin las reglas.
        ///     El punto de anclaje gira con el objeto (Rotate_90 es un giro a derechas).
        /// </summary>
        public RectangleF BoundaryBox(float zoomFactor, int zoomPct)
        {
            return Caja(zoomFactor, Anchor);
        }

        /// <summary>
        ///     Indica si alguna parte del objeto queda fuera de la zona de dibujo del canvas
        ///     (el canvas sin las reglas).
        /// </summary>
        public bool outOfCanvas(int rulerWidth, int rulerHeight, int canvasHeight, int canvasWidth, float zoomFactor, AnchorPoint anchor)
        {
            RectangleF caja;
            if (esLinea)
            {
                caja = RectangleF.FromLTRB(Math.Min(sourceX, sourceFinalX) * zoomFactor, Math.Min(sourceY, sourceFinalY) * zoomFactor,
                    Math.Max(sourceX, sourceFinalX) * zoomFactor, Math.Max(sourceY, sourceFinalY) * zoomFactor);
            }
            else
            {
                caja = Caja(zoomFactor, anchor);
            }
            return caja.Left < 0 || caja.Top < 0 || caja.Right > canvasWidth - rulerWidth || caja.Bottom > canvasHeight - rulerHeight;
        }

        private RectangleF Caja(float zoomFactor, AnchorPoint anchor)
        {
            if (Image == null)
                return new RectangleF(Location.X * zoomFactor, Location.Y * zoomFactor, 0, 0);

            float ancho = Image.Width;
            float alto = Image.Height;

            // Posicion del ancla dentro del objeto sin girar (0 = izquierda/arriba, 1 = derecha/abajo)
            float fx = 0, fy = 0;
            switch (anchor)
            {
                case AnchorPoint.TopCenter: fx = 0.5f; break;
                case AnchorPoint.TopRight: fx = 1; break;
                case AnchorPoint.MiddleLeft: fy = 0.5f; break;
                case AnchorPoint.MiddleCenter: fx = 0.5f; fy = 0.5f; break;
                case AnchorPoint.MiddleRight: fx = 1; fy = 0.5f; break;
                case AnchorPoint.BottomLeft: fy = 1; break;
                case AnchorPoint.BottomCenter: fx = 0.5f; fy = 1; break;
                case AnchorPoint.BottomRight: fx = 1; fy = 1; break;
            }

            float gx = fx, gy = fy;
            switch (rotacion)
            {
                case "Rotate_90": gx = 1 - fy; gy = fx; break;
                case "Rotate_180": gx = 1 - fx; gy = 1 - fy; break;
                case "Rotate_270": gx = fy; gy = 1 - fx; break;
            }

            return new RectangleF((Location.X - gx * ancho) * zoomFactor, (Location.Y - gy * alto) * zoomFactor, ancho * zoomFactor, alto * zoomFactor);
        }
    }
}
