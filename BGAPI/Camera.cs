using System;
using System.Runtime.InteropServices;
using System.Security;
namespace BGAPI
{



/// <summary>
/// A Class which represents a single camera.
/// </summary>
/// <remarks>
/// The Camera class provides all functions to manage the camera features and capturing images.
/// Therefore one of the acquisition mode triggers must be chosen. Please take a look at the 
/// triggering and acquisition mode section in the SDK manual.
/// </remarks>
public partial class Camera
{
    /// <summary>
    /// delegate type to internal <see cref="Camera.BGAPI_NOTIFY_CALLBACK"/> function
    /// </summary>
    /// <remarks></remarks>
    private delegate int BGAPI_NOTIFY_CALLBACKINTERNAL(IntPtr NOTIFY_CALLBACKOwner, IntPtr image);
    /// <summary>
    /// The delegate instance is kept in a field so that it stays reachable while the native library
    /// holds the function pointer made from it; a delegate created inline at the call could be
    /// collected and the native callback would then jump into freed code.
    /// </summary>
    private BGAPI_NOTIFY_CALLBACKINTERNAL minternalNOTIFY_CALLBACK;
    /// <summary>
    /// Owner pointer of the notify registration in force; not allocated while none is.
    /// </summary>
    private GCHandle mNotifyHandle;
    /// <summary>
    /// Maps the native image handle, as a 64-bit key, to the managed Image wrapper that was handed
    /// to setImage, so a callback can return the caller's own object instead of building a new one.
    /// </summary>
    private global::System.Collections.Generic.SortedList<long, BGAPI.Image> mImageList;
    /// <summary>
    /// internal <see cref="Camera.BGAPI_NOTIFY_CALLBACK"/> function
    /// </summary>
    /// <remarks></remarks>
    private static int internalNOTIFY_CALLBACK(IntPtr camera_object, IntPtr image)
    {
        // The native side passes back the pointer it was given at registration, which is a
        // GCHandle to this Camera; casting it back recovers the managed instance because static
        // callbacks carry no "this".
        GCHandle handle = (GCHandle)camera_object;
        Camera obj = (Camera)handle.Target;

        BGAPI.Image userimage;

        // A matched image is taken out of the list, so each registered Image is delivered to a
        // callback at most once until setImage adds it again.
        if (obj.mImageList.TryGetValue(image.ToInt64(), out userimage))
        {
            obj.mImageList.Remove(image.ToInt64());
        }
        else
        {
            // An image handle never passed to setImage reaches the user callback as null, not as a
            // new wrapper.
            userimage = null;
        }

        // Runs on whatever thread the native library calls from; the int returned by the user
        // callback is passed straight back to the native side.
        return obj.mNOTIFY_CALLBACK(obj.mNOTIFY_CALLBACKOwner, ref userimage);
    }

    /// <summary>
    /// register <see cref="Camera.BGAPI_NOTIFY_CALLBACK"/> function
    /// </summary>
    /// <remarks></remarks>
    private int internalregisterNotifyCallback(object camera_object, BGAPI_NOTIFY_CALLBACKINTERNAL internalNOTIFY_CALLBACK)
    {
        // GCHandle.Alloc with no type gives a Normal handle that keeps the Camera alive for as
        // long as the handle exists. One handle serves every registration and is freed once the
        // callback is cleared.
        if (!mNotifyHandle.IsAllocated)
            mNotifyHandle = GCHandle.Alloc(camera_object);
        // The handle becomes the owner pointer that the native library hands back on every
        // notification.
        int retCode = BGAPI_Camera_registerNotifyCallback(internalIntPtr, (IntPtr)mNotifyHandle, internalNOTIFY_CALLBACK);
        if (null == internalNOTIFY_CALLBACK && Result.OK <= retCode)
            mNotifyHandle.Free();
        return retCode;
    }

