using System.Drawing;
using System.Drawing.Text;
using System.Text;

namespace BRIRITOR.Editor.Core.Control.VoicePickCode
{
    /// <summary>
    /// Voice Pick Code de las etiquetas de trazabilidad de producto fresco: cuatro cifras sacadas
    /// del CRC-16 del GTIN, el lote y la fecha.
    /// </summary>
    public static class VoicePickCode
    {
        /// <summary>
        /// CRC-16 (polinomio 0x8005 reflejado, inicio 0) del texto GTIN + lote + fecha; las cuatro
        /// últimas cifras de su valor decimal.
        /// </summary>
        public static string Compute(string gtin, string lote, string fecha)
        {
            byte[] datos = Encoding.ASCII.GetBytes((gtin ?? string.Empty) + (lote ?? string.Empty) + (fecha ?? string.Empty));
            int crc = 0;
            foreach (byte b in datos)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return (crc % 10000).ToString("D4");
        }

        /// <summary>
        /// Imagen del código: las dos primeras cifras pequeñas y las dos últimas grandes, en blanco
        /// sobre un recuadro negro. alto es la altura en píxeles.
        /// </summary>
        public static Bitmap getBitmap(short alto, string codigo)
        {
            if (alto < 8) alto = 8;
            if (codigo == null) codigo = string.Empty;
            codigo = codigo.PadLeft(4, '0');
            string pequeno = codigo.Substring(0, 2);
            string grande = codigo.Substring(2);
            int ancho = alto * 2;
            Bitmap imagen = new Bitmap(ancho, alto);
            using (Graphics g = Graphics.FromImage(imagen))
            using (Font fuentePequena = new Font("Arial", alto * 0.35f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Font fuenteGrande = new Font("Arial", alto * 0.7f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                g.Clear(Color.White);
                int anchoPequeno = (int)(ancho * 0.35);
                StringFormat centrado = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(pequeno, fuentePequena, Brushes.Black, new RectangleF(0, 0, anchoPequeno, alto), centrado);
                RectangleF recuadro = new RectangleF(anchoPequeno, 0, ancho - anchoPequeno, alto);
                g.FillRectangle(Brushes.Black, recuadro);
                g.DrawString(grande, fuenteGrande, Brushes.White, recuadro, centrado);
            }
            return imagen;
        }
    }
}
