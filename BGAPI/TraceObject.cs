using System;

namespace BGAPI
{
/// <summary>
/// A Class which holds the native handle of a trace object, as System.createTraceObject and
/// Camera.createTraceObject hand it out.
/// </summary>
public class TraceObject
{
    public int setInternal(IntPtr trace)
    {
        internalIntPtr = trace;
        return Result.OK;
    }

    public IntPtr getInternal()
    {
        return internalIntPtr;
    }

    private IntPtr internalIntPtr = new IntPtr();
}
}
