using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ClaseImagenes.Apolo
{
    /// <summary>Avisa de la imagen resultante de cada tratamiento.</summary>
    public delegate void ActualizamosImagen(Bitmap bmp);

    /// <summary>Avisa del nombre y tamaño de la imagen abierta: {nombre, ancho, alto, texto}.</summary>
    public delegate void ActualizamosNombreImagen(String[] nombre);

    /// <summary>
    /// Tratamientos de imagen de frmTratamientoImagen y frmTratamientoImagenAvanzada: blanco y negro,
    /// escala de grises, invertir, contornos, desenfoque, perímetro morfológico y máscaras 3x3.
    /// Cada resultado se guarda en un historial para deshacer y rehacer.
    /// </summary>
    public class TratamientoImagenes
    {
        public event ActualizamosImagen actualizaBMP;
        public event ActualizamosNombreImagen actualizaNombreImagen;

        private readonly List<Bitmap> historial = new List<Bitmap>();
        private int posicionHistorial = -1;
        private Bitmap imagenOriginal;

        #region Historial
        /// <summary>Guarda la imagen de partida (original = true) o añade un paso al historial.</summary>
        public Bitmap ActualizarImagen(Bitmap bmp, bool original)
        {
            if (original)
            {
                lock (historial)
                {
                    imagenOriginal = new Bitmap(bmp);
                    historial.Clear();
                    posicionHistorial = -1;
                }
            }
            Registrar(bmp);
            actualizaNombreImagen?.Invoke(new String[] { original ? "Original" : "Imagen", bmp.Width.ToString(), bmp.Height.ToString(), original ? "" : "*" });
            return bmp;
        }

        /// <summary>Deshacer: el paso anterior del historial.</summary>
        public Bitmap ListadoImagenesAtras
        {
            get
            {
                lock (historial)
                {
                    if (historial.Count == 0) return ImagenOriginalGuardada;
                    if (posicionHistorial > 0) posicionHistorial--;
                    return new Bitmap(historial[posicionHistorial]);
                }
            }
        }

        /// <summary>Rehacer: el paso siguiente del historial.</summary>
        public Bitmap ListadoImagenesAdelante
        {
            get
            {
                lock (historial)
                {
                    if (historial.Count == 0) return ImagenOriginalGuardada;
                    if (posicionHistorial < historial.Count - 1) posicionHistorial++;
                    return new Bitmap(historial[posicionHistorial]);
                }
            }
        }

        /// <summary>La imagen con la que se abrió el tratamiento.</summary>
        public Bitmap ImagenOriginalGuardada
        {
            get { lock (historial) { return imagenOriginal == null ? null : new Bitmap(imagenOriginal); } }
        }

        private Bitmap Registrar(Bitmap resultado)
        {
            lock (historial)
            {
                if (imagenOriginal == null) imagenOriginal = new Bitmap(resultado);
                if (posicionHistorial < historial.Count - 1)
                    historial.RemoveRange(posicionHistorial + 1, historial.Count - posicionHistorial - 1);
                historial.Add(new Bitmap(resultado));
                posicionHistorial = historial.Count - 1;
            }
            actualizaBMP?.Invoke(resultado);
            return resultado;
        }
        #endregion

        #region Acceso a pixeles
        private static int[] LeerPixeles(Bitmap bmp)
        {
            int[] pixeles = new int[bmp.Width * bmp.Height];
            using (Bitmap copia = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(copia))
                    g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                BitmapData datos = copia.LockBits(new Rectangle(0, 0, copia.Width, copia.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < copia.Height; y++)
                    Marshal.Copy(IntPtr.Add(datos.Scan0, y * datos.Stride), pixeles, y * copia.Width, copia.Width);
                copia.UnlockBits(datos);
            }
            return pixeles;
        }

        private static Bitmap CrearBitmap(int[] pixeles, int ancho, int alto)
        {
            Bitmap bmp = new Bitmap(ancho, alto, PixelFormat.Format32bppArgb);
            BitmapData datos = bmp.LockBits(new Rectangle(0, 0, ancho, alto), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < alto; y++)
                Marshal.Copy(pixeles, y * ancho, IntPtr.Add(datos.Scan0, y * datos.Stride), ancho);
            bmp.UnlockBits(datos);
            return bmp;
        }

        private static int Argb(int a, int r, int g, int b)
        {
            return (a << 24) | (Limitar(r) << 16) | (Limitar(g) << 8) | Limitar(b);
        }

        private static int Limitar(double v)
        {
            return v < 0 ? 0 : v > 255 ? 255 : (int)Math.Round(v);
        }

        private static int Gris(int p)
        {
            return (int)Math.Round(0.299 * ((p >> 16) & 0xFF) + 0.587 * ((p >> 8) & 0xFF) + 0.114 * (p & 0xFF));
        }

        /// <summary>Aplica f a cada pixel conservando su alfa.</summary>
        private Bitmap PorPixel(Bitmap bmp, Func<int, int> f)
        {
            int[] p = LeerPixeles(bmp);
            for (int i = 0; i < p.Length; i++)
                p[i] = (p[i] & unchecked((int)0xFF000000)) | (f(p[i]) & 0x00FFFFFF);
            return Registrar(CrearBitmap(p, bmp.Width, bmp.Height));
        }
        #endregion

        #region Tratamientos
        /// <summary>Blanco si el gris llega al umbral, negro si no.</summary>
        public Bitmap BlancoNegro(Bitmap bmp, int umbral)
        {
            return PorPixel(bmp, p => Gris(p) >= umbral ? 0xFFFFFF : 0);
        }

        /// <summary>Escala de grises; metodo 0 = luminancia (0.299, 0.587, 0.114), otro = media de los tres canales.</summary>
        public Bitmap EscalaGrises(Bitmap bmp, int metodo)
        {
            return PorPixel(bmp, p =>
            {
                int gris = metodo == 0 ? Gris(p) : (((p >> 16) & 0xFF) + ((p >> 8) & 0xFF) + (p & 0xFF)) / 3;
                return Argb(0, gris, gris, gris);
            });
        }

        /// <summary>Negativo de los canales marcados.</summary>
        public Bitmap Invertir(Bitmap bmp, bool rojo, bool verde, bool azul)
        {
            int mascara = (rojo ? 0xFF0000 : 0) | (verde ? 0x00FF00 : 0) | (azul ? 0x0000FF : 0);
            return PorPixel(bmp, p => p ^ mascara);
        }

        /// <summary>
        /// Contorno resaltado: donde el gradiente de Sobel del gris supera el umbral se pinta el
        /// color (rojo, verde, azul); el resto queda en blanco.
        /// </summary>
        public Image contornos(Bitmap bmp, int umbral, int rojo, int verde, int azul)
        {
            int w = bmp.Width, h = bmp.Height;
            int[] p = LeerPixeles(bmp);
            int[] gris = new int[p.Length];
            for (int i = 0; i < p.Length; i++) gris[i] = Gris(p[i]);
            int[] salida = new int[p.Length];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int G(int dx, int dy) => gris[Math.Min(h - 1, Math.Max(0, y + dy)) * w + Math.Min(w - 1, Math.Max(0, x + dx))];
                    int gx = G(1, -1) + 2 * G(1, 0) + G(1, 1) - G(-1, -1) - 2 * G(-1, 0) - G(-1, 1);
                    int gy = G(-1, 1) + 2 * G(0, 1) + G(1, 1) - G(-1, -1) - 2 * G(0, -1) - G(1, -1);
                    bool borde = Math.Sqrt(gx * gx + gy * gy) > umbral;
                    salida[y * w + x] = borde ? Argb(255, rojo, verde, azul) : Argb(255, 255, 255, 255);
                }
            return Registrar(CrearBitmap(salida, w, h));
        }

        /// <summary>Desenfoque: media de la ventana cuadrada de lado 2*radio+1.</summary>
        public Image Distorsion(Bitmap bmp, int radio)
        {
            int w = bmp.Width, h = bmp.Height;
            int[] p = LeerPixeles(bmp);
            int[] salida = new int[p.Length];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int a = 0, r = 0, g = 0, b = 0, n = 0;
                    for (int dy = -radio; dy <= radio; dy++)
                        for (int dx = -radio; dx <= radio; dx++)
                        {
                            int xx = x + dx, yy = y + dy;
                            if (xx < 0 || yy < 0 || xx >= w || yy >= h) continue;
                            int q = p[yy * w + xx];
                            a += (q >> 24) & 0xFF; r += (q >> 16) & 0xFF; g += (q >> 8) & 0xFF; b += q & 0xFF; n++;
                        }
                    salida[y * w + x] = Argb(a / n, r / n, g / n, b / n);
                }
            return Registrar(CrearBitmap(salida, w, h));
        }

        /// <summary>
        /// Perímetro morfológico por dilatación: dilatación de cada canal con el elemento
        /// estructural (máximo donde el elemento vale distinto de 0) menos la imagen de origen.
        /// </summary>
        public Image MorfologicasPerimetroDilatOrigin(Bitmap bmp, int[,] elemento)
        {
            int w = bmp.Width, h = bmp.Height;
            int cy = elemento.GetLength(0) / 2, cx = elemento.GetLength(1) / 2;
            int[] p = LeerPixeles(bmp);
            int[] salida = new int[p.Length];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int o = p[y * w + x], r = 0, g = 0, b = 0;
                    for (int i = 0; i < elemento.GetLength(0); i++)
                        for (int j = 0; j < elemento.GetLength(1); j++)
                        {
                            int yy = y + i - cy, xx = x + j - cx;
                            if (elemento[i, j] == 0 || xx < 0 || yy < 0 || xx >= w || yy >= h) continue;
                            int q = p[yy * w + xx];
                            r = Math.Max(r, (q >> 16) & 0xFF); g = Math.Max(g, (q >> 8) & 0xFF); b = Math.Max(b, q & 0xFF);
                        }
                    salida[y * w + x] = Argb((o >> 24) & 0xFF, r - ((o >> 16) & 0xFF), g - ((o >> 8) & 0xFF), b - (o & 0xFF));
                }
            return Registrar(CrearBitmap(salida, w, h));
        }

        /// <summary>Convolución de cada canal RGB con la máscara: valor = suma * factor + desplazamiento.</summary>
        public Image mascara3x3RGB(Bitmap bmp, double[,] mascara, double desplazamiento, double factor)
        {
            int w = bmp.Width, h = bmp.Height;
            int cy = mascara.GetLength(0) / 2, cx = mascara.GetLength(1) / 2;
            int[] p = LeerPixeles(bmp);
            int[] salida = new int[p.Length];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    double r = 0, g = 0, b = 0;
                    for (int i = 0; i < mascara.GetLength(0); i++)
                        for (int j = 0; j < mascara.GetLength(1); j++)
                        {
                            int yy = Math.Min(h - 1, Math.Max(0, y + i - cy)), xx = Math.Min(w - 1, Math.Max(0, x + j - cx));
                            int q = p[yy * w + xx];
                            r += mascara[i, j] * ((q >> 16) & 0xFF); g += mascara[i, j] * ((q >> 8) & 0xFF); b += mascara[i, j] * (q & 0xFF);
                        }
                    salida[y * w + x] = Argb((p[y * w + x] >> 24) & 0xFF, Limitar(r * factor + desplazamiento), Limitar(g * factor + desplazamiento), Limitar(b * factor + desplazamiento));
                }
            return Registrar(CrearBitmap(salida, w, h));
        }
        #endregion

        /// <summary>Elementos estructurales (int[,], 1 = dentro) para las operaciones morfológicas.</summary>
        public class ElementoEstructural
        {
            private static object Crear(int n, Func<int, int, int, bool> dentro)
            {
                int[,] e = new int[n, n];
                int c = n / 2;
                for (int i = 0; i < n; i++)
                    for (int j = 0; j < n; j++)
                        e[i, j] = dentro(i - c, j - c, c) ? 1 : 0;
                return e;
            }

            public object Cuadrado3x3() { return Crear(3, (i, j, c) => true); }
            public object Cuadrado5x5() { return Crear(5, (i, j, c) => true); }
            public object Cuadrado7x7() { return Crear(7, (i, j, c) => true); }
            public object Cuadrado9x9() { return Crear(9, (i, j, c) => true); }
            public object DiagonalA3x3() { return Crear(3, (i, j, c) => i == j); }
            public object DiagonalA5x5() { return Crear(5, (i, j, c) => i == j); }
            public object DiagonalA7x7() { return Crear(7, (i, j, c) => i == j); }
            public object DiagonalA9x9() { return Crear(9, (i, j, c) => i == j); }
            public object DiagonalB3x3() { return Crear(3, (i, j, c) => i == -j); }
            public object DiagonalB5x5() { return Crear(5, (i, j, c) => i == -j); }
            public object DiagonalB7x7() { return Crear(7, (i, j, c) => i == -j); }
            public object DiagonalB9x9() { return Crear(9, (i, j, c) => i == -j); }
            public object Diamante3x3() { return Crear(3, (i, j, c) => Math.Abs(i) + Math.Abs(j) <= c); }
            public object Diamante5x5() { return Crear(5, (i, j, c) => Math.Abs(i) + Math.Abs(j) <= c); }
            public object Diamante7x7() { return Crear(7, (i, j, c) => Math.Abs(i) + Math.Abs(j) <= c); }
            public object Diamante9x9() { return Crear(9, (i, j, c) => Math.Abs(i) + Math.Abs(j) <= c); }
            public object Disco5x5() { return Crear(5, (i, j, c) => i * i + j * j <= c * c + c); }
            public object Disco7x7() { return Crear(7, (i, j, c) => i * i + j * j <= c * c + c); }
            public object Disco9x9() { return Crear(9, (i, j, c) => i * i + j * j <= c * c + c); }
        }

        /// <summary>Máscaras de convolución 3x3 (double[,]) para mascara3x3RGB.</summary>
        public class Mascaras
        {
            private static object M(double a, double b, double c, double d, double e, double f, double g, double h, double i, double divisor = 1)
            {
                return new double[,] { { a / divisor, b / divisor, c / divisor }, { d / divisor, e / divisor, f / divisor }, { g / divisor, h / divisor, i / divisor } };
            }

            private static readonly double R2 = Math.Sqrt(2);

            // Relieve direccional: suma 1, conserva el brillo.
            public object EmbossingEste() { return M(-1, 0, 1, -1, 1, 1, -1, 0, 1); }
            public object EmbossingNoreste() { return M(0, 1, 1, -1, 1, 1, -1, -1, 0); }
            public object EmbossingNorte() { return M(1, 1, 1, 0, 1, 0, -1, -1, -1); }
            public object EmbossingOeste() { return M(1, 0, -1, 1, 1, -1, 1, 0, -1); }
            public object EmbossingSudeste() { return M(-1, -1, 0, -1, 1, 1, 0, 1, 1); }
            public object EmbossingSur() { return M(-1, -1, -1, 0, 1, 0, 1, 1, 1); }
            // Frei-Chen.
            public object FreichenHori() { return M(-1, -R2, -1, 0, 0, 0, 1, R2, 1); }
            public object FreichenVert() { return M(-1, 0, 1, -R2, 0, R2, -1, 0, 1); }
            // Gradiente direccional (brújula).
            public object GradienteEste() { return M(-1, 1, 1, -1, -2, 1, -1, 1, 1); }
            public object GradienteNoreste() { return M(1, 1, 1, -1, -2, 1, -1, -1, 1); }
            public object GradienteNorte() { return M(1, 1, 1, 1, -2, 1, -1, -1, -1); }
            public object GradienteOeste() { return M(1, 1, -1, 1, -2, -1, 1, 1, -1); }
            public object GradienteSudeste() { return M(-1, -1, 1, -1, -2, 1, 1, 1, 1); }
            public object GradienteSur() { return M(-1, -1, -1, 1, -2, 1, 1, 1, 1); }
            // Paso alto (realce).
            public object HIGH16() { return M(-1, -1, -1, -1, 16, -1, -1, -1, -1, 8); }
            public object HIGH1a() { return M(-1, -1, -1, -1, 9, -1, -1, -1, -1); }
            public object HIGH1b() { return M(0, -1, 0, -1, 5, -1, 0, -1, 0); }
            // Kirsch (ángulo del borde, 0 = este).
            public object Kirsch0() { return M(-3, -3, 5, -3, 0, 5, -3, -3, 5); }
            public object Kirsch45() { return M(-3, 5, 5, -3, 0, 5, -3, -3, -3); }
            public object Kirsch90() { return M(5, 5, 5, -3, 0, -3, -3, -3, -3); }
            public object Kirsch135() { return M(5, 5, -3, 5, 0, -3, -3, -3, -3); }
            public object Kirsch180() { return M(5, -3, -3, 5, 0, -3, 5, -3, -3); }
            public object Kirsch225() { return M(-3, -3, -3, 5, 0, -3, 5, 5, -3); }
            public object Kirsch270() { return M(-3, -3, -3, -3, 0, -3, 5, 5, 5); }
            public object Kirsch315() { return M(-3, -3, -3, -3, 0, 5, -3, 5, 5); }
            // Laplacianas.
            public object Laplaciana1() { return M(0, -1, 0, -1, 4, -1, 0, -1, 0); }
            public object Laplaciana2() { return M(-1, -1, -1, -1, 8, -1, -1, -1, -1); }
            public object Laplaciana3() { return M(1, -2, 1, -2, 4, -2, 1, -2, 1); }
            public object Laplaciana4() { return M(-1, 2, -1, 2, -4, 2, -1, 2, -1); }
            public object LaplacianaDiagonal() { return M(-1, 0, -1, 0, 4, 0, -1, 0, -1); }
            public object LaplacianaHorizont() { return M(0, 0, 0, -1, 2, -1, 0, 0, 0); }
            public object LaplacianaVertical() { return M(0, -1, 0, 0, 2, 0, 0, -1, 0); }
            // Detección de líneas.
            public object LineasHorizontales() { return M(-1, -1, -1, 2, 2, 2, -1, -1, -1); }
            public object LineasVerticales() { return M(-1, 2, -1, -1, 2, -1, -1, 2, -1); }
            // Paso bajo (suavizado).
            public object LOW9() { return M(1, 1, 1, 1, 1, 1, 1, 1, 1, 9); }
            public object LOW10() { return M(1, 1, 1, 1, 2, 1, 1, 1, 1, 10); }
            public object LOW12() { return M(1, 1, 1, 1, 4, 1, 1, 1, 1, 12); }
            // Prewitt.
            public object PrewittDiag1() { return M(0, 1, 1, -1, 0, 1, -1, -1, 0); }
            public object PrewittDiag2() { return M(-1, -1, 0, -1, 0, 1, 0, 1, 1); }
            public object PrewittHoriz() { return M(-1, -1, -1, 0, 0, 0, 1, 1, 1); }
            public object PrewittVert() { return M(-1, 0, 1, -1, 0, 1, -1, 0, 1); }
            // Repujado.
            public object Repujado() { return M(-2, -1, 0, -1, 1, 1, 0, 1, 2); }
            // Resta de la imagen desplazada (horizontal, vertical, diagonal).
            public object Resta1() { return M(0, 0, 0, -1, 1, 0, 0, 0, 0); }
            public object Resta2() { return M(0, -1, 0, 0, 1, 0, 0, 0, 0); }
            public object Resta3() { return M(-1, 0, 0, 0, 1, 0, 0, 0, 0); }
            // Sobel.
            public object SobelDiagonal1() { return M(0, 1, 2, -1, 0, 1, -2, -1, 0); }
            public object SobelDiagonal2() { return M(-2, -1, 0, -1, 0, 1, 0, 1, 2); }
            public object SobelH() { return M(-1, -2, -1, 0, 0, 0, 1, 2, 1); }
            public object SobelV() { return M(-1, 0, 1, -2, 0, 2, -1, 0, 1); }
        }
    }
}
