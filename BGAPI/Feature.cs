using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
namespace BGAPI
{




/// <summary>
/// A Class which represents a single feature.
/// </summary>
/// <remarks>
/// The Feature class provides all functions managing the features used and has a tree
/// structure .
/// </remarks>
public class Feature
{
    /// <summary>
    /// All Feature imports resolve against this library name.
    /// </summary>
    public const string BGAPIDLL = "bgapi.dll";

    #region BGAPI_PARAMETER

    /// <summary>
    /// return <see cref="Feature"/> id
    /// </summary>
    /// <remarks></remarks>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Feature_getId")]
    private static extern int BGAPI_Feature_getId(IntPtr PtrFeature, ref BGAPI_FeatureId Id);

    /// <summary>
    /// return <see cref="Feature"/> description
    /// </summary>
    /// <remarks></remarks>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Feature_getDescription")]
    private static extern int BGAPI_Feature_getDescription(IntPtr PtrFeature, StringBuilder Description, int len);

    /// <summary>
    /// return <see cref="Feature"/> description length
    /// </summary>
    /// <remarks></remarks>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Feature_getDescriptionLength")]
    private static extern int BGAPI_Feature_getDescriptionLength(IntPtr PtrFeature, ref int len);

    /// <summary>
    /// return the state of the <see cref="Feature"/>
    /// </summary>
    /// <remarks>If this function returns an error (&lt;0) the BGAPI_FeatureState still needs 
    /// access to BGAPI_FeatureState.cbSize</remarks>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Feature_getState")]
    private static extern int BGAPI_Feature_getState(IntPtr PtrFeature, ref BGAPI_FeatureState pstate);

    /// <summary>
    /// return next <see cref="Feature"/> on feature level
    /// </summary>
    /// <remarks>
    /// If there is no next feature in the current level the returned value will equal
    /// to 0. This value of 0 stands for a <see cref="Feature"/> not wrapped in this class.
    /// </remarks>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Feature_getNext")]
    private static extern int BGAPI_Feature_getNext(IntPtr PtrFeature, ref IntPtr next);

    /// <summary>
    /// return sub level of <see cref="Feature"/>
    /// </summary>
    /// <remarks>
    /// If there is no sub level of the current feature the returned value will equal
    /// to 0. This value of 0 stands for a <see cref="Feature"/> not wrapped in this class.
    /// </remarks>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Feature_getSub")]
    private static extern int BGAPI_Feature_getSub(IntPtr PtrFeature, ref IntPtr sub);

    /// <summary>
    /// get current <see cref="Value"/> of <see cref="Feature"/>
    /// </summary>
    /// <remarks></remarks>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Feature_getValue")]
    private static extern int BGAPI_Feature_getValue(IntPtr PtrFeature, ref IntPtr cur);

    /// <summary>
    /// get parameter infos of the current <see cref="Value"/> <see cref="Feature"/>
    /// </summary>
    /// <remarks></remarks>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Feature_getParameterInfo")]
    private static extern int BGAPI_Feature_getParameterInfo(IntPtr PtrFeature, IntPtr value, 
        ref BGAPI_ParameterInfoINTERNAL parainfo);

    /// <summary>
    /// This function returns the Id of the feature.
    /// </summary>
    /// <param name="Id">Identification</param>
    /// <returns>Success or Failure</returns>
    /// <remarks></remarks>
    public int getId(ref BGAPI_FeatureId Id)
    {
        // The id comes back through the ref argument.
        return BGAPI_Feature_getId(internalIntPtr,
                                  ref Id);
    }

