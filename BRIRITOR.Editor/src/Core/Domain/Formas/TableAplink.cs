using System;
using System.Collections.Generic;
using BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Core.Domain.Formas
{
    /// <summary>
    /// Tabla del diseño: solo es una coleccion de lineas (horizontales y verticales) que se añaden al canvas.
    /// </summary>
    [Serializable]
    public class TableAplink
    {
        public List<LineAplink> lstLines { get; set; }
    }
}