    /// <summary>
    /// delegate type to internal <see cref="Camera.BGAPI_MESSAGE_CALLBACK"/> function
    /// </summary>
    /// <remarks></remarks>
    private delegate int BGAPI_MESSAGE_CALLBACKINTERNAL(IntPtr MESSAGE_CALLBACKOwner, ref BGAPI_Message message);
    /// <summary>
    /// Held in a field for the same reason as the notify delegate: the native function pointer is
    /// only valid while this delegate is alive.
    /// </summary>
    private BGAPI_MESSAGE_CALLBACKINTERNAL minternalMESSAGE_CALLBACK;
    /// <summary>
    /// Owner pointer of the message registration in force; not allocated while none is.
    /// </summary>
    private GCHandle mMessageHandle;

    /// <summary>
    /// internal <see cref="Camera.BGAPI_MESSAGE_CALLBACK"/> function
    /// </summary>
    /// <remarks></remarks>
    private static int internalMESSAGE_CALLBACK(IntPtr camera_object, ref BGAPI_Message message)
    {
        // Same recovery of the Camera instance from the GCHandle owner pointer as in the notify
        // path.
        GCHandle handle = (GCHandle)camera_object;
        Camera obj = (Camera)handle.Target;

        // The message struct is passed by ref, so changes made by the user callback go back to the
        // native caller.
        return obj.mMESSAGE_CALLBACK(obj.mMESSAGE_CALLBACKOwner, ref message);
    }

    /// <summary>
    /// register <see cref="Camera.BGAPI_MESSAGE_CALLBACK"/> function
    /// </summary>
    /// <remarks></remarks>
    private int internalregisterMessageCallback(object camera_object, BGAPI_MESSAGE_CALLBACKINTERNAL internalMESSAGE_CALLBACK)
    {
        // One Normal handle keeps this Camera reachable from the native registration, as in the
        // notify path, and is freed once the callback is cleared.
        if (!mMessageHandle.IsAllocated)
            mMessageHandle = GCHandle.Alloc(camera_object);
        int retCode = BGAPI_Camera_registerMessageCallback(internalIntPtr, (IntPtr)mMessageHandle, internalMESSAGE_CALLBACK);
        if (null == internalMESSAGE_CALLBACK && Result.OK <= retCode)
            mMessageHandle.Free();
        return retCode;
    }

    /// <summary>
    /// C# constructor to initialize the <see cref="Camera"/> class.
    /// </summary>
    /// <remarks></remarks>
    public Camera()
    {
        // Built once per Camera, so repeated registrations reuse the same delegate and the same
        // native function pointer.
        minternalNOTIFY_CALLBACK = new BGAPI_NOTIFY_CALLBACKINTERNAL(internalNOTIFY_CALLBACK);
        // Sorted by handle value; entries are added in setImage and removed when delivered by a
        // callback.
        mImageList = new global::System.Collections.Generic.SortedList<long, BGAPI.Image>();
        minternalMESSAGE_CALLBACK = new BGAPI_MESSAGE_CALLBACKINTERNAL(internalMESSAGE_CALLBACK);
    }
    #region BGAPI_API

    /// <summary>
    /// This will set the specified counter of the selected camera to react on specific source events according to the activation mode. The counter usually counts up with every source tick (as opposed to a Timer).
    /// </summary>
    /// <param name="counter">Counter selector</param>
    /// <param name="activation">Source event to react on</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>This functionality is only used to control counter behavior  (eg. set a counter to start counting if a certain condition is true)</remarks>
    /// <example>
    /// <code>
    /// camera.setCounterEventActivation(BGAPI_Counter.BGAPI_COUNTER3, BGAPI_Activation.BGAPI_ACTIVATION_RISING);
    /// </code>
    /// </example>
    public int setCounterEventActivation(BGAPI_Counter counter, BGAPI_Activation activation)
    {
        // The enum values are marshalled as their integer values; the native result code is
        // returned unchanged.
        return BGAPI_Camera_setCounterEventActivation(
            internalIntPtr,
            counter,
            activation);
    }

