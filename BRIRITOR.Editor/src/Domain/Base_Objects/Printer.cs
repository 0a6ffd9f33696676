using System;
using System.Collections.Generic;
using BRIRITOR.Editor.Domain.Base_Objects.ClassesPrintTIJ;

namespace BRIRITOR.Editor.Domain.Base_Objects
{
    /// <summary>
    /// Impresora dada de alta por el usuario. Se guarda en printers.xml (PrinterList, XmlSerializer):
    /// /PrinterList/listPrinters/Printer/{ID,PRINTER_NAME,PRINTER_MODEL,PRINTER_TYPE,PRINTER_IP,PRINTER_PORT,PMAQUINA,...}
    /// </summary>
    [Serializable]
    public class Printer
    {
        public int ID { get; set; }
        public string PRINTER_NAME { get; set; }
        public string PRINTER_MODEL { get; set; }
        public BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes PRINTER_TYPE { get; set; }
        public string PRINTER_IP { get; set; }
        public int PRINTER_PORT { get; set; }

        /// <summary>
        /// Parametros de la maquina (altura, anchura, resolucion, velocidad...)
        /// </summary>
        public BaseMachine PMAQUINA { get; set; } = new BaseMachine();

        #region Impresora modular (varios cabezales)
        public bool IsModalPrinter { get; set; }
        public List<modalPrinter> modalsPrinters { get; set; } = new List<modalPrinter>();

        /// <summary>
        /// Cabezal de una impresora modular: id de la posicion, modelo, altura (indice del combo), altura en mm y color
        /// </summary>
        [Serializable]
        public class modalPrinter
        {
            public int id { get; set; }
            public string modelo { get; set; }
            public int altura { get; set; }
            public double alturaMM { get; set; }
            public string color { get; set; }
        }
        #endregion

        #region Configuracion del cartucho TIJ (config.ini de la impresora)
        public TIJPrint tijPrint { get; set; } = new TIJPrint();
        public TIJCell tijCell { get; set; } = new TIJCell();
        public TIJBasetime tijBasetime { get; set; } = new TIJBasetime();
        public TIJFiring tijFiring { get; set; } = new TIJFiring();
        public TIJLamp tijLamp { get; set; } = new TIJLamp();
        #endregion

        #region Opciones de impresion (TJX)
        public bool PRINT_SETTINGS_PRINT_FORMAT { get; set; }
        public bool PRINT_SETTINGS_SEND_FORMAT { get; set; }
        public bool PRINT_SETTINGS_SEND_FONTS { get; set; }
        public bool PRINT_SETTINGS_ACTIVATE_LINE_SETTINGS { get; set; }
        #endregion
    }
}
