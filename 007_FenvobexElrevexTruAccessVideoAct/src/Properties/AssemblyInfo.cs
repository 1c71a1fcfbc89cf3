using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Fenvobex.Elrevex.TruAccess.VideoActivexControl")]
[assembly: AssemblyDescription("ActiveX video control of the TruAccess web pages")]
// Only the types marked [ComVisible(true)] (the control and its interface) are seen by COM.
[assembly: ComVisible(false)]
[assembly: Guid("2E7B9F31-6C4D-4A85-B0E2-8D1F5A3C6E97")]
// GetAssemblyVersion reports this version to the page.
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
