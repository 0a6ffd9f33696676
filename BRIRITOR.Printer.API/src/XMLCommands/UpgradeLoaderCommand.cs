/*
 * Converts an upgrade-loader command between XML text and an UpgradeLoader object, using a single
 * Path attribute on an UPGRADE_LOADER element directly under the protocol root element. FromXML
 * never throws: it reports problems through Success and ErrorMessage on the returned object. ToXML
 * builds the same shape with the writer that iniXmlTextWriter returns.
 */
using System;
using System.IO;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class UpgradeLoaderCommand : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        /// <summary>
        /// This is an explicit interface implementation, so callers can reach it only through an
        /// IXMLProtocol reference.
        /// </summary>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            UpgradeLoader command = new UpgradeLoader();
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch any external DTDs or entities that the
                // text refers to.
                doc.XmlResolver = null;
                doc.LoadXml(XML);

                string commandString = String.Format("/{0}/{1}", PROTOCOL, "UPGRADE_LOADER");
                XmlNode node = doc.SelectSingleNode(commandString);

                if (node == null)
                {
                    command.ErrorMessage = "Missing COMMAND-UPGRADE_LOADER tag";
                    command.Success = false;
                    return command;
                }
                // If the element has no Path attribute, the indexer yields null and reading Value
                // throws, so control lands in the catch with the generic error.
                command.Path = node.Attributes["Path"].Value;
                
                command.Success = true;

            }
            catch
            {
                command.Success = false;
                command.ErrorMessage = "Error reading XML command";
            }
            return command;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            // A command that is not an UpgradeLoader throws InvalidCastException here, and nothing
            // in this method catches it.
            UpgradeLoader UpgradeLoader = (UpgradeLoader)command;
            StringWriter s = new StringWriter();
            XmlTextWriter x = iniXmlTextWriter(s);
            x.WriteStartDocument(false);
            x.WriteStartElement(PROTOCOL);
            x.WriteStartElement("UPGRADE_LOADER");
            x.WriteAttributeString("Path", UpgradeLoader.Path);
            x.WriteEndElement();
            x.WriteEndElement();
            x.WriteEndDocument();
            String answer = s.GetStringBuilder().ToString();
            x.Close();
            return answer;
        }

        #endregion
    }
}
