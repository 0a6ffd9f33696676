// Stand-in for the u44Converter image converter of the HR printers, which no registry serves. It
// writes the bitmap in a plain raw form of its own (the printer's own .u44 layout is not known):
//   bytes 0-3   "U44R"
//   bytes 4-7   width in pixels, little-endian
//   bytes 8-11  height in pixels, little-endian
//   byte  12    bits per pixel: 1 (BlackWhite, FloydSteinberg) or 4 (GreyScale4bpp)
//   then the rows, top to bottom, each padded to whole bytes, leftmost pixel in the high bits;
//   a 1 bit is black, a 4-bit value is the darkness (0 white, 15 black).
using System;
using System.Drawing;
using System.IO;

namespace u44Converter
{
    public enum ColorPalette
    {
        BlackWhite,
        GreyScale4bpp,
        FloydSteinberg
    }

    public class u44Converter
    {
        public ColorPalette Palette { get; set; } = ColorPalette.BlackWhite;

        /// <summary>Reads the image at <paramref name="bmpPath"/> and writes it to
        /// <paramref name="u44Path"/> in the raw form above.</summary>
        public void ConvertBmp2u44(string bmpPath, string u44Path)
        {
            int ancho, alto;
            double[,] oscuridad;
            using (Bitmap bmp = new Bitmap(bmpPath))
            {
                ancho = bmp.Width;
                alto = bmp.Height;
                oscuridad = new double[alto, ancho];
                for (int y = 0; y < alto; y++)
                {
                    for (int x = 0; x < ancho; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        // Transparent pixels count as white paper.
                        double luz = (0.299 * c.R + 0.587 * c.G + 0.114 * c.B) / 255.0;
                        oscuridad[y, x] = (1 - luz) * c.A / 255.0;
                    }
                }
            }

            int bits = Palette == ColorPalette.GreyScale4bpp ? 4 : 1;
            int bytesPorFila = (ancho * bits + 7) / 8;
            using (BinaryWriter w = new BinaryWriter(File.Create(u44Path)))
            {
                w.Write(new[] { (byte)'U', (byte)'4', (byte)'4', (byte)'R' });
                w.Write(ancho);
                w.Write(alto);
                w.Write((byte)bits);
                for (int y = 0; y < alto; y++)
                {
                    byte[] fila = new byte[bytesPorFila];
                    for (int x = 0; x < ancho; x++)
                    {
                        double o = oscuridad[y, x];
                        if (bits == 4)
                        {
                            int nivel = (int)Math.Round(o * 15);
                            fila[x / 2] |= (byte)(x % 2 == 0 ? nivel << 4 : nivel);
                            continue;
                        }
                        bool negro = o >= 0.5;
                        if (Palette == ColorPalette.FloydSteinberg)
                        {
                            // The rounding error goes on to the pixels not yet written.
                            double error = o - (negro ? 1 : 0);
                            if (x + 1 < ancho) oscuridad[y, x + 1] += error * 7 / 16;
                            if (y + 1 < alto)
                            {
                                if (x > 0) oscuridad[y + 1, x - 1] += error * 3 / 16;
                                oscuridad[y + 1, x] += error * 5 / 16;
                                if (x + 1 < ancho) oscuridad[y + 1, x + 1] += error / 16;
                            }
                        }
                        if (negro)
                        {
                            fila[x / 8] |= (byte)(0x80 >> (x % 8));
                        }
                    }
                    w.Write(fila);
                }
            }
        }
    }
}
