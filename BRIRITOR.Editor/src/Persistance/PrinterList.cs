/*
 * Wraps the printer list in a root object so XmlSerializer produces the
 * PrinterList/listPrinters/Printer layout that the duplicate-renaming XPath expects.
 */
using log4net;
using System.Collections.Generic;
using BRIRITOR.Editor.Domain.Base_Objects;

namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    [System.Serializable]    
    public class PrinterList
    {
        public List<Printer> listPrinters { get; set; }

        public PrinterList()
        {
            listPrinters = new List<Printer>();
        }

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
    }
}