    /// <summary>
    /// This function returns the strings that can be displayed on feature level.
    /// </summary>
    /// <param name="Description">Description</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>This function will hide all internal handling of the string length.</remarks>
    public int getDescription( ref string Description)
    {
        // The return code of the length query is ignored; on failure len stays 0.
        int len = 0;
        // The length must be known first, because it sets the capacity of the buffer the native
        // side writes into.
        getDescriptionLength(ref len);

        // Description is used as the starting text and len as the capacity; if Description is
        // longer than len, StringBuilder throws.
        StringBuilder sDescription = new StringBuilder(Description, len);
        // Capacity is passed as the buffer size, so the native side writes at most len characters.
        int ret = BGAPI_Feature_getDescription(
           internalIntPtr,
           sDescription, sDescription.Capacity);

        // The out string is replaced by whatever the native side wrote, even when ret is an error.
        Description = sDescription.ToString();
        return ret;
    }

    /// <summary>
    /// This function returns the length of the descriptions that can be displayed on feature level.
    /// </summary>
    /// <param name="len">Maximum length of feature string</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>This function will hide all internal handling of the string length.</remarks>
    public int getDescriptionLength( ref int len)
    {
        // Returns the length needed for the description buffer.
        return BGAPI_Feature_getDescriptionLength(
            internalIntPtr,
            ref len);
    }

    /// <summary>
    /// This function returns the received state of the feature. 
    /// </summary>
    /// <param name="pstate">State</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>If this function returns an error the BGAPI_FeatureState still needs 
    /// access to BGAPI_FeatureState.cbSize member. This member is set in other functions for error reason. So also check
    /// BGAPI_FeatureState.cbSize after made <see cref="getState"/> call.</remarks>
    public int getState( ref BGAPI_FeatureState pstate)
    {
        // cbSize is set before the call, so the struct carries a valid size even when the native
        // call fails.
        pstate.cbSize = Marshal.SizeOf(pstate);

        // On an error result the other state fields may be unset.
        return BGAPI_Feature_getState(internalIntPtr,
                                     ref pstate);
    }

    /// <summary>
    /// This function returns the Next feature of the list of features. 
    /// </summary>
    /// <param name="next">Next</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>If there is no next feature in the current level the returned value will equal
    /// to 0. This value of 0 stands for a feature not wrapped in this class.</remarks>
    public int getNext( ref Feature next)
    {
        // The next handle starts as zero and stays zero at the end of a level, giving a Feature
        // whose isValid is false.
        IntPtr retValue = new IntPtr();
        Feature wrapper = null;
        int returnCode = 0;

        try 
        {
            // Walks to the next sibling on the same tree level.
            returnCode = BGAPI_Feature_getNext(
                internalIntPtr,
                ref retValue);
        }
        catch 
        {
            // A managed exception becomes -2, and the handle stays zero.
            returnCode = Result.FAIL_INVALID_PARAM;
        }

        // Reusing the passed object lets one Feature step across a whole level; other references
        // to it move too.
        if (next == null)
        {
            wrapper = new Feature();
            wrapper.setInternal(retValue);
            next = wrapper;
        }
        else
        {
            next.setInternal(retValue);
        }

        return returnCode;
    }

    /// <summary>
    /// This function returns the Sub feature of the list of features. 
    /// </summary>
    /// <param name="sub">Next Sub</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>If there is no Sub level of the current feature the returned value will equal
    /// to 0. This value of 0 stands for a feature not wrapped in this class.</remarks>
    public int getSub( ref Feature sub)
    {
        // A feature with no sub level gives the zero handle, so the returned Feature fails
        // isValid.
        IntPtr retValue = new IntPtr();
        Feature wrapper = null;
        int returnCode = 0;

        try 
        {
            // Steps one level down in the feature tree.
            returnCode = BGAPI_Feature_getSub(
               internalIntPtr,
               ref retValue);
        }
        catch 
        {
            // A managed exception becomes -2.
            returnCode = Result.FAIL_INVALID_PARAM;
        }

        // Same new-or-repoint rule as getNext.
        if (sub == null)
        {
            wrapper = new Feature();
            wrapper.setInternal(retValue);
            sub = wrapper;
        }
        else
        {
            sub.setInternal(retValue);
        }

        return returnCode;
    }

