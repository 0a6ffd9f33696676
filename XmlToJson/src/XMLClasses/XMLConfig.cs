/*
 * Holds the print settings read from a configuration document, along with rules that turn its
 * codes into numbers. MapXML builds a fresh XMLConfig from this one. It fills in the model type
 * code, a resolution and a height, and scales length and speed by 1000. GetTipo, GetResolutionDPI
 * and GetAltura each read one stored code and map it through a fixed table.
 */
namespace XmlToJson.XMLClasses
{
    using System;
    using System.Xml.Serialization;
    using XmlToJson.Utilities;

    [Serializable()]
    [XmlRoot("MODELO")]
    public class XMLConfig
    {
        #region Attributes    

        public string MODELO { get; set; }

		public string ALTURA { get; set; }

		public string TIPO { get; set; }

		public string ALTURATOTAL { get; set; }

		public double LONGITUD { get; set; }

		public double VELOCIDAD { get; set; }

		public string DIRECCION_IMPRESION { get; set; }
		         
		public string IMAGEN_INVERTIDA { get; set; }

		public double RETARDO_DISPARO { get; set; }

		public string ENCODER { get; set; }     
		      
		public string CALIDAD_BORRADOR { get; set; }
		
		public string CELULA1 { get; set; }
        
        public string IMPRESION_CONTINUO { get; set; }

        public double TIEMPO_ESPERA_CONTINUO { get; set; }    

        public string PHOTOCELL_TYPE { get; set; }

		public float RESOLUTION {get;set;}

        #endregion

        #region Methods

        public XMLConfig()
        {
		}
       

		/// <summary>
		/// Returns a new object and leaves this one unchanged. Derived classes call it first and
		/// then overwrite fields.
		/// </summary>
		public virtual XMLConfig MapXML()
		{

            XMLConfig objConfig = new XMLConfig();
            try
            {                
                objConfig.MODELO = MODELO;
				objConfig.TIPO = GetTipo();
                objConfig.ALTURATOTAL = ALTURATOTAL;
                objConfig.LONGITUD = LONGITUD;
                objConfig.VELOCIDAD = VELOCIDAD;
                objConfig.DIRECCION_IMPRESION = DIRECCION_IMPRESION;
                objConfig.IMAGEN_INVERTIDA = IMAGEN_INVERTIDA;
                objConfig.RETARDO_DISPARO = RETARDO_DISPARO; 
                objConfig.ENCODER = ENCODER;          									
				objConfig.CALIDAD_BORRADOR = CALIDAD_BORRADOR;
				objConfig.CELULA1 = CELULA1;
				objConfig.IMPRESION_CONTINUO = IMPRESION_CONTINUO;
                objConfig.TIEMPO_ESPERA_CONTINUO = TIEMPO_ESPERA_CONTINUO;
                objConfig.PHOTOCELL_TYPE = PHOTOCELL_TYPE;
                objConfig.RESOLUTION = RESOLUTION;
				// A resolution given in the configuration is kept; only 0 falls back to the table
				// keyed by ALTURA.
				if (objConfig.RESOLUTION == 0F) objConfig.RESOLUTION = GetResolutionDPI();
				// Scaled by 1000 and rounded to an integer, e.g. LONGITUD 0.1234 gives 123.
				objConfig.LONGITUD = Convert.ToInt32((this.LONGITUD * 1000));
                objConfig.VELOCIDAD = Convert.ToInt32((this.VELOCIDAD * 1000));
				objConfig.ALTURA = GetAltura().ToString();
            }
            catch
            {
                throw;
            }

            return objConfig;
        }

		/// <summary>
		/// MODELO "10" or "11" gives "01", "12" or "13" gives "02", and any other value, null
		/// included, gives "04".
		/// </summary>
		private string GetTipo()
		{
			switch (MODELO)
			{
				case "10":	
				case "11":
					return "01";
				case "12":
				case "13":
					return "02";
			}
			return "04";
		}

		/// <summary>
		/// An ALTURA code outside "01" to "10" leaves the result 0.
		/// </summary>
		public float GetResolutionDPI()
		{
			float dpi = 0F;
			try
			{
				switch (ALTURA)
				{
					case "01":
					case "02":
						dpi = 185;
						break;
					case "03":
					case "04":
					case "05":
					case "06":
					case "07":
						dpi = 180;                              
                        break;
					case "08":
					case "09":
						dpi = 360;
						break;
					case "10":
						dpi = 300;
						break;
				}
			}
			catch {}
			return dpi;
		}

		/// <summary>
		/// ALTURA is read as a number, so "01" and "1" both match case 1. Any value outside 1 to 10
		/// gives 0.
		/// </summary>
		public int GetAltura()
		{
			double altura = 0;

			int parseddata = Utils.getInteger(ALTURA);

			switch (parseddata)
			{
				case 1:
					altura = 17;
					break;
				case 2:
					altura = 34;
					break;
				case 4:
				case 6:
					altura = 143.6;
					break;
				case 3:
				case 5:
				case 7:
				case 8:
					altura = 71.8;
					break;
				case 9:
					altura = 108;
					break;
				case 10:
					altura = 54;
					break;

			}

			// Scaled by 1000 and truncated, e.g. code 1 gives 17 * 1000 = 17000, code 10 gives
			// 54000.
			return (int)(altura * 1000);
		}

        #endregion
    }
}
