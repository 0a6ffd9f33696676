// Stand-in for the Neodynamic BarcodeProfessional Windows Forms barcode control, which no registry
// serves. It holds only the members the program uses and draws the barcode with ZXing.Net for every
// symbology ZXing.Net writes, and with Debian's libzint (libzint-dev 2.11, called through P/Invoke,
// its zint_symbol mirrored below) for the others the barcode dialog and the GS1 wizard offer:
// Industrial 2 of 5, Pharmacode, Micro and Macro PDF417, the GS1 DataBar family and the GS1
// composites, whose data is "linear part|2D part". Data that the symbology cannot hold, and a
// symbology neither writes, make GetBarcodeImage throw: the callers catch that and show their error
// image, as they do for an invalid code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix.Encoder;
using ZXing.OneD;

namespace Neodynamic.WinControls.BarcodeProfessional
{
    public class BarcodeProfessional : Control
    {
        /// <summary>Resolution of GetBarcodeImage() and of the Pixel unit.</summary>
        private const float PantallaDpi = 96f;

        public Symbology Symbology { get; set; } = Symbology.Code128;
        public string Code { get; set; } = string.Empty;
        public BarcodeUnit BarcodeUnit { get; set; } = BarcodeUnit.Pixel;

        // Sizes, in BarcodeUnit. A module size of 0 falls back to BarWidth.
        public double BarWidth { get; set; } = 1;
        public double BarHeight { get; set; } = 50;
        public double QRCodeModuleSize { get; set; }
        public double DataMatrixModuleSize { get; set; }
        public double AztecCodeModuleSize { get; set; }
        public double QuietZoneWidth { get; set; }
        public double TopMargin { get; set; }
        public double BearerBarWidth { get; set; } = 1;
        public BearerBarStyle BearerBarStyle { get; set; } = BearerBarStyle.None;

        // Kept as set: ZXing.Net and libzint fix bar ratios, guard bars and Pharmacode bars themselves.
        public double BarRatio { get; set; } = 2;
        public double BarWidthAdjustment { get; set; }
        public bool GuardBar { get; set; }
        public double GuardBarHeight { get; set; }
        public double PharmacodeThinBarWidth { get; set; }
        public double PharmacodeThickBarWidth { get; set; }
        public double PharmacodeBarsSpacing { get; set; }
        public int SegmentsPerRow { get; set; } = 4;
        public bool Extended { get; set; }
        public bool DisplayChecksum { get; set; }
        public bool DisplayStartStopChar { get; set; }
        public bool DisplayLightMarginIndicator { get; set; }

        public bool AddChecksum { get; set; }
        public CodabarStartStopChar CodabarStartChar { get; set; } = CodabarStartStopChar.A;
        public CodabarStartStopChar CodabarStopChar { get; set; } = CodabarStartStopChar.A;
        public Supplement EanUpcSupplement { get; set; } = Supplement.None;
        public string EanUpcSupplementCode { get; set; } = string.Empty;

        public QRCodeEncoding QRCodeEncoding { get; set; } = QRCodeEncoding.Automatic;
        public QRCodeErrorCorrectionLevel QRCodeErrorCorrectionLevel { get; set; } = QRCodeErrorCorrectionLevel.M;
        public QRCodeVersion QRCodeVersion { get; set; } = QRCodeVersion.Automatic;
        public string QRCodeByteEncodingName { get; set; } = string.Empty;
        /// <summary>~dNNN in the code stands for the character with decimal code NNN.</summary>
        public bool QRCodeProcessTilde { get; set; }
        public DataMatrixEncoding DataMatrixEncoding { get; set; } = DataMatrixEncoding.AutoSelect;
        public DataMatrixFormat DataMatrixFormat { get; set; } = DataMatrixFormat.Auto;
        public string DataMatrixByteEncodingName { get; set; } = string.Empty;

        // Colours and human readable text.
        public Color BarColor { get; set; } = Color.Black;
        public Color BorderColor { get; set; } = Color.Black;
        public Color TextForeColor { get; set; } = Color.Black;
        public bool DisplayCode { get; set; } = true;
        public Alignment CodeAlignment { get; set; } = Alignment.BelowCenter;