    /// <summary>
    /// This will get the value of the given counter at the time it was last reset.
    /// </summary>
    /// <param name="counter">Counter selector</param>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tValueAtReset">Last value of counter before reset</param>
    /// <returns>Success or Failure</returns>
    /// <remarks> </remarks>
    /// <example>
    /// <code>
    /// camera.getCounterValueAtReset(BGAPI_Counter.BGAPI_COUNTER3, ref counterstate, ref counterreset);
    /// </code>
    /// </example>
    public int getCounterValueAtReset(BGAPI_Counter counter,  ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeRangeINT tValueAtReset)
    {
        // Each getter writes cbSize before the call so the native side can check the struct layout
        // size; a zero or stale size would leave the struct unsized for the native side.
        pstate.cbSize = Marshal.SizeOf(pstate);
        // Both ref structs need their own cbSize, since they are separate types with separate
        // sizes.
        tValueAtReset.cbSize = Marshal.SizeOf(tValueAtReset);

        // pstate and tValueAtReset are filled in place by the native call.
        return BGAPI_Camera_getCounterValueAtReset(
            internalIntPtr,
            counter,
            ref pstate,
            ref tValueAtReset);
    }

    /// <summary>
    /// This function reads an available status about the reset of the selected counter.
    /// </summary>
    /// <param name="counter">Counter selector</param>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <returns>Success or Failure</returns>
    /// <remarks> </remarks>
    /// <example>
    /// <code>
    /// camera.getCounterReset(BGAPI_Counter.BGAPI_COUNTER3, ref counterstate);
    /// </code>
    /// </example>
    public int getCounterReset(BGAPI_Counter counter,  ref BGAPI_FeatureState pstate)
    {
        // Only a state struct is read here, so only its size is set.
        pstate.cbSize = Marshal.SizeOf(pstate);

        // The counter's reset status comes back through the state flags.
        return BGAPI_Camera_getCounterReset(
            internalIntPtr,
            counter,
            ref pstate);
    }

    /// <summary>
    /// This function reset the value of the selected counter to zero.
    /// </summary>
    /// <param name="counter">Counter selector</param>
    /// <returns>Success or Failure</returns>
    /// <remarks> </remarks>
    /// <example>
    /// <code>
    /// camera.doCounterReset(BGAPI_Counter.BGAPI_COUNTER3);
    /// </code>
    /// </example>
    public int doCounterReset(BGAPI_Counter counter)
    {
        // Acts on the device at once; no managed state changes.
        return BGAPI_Camera_doCounterReset(
            internalIntPtr,
            counter);
    }

    /// <summary>
    /// This will get the selected signal which triggers the reset of the selected counter.
    /// </summary>
    /// <param name="counter">Counter selector</param>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tSource">Trigger source</param>
    /// <returns>Success or Failure</returns>
    /// <remarks> </remarks>
    /// <example>
    /// <code>
    /// camera.getCounterResetSource(BGAPI_Counter.BGAPI_COUNTER3, ref counterstate, ref counterresetsource);
    /// </code>
    /// </example>
    public int getCounterResetSource(BGAPI_Counter counter,  ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeListINT tSource)
    {
        // Size the state struct and the list before the native side fills them.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tSource.cbSize = Marshal.SizeOf(tSource);

        // The list comes back with the reset sources the device offers for this counter.
        return BGAPI_Camera_getCounterResetSource(
            internalIntPtr,
            counter,
            ref pstate,
            ref tSource);
    }

    /// <summary>
    /// This will set a specific behavior, that can trigger the reset of the selected counter.
    /// </summary>
    /// <param name="counter">Counter selector</param>
    /// <param name="source">Trigger source</param>
    /// <returns>Success or Failure</returns>
    /// <remarks> </remarks>
    /// <example>
    /// <code>
    /// camera.setCounterResetSource(BGAPI_Counter.BGAPI_COUNTER3, BGAPI_TriggerSource.BGAPI_TRIGGERSOURCE_LINE0);
    /// </code>
    /// </example>
    public int setCounterResetSource(BGAPI_Counter counter, BGAPI_TriggerSource source)
    {
        // The trigger source enum selects which signal resets the counter.
        return BGAPI_Camera_setCounterResetSource(
            internalIntPtr,
            counter,
            source);
    }

