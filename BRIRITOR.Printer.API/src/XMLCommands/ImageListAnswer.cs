/*
 * Converts the answer to an image list request between XML and an ImageList. Each IMAGES child
 * under the ANSWER element supplies one name from its Value attribute. ToXML writes the names back
 * inside the envelope from WriteAnswerTag and CloseAnswerXML.
 */
using System.IO;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ImageListAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			ImageList answer = new ImageList();
			try
			{				
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				XmlNode xmlNode = base.GetAnswerNode(answer, xmlDocument, Protocol.IMAGE_LIST);
				if (xmlNode != null)
				{					
					string xpath = string.Format(@"/{0}/{1}/{2}", 
						PROTOCOL, Protocol.ANSWER, Protocol.IMAGES);
					XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
					foreach(XmlNode xNode in xmlNodeList)
					{
						// Names are appended to the Images collection the ImageList already holds,
						// because this method creates no new list. A missing Value attribute
						// throws into the catch.
						answer.Images.Add(xNode.Attributes["Value"].Value);
					}
					answer.Success = true;
				}
			}
			catch
			{
				answer.Success = false;
				answer.ErrorMessage = "Error reading XML answer";		
			}

			return answer;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			ImageList cmd = (ImageList)command;
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = WriteAnswerTag(sw, cmd, Protocol.IMAGE_LIST);
			foreach(string image in cmd.Images)
			{
				xtw.WriteStartElement(Protocol.IMAGES);
				xtw.WriteAttributeString("Value", image);
				xtw.WriteEndElement();
			}
			return CloseAnswerXML(xtw, sw);	
		}
        #endregion

    }
}
