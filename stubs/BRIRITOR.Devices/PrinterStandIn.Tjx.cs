// Stands in for a TJX thermal inkjet printer's TCP port (9900), answering the commands that
// 007's TJX_UBT20 (and TJXControl) send, in the forms its Cast_* parsers read. Jobs and files
// are kept under <folder>/TJX/<job id>/ (job "0" is the root); settings are kept in memory,
// so each *_INFO answer reflects the last *_CONFIG sent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace BRIRITOR.Devices
{
    partial class PrinterStandIn
    {
        Dictionary<string, string> info, ink, cartridge, settings, lamp, net;
        Dictionary<string, Dictionary<string, string>> jobConfig;
        TimeSpan clockOffset;
        string password, defaultLabel;
        int customCounter;

        void InitTjx()
        {
            info = new Dictionary<string, string> { { "Firmware", VersionOf("Firmware") }, { "FPGA", "v02.01" }, { "Model", "TJX" }, { "BluetoothID", "TJX0001" } };
            ink = new Dictionary<string, string> { { "DROP_VOLUME", "4.5" }, { "FIRING_VOLTAGE", "90" }, { "FIRING_PULSE", "20" },
                { "PREWARNING_PULSE", "3" }, { "PREWARNING_VOLTAGE", "90" }, { "SPITTING", "0" } };
            DateTime fill = DateTime.Today.AddMonths(-2);
            cartridge = new Dictionary<string, string> { { "FILL_DATE", fill.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                { "EXPIRY_DATE", fill.AddMonths(18).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                { "PRODUCTION_BATCH", "B0001" }, { "INK_TYPE", "1" }, { "INK_COLOR", "1" }, { "INK_LEVEL", "80" }, { "INK_VOLUME", "42000" },
                { "INK_LEVEL_WARNING", "10" }, { "INK_LEVEL_ERROR", "2" } };
            settings = new Dictionary<string, string> { { "REV_PRINT", "0" }, { "MIRRORING", "0" }, { "REVERSE", "0" }, { "SPEED", "0" },
                { "CHANNEL_MODE", "0" }, { "PRINT_TYPE", "0" } };
            lamp = new Dictionary<string, string> { { "ON", "No" }, { "OFFSET", "0" }, { "DISTANCE", "0" }, { "PWM", "No" } };
            net = new Dictionary<string, string> { { "NET", "STATIC" }, { "IP", "127.0.0.1" }, { "GATEWAY", "127.0.0.1" } };
            jobConfig = new Dictionary<string, Dictionary<string, string>>();
            password = "0000";
            Directory.CreateDirectory(Path.Combine(Folder, "TJX"));
        }

        static string Flags(string element, Dictionary<string, string> values)
        {
            return string.Concat(values.Select(kv => "<" + element + " Name=\"" + Esc(kv.Key) + "\" Value=\"" + Esc(kv.Value) + "\"/>"));
        }

        /// <summary>
        /// A job id as the client writes it ("5", "005"); "0" and empty name the root.
        /// </summary>
        string JobFolder(string id)
        {
            int n;
            string dir = Path.Combine(Folder, "TJX");
            if (int.TryParse((id ?? "").Trim(), out n) && n > 0)
                dir = Path.Combine(dir, n.ToString("000"));
            return dir;
        }

        /// <summary>
        /// A path as the client writes it ("0:\005\", "/005/label.ubf"), inside the TJX folder.
        /// </summary>
        string TjxPath(string path)
        {
            string p = (path ?? "").Replace('\\', '/');
            int colon = p.IndexOf(':');
            if (colon >= 0) p = p.Substring(colon + 1);
            if (p.TrimStart('/').StartsWith("root/jobs")) p = p.TrimStart('/').Substring("root/jobs".Length); // the jobs are <folder>/TJX/<job id>
            string result = Path.Combine(Folder, "TJX");
            foreach (string part in p.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                if (part != "." && part != "..")
                    result = Path.Combine(result, SafeName(part));
            return result;
        }

        string AnswerTjx(XmlNode cmd)
        {
            string tag = cmd.Name;
            string id = Attr(cmd, "id") ?? Child(cmd, "ID");
            switch (tag)
            {
                case "VERSION":
                    return Reply(tag, "OK", null, string.Concat(versions.Select(v => "<APPLICATION Name=\"" + Esc(v.Key) + "\" Value=\"" + Esc(v.Value) + "\"/>")));
                case "GET_INFO":
                    return Reply(tag, "OK", null, string.Concat(info.Select(kv => "<APPLICATION Name=\"" + Esc(kv.Key) + "\" Value=\"" + Esc(kv.Value) + "\"/>")));
                case "GET_STATUS":
                    // TJX_UBT20 reads the print state from the answer's own Value.
                    return Reply(tag, printing[0] ? "True" : "False", null, "<STATUS Value=\"" + (printing[0] ? "Print" : "Pause") + "\"/>");
                case "PRINT_STATUS":
                    printing[0] = "Yes".Equals(Attr(cmd, "Value"), StringComparison.OrdinalIgnoreCase);
                    return Reply(tag, "OK", null, "<STATUS Value=\"True\"/>");
                case "ERROR_LIST":
                    bool noJob = defaultLabel == null && printingFormat[0] == null;
                    bool lowInk = int.Parse(cartridge["INK_LEVEL"]) <= int.Parse(cartridge["INK_LEVEL_WARNING"]);
                    // The stand-in holds one cartridge (cartridge above), always in, its smart card read.
                    return Reply(tag, "OK", null, "<ERRFLAG Name=\"NO_JOB\" Value=\"" + noJob + "\"/><ERRFLAG Name=\"INK_LOW\" Value=\"" + lowInk + "\"/>"
                        + "<ERRFLAG Name=\"NO_CARTRIDGE\" Value=\"False\"/><ERRFLAG Name=\"SC_ERROR\" Value=\"False\"/>");
                case "COUNTERS":
                    // TJX_UBT20 takes this answer only with Value "YES" (it compares with "Yes".ToUpper()).
                    return Reply(tag, "YES", null, "<COUNTER Value=\"" + (printed[0] % 32768) + "\"/><CUSTOM_COUNTER Value=\"" + (customCounter % 32768) + "\"/>");
                case "INK_INFO":
                    return Reply(tag, "OK", null, Flags("INKFLAG", ink));
                case "INK_CONFIG":
                    foreach (XmlNode f in cmd.SelectNodes("INKFLAG"))
                        ink[Attr(f, "Name")] = Attr(f, "Value");
                    return Reply(tag, "OK", null, "<INK_CONFIG Value=\"OK\"/>");
                case "CARTRIDGE_INFO":
                    return Reply(tag, "OK", null, Flags("CARTRIDGEFLAG", cartridge));
                case "SETTINGS_INFO":
                    return Reply(tag, "OK", null, Flags("SETTINGSFLAG", settings));
                case "UVLAMP_INFO":
                    return Reply(tag, "OK", null, Flags("UVLAMPFLAG", lamp));
                case "NET_INFO":
                    return Reply(tag, "OK", null, Flags("NETVAL", net));
                case "CARTRIDGE_CONFIG":
                case "SETTINGS_CONFIG":
                case "UVLAMP_CONFIG":
                case "NET_CONFIG":
                    Dictionary<string, string> target = tag == "CARTRIDGE_CONFIG" ? cartridge : tag == "SETTINGS_CONFIG" ? settings : tag == "UVLAMP_CONFIG" ? lamp : net;
                    foreach (XmlNode c in cmd.ChildNodes)
                        if (c.NodeType == XmlNodeType.Element)
                            target[c.Name] = Attr(c, "Value") ?? c.InnerText;
                    return Reply(tag, "OK", null, "");
                case "DATE_INFO":
                    DateTime now = DateTime.Now + clockOffset;
                    return Reply(tag, "OK", null, "<DATE>" + now.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "</DATE><TIME>" + now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + "</TIME>");
                case "DATE_CONFIG":
                    DateTime set;
                    if (!DateTime.TryParseExact(Child(cmd, "DATE") + " " + Child(cmd, "TIME"), "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out set))
                        return No(tag, "Invalid date or time");
                    clockOffset = set - DateTime.Now;
                    return Reply(tag, "OK", null, "");
                case "PASSWORD_CONFIG":
                    if (Child(cmd, "OLD") != password)
                        return No(tag, "Wrong password");
                    password = Child(cmd, "NEW") ?? "";
                    return Reply(tag, "OK", null, "");
                case "BLUE_ID_CONFIG":
                    info["BluetoothID"] = Child(cmd, "NEW") ?? "";
                    return Reply(tag, "OK", null, "");
                case "OFF_HALL":
                case "FORMAT_RFRSH":
                    return Reply(tag, "OK", null, "");
                case "VARS_STATUS":
                    return Reply(tag, jobConfig.Values.Any(v => v.Keys.Any(k => k.StartsWith("VAR:"))) ? "1" : "0", null, "");
                case "FORMAT_LIST":
                    return Reply(tag, "OK", null, string.Concat(Directory.GetDirectories(Path.Combine(Folder, "TJX")).OrderBy(d => d)
                        .Select(d => "<FORMAT Value=\"" + Esc(Path.GetFileName(d) + "=" + (Directory.GetFiles(d, "*.ubf").Select(Path.GetFileName).FirstOrDefault() ?? Path.GetFileName(d))) + "\"/>")));
                case "GET_ID":
                    int next = Directory.GetDirectories(Path.Combine(Folder, "TJX")).Select(d => { int n; return int.TryParse(Path.GetFileName(d), out n) ? n : 0; })
                        .DefaultIfEmpty(0).Max() + 1;
                    Directory.CreateDirectory(JobFolder(next.ToString()));
                    return Reply(tag, next.ToString(), null, "");
                case "DEFAULT_LABEL":
                    return defaultLabel == null ? No(tag, "No default label") : Reply(tag, "OK", null, "<LABEL Value=\"" + Esc(defaultLabel) + "\"/>");
                case "SET_LABEL":
                    if (!Directory.Exists(JobFolder(id)))
                        return No(tag, "Job " + id + " not found");
                    defaultLabel = id;
                    return Reply(tag, "YES", null, "");
                case "LABEL_CONFIG":
                case "IMPR":
                    if (!Directory.Exists(JobFolder(id)) || JobFolder(id) == Path.Combine(Folder, "TJX"))
                        return No(tag, "Job " + id + " not found");
                    Dictionary<string, string> jc = new Dictionary<string, string> { { "Offset", Child(cmd, "OFFSET") ?? "" }, { "Vars", Child(cmd, "VARS") ?? "" } };
                    foreach (XmlNode v in cmd.SelectNodes("VARIABLES/VAR"))
                        jc["VAR:" + Attr(v, "Name")] = v.InnerText;
                    jobConfig[Path.GetFileName(JobFolder(id))] = jc;
                    if (tag == "IMPR")
                    {
                        printingFormat[0] = id;
                        printing[0] = true;
                        printed[0]++;
                        customCounter++;
                    }
                    return Reply(tag, "OK", null, "<STATUS Value=\"True\"/>");
                case "LABEL_INFO":
                case "VARIABLE_LIST":
                case "LABEL_COUNTERS":
                case "LABEL_64":
                    Dictionary<string, string> cfg;
                    if (!Directory.Exists(JobFolder(id)))
                        return No(tag, "Job " + id + " not found");
                    jobConfig.TryGetValue(Path.GetFileName(JobFolder(id)), out cfg);
                    cfg = cfg ?? new Dictionary<string, string>();
                    if (tag == "LABEL_INFO")
                        return Reply(tag, "OK", null, Flags("LABELFLAG", cfg.Where(kv => !kv.Key.StartsWith("VAR:")).ToDictionary(kv => kv.Key, kv => kv.Value)));
                    if (tag == "VARIABLE_LIST")
                        return Reply(tag, "OK", null, string.Concat(cfg.Where(kv => kv.Key.StartsWith("VAR:")).Select(kv => "<VARIABLE Value=\"" + Esc(kv.Key.Substring(4) + "=" + kv.Value) + "\"/>")));
                    if (tag == "LABEL_COUNTERS")
                        return Reply(tag, "OK", null, "<PRINTED Value=\"" + (printingFormat[0] == id ? printed[0] : 0) + "\"/>");
                    string preview = Directory.GetFiles(JobFolder(id)).FirstOrDefault(f => ".bmp.png.jpg.gif".Contains(Path.GetExtension(f).ToLowerInvariant()) && Path.GetExtension(f) != "");
                    return preview == null ? No(tag, "Job " + id + " has no preview")
                        : Reply(tag, "OK", null, "<LABELFLAG Name=\"IMAGE\">" + Convert.ToBase64String(File.ReadAllBytes(preview)) + "</LABELFLAG>");
                case "DELETE_JOB":
                    string job = JobFolder(id);
                    if (job == Path.Combine(Folder, "TJX") || !Directory.Exists(job))
                        return No(tag, "Job " + id + " not found");
                    Directory.Delete(job, true);
                    return Reply(tag, "OK", null, "");
                case "SEND_FILE":
                    XmlNode file = cmd.SelectSingleNode("FILE");
                    byte[] data;
                    try { data = Convert.FromBase64String(Attr(file, "Value") ?? ""); }
                    catch (FormatException) { return No(tag, "File data is not base64"); }
                    if (file == null || string.IsNullOrEmpty(Attr(file, "Name")))
                        return No(tag, "File without Name");
                    Directory.CreateDirectory(JobFolder(Attr(cmd, "ID")));
                    File.WriteAllBytes(Path.Combine(JobFolder(Attr(cmd, "ID")), SafeName(Attr(file, "Name"))), data);
                    return Reply(tag, "OK", null, "");
                case "RECV_FILE":
                    string held = Path.Combine(JobFolder(Attr(cmd, "ID")), SafeName(cmd.InnerText.Trim()));
                    return File.Exists(held) ? Reply(tag, Convert.ToBase64String(File.ReadAllBytes(held)), null, "") : No(tag, "File not found");
                case "FONT_INFO":
                    string font = SafeName(Attr(cmd, "Name"));
                    return Directory.GetFiles(Folder, "*", SearchOption.AllDirectories).Any(f => Path.GetFileName(f).StartsWith(font, StringComparison.OrdinalIgnoreCase))
                        ? Reply(tag, "OK", null, "") : No(tag, "Font " + font + " not found");
                case "GET_PATH":
                    string dir = TjxPath(Attr(cmd, "path"));
                    if (!Directory.Exists(dir))
                        return No(tag, "Path not found");
                    // Each entry as the full printer path, as 001's format list (TJX_UBT20 branch) reads it.
                    return Reply(tag, "OK", null, string.Concat(Directory.GetFileSystemEntries(dir).OrderBy(e => e).Select(e => "<PATH Name=\"" + Esc(Attr(cmd, "path").TrimEnd('/') + "/" + Path.GetFileName(e)) + "\"/>")));
                case "DELETE_FILE":
                    string target2 = TjxPath(Attr(cmd, "path"));
                    if (!File.Exists(target2))
                        return No(tag, "File not found");
                    File.Delete(target2);
                    return Reply(tag, "OK", null, "");
            }
            return null;
        }
    }
}