    /// <summary>
    /// This will get the signal type which acts as a trigger that causes the reset of the selected counter.
    /// </summary>
    /// <param name="counter">Counter selector</param>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tActivation">Activation mode</param>
    /// <returns>Success or Failure</returns>
    /// <remarks> </remarks>
    /// <example>
    /// <code>
    /// camera.getCounterResetActivation(BGAPI_Counter.BGAPI_COUNTER3, ref counterstate, ref counterresetactivation);
    /// </code>
    /// </example>
    public int getCounterResetActivation(BGAPI_Counter counter,  ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeListINT tActivation)
    {
        // cbSize must be set on both structs before the native call reads them.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tActivation.cbSize = Marshal.SizeOf(tActivation);

        // The activation list returned describes which edges or levels are allowed.
        return BGAPI_Camera_getCounterResetActivation(
            internalIntPtr,
            counter,
            ref pstate,
            ref tActivation);
    }

    /// <summary>
    /// This will set the signal type which acts as a trigger that causes the reset of the selected counter.
    /// </summary>
    /// <param name="counter">Counter selector</param>
    /// <param name="activation">Activation mode</param>
    /// <returns>Success or Failure</returns>
    /// <remarks> </remarks>
    /// <example>
    /// <code>
    /// camera.setCounterResetActivation(BGAPI_Counter.BGAPI_COUNTER3, BGAPI_Activation.BGAPI_ACTIVATION_RISING);
    /// </code>
    /// </example>
    public int setCounterResetActivation(BGAPI_Counter counter, BGAPI_Activation activation)
    {
        // Sets the reset activation; the native result is passed through.
        return BGAPI_Camera_setCounterResetActivation(
            internalIntPtr,
            counter,
            activation);
    }

    /// <summary>
    /// This will get the duration value of the selected counter.
    /// </summary>
    /// <param name="counter">Counter selector</param>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tDuration">Counter duration</param>
    /// <returns>Success or Failure</returns>
    /// <remarks> </remarks>
    /// <example>
    /// <code>
    /// camera.getCounterDuration(BGAPI_Counter.BGAPI_COUNTER3, ref counterstate, ref counterduration);
    /// </code>
    /// </example>
    public int getCounterDuration(BGAPI_Counter counter,  ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeRangeINT tDuration)
    {
        // The range struct carries the duration limits as well as the current value, so it must be
        // sized before the call.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tDuration.cbSize = Marshal.SizeOf(tDuration);

        // Fills state and duration range in place.
        return BGAPI_Camera_getCounterDuration(
            internalIntPtr,
            counter,
            ref pstate,
            ref tDuration);
    }

    /// <summary>
    /// This will set the counter duration to a value in microseconds.
    /// </summary>
    /// <param name="counter">Counter selector</param>
    /// <param name="duration">Counter duration</param>
    /// <returns>Success or Failure</returns>
    /// <remarks> </remarks>
    /// <example>
    /// <code>
    /// camera.setCounterDuration(BGAPI_Counter.BGAPI_COUNTER3, counterduration);
    /// </code>
    /// </example>
    public int setCounterDuration(BGAPI_Counter counter, int duration)
    {
        // The duration goes through as a plain int with no range check here; the limits are those
        // reported by getCounterDuration.
        return BGAPI_Camera_setCounterDuration(
            internalIntPtr,
            counter,
            duration);
    }

    /// <summary>
    /// This will read a numeric encoded status of the selected counter.
    /// </summary>
    /// <param name="counter">Counter selector</param>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tCounterStatus">Counter status</param>
    /// <returns>Success or Failure</returns>
    /// <remarks> </remarks>
    /// <example>
    /// <code>
    /// camera.getCounterStatus(BGAPI_Counter.BGAPI_COUNTER3, ref counterstate, ref counterstatus);
    /// </code>
    /// </example>
    public int getCounterStatus(BGAPI_Counter counter,  ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeListINT tCounterStatus)
    {
        // Sized before the call like every other feature getter in this class.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tCounterStatus.cbSize = Marshal.SizeOf(tCounterStatus);

        // Status is returned as a list entry in tCounterStatus.
        return BGAPI_Camera_getCounterStatus(
            internalIntPtr,
            counter,
            ref pstate,
            ref tCounterStatus);
    }

