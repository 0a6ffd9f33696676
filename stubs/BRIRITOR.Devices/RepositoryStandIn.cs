// Stands in for the shared label repository server that 001's Repositorio and
// RepositoryClientSocket (and the repository export/import forms) talk to, at the host;port
// of the REPOSITORY setting. It keeps the formats and groups sent to it in
// <folder>/repository.xml and answers from what it holds. Requests and answers are UTF-8,
// without terminator; each answer is PROTOCOL with one *_ANSWER element and no XML declaration
// (the clients take the document's first node as PROTOCOL).
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace BRIRITOR.Devices
{
    class RepositoryStandIn : TcpStandIn
    {
        readonly string store;
        readonly string version;

        /// <param name="version">Sent back on KEEPALIVE; the program then uses the forms with
        /// groups and encrypted contents. Empty: an older server without them.</param>
        public RepositoryStandIn(string folder, string version) : base(folder)
        {
            store = Path.Combine(folder, "repository.xml");
            this.version = version;
            if (!File.Exists(store))
                new XElement("REPOSITORY").Save(store);
        }

        protected override byte[] Answer(Connection con, byte[] request, int quietMillis)
        {
            XmlDocument doc = ParseComplete(Encoding.UTF8.GetString(request));
            if (doc == null)
                return quietMillis < 1000 ? null : Encoding.UTF8.GetBytes("<PROTOCOL><EXCEPTION Message=\"Malformed XML request\"/></PROTOCOL>");
            XmlNode cmd = doc.DocumentElement.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.NodeType == XmlNodeType.Element);
            string tag = cmd == null ? "" : cmd.Name;
            return Encoding.UTF8.GetBytes("<PROTOCOL>" + Handle(tag, cmd) + "</PROTOCOL>");
        }

        static bool HeightMatches(XElement f, string heights)
        {
            return heights == null || heights.Split('|', '?').Contains((string)f.Attribute("Height"));
        }

        string Handle(string tag, XmlNode cmd)
        {
            XElement repo = XElement.Load(store);
            string name = Attr(cmd, "Name");
            string height = Attr(cmd, "Height");
            string group = Attr(cmd, "Group");
            XElement held = name == null ? null : repo.Elements("FORMAT")
                .FirstOrDefault(f => (string)f.Attribute("Name") == name && (string)f.Attribute("Height") == height);
            switch (tag)
            {
                case "KEEPALIVE":
                    return "<KEEPALIVE_ANSWER Value=\"OK\"" + (string.IsNullOrEmpty(version) ? "" : " Version=\"" + Esc(version) + "\"") + "/>";

                case "FORMAT_LIST_PRINT_HEAD":
                    string heights = Attr(cmd, "Value");
                    return "<FORMAT_LIST_PRINT_HEAD_ANSWER Value=\"OK\">" + string.Concat(repo.Elements("FORMAT")
                        .Where(f => HeightMatches(f, heights) && (string.IsNullOrEmpty(group) || (string)f.Attribute("Group") == group))
                        .Select(f => "<FORMAT NAME=\"" + Esc((string)f.Attribute("Name")) + "\" ActiveVersion=\"" + (string)f.Attribute("Version") + "\"/>"))
                        + "</FORMAT_LIST_PRINT_HEAD_ANSWER>";

                case "GROUPS_LIST":
                    return "<GROUPS_LIST_ANSWER Value=\"OK\">" + string.Concat(repo.Elements("FORMAT").Select(f => (string)f.Attribute("Group"))
                        .Where(g => !string.IsNullOrEmpty(g)).Distinct().OrderBy(g => g).Select(g => "<GROUP NAME=\"" + Esc(g) + "\"/>"))
                        + "</GROUPS_LIST_ANSWER>";

                case "NEW_FORMAT":
                    if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(cmd.InnerXml.Trim()))
                        return "<NEW_FORMAT_ANSWER Value=\"NO\" Message=\"Format without name or content\"/>";
                    // A format sent again under the same name and height replaces the held one
                    // and becomes its next version.
                    int next = held == null ? 1 : (int)held.Attribute("Version") + 1;
                    if (held != null)
                        held.Remove();
                    repo.Add(new XElement("FORMAT", new XAttribute("Name", name), new XAttribute("Height", height ?? ""),
                        new XAttribute("Group", group ?? ""), new XAttribute("Version", next), cmd.InnerXml.Trim()));
                    repo.Save(store);
                    return "<NEW_FORMAT_ANSWER Value=\"OK\"/>";

                case "GET_NEW_FORMAT":
                    if (held == null || (!string.IsNullOrEmpty(group) && (string)held.Attribute("Group") != group))
                        return "<GET_NEW_FORMAT_ANSWER Value=\"NO\" Message=\"Format not found\"/>";
                    // The content goes back as it came: the FORMAT markup, or the encrypted text.
                    return "<GET_NEW_FORMAT_ANSWER Value=\"OK\">" + held.Value + "</GET_NEW_FORMAT_ANSWER>";

                case "DELETE_FORMAT":
                    if (held == null)
                        return "<DELETE_FORMAT_ANSWER Value=\"NO\" Message=\"Format not found\"/>";
                    held.Remove();
                    repo.Save(store);
                    return "<DELETE_FORMAT_ANSWER Value=\"OK\"/>";
            }
            return "<EXCEPTION Message=\"Unknown command " + Esc(tag) + "\"/>";
        }
    }
}
