// Stands in for the HR render service (127.0.0.1:9901) that 004's HRControl drives for HR
// previews and ink estimates (pnlBarcode.SampleBarcode/.EventHandlers, pnlInfoImageConsulta, FormMain.SaveAsEvnoriaAndPrinter, frmHREvnoria,
// ctrlPrincipal.AddObjectForBitmap). Protocol (one connection, many requests): each request is one line of
// UTF-8 text ending in "\n" (or followed by a 200 ms pause), a command word then its argument:
//   CLEAR                      forget the objects held            -> "OK\n"
//   OBJECT <json>              hold one object                    -> "OK\n"
//   FORMAT '<file.json>'       hold a whole format, read from the working folder, <folder> or the
//                              render's install folder (~/BRIRITOR Designer/BRIRITOR_HR_PC, where
//                              the program writes pc/data/jsons and copies the waveforms)
//   WAVES '<file.wve>'         select a waveform file             -> "OK\n" / "NO\n" if missing
//   RENDER | RENDER_ALL        draw what is held                  -> "OK\n"
//   QUERY                      "OK <width> <height>\n" of the last drawing
//   STATUS                     40 bytes: bytes 7..10 Int32 (little-endian) 0 = drawing done,
//                              bytes 25..32 Int64 big-endian = ink in picolitres (1 per dark pixel)
//   IMAGE | IMAGE_ALL | IMAGE_WAVES   the last drawing as a BMP, framed as 004's
//                              ctrlPrincipal.byteArrayToImage reads it: 7 bytes ('{', 'I', Int32 LE
//                              length of the BMP, 0), the BMP with bytes 7B/7C/7D sent as 7C 5B/5C/5D,
//                              then 2 bytes (0, '}')
// The drawing is a plain preview: the text values of the objects held, one per line.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BRIRITOR.Devices
{
    class RenderStandIn : TcpStandIn
    {
        readonly List<string> objects = new List<string>();
        Bitmap drawing;
        long ink;

        public RenderStandIn(string folder) : base(folder) { }

        protected override byte[] Answer(Connection con, byte[] request, int quietMillis)
        {
            bool line = request[request.Length - 1] == (byte)'\n';
            if (!line && quietMillis < 200)
                return null;
            string text = Encoding.UTF8.GetString(request).Trim();
            int sp = text.IndexOf(' ');
            string word = (sp < 0 ? text : text.Substring(0, sp)).ToUpperInvariant();
            string arg = sp < 0 ? "" : text.Substring(sp + 1).Trim();
            switch (word)
            {
                case "CLEAR":
                    objects.Clear();
                    return Ok("OK");
                case "OBJECT":
                    objects.Add(arg);
                    return Ok("OK");
                case "FORMAT":
                case "WAVES":
                    string file = FindInput(arg.Trim('\'', '"'));
                    if (file == null)
                        return Ok("NO");
                    if (word == "FORMAT")
                    {
                        objects.Clear();
                        objects.Add(File.ReadAllText(file));
                    }
                    return Ok("OK");
                case "RENDER":
                case "RENDER_ALL":
                    Draw();
                    return Ok("OK");
                case "QUERY":
                    if (drawing == null) Draw();
                    return Ok("OK " + drawing.Width + " " + drawing.Height);
                case "STATUS":
                    byte[] status = new byte[40];
                    BitConverter.GetBytes(0).CopyTo(status, 7);
                    byte[] pl = BitConverter.GetBytes(ink);
                    Array.Reverse(pl);
                    pl.CopyTo(status, 25);
                    return status;
                case "IMAGE":
                case "IMAGE_ALL":
                case "IMAGE_WAVES":
                    if (drawing == null) Draw();
                    using (MemoryStream ms = new MemoryStream())
                    {
                        drawing.Save(ms, ImageFormat.Bmp);
                        byte[] bmp = ms.ToArray();
                        List<byte> framed = new List<byte> { 0x7B, (byte)'I' };
                        framed.AddRange(BitConverter.GetBytes(bmp.Length));
                        framed.Add(0);
                        foreach (byte b in bmp)
                        {
                            if (b >= 0x7B && b <= 0x7D) framed.AddRange(new byte[] { 0x7C, (byte)(b - 0x20) });
                            else framed.Add(b);
                        }
                        framed.AddRange(new byte[] { 0, 0x7D });
                        return framed.ToArray();
                    }
            }
            return Ok("NO unknown command");
        }

        static byte[] Ok(string s)
        {
            return Encoding.UTF8.GetBytes(s + "\n");
        }

        string FindInput(string name)
        {
            string install = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "BRIRITOR Designer", "BRIRITOR_HR_PC");
            foreach (string dir in new[] { Directory.GetCurrentDirectory(), Folder, install }.Where(Directory.Exists))
            {
                string p = Path.Combine(dir, SafeName(name));
                if (File.Exists(p)) return p;
                string[] found = Directory.GetFiles(dir, SafeName(name), SearchOption.AllDirectories);
                if (found.Length > 0) return found[0];
            }
            return null;
        }

        void Draw()
        {
            List<string> texts = objects.SelectMany(o => Regex.Matches(o, "\"(?:[^\"\\\\]|\\\\.)*\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)*)\"").Cast<Match>()
                .Select(m => Regex.Unescape(m.Groups[1].Value))).Where(t => t.Trim().Length > 0).Take(20).ToList();
            using (Font font = new Font(FontFamily.GenericSansSerif, 16f, GraphicsUnit.Pixel))
            {
                int width = 360, height = Math.Max(180, 24 * texts.Count + 8);
                drawing = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(drawing))
                {
                    g.Clear(Color.White);
                    for (int i = 0; i < texts.Count; i++)
                        g.DrawString(texts[i], font, Brushes.Black, 4, 4 + 24 * i);
                }
            }
            ink = 0;
            for (int y = 0; y < drawing.Height; y++)
                for (int x = 0; x < drawing.Width; x++)
                    if (drawing.GetPixel(x, y).GetBrightness() < 0.5f) ink++;
        }
    }
}
