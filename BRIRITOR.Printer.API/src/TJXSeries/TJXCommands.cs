/*
 * Declares TJX-tagged classes that derive from XMLCommands types and re-list P.IXMLProtocol. Most
 * add nothing to their base. ImprCommand and ImprAnswer instead supply their own explicit
 * IXMLProtocol members, which convert IMPR messages to and from ImprTJX objects. Calls through
 * P.IXMLProtocol, such as those in Command.sendXML, reach these members rather than any inherited
 * ones.
 */
using System;
using BRIRITOR.Printer.API.PrinterCommands;
using P = BRIRITOR.Printer.API;


namespace BRIRITOR.Printer.API.TJXSeries
{
    using C = BRIRITOR.Printer.API.XMLCommands;
    [TJX]
    class FontInfoCommand : C.FontInfoCommand, P.IXMLProtocol
    {
    }
    [TJX]
    class FontInfoAnswer : C.FontInfoAnswer, P.IXMLProtocol
    {
    }
    [TJX]
    class FormatRfrshCommand : C.FormatRfrshCommand, P.IXMLProtocol
    {
    }
    [TJX]
    class FormatRfrshAnswer : C.FormatRfrshAnswer, P.IXMLProtocol
    {
    }
    [TJX]
    class GetIDCommand : C.GetIDCommand, P.IXMLProtocol
    {
    }
    [TJX]
    class GetIDAnswer : C.GetIDAnswer, P.IXMLProtocol
    {
    }
    [TJX]
    class ImprCommand : C.ImprCommand, P.IXMLProtocol
    {
        ICommand P.IXMLProtocol.FromXML(string XML)
        {
            // An ImprTJX is returned even when parsing fails, so callers must check Success.
            ImprTJX command = new ImprTJX();
            try
            {
                System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
                // A null resolver stops the parser from fetching external DTDs or entities named
                // in the received XML.
                XmlDoc.XmlResolver = null;
                XmlDoc.LoadXml(XML);

                // Only the effect on command is used; the returned node is ignored.
                GetFirstCommandNode(XmlDoc, command, "IMPR");

                command.id = GetSecondCommandLevelNode(XmlDoc, command, "IMPR", "ID").InnerText;
                
                // Non-numeric text throws here, and the catch below handles it.
                command.offset = Convert.ToInt32(GetSecondCommandLevelNode(XmlDoc, command, "IMPR", "OFFSET").InnerText);

                string vars = GetSecondCommandLevelNode(XmlDoc, command, "IMPR", "VARS").InnerText;
                // "1" gives true and "0" gives false. Anything else goes to Convert.ToBoolean, so
                // "True" gives true and "yes" throws into the catch.
                command.vars = vars == "1" || (vars != "0" && Convert.ToBoolean(vars));

                string path = string.Format("/{0}/{1}/{2}/{3}", "PROTOCOL", "IMPR", "VARIABLES", "VAR");

                // The path is /PROTOCOL/IMPR/VARIABLES/VAR. When no such nodes exist, the list is
                // empty and no variables are added.
                System.Xml.XmlNodeList variablesNodes = XmlDoc.SelectNodes(path);

                foreach (System.Xml.XmlNode var in variablesNodes)
                {
                    var variable = new Variable();
                    // A VAR without a Name attribute makes the indexer return null, and .Value
                    // then throws. Variables added before that point stay in the returned command.
                    variable.Name = var.Attributes["Name"].Value;
                    variable.Value = var.InnerText;
                    command.variables.Add(variable);
                }

                // Success is set only after every field and variable has parsed.
                command.Success = true;
            }
            catch
            {
                XMLException(command);
            }
            return command;
        }
        string P.IXMLProtocol.ToXML(ICommand command)
        {
            // The cast throws for any command that is not an ImprTJX.
            var Command = (ImprTJX)command;

            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xmlWriter = iniXmlTextWriter(stringWriter);
            // Passing false writes standalone="no" into the XML declaration.
            xmlWriter.WriteStartDocument(false);
            xmlWriter.WriteStartElement("PROTOCOL");
            xmlWriter.WriteStartElement("IMPR");
            WriteNode(xmlWriter, "ID", Command.id);
            WriteNode(xmlWriter, "OFFSET", Command.offset.ToString());
            // Writing "1" or "0" matches the first two cases that FromXML checks.
            WriteNode(xmlWriter, "VARS", Command.vars ? "1" : "0");
            // VARIABLES is always written, even when the list is empty.
            xmlWriter.WriteStartElement("VARIABLES");
            foreach (var var in Command.variables)
            {
                xmlWriter.WriteStartElement("VAR");
                xmlWriter.WriteAttributeString("Name", var.Name);
                xmlWriter.WriteString(var.Value);
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement(); // IMPR
            xmlWriter.WriteEndElement(); // PROTOCOL
            xmlWriter.WriteEndDocument();
            string xmlString = stringWriter.GetStringBuilder().ToString();
            xmlWriter.Close();
            return xmlString;
        }
    }
    [TJX]
    class ImprAnswer : C.ImprAnswer, P.IXMLProtocol
    {
        ICommand P.IXMLProtocol.FromXML(string XML)
        {
            // The reply is read into a fresh ImprTJX, so the answer carries the same type that
            // ImprCommand produces.
            return SimpleFromXMLAnswer(XML, new ImprTJX(), "IMPR");
        }
        string P.IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((ImprTJX)command, "IMPR");
        }
    }
    /// <summary>
    /// From here on, each class inherits all of its XML behavior from the matching XMLCommands
    /// type.
    /// </summary>
    [TJX]
    class ClearBufferCommand : C.ClearBufferCommand, P.IXMLProtocol
    {
    }
    [TJX]
    class ClearBufferAnswer : C.ClearBufferAnswer, P.IXMLProtocol
    {
    }
    [TJX]
    class RecvFileCommand : C.RecvFileCommand, P.IXMLProtocol
    {
    }
    [TJX]
    class RecvFileAnswer : C.RecvFileAnswer, P.IXMLProtocol
    {
    }
    [TJX]
    class SendFileCommand : C.SendFileCommand, P.IXMLProtocol
    {
    }
    [TJX]
    class SendFileAnswer : C.SendFileAnswer, P.IXMLProtocol
    {
    }
    [TJX]
    class GetPathCommand : C.GetPathCommand, P.IXMLProtocol
    {
    }
    [TJX]
    class GetPathAnswer : C.GetPathAnswer, P.IXMLProtocol
    {
    }
    [TJX]
    class DeleteFileCommand : C.DeleteFileCommand, P.IXMLProtocol
    {
    }
    [TJX]
    class DeleteFileAnswer : C.DeleteFileAnswer, P.IXMLProtocol
    {
    }
    [TJX]
    class DeleteJobAnswer : C.DeleteJobAnswer, P.IXMLProtocol
    {
    }
    [TJX]
    class DeleteJobCommand : C.DeleteJobCommand, P.IXMLProtocol
    {
    }
}
