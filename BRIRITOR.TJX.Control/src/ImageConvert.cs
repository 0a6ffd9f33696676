using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace BRIRITOR.TJX.Control
{
    /// <summary>
    /// Conversion de la imagen monocroma que devuelve zintlabel_monochrome a un Bitmap.
    /// La imagen llega por filas de arriba abajo, un bit por punto (el bit alto primero),
    /// cada fila completada hasta el byte; un bit a 1 es un punto impreso (negro).
    /// </summary>
    internal static class ImageConvert
    {
        public static Bitmap Raw2Bitmap(byte[] raw, int ancho, int alto)
        {
            Bitmap bitmap = new Bitmap(ancho, alto, PixelFormat.Format32bppArgb);
            int bytesPorFila = (ancho + 7) / 8;

            for (int y = 0; y < alto; y++)
            {
                for (int x = 0; x < ancho; x++)
                {
                    int indice = y * bytesPorFila + x / 8;
                    bool negro = indice < raw.Length && (raw[indice] & (0x80 >> (x % 8))) != 0;
                    bitmap.SetPixel(x, y, negro ? Color.Black : Color.White);
                }
            }
            return bitmap;
        }
    }
}
