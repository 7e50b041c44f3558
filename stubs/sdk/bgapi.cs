// Placeholder for the camera SDK's library bgapi.dll (the native stand-in is libbgapi.so): not the SDK's file. The program's installation
// check only looks for bgapi.dll beside the program and reads its file version.
using System.Reflection;

[assembly: AssemblyTitle("bgapi (placeholder)")]
[assembly: AssemblyVersion("1.5.0.0")]
[assembly: AssemblyFileVersion("1.5.0.0")]
