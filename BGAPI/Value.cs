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
            returnCode = Result.FAIL_INVALID_PARAM;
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
        return Result.OK;
    }

    public IntPtr getInternal()
    {
        return internalIntPtr;
    }

    private IntPtr internalIntPtr = new IntPtr();
}
}
