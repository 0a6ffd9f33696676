/*
 * Converts a version answer between XML and a BRIRITORVersion object holding a list of version
 * items. FromXML lets GetAnswerNode check the VERSION answer, then turns each APPLICATION element
 * under ANSWER into a VersionItem, taking Library from Name and Version from Value. ToXML writes
 * the same elements between WriteAnswerTag and CloseAnswerXML.
 */
using System;
using System.IO;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class VersionAnswer : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(string XML)
        {
            BRIRITORVersion command = new BRIRITORVersion();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(XML);

                if (GetAnswerNode(command, doc, "VERSION") != null)
                {

                    string answerString = String.Format("/{0}/{1}/{2}", PROTOCOL, "ANSWER", "APPLICATION");
                    
                    // An answer with no APPLICATION elements still succeeds with an empty list. An
                    // element missing either attribute throws, which marks the failure while
                    // keeping the items already added.
                    foreach (XmlNode node in doc.SelectNodes(answerString))
                    {

                        VersionItem version = new VersionItem();
                        version.Library = node.Attributes["Name"].Value;
                        version.Version = node.Attributes["Value"].Value;
                        command.VersionItems.Add(version);
                    }

                    command.Success = true;
                }

            }
            catch
            {
                command.Success = false;
                command.ErrorMessage = "Error reading XML answer";
            }
            return command;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            BRIRITORVersion briritorVersion = (BRIRITORVersion)command;

            StringWriter s = new StringWriter();
            XmlTextWriter x = WriteAnswerTag(s, briritorVersion, "VERSION");

            foreach (VersionItem version in briritorVersion.VersionItems)
            {
                x.WriteStartElement("APPLICATION");
                // Library is written as Name and Version as Value, mirroring how FromXML reads
                // them back.
                x.WriteAttributeString("Name", version.Library);
                x.WriteAttributeString("Value", version.Version);
                x.WriteEndElement();
            }

            return CloseAnswerXML(x, s);

        }

        #endregion
    }
}