    /// <summary>
    /// This will get the signal which causes the HDR processing unit to create an HDR feature image.
    /// </summary>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tProcessingUnit">Processing unit selector</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Each processing unit produces one HDR feature image. This feature sets the trigger for this operation.</remarks>
    /// <example>
    /// <code>
    /// camera.getHDRProcessingUnit(ref state, ref HDRProcessingUnit);
    /// </code>
    /// </example>
    public int getHDRProcessingUnit( ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeListINT tProcessingUnit)
    {
        // State and processing-unit list are sized before being passed by ref.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tProcessingUnit.cbSize = Marshal.SizeOf(tProcessingUnit);

        // No selector argument; the HDR processing unit is a single camera-wide feature.
        return BGAPI_Camera_getHDRProcessingUnit(
            internalIntPtr,
            ref pstate,
            ref tProcessingUnit);
    }

    /// <summary>
    /// This will set the trigger for which signal the HDR processing unit will create an HDR image.
    /// </summary>
    /// <param name="processingunit">Processing unit selector</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Each processing unit produces one HDR feature image. This feature sets the trigger for this operation.</remarks>
    /// <example>
    /// <code>
    /// camera.setHDRProcessingUnit(BGAPI_ProcessingUnit.BGAPI_PROCESSINGUNIT_LINE3);
    /// </code>
    /// </example>
    public int setHDRProcessingUnit(BGAPI_ProcessingUnit processingunit)
    {
        // The chosen processing unit enum is passed through as is.
        return BGAPI_Camera_setHDRProcessingUnit(
            internalIntPtr,
            processingunit);
    }

    /// <summary>
    /// This will get the activation state of HDR Processing.
    /// </summary>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>This feature switches the HDR processing on and off. With this feature it is usually possible to turn off HDR Processing without changing any parameters.</remarks>
    /// <example>
    /// <code>
    /// camera.getHDREnable(ref state);
    /// </code>
    /// </example>
    public int getHDREnable( ref BGAPI_FeatureState pstate)
    {
        // The enable flag is read through the feature state struct, which is why only its size is
        // set.
        pstate.cbSize = Marshal.SizeOf(pstate);

        // HDR on/off state comes back in pstate.
        return BGAPI_Camera_getHDREnable(
            internalIntPtr,
            ref pstate);
    }

    /// <summary>
    /// This will set the activation state of HDR Processing.
    /// </summary>
    /// <param name="benable">Activate HDR processing</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>This feature switches the HDR processing on and off. With this feature it is usually possible to turn off HDR Processing without changing any parameters.</remarks>
    /// <example>
    /// <code>
    /// camera.setHDREnable(true);
    /// </code>
    /// </example>
    public int setHDREnable(bool benable)
    {
        // The bool is marshalled with the default rules for bool arguments.
        return BGAPI_Camera_setHDREnable(
            internalIntPtr,
            benable);
    }

    /// <summary>
    /// This will get the number of images which are used to create an HDR target image.
    /// </summary>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tNumberOfImages">Number of images that are used to create an HDR target image</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>At the moment this value is fixed on 4 .</remarks>
    /// <example>
    /// <code>
    /// camera.getHDRNumberOfImages(ref state, ref HDRnumberofimages);
    /// </code>
    /// </example>
    public int getHDRNumberOfImages( ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeRangeINT tNumberOfImages)
    {
        // Size both structs; the range carries the allowed image counts.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tNumberOfImages.cbSize = Marshal.SizeOf(tNumberOfImages);

        // Fills the HDR image-count range in place.
        return BGAPI_Camera_getHDRNumberOfImages(
            internalIntPtr,
            ref pstate,
            ref tNumberOfImages);
    }

    /// <summary>
    /// This will set the number of images which are used to create an HDR target image.
    /// </summary>
    /// <param name="numberofimages">Number of images that are used to create an HDR target image</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>At the moment this value is fixed on 4.</remarks>
    /// <example>
    /// <code>
    /// camera.setHDRNumberOfImages(4);
    /// </code>
    /// </example>
    public int setHDRNumberOfImages(int numberofimages)
    {
        // The count is passed unchecked; the limits come from getHDRNumberOfImages.
        return BGAPI_Camera_setHDRNumberOfImages(
            internalIntPtr,
            numberofimages);
    }

