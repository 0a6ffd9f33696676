// The screens name the per-user folder and printers.xml after the AssemblyProduct attribute, else
// after the entry assembly, which a host (the test runner) does not have; the product is the
// program's own assembly name, the name it takes when it is started itself.
using System.Reflection;

[assembly: AssemblyProduct("BRIRITOR.Editor.Interface.Desktop")]