        /// <summary>The barcode at screen resolution.</summary>
        public Image GetBarcodeImage()
        {
            return GetBarcodeImage(PantallaDpi);
        }

        /// <summary>The barcode drawn at <paramref name="dpi"/> dots per inch.</summary>
        public Image GetBarcodeImage(float dpi)
        {
            return Dibujar(dpi);
        }

        /// <summary>The barcode drawn at <paramref name="dpi"/> and stretched to <paramref name="size"/>
        /// (in BarcodeUnit).</summary>
        public Image GetBarcodeImage(float dpi, SizeF size)
        {
            Bitmap imagen = Dibujar(dpi);
            int ancho = (int)Math.Round(size.Width * PixelesPorUnidad(dpi));
            int alto = (int)Math.Round(size.Height * PixelesPorUnidad(dpi));
            if (ancho <= 0 || alto <= 0)
            {
                return imagen;
            }
            Bitmap escalada = new Bitmap(imagen, ancho, alto);
            imagen.Dispose();
            return escalada;
        }

        #region Dibujo

        private double PixelesPorUnidad(float dpi)
        {
            switch (BarcodeUnit)
            {
                case BarcodeUnit.Millimeter: return dpi / 25.4;
                case BarcodeUnit.Cm: return dpi / 2.54;
                default: return dpi / PantallaDpi;
            }
        }

        private static int Pixeles(double valor, double ppu)
        {
            return Math.Max(0, (int)Math.Round(valor * ppu));
        }

        private Bitmap Dibujar(float dpi)
        {
            if (Code == null)
            {
                throw new ArgumentException("The barcode has no code.");
            }
            BarcodeFormat formato;
            string datos = Code;
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.MARGIN] = 0;
            bool dosD = true;
            double modulo;
            switch (Symbology)
            {
                case Symbology.QRCode:
                case Symbology.myQR:
                case Symbology.QRGS1:
                    formato = BarcodeFormat.QR_CODE;
                    modulo = QRCodeModuleSize;
                    datos = Tilde(datos);
                    hints[EncodeHintType.ERROR_CORRECTION] = QRCodeErrorCorrectionLevel.ToString();
                    string juego = QRCodeByteEncodingName;
                    if (string.IsNullOrEmpty(juego) && (QRCodeEncoding == QRCodeEncoding.MixedModeUtf8 || QRCodeEncoding == QRCodeEncoding.ExtendedChannelInterpretationUTF8))
                    {
                        juego = "utf-8";
                    }
                    if (!string.IsNullOrEmpty(juego))
                    {
                        hints[EncodeHintType.CHARACTER_SET] = juego;
                    }
                    if (QRCodeEncoding == QRCodeEncoding.MixedModeUtf8 || QRCodeEncoding == QRCodeEncoding.Byte)
                    {
                        hints[EncodeHintType.DISABLE_ECI] = true;
                    }
                    if (Symbology == Symbology.QRGS1)
                    {
                        hints[EncodeHintType.GS1_FORMAT] = true;
                        datos = Gs1(datos, '\u001d');
                    }
                    break;
                case Symbology.DataMatrix:
                case Symbology.myDataMatrix:
                case Symbology.GS1DataMatrix:
                    formato = BarcodeFormat.DATA_MATRIX;
                    modulo = DataMatrixModuleSize;
                    datos = Tilde(datos);
                    if (DataMatrixEncoding == DataMatrixEncoding.ASCII)
                    {
                        hints[EncodeHintType.DATA_MATRIX_DEFAULT_ENCODATION] = Encodation.ASCII;
                    }
                    if (!string.IsNullOrEmpty(DataMatrixByteEncodingName))
                    {
                        hints[EncodeHintType.CHARACTER_SET] = DataMatrixByteEncodingName;
                    }
                    Match tamano = Regex.Match(DataMatrixFormat.ToString(), @"(\d+)x(\d+)");
                    if (tamano.Success)
                    {
                        // Rows x columns; ZXing.Net takes columns x rows.
                        Dimension dimension = new Dimension(int.Parse(tamano.Groups[2].Value), int.Parse(tamano.Groups[1].Value));
                        hints[EncodeHintType.MIN_SIZE] = dimension;
                        hints[EncodeHintType.MAX_SIZE] = dimension;
                        hints[EncodeHintType.DATA_MATRIX_SHAPE] = dimension.Width == dimension.Height ? SymbolShapeHint.FORCE_SQUARE : SymbolShapeHint.FORCE_RECTANGLE;
                    }
                    if (Symbology == Symbology.GS1DataMatrix)
                    {
                        hints[EncodeHintType.GS1_FORMAT] = true;
                        datos = Gs1(datos, '\u001d');
                    }
                    break;
                case Symbology.PDF417:
                case Symbology.CompactPDF417:
                    formato = BarcodeFormat.PDF_417;
                    modulo = BarWidth;
                    datos = Tilde(datos);
                    hints[EncodeHintType.PDF417_COMPACT] = Symbology == Symbology.CompactPDF417;
                    break;
                case Symbology.AztecCode:
                    formato = BarcodeFormat.AZTEC;
                    modulo = AztecCodeModuleSize;
                    datos = Tilde(datos);
                    break;
                default:
                    dosD = false;
                    modulo = BarWidth;
                    formato = ZintSimbologias.ContainsKey(Symbology) ? default(BarcodeFormat) : Lineal(ref datos, hints);
                    break;
            }
            if (modulo <= 0)
            {
                modulo = BarWidth;
            }