    /// <summary>
    /// This will get the all available HDR parameters (Gain, Exposure) of all used input images.
    /// </summary>
    /// <param name="imageindex">Input image selector</param>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tParameters">HDR feature product input image</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>E.g. The first four values are the HDR Gains of the input images and the last four values are the HDR Exposure Times of the input images.</remarks>
    /// <example>
    /// <code>
    /// camera.getHDRParameters(imageindex, ref state, ref HDRParameters);
    /// </code>
    /// </example>
    public int getHDRParameters(int imageindex,  ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeArrayINT tParameters)
    {
        // The array struct must be sized before the native side writes the parameter values into
        // it.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tParameters.cbSize = Marshal.SizeOf(tParameters);

        // imageindex selects the input image; no range check is done in managed code.
        return BGAPI_Camera_getHDRParameters(
            internalIntPtr,
            imageindex,
            ref pstate,
            ref tParameters);
    }

    /// <summary>
    /// This will get a single HDR parameter of the selected input image.
    /// </summary>
    /// <param name="imageindex">Input image selector</param>
    /// <param name="parameter">HDR parameter selector</param>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tValue">Value of the selected HDR parameter</param>
    /// <returns>Success or Failure</returns>
    public int getHDRParameter(int imageindex, BGAPI_HDRParameter parameter,  ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeRangeFLOAT tValue)
    {
        // Float range struct sized before the call, like the int range types.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tValue.cbSize = Marshal.SizeOf(tValue);

        // Both image index and parameter selector go to the native side unchecked.
        return BGAPI_Camera_getHDRParameter(
            internalIntPtr,
            imageindex,
            parameter,
            ref pstate,
            ref tValue);
    }

    /// <summary>
    /// This will set a single HDR parameter of the selected input image.
    /// </summary>
    /// <param name="imageindex">Input image selector</param>
    /// <param name="parameter">HDR parameter selector</param>
    /// <param name="value">New value of the selected HDR parameter</param>
    /// <returns>Success or Failure</returns>
    public int setHDRParameter(int imageindex, BGAPI_HDRParameter parameter, float value)
    {
        // Writes one float parameter for one input image.
        return BGAPI_Camera_setHDRParameter(
            internalIntPtr,
            imageindex,
            parameter,
            value);
    }

    /// <summary>
    /// This will get the state of the reboot feature.
    /// </summary>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <returns>Success or Failure</returns>
    public int getReboot( ref BGAPI_FeatureState pstate)
    {
        // Reboot availability comes back in the feature state.
        pstate.cbSize = Marshal.SizeOf(pstate);

        return BGAPI_Camera_getReboot(
            internalIntPtr,
            ref pstate);
    }

    /// <summary>
    /// This will reboot the camera.
    /// </summary>
    /// <returns>Success or Failure</returns>
    public int doReboot()
    {
        // After this call the device restarts; the camera handle kept here is not changed.
        return BGAPI_Camera_doReboot(
            internalIntPtr);
    }

    /// <summary>
    /// This will get the available device clocks of the camera.
    /// </summary>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tDeviceClock">Device clocks</param>
    /// <returns>Success or Failure</returns>
    public int getDeviceClock( ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeArrayINT tDeviceClock)
    {
        // The array struct receives the list of clocks, so it is sized first.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tDeviceClock.cbSize = Marshal.SizeOf(tDeviceClock);

        // Fills state and the clock array in place.
        return BGAPI_Camera_getDeviceClock(
            internalIntPtr,
            ref pstate,
            ref tDeviceClock);
    }