    /// <summary>
    /// This function returns the actual value of the feature. 
    /// </summary>
    /// <param name="cur">Actual value of feature</param>
    /// <returns>Success or Failure</returns>
    /// <remarks></remarks>
    public int getValue( ref Value cur)
    {
        // A zero handle here means the call threw or gave no value.
        IntPtr retValue = new IntPtr();
        Value wrapper = null;
        int returnCode = 0;

        try 
        {
            // Returns a handle to the native value object, not a copy of its content.
            returnCode = BGAPI_Feature_getValue(
               internalIntPtr,
               ref retValue);
        }
        catch 
        {
            // A managed exception becomes -2.
            returnCode = Result.FAIL_INVALID_PARAM;
        }

        // A null cur gets a new Value; otherwise the existing Value is repointed.
        if (cur == null)
        {
            wrapper = new Value();
            wrapper.setInternal(retValue);
            cur = wrapper;
        }
        else
        {
            cur.setInternal(retValue);
        }

        return returnCode;
    }

    /// <summary>
    /// This function returns the parameter information of the current selected feature value. 
    /// </summary>
    /// <param name="value">Value</param>
    /// <param name="parainfo">Parameter information</param>
    /// <returns>Success or Failure</returns>
    /// <remarks></remarks>
    public int getParameterInfo( ref Value value,  ref BGAPI_ParameterInfo parainfo)
    {
        // The public struct is sized, but the native side receives the internal struct instead.
        parainfo.cbSize = Marshal.SizeOf(parainfo);

        // The native side fills raw handles; the public struct holds Value wrappers, so a separate
        // internal struct is marshalled.
        BGAPI_ParameterInfoINTERNAL internalparainfo = new BGAPI_ParameterInfoINTERNAL();
        // The internal struct's own size is what the native side sees.
        internalparainfo.cbSize = Marshal.SizeOf(internalparainfo);

        // A null value argument throws NullReferenceException here, before the native call.
        int retValue = BGAPI_Feature_getParameterInfo(
           internalIntPtr, 
           value.getInternal(),
           ref internalparainfo);

        // cbSize is set again because the public struct is filled field by field below.
        parainfo.cbSize = Marshal.SizeOf(parainfo);

        // Each of min, max, next and prev gets a new Value wrapper around the returned handle,
        // even when the native call failed.
        parainfo.min = new Value();
        parainfo.min.setInternal(internalparainfo.min);

        parainfo.max = new Value();
        parainfo.max.setInternal(internalparainfo.max);

        parainfo.next = new Value();
        parainfo.next.setInternal(internalparainfo.next);

        parainfo.prev = new Value();
        parainfo.prev.setInternal(internalparainfo.prev);

        // The native result is returned after the wrappers are built.
        return retValue;
    }
    #endregion Feature

    #region Interface to derived classes

    /// <summary>
    /// This function sets the new internal BGAPI system object value of the derived object.
    /// </summary>
    /// <remarks>
    /// This function is made for the internal wrapper to set the created camera object which is accessible from the wrapper. This will be hidden in later releases.
    /// </remarks>
    public int setInternal(IntPtr system)
    {
        internalIntPtr = system;
        // Always returns Result.OK; any handle, zero included, is accepted.
        return Result.OK;
    }
    
    /// <summary>
    /// This function returns the corresponding internal BGAPI system object value of the derived object.
    /// </summary>
    /// <remarks>
    /// This function is made for the internal wrapper to get the internal camera object handle. This will be hidden in later releases.
    /// </remarks>
    public IntPtr getInternal()
    {
        // Returns the raw native handle; this object keeps no other state.
        return internalIntPtr;
    }

    public bool isValid()
    {
        // Zero marks the end of a tree level or a missing sub level.
        return (internalIntPtr.ToInt64() != 0);
    }

    /// <summary>
    /// Starts as zero, so a new Feature is invalid until setInternal gives it a handle.
    /// </summary>
    private IntPtr internalIntPtr = new IntPtr();

    #endregion
}
}