            BitMatrix matriz = ZintSimbologias.TryGetValue(Symbology, out (int, int) zint) ? Zint(zint, datos, ref dosD) : new MultiFormatWriter().encode(datos, formato, 0, 0, hints);
            bool[] suplemento = dosD ? null : Suplemento(formato);

            double ppu = PixelesPorUnidad(dpi);
            int px = Math.Max(1, Pixeles(modulo, ppu));
            int margen = Pixeles(QuietZoneWidth, ppu);
            int arriba = Pixeles(TopMargin, ppu);
            int borde = BearerBarStyle == BearerBarStyle.None || BearerBarStyle == BearerBarStyle.TriangleBar ? 0 : Math.Max(1, Pixeles(BearerBarWidth, ppu));
            int anchoSuplemento = suplemento == null ? 0 : (9 + suplemento.Length) * px;
            int anchoBarras = matriz.Width * px + anchoSuplemento;
            int altoBarras = dosD ? matriz.Height * px : Math.Max(1, Pixeles(BarHeight, ppu));

            string texto = !dosD && DisplayCode ? Code : null;
            Font fuente = Font;
            int altoTexto = 0;
            if (!string.IsNullOrEmpty(texto))
            {
                // The font size is in points, so the text grows with the resolution as the bars do.
                fuente = new Font(Font.FontFamily, Font.SizeInPoints * dpi / 72f, Font.Style, GraphicsUnit.Pixel);
                altoTexto = (int)Math.Ceiling(fuente.GetHeight());
            }
            bool textoArriba = CodeAlignment == Alignment.AboveCenter;

            int ancho = anchoBarras + 2 * margen + 2 * borde;
            int alto = arriba + altoBarras + altoTexto + 2 * borde + (dosD ? 2 * margen : 0);
            Bitmap imagen = new Bitmap(Math.Max(1, ancho), Math.Max(1, alto));
            imagen.SetResolution(dpi, dpi);
            using (Graphics g = Graphics.FromImage(imagen))
            using (SolidBrush barras = new SolidBrush(BarColor))
            {
                g.Clear(Color.White);
                int x0 = borde + margen;
                int y0 = arriba + borde + (dosD ? margen : 0) + (textoArriba ? altoTexto : 0);
                for (int y = 0; y < (dosD ? matriz.Height : 1); y++)
                {
                    for (int x = 0; x < matriz.Width; x++)
                    {
                        if (matriz[x, y])
                        {
                            g.FillRectangle(barras, x0 + x * px, y0 + y * px, px, dosD ? px : altoBarras);
                        }
                    }
                }
                if (suplemento != null)
                {
                    int xs = x0 + (matriz.Width + 9) * px;
                    for (int x = 0; x < suplemento.Length; x++)
                    {
                        if (suplemento[x])
                        {
                            g.FillRectangle(barras, xs + x * px, y0, px, altoBarras);
                        }
                    }
                }
                if (borde > 0)
                {
                    using (SolidBrush marco = new SolidBrush(BorderColor))
                    {
                        int yb = y0 - borde - (dosD ? margen : 0);
                        int altoMarco = altoBarras + 2 * borde + (dosD ? 2 * margen : 0);
                        g.FillRectangle(marco, 0, yb, ancho, borde);
                        g.FillRectangle(marco, 0, yb + altoMarco - borde, ancho, borde);
                        if (BearerBarStyle == BearerBarStyle.Frame)
                        {
                            g.FillRectangle(marco, 0, yb, borde, altoMarco);
                            g.FillRectangle(marco, ancho - borde, yb, borde, altoMarco);
                        }
                    }
                }
                if (altoTexto > 0)
                {
                    using (SolidBrush pluma = new SolidBrush(TextForeColor))
                    using (StringFormat centro = new StringFormat { Alignment = StringAlignment.Center })
                    {
                        int yt = textoArriba ? arriba + borde : y0 + altoBarras + borde;
                        g.DrawString(texto, fuente, pluma, new RectangleF(0, yt, ancho, altoTexto), centro);
                    }
                    fuente.Dispose();
                }
            }
            return imagen;
        }

