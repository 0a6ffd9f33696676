/*
 * Gathers helpers for ctrlPrincipal that find installed font files, convert between bytes and hex
 * text, and rebuild a GDI+ bitmap from a framed byte payload. They also print BMP header fields
 * and rotate or position bitmaps according to an object's Rotation. byteArrayToImage chains
 * ByteArrayToString, UnescapeHex, HexStringToBytes and leerBitmap in that order, and any failure
 * along that chain ends as a null image.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Media.Imaging;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
        /// <summary>
        /// Matching is a case-insensitive substring test on registry value names, so a query of
        /// "ar" matches any name containing "AR" in any case. Each path is the fixed Windows Fonts
        /// folder plus the value's data, and only files that exist are returned. Any exception
        /// yields an empty array, including a missing key, since OpenSubKey then returns null and
        /// GetValueNames throws.
        /// </summary>
        public string[] getFontFileNamesRutasCompleta(String font)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);//Log

            try
            {
                List<string> response = new List<string>();

                Microsoft.Win32.RegistryKey installedFonts;
                installedFonts = Microsoft.Win32.Registry.LocalMachine;
                installedFonts = installedFonts.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
                string[] fontNames = installedFonts.GetValueNames();

                for (int fontValue = 0; fontValue < fontNames.Length; fontValue++)
                {
                    string fontCopy = fontNames[fontValue];
                    if (fontCopy.ToUpper().Contains(font.ToUpper()))
                    {
                        if (System.IO.File.Exists(@"C:\Windows\Fonts\" + (installedFonts.GetValue(fontCopy)).ToString()))
                        {
                            response.Add(@"C:\Windows\Fonts\" + (installedFonts.GetValue(fontCopy)).ToString());
                        }
                    }
                }

                installedFonts.Close();

                fontNames = response.ToArray();

                return fontNames;

            }
            catch
            {
                return new string[0];
            }
        }

        /// <summary>
        /// Emits two lower-case hex digits per byte, so {0x7C, 0x0A} becomes "7c0a". The lower case
        /// matters because UnescapeHex matches only lower-case digits.
        /// </summary>
        public string ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        #region Bitmap

        /// <summary>
        /// Convierte una cadena hexadecimal en un Array de bytes
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        private byte[] HexStringToBytes(string hex)
        {
            try
            {
                // Bytes are read in pairs of characters. Odd-length input such as "abc" makes
                // Substring(2, 2) throw, and any non-hex digit makes Convert.ToByte throw; both
                // cases return null.
                var bytes = new byte[hex.Length / 2];
                var j = 0;
                for (int i = 0; i < hex.Length; i = i + 2)
                {
                    bytes[j] = Convert.ToByte(hex.Substring(i, 2), 16);
                    j++;
                }

                return bytes;

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces each aligned pair sequence 7c 5b, 7c 5c or 7c 5d with 7b, 7c or 7d, so "7c5c41"
        /// becomes "7c41". All other pairs are copied unchanged, and a trailing odd character is
        /// kept through Math.Min.
        /// </summary>
        private static string UnescapeHex(string hex)
        {
            StringBuilder sb = new StringBuilder(hex.Length);
            for (int i = 0; i < hex.Length; i += 2)
            {
                // Whole bytes only, in one pass, so an unescaped 7C is not read again with the byte after it.
                if (i + 3 < hex.Length && string.CompareOrdinal(hex, i, "7c5", 0, 3) == 0 && hex[i + 3] >= 'b' && hex[i + 3] <= 'd')
                {
                    sb.Append('7').Append(hex[i + 3]);
                    // This extra 2 plus the loop's own 2 consumes both input bytes of the escape.
                    i += 2;
                }
                else
                    sb.Append(hex, i, Math.Min(2, hex.Length - i));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Convierte un Array de bytes con la información de una imagen en un objeto de tipo Image
        /// </summary>
        /// <param name="byteArrayIn"></param>
        /// <returns></returns>
        public System.Drawing.Image byteArrayToImage(byte[] byteArrayIn)
        {
            try
            {
                var parseado = ByteArrayToString(byteArrayIn);
                // Offsets count hex characters, two per byte. These steps drop the first 2 bytes,
                // then the last 2, then 5 more from the front, so a 20-byte input keeps original
                // bytes 7 to 17. Input that is too short throws and returns null.
                parseado = parseado.Substring(4, parseado.Length - 4);
                parseado = parseado.Substring(0, parseado.Length - 4);
                parseado = parseado.Substring(10, parseado.Length - 10);
                parseado = UnescapeHex(parseado);

                // leerBitmap only prints header fields. It throws on fewer than 54 bytes or on a
                // null array, which the catch turns into null before any Bitmap is built.
                leerBitmap(HexStringToBytes(parseado));

                var bmp = new Bitmap(new MemoryStream(HexStringToBytes(parseado)));

                return bmp;

            }
            catch (System.Exception)
            {
                return null;
            }



        }
        /// <summary>
        /// Convierte una imagen de tipo BitmapImage en un objeto de tipo imagen
        /// </summary>
        /// <param name="bitmapImage"></param>
        /// <returns></returns>
        private Bitmap BitmapImage2Bitmap(BitmapImage bitmapImage)
        {
            // The WPF image is encoded as BMP into memory and loaded by GDI+. It is then copied
            // with new Bitmap(bitmap) so the returned bitmap no longer depends on the stream that
            // the using blocks dispose.
            using (MemoryStream outStream = new MemoryStream())
            {
                BmpBitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapImage));
                enc.Save(outStream);
                using (Bitmap bitmap = new Bitmap(outStream))
                {
                    return new Bitmap(bitmap);
                }
            }
        }

        /// <summary>
        /// Lee la información de una imagen
        /// </summary>
        /// <param name="bitmap"></param>
        public void leerBitmap(byte[] bitmap)
        {
            // The 54 bytes are the BMP file header plus the 40-byte info header. Fields are
            // assembled little-endian.
            int tamańo = 54;

            byte[] bytesCabecera = new byte[tamańo];

            for (int x = 0; x < tamańo; x++)
                bytesCabecera[x] = bitmap[x];

            //La marca los dos primeros bytes, los caracteres grabados son "BM"
            char b = Convert.ToChar(bytesCabecera[0]);
            char m = Convert.ToChar(bytesCabecera[1]);
            Console.WriteLine("Marca del fichero: {0}{1}", b, m);

            //Los bytes 18, 19, 20 y 21 indican el ancho en píxel. 
            int ancho = bytesCabecera[18] + (bytesCabecera[19] * 256) + (bytesCabecera[20] * 256 * 256) + (bytesCabecera[21] * 256 * 256 * 256);
            // Width bytes 20 03 00 00 give 32 + 3*256 = 800.
            Console.WriteLine("Ancho: {0}", ancho);

            //Lo mismo sucede con el alto, que ocupa los bytes 22 al 25.
            int alto = bytesCabecera[22] + (bytesCabecera[23] * 256) + (bytesCabecera[24] * 256 * 256) + (bytesCabecera[25] * 256 * 256 * 256);
            // A top-down BMP stores a negative height. With bytes 9C FF FF FF, 255*256^3 wraps in
            // the default unchecked context, and the sum comes out as -100.
            Console.WriteLine("Alto: {0}", alto);

            //Byte 30, indica si hay compresión.
            int compresion = bytesCabecera[30];
            // Only the low byte of the four-byte compression field is read, and values other than
            // 0 to 2 print nothing.
            switch (compresion)
            {
                case 0: Console.WriteLine("Sin compresión"); break;
                case 1: Console.WriteLine("Compresión RLE 8 bits"); break;
                case 2: Console.WriteLine("Compresión RLE 4 bits"); break;
            }

            //Resolucion Horizontal Bytes 38 a 41
            int ResH = bytesCabecera[38] + (bytesCabecera[39] * 256) + (bytesCabecera[40] * 256 * 256) + (bytesCabecera[41] * 256 * 256 * 256);
            // BMP stores both resolutions in pixels per metre.
            Console.WriteLine("Resolución Horiz.: {0}", ResH);

            //Resolucion Vertical Bytes 42 a 45
            int ResV = bytesCabecera[42] + (bytesCabecera[43] * 256) + (bytesCabecera[44] * 256 * 256) + (bytesCabecera[45] * 256 * 256 * 256);
            Console.WriteLine("Resolución Vertical: {0}", ResV);
        }

        #endregion Bitmap

        /// <summary>
        /// RotateFlip changes bmp in place. Rotate270FlipNone turns it a quarter counter-clockwise,
        /// and the ref parameter is never reassigned.
        /// </summary>
        public void rotarBitmapRender(ref Bitmap bmp)
        {
            bmp.RotateFlip(RotateFlipType.Rotate270FlipNone); //Antihorario
        }

        /// <summary>
        /// Turns the bitmap by the opposite amount for each stored angle: 270 gets a clockwise
        /// quarter and 90 gets a counter-clockwise quarter. Rotate_0 and any unlisted value leave
        /// it as is.
        /// </summary>
        public void rotarBitmapRenderSegunRotacionAlAbrir(ref Bitmap bmp, BaseObject obj)
        {
            switch (obj.Rotation)
            {
                case RotationAngle.Rotate_270:
                    bmp.RotateFlip(RotateFlipType.Rotate90FlipNone); //Horario
                    break;
                case RotationAngle.Rotate_180:
                    bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case RotationAngle.Rotate_90:
                    bmp.RotateFlip(RotateFlipType.Rotate270FlipNone); //Antihorario
                    break;
            }
        }
        /// <summary>
        /// Performs the same quarter turn as rotarBitmapRender.
        /// </summary>
        public void rotarBitmapRender270(ref Bitmap bmp)
        {
            bmp.RotateFlip(RotateFlipType.Rotate270FlipNone); //Antihorario
        }

        /// <summary>
        /// Sets fixed coordinates per rotation. For Rotate_90 with objectWidth 200, X becomes 210
        /// and Y becomes 10. Rotations not listed leave the position unchanged.
        /// </summary>
        private void CambiarPosicionAntesDeEnviarARender(ref BaseObject objeto)
        {
            switch (objeto.Rotation)
            {
                case RotationAngle.Rotate_0:
                    objeto.PositionX = 10;
                    objeto.PositionY = 10;
                    break;
                case RotationAngle.Rotate_90:
                    objeto.PositionY = 10;
                    objeto.PositionX = objeto.objectWidth + 10;
                    break;
                case RotationAngle.Rotate_180:
                    objeto.PositionX = 500;
                    objeto.PositionY = objeto.objectHeight;
                    break;
                case RotationAngle.Rotate_270:
                    objeto.PositionX = 40;
                    objeto.PositionY = 60;
                    break;
            }
        }
    }
}
