/*
 * Builds a list of BaseMachine objects once, in the constructor, from the entries
 * Printers.getPrinterList yields, and hands that same list to every caller.
 */
using System.Collections.Generic;
using BRIRITOR.Editor.Domain.Base_Objects;

namespace BRIRITOR.Editor.Interface.Desktop.Configuration_Files
{
    public class clGestionDeficherosDeConfiguracion
    {
        private List<BaseMachine> listaMaquinas = new List<BaseMachine>();

        public clGestionDeficherosDeConfiguracion()
        {
            listaMaquinas = cargarListasModels();
        }

        private List<BaseMachine> cargarListasModels()
        {
            List<BaseMachine> lista = new List<BaseMachine>();

            // Each printer entry becomes one machine, in enumeration order; no entries gives an
            // empty list.
            foreach (Printers.PrinterData data in Printers.getPrinterList())
            {
                BaseMachine maquina = new BaseMachine();
                maquina.TYPE = data.Tipo;
                maquina.NAME = data.Nombre;
                maquina.HEIGHT = data.Area;
                maquina.FOCAL = data.Focal;
                lista.Add(maquina);
            }
            return lista;            
        }

        public List<BaseMachine> getListaMaquinas()
        {
            // Returns the stored list itself, not a copy, so changes made by one caller persist
            // for later calls.
            return listaMaquinas;   
        }
    }
}
