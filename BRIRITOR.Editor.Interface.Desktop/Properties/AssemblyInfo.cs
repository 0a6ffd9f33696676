// The screens name the per-user folder and printers.xml after the AssemblyProduct attribute, else
// after the entry assembly, which a host (the test runner) does not have; the product is the
// program's own assembly name, the name it takes when it is started itself.
// The version is the newest designer version the code compares saved labels against (2.71, in
// FormMain's opening of a label): labels are saved with it as REVISIONDESIGNER, so a label saved
// here is not corrected again as one of an older designer when it is opened.
using System.Reflection;

[assembly: AssemblyProduct("BRIRITOR.Editor.Interface.Desktop")]
[assembly: AssemblyVersion("2.71.0.0")]
