/*
 * Circle shape with stroke width, size, fill flag and a per-canvas string map;
 * BaseObject.ObjectType and ObjectClass both report Cercle for it.
 */
using System;
using System.Collections.Generic;


namespace BRIRITOR.Editor.Domain
{
    [Serializable]
    public class CercleAplink : BaseObject,iCercleObject
    {
        public double LineWidth { get; set; }
        public double CercleWidth { get; set; }
        public double CercleHeight { get; set; }

        public bool HRrelleno { get; set; }

        public Dictionary<string, string> dicCirculoPorCanvas { get; set; }
    }
}