        /// <summary>The ZXing.Net format of a linear symbology, with the data it expects.</summary>
        private BarcodeFormat Lineal(ref string datos, Dictionary<EncodeHintType, object> hints)
        {
            switch (Symbology)
            {
                case Symbology.Code128:
                case Symbology.Code128_Automatic:
                    return BarcodeFormat.CODE_128;
                case Symbology.Code128A:
                case Symbology.Code128_A:
                    hints[EncodeHintType.FORCE_CODE_SET] = "A";
                    return BarcodeFormat.CODE_128;
                case Symbology.Code128B:
                case Symbology.Code128_B:
                    hints[EncodeHintType.FORCE_CODE_SET] = "B";
                    return BarcodeFormat.CODE_128;
                case Symbology.Code128C:
                case Symbology.Code128_C:
                    hints[EncodeHintType.FORCE_CODE_SET] = "C";
                    return BarcodeFormat.CODE_128;
                case Symbology.UccEan128:
                case Symbology.GS1_128:
                case Symbology.Code128GS1:
                case Symbology.EAN128FNC1:
                    hints[EncodeHintType.GS1_FORMAT] = true;
                    datos = Gs1(datos, '\u00f1');
                    return BarcodeFormat.CODE_128;
                case Symbology.EAN13:
                    return BarcodeFormat.EAN_13;
                case Symbology.ISBN:
                case Symbology.ISBN13:
                    datos = Regex.Replace(datos, "[^0-9Xx]", "");
                    if (datos.Length == 9 || datos.Length == 10)
                    {
                        datos = "978" + datos.Substring(0, 9);
                    }
                    return BarcodeFormat.EAN_13;
                case Symbology.ISSN:
                    datos = Regex.Replace(datos, "[^0-9Xx]", "");
                    if (datos.Length == 7 || datos.Length == 8)
                    {
                        datos = "977" + datos.Substring(0, 7) + "00";
                    }
                    return BarcodeFormat.EAN_13;
                case Symbology.EAN8:
                    return BarcodeFormat.EAN_8;
                case Symbology.UPCA:
                    return BarcodeFormat.UPC_A;
                case Symbology.UPCE:
                case Symbology.UPCE0:
                case Symbology.UPCE1:
                    return BarcodeFormat.UPC_E;
                case Symbology.Interleaved2of5:
                    if (AddChecksum)
                    {
                        datos += DigitoMod10(datos);
                    }
                    return BarcodeFormat.ITF;
                case Symbology.ITF14:
                case Symbology.DUN14:
                case Symbology.Scc14:
                case Symbology.ITF16:
                    int largo = Symbology == Symbology.ITF16 ? 16 : 14;
                    if (datos.Length == largo - 1)
                    {
                        datos += DigitoMod10(datos);
                    }
                    return BarcodeFormat.ITF;
                case Symbology.Code39:
                case Symbology.Code39Extended:
                    if (AddChecksum)
                    {
                        const string alfabeto = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
                        int suma = 0;
                        foreach (char c in datos)
                        {
                            int i = alfabeto.IndexOf(c);
                            if (i < 0)
                            {
                                throw new ArgumentException("The Code 39 checksum takes only Code 39 characters.");
                            }
                            suma += i;
                        }
                        datos += alfabeto[suma % 43];
                    }
                    return BarcodeFormat.CODE_39;
                case Symbology.Code93:
                case Symbology.Code93Extended:
                    return BarcodeFormat.CODE_93;
                case Symbology.Codabar:
                    datos = CodabarStartChar.ToString() + datos + CodabarStopChar.ToString();
                    return BarcodeFormat.CODABAR;
                case Symbology.MSI:
                case Symbology.MSINoChecksum:
                    return BarcodeFormat.MSI;
                case Symbology.MSIMod10:
                    datos += DigitoLuhn(datos);
                    return BarcodeFormat.MSI;
                case Symbology.MSIPlesseymark:
                    return BarcodeFormat.PLESSEY;
                default:
                    throw new NotSupportedException("The symbology " + Symbology + " cannot be drawn.");
            }
        }

