/*
 * Laser formula text with name, value, an object list and laser font; unlike the Aplink formula,
 * it has no result or check-digit flag.
 */
using System.Collections.Generic;

namespace BRIRITOR.Editor.Domain
{
    public class TextFormulaLaser : TextObject, iFormulaObject, iLaserObject
    {
        public FuentesLaser TipoFuente { get; set; }
        public bool Propiedades { get; set; }
        public List<object> listaDeObjetos { get; set; }
        public string FormulaName { get; set; }
        public string FormulaValue { get; set; }
        public bool Editado { get; set; }
    }
}
