/*
 * Line shape storing width, length, end point and a one-character direction, plus a per-canvas
 * map; ObjectType reports Literal and ObjectClass reports Line.
 */
using System;
using System.Collections.Generic;

namespace BRIRITOR.Editor.Domain
{
    [Serializable]
    public class LineAplink : BaseObject,iLineObject
    {
        public double LineWidth { get; set; }
        public double LineLength { get; set; }
        public float posicionXFinal { get; set; }
        public float posicionYFinal { get; set; }
        public char direccion { get; set; }

        public Dictionary<string, string> dicLinePorCanvas { get; set; }

    }
}