    /// <summary>
    /// This will get the frequency of the selected device clock.
    /// </summary>
    /// <param name="deviceclock">Device clock selector</param>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tFrequency">Clock frequency</param>
    /// <returns>Success or Failure</returns>
    public int getDeviceClockFrequency(BGAPI_DeviceClock deviceclock,  ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeRangeFLOAT tFrequency)
    {
        // Float range struct sized before the native call.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tFrequency.cbSize = Marshal.SizeOf(tFrequency);

        // deviceclock selects which clock's frequency range is read.
        return BGAPI_Camera_getDeviceClockFrequency(
            internalIntPtr,
            deviceclock,
            ref pstate,
            ref tFrequency);
    }

    /// <summary>
    /// This will set the frequency of the selected device clock.
    /// </summary>
    /// <param name="deviceclock">Device clock selector</param>
    /// <param name="frequency">Clock frequency</param>
    /// <returns>Success or Failure</returns>
    public int setDeviceClockFrequency(BGAPI_DeviceClock deviceclock, float frequency)
    {
        // The frequency is passed as a float without a range check here.
        return BGAPI_Camera_setDeviceClockFrequency(
            internalIntPtr,
            deviceclock,
            frequency);
    }

    /// <summary>
    /// This will get the automatic mode of the gain balance.
    /// </summary>
    /// <param name="pstate">Read- and writable as well as available state</param>
    /// <param name="tAutomaticMode">Automatic mode</param>
    /// <returns>Success or Failure</returns>
    public int getGainAutoBalance( ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeListINT tAutomaticMode)
    {
        // The automatic-mode list must be sized before being filled.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tAutomaticMode.cbSize = Marshal.SizeOf(tAutomaticMode);

        // Fills state and the list of gain-balance modes.
        return BGAPI_Camera_getGainAutoBalance(
            internalIntPtr,
            ref pstate,
            ref tAutomaticMode);
    }

    /// <summary>
    /// This will set the automatic mode of the gain balance.
    /// </summary>
    /// <param name="automode">Automatic mode</param>
    /// <returns>Success or Failure</returns>
    public int setGainAutoBalance(BGAPI_AutomaticMode automode)
    {
        // Sets the gain-balance automatic mode on the device.
        return BGAPI_Camera_setGainAutoBalance(
            internalIntPtr,
            automode);
    }

    /// <summary>
    /// Registers the image with the camera and remembers the wrapper so that a later notify
    /// callback for the same native handle returns this same object.
    /// </summary>
    public int setImage( ref Image imageObject)
    {
        // The ContainsKey check makes a repeated setImage of one image harmless for the list,
        // since SortedList.Add would throw on a duplicate key.
        if(!mImageList.ContainsKey(imageObject.getInternal().ToInt64()))
        {
            // Key is the native image handle as a 64-bit value.
            mImageList.Add(imageObject.getInternal().ToInt64(), imageObject);
        }
        // The image is handed to the native side even when it was already in the list.
        return BGAPI_Camera_setImage(
            internalIntPtr,
             imageObject.getInternal());
    }

    /// <summary>
    /// Only the native side is told; managed wrappers stored by setImage stay in the list.
    /// </summary>
    public int detachImages()
    {
        return BGAPI_Camera_detachImages(
            internalIntPtr);
    }

    /// <summary>
    /// A null obj gets a new TraceObject; otherwise the caller's object is repointed at the new
    /// native handle.
    /// </summary>
    public int createTraceObject( ref TraceObject obj)
    {
        IntPtr retValue = new IntPtr();
        TraceObject wrapper = null;
        int returnCode = 0;

        try 
        {
            // Any managed exception from the call, for example a missing DLL or entry point, is
            // turned into return code -2.
            returnCode = BGAPI_Camera_createTraceObject(
                internalIntPtr,
                ref retValue);
        }
        catch 
        {
            // -2 marks a marshalling or load failure, as opposed to a result code from the
            // library.
            returnCode = Result.FAIL_INVALID_PARAM;
        }

        // The wrapper is set even when the call failed, in which case it holds the zero handle.
        if (obj == null)
        {
            wrapper = new TraceObject();
            wrapper.setInternal(retValue);
            obj = wrapper;
        }
        else
        {
            obj.setInternal(retValue);
        }

        return returnCode;
    }

