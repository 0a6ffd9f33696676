using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Linq;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// Class Factory
    /// 
    /// This class is a launcher factorizing all XML commands known.
    /// When any command needs to be loaded managed or unmanaged,
    /// you can find the matching command with the same Attribute Type 
    /// assigned to the command
    /// 
    /// Note:
    /// CRers implemements only the protocol exchange and not the physical communication. 
    /// The price to pay is the need for each CRer to have the communication layer. Versus, 
    /// it's possible to embed this factory very easily in Impulse, without many modifications.
    /// </summary>
    internal static class Factory
    {
        internal static IXMLProtocol Create<T>(Type K) where T : class 
        {
            return (IXMLProtocol)Activator.CreateInstance(Assembly.GetCallingAssembly().GetTypes().Where(p => typeof(T).IsAssignableFrom(p)).SingleOrDefault(x => Convert.ChangeType(x.GetCustomAttributes(K, true).FirstOrDefault(), K) != null)); 
        }
    }
    /// <summary>
    /// semantic tag for HR-I_1024
    /// </summary>
    internal class HRI1024 : Attribute { }
    
    /// <summary>
    /// semantic tag for HR-I_1536
    /// </summary>
    internal class HRI1536 : Attribute { }
    
    /// <summary>
    /// semantic tag for HR-I CF1
    /// </summary>
    internal class HRICF1 : Attribute { }
    
    /// <summary>
    /// semantic tag for HR-X_1024
    /// </summary>
    internal class HRX1024 : Attribute { }

    /// <summary>
    /// semantic tag for HR-X_508
    /// </summary>
    internal class HRX508 : Attribute { }
    
    /// <summary>
    /// semantic tag for MR-X_140
    /// </summary>
    internal class MRX140 : Attribute { }

    /// <summary>
    /// semantic tag for MR-X_1435
    /// </summary>
    internal class MRX1435 : Attribute { }

    /// <summary>
    /// semantic tag for Ticket Jet X
    /// </summary>
    internal class TJX : Attribute { }

    /// <summary>
    /// semantic tag for MR-X_735
    /// </summary>
    internal class MRX735 : Attribute { }
    
    /// <summary>
    /// semantic tag for MR-X_72
    /// </summary>
    internal class MRX72 : Attribute { }
}
