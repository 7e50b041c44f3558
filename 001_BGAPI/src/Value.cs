using System;
using System.Runtime.InteropServices;

namespace BGAPI
{
/// <summary>
/// A Class which represents one value of a feature.
/// </summary>
/// <remarks>
/// Values of a feature form a chain: getNext returns the following value, and creates it when the
/// chain ends there. Like Feature, the object only holds the native handle.
/// </remarks>
public class Value
{
    public const string BGAPIDLL = "bgapi.dll";

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Value_getNext")]
    private static extern int BGAPI_Value_getNext(IntPtr PtrValue, ref IntPtr next);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Value_setArrayByte")]
    private static extern int BGAPI_Value_setArrayByte(IntPtr PtrValue, byte[] array, int length);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Value_setInt")]
    private static extern int BGAPI_Value_setInt(IntPtr PtrValue, int value);

    /// <summary>
    /// Same new-or-repoint rule as Feature.getNext.
    /// </summary>
    public int getNext(ref Value next)
    {
        IntPtr retValue = new IntPtr();
        int returnCode = 0;
        try
        {
            returnCode = BGAPI_Value_getNext(internalIntPtr, ref retValue);
        }
        catch
        {
            returnCode = -2;
        }

        if (next == null)
        {
            next = new Value();
        }
        next.setInternal(retValue);
        return returnCode;
    }

    public int setArrayByte(byte[] array, int length)
    {
        return BGAPI_Value_setArrayByte(internalIntPtr, array, length);
    }

    public int setInt(int value)
    {
        return BGAPI_Value_setInt(internalIntPtr, value);
    }

    public int setInternal(IntPtr value)
    {
        internalIntPtr = value;
        return 1;
    }

    public IntPtr getInternal()
    {
        return internalIntPtr;
    }

    private IntPtr internalIntPtr = new IntPtr();
}

/// <summary>
/// A Class which holds the native handle of a trace object, as System.createTraceObject and
/// Camera.createTraceObject hand it out.
/// </summary>
public class TraceObject
{
    public int setInternal(IntPtr trace)
    {
        internalIntPtr = trace;
        return 1;
    }

    public IntPtr getInternal()
    {
        return internalIntPtr;
    }

    private IntPtr internalIntPtr = new IntPtr();
}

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

/// <summary>
/// Action callback of a system; the delegate instance must stay referenced for as long as native
/// code can call it.
/// </summary>
public delegate int BGAPI_ACTION_CALLBACK(
    object callBackOwner,
    ref BGAPI_Action action);

/// <summary>
/// Bus reset callback of a system.
/// </summary>
public delegate int BGAPI_BUSRESET_CALLBACK(
    object callBackOwner);
}
