// Placeholder for the camera SDK's GigE system module: not the SDK's file. The program's installation
// check only looks for sys_gige.dll beside the program and reads its file version.
using System.Reflection;

[assembly: AssemblyTitle("sys_gige (placeholder)")]
[assembly: AssemblyVersion("1.5.0.9")]
[assembly: AssemblyFileVersion("1.5.0.9")]