    /// <summary>
    /// Switches image delivery on the native side; the bool is passed through.
    /// </summary>
    public int setImagePolling(bool enable)
    {
        return BGAPI_Camera_setImagePolling(
            internalIntPtr,
            enable);
    }

    /// <summary>
    /// Waits up to timeout for an image and points the caller's Image at the returned native handle
    /// when the call returns Result.OK.
    /// </summary>
    public int getImage( ref Image imageObject, int timeout)
    {
        IntPtr retValue = new IntPtr();
        int returnCode = 0;

        try 
        {
            // retValue starts as the zero pointer and is filled by the native call.
            returnCode = BGAPI_Camera_getImage(
               internalIntPtr,
               ref retValue,
               timeout);
        }
        catch 
        {
            // Exceptions from the call are reported as -2 like elsewhere in this wrapper.
            returnCode = Result.FAIL_INVALID_PARAM;
        }

        // On Result.OK the caller's Image is repointed at the handle, and a handle from the
        // setImage list is taken out of it, as a callback does.
        if (returnCode == Result.OK)
        {
            imageObject.setInternal(retValue);
            mImageList.Remove(retValue.ToInt64());
        }

        return returnCode;
    }

    /// <summary>
    /// This will set the new internal BGAPI system object value of the derived object.
    /// </summary>
    /// <remarks>
    /// This function is made for the internal wrapper to set the created camera object which is accessible from the wrapper. This will be hidden in later releases.
    /// </remarks>
    public int setInternal(IntPtr system)
    {
        internalIntPtr = system;
        // Always returns Result.OK; no check is made on the handle.
        return Result.OK;
    }

    /// <summary>
    /// This will indicate the corresponding internal BGAPI system object value of the derived object.
    /// </summary>
    /// <remarks>
    /// This function is made for the internal wrapper to get the internal camera object handle. This will be hidden in later releases.
    /// </remarks>
    public IntPtr getInternal()
    {
        return internalIntPtr;
    }

    /// <summary>
    /// This will return the validation state.
    /// </summary>
    /// <remarks>
    /// This function is made for the internal wrapper to indicate the camera as valid.
    /// </remarks>
    public bool isValid()
    {
        // A zero handle counts as invalid; any other value counts as valid without asking the
        // native side.
        return (internalIntPtr.ToInt64() != 0);
    }

    #endregion

    #region BGAPI_CALLBACK

    /// <summary>
    /// Register notification callback function
    /// </summary>
    /// <remarks></remarks>
    public int registerNotifyCallback(object callBackOwner, BGAPI_NOTIFY_CALLBACK callBack)
    {
        // Owner and callback are stored before registration, so the static trampoline finds them
        // on the first notification.
        mNOTIFY_CALLBACKOwner = callBackOwner;
        mNOTIFY_CALLBACK = callBack;

        int retValue = 0;

        // With a callback, the native side gets the kept trampoline delegate; with null, it gets
        // null.
        if (callBack != null)
        {
            retValue = internalregisterNotifyCallback(this, minternalNOTIFY_CALLBACK);
        }
        else
        {
            // A null delegate marshals as a null function pointer, and the GCHandle of the earlier
            // registration is freed.
            retValue = internalregisterNotifyCallback(this, null);
        }

        return retValue;
    }

    /// <summary>
    /// Register message callback function
    /// </summary>
    /// <remarks></remarks>
    public int registerMessageCallback(object callBackOwner, BGAPI_MESSAGE_CALLBACK callBack)
    {
        // Stored first so internalMESSAGE_CALLBACK can read them as soon as the native side calls.
        mMESSAGE_CALLBACKOwner = callBackOwner;
        mMESSAGE_CALLBACK = callBack;

        int retValue = 0;

        // The user delegate is never given to native code; only the kept trampoline is.
        if (callBack != null)
        {
            retValue = internalregisterMessageCallback(this, minternalMESSAGE_CALLBACK);
        }
        else
        {
            // Passing null clears the native message callback; the stored user callback is also
            // null by then.
            retValue = internalregisterMessageCallback(this, null);
        }

        return retValue;
    }

#endregion
}
}