        /// <summary>GS1 data written "(AI)data(AI)data" becomes the AIs and data with
        /// <paramref name="separador"/> between the elements; other data is kept.</summary>
        private static string Gs1(string datos, char separador)
        {
            if (!datos.StartsWith("("))
            {
                return datos;
            }
            StringBuilder sb = new StringBuilder();
            foreach (Match m in Regex.Matches(datos, @"\((\d{2,4})\)([^(]*)"))
            {
                if (sb.Length > 0)
                {
                    sb.Append(separador);
                }
                sb.Append(m.Groups[1].Value).Append(m.Groups[2].Value);
            }
            return sb.ToString();
        }

        private string Tilde(string datos)
        {
            if (!QRCodeProcessTilde)
            {
                return datos;
            }
            return Regex.Replace(datos, @"~d(\d{3})", m => ((char)int.Parse(m.Groups[1].Value)).ToString());
        }

        /// <summary>GS1 mod 10 check digit (weights 3 and 1 from the right).</summary>
        private static char DigitoMod10(string digitos)
        {
            int suma = 0;
            for (int i = 0; i < digitos.Length; i++)
            {
                if (!char.IsDigit(digitos[digitos.Length - 1 - i]))
                {
                    throw new ArgumentException("A mod 10 check digit takes digits only.");
                }
                suma += (digitos[digitos.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
            }
            return (char)('0' + (10 - suma % 10) % 10);
        }

        /// <summary>Luhn (mod 10) check digit of MSI.</summary>
        private static char DigitoLuhn(string digitos)
        {
            int suma = 0;
            for (int i = 0; i < digitos.Length; i++)
            {
                if (!char.IsDigit(digitos[digitos.Length - 1 - i]))
                {
                    throw new ArgumentException("A mod 10 check digit takes digits only.");
                }
                int d = (digitos[digitos.Length - 1 - i] - '0') * (i % 2 == 0 ? 2 : 1);
                suma += d > 9 ? d - 9 : d;
            }
            return (char)('0' + (10 - suma % 10) % 10);
        }

        private static readonly string[] CodigosL = { "0001101", "0011001", "0010011", "0111101", "0100011", "0110001", "0101111", "0111011", "0110111", "0001011" };
        private static readonly string[] CodigosG = { "0100111", "0110011", "0011011", "0100001", "0011101", "0111001", "0000101", "0010001", "0001001", "0010111" };
        private static readonly string[] ParidadCinco = { "GGLLL", "GLGLL", "GLLGL", "GLLLG", "LGGLL", "LLGGL", "LLLGG", "LGLGL", "LGLLG", "LLGLG" };
        private static readonly string[] ParidadDos = { "LL", "LG", "GL", "GG" };

        /// <summary>The modules of the EAN/UPC 2 or 5 digit add-on, or null when there is none.</summary>
        private bool[] Suplemento(BarcodeFormat formato)
        {
            if (EanUpcSupplement == Supplement.None
                || (formato != BarcodeFormat.EAN_13 && formato != BarcodeFormat.EAN_8 && formato != BarcodeFormat.UPC_A && formato != BarcodeFormat.UPC_E))
            {
                return null;
            }
            int n = EanUpcSupplement == Supplement.Digits2 ? 2 : 5;
            string d = EanUpcSupplementCode ?? string.Empty;
            if (d.Length != n || !Regex.IsMatch(d, "^[0-9]+$"))
            {
                throw new ArgumentException("The supplement must have " + n + " digits.");
            }
            string paridad;
            if (n == 2)
            {
                paridad = ParidadDos[int.Parse(d) % 4];
            }
            else
            {
                int suma = 3 * (d[0] - '0' + d[2] - '0' + d[4] - '0') + 9 * (d[1] - '0' + d[3] - '0');
                paridad = ParidadCinco[suma % 10];
            }
            StringBuilder m = new StringBuilder("1011");
            for (int i = 0; i < n; i++)
            {
                if (i > 0)
                {
                    m.Append("01");
                }
                m.Append(paridad[i] == 'L' ? CodigosL[d[i] - '0'] : CodigosG[d[i] - '0']);
            }
            bool[] modulos = new bool[m.Length];
            for (int i = 0; i < m.Length; i++)
            {
                modulos[i] = m[i] == '1';
            }
            return modulos;
        }

        #endregion

        #region libzint

        /// <summary>libzint's symbology (zint.h BARCODE_*) and composite component (option_1: 1 CC-A,
        /// 2 CC-B, 3 CC-C) of each symbology ZXing.Net does not write.</summary>
        private static readonly Dictionary<Symbology, (int, int)> ZintSimbologias = new Dictionary<Symbology, (int, int)>
        {
            { Symbology.Industrial2of5, (7, 0) }, { Symbology.Pharmacode, (51, 0) }, { Symbology.MacroPDF417, (55, 0) }, { Symbology.MicroPDF417, (84, 0) },
            { Symbology.GS1DataBar14, (29, 0) }, { Symbology.GS1DataBarOmnidirectional, (29, 0) }, { Symbology.GS1DataBar14Truncated, (29, 0) }, { Symbology.GS1DataBarTruncated, (29, 0) },
            { Symbology.GS1DataBarLimited, (30, 0) }, { Symbology.GS1DataBarExpanded, (31, 0) }, { Symbology.GS1DataBarStacked, (79, 0) },
            { Symbology.GS1DataBar14Stacked_Omnidirectional, (80, 0) }, { Symbology.GS1DataBarExpandedStacked, (81, 0) },
            { Symbology.GS1_128_CCA, (131, 1) }, { Symbology.Code128Composite, (131, 1) }, { Symbology.GS1_128_CCB, (131, 2) }, { Symbology.Code128CompositeLinear, (131, 2) },
            { Symbology.GS1_128_CCC, (131, 3) }, { Symbology.Code128CompositeStacked, (131, 3) },
            { Symbology.GS1DataBar14_CCA, (132, 1) }, { Symbology.GS1DataBarOmniDirectional_CCA, (132, 1) }, { Symbology.GS1DataBar14TruncatedCCA, (132, 1) }, { Symbology.GS1DataBarTruncated_CCA, (132, 1) },
            { Symbology.GS1DataBar14_CCB, (132, 2) }, { Symbology.GS1DataBarOmniDirectional_CCB, (132, 2) }, { Symbology.GS1DataBar14TruncatedCCB, (132, 2) }, { Symbology.GS1DataBarTruncated_CCB, (132, 2) },
            { Symbology.GS1DataBarLimited_CCA, (133, 1) }, { Symbology.GS1DataBarLimited_CCB, (133, 2) },
            { Symbology.GS1DataBarExpanded_CCA, (134, 1) }, { Symbology.GS1DataBarExpandedComposite, (134, 1) }, { Symbology.GS1DataBarExpanded_CCB, (134, 2) }, { Symbology.DataBarExpandedCompositeLinear, (134, 2) },
            { Symbology.GS1DataBarStacked_CCA, (137, 1) }, { Symbology.GS1DataBarStacked_CCB, (137, 2) },
            { Symbology.GS1DataBar14StackedOmnidirectional_CCA, (138, 1) }, { Symbology.GS1DataBar14StackedOmnidirectional_CCB, (138, 2) },
            { Symbology.GS1DataBarExpandedStacked_CCA, (139, 1) }, { Symbology.DataBarExpandedStackedComposite, (139, 1) }, { Symbology.GS1DataBarExpandedStacked_CCB, (139, 2) }, { Symbology.DataBarExpandedStackedCompositeLinear, (139, 2) },
        };

        /// <summary>struct zint_symbol of zint.h (2.11), up to the fields read back.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct ZintSymbol
        {
            public int symbology;
            public float height, scale;
            public int whitespace_width, whitespace_height, border_width, output_options;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] fgcolour_bgcolour;
            public IntPtr fgcolor, bgcolor;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] outfile;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string primary;
            public int option_1, option_2, option_3, show_hrt, fontsize, input_mode, eci;
            public float dot_size, guard_descent;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)] public byte[] structapp;
            public int warn_level, debug;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public byte[] text;
            public int rows, width;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200 * 144)] public byte[] encoded_data;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)] public float[] row_height;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)] public string errtxt;
        }

        [DllImport("zint")] private static extern IntPtr ZBarcode_Create();
        [DllImport("zint")] private static extern int ZBarcode_Encode(IntPtr symbol, byte[] source, int length);
        [DllImport("zint")] private static extern void ZBarcode_Delete(IntPtr symbol);

        /// <summary>The modules libzint encodes: one row for a linear code, drawn BarHeight high;
        /// else each row as many modules high as libzint makes it, the symbol then drawn as a 2D one.</summary>
        private BitMatrix Zint((int simbologia, int compuesto) zint, string datos, ref bool dosD)
        {
            IntPtr p = ZBarcode_Create();
            try
            {
                ZintSymbol s = (ZintSymbol)Marshal.PtrToStructure(p, typeof(ZintSymbol));
                s.symbology = zint.simbologia;
                s.option_1 = zint.compuesto;
                s.input_mode = 0x10; // GS1PARENS_MODE: GS1 data written "(AI)data"
                if (zint.simbologia == 81 || zint.simbologia == 139)
                {
                    s.option_2 = SegmentsPerRow / 2; // columns, each two segments
                }
                string[] partes = datos.Split('|');
                string lineal = partes[0];
                if (new[] { 29, 30, 79, 80, 132, 133, 137, 138 }.Contains(zint.simbologia) && lineal.StartsWith("(01)"))
                {
                    lineal = lineal.Substring(4); // these DataBars take the bare GTIN
                }
                if (zint.compuesto > 0)
                {
                    s.primary = lineal;
                    datos = partes.Length > 1 ? partes[1] : string.Empty;
                }
                else
                {
                    datos = lineal;
                }
                Marshal.StructureToPtr(s, p, false);
                byte[] bytes = Encoding.UTF8.GetBytes(datos);
                if (ZBarcode_Encode(p, bytes, bytes.Length) >= 5) // ZINT_ERROR
                {
                    throw new ArgumentException(((ZintSymbol)Marshal.PtrToStructure(p, typeof(ZintSymbol))).errtxt);
                }
                s = (ZintSymbol)Marshal.PtrToStructure(p, typeof(ZintSymbol));
                dosD = s.rows > 1;
                // Rows of height 0 share what the fixed rows leave of the symbol's height.
                float fijas = 0;
                int libres = 0;
                for (int y = 0; y < s.rows; y++)
                {
                    fijas += s.row_height[y];
                    libres += s.row_height[y] == 0 ? 1 : 0;
                }
                int[] altos = new int[s.rows];
                for (int y = 0; y < s.rows; y++)
                {
                    altos[y] = !dosD ? 1 : (int)Math.Round(s.row_height[y] > 0 ? s.row_height[y] : (s.height - fijas) / libres);
                }
                BitMatrix matriz = new BitMatrix(s.width, Math.Max(1, altos.Sum()));
                for (int y = 0, arriba = 0; y < s.rows; arriba += altos[y], y++)
                {
                    for (int x = 0; x < s.width; x++)
                    {
                        if (altos[y] > 0 && (s.encoded_data[y * 144 + x / 8] >> (x % 8) & 1) == 1)
                        {
                            matriz.setRegion(x, arriba, 1, altos[y]);
                        }
                    }
                }
                return matriz;
            }
            finally
            {
                ZBarcode_Delete(p);
            }
        }

        #endregion
    }
}
