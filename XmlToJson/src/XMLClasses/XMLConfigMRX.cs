/*
 * Reads the configuration embedded in a format's CONFIGURATION element, whose child names differ
 * from the base class. MapXML runs the base mapping and then overwrites its fields from these
 * values. Height is given as a number here, so it is first turned back into the base class's
 * ALTURA code. That code then drives the height and resolution tables.
 */
using System;
using XmlToJson.Utilities;

namespace XmlToJson.XMLClasses
{
    [Serializable()]
    [System.Xml.Serialization.XmlRoot("CONFIGURATION")]
    public class XMLConfigMRX : XMLConfig
    {
        public double LENGTH { get; set; }
        public string HEIGHT { get; set; }

        public double SPEED { get; set; }
        public string DIRECTION { get; set; }
        public double DELAY { get; set; }        
        public string IMAGEN_INVERTIDA { get; set; }
        public double RETARDO_DISPARO { get; set; }
        public string ENCODER { get; set; }
        public string IMPRESION_CONTINUO { get; set; }
        public string PHOTOCELL_TYPE { get; set; }
        public string DPI { get; set; }
		public string TYPE {get;set;}
		public float RESOLUTION {get;set;}

        public XMLConfigMRX()
        {
        }

        /// <summary>
        /// Maps a height number to an ALTURA code, reading a comma as a decimal point, e.g. "71,8"
        /// gives 71.8. A height that matches no case exactly gives an empty string.
        /// </summary>
        public string GetAlturaFromAlturaTotal()
        {
            string altura = string.Empty;
            if (!string.IsNullOrEmpty(this.HEIGHT))
            {				
				int _dpi = DPI != null ? Utils.getInteger(DPI) : 0;
				int _type = TYPE != null ? Utils.getInteger(TYPE) : 0;
				double heightDouble = Utils.getDouble(this.HEIGHT.Replace(",", "."));

				switch (heightDouble)
				{
					case 17:
						altura = "01";
						break;
					case 34:
						altura = "02";
						break;
					case 143.6:
						altura = "04";
						break;
					case 140:
						altura = "06";
						break;
					case 71.8:
						altura = "05";
						// 71.8 gives "07" for DPI 180 with TYPE 4, and "08" for DPI 360 with TYPE
						// 4.
						if (_dpi == 180 && _type == 4) altura = "07";
						else if (_dpi == 360 && _type == 4) altura = "08";
						break;
					case 108:
						altura = "09";
						break;
					case 54:
						altura = "10";
						break;
				}
            }
            return altura;
        }

        public override XMLConfig MapXML()
        {
            // The base result is the starting point; the lines below replace its length, height,
            // speed, delay and resolution.
            XMLConfig objConfig = base.MapXML();                                    
            try
            {
                objConfig.LONGITUD = Convert.ToInt32((this.LENGTH * 1000));
                objConfig.ALTURATOTAL = this.HEIGHT;
                objConfig.VELOCIDAD = this.SPEED;
                objConfig.DIRECCION_IMPRESION = this.DIRECTION;                
                objConfig.RETARDO_DISPARO = this.DELAY;           
                objConfig.IMAGEN_INVERTIDA = this.IMAGEN_INVERTIDA;
                // A nonzero DELAY wins; otherwise RETARDO_DISPARO is used.
                objConfig.RETARDO_DISPARO = this.DELAY != 0 ? this.DELAY : this.RETARDO_DISPARO;
                objConfig.ENCODER = this.ENCODER;
                objConfig.IMPRESION_CONTINUO = this.IMPRESION_CONTINUO;
				objConfig.PHOTOCELL_TYPE = this.PHOTOCELL_TYPE;                          
				// ALTURA must be set before the next two calls, since both read it. For example,
				// HEIGHT "17" gives "01", so height 17000 and resolution 185. Any resolution set
				// by the base mapping is replaced here, and an empty code gives 0.
				this.ALTURA = GetAlturaFromAlturaTotal();
				objConfig.ALTURA = GetAltura().ToString();
				objConfig.RESOLUTION = GetResolutionDPI();             

                // Speed is scaled only here, e.g. SPEED 0.5 gives 500.
                objConfig.VELOCIDAD = Convert.ToInt32((objConfig.VELOCIDAD * 1000));
            }
            catch
            {
                throw;
            }

            return objConfig;
        }
    }
}
