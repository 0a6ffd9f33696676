/*
 * Base helpers that turn one XML layout record (XMLFormat) into JSON node elements, working
 * against the shared Json instance j passed to the constructor. GetAlias resets an alias node to
 * empty defaults. GetObject fills position, rotation, anchor and colours from the record and nulls
 * the text, barcode, graphic and image fields, so overriding subclasses set only what their
 * element type needs. GetNombreAliasVariable derives the element's alias from the record's name
 * fields.
 */
using System;
using XmlToJson.XMLClasses;
using System.Text.RegularExpressions;

namespace XmlToJson.JSONNodeDefinition
{
	public abstract class AbstractJsonNodeElement
	{
		public XmlToJson.JSONObjects.Json j = null;
		public AbstractJsonNodeElement(XmlToJson.JSONObjects.Json j)
		{
			this.j = j;
		}
		public virtual AliasNodeElement GetAlias(XMLFormat objXML, AliasNodeElement ja)
		{
			ja.name = string.Empty;
			ja.row = 0;
			ja.column = -1;
			ja.value = 0;
			return ja;
		}

		//This converter return a object with Position, size, and margin.

		public virtual ObjectNodeElement GetObject(XMLFormat objXML, ObjectNodeElement jo)
		{
			jo.numIdx = -1;
			jo.type = "";
			// Anchor coordinates take precedence over plain position; they are parsed as double
			// and truncated, so "12.7" becomes 12.
			if (!string.IsNullOrEmpty(objXML.ANCLA_X))
				jo.x_um = (int)Utilities.Utils.getDouble(objXML.ANCLA_X);
			else
				jo.x_um = Utilities.Utils.getInteger(objXML.POSICION_X);
			if (!string.IsNullOrEmpty(objXML.ANCLA_Y))
				jo.y_um = (int)Utilities.Utils.getDouble(objXML.ANCLA_Y);
			else
				jo.y_um = Utilities.Utils.getInteger(objXML.POSICION_Y);

			jo.dx_um = 0;
			jo.dy_um = 0;

			// An empty DIRECCION is written back into objXML as "1", so the input record is
			// changed; a non-numeric value makes Convert.ToInt32 throw.
			if (string.IsNullOrEmpty(objXML.DIRECCION)) objXML.DIRECCION = "1"; jo.rotation = Convert.ToInt32(objXML.DIRECCION);

			jo.anchor = 1; // 'left' by default
			if (!string.IsNullOrEmpty(objXML.ALINEACION))
			{
				jo.anchor = Convert.ToInt32(objXML.ALINEACION);
			}

			jo.groupsVisual = 1;
			jo.tagBits = 0;

			// Explicit BACKGROUND and FOREGROUND strings are stored as given, while the fallbacks
			// go through GetColor (white background, COLOR for foreground).
			if (string.IsNullOrEmpty(objXML.BACKGROUND))
			{
				jo.ULabsBg = Utilities.Utils.GetColor("FFFFFF");
			}
			else
			{
				jo.ULabsBg = objXML.BACKGROUND;
			}

			if (string.IsNullOrEmpty(objXML.FOREGROUND))
			{
				jo.ULabs = Utilities.Utils.GetColor(objXML.COLOR);
			}
			else
			{
				jo.ULabs = objXML.FOREGROUND;
			}
			jo.text_IdxString = null;
			jo.text_IdxFont = null;
			jo.barcode_IdxString = null;

			jo.text_CharWidthPoints = null;
			jo.text_CharHeightPoints = null;
			jo.text_Align = null;
			jo.text_Interline_um = null;
			jo.text_Underline = null;

			jo.type = null;
			jo.barcode_IdxPrimary = null;
			jo.barcode_IdxUserText = null;
			jo.barcode_InputMode = null;

			jo.dx_um = null;
			jo.dy_um = null;

			jo.barcode_Ratio = null;
			jo.barcode_OutputOptions = null;

			jo.barcode_Scale1000 = null;
			jo.barcode_WhitespaceWidth = null;
			jo.barcode_BorderWidth = null;
			jo.barcode_Eci = null;
			jo.barcode_Option1 = null;
			jo.barcode_Option2 = null;
			jo.barcode_Option3 = null;
			jo.barcode_TextShow = null;
			jo.barcode_Height = null;

			jo.graphic_Type = null;
			jo.graphic_Shape = null;
			jo.graphic_Border_um = null;
			jo.graphic_Border_ULabs = null;
			jo.graphic_Coords_X0 = null;
			jo.graphic_Coords_Y0 = null;
			jo.graphic_Coords_X1 = null;
			jo.graphic_Coords_Y1 = null;
			jo.graphic_Coords_X2 = null;
			jo.graphic_Coords_Y2 = null;
			jo.image_xi = null;
			jo.image_yi = null;
			jo.image_xf = null;
			jo.image_yf = null;
			return jo;
		}

		// Obtenemos el alias de la variable creada en el json

		public string GetNombreAliasVariable(XMLFormat objXML, string id)
		{
			try {
				string valorAlias;
				// Priority is barcode name, then formula name, then graphic name; field types "3",
				// "6" and "7" fall back to NOMBRE_VARIABLE, and everything else uses id. Spaces
				// are removed, so "Total Price" gives "TotalPrice".
				if (!string.IsNullOrEmpty(objXML.NOMBRE_BARCODE))
				{
					valorAlias = objXML.NOMBRE_BARCODE.Replace(" ", "");
				}
				else if (!string.IsNullOrEmpty(objXML.NOMBRE_FORMULA))
				{
					valorAlias = objXML.NOMBRE_FORMULA.Replace(" ", "");
				}
				else if (!string.IsNullOrEmpty(objXML.NOMBRE_GRAFICO))
				{
					valorAlias = objXML.NOMBRE_GRAFICO.Replace(" ", "");
				}
				else
				{
					if ((objXML.TIPO_CAMPO == "3") || (objXML.TIPO_CAMPO == "6") || (objXML.TIPO_CAMPO == "7"))
						valorAlias = string.IsNullOrEmpty(objXML.NOMBRE_VARIABLE) ? id : objXML.NOMBRE_VARIABLE.Replace(" ", ""); // WEEKDAY, MONTHDAY ETC.
					else
						valorAlias = id;
				}
				valorAlias = valorAlias.Replace(" ", "");
				return valorAlias;
			}
			catch (Exception ex) {
				// Any failure, such as a null id reaching Replace, is rethrown wrapped with the
				// original as inner exception.
				throw new InvalidOperationException("Unable to obtain the alias name of the element.", ex);
			}
		}

		// Erase all accents and special characters
		 private string EraseAccents(string textoOriginal)
		{
			// FormD splits accented letters into a base letter plus a combining mark, the regex
			// drops everything except ASCII letters and digits, and words are joined without
			// spaces: "Año 2" becomes "Ano2".
			string[] palabras = textoOriginal.Split(' ');
	       
			string textoFinal = "";
			Regex rgx = new Regex("[^a-zA-Z0-9]");
			foreach (string palabra in palabras)
			{
				string primeraNormalizacion = palabra.Normalize(System.Text.NormalizationForm.FormD);
				string palabraSinTildes = rgx.Replace(primeraNormalizacion, "");
				textoFinal += palabraSinTildes;
			}
			return textoFinal;
		}
	}
}
