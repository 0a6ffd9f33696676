using System;
using System.Collections.Generic;

namespace BRIRITOR.Editor.Core.Domain.Other_Classes
{
    /// <summary>
    /// Coleccion de fechas personalizadas (una CustomDate por periodo: seconds, minutes, hours, days, months, years).
    /// Se guarda en C:/BRIRITOR/CUSTOMDATES/*.xml con XmlSerializer.
    /// </summary>
    [Serializable]
    public class CustomDateCollection
    {
        public List<CustomDate> coleccion { get; set; }

        public CustomDateCollection()
        {
            coleccion = new List<CustomDate>();
        }
    }

    /// <summary>
    /// Valores de un periodo; todos los items llevan el nombre del periodo en Name.
    /// </summary>
    [Serializable]
    public class CustomDate : List<CustomDateItem>
    {
    }

    /// <summary>
    /// Un valor personalizado: Name es el periodo, id la posicion (segundo, dia, mes...) y value el texto que se imprime.
    /// </summary>
    [Serializable]
    public class CustomDateItem
    {
        public string Name { get; set; }
        public int id { get; set; }
        public string value { get; set; }

        public CustomDateItem()
        {
        }

        public CustomDateItem(string name, int id, string value)
        {
            this.Name = name;
            this.id = id;
            this.value = value;
        }
    }
}
