/*
 * Converts and inspects System.Drawing bitmaps for the editor. It reduces colour images to one bit
 * per pixel in one of three ways: GDI palette blitting, Floyd–Steinberg dithering or an outline
 * filter chain. Other methods threshold or recolour pixels into black, white or a chosen colour.
 * ConvertBitmap picks the reduction, and CopyToBpp does the native conversion through a DIB
 * section; CopyToBpp is also the last step of ConvertirDeUnColorAOtro. Further helpers read a
 * preview string from an XML format file, move images to and from bytes, and compare two images
 * byte by byte. Every method is static, and several dispose or return their input instead of
 * copying it.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Drawing.Imaging;
using System.IO;
using BRIRITOR.Editor.Control;
using System.Xml;
using BRIRITOR.Util;
using BRIRITOR.Editor.Core.Util;
using log4net;
using System.Reflection;

namespace BRIRITOR.Editor.Persistance
{
    public class BitmapConverter
    {
        /// <summary>
        /// Shared logger; only the two BinaryImage methods write to it, logging the caught
        /// exception before returning null.
        /// </summary>
        static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        /// <summary>
        /// Managed mirror of a BITMAPINFOHEADER followed by a 256-entry palette, passed by ref to
        /// CreateDIBSection; field order and the fixed array size decide the native layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct BITMAPINFO
        {
            /// <summary>
            /// The header fields come in the Win32 order; CopyToBpp sets biSize to 40, the size of
            /// the header part alone without the palette.
            /// </summary>
            public UInt32 biSize;
            public Int32 biWidth, biHeight;
            public Int16 biPlanes, biBitCount;
            public UInt32 biCompression, biSizeImage;
            public Int32 biXPelsPerMeter, biYPelsPerMeter;
            public UInt32 biClrUsed, biClrImportant;

            /// <summary>
            /// Always marshalled as 256 entries, even for a 1-bit bitmap that uses only the first
            /// two; CopyToBpp must allocate exactly 256 or marshalling fails.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public UInt32[] cols;
        }

        // BMP header values
        static int SRCCOPY = 0x00cc0020;
        /// <summary>
        /// Uncompressed pixel data.
        /// </summary>
        static UInt32 BI_RGB = 0;
        /// <summary>
        /// The palette entries are literal RGB values rather than indices into a logical palette.
        /// </summary>
        static UInt32 DIB_RGB_COLORS = 0;

        // Win32 API Imports
        [DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);
        [DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr hwnd);
        [DllImport("gdi32.dll")]
        static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        [DllImport("gdi32.dll")]
        static extern int DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll")]
        static extern int BitBlt(
            IntPtr hdcDst, int xDst, int yDst, int w, int h,
            IntPtr hdcSrc, int xSrc, int ySrc, int rop);
        [DllImport("gdi32.dll")]
        static extern IntPtr CreateDIBSection(
            IntPtr hdc, ref BITMAPINFO bmi, UInt32 Usage,
            out IntPtr bits, IntPtr hSection, UInt32 dwOffset);

        /// <summary>
        /// Selects the reduction ConvertBitmap applies; any value other than FloydSteinberg or
        /// outline falls to the GDI copy path.
        /// </summary>
        public enum ConversionAlgorithm
        {
            None = 0,
            FloydSteinberg = 1,
            outline = 2
        }

        /// <summary>
        /// Dispatches to one of the 1-bit reductions; the caller must treat the input as possibly
        /// consumed, because the default path disposes it.
        /// </summary>
        public static Bitmap ConvertBitmap(Bitmap image, ConversionAlgorithm algorithm)
        {
            // An image already at one bit per pixel is returned as the same instance, so the
            // caller may get back the object it passed in.
            if (image.PixelFormat == PixelFormat.Format1bppIndexed)
                return image;

            // Return a converted bitmap based on the specified algorithm
            switch (algorithm)
            {
                case ConversionAlgorithm.FloydSteinberg:
                    // Leaves the input undisposed and returns it unchanged if dithering throws.
                    return BitmapConverter.ConvertTo1BitFloydSteinberg(image);

                case ConversionAlgorithm.outline:
                    return BitmapConverter.ConvertTo1BitOutLine(image);

                default:
                    // CopyToBpp disposes the input bitmap, so after this path the caller's
                    // original can no longer be used.
                    return BitmapConverter.CopyToBpp(image, 1);
            }
        }

        //Obtiene la vista previa en base64 guardada en un archivo de formato
        public static string getPreviewDeUnFormatoBase64(string file)
        {
            // Any failure, such as a missing file or malformed XML, is swallowed and the method
            // returns null, the same as when the node is absent.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                // The path is rooted at a FORMAT element, so a document with a different root
                // element yields null.
                XmlNode preview = doc.SelectSingleNode("FORMAT/LASTPREVIEW");
                if (preview != null)
                {                    
                    // Returns the raw text of the node; the base64 content is not decoded or
                    // checked here.
                    return preview.InnerText;
                }
            }
            catch
            {                
            }
            return null;
        }
        // converts the colors of an image into a bits per pixel structure
        public static Bitmap CopyToBpp(Bitmap b, int bpp)
        {
            // Only 1 and 8 bits per pixel are handled; any other value throws ArgumentException
            // before any GDI object is created.
            switch (bpp)
            {
                case 1:
                case 8:

                    int w = b.Width;
                    int h = b.Height;
                    // GetHbitmap creates a new GDI bitmap copy of b that this method owns and
                    // deletes below.
                    IntPtr hbm = b.GetHbitmap();

                    BITMAPINFO bmi = new BITMAPINFO();
                    bmi.biSize = 40;                    
                    bmi.biWidth = w;
                    // A positive height describes a bottom-up DIB, the usual GDI orientation.
                    bmi.biHeight = h;
                    bmi.biPlanes = 1;
                    bmi.biBitCount = (Int16)bpp;
                    bmi.biCompression = BI_RGB;
                    // Rounds the width up to a multiple of 8 pixels and divides by 8 to get bytes;
                    // for w = 10, h = 4 this is 16 * 4 / 8 = 8 bytes.
                    bmi.biSizeImage = (((uint)w + 7) & 0xFFFFFFF8) * (uint)h / 8;
                    bmi.biXPelsPerMeter = 1000000;
                    bmi.biYPelsPerMeter = 1000000;
                    // The palette size is 2^bpp: 2 entries for 1 bit, 256 for 8 bits.
                    UInt32 ncols = (uint)1 << bpp;
                    bmi.biClrUsed = ncols;
                    bmi.biClrImportant = ncols;
                    bmi.cols = new UInt32[256];

                    if (bpp == 1)
                    {
                        // Index 0 is black and index 1 is white, so GDI maps each source pixel to
                        // whichever of the two is nearer.
                        bmi.cols[0] = MAKERGB(0, 0, 0);
                        bmi.cols[1] = MAKERGB(255, 255, 255);
                    }
                    else
                        for (int i = 0; i < ncols; i++)
                            bmi.cols[i] = MAKERGB(i, i, i);                   

                    // create hBitmap of bpp bits-per-pixel
                    IntPtr bits;
                    // Despite its name, hbm_old is the newly created target DIB section; the bits
                    // pointer is not used, because pixels reach it through BitBlt.
                    IntPtr hbm_old = CreateDIBSection(
                        IntPtr.Zero, ref bmi, DIB_RGB_COLORS,
                        out bits, IntPtr.Zero, 0);

                    // Force GDI to do the conversion from the hbitmap 
                    // into the destination bitmap
                    IntPtr sdc = GetDC(IntPtr.Zero);
                    // Two memory DCs are needed so the source bitmap and the DIB can each be
                    // selected into its own DC for the blit.
                    IntPtr hdc = CreateCompatibleDC(sdc);
                    SelectObject(hdc, hbm);
                    IntPtr hdc_old = CreateCompatibleDC(sdc);
                    SelectObject(hdc_old, hbm_old);
                    // The blit from the colour bitmap into the palette-based DIB is what performs
                    // the colour reduction, using the palette built above.
                    BitBlt(hdc_old, 0, 0, w, h, hdc, 0, 0, SRCCOPY);

                    // one way to color convert the native bitmap to bpp bits
                    Bitmap b_bpp = Image.FromHbitmap(hbm_old);

                    // clean up win32 api stuff
                    DeleteDC(hdc);
                    // The DCs are deleted before DeleteObject, because GDI does not delete a
                    // bitmap while it is still selected into a DC.
                    DeleteDC(hdc_old);
                    ReleaseDC(IntPtr.Zero, sdc);
                    DeleteObject(hbm);
                    // Image.FromHbitmap already made a managed copy, so the native DIB can be
                    // freed here.
                    DeleteObject(hbm_old);

                    // The input is disposed here, so the caller must not use b after this call.
                    b.Dispose();

                    // The palette case falls through from 1 to 8, and both return the converted
                    // copy.
                    return b_bpp;
                default:
                    throw new ArgumentException("1 or 8", "bpp");
            }
        }

        /// <summary>
        /// Packs the channels with blue in the low byte, red shifted by 8 and green by 16; each
        /// value is masked to 0–255, so MAKERGB(i, i, i) for i = 3 gives 0x030303.
        /// </summary>
        private static uint MAKERGB(int r, int g, int b)
        {
            // For the greys and black/white this class uses, all three channels are equal, so the
            // channel order makes no difference to the result.
            return (((uint)(b) & 0xff) | (((uint)(r) & 0xff) << 8) | (((uint)(g) & 0xff) << 16));
        }

        /// <summary>
        /// Dithers to 1 bit per pixel with Floyd–Steinberg error diffusion, scaling grey levels to
        /// signed bytes from -32 to 32. Any exception returns the input unchanged and undisposed.
        /// </summary>
        private static Bitmap ConvertTo1BitFloydSteinberg(Bitmap input)
        {
            try
            {
                // Reading pixel (1, 1) throws for images narrower or shorter than two pixels,
                // which sends them to the catch and returns the input as it is.
                input.GetPixel(1, 1);

                // A separate copy is needed for alpha, because GetPixel cannot be called on input
                // while its bits are locked below.
                Bitmap original = new Bitmap(input);

                // Bit masks for the pixels in a byte, most significant bit first, so pixel x lands
                // in byte x / 8 under mask x % 8.
                byte[] bitMask = new byte[8] { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };

                // Create a black and white image
                Bitmap output = new Bitmap(input.Width, input.Height, PixelFormat.Format1bppIndexed);

                // Create a temporary buffer to hold greyscale values
                sbyte[,] greyscale = new sbyte[input.Width, input.Height];

                // Read source image into the temporary buffer
                BitmapData data = input.LockBits(new Rectangle(0, 0, input.Width, input.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                try
                {
                    IntPtr ptr = data.Scan0;
                    // Holds one scan line; it is refilled for each row by stepping ptr forward by
                    // the stride.
                    byte[] bitmap = new byte[data.Stride];
                    for (int y = 0; y < data.Height; y++)
                    {
                        System.Runtime.InteropServices.Marshal.Copy(ptr, bitmap, 0, bitmap.Length);

                        for (int x = 0; x < input.Width; x++)
                        {
                            Color col = original.GetPixel(x, y);
                            // A 24bpp scan line stores bytes in B, G, R order, so red is at offset
                            // 2 and blue at offset 0.
                            byte R = bitmap[(x * 3) + 2];
                            byte G = bitmap[(x * 3) + 1];
                            byte B = bitmap[(x * 3) + 0];
                            // The 24bpp lock drops alpha, so it is read from the copy, letting
                            // fully transparent pixels count as white in GetGreyLevel.
                            byte A = col.A;
                            // Maps grey 0..1 to -32..32; black becomes -32, white 32, and mid grey
                            // 0.5 becomes 0.
                            greyscale[x, y] = (sbyte)(64 * (GetGreyLevel(R, G, B, A) - 0.5));
                        }
                        ptr = (IntPtr)((long)ptr + data.Stride);
                    }
                }
                finally
                {
                    // The lock is released and the copy disposed even when reading throws.
                    input.UnlockBits(data);
                    original.Dispose();
                }

                // Perform the dither, and write to the destination image
                BitmapData outputData = output.LockBits(new Rectangle(0, 0, output.Width, output.Height), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);
                try
                {
                    IntPtr outputPtr = outputData.Scan0;
                    for (int y = 0; y < output.Height; y++)
                    {
                        // A fresh zeroed row starts every pixel as bit 0; only pixels judged white
                        // set their bit to 1.
                        byte[] outputBits = new byte[outputData.Stride];

                        for (int x = 0; x < input.Width; x++)
                        {
                            // Values above zero become white (bit 1) and the rest black, so an
                            // exact 0 after diffusion is black.
                            bool newPixel = greyscale[x, y] > 0;
                            if (newPixel) outputBits[x / 8] |= bitMask[x % 8];
                            // The error is the value minus the chosen level; for 6 chosen white it
                            // is 6 - 32 = -26.
                            sbyte error = (sbyte)(greyscale[x, y] - (newPixel ? 32 : -32));

                            // Error spreads as 7/16 right, 3/16 down-left, 5/16 down and 1/16
                            // down-right, with integer division truncating toward zero; -26 gives
                            // -11, -4, -8 and -1.
                            if (x < input.Width - 1) greyscale[x + 1, y] += (sbyte)(7 * error / 16);
                            // The neighbour checks skip the targets outside the image on the last
                            // column and the last row.
                            if (y < input.Height - 1)
                            {
                                if (x > 0) greyscale[x - 1, y + 1] += (sbyte)(3 * error / 16);
                                greyscale[x, y + 1] += (sbyte)(5 * error / 16);
                                if (x < input.Width - 1) greyscale[x + 1, y + 1] += (sbyte)(1 * error / 16);
                            }
                        }

                        // Writes the whole stride for the row, including the padding bytes, which
                        // stay zero.
                        System.Runtime.InteropServices.Marshal.Copy(outputBits, 0, outputPtr, outputData.Stride);
                        outputPtr = (IntPtr)((long)outputPtr + outputData.Stride);
                    }
                }
                finally
                {
                    // Unlocked before returning, so the caller receives a usable bitmap.
                    output.UnlockBits(outputData);
                }
                return output;
            }
            catch
            {
                // The caller cannot tell a failure from a result except that the returned object
                // is the input itself.
                return input;
            }
        }

        /// <summary>
        /// Returns luminance from 0 to 1 using the 0.299/0.587/0.114 weights; for example (255, 0,
        /// 0) gives 0.299.
        /// </summary>
        private static double GetGreyLevel(byte r, byte g, byte b, byte a)
        {
            //Si el color es transparente deberia considerar el blanco y no el negro
            if (a == 0)
            {
                Color blanco = Color.White;
                // A fully transparent pixel returns the luminance of white, 1.0, whatever its RGB
                // bytes are.
                return (blanco.R * 0.299 + blanco.G * 0.587 + blanco.B * 0.114) / 255;
            }

            return (r * 0.299 + g * 0.587 + b * 0.114) / 255;
        }

        /// <summary>
        /// Runs three BitmapExtensions steps in order: contrast, boolean edge detection, then
        /// colour inversion of all channels. A null input returns null.
        /// </summary>
        public static Bitmap ConvertTo1BitOutLine(Bitmap selectedSource)
        {
            Bitmap outputBitmap = selectedSource;
            Bitmap tmpBitmap = null;
            if (selectedSource != null)
            {
                // The intermediate bitmaps from each step are not disposed here.
                tmpBitmap = selectedSource.Contrast(20);
                

                // Edge detection runs on the contrast-adjusted copy, not on the source.
                outputBitmap = tmpBitmap.BooleanEdgeDetectionFilter(BitmapExtensions.BooleanFilterType.EdgeDetect, 1f, 1f, 1f,255);


                outputBitmap = outputBitmap.InvertColors(BitmapExtensions.ColourInversionType.All);

            }

            // Both branches return outputBitmap's value, null included.
            if (outputBitmap != null)
            {
                return outputBitmap;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Recolours b onto a new bitmap by testing each pixel; the bpp and cambiarColor parameters
        /// are not read. Pixels that keep any colour get Salida, and the rest become white.
        /// </summary>
        public static Bitmap ConvertirDeUnColorAOtro(ctrlPrincipal ctrl, Bitmap b, int bpp, Color Actual, Color Salida, bool cambiarColor)
        {
            // The result is a new bitmap in the default pixel format; b itself is left untouched.
            Bitmap imgRes = new Bitmap(b.Width, b.Height);

            for (int i = 0; i < b.Width; i++)
            {
                for (int j = 0; j < b.Height; j++)
                {
                    // Color.Transparent and Color.White both have R, G and B of 255, so the first
                    // two tests below compare against the same values.
                    int defaultRColor = System.Drawing.Color.Transparent.R;
                    int defaultGColor = System.Drawing.Color.Transparent.G;
                    int defaultBColor = System.Drawing.Color.Transparent.B;

                    int whiteRColor = System.Drawing.Color.White.R;
                    int whiteBColor = System.Drawing.Color.White.B;
                    int whiteGColor = System.Drawing.Color.White.G;

                    Color currentColor = b.GetPixel(i, j);

                    //corrige el error en la impresora al no omitir el detectar los pixeles del borde del bitmap
                    if ((j < 5) && (i < 5))
                    {
                        // The 5×5 block in the top-left corner is always forced to white, whatever
                        // the source holds there.
                        imgRes.SetPixel(i, j, Color.White);
                    }
                    else
                        if (currentColor.R != defaultRColor && currentColor.G != defaultGColor && currentColor.B != defaultBColor)
                        {
                            // A pixel whose three channels all differ from 255 takes Salida; for
                            // example (200, 40, 10) does, but (200, 255, 10) does not.
                            imgRes.SetPixel(i, j, Salida);
                        }
                        else
                            if (currentColor.R != whiteRColor && currentColor.G != whiteGColor && currentColor.B != whiteBColor)
                            {
                                imgRes.SetPixel(i, j, Salida);
                            }
                            else
                                if (currentColor.A == Actual.A && currentColor.R == Actual.R && currentColor.G == Actual.G && currentColor.B == Actual.B)
                                {
                                    // A pixel with at least one channel at 255 still takes Salida
                                    // if it equals Actual in all four channels, alpha included.
                                    imgRes.SetPixel(i, j, Salida);
                                }
                                else
                                {
                                    imgRes.SetPixel(i, j, Color.White);
                                }

                }
            }

            // Reduced to 1 bit per pixel when the machine name contains "TJX" or the output colour
            // has zero RGB; CopyToBpp disposes imgRes, which is only a local intermediate.
            if (ctrl.machine != null && ctrl.machine.PMAQUINA != null && ctrl.machine.PMAQUINA.NAME.ToString().Contains("TJX"))
            {
                return CopyToBpp(imgRes, 1);

            }

            else if (Salida.Name.Equals(Color.Black.ToString()) || ((Salida.R == 0 && Salida.G == 0 && Salida.B == 0)))
            {
                return CopyToBpp(imgRes, 1);
            }

            else
            {
                // Other colours keep the full-colour result so Salida is not lost to a black/white
                // palette.
                return imgRes;
            }
        }

        /// <summary>
        /// Packs alpha, red, green and blue into one int from high byte to low; A = 255, R = 1, G =
        /// 2, B = 3 gives 0xFF010203, which is negative as an int.
        /// </summary>
        public static int ColorToUInt(Color color)
        {
            return (color.A << 24) | (color.R << 16) |
                          (color.G << 8) | (color.B << 0);
        }

        /// <summary>
        /// Thresholds luminance: pixels brighter than umb become white and the rest black, in a
        /// bitmap of the same pixel format as source.
        /// </summary>
        public static Bitmap TodoLoQueNoSeaBlancoSeConvierteEnNegro(Bitmap source, int umb)
        {
            //Convierte a los pixels que no son cercanos a blanco en negro haciendo el contorno negro
            Bitmap bitmapBlancoSobreNegro = new Bitmap(source.Width, source.Height, source.PixelFormat);

            for (int x = 0; x < source.Width; x++)
            {
                for (int y = 0; y < source.Height; y++)
                {
                    Color pixel = source.GetPixel(x, y);
                    // Weighted grey using 0.3/0.59/0.11; for (100, 150, 200) it is 30 + 88.5 + 22
                    // = 140.5, truncated to 140, so with umb = 128 the pixel is white.
                    byte b = (byte)(pixel.R * .3f + pixel.G * .59f + pixel.B * .11f);
                    byte p = 0;
                    if (b > umb)
                    {
                        p = 255;
                    }
                    Color bn = Color.FromArgb(p, p, p);
                    // SetPixel throws for indexed pixel formats, so source must have a non-indexed
                    // format.
                    bitmapBlancoSobreNegro.SetPixel(x, y, bn);
                }
            }
            return bitmapBlancoSobreNegro;
        }

        /// <summary>
        /// Keeps only near-white: a pixel becomes white only if all three channels exceed 250, and
        /// everything else becomes black; alpha is ignored.
        /// </summary>
        public static Bitmap TodoLoQueNoSeaNegroSeConvierteEnBlanco(Bitmap b)
        {
            Bitmap bi = new Bitmap(b.Width, b.Height);
            for (int k = 0; k < b.Width; k++)
            {
                for (int l = 0; l < b.Height; l++)
                {
                    System.Drawing.Color bc = b.GetPixel(k, l);
                    if (bc.R > 250 && bc.G > 250 && bc.B > 250)
                    {
                        bi.SetPixel(k, l, Color.White);
                    }
                    else
                    {
                        bi.SetPixel(k, l, Color.Black);
                    }
                }
            }
            return bi;
        }

        /// <summary>
        /// Draws original through a colour matrix into a new bitmap of the same size, with each
        /// output channel set to 0.299 R + 0.587 G + 0.114 B.
        /// </summary>
        public static Bitmap MakeGrayscale3(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            using (Graphics g = Graphics.FromImage(newBitmap))
            //create some image attributes
            using (ImageAttributes attributes = new ImageAttributes())
            {

            //set the color matrix attribute
            var matrix = new System.Drawing.Imaging.ColorMatrix(new float[][]{
                        new float[] {0.299f, 0.299f, 0.299f, 0, 0},
                        new float[] {0.587f, 0.587f, 0.587f, 0, 0},
                        new float[] {0.114f, 0.114f, 0.114f, 0, 0},
                        new float[] {0,0,0,1,0},
                        new float[] {0, 0, 0, 0, 1}
           });

            // The fourth row and column carry alpha through unchanged, so transparency is kept.
            attributes.SetColorMatrix(matrix);

            // Drawing pixel-to-pixel at full size applies the matrix to every pixel without
            // scaling.
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            }
            return newBitmap;
        }

        /// <summary>
        /// Scans every pixel column by column and returns the colour of the last non-transparent
        /// pixel whose name matches red, green or blue; if none match it returns black.
        /// </summary>
        public static Color QueColorEs(Bitmap b)
        {
            Color estecolor = Color.Black;

            for (int i = 0; i < b.Width; i++)
            {
                for (int j = 0; j < b.Height; j++)
                {
                    int defaultAColor = System.Drawing.Color.Transparent.A;
                    int defaultRColor = System.Drawing.Color.Transparent.R;
                    int defaultGColor = System.Drawing.Color.Transparent.G;
                    int defaultBColor = System.Drawing.Color.Transparent.B;

                    Color currentColor = b.GetPixel(i, j);

                    // A pixel counts if any of its four channels differs from Color.Transparent,
                    // so opaque white also counts, though no case below matches it.
                    if (currentColor.A != defaultAColor || currentColor.R != defaultRColor || currentColor.G != defaultGColor || currentColor.B != defaultBColor)
                    {
                        //Color Rojo,Azul, Verde
                        switch (currentColor.Name.ToLower())
                        {
                            // Colours read with GetPixel are usually not named, so their Name is
                            // lowercase ARGB hex; (255, 255, 0, 0) gives "ffff0000" and maps to
                            // red.
                            case "red":
                                estecolor = Color.Red;
                                break;
                            case "ffff0000":
                                estecolor = Color.Red;
                                break;
                            case "green":
                                estecolor = Color.Green;
                                break;
                            // Green here is (0, 128, 0), matching Color.Green, not the
                            // full-intensity (0, 255, 0).
                            case "ff008000":
                                estecolor = Color.Green;
                                break;
                            case "blue":
                                estecolor = Color.Blue;
                                break;
                            case "ff0000ff":
                                estecolor = Color.Blue;
                                break;
                        }
                    }

                }
            }

            return estecolor;
        }

        /// <summary>
        /// Marks coloured pixels with the given colour on a white background. A non-transparent
        /// pixel gets color when at least one channel is above 60 and at least one is at or below
        /// 60; all other pixels become white.
        /// </summary>
        public static Bitmap BinaryImageParteDeOtroColor(Bitmap source, Color color)
        {
            try
            {


                // Same pixel format and resolution as the source, so an indexed source makes
                // SetPixel throw; the exception is logged and null is returned.
                Bitmap BitmapSalida = new Bitmap(source.Width, source.Height, source.PixelFormat);
                BitmapSalida.SetResolution(source.HorizontalResolution, source.VerticalResolution);

                for (int x = 0; x < source.Width; x++)
                {
                    for (int y = 0; y < source.Height; y++)
                    {
                        Color pixel = source.GetPixel(x, y);
                        int r = pixel.R;
                        int g = pixel.G;
                        int b = pixel.B;
                        // A pixel with every channel at or below 60 (near black) is sent to white.
                        if (r > 60 || g > 60 || b > 60)//tira el negro para adentro
                        {
                            if (pixel.A != 0)//Verifica que el color no sea trasparente
                            {
                                // With every channel at 230 or more the pixel counts as background
                                // and becomes white.
                                if (r < 230 || g < 230 || b < 230)
                                {

                                    if ((r > 60 && r < 120) || (g > 60 && g < 120) || (b > 60 && b < 120))
                                    {
                                        if (pixel.A != 0)
                                        {
                                            if (r < 230 || g < 230 || b < 230)
                                            {
                                                BitmapSalida.SetPixel(x, y, Color.White);
                                            }
                                        }
                                    }

                                    if (r > 60 && g < 80 && b > 60)
                                    {
                                        if (r < 230 || g < 230 || b < 230)
                                        {
                                            BitmapSalida.SetPixel(x, y, color);
                                        }
                                    }
                                    // This final test decides the outcome inside this branch,
                                    // overriding the earlier writes: all channels above 60 gives
                                    // white and otherwise color. For example (200, 40, 200) gives
                                    // color and (100, 100, 100) gives white.
                                    if (r > 60 && g > 60 && b > 60)
                                    {
                                        BitmapSalida.SetPixel(x, y, Color.White);
                                    }
                                    else
                                    {
                                        BitmapSalida.SetPixel(x, y, color);
                                    }
                                }
                                else
                                {
                                    BitmapSalida.SetPixel(x, y, Color.White);
                                }
                            }
                            else
                            {
                                BitmapSalida.SetPixel(x, y, Color.White);
                            }
                        }
                        else
                        {
                            BitmapSalida.SetPixel(x, y, Color.White);
                        }
                    }
                }
                return BitmapSalida;
            }
            catch (Exception e)
            {
                 // Logs the failing type and method name with the exception text.
                 Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Devuelve una imagen especial partiendo de una imagen bitmap
        /// El método devuelve la parte negra de la imagen origen, sin importar de que color sea, la parte que contiene
        /// color blanco, color ambar, color crema y circulos rojos los convierte en color blanco.
        /// </summary>
        /// <param name="source">El mapa de bits original.</param>
        /// <returns>
        /// Una imagen que representa la parte negra(incluyendo las sombras negras, etc) de la imagen.
        /// </returns>
        public static Bitmap BinaryImageParteNegra(Bitmap source)
        {
            // The net effect is that a pixel becomes black only when it is non-transparent and all
            // three channels are at most 60; every other pixel becomes white. For example (30, 50,
            // 10) is black and (61, 0, 0) is white.
            try
            {
                // Matching the source's pixel format means an indexed source throws in SetPixel
                // and ends in the catch with a null result.
                Bitmap bitmapSalida = new Bitmap(source.Width, source.Height, source.PixelFormat);

                bitmapSalida.SetResolution(source.HorizontalResolution, source.VerticalResolution);

                for (int x = 0; x < source.Width; x++)
                {
                    for (int y = 0; y < source.Height; y++)
                    {
                        Color pixel = source.GetPixel(x, y);
                        int r = pixel.R;
                        int g = pixel.G;
                        int b = pixel.B;

                        if (r > 60 || g > 60 || b > 60)//tira el negro para adentro
                        {
                            if (pixel.A != 0)//Verifica que el color no sea trasparente
                            {
                                if (r < 230 || g < 230 || b < 230)
                                {
                                    if ((r > 60 && r < 120) || (g > 60 && g < 120) || (b > 60 && b < 120))
                                    {
                                        if (pixel.A != 0)
                                        {
                                            if (r < 230 || g < 230 || b < 230)
                                            {
                                                bitmapSalida.SetPixel(x, y, Color.White);
                                            }
                                        }
                                    }

                                    if (r > 60 && g < 80 && b > 60)
                                    {
                                        if (r < 230 || g < 230 || b < 230)
                                        {
                                            bitmapSalida.SetPixel(x, y, Color.White);
                                        }
                                    }

                                    // Inside this branch at least one channel exceeds 60, so the
                                    // black test below always fails and the pixel ends white.
                                    if (r > 60 && g > 60 && b > 60)
                                    {
                                        bitmapSalida.SetPixel(x, y, Color.White);
                                    }
                                    //el algoritmo da color blanco a todo lo que no esta dentro de los rangos de colores caracterizados para el negro
                                    if ((r >= 0 && r <= 60) && (g >= 0 && g <= 60) && (b >= 0 && b <= 60))
                                    {
                                        bitmapSalida.SetPixel(x, y, Color.Black);
                                    }
                                    else
                                    {
                                        bitmapSalida.SetPixel(x, y, Color.White);
                                    }
                                }
                                else
                                {
                                    bitmapSalida.SetPixel(x, y, Color.White);//color de fondo
                                }
                            }
                            else
                            {
                                bitmapSalida.SetPixel(x, y, Color.White);//color de fondo
                            }
                        }
                        else
                        {
                            // Only near-black pixels reach this branch; they are black unless
                            // fully transparent.
                            if ((pixel.A != 0)//Verifica que el color no sea trasparente
                                && ((r >= 0 && r <= 60) && (g >= 0 && g <= 60) && (b >= 0 && b <= 60)))//es negro
                            {
                                bitmapSalida.SetPixel(x, y, Color.Black);
                            }
                            else
                            {
                                bitmapSalida.SetPixel(x, y, Color.White);//color de fondo
                            }
                        }
                    }
                }
                return bitmapSalida;
            }
            catch (Exception e)
            {
                // Failures are logged with the qualified method name and reported as null.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns the full contents of the file at ruta. Because the file is opened with
        /// OpenOrCreate, a missing path creates an empty file and returns an empty array.
        /// </summary>
        public static byte[] Imagen_A_Bytes(string ruta)
        {
            using (FileStream fileStream = new FileStream(ruta, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(fileStream))
            {
                byte[] matrizBytes = new byte[fileStream.Length];

                // Convert.ToInt32 throws OverflowException for files longer than int.MaxValue
                // bytes.
                return reader.ReadBytes(Convert.ToInt32(fileStream.Length));
            }
        }

        public static Image Bytes_A_Imagen(byte[] ImgBytes)
        {
            // The stream is not disposed: GDI+ may read from it for as long as the bitmap lives,
            // so it must stay open while the image is in use.
            MemoryStream ms = new MemoryStream(ImgBytes);
            return new Bitmap(ms);
        }

        /// <summary>
        /// Returns the same bitmap instance it receives on both paths, so the caller gets no new
        /// object to dispose.
        /// </summary>
        public static Bitmap VaryQualityLevel(Bitmap bmp1)
        {
            try
            {               
                ImageCodecInfo jpgEncoder = GetEncoder(ImageFormat.Jpeg);

                // Create an Encoder object based on the GUID

                // for the Quality parameter category.
                System.Drawing.Imaging.Encoder myEncoder =
                    System.Drawing.Imaging.Encoder.Quality;

                // Create an EncoderParameters object.
                // An EncoderParameters object has an array of EncoderParameter
                // objects. In this case, there is only one
                // EncoderParameter object in the array.
                EncoderParameters myEncoderParameters = new EncoderParameters(1);

                EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 100L);
                myEncoderParameters.Param[0] = myEncoderParameter;

                return bmp1;
            }
            catch
            {
                return bmp1;
            }

        }

        /// <summary>
        /// Looks through the installed GDI+ decoders for one whose format GUID matches format, and
        /// returns null when none does.
        /// </summary>
        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {

            // Get image codecs for all image formats 
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

            // Find the correct image codec
            for (int i = 0; i < codecs.Length; i++)
            {
                // Compares the codec's FormatID with the ImageFormat GUID; the first match wins.
                if (codecs[i].FormatID == format.Guid)
                {
                    // Return image codec
                    return codecs[i];
                }
            }

            // Unknown image codec
            return null;
        }

        /// <summary>
        /// Serialises the image to a byte array through ImageConverter; ImageComparator compares
        /// images by this output.
        /// </summary>
        public static byte[] ImageToByte(Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }

        /// <summary>
        /// Two images are equal if both are null, or if their size, flags and ImageConverter bytes
        /// all match exactly; one null and one non-null gives false.
        /// </summary>
        public static bool ImageComparator(Bitmap imgA, Bitmap imgB)
        {
            //A and B must be equal
            bool isEquals = true;

            //A or B may be null
            if (imgA == null && imgB == null)
            {
                return true;
            }

            if (imgA == null && imgB != null)
            { 
                return false;
            }

            if (imgB == null && imgA != null)
            {
                return false;
            }

            // Size and flags are checked first so that images which clearly differ skip the more
            // costly serialisation.
            if (imgA.Size != imgB.Size)
            { 
                return false;
            }

            if(imgA.Flags != imgB.Flags)
            {
                return false;
            }

            //Byte/Bits on image Representation/Codification
            byte[] bytesImageA = ImageToByte(imgA);
            byte[] bytesImageB = ImageToByte(imgB);
            
            //Must have the same bytes quantity
            if (bytesImageB.Length != bytesImageA.Length)
            {
                return false;
            }

            //must have the same bytes
            for (var i = 0; i < bytesImageA.Length; i++)
            {
                // Returns at the first byte that differs; for example arrays {1, 2, 3} and {1, 5,
                // 3} stop at index 1.
                if (bytesImageA[i] != bytesImageB[i])
                {
                    return false;
                }
            }
            return isEquals;
        }


        /// <summary>
        /// Locks the bitmap and copies its raw bytes
        /// </summary>
        private static byte[] GetImageBytes(Bitmap image, ImageLockMode lockMode, out BitmapData bmpData)
        {
            // Locks the whole image in its own pixel format, so the byte layout depends on that
            // format; the caller must later call UnlockBits with the returned bmpData.
            bmpData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height),
              lockMode, image.PixelFormat);

            // Copies stride times height bytes, so the row padding is included in the buffer.
            byte[] data = new byte[bmpData.Stride * image.Height];
            System.Runtime.InteropServices.Marshal.Copy(bmpData.Scan0, data, 0, data.Length);

            return data;
        }

        /// <summary>
        /// Writes a grey copy through raw locked bytes, reading three bytes per pixel, so the
        /// source must be 24bpp. Both bitmaps share one format, which lets imageData.Stride index
        /// the target too.
        /// </summary>
        private static Bitmap CreateGrayScaleBitmap(Bitmap source)
        {
            Bitmap targetImage = new Bitmap(source.Width, source.Height, source.PixelFormat);

            BitmapData targetData;
            BitmapData imageData;
            byte[] imageBytes = GetImageBytes(source, ImageLockMode.ReadOnly, out imageData);
            byte[] targetBytes = GetImageBytes(targetImage, ImageLockMode.ReadWrite, out targetData);

            for (int y = 0; y < source.Height; y++)
            for (int x = 0; x < source.Width; x++)
            {
                int i = y * imageData.Stride + x * 3;
                // In 24bpp memory the byte at i + 2 is red and the byte at i is blue, so the 0.3
                // weight applies to red and 0.11 to blue whatever the variable names say.
                float bluePixel = imageBytes[i + 2] * 0.3f;
                float greenPixel = imageBytes[i + 1] * 0.59f;
                float redPixel = imageBytes[i] * 0.11f;

                // Convert pixel into "gray pixel" (the correct term I don't know).
                byte p = (byte)(bluePixel + greenPixel + redPixel);

                // All three channel bytes get the same value; for (R, G, B) = (100, 150, 200) that
                // is 30 + 88.5 + 22 = 140.
                targetBytes[i + 2] = targetBytes[i + 1] = targetBytes[i] = p;
            }

            // The edited buffer must be copied back before unlocking, or the target keeps its
            // original bytes.
            System.Runtime.InteropServices.Marshal.Copy(targetBytes, 0, targetData.Scan0, targetBytes.Length);

            source.UnlockBits(imageData);
            targetImage.UnlockBits(targetData);

            return targetImage;
        }
    }
}
