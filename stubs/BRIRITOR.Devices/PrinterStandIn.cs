// Stands in for an industrial coding printer's TCP port (9900): the Aplink MRX/LCX/MR2 and HR
// printers that parts 002 (BRIRITOR.Aplink.API), 006 (BRIRITOR.Printer.API) and 004
// (EscrituraConvertirUb*Enviar*) talk to. The TJX commands of 007 (TJX_UBT20) are in
// PrinterStandIn.Tjx.cs. Each answer is computed from the request and from what the printer
// holds: its folder (also the root its FTP stand-in serves), the heads' print state and counters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace BRIRITOR.Devices
{
    partial class PrinterStandIn : TcpStandIn
    {
        readonly string model;
        readonly int heads;
        readonly List<KeyValuePair<string, string>> versions = new List<KeyValuePair<string, string>>();
        readonly bool[] printing;
        readonly string[] printingFormat;
        readonly string[] activeConfiguration;
        readonly int[] printed;
        bool queueEnabled = true;

        public PrinterStandIn(string folder, string model, int heads, string versionList) : base(folder)
        {
            this.model = model.ToLowerInvariant();
            this.heads = Math.Max(1, heads);
            printing = new bool[this.heads];
            printingFormat = new string[this.heads];
            activeConfiguration = new string[this.heads];
            printed = new int[this.heads];
            if (string.IsNullOrEmpty(versionList))
            {
                switch (this.model)
                {
                    case "mr2": versionList = "BRIRITOR.Servidor.General=3.1.0.12;BRIRITOR.Servidor.Maquina=3.1.0.5;BRIRITOR.Driver=1.2.0.0"; break;
                    case "tjx": versionList = "TJX Runtime=3.0;Firmware=v04.09"; break;
                    case "hr": versionList = "HMI=1.4.2;SerialNumber=HR0001;Hardware=2;Firmware=2.0.7"; break;
                    default: versionList = "Aplink Runtime=2.18;Aplink Revision=2400;Aplink Driver=1.0.3"; break;
                }
            }
            foreach (string item in versionList.Split(';'))
            {
                int eq = item.IndexOf('=');
                if (eq > 0)
                    versions.Add(new KeyValuePair<string, string>(item.Substring(0, eq).Trim(), item.Substring(eq + 1).Trim()));
            }
            // SDCARD/FONTS, and FFSDISK/FONTS when the card refuses: where an LCX's fonts go (frmFontUploader); SDCARD also takes its keyboards (frmDownloadKeyboardsLCX); the Pro print looks in SDCard/FONTS (frmPrintFormat).
            foreach (string d in new[] { "FORMAT", "CONFIGURATION", "FONTS", "IMAGES", "SDCard/FONTS", "SDCARD/FONTS", "FFSDISK/FONTS" })
                Directory.CreateDirectory(Path.Combine(Folder, d));
            InitTjx();
        }

        protected override byte[] Answer(Connection con, byte[] request, int quietMillis)
        {
            if (con.ExpectingBinary)
            {
                // HR file download, second step: the raw bytes, framed. The end marker may also
                // occur inside the data, so the frame ends at the marker followed by a quiet spell.
                if (!StartsWith(request, FrameStart) || !EndsWith(request, FrameEnd) || quietMillis < 300)
                    return null;
                byte[] content = new byte[request.Length - 8];
                Array.Copy(request, 4, content, 0, content.Length);
                string dir = Path.Combine(Folder, FolderForType(con.BinaryType));
                Directory.CreateDirectory(dir);
                File.WriteAllBytes(Path.Combine(dir, SafeName(con.BinaryName)), content);
                con.ExpectingBinary = false;
                return con.Encoding.GetBytes(Reply("CMD_DOWNLOAD_FILE", "OK", null, ""));
            }

            int start = StartsWith(request, FrameStart) ? 4 : 0;
            int end = request.Length;
            if (start == 4)
            {
                if (!EndsWith(request, FrameEnd) || request.Length < 8)
                    return null;
                end -= 4;
            }
            Encoding enc = DetectEncoding(request, start);
            string text = enc.GetString(request, start, end - start);
            XmlDocument doc = ParseComplete(text);
            if (doc == null)
            {
                if (quietMillis < 1000)
                    return null;
                return enc.GetBytes("<PROTOCOL><EXCEPTION Message=\"Malformed XML request\"/></PROTOCOL>");
            }
            con.Encoding = enc;
            XmlNode cmd = doc.DocumentElement != null && doc.DocumentElement.Name == "PROTOCOL"
                ? doc.DocumentElement.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.NodeType == XmlNodeType.Element)
                : null;
            string answer = cmd == null
                ? "<PROTOCOL><EXCEPTION Message=\"Missing PROTOCOL command\"/></PROTOCOL>"
                : (model == "tjx" ? AnswerTjx(cmd) : null) ?? AnswerAplink(con, cmd);
            return enc.GetBytes(answer);
        }

        static string Reply(string command, string value, string message, string children)
        {
            return "<PROTOCOL><ANSWER Command=\"" + Esc(command) + "\" Value=\"" + Esc(value) + "\""
                + (message != null ? " Message=\"" + Esc(message) + "\"" : "") + ">" + children + "</ANSWER></PROTOCOL>";
        }

        static string No(string command, string message)
        {
            return Reply(command, "NO", message, "");
        }

        /// <summary>
        /// BoardId names the head; without it the command is for head 0.
        /// </summary>
        bool Head(XmlNode cmd, out int head)
        {
            string b = Attr(cmd, "BoardId");
            head = 0;
            return b == null || (int.TryParse(b, out head) && head >= 0 && head < heads);
        }

        string AnswerAplink(Connection con, XmlNode cmd)
        {
            string tag = cmd.Name;
            int head;
            switch (tag)
            {
                case "VERSION":
                    StringBuilder sb = new StringBuilder();
                    foreach (KeyValuePair<string, string> v in versions)
                        sb.Append("<APPLICATION Name=\"" + Esc(v.Key) + "\" Value=\"" + Esc(v.Value) + "\"/>");
                    if (model == "hr")
                        foreach (string e in new[] { "HMI", "SerialNumber", "Hardware", "Firmware" })
                            sb.Append("<" + e + ">" + Esc(VersionOf(e)) + "</" + e + ">");
                    return Reply(tag, "OK", null, sb.ToString());

                case "GET_STATUS":
                    if (!Head(cmd, out head))
                        return No(tag, "Print head " + Attr(cmd, "BoardId") + " not present");
                    return Reply(tag, "OK", null, "<STATUS Value=\"" + (printing[head] ? "True" : "False") + "\"/>");

                case "PRINT_STATUS":
                    if (!Head(cmd, out head))
                        return No(tag, "Print head " + Attr(cmd, "BoardId") + " not present");
                    string ps = Attr(cmd, "Value");
                    if (ps != null)
                        printing[head] = ps.Equals("Yes", StringComparison.OrdinalIgnoreCase) || ps.Equals("True", StringComparison.OrdinalIgnoreCase);
                    return Reply(tag, "OK", null, "<STATUS Value=\"" + (printing[head] ? "True" : "False") + "\"/>");

                case "PRINTING_FORMAT":
                    if (!Head(cmd, out head))
                        return No(tag, "Print head " + Attr(cmd, "BoardId") + " not present");
                    return printingFormat[head] == null ? No(tag, "No format selected")
                        : Reply(tag, "OK", null, "<FORMAT Value=\"" + Esc(printingFormat[head]) + "\"/>");

                case "ACTIVE_CONFIGURATION":
                    if (!Head(cmd, out head))
                        return No(tag, "Print head " + Attr(cmd, "BoardId") + " not present");
                    string conf = Attr(cmd, "Value");
                    if (FindFile(conf, ".ubc") == null && FindFile(conf, ".ubf") == null)
                        return No(tag, "Configuration " + conf + " not found");
                    activeConfiguration[head] = conf;
                    return Reply(tag, "OK", null, "");

                case "IMPR":
                    if (!Head(cmd, out head))
                        return No(tag, "Print head " + Attr(cmd, "BoardId") + " not present");
                    string format = Attr(cmd, "Format");
                    if (FindFile(format, ".ubf") == null)
                        return No(tag, "Format " + format + " not found");
                    int quantity;
                    int.TryParse(Attr(cmd, "Quantity"), out quantity);
                    printingFormat[head] = format;
                    printing[head] = true;
                    if (queueEnabled)
                        printed[head] += Math.Max(1, quantity);
                    return Reply(tag, "OK", null, "<STATUS Value=\"True\"/>");

                case "QUEUE_CLEAR":
                    for (int i = 0; i < heads; i++)
                        printing[i] = false;
                    return Reply(tag, "OK", null, "");

                case "QUEUE_ENABLE":
                    queueEnabled = !"No".Equals(Attr(cmd, "Value"), StringComparison.OrdinalIgnoreCase);
                    return Reply(tag, "OK", null, "");

                case "RELOAD_FONTS":
                    int fonts = Directory.GetFiles(Folder, "*", SearchOption.AllDirectories)
                        .Count(f => f.IndexOf("FONT", StringComparison.OrdinalIgnoreCase) >= 0);
                    return Reply(tag, "OK", null, "<FONTS Value=\"" + fonts + "\"/>");

                case "UPGRADE_LOADER":
                    string path = Attr(cmd, "Path");
                    return FindFile(path, null) == null ? No(tag, "Loader " + path + " not found") : Reply(tag, "OK", null, "");

                case "COUNTERS":
                    if (!Head(cmd, out head))
                        return No(tag, "Print head " + Attr(cmd, "BoardId") + " not present");
                    return Reply(tag, "OK", null, "<COUNTER Number=\"1\" Value=\"" + printed[head] + "\"/><COUNTER Number=\"2\" Value=\"" + printed.Sum() + "\"/>"
                        + "<CUSTOM_COUNTER Value=\"" + printed[head] + "\"/>");

                case "ERROR_LIST":
                    if (!Head(cmd, out head))
                        return No(tag, "Print head " + Attr(cmd, "BoardId") + " not present");
                    // E1: no format selected on the head; E2: the selected format is no longer held.
                    bool e1 = printingFormat[head] == null;
                    bool e2 = !e1 && FindFile(printingFormat[head], ".ubf") == null;
                    return Reply(tag, "OK", null, "<ERRFLAG Name=\"E1\" Value=\"" + e1 + "\"/><ERRFLAG Name=\"E2\" Value=\"" + e2 + "\"/>"
                        + "<ERRFLAG Name=\"E3\" Value=\"False\"/><ERRFLAG Name=\"E5\" Value=\"False\"/><ERRFLAG Name=\"E6\" Value=\"False\"/>");

                case "FORMAT":
                    // A format sent whole over TCP (004's EscrituraConvertirUbYEnviarMRXCE*, HR_V1).
                    string name = Attr(cmd, "Name");
                    if (string.IsNullOrEmpty(name))
                        return No(tag, "Format without Name");
                    File.WriteAllText(Path.Combine(Folder, "FORMAT", SafeName(name)), cmd.OuterXml, Encoding.UTF8);
                    return Reply(tag, "OK", null, "<STATUS Value=\"True\"/>");

                case "DOWNLOAD_IMAGE":
                    // A picture sent whole over TCP, in base64 (001's ImportarImagenesAMaquina, LCX/MRX72).
                    string imagen = Attr(cmd, "Name");
                    if (string.IsNullOrEmpty(imagen))
                        return No(tag, "Image without Name");
                    File.WriteAllBytes(Path.Combine(Folder, "IMAGES", SafeName(imagen) + ".bmp"), Convert.FromBase64String(cmd.InnerText.Trim()));
                    return Reply(tag, "OK", null, "");

                case "CUSTOM":
                    // Custom dates sent to a V2 printer (004's enviarCustomDateAMaquina), held as the
                    // older printers get them by FTP: FormatDate.xml at the root.
                    File.WriteAllText(Path.Combine(Folder, "FormatDate.xml"), cmd.OuterXml, Encoding.UTF8);
                    Console.WriteLine("CUSTOM: " + cmd.ChildNodes.Count + " values held in FormatDate.xml");
                    return Reply(tag, "OK", null, "");

                case "FORMAT_LIST":
                    return Reply(tag, "OK", null, string.Concat(Directory.GetFiles(Path.Combine(Folder, "FORMAT"))
                        .Select(f => "<FORMAT Value=\"" + Esc(Path.GetFileName(f)) + "\"/>")));

                case "CONFIGURATION_LIST":
                    return Reply(tag, "OK", null, string.Concat(Directory.GetFiles(Path.Combine(Folder, "CONFIGURATION"))
                        .Select(f => "<CONFIGURATION Value=\"" + Esc(Path.GetFileName(f)) + "\"/>")));

                case "GET_FORMAT":
                    string held = FindFile(Attr(cmd, "Name"), ".ubf");
                    return held == null ? No(tag, "Format " + Attr(cmd, "Name") + " not found") : Reply(tag, "OK", null, File.ReadAllText(held));

                case "DELETE_FORMAT":
                    string del = FindFile(Attr(cmd, "Name"), ".ubf");
                    if (del == null)
                        return No(tag, "Format " + Attr(cmd, "Name") + " not found");
                    File.Delete(del);
                    return Reply(tag, "OK", null, "");

                case "CMD_DOWNLOAD_FILE":
                    // HR file download, first step: the header; the bytes follow on this connection.
                    if (string.IsNullOrEmpty(Attr(cmd, "Name")))
                        return No(tag, "File without Name");
                    con.ExpectingBinary = true;
                    con.BinaryName = Attr(cmd, "Name");
                    con.BinaryType = Attr(cmd, "Type");
                    return Reply(tag, "OK", null, "");
            }
            return No(tag, "Unknown command " + tag);
        }

        string VersionOf(string name)
        {
            foreach (KeyValuePair<string, string> v in versions)
                if (v.Key == name) return v.Value;
            return "";
        }

        static string FolderForType(string type)
        {
            switch ((type ?? "").ToUpperInvariant())
            {
                case "FONT": return "FONTS";
                case "IMAGE": return "IMAGES";
                case "FORMAT": return "FORMAT";
                case "": return "FILES";
                default: return type.ToUpperInvariant();
            }
        }

        /// <summary>
        /// Looks for a file the printer holds, whichever way it came (FTP or TCP), by its name;
        /// the extension is added when the name has none.
        /// </summary>
        string FindFile(string name, string extension)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string wanted = SafeName(name);
            if (extension != null && !Path.HasExtension(wanted))
                wanted += extension;
            foreach (string f in Directory.GetFiles(Folder, "*", SearchOption.AllDirectories))
            {
                string fn = f.Replace('\\', '/');
                if (string.Equals(fn.Substring(fn.LastIndexOf('/') + 1), wanted, StringComparison.OrdinalIgnoreCase))
                    return f;
            }
            return null;
        }
    }
}
