using System;
using System.Collections.Generic;

namespace BRIRITOR.Editor.Domain.Base_Objects.ClassesPrintTIJ
{
    /// <summary>
    /// Seccion [print] del config.ini del cartucho TIJ. Las claves de dicPrint son las que lee enviarConfigIni.
    /// </summary>
    [Serializable]
    public class TIJPrint : ICloneable
    {
        public int rev_print { get; set; }
        public int rev_vert { get; set; }
        public int rev_hor { get; set; }
        public double delay_left { get; set; }
        public double delay_right { get; set; }
        public double nozzle_col { get; set; }
        public int horizres { get; set; }
        public double hs { get; set; }

        public Dictionary<string, string> dicPrint()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("horizres", horizres.ToString());
            dic.Add("nozzle_col", nozzle_col.ToString());
            dic.Add("rev_print", rev_print.ToString());
            dic.Add("hs", hs.ToString());
            return dic;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Seccion [cell] (disparo: 0 fotocelula, 1 tiempo, 2 distancia).
    /// </summary>
    [Serializable]
    public class TIJCell : ICloneable
    {
        public int mode { get; set; }
        public double period { get; set; }
        public double distance { get; set; }
        public int input { get; set; }

        public Dictionary<string, string> dicCell()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("mode", mode.ToString());
            dic.Add("period", period.ToString());
            dic.Add("distance", distance.ToString());
            dic.Add("input", input.ToString());
            return dic;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Seccion [basetime] (velocidad fija o encoder).
    /// </summary>
    [Serializable]
    public class TIJBasetime : ICloneable
    {
        public double speed { get; set; }
        public double mode { get; set; }
        public double enc_pulses { get; set; }
        public double enc_length { get; set; }

        public Dictionary<string, string> dicBaseTime()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("mode", mode.ToString());
            dic.Add("speed", speed.ToString());
            dic.Add("enc_pulses", enc_pulses.ToString());
            dic.Add("enc_length", enc_length.ToString());
            return dic;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Seccion [firing] (parametros de disparo del cartucho).
    /// </summary>
    [Serializable]
    public class TIJFiring : ICloneable
    {
        public double voltage { get; set; }
        public double pulsewidth { get; set; }
        public double warming { get; set; }
        public double pulsewarming { get; set; }
        public double frequency { get; set; }
        public double spitting { get; set; }

        public Dictionary<string, string> dicFiring()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("voltage", voltage.ToString());
            dic.Add("pulsewidth", pulsewidth.ToString());
            dic.Add("warming", warming.ToString());
            dic.Add("pulsewarming", pulsewarming.ToString());
            dic.Add("frequency", frequency.ToString());
            dic.Add("spitting", spitting.ToString());
            return dic;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Seccion [lamp] (lampara UV / TTL).
    /// </summary>
    [Serializable]
    public class TIJLamp : ICloneable
    {
        public int enabled { get; set; }
        public int pwm { get; set; }
        public int offset { get; set; }
        public int distance { get; set; }

        public Dictionary<string, string> dicLamp()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("distance", distance.ToString());
            dic.Add("offset", offset.ToString());
            dic.Add("enabled", enabled.ToString());
            dic.Add("pwm", pwm.ToString());
            return dic;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
