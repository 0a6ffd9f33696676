using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	/// <summary>
	/// This class provides helper methods to deal with a xml format
	/// </summary>
	internal abstract class XMLProtocol
	{
		#region Protocol tags

		internal const string PROTOCOL = XmlTags.PROTOCOL;
		internal const string PROTOCOL_TAG_NAME = XmlTags.PROTOCOL;
		internal const string ANSWER = XmlTags.ANSWER;

		/// <summary>Element names of the protocol, with the attribute names in their CamelCase form.</summary>
		internal class Protocol : XmlTags
		{
			internal const string Command = XmlTags.COMMAND_ATTRIBUTE;
			internal const string Name = XmlTags.NAME_ATTRIBUTE;
			internal const string Value = XmlTags.VALUE_ATTRIBUTE;
		}

		/// <summary>Element names of the protocol; NAME, TYPE and VALUE are attribute names.</summary>
		internal class ProtocolXML : XmlTags
		{
			internal new const string NAME = XmlTags.NAME_ATTRIBUTE;
			internal const string TYPE = XmlTags.TYPE_ATTRIBUTE;
			internal const string VALUE = XmlTags.VALUE_ATTRIBUTE;
		}

		/// <summary>Command names the writer sends.</summary>
		internal class WriterCommands : XmlTags
		{
			internal const string CATRIDGE_CONFIG = XmlTags.CARTRIDGE_CONFIG;
		}

		/// <summary>Tag and attribute names of the label, job, file, net and variable batch commands.</summary>
		internal static class BatchCommandDictionary
		{
			internal const string BlueIDTagName = XmlTags.BLUE_ID_CONFIG;
			internal const string BlueIDAnswerTagName = XmlTags.BLUE_ID_CONFIG;
			internal const string DateConfigTagName = XmlTags.DATE_CONFIG;
			internal const string DateInfoTagName = XmlTags.DATE_INFO;
			internal const string DateInfoAnswerTagName = XmlTags.DATE_INFO;
			internal const string DateInfoDateTagName = XmlTags.DATE;
			internal const string DateInfoTimeTagName = XmlTags.TIME;
			internal const string DefaultLabelTagName = XmlTags.DEFAULT_LABEL;
			internal const string DefaultLabelTagNameAttribute = XmlTags.ID;
			internal const string DeleteJobTagName = XmlTags.DELETE_JOB;
			internal const string DeleteJobTagIdAttribute = XmlTags.ID;
			internal const string GetPathTagName = XmlTags.GET_PATH;
			internal const string GetPathTagAttribute = "path";
			internal const string Label64CommandTagName = XmlTags.LABEL_64;
			internal const string Label64CommandAnswerTagName = XmlTags.LABELFLAG;
			internal const string LabelConfigTagName = XmlTags.LABEL_CONFIG;
			internal const string LabelConfigAnswerTagName = XmlTags.LABEL_CONFIG;
			internal const string LabelConfigIdTagName = XmlTags.ID;
			internal const string LabelConfigOffsetTagName = XmlTags.OFFSET;
			internal const string LabelConfigVarsTagName = XmlTags.VARS;
			internal const string LabelConfigVariablesTagName = XmlTags.VARIABLES;
			internal const string LabelConfigVariableTagName = XmlTags.VAR;
			internal const string LabelConfigVariableTagNameAttribute = XmlTags.NAME_ATTRIBUTE;
			internal const string LabelCountersAnswerTagName = XmlTags.LABEL_COUNTERS;
			internal const string NetInfoTagName = XmlTags.NET_INFO;
			internal const string NetAnswerTagName = XmlTags.NET_INFO;
			internal const string NetAnswerValuesTagName = XmlTags.NETVAL;
			internal const string NetConfigTagName = XmlTags.NET_CONFIG;
			internal const string NetConfigAnswerTagName = XmlTags.NET_CONFIG;
			internal const string NetConfigNetTagName = XmlTags.NET;
			internal const string NetConfigIPTagName = XmlTags.IP;
			internal const string NetConfigGatewayTagName = XmlTags.GATEWAY;
			internal const string OffHallCommandTagName = XmlTags.OFF_HALL;
			internal const string PasswordConfigTagName = XmlTags.PASSWORD_CONFIG;
			internal const string PasswordConfigAnswerTagName = XmlTags.PASSWORD_CONFIG;
			internal const string RecvFileTagName = XmlTags.RECV_FILE;
			internal const string RecvFileTagIdAttribute = XmlTags.ID;
			internal const string SendFileTagName = XmlTags.SEND_FILE;
			internal const string SendFileTagIdAttribute = XmlTags.ID;
			internal const string SendFileDataTagName = XmlTags.FILE;
			internal const string SendFileDataTagIdAttribute = XmlTags.ID;
			internal const string SendFileDataTagNameAttribute = XmlTags.NAME_ATTRIBUTE;
			internal const string SendFileDataTagValueAttribute = XmlTags.VALUE_ATTRIBUTE;
			internal const string SetLabelAnswerTagName = XmlTags.SET_LABEL;
			internal const string VariableBatchTagName = XmlTags.VARIABLE_BATCH;
			internal const string VariableBatchClearTagName = XmlTags.VARIABLE_BATCH_CLEAR;
			internal const string VariableBatchCountTagName = XmlTags.VARIABLE_BATCH_COUNT;
			internal const string VarsStatusTagName = XmlTags.VARS_STATUS;
		}

		/// <summary>Attribute names of the variable batch commands.</summary>
		internal static class VariableCommandDictionary
		{
			internal const string VariableBatchAttribute = XmlTags.NAME_ATTRIBUTE;
			internal const string VariableBatchClearAttribute = XmlTags.NAME_ATTRIBUTE;
			internal const string VariableBatchCountAttribute = XmlTags.NAME_ATTRIBUTE;
			internal const string VariableBatchValuesAttribute = XmlTags.VALUES_ATTRIBUTE;
		}

		/// <summary>Child elements of the password and bluetooth id commands.</summary>
		internal static class PasswordCommandDictionary
		{
			internal const string OldTag = XmlTags.OLD;
			internal const string NewTag = XmlTags.NEW;
		}

		internal static class AnswerDictionary
		{
			internal const string AnswerTagName = XmlTags.ANSWER;
		}

		#endregion

		/// <summary>
		/// Simple data parser that checks for the command's existence in the xml string
		/// </summary>
		/// <param name="XML">The parseable XML string</param>
		/// <param name="comm">The command to be parsed</param>
		/// <param name="commandTag">The Xml command tag</param>
		/// <returns>The same command, marked as successful if the command exists in the XML data</returns>
		protected ICommand SimpleFromXMLCommand(string XML, Command comm, string commandTag)
		{
			try
			{		
				XmlDocument doc = new XmlDocument { XmlResolver = null };

				doc.LoadXml(XML);
				
				// Node PROTOCOL \ Command
				if (GetFirstCommandNode(doc, comm, commandTag) != null)
					comm.Success = true;
			}
			catch
			{
				comm.Success = false;
				if (string.IsNullOrEmpty(comm.ErrorMessage))
					comm.ErrorMessage = "Error reading XML request";
			}

			return comm;
		}

		/// <summary>
		/// Gets the first command node
		/// </summary>
		/// <param name="doc">the xml document</param>
		/// <param name="command">the command</param>
		/// <param name="commandTag">the command</param>
		/// <returns>The node</returns>
		protected XmlNode GetFirstCommandNode(XmlDocument doc, Command command, string commandTag)
		{
			string query = string.Format("/{0}/{1}", "PROTOCOL", commandTag);
			XmlNode node = doc.SelectSingleNode(query);
			if (node == null)
			{
				command.ErrorMessage = string.Format("Missing COMMAND - {0} tag", commandTag);
				command.Success = false;
				throw new Exception(command.ErrorMessage);
			}

			if (node.Attributes["BoardId"] != null)
				command.Printhead = Convert.ToInt32(node.Attributes["BoardId"].Value);

			return node;
		}

		/// <summary>
		/// Gets the second level answer node
		/// </summary>
		/// <param name="doc">the xml document</param>
		/// <param name="command">the command</param>
		/// <param name="commandTag">the command</param>
		/// <returns>The desired node</returns>
		protected XmlNode GetSecondAnswerLevelNode(XmlDocument doc, Command command, string commandTag)
		{
			return GetSecondLevelNode(doc, command, "ANSWER", commandTag, "ANSWER");
		}

		/// <summary>
		/// Gets the second level command node
		/// </summary>
		/// <param name="doc">the xml document</param>
		/// <param name="command">the command</param>
		/// <param name="commandTag">the command</param>
		/// <param name="nodeTag">the node tag</param>
		/// <returns>The desired node</returns>
		protected XmlNode GetSecondCommandLevelNode(XmlDocument doc, Command command, string commandTag, string nodeTag)
		{
			return GetSecondLevelNode(doc, command, commandTag, nodeTag, "COMMAND");
		}

		/// <summary>
		/// Gets the second level node
		/// </summary>
		/// <param name="doc">the xml document</param>
		/// <param name="command">the command</param>
		/// <param name="commandTag">the first level node name</param>
		/// <param name="nodeTag">the second level node name</param>
		/// <param name="type">Command or Answer</param>
		/// <returns>The desired node</returns>
		private XmlNode GetSecondLevelNode(XmlDocument doc, Command command, string commandTag, string nodeTag, string type)
		{
			string query = string.Format("/{0}/{1}/{2}", "PROTOCOL", commandTag, nodeTag);
			XmlNode node = doc.SelectSingleNode(query);
			if (node == null)
			{
				command.ErrorMessage = string.Format("Missing {1} - {0} tag", nodeTag, type);
				command.Success = false;
				throw new Exception(command.ErrorMessage);
			}

			return node;
		}

		/// <summary>
		/// Simple data parser that checks for the command's existence in the xml string
		/// </summary>
		/// <param name="XML">The parseable XML string</param>
		/// <param name="comm">The command to be parsed</param>
		/// <param name="commandTag">The Xml command tag</param>
		/// <param name="attrName">The parameter's name</param>
		/// <returns>The parameter's value</returns>
		protected string SimpleFromXMLAttrCommand(string XML, Command comm, string commandTag, string attrName)
		{
			string variableValue = string.Empty;
			try
			{
				XmlDocument doc = new XmlDocument { XmlResolver = null };
				doc.LoadXml(XML);
				
				// Node PROTOCOL \ Command
				string query = string.Format("/{0}/{1}", "PROTOCOL", commandTag);
				XmlNode node = doc.SelectSingleNode(query);
				if (node == null)
				{
					comm.ErrorMessage = string.Format("Missing COMMAND-{0} tag", commandTag);
					comm.Success = false;
					return variableValue;
				}

				if (node.Attributes["BoardId"] != null)
					comm.Printhead = Convert.ToInt32(node.Attributes["BoardId"].Value);
				
				variableValue = node.Attributes[attrName].Value;
				comm.Success = true;
			}
			catch
			{
				comm.Success = false;
				comm.ErrorMessage = "Error reading XML request";
			}

			return variableValue;
		}

		/// <summary>
		/// Simple and generic method building the xml message from the command
		/// </summary>
		/// <param name="command">the command</param>
		/// <param name="commandTag">the command tag</param>
		/// <param name="printhead">wether the printhead is being used</param>
		/// <returns>the string built</returns>
		protected string SimpleToXMLCommand(Command command, string commandTag, bool printhead)
		{
			return SimpleToXMLCommand(command, commandTag, string.Empty, string.Empty, printhead);
		}

		/// <summary>
		/// Simple and generic method building the xml message from the command
		/// </summary>
		/// <param name="command">the command</param>
		/// <param name="commandTag">the command tag</param>
		/// <param name="attrName">the attribute name</param>
		/// <param name="attrValue">the attribute value</param>
		/// <param name="printhead">wether the printhead is being used</param>
		/// <returns>the string built</returns>
		protected string SimpleToXMLCommand(Command command, string commandTag, string attrName, string attrValue, bool printhead)
		{
			StringWriter stream = new StringWriter();
			XmlTextWriter xw = iniXmlTextWriter(stream);
			xw.WriteStartDocument(false);
			{
				xw.WriteStartElement("PROTOCOL");
				{
					xw.WriteStartElement(commandTag);
					if (!string.IsNullOrEmpty(attrName))
						xw.WriteAttributeString(attrName, attrValue);
					if (printhead && command.Printhead > -1)
						xw.WriteAttributeString("BoardId", command.Printhead.ToString() );
					xw.WriteEndElement();
				}
				xw.WriteEndElement();
			}
			xw.WriteEndDocument();

			// Returning XML document
			string returningXML = stream.GetStringBuilder().ToString();
			xw.Close();

			return returningXML;
		}

		/// <summary>
		/// Writes a tag with a single attribute called "Value"
		/// </summary>
		/// <param name="xw">the XmlTextWriter element</param>
		/// <param name="nodeTag">the tag name</param>
		/// <param name="value">the attribute vallue</param>
		protected void WriteValueNode(XmlTextWriter xw, string nodeTag, string value)
		{
			WriteAttrNode(xw, nodeTag, "Value", value);
		}

		/// <summary>
		/// Writes a tag with the attribute passed in attrName and its value
		/// </summary>
		/// <param name="xw">the XmlTextWriter element</param>
		/// <param name="nodeTag">the tag name</param>
		/// <param name="attrName">the attribute's name</param>
		/// <param name="attrValue">the attribute's value</param>
		protected void WriteAttrNode(XmlTextWriter xw, string nodeTag, string attrName, string attrValue)
		{
			xw.WriteStartElement(nodeTag);
			xw.WriteAttributeString(attrName, attrValue);
			xw.WriteEndElement();
		}

		/// <summary>
		/// Writes a tag with two values, one called "name" and another "value"
		/// </summary>
		/// <param name="xw">the XmlTextWriter element</param>
		/// <param name="nodeTag">the tag's name</param>
		/// <param name="nameValue">the name attribute's value</param>
		/// <param name="valueValue">the value attribute's value</param>
		protected void WriteNameValueNode(XmlTextWriter xw, string nodeTag, string nameValue, string valueValue)
		{
			xw.WriteStartElement(nodeTag);
			xw.WriteAttributeString("Name", nameValue);
			xw.WriteAttributeString("Value", valueValue);
			xw.WriteEndElement();
		}

		/// <summary>
		/// Simply writes an empty node
		/// </summary>
		/// <param name="xw">the XmlTextWriter element</param>
		/// <param name="nodeTag">the node name</param>
		protected void WriteNode(XmlTextWriter xw, string nodeTag)
		{
			WriteNode(xw, nodeTag, string.Empty);
		}

		/// <summary>
		/// Writes a node 
		/// </summary>
		/// <param name="xw">the XmlTextWriter element</param>
		/// <param name="nodeTag">the node's name</param>
		/// <param name="innerText">the node's inner text</param>
		protected void WriteNode(XmlTextWriter xw, string nodeTag, string innerText)
		{
			xw.WriteStartElement(nodeTag);
			if (!string.IsNullOrEmpty(innerText))
				xw.WriteString(innerText);
			xw.WriteEndElement();
		}

		/// <summary>
		/// Simple and generic method parsing an xml answer into a command
		/// </summary>
		/// <param name="XML">the xml string</param>
		/// <param name="comm">the command</param>
		/// <param name="XmlTag">the xml tag</param>
		/// <returns>the same command</returns>
		protected ICommand SimpleFromXMLAnswer(string XML, Command comm, string XmlTag)
		{
			try
			{
				XmlDocument doc = new XmlDocument { XmlResolver = null };
				doc.LoadXml(XML);
				if (GetAnswerNode(comm, doc, XmlTag) != null)
					comm.Success = true;
			}
			catch
			{
				comm.Success = false;
				comm.ErrorMessage = "Error reading XML answer";
			}

			return comm;
		}

		/// <summary>
		/// Simple and generic method building the xml message from the answer
		/// </summary>
		/// <param name="command">the command</param>
		/// <param name="XmlTag">the command xml tag</param>
		/// <returns>the string built</returns>
		protected string SimpleToXMLAnswer(Command command, string XmlTag)
		{
			StringWriter stream = new StringWriter();
			XmlTextWriter xw = WriteAnswerTag(stream, command, XmlTag);
			return CloseAnswerXML(xw, stream);
		}

		/// <summary>
		/// Building a string into a list
		/// </summary>
		/// <param name="command">the command</param>
		/// <param name="vars">the variables</param>
		/// <param name="XmlTagCommand">the command xml tag</param>
		/// <param name="XmlTagVariables">the variables xml tag</param>
		/// <returns>the string built</returns>
		protected string VariablesListToXMLAnswer(Command command, List<Variable> vars, string XmlTagCommand, string XmlTagVariables)
		{
			StringWriter stream = new StringWriter();
			XmlTextWriter xw = WriteAnswerTag(stream, command, XmlTagCommand);
			foreach (Variable variable in vars)
				WriteNameValueNode(xw, XmlTagVariables, variable.Name, variable.Value);
			return CloseAnswerXML(xw, stream);
		}

		/// <summary>
		/// Parses an XML answer into a variables list
		/// </summary>
		/// <param name="XML">the answer xml string</param>
		/// <param name="command">the command</param>
		/// <param name="XmlTagCommand">the command xml tag</param>
		/// <param name="XmlTagVariables">the variables xml tag</param>
		/// <returns>the list with the variables</returns>
		protected List<Variable> VariablesListFromXMLAnswer(string XML, Command command, string XmlTagCommand, string XmlTagVariables)
		{
			List<Variable> vars = new List<Variable>();
			try
			{
				XmlDocument doc = new XmlDocument { XmlResolver = null };
				doc.LoadXml(XML);

				if (GetAnswerNode(command, doc, XmlTagCommand) != null)
				{
					string query = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", XmlTagVariables);
					foreach (XmlNode node in doc.SelectNodes(query))
					{
						Variable variable = new Variable { Name = node.Attributes["Name"].Value, Value = node.Attributes["Value"].Value };
						vars.Add(variable);
					}
					command.Success = true;
				}
			}
			catch
			{
				command.Success = false;
				command.ErrorMessage = "Error reading XML answer";
			}

			return vars;
		}
		
		/// <summary>
		/// Initiates a XMLText
		/// </summary>
		/// <param name="stream">the stream</param>
		/// <returns>teh xtw XmlTextWriter element</returns>
		protected XmlTextWriter iniXmlTextWriter(StringWriter stream)
		{
			return new XmlTextWriter(stream) { Formatting = Formatting.Indented, Indentation = 6, IndentChar = ' ' };
		}

		/// <summary>
		/// Finds the command answer node
		/// </summary>
		/// <param name="comm">the command to be checked</param>
		/// <param name="doc">the XML document</param>
		/// <param name="tag">the node name</param>
		/// <returns>the command answer node</returns>
		protected virtual XmlNode GetAnswerNode(Command comm, XmlDocument doc, string tag)
		{
			try
			{
				string query = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", tag);
				XmlNode node = doc.SelectSingleNode(query);
				if (node == null)
				{
					comm.ErrorMessage = "Missing ANSWER-ANSWER tag or invalid Command";
					getExceptionMessage(comm, doc);
					comm.Success = false;
					throw new Exception(comm.ErrorMessage);
				}

				string nodeValue = node.Attributes["Value"].Value;
				if (nodeValue == "OK" || nodeValue == "Yes")
				{
					// Command OK
					return node;
				}

				comm.Success = false;
				if (node.Attributes["Message"] != null)
					comm.ErrorMessage = node.Attributes["Message"].Value;

				return null;
			}
			catch
			{
				XMLException(comm);
			}

			return null;
		}

		/// <summary>
		/// Gets the command answer node "value" value
		/// </summary>
		/// <param name="comm">the command to be checked</param>
		/// <param name="doc">the XML document</param>
		/// <param name="tag">the node name</param>
		/// <returns>the command answer node</returns>
		/// <exception cref="Exception">exceptions are also thrown because the application relies on it.</exception>		
		protected string GetAnswerNodeValue(Command comm, XmlDocument doc, string tag)
		{
			try
			{
				string query = string.Format("/{0}/{1}[@{2}=\"{3}\"]", "PROTOCOL", "ANSWER", "Command", tag);
				XmlNode node = doc.SelectSingleNode(query);
				if (node == null)
				{
					comm.ErrorMessage = "Missing ANSWER-ANSWER tag or invalid Command";
					getExceptionMessage(comm, doc);
					comm.Success = false;
					throw new Exception(comm.ErrorMessage);
				}

				if (node.Attributes["Value"] != null)
					return node.Attributes["Value"].Value;
			}
			catch
			{
				XMLException(comm);
				throw new Exception(comm.ErrorMessage);
			}

			throw new Exception(comm.ErrorMessage);
		}

		/// <summary>
		/// Gets the exception message
		/// </summary>
		/// <param name="comm">the command to be checked</param>
		/// <param name="doc">the XML document</param>
		protected void getExceptionMessage(Command comm, XmlDocument doc)
		{
			string query = string.Format("/{0}/{1}", "PROTOCOL", "EXCEPTION");
			XmlNode node = doc.SelectSingleNode(query);
			if (node != null)
				comm.ErrorMessage = node.Attributes["Message"].Value;
		}

		/// <summary>
		/// Writes an XmlTextWriter to answer a command
		/// </summary>
		/// <param name="stream">the string stream</param>
		/// <param name="comm">the command</param>
		/// <param name="commandTag">the comman tag</param>
		/// <returns>the xtw XmlTextWriter element</returns>
		protected XmlTextWriter WriteAnswerTag(StringWriter stream, Command comm, string commandTag)
		{
			return WriteAnswerTagValue(stream, comm, commandTag, comm.Success ? "OK" : "NO");
		}

		/// <summary>
		/// Writes an XmlTextWriter to answer a command
		/// </summary>
		/// <param name="stream">the string stream</param>
		/// <param name="comm">the command</param>
		/// <param name="commandTag">the comman tag</param>
		/// <param name="value">the value attribute</param>
		/// <returns>the xtw XmlTextWriter element</returns>
		protected XmlTextWriter WriteAnswerTagValue(StringWriter stream, Command comm, string commandTag, string value)
		{
			XmlTextWriter xw = iniXmlTextWriter(stream);
			xw.WriteStartDocument(false);
			{
				xw.WriteStartElement("PROTOCOL");
				{
					xw.WriteStartElement("ANSWER");
					{
						xw.WriteAttributeString("Command", commandTag);
						xw.WriteAttributeString("Value", value);
					}
				}
			}

			return xw;
		}

		/// <summary>
		/// Closes the answer XML
		/// </summary>
		/// <param name="xw">the XmlTextWriter element</param>
		/// <param name="stream">the stream</param>
		/// <returns>The string built</returns>
		protected string CloseAnswerXML(XmlTextWriter xw, StringWriter stream)
		{
			xw.WriteEndElement();
			xw.WriteEndElement();
			xw.WriteEndDocument();

			// Returning XML document
			string returningXML = stream.GetStringBuilder().ToString();
			xw.Close();

			return returningXML;
		}

		/// <summary>
		/// Gets the attribute value of the answer node
		/// </summary>
		/// <param name="doc">the xml document</param>
		/// <param name="nodeName">the node name</param>
		/// <param name="command">the command</param>
		/// <returns>the attribute value</returns>
		protected string GetAnswerNodeAttributeValue(XmlDocument doc, string nodeName, Command command)
		{
			return GetSecondAnswerLevelNode(doc, command, nodeName).Attributes["Value"].Value;
		}

		/// <summary>
		/// Catches a generic exception
		/// </summary>
		/// <param name="command">the command</param>
		protected void XMLException(Command command)
		{
			command.Success = false;
			if (string.IsNullOrEmpty(command.ErrorMessage))
				command.ErrorMessage = "Error reading XML";
		}
	}
}
