using System;
using System.Runtime.InteropServices;

namespace BGAPI
{
/// <summary>
/// Static entry into the library: where it looks for its modules, and the systems it finds.
/// </summary>
public static class EntryPoint
{
    public const string BGAPIDLL = "bgapi.dll";

    [DllImport(BGAPIDLL, CharSet = CharSet.Ansi)]
    private static extern int BGAPI_setModuleSearchPath(string path);

    [DllImport(BGAPIDLL)]
    private static extern int BGAPI_countSystems(ref int count);

    [DllImport(BGAPIDLL)]
    private static extern int BGAPI_createSystem(int index, ref IntPtr system);

    public static int setModuleSearchPath(string path)
    {
        return BGAPI_setModuleSearchPath(path);
    }

    public static int countSystems(ref int count)
    {
        return BGAPI_countSystems(ref count);
    }

    /// <summary>
    /// Same wrap-or-rebind pattern as System.createCamera.
    /// </summary>
    public static int createSystem(int index, ref System system)
    {
        IntPtr internalSystem = IntPtr.Zero;
        int outRes = BGAPI_createSystem(index, ref internalSystem);
        if (system == null)
        {
            system = new System();
        }
        system.setInternal(internalSystem);
        return outRes;
    }
}
}
