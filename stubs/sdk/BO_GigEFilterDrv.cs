// Placeholder for the camera SDK's GigE filter driver: not the SDK's file. The program's installation
// check only looks for BO_GigEFilterDrv.dll beside the program and reads its file version.
using System.Reflection;

[assembly: AssemblyTitle("BO_GigEFilterDrv (placeholder)")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
