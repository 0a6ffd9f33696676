/*
 * Rectangle shape with stroke width, size, fill flag and a per-canvas string map; ObjectType
 * reports it as Literal and ObjectClass as Frame.
 */
using System;
using System.Collections.Generic;


namespace BRIRITOR.Editor.Domain
{
    [Serializable]
    public class FrameAplink : BaseObject,iFrameObject
    {
        public double LineWidth { get; set; }
        public double FrameWidth { get; set; }
        public double FrameHeight { get; set; }
        public bool HRrelleno { get; set; }

        public Dictionary<string, string> dicCuadradPorCanvas { get; set; }
    }
}
