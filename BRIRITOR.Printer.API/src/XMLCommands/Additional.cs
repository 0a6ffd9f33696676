/*
 * Converts printer commands and their answers between command objects and XML text, with one
 * abstract class per message kind that implements IXMLProtocol explicitly as a FromXML reader and
 * a ToXML writer. Command writers nest one command element inside the protocol root element.
 * Answer writers open with WriteAnswerTag, add flag elements that carry Name and Value attributes,
 * and finish with CloseAnswerXML. Readers load the text into an XmlDocument with no resolver, find
 * nodes by XPath paths built from ProtocolXML and WriterCommands names, and fill a freshly created
 * object. Every reader that parses here, except the ink configuration reader, catches failures and
 * returns that object with the failure recorded on it instead of throwing.
 */
using System;
using System.Collections.Generic;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
    #region SetLabel
    /// <summary>
    /// Reader and writer for the SET_LABEL request, whose only payload is the integer id. Both
    /// members are explicit interface implementations, so they are reachable only through an
    /// IXMLProtocol reference.
    /// </summary>
    internal abstract class SetLabelCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var cmd = new SetLabel();
            // The helper's result goes through Convert.ToInt32, so a null result becomes 0 and
            // non-numeric text throws a FormatException that is not caught in this method.
            cmd.id = Convert.ToInt32(SimpleFromXMLAttrCommand(XML, cmd, "SET_LABEL", "id"));
            return cmd;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            SetLabel cmd = (SetLabel)command;
            // Reading looks for an attribute named id, but writing passes "Value" with the id's
            // decimal text to SimpleToXMLCommand, so the two directions name the attribute
            // differently.
            return SimpleToXMLCommand(cmd, "SET_LABEL", "Value", cmd.id.ToString(), false);
        }
    }
    #endregion

    #region LabelCounters
    /// <summary>
    /// Same shape as the SET_LABEL pair, for LABEL_COUNTERS: one integer id, read from the id
    /// attribute and written through SimpleToXMLCommand with the "Value" name.
    /// </summary>
    internal abstract class LabelCountersCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var cmd = new LabelCounters();
            cmd.id = Convert.ToInt32(SimpleFromXMLAttrCommand(XML, cmd, "LABEL_COUNTERS", "id"));
            return cmd;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            LabelCounters cmd = (LabelCounters)command;
            return SimpleToXMLCommand(cmd, "LABEL_COUNTERS", "Value", cmd.id.ToString(), false);
        }
    }
    #endregion

    #region Label64
    /// <summary>
    /// Same shape as the SET_LABEL pair, for LABEL_64, with the integer id as the only payload.
    /// </summary>
    internal abstract class Label64Command : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var cmd = new Label64();
            cmd.id = Convert.ToInt32(SimpleFromXMLAttrCommand(XML, cmd, "LABEL_64", "id"));
            return cmd;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            Label64 cmd = (Label64)command;
            return SimpleToXMLCommand(cmd, "LABEL_64", "Value", cmd.id.ToString(), false);
        }
    }
    #endregion

    #region LabelInfo
    /// <summary>
    /// Request side of LABEL_INFO, carrying only the integer id. The matching answer with format
    /// name, resolution, offset and size is handled by LabelInfoAnswer.
    /// </summary>
    internal abstract class LabelInfoCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var cmd = new LabelInfo();
            cmd.id = Convert.ToInt32(SimpleFromXMLAttrCommand(XML, cmd, "LABEL_INFO", "id"));
            return cmd;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            LabelInfo cmd = (LabelInfo)command;
            return SimpleToXMLCommand(cmd, "LABEL_INFO", "Value", cmd.id.ToString(), false);
        }
    }
    #endregion

    #region LabelInfoAnswer
    /// <summary>
    /// Handles the LABEL_INFO answer. Each reported property travels as its own LABELFLAG element
    /// under the answer node, identified by its Name attribute and holding its value in a Value
    /// attribute.
    /// </summary>
    internal abstract class LabelInfoAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var cmd = new LabelInfo();
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                // With no resolver, the document cannot fetch external DTDs or entities while
                // loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);
                // When GetAnswerNode finds no matching answer node, the object is returned at once
                // and Success is not set here, so whatever GetAnswerNode recorded on it stands.
                if (GetAnswerNode(cmd, xmlDoc, WriterCommands.LABEL_INFO) == null)
                    return cmd;

                // Selects every LABELFLAG child of the answer element directly under the protocol
                // root. Flags anywhere else in the document are ignored.
                string sXPath = string.Format("/{0}/{1}/{2}", ProtocolXML.PROTOCOL,
                                              ProtocolXML.ANSWER, ProtocolXML.LABELFLAG);
                var xmlNodes = xmlDoc.SelectNodes(sXPath);

                // A Name outside the four handled values is skipped. If a Name repeats, the later
                // node overwrites the earlier value.
                foreach (System.Xml.XmlNode xmlNode in xmlNodes)
                {
                    // A flag without a Name or Value attribute makes the indexer return null, so
                    // .Value throws and control jumps to the catch block.
                    string name = xmlNode.Attributes["Name"].Value;
                    if (name == "FormatName")
                    {
                        cmd.FormatName = xmlNode.Attributes["Value"].Value;
                    }
                    else if (name == "Resolution")
                    {
                        cmd.Resolution = xmlNode.Attributes["Value"].Value;
                    }
                    else if (name == "Offset")
                    {
                        // Offset is the only numeric field. For example, Value="25" gives 25,
                        // while text such as "abc" throws and the whole answer is reported as
                        // failed.
                        cmd.Offset = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                    }
                    else if (name == "Size")
                    {
                        cmd.Size = xmlNode.Attributes["Value"].Value;
                    }
                }

                // Success is set only after every flag has been read without an exception.
                cmd.Success = true;
            }
            catch
            {
                // Any exception during loading, lookup or conversion ends here with a fixed
                // message, and fields set before the failure stay set.
                cmd.Success = false;
                cmd.ErrorMessage = "Error reading XML answer";
            }
            return cmd;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            var cmd = (LabelInfo)command;

            var sw = new System.IO.StringWriter();
            // WriteAnswerTag returns the writer that the flag elements below are added to.
            // CloseAnswerXML must be called on the same writer and StringWriter to get the text.
            var xmlText = WriteAnswerTag(sw, cmd, WriterCommands.LABEL_INFO);

            WriteNameValueNode(xmlText, ProtocolXML.LABELFLAG, "FormatName", cmd.FormatName);
            WriteNameValueNode(xmlText, ProtocolXML.LABELFLAG, "Resolution", cmd.Resolution);
            WriteNameValueNode(xmlText, ProtocolXML.LABELFLAG, "Offset", cmd.Offset.ToString());
            // Size is written by hand instead of through WriteNameValueNode because it needs an
            // extra Type attribute fixed at "0". The reader ignores that attribute.
            xmlText.WriteStartElement(ProtocolXML.LABELFLAG);
            xmlText.WriteAttributeString(ProtocolXML.NAME, "Size");
            xmlText.WriteAttributeString("Type", "0");
            xmlText.WriteAttributeString("Value", cmd.Size);
            xmlText.WriteEndElement();

            return CloseAnswerXML(xmlText, sw);
        }
    }
    #endregion

    #region SettingsConfigAnswer
    /// <summary>
    /// Answer to SETTINGS_CONFIG, with no payload beyond what SimpleFromXMLAnswer and
    /// SimpleToXMLAnswer handle for a SettingsConfig object.
    /// </summary>
    internal abstract class SettingsConfigAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new SettingsConfig(), WriterCommands.SETTINGS_CONFIG);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((SettingsConfig)command, WriterCommands.SETTINGS_CONFIG);
        }
    }
    #endregion

    #region CartridgeConfigAnswer
    /// <summary>
    /// Answer to the cartridge configuration request, named by the CATRIDGE_CONFIG constant and
    /// delegated fully to the simple answer helpers.
    /// </summary>
    internal abstract class CartridgeConfigAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new CartridgeConfig(), WriterCommands.CATRIDGE_CONFIG);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((CartridgeConfig)command, WriterCommands.CATRIDGE_CONFIG);
        }
    }
    #endregion

    #region SettingsConfigCommand
    /// <summary>
    /// Handles the SETTINGS_CONFIG request. Each setting is a separate child element of the command
    /// element and holds its number in a Value attribute, while Speed and Print_Type also hold a
    /// second number as inner text.
    /// </summary>
    internal abstract class SettingsConfigCommand : XMLProtocol, IXMLProtocol
    {
        /// <summary>
        /// Nothing on the success path here sets Success to true. Only the catch block writes
        /// Success.
        /// </summary>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var obj = new SettingsConfig();
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                //Try get first command node
                GetFirstCommandNode(xmlDoc, obj, WriterCommands.SETTINGS_CONFIG);

                // The child lookups follow a fixed order, and the first one that fails, through an
                // exception or a null node, stops the rest. Fields after that point keep their
                // defaults.
                System.Xml.XmlNode xmlNode = GetSecondCommandLevelNode(xmlDoc, obj, WriterCommands.SETTINGS_CONFIG,
                                                                       ProtocolXML.REV_PRINT);
                obj.RevPrint = Convert.ToInt32(xmlNode.Attributes["Value"].Value);

                xmlNode = GetSecondCommandLevelNode(xmlDoc, obj, WriterCommands.SETTINGS_CONFIG, ProtocolXML.MIRRORING);
                obj.Mirroring = Convert.ToInt32(xmlNode.Attributes["Value"].Value);

                xmlNode = GetSecondCommandLevelNode(xmlDoc, obj, WriterCommands.SETTINGS_CONFIG, ProtocolXML.REVERSE);
                obj.Reverse = Convert.ToInt32(xmlNode.Attributes["Value"].Value);

                // One element supplies two numbers. For example, a SPEED element with Value="2"
                // and inner text 150 gives Speed 2 and SpeedValue 150.
                xmlNode = GetSecondCommandLevelNode(xmlDoc, obj, WriterCommands.SETTINGS_CONFIG, ProtocolXML.SPEED);
                obj.Speed = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                obj.SpeedValue = Convert.ToInt32(xmlNode.InnerText);

                xmlNode = GetSecondCommandLevelNode(xmlDoc, obj, WriterCommands.SETTINGS_CONFIG,
                                                    ProtocolXML.CHANNEL_MODE);
                obj.ChannelMode = Convert.ToInt32(xmlNode.Attributes["Value"].Value);

                xmlNode = GetSecondCommandLevelNode(xmlDoc, obj, WriterCommands.SETTINGS_CONFIG,
                                                    ProtocolXML.PRINT_TYPE);
                // Works like Speed: the Value attribute becomes PrintType and the inner text
                // becomes PrintTypeValue.
                obj.PrintType = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                obj.PrintTypeValue = Convert.ToInt32(xmlNode.InnerText);
            }
            catch
            {
                // Keeps any ErrorMessage already set, for example by the node lookups, and uses
                // the generic text only when none was recorded.
                obj.Success = false;
                if (string.IsNullOrEmpty(obj.ErrorMessage)) obj.ErrorMessage = "Error reading XML request";
            }
            return obj;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            var sc = (SettingsConfig)command;

            var sw = new System.IO.StringWriter();
            // The document is built by hand as protocol root, then SETTINGS_CONFIG, then one child
            // per setting, in the same order the reader looks them up.
            var xmlText = iniXmlTextWriter(sw);

            // Passing false writes an XML declaration marked standalone="no".
            xmlText.WriteStartDocument(false);
            xmlText.WriteStartElement(ProtocolXML.PROTOCOL);
            xmlText.WriteStartElement(WriterCommands.SETTINGS_CONFIG);

            WriteValueNode(xmlText, ProtocolXML.REV_PRINT, sc.RevPrint.ToString());

            WriteValueNode(xmlText, ProtocolXML.MIRRORING, sc.Mirroring.ToString());

            WriteValueNode(xmlText, ProtocolXML.REVERSE, sc.Reverse.ToString());

            // Written out by hand because this element carries both a Value attribute and inner
            // text, matching the two values the reader takes from it.
            xmlText.WriteStartElement(ProtocolXML.SPEED);
            xmlText.WriteAttributeString(ProtocolXML.VALUE, sc.Speed.ToString());
            xmlText.WriteString(sc.SpeedValue.ToString());
            xmlText.WriteEndElement();

            WriteValueNode(xmlText, ProtocolXML.CHANNEL_MODE, sc.ChannelMode.ToString());

            xmlText.WriteStartElement(ProtocolXML.PRINT_TYPE);
            xmlText.WriteAttributeString(ProtocolXML.VALUE, sc.PrintType.ToString());
            xmlText.WriteString(sc.PrintTypeValue.ToString());
            xmlText.WriteEndElement();

            // The first call closes SETTINGS_CONFIG and the second closes the protocol root.
            // Leaving one out would make WriteEndDocument close the open elements instead.
            xmlText.WriteEndElement();
            xmlText.WriteEndElement();
            xmlText.WriteEndDocument();

            // The text is read from the StringWriter's buffer before the XML writer is closed.
            var xml = sw.GetStringBuilder().ToString();

            xmlText.Close();

            return xml;
        }
    }
    #endregion

    #region UVLampConfigAnswer
    /// <summary>
    /// Answer to UVLAMP_CONFIG, fully delegated to the simple answer helpers with a fresh
    /// UVLampConfig.
    /// </summary>
    internal abstract class UVLampConfigAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var cmd = new UVLampConfig();
            return SimpleFromXMLAnswer(XML, cmd, WriterCommands.UVLAMP_CONFIG);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((UVLampConfig)command, WriterCommands.UVLAMP_CONFIG);
        }
    }
    #endregion

    #region UVLampInfoAnswer
    /// <summary>
    /// Handles the UVLAMP_INFO answer. Its four values come as UVLAMPFLAG elements told apart by
    /// their Name attribute.
    /// </summary>
    internal abstract class UVLampInfoAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var cmd = new UVLampInfo();
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);
                // Unlike the label and settings info readers, this one nests the parsing inside
                // the found-node branch. When no answer node exists, it falls through to return
                // with Success left as GetAnswerNode set it.
                if (GetAnswerNode(cmd, xmlDoc, WriterCommands.UVLAMP_INFO) != null)
                {
                    string sXPath = string.Format("/{0}/{1}/{2}", ProtocolXML.PROTOCOL,
                                                  ProtocolXML.ANSWER, ProtocolXML.UVLAMPFLAG);

                    var xmlNodes = xmlDoc.SelectNodes(sXPath);

                    foreach (System.Xml.XmlNode xmlNode in xmlNodes)
                    {
                        // The match is case-sensitive and has no default case, so unknown names
                        // are ignored and a later duplicate overwrites an earlier one.
                        switch (xmlNode.Attributes["Name"].Value)
                        {
                            case "ON":
                                // Only the exact text "Yes" gives true. "yes", "No" or anything
                                // else gives false.
                                cmd.On = xmlNode.Attributes["Value"].Value == "Yes";
                                break;
                            case "Offset":
                                cmd.Offset = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                                break;
                            case "Distance":
                                cmd.Distance = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                                break;
                            case "PWM":
                                cmd.PWM = xmlNode.Attributes["Value"].Value == "Yes";
                                break;
                        }
                    }

                    cmd.Success = true;
                }
            }
            catch
            {
                // Any failure inside the try block, including a missing attribute, replaces the
                // result with a generic failure message.
                cmd.Success = false;
                cmd.ErrorMessage = "Error reading XML answer";
            }
            return cmd;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            var cmd = (UVLampInfo)command;

            var sw = new System.IO.StringWriter();
            var xmlText = WriteAnswerTag(sw, cmd, WriterCommands.UVLAMP_INFO);

            // Booleans are written as "Yes" or "No", the form the reader turns back into true only
            // for "Yes".
            WriteNameValueNode(xmlText, ProtocolXML.UVLAMPFLAG, "ON", cmd.On ? "Yes" : "No");
            WriteNameValueNode(xmlText, ProtocolXML.UVLAMPFLAG, "Offset", cmd.Offset.ToString());
            WriteNameValueNode(xmlText, ProtocolXML.UVLAMPFLAG, "Distance", cmd.Distance.ToString());
            WriteNameValueNode(xmlText, ProtocolXML.UVLAMPFLAG, "PWM", cmd.PWM ? "Yes" : "No");

            return CloseAnswerXML(xmlText, sw);
        }
    }
    #endregion

    #region SettingsInfoAnswer
    /// <summary>
    /// Handles the SETTINGS_INFO answer. Speed and Print_Type use a different shape from the
    /// SETTINGS_CONFIG request: the kind is in a Type attribute and the number is in the Value
    /// attribute.
    /// </summary>
    internal abstract class SettingsInfoAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var cmd = new SettingsInfo();
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);
                // Returns early without touching Success when no answer node is found, leaving
                // GetAnswerNode's outcome in place.
                if (GetAnswerNode(cmd, xmlDoc, WriterCommands.SETTINGS_INFO) == null)
                    return cmd;

                string sXPath = string.Format("/{0}/{1}/{2}", ProtocolXML.PROTOCOL,
                                              ProtocolXML.ANSWER, ProtocolXML.SETTINGSFLAG);

                var xmlNodes = xmlDoc.SelectNodes(sXPath);

                foreach (System.Xml.XmlNode xmlNode in xmlNodes)
                {
                    // Names are matched exactly as written by ToXML below, including their mixed
                    // case, and unmatched names are skipped.
                    switch (xmlNode.Attributes["Name"].Value)
                    {
                        case "Rev_print":
                            cmd.RevPrint = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                            break;
                        case "Mirroring":
                            cmd.Mirroring = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                            break;
                        case "Reverse":
                            cmd.Reverse = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                            break;
                        case "Channel_Mode":
                            cmd.ChannelMode = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                            break;
                        // For example, Type="1" with Value="200" gives Speed 1 and SpeedValue 200.
                        // This is the reverse of the request, where the number sat in inner text.
                        case "Speed":
                            cmd.Speed = Convert.ToInt32(xmlNode.Attributes["Type"].Value);
                            cmd.SpeedValue = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                            break;
                        case "Print_Type":
                            cmd.PrintType = Convert.ToInt32(xmlNode.Attributes["Type"].Value);
                            cmd.PrintTypeValue = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                            break;
                    }
                }
                // Reached only when every matching flag has converted, so one bad number fails the
                // whole answer.
                cmd.Success = true;
            }
            catch
            {
                cmd.Success = false;
                cmd.ErrorMessage = "Error reading XML answer";
            }
            return cmd;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            SettingsInfo cmd = (SettingsInfo)command;

            var sw = new System.IO.StringWriter();
            var xmlText = WriteAnswerTag(sw, cmd, WriterCommands.SETTINGS_INFO);

            WriteNameValueNode(xmlText, ProtocolXML.SETTINGSFLAG, "Rev_print", cmd.RevPrint.ToString());
            WriteNameValueNode(xmlText, ProtocolXML.SETTINGSFLAG, "Mirroring", cmd.Mirroring.ToString());
            WriteNameValueNode(xmlText, ProtocolXML.SETTINGSFLAG, "Reverse", cmd.Reverse.ToString());
            WriteNameValueNode(xmlText, ProtocolXML.SETTINGSFLAG, "Channel_Mode", cmd.ChannelMode.ToString());
            // Speed and Print_Type are written by hand because they need the extra Type attribute,
            // which WriteNameValueNode does not take.
            xmlText.WriteStartElement(ProtocolXML.SETTINGSFLAG);
            xmlText.WriteAttributeString(ProtocolXML.NAME, "Speed");
            xmlText.WriteAttributeString(ProtocolXML.TYPE, cmd.Speed.ToString());
            xmlText.WriteAttributeString(ProtocolXML.VALUE, cmd.SpeedValue.ToString());
            xmlText.WriteEndElement();
            xmlText.WriteStartElement(ProtocolXML.SETTINGSFLAG);
            xmlText.WriteAttributeString(ProtocolXML.NAME, "Print_Type");
            xmlText.WriteAttributeString(ProtocolXML.TYPE, cmd.PrintType.ToString());
            xmlText.WriteAttributeString(ProtocolXML.VALUE, cmd.PrintTypeValue.ToString());
            xmlText.WriteEndElement();

            return CloseAnswerXML(xmlText, sw);
        }
    }
    #endregion

    #region UVLampConfigCommand
    /// <summary>
    /// Handles the UVLAMP_CONFIG request, where each value is the inner text of its own child
    /// element rather than an attribute.
    /// </summary>
    internal abstract class UVLampConfigCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var utc = new UVLampConfig();
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                //Try get first command node
                GetFirstCommandNode(xmlDoc, utc, WriterCommands.UVLAMP_CONFIG);

                var xmlNode = GetSecondCommandLevelNode(xmlDoc, utc, WriterCommands.UVLAMP_CONFIG, ProtocolXML.ON);
                // A missing node throws here and goes to XMLException. Present text other than
                // exactly "Yes" turns the lamp flag off.
                utc.On = xmlNode.InnerText == "Yes";

                xmlNode = GetSecondCommandLevelNode(xmlDoc, utc, WriterCommands.UVLAMP_CONFIG, ProtocolXML.OFFSET);
                // Inner text such as "12" gives 12. Empty or non-numeric text throws and is
                // handled by XMLException.
                utc.Offset = Convert.ToInt32(xmlNode.InnerText);

                xmlNode = GetSecondCommandLevelNode(xmlDoc, utc, WriterCommands.UVLAMP_CONFIG, ProtocolXML.DISTANCE);
                utc.Distance = Convert.ToInt32(xmlNode.InnerText);

                xmlNode = GetSecondCommandLevelNode(xmlDoc, utc, WriterCommands.UVLAMP_CONFIG, ProtocolXML.PWM);
                utc.PWM = xmlNode.InnerText == "Yes";
            }
            catch
            {
                // The failure handling is left to XMLException in the base class, unlike the
                // settings reader, which sets Success and ErrorMessage itself.
                XMLException(utc);
            }
            return utc;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            var uvlampConfig = (UVLampConfig)command;

            var sw = new System.IO.StringWriter();
            var xml = iniXmlTextWriter(sw);

            xml.WriteStartDocument(false);
            xml.WriteStartElement(ProtocolXML.PROTOCOL);
            xml.WriteStartElement(WriterCommands.UVLAMP_CONFIG);

            // Children are written in the same order the reader looks them up, with booleans as
            // "Yes" or "No" text.
            WriteNode(xml, ProtocolXML.ON, uvlampConfig.On ? "Yes" : "No");
            WriteNode(xml, ProtocolXML.OFFSET, uvlampConfig.Offset.ToString());
            WriteNode(xml, ProtocolXML.DISTANCE, uvlampConfig.Distance.ToString());
            WriteNode(xml, ProtocolXML.PWM, uvlampConfig.PWM ? "Yes" : "No");

            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndDocument();

            var sXML = sw.GetStringBuilder().ToString();

            xml.Close();

            return sXML;
        }
    }
    #endregion

    #region UVLampInfoCommand
    /// <summary>
    /// Request side of UVLAMP_INFO, with no payload. The reader builds its object as a
    /// SettingsInfo, and the writer casts to the Command base type.
    /// </summary>
    internal abstract class UVLampInfoCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new SettingsInfo(), WriterCommands.UVLAMP_INFO);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            // The final true is passed as-is to SimpleToXMLCommand. Among the simple requests
            // here, only UVLAMP_INFO, SETTINGS_INFO and GET_INFO pass true, and the others pass
            // false.
            return SimpleToXMLCommand((Command)command, WriterCommands.UVLAMP_INFO, true);
        }
    }
    #endregion

    #region SettingsInfoCommand
    /// <summary>
    /// Request side of SETTINGS_INFO with no payload. The answer is parsed by SettingsInfoAnswer.
    /// </summary>
    internal abstract class SettingsInfoCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new SettingsInfo(), WriterCommands.SETTINGS_INFO);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((Command)command, WriterCommands.SETTINGS_INFO, true);
        }
    }
    #endregion

    #region InkConfigAnswer
    /// <summary>
    /// Answer to INK_CONFIG, delegated to the simple answer helpers and carried in an InkInfo
    /// object.
    /// </summary>
    internal abstract class InkConfigAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new InkInfo(), WriterCommands.INK_CONFIG);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((InkInfo)command, WriterCommands.INK_CONFIG);
        }
    }
    #endregion

    #region CartridgeInfoAnswer
    /// <summary>
    /// Handles the CARTRIDGE_INFO answer as an open-ended list of CARTRIDGEFLAG name/value
    /// variables instead of fixed fields.
    /// </summary>
    internal abstract class CartridgeInfoAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var cmd = new CartridgeInfo();
            // The base-class list reader fills success or error details on cmd and returns the
            // variables, which become CartridgeFlags.
            cmd.CartridgeFlags = VariablesListFromXMLAnswer(XML, cmd, WriterCommands.CARTRIDGE_INFO,
                                                            ProtocolXML.CARTRIDGEFLAG);
            return cmd;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            CartridgeInfo cartridgeInfo = (CartridgeInfo)command;
            // Writes each entry of CartridgeFlags as a CARTRIDGEFLAG element, the same element
            // name the reader collects.
            return VariablesListToXMLAnswer(cartridgeInfo, cartridgeInfo.CartridgeFlags,
                                            WriterCommands.CARTRIDGE_INFO, ProtocolXML.CARTRIDGEFLAG);
        }
    }
    #endregion

    #region CartridgeConfigCommand
    /// <summary>
    /// Handles the cartridge configuration request, with its two ink thresholds as integer inner
    /// text of child elements.
    /// </summary>
    internal abstract class CartridgeConfigCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var cartridgeConfig = new CartridgeConfig();
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                //Try get first command node
                GetFirstCommandNode(xmlDoc, cartridgeConfig, WriterCommands.CATRIDGE_CONFIG);

                System.Xml.XmlNode xmlNode = GetSecondCommandLevelNode(xmlDoc, cartridgeConfig,
                                                                       WriterCommands.CATRIDGE_CONFIG,
                                                                       ProtocolXML.INK_LEVEL_WARNING);
                // A threshold such as "15" becomes 15. Missing or non-numeric text throws and ends
                // up in XMLException, and the error threshold is then not read.
                cartridgeConfig.InkLevelWarning = Convert.ToInt32(xmlNode.InnerText);

                xmlNode = GetSecondCommandLevelNode(xmlDoc, cartridgeConfig, WriterCommands.CATRIDGE_CONFIG,
                                                    ProtocolXML.INK_LEVEL_ERROR);
                cartridgeConfig.InkLevelError = Convert.ToInt32(xmlNode.InnerText);
            }
            catch
            {
                XMLException(cartridgeConfig);
            }
            return cartridgeConfig;
        }

        /// <summary>
        /// Builds the protocol root, the configuration element and the two threshold children in
        /// the order the reader expects them.
        /// </summary>
        string IXMLProtocol.ToXML(ICommand command)
        {
            var cartridgeConfig = (CartridgeConfig)command;

            var sw = new System.IO.StringWriter();
            var xml = iniXmlTextWriter(sw);

            xml.WriteStartDocument(false);
            xml.WriteStartElement(ProtocolXML.PROTOCOL);
            xml.WriteStartElement(WriterCommands.CATRIDGE_CONFIG);

            WriteNode(xml, ProtocolXML.INK_LEVEL_WARNING, cartridgeConfig.InkLevelWarning.ToString());
            WriteNode(xml, ProtocolXML.INK_LEVEL_ERROR, cartridgeConfig.InkLevelError.ToString());

            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndDocument();

            var sXML = sw.GetStringBuilder().ToString();

            xml.Close();

            return sXML;
        }
    }
    #endregion

    #region InkInfoAnswer
    /// <summary>
    /// Handles the INK_INFO answer as a list of INKFLAG name/value variables stored in InkFlags.
    /// </summary>
    internal abstract class InkInfoAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var cmd = new InkInfo();
            cmd.InkFlags = VariablesListFromXMLAnswer(XML, cmd, WriterCommands.INK_INFO, ProtocolXML.INKFLAG);
            return cmd;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            InkInfo inkInfo = (InkInfo)command;
            return VariablesListToXMLAnswer(inkInfo, inkInfo.InkFlags, WriterCommands.INK_INFO, ProtocolXML.INKFLAG);
        }
    }
    #endregion

    #region InkConfigCommand
    /// <summary>
    /// Handles the INK_CONFIG request, whose settings are any number of INKFLAG name/value
    /// elements.
    /// </summary>
    internal abstract class InkConfigCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            // InkFlags is added to below without being created here, so this relies on InkInfo
            // providing a list.
            var cmd = new InkInfo();

            // There is no try block around this parsing, so malformed XML or a flag without a Name
            // or Value attribute throws to the caller instead of being recorded on the object.
            var xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(XML);

            string sXPath = string.Format("/{0}/{1}", ProtocolXML.PROTOCOL, WriterCommands.INK_CONFIG);

            // Only a missing command element is turned into an error result. An element with no
            // INKFLAG children is valid and returns an empty list, with Success not set here.
            if (xmlDoc.SelectSingleNode(sXPath) == null)
            {
                cmd.ErrorMessage = string.Format("Missing COMMAND-{0} tag", WriterCommands.INK_CONFIG);
                cmd.Success = false;
                return cmd;
            }

            sXPath = string.Format("/{0}/{1}/{2}", ProtocolXML.PROTOCOL, WriterCommands.INK_CONFIG,
                                   ProtocolXML.INKFLAG);

            var xmlNodes = xmlDoc.SelectNodes(sXPath);
            foreach (System.Xml.XmlNode xmlNode in xmlNodes) //For each XmlNode obj will give a new config param
            {
                // Values are kept as raw strings in document order, and duplicate names are all
                // kept.
                var inkConfigFlag = new Variable();
                inkConfigFlag.Name = xmlNode.Attributes[ProtocolXML.NAME].Value;
                inkConfigFlag.Value = xmlNode.Attributes[ProtocolXML.VALUE].Value;
                cmd.InkFlags.Add(inkConfigFlag);
            }

            return cmd;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            var inkConfigCommand = (InkInfo)command;

            var sw = new System.IO.StringWriter();
            var xml = iniXmlTextWriter(sw);

            xml.WriteStartDocument(false);
            xml.WriteStartElement(ProtocolXML.PROTOCOL);
            xml.WriteStartElement(WriterCommands.INK_CONFIG);
            // Each flag becomes one INKFLAG element, in list order, with its Name and Value
            // attributes.
            foreach (var configFlag in inkConfigCommand.InkFlags)
            {
                WriteNameValueNode(xml, ProtocolXML.INKFLAG, configFlag.Name, configFlag.Value);
            }
            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndDocument();

            var sXML = sw.GetStringBuilder().ToString();

            xml.Close();

            return sXML;
        }
    }
    #endregion

    #region CartridgeInfoCommand
    /// <summary>
    /// Request side of CARTRIDGE_INFO with no payload. The reader builds an InkInfo object for it.
    /// </summary>
    internal abstract class CartridgeInfoCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new InkInfo(), WriterCommands.CARTRIDGE_INFO);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((Command)command, WriterCommands.CARTRIDGE_INFO, false);
        }
    }
    #endregion

    #region InkInfoCommand
    /// <summary>
    /// Request side of INK_INFO with no payload. The answer is read by InkInfoAnswer.
    /// </summary>
    internal abstract class InkInfoCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new InkInfo(), WriterCommands.INK_INFO);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((Command)command, WriterCommands.INK_INFO, false);
        }
    }
    #endregion
	
    #region GetInfoCommand
    /// <summary>
    /// Request side of GET_INFO with no payload. Its writer passes true to SimpleToXMLCommand.
    /// </summary>
    internal abstract class GetInfoCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new GetInfo(), WriterCommands.GET_INFO);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((Command)command, WriterCommands.GET_INFO, true);
        }
    }
    #endregion

    #region GetFormatAnswer
    /// <summary>
    /// Handles the GET_FORMAT answer, which carries one FORMAT element holding the format's name
    /// and content.
    /// </summary>
    internal abstract class GetFormatAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var formatResult = new GetFormat();
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);
                // When no answer node is found, nothing else is read and Success stays as
                // GetAnswerNode left it.
                if (GetAnswerNode(formatResult, xmlDoc, WriterCommands.GET_FORMAT) != null)
                {
                    string sXPath = string.Format("/{0}/{1}/{2}", ProtocolXML.PROTOCOL, ProtocolXML.ANSWER,
                                                  ProtocolXML.FORMAT);

                    // Only the first FORMAT element under the answer is used. Any further ones are
                    // ignored.
                    var xmlNode = xmlDoc.SelectSingleNode(sXPath);
                    if (xmlNode != null)
                    {
                        // XmlContent gets the whole element markup, including its own Name and
                        // Value attributes, not only the Value text.
                        formatResult.XmlContent = xmlNode.OuterXml;
                        formatResult.Name = xmlNode.Attributes[ProtocolXML.NAME].Value;
                    }
                    else
                    {
                        // A matching answer without a FORMAT element counts as a failure, with a
                        // message built from the ANSWER and GET_FORMAT names.
                        formatResult.Success = false;
                        formatResult.ErrorMessage = string.Format("Missing {0}-{1} tag.", ProtocolXML.ANSWER,
                                                                  WriterCommands.GET_FORMAT);
                        return formatResult;
                    }
                    formatResult.Success = true;
                }
            }
            catch
            {
                // This is also reached when the FORMAT element lacks a Name attribute, because
                // reading its Value throws.
                formatResult.Success = false;
                formatResult.ErrorMessage = "Error reading XML answer";
            }
            return formatResult;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            var formatResult = (GetFormat)command;

            var sw = new System.IO.StringWriter();
            var xmlText = WriteAnswerTag(sw, formatResult, WriterCommands.GET_FORMAT);

            // XmlContent is written as an attribute value, so the writer escapes any markup it
            // contains.
            xmlText.WriteStartElement(ProtocolXML.FORMAT);
            xmlText.WriteAttributeString(ProtocolXML.NAME, formatResult.Name);
            xmlText.WriteAttributeString(ProtocolXML.VALUE, formatResult.XmlContent);
            xmlText.WriteEndElement();

            return CloseAnswerXML(xmlText, sw);
        }
    }
    #endregion

    #region GetFormatCommand
    /// <summary>
    /// Handles the GET_FORMAT request, which names the wanted format in a Name attribute on the
    /// command element itself.
    /// </summary>
    internal abstract class GetFormatCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var formatInfo = new GetFormat();
            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                //Try get first command node
                var cmdNode = GetFirstCommandNode(xmlDoc, formatInfo, WriterCommands.GET_FORMAT);

                // A missing command node or Name attribute throws here and is handled by
                // XMLException.
                formatInfo.Name = cmdNode.Attributes[ProtocolXML.NAME].Value;
            }
            catch
            {
                XMLException(formatInfo);
            }
            return formatInfo;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            // The as-cast gives null for any command that is not a GetFormat, and reading
            // packet.Name then throws.
            GetFormat packet = command as GetFormat;

            var sw = new System.IO.StringWriter();
            var xml = iniXmlTextWriter(sw);

            xml.WriteStartDocument(false);
            xml.WriteStartElement(ProtocolXML.PROTOCOL);
            xml.WriteStartElement(WriterCommands.GET_FORMAT);

            // The attribute goes straight onto the GET_FORMAT element, which is where the reader
            // looks for it.
            xml.WriteAttributeString(ProtocolXML.NAME, packet.Name);

            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndDocument();

            var sXML = sw.GetStringBuilder().ToString();

            xml.Close();

            return sXML;
        }
    }
    #endregion

    #region GetInfoAnswer
    /// <summary>
    /// Handles the GET_INFO answer as a list of APPLICATION name/value variables stored in
    /// Variables.
    /// </summary>
    internal abstract class GetInfoAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var gi = new GetInfo();

            // Both directions use the APPLICATION element name, so a list written by ToXML is read
            // back by FromXML.
            gi.Variables = VariablesListFromXMLAnswer(XML, gi, WriterCommands.GET_INFO, ProtocolXML.APPLICATION);

            return gi;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            var gi = (GetInfo)command;

            return VariablesListToXMLAnswer(gi, gi.Variables, WriterCommands.GET_INFO, ProtocolXML.APPLICATION);
        }
    }
    #endregion

    #region GetKeyboardsAnswer
    /// <summary>
    /// Handles the GET_KEYBOARDS answer, listing each available entry as the Value attribute of a
    /// FORMAT element.
    /// </summary>
    internal abstract class GetKeyboardsAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            var gk = new GetKeyboards();

            try
            {
                var xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                // Formats stays as the object created it when the answer node is missing, and is
                // only replaced once a matching answer is found.
                if (GetAnswerNode(gk, xmlDoc, WriterCommands.GET_KEYBOARDS) != null)
                {
                    // A new list is created for each matching answer, so an answer with no FORMAT
                    // elements gives an empty list with Success true.
                    gk.Formats = new List<string>();

                    string sXPath = string.Format("/{0}/{1}/{2}", ProtocolXML.PROTOCOL,
                                                  ProtocolXML.ANSWER, ProtocolXML.FORMAT);

                    var xmlNodes = xmlDoc.SelectNodes(sXPath);

                    foreach (System.Xml.XmlNode xmlNode in xmlNodes)
                    {
                        // Entries keep document order and duplicates. A FORMAT element without a
                        // Value attribute throws and fails the whole answer.
                        gk.Formats.Add(xmlNode.Attributes["Value"].Value);
                    }

                    gk.Success = true;
                }
            }
            catch
            {
                // Only the flag is cleared, and no ErrorMessage is set. Formats may hold the
                // entries read before the failure.
                gk.Success = false;
            }

            return gk;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            var gk = (GetKeyboards)command;

            var sw = new System.IO.StringWriter();
            var xmlText = WriteAnswerTag(sw, gk, WriterCommands.GET_KEYBOARDS);

            // Formats is enumerated without a null check, so it must be set before writing.
            foreach (string name in gk.Formats)
            {
                xmlText.WriteStartElement(ProtocolXML.FORMAT);
                xmlText.WriteAttributeString(ProtocolXML.VALUE, name);
                xmlText.WriteEndElement();
            }

            return CloseAnswerXML(xmlText, sw);
        }
    }
    #endregion

    #region GetKeyboards
    /// <summary>
    /// Request side of GET_KEYBOARDS with no payload. The reader builds its object as a
    /// GetEncoding.
    /// </summary>
    internal abstract class GetKeyboardsCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new GetEncoding(), WriterCommands.GET_KEYBOARDS);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((Command)command, WriterCommands.GET_KEYBOARDS, false);
        }
    }
    #endregion

    #region ReloadFontsCommand
    /// <summary>
    /// Request side of RELOAD_FONTS with no payload, delegated to the simple command helpers.
    /// </summary>
    internal abstract class ReloadFontsCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLCommand(XML, new ReloadFonts(), WriterCommands.RELOAD_FONTS);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLCommand((Command)command, WriterCommands.RELOAD_FONTS, false);
        }
    }
    #endregion

    #region ReloadFontsAnswer
    /// <summary>
    /// Answer to RELOAD_FONTS, delegated to the simple answer helpers with a fresh ReloadFonts
    /// object.
    /// </summary>
    internal abstract class ReloadFontsAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new ReloadFonts(), WriterCommands.RELOAD_FONTS);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((Command)command, WriterCommands.RELOAD_FONTS);
        }
    }
    #endregion

    #region ActiveMessageAnswer
    /// <summary>
    /// Answer to ACTIVE_MESSAGE, read into a fresh ActiveMessage and written from any Command
    /// through the simple answer helpers.
    /// </summary>
    internal abstract class ActiveMessageAnswer : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            return SimpleFromXMLAnswer(XML, new ActiveMessage(), WriterCommands.ACTIVE_MESSAGE);
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            return SimpleToXMLAnswer((Command)command, WriterCommands.ACTIVE_MESSAGE);
        }
    }
    #endregion
}
