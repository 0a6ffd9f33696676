/*
 * Builds the command's XML text: a PROTOCOL root holding one UPGRADE_LOADER element whose Path
 * attribute is the path given to the constructor.
 */
using System.IO;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
	internal class UpgradeLoaderCommand : BaseCommand
	{
		private string path;

		internal UpgradeLoaderCommand( string path )
		{
			this.path = path;
		}

		internal override string GetXML()
		{
			StringWriter w = new StringWriter();
			XmlTextWriter writer = new XmlTextWriter( w );

			writer.Formatting = Formatting.Indented;
			writer.Indentation = 6;
			writer.IndentChar = ' ';

			// Passing false writes standalone="no" in the XML declaration; since the output is a
			// StringWriter, the declared encoding is utf-16.
			writer.WriteStartDocument( false );

			writer.WriteStartElement( "PROTOCOL" );
			writer.WriteStartElement( "UPGRADE_LOADER" );

			// The attribute must be written right after WriteStartElement, before the element gets
			// any content.
			writer.WriteAttributeString( "Path", path );

			writer.WriteEndElement(); 
			writer.WriteEndElement(); 

			writer.WriteEndDocument();
	
			return w.GetStringBuilder().ToString();
		}
	}
}
