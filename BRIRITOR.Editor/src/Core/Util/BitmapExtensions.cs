using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace BRIRITOR.Editor.Core.Util
{
    /// <summary>
    /// Filtros de imagen sobre Bitmap (contraste, deteccion de bordes, inversion) que usa
    /// BitmapConverter.ConvertTo1BitOutLine para sacar el contorno de una imagen.
    /// Cada filtro devuelve un Bitmap nuevo de 32 bpp y no toca el original.
    /// </summary>
    public static class BitmapExtensions
    {
        public enum BooleanFilterType
        {
            /// <summary>
            /// Los pixeles de borde salen en el color (255 * factor de cada canal) y el resto en negro.
            /// </summary>
            EdgeDetect
        }

        public enum ColourInversionType
        {
            /// <summary>
            /// Invierte los tres canales; el alfa se conserva.
            /// </summary>
            All
        }

        /// <summary>
        /// Contraste en porcentaje (-100..100): cada canal se aleja (o acerca) del gris medio.
        /// </summary>
        public static Bitmap Contrast(this Bitmap sourceBitmap, double threshold)
        {
            byte[] pixels = LeerPixeles(sourceBitmap);
            double factor = Math.Pow((100.0 + threshold) / 100.0, 2);

            for (int k = 0; k + 3 < pixels.Length; k += 4)
            {
                for (int c = 0; c < 3; c++)
                {
                    double valor = ((pixels[k + c] / 255.0 - 0.5) * factor + 0.5) * 255.0;
                    pixels[k + c] = Recortar(valor);
                }
            }

            return EscribirPixeles(pixels, sourceBitmap.Width, sourceBitmap.Height);
        }

        /// <summary>
        /// Marca como borde cada pixel cuyo entorno 3x3 no es uniforme: hay vecinos por encima y por debajo de la
        /// media del entorno y la diferencia entre el mas claro y el mas oscuro supera 255 - threshold
        /// (threshold 255: cualquier diferencia es borde).
        /// </summary>
        public static Bitmap BooleanEdgeDetectionFilter(this Bitmap sourceBitmap, BooleanFilterType filterType,
            float redFactor, float greenFactor, float blueFactor, byte threshold)
        {
            int width = sourceBitmap.Width;
            int height = sourceBitmap.Height;
            byte[] pixels = LeerPixeles(sourceBitmap);
            byte[] resultado = new byte[pixels.Length];
            int stride = width * 4;
            int diferenciaMinima = 255 - threshold;

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double suma = 0;
                    int minimo = 255, maximo = 0, cuenta = 0;
                    int[] grises = new int[9];

                    for (int dy = -1; dy <= 1; dy++)
                    {
                        for (int dx = -1; dx <= 1; dx++)
                        {
                            int px = Math.Min(Math.Max(x + dx, 0), width - 1);
                            int py = Math.Min(Math.Max(y + dy, 0), height - 1);
                            int k = py * stride + px * 4;
                            int gris = (pixels[k] + pixels[k + 1] + pixels[k + 2]) / 3;
                            grises[cuenta++] = gris;
                            suma += gris;
                            minimo = Math.Min(minimo, gris);
                            maximo = Math.Max(maximo, gris);
                        }
                    }

                    double media = suma / 9.0;
                    bool hayClaros = false, hayOscuros = false;
                    for (int i = 0; i < 9; i++)
                    {
                        if (grises[i] > media) hayClaros = true;
                        else if (grises[i] < media) hayOscuros = true;
                    }

                    bool esBorde = hayClaros && hayOscuros && (maximo - minimo) > diferenciaMinima;
                    int destino = y * stride + x * 4;

                    if (esBorde)
                    {
                        resultado[destino] = Recortar(255 * blueFactor);
                        resultado[destino + 1] = Recortar(255 * greenFactor);
                        resultado[destino + 2] = Recortar(255 * redFactor);
                    }
                    resultado[destino + 3] = 255;
                }
            }

            return EscribirPixeles(resultado, width, height);
        }

        public static Bitmap InvertColors(this Bitmap sourceBitmap, ColourInversionType inversionType)
        {
            byte[] pixels = LeerPixeles(sourceBitmap);

            for (int k = 0; k + 3 < pixels.Length; k += 4)
            {
                pixels[k] = (byte)(255 - pixels[k]);
                pixels[k + 1] = (byte)(255 - pixels[k + 1]);
                pixels[k + 2] = (byte)(255 - pixels[k + 2]);
            }

            return EscribirPixeles(pixels, sourceBitmap.Width, sourceBitmap.Height);
        }

        private static byte Recortar(double valor)
        {
            if (valor < 0) return 0;
            if (valor > 255) return 255;
            return (byte)valor;
        }

        /// <summary>
        /// Pixeles BGRA de 32 bpp, fila a fila sin relleno.
        /// </summary>
        private static byte[] LeerPixeles(Bitmap origen)
        {
            using (Bitmap copia = new Bitmap(origen.Width, origen.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(copia))
                {
                    g.DrawImage(origen, new Rectangle(0, 0, origen.Width, origen.Height));
                }
                BitmapData datos = copia.LockBits(new Rectangle(0, 0, copia.Width, copia.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] pixels = new byte[copia.Width * copia.Height * 4];
                for (int y = 0; y < copia.Height; y++)
                {
                    Marshal.Copy(IntPtr.Add(datos.Scan0, y * datos.Stride), pixels, y * copia.Width * 4, copia.Width * 4);
                }
                copia.UnlockBits(datos);
                return pixels;
            }
        }

        private static Bitmap EscribirPixeles(byte[] pixels, int width, int height)
        {
            Bitmap destino = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData datos = destino.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(pixels, y * width * 4, IntPtr.Add(datos.Scan0, y * datos.Stride), width * 4);
            }
            destino.UnlockBits(datos);
            return destino;
        }
    }
}
