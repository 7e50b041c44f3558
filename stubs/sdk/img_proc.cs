// Placeholder for the camera SDK's image processing library: not the SDK's file. The program's installation
// check only looks for img_proc.dll beside the program and reads its file version.
using System.Reflection;

[assembly: AssemblyTitle("img_proc (placeholder)")]
[assembly: AssemblyVersion("1.5.0.0")]
[assembly: AssemblyFileVersion("1.5.0.0")]
