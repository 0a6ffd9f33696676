using System;
using System.Drawing;
using System.Drawing.Text;
using System.Text;

namespace BRIRITOR.Editor.Core.Control.VoicePickCode
{
    /// <summary>
    /// Voice Pick Code de las etiquetas de trazabilidad (PTI): 4 digitos calculados con el CRC-16 ANSI
    /// (polinomio x16 + x15 + x2 + 1) del texto GTIN + lote + fecha (AAMMDD, opcional), modulo 10000.
    /// Se imprime con los dos primeros digitos pequeños y los dos ultimos grandes.
    /// </summary>
    public static class VoicePickCode
    {
        /// <summary>
        /// Ejemplo: GTIN 10850510002011 y lote 46587443HG234 dan "6359".
        /// </summary>
        public static string Compute(string gtin, string lote, string date)
        {
            StringBuilder plainText = new StringBuilder();
            plainText.Append(gtin ?? string.Empty);
            plainText.Append(lote ?? string.Empty);
            if (!string.IsNullOrEmpty(date))
            {
                // La fecha va como AAMMDD, sin separadores
                foreach (char c in date)
                {
                    if (char.IsDigit(c))
                        plainText.Append(c);
                }
            }

            ushort crc = 0;
            foreach (byte b in Encoding.ASCII.GetBytes(plainText.ToString()))
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 1) != 0)
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    else
                        crc = (ushort)(crc >> 1);
                }
            }

            return (crc % 10000).ToString("0000");
        }

        /// <summary>
        /// Dibuja el codigo con la altura dada en pixeles: los dos digitos pequeños en negro y los dos grandes
        /// en blanco sobre un recuadro negro.
        /// </summary>
        public static Bitmap getBitmap(short height, string code)
        {
            if (height <= 0)
                height = 1;
            if (code == null)
                code = string.Empty;
            code = code.PadLeft(4, '0');
            string pequenos = code.Substring(0, code.Length - 2);
            string grandes = code.Substring(code.Length - 2);

            using (Font fuenteGrande = new Font(FontFamily.GenericSansSerif, Math.Max(1f, height * 0.75f), FontStyle.Bold, GraphicsUnit.Pixel))
            using (Font fuentePequena = new Font(FontFamily.GenericSansSerif, Math.Max(1f, height * 0.4f), FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SizeF tamPequenos;
                SizeF tamGrandes;
                using (Bitmap medida = new Bitmap(1, 1))
                using (Graphics gm = Graphics.FromImage(medida))
                {
                    tamPequenos = gm.MeasureString(pequenos, fuentePequena);
                    tamGrandes = gm.MeasureString(grandes, fuenteGrande);
                }

                int anchoPequenos = (int)Math.Ceiling(tamPequenos.Width);
                int anchoGrandes = (int)Math.Ceiling(tamGrandes.Width);
                Bitmap bmp = new Bitmap(Math.Max(1, anchoPequenos + anchoGrandes), height);

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    g.Clear(Color.White);
                    g.DrawString(pequenos, fuentePequena, Brushes.Black, 0, (height - tamPequenos.Height) / 2);
                    g.FillRectangle(Brushes.Black, anchoPequenos, 0, anchoGrandes, height);
                    g.DrawString(grandes, fuenteGrande, Brushes.White, anchoPequenos, (height - tamGrandes.Height) / 2);
                }
                return bmp;
            }
        }
    }
}
