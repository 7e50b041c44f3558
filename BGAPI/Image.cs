using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
namespace BGAPI
{




/// <summary>
/// A <see cref="Image"/> class wrapper for image handling
/// </summary>
/// <remarks>
/// The Image class provides all functions for image handling.
/// </remarks>
/// <example>
/// See <see cref="Camera"/>
/// </example> 
public class Image
{
    /// <summary>
    /// Every import in this class names this library; it is looked up by the usual DLL search rules
    /// at first call.
    /// </summary>
    public const string BGAPIDLL = "bgapi.dll";

    #region BGAPI_API

    /// <summary>
    /// Each import returns the native int result code, which the public methods return unchanged.
    /// </summary>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getFeatureCount")]
    private static extern int BGAPI_Image_getFeatureCount(IntPtr PtrImage, ref int count);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_setFeature")]
    private static extern int BGAPI_Image_setFeature(IntPtr PtrImage, IntPtr toset);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getFeature")]
    private static extern int BGAPI_Image_getFeature(IntPtr PtrImage, BGAPI_FeatureId Id, ref IntPtr cur);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_get")]
    private static extern int BGAPI_Image_get(IntPtr PtrImage, ref IntPtr imagebuffer);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getBuffer")]
    private static extern int BGAPI_Image_getBuffer(IntPtr PtrImage, ref IntPtr externalbuffer);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_setBuffer")]
    private static extern int BGAPI_Image_setBuffer(IntPtr PtrImage, IntPtr externalbuffer, int length);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_isExternBuffer")]
    private static extern int BGAPI_Image_isExternBuffer(IntPtr PtrImage, ref Boolean bextern);

    /// <summary>
    /// The file name goes through a StringBuilder together with an explicit length argument.
    /// </summary>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_setFromFile")]
    private static extern int BGAPI_Image_setFromFile(IntPtr PtrImage, StringBuilder filename, int length);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getBufferLength")]
    private static extern int BGAPI_Image_getBufferLength(IntPtr PtrImage, ref int maxlength, ref int minlength, ref int currentlength);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getImageLength")]
    private static extern int BGAPI_Image_getImageLength(IntPtr PtrImage, ref int length);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getSize")]
    private static extern int BGAPI_Image_getSize(IntPtr PtrImage, ref int width, ref int height);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getBpp")]
    private static extern int BGAPI_Image_getBpp(IntPtr PtrImage, ref int bpp);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getNumber")]
    private static extern int BGAPI_Image_getNumber(IntPtr PtrImage, ref int swcounter, ref int hwcounter);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getTimeStamp")]
    private static extern int BGAPI_Image_getTimeStamp(IntPtr PtrImage, ref int timestamphigh, ref int timestamplow);

    /// <summary>
    /// The header struct is passed by ref and filled by the native side.
    /// </summary>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getHeader")]
    private static extern int BGAPI_Image_getHeader(IntPtr PtrImage, ref BGAPI_ImageHeader header);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getPixelFormat")]
    private static extern int BGAPI_Image_getPixelFormat(IntPtr PtrImage, ref int format);

    /// <summary>
    /// BGAPI_ImageStatus is passed by ref with no cbSize set in getState.
    /// </summary>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getState")]
    private static extern int BGAPI_Image_getState(IntPtr PtrImage, ref BGAPI_ImageStatus tImageStatus);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getStateInformation")]
    private static extern int BGAPI_Image_getStateInformation(IntPtr PtrImage, ref BGAPI_ImageInformation tImageInformation);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getTransformBufferLength")]
    private static extern int BGAPI_Image_getTransformBufferLength(IntPtr PtrImage, ref int length);

    /// <summary>
    /// The destination buffer is a raw pointer; its owner keeps it valid for the call.
    /// </summary>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_doTransform")]
    private static extern int BGAPI_Image_doTransform(IntPtr PtrImage, IntPtr buffer, int length);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_resetTransformSettings")]
    private static extern int BGAPI_Image_resetTransformSettings(IntPtr PtrImage);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_setDestinationPixelFormat")]
    private static extern int BGAPI_Image_setDestinationPixelFormat(IntPtr PtrImage, int pixelformat);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getDestinationPixelFormat")]
    private static extern int BGAPI_Image_getDestinationPixelFormat(IntPtr PtrImage, int sourcepixelformat, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tdest);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_setDemosaic")]
    private static extern int BGAPI_Image_setDemosaic(IntPtr PtrImage, BGAPI_Demosaic demosaic);

    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getDemosaic")]
    private static extern int BGAPI_Image_getDemosaic(IntPtr PtrImage, ref BGAPI_FeatureState state, ref BGAPIX_TypeListINT list);

    /// <summary>
    /// The native call returns a pointer into chunk data and its length through the ref arguments.
    /// </summary>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_getChunkOfData")]
    private static extern int BGAPI_Image_getChunkOfData(IntPtr PtrImage, BGAPI_ChunkId chunkid, ref IntPtr ppchunkofdata, ref int length);

    /// <summary>
    /// Returns a new native trace object handle through obj.
    /// </summary>
    [DllImport(BGAPIDLL, EntryPoint = "BGAPI_Image_createTraceObject")]
    private static extern int BGAPI_Image_createTraceObject(IntPtr PtrImage, ref IntPtr obj);


    /// <summary>
    /// This function update the attached feature tree of an image.
    /// </summary>
    /// <param name="count">Feature count</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Images, retrieved from the camera object, have a list of features attached that can be accessed using this function.</remarks>
    /// <example>
    /// <code>
    /// image.getFeatureCount(ref count);
    /// </code>
    /// </example>
    public int getFeatureCount(ref int count)
    {
        // count is written by the native side; its starting value is not used here.
        return BGAPI_Image_getFeatureCount(internalIntPtr,
                                           ref count);
    }

    /// <summary>
    /// This function apply the feature values and changes the values to the defined parameters.
    /// </summary>
    /// <param name="toset">Feature buffer to set</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Images, retrieved from the camera object, have a list of features attached that can be changed using this function.</remarks>
    /// <example>
    /// <code>
    /// image.setFeature(ref feature);
    /// </code>
    /// </example>
    public int setFeature(ref Feature toset)
    {
        // Only the native handle of the Feature is passed, so a Feature with a zero handle sends a
        // zero pointer.
        return BGAPI_Image_setFeature(internalIntPtr,
                                      toset.getInternal());
    }

    /// <summary>
    /// This function updates the attached feature tree.
    /// </summary>
    /// <param name="Id">Identification</param>
    /// <param name="cur">Camera feature handle</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Each image has a list of attached features that can be accessed using this function.</remarks>
    public int getFeature(BGAPI_FeatureId Id, ref Feature cur)
    {
        // retValue stays zero when the call throws, so the wrapper then holds the zero handle.
        IntPtr retValue = new IntPtr();
        Feature wrapper = null;
        int returnCode = 0;

        try 
        {
            // Native errors come back as the return code; only managed exceptions reach the catch.
            returnCode = BGAPI_Image_getFeature(
                internalIntPtr,
                Id,
                ref retValue);
        }
        catch 
        {
            // -2 marks an exception raised on the managed side of the call.
            returnCode = Result.FAIL_INVALID_PARAM;
        }

        // A null cur gets a new Feature; an existing one is repointed, so other references to it
        // see the new handle.
        if (cur == null)
        {
            wrapper = new Feature();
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
    /// This function reads the image data.
    /// </summary>
    /// <param name="imagebuffer">Pointer to image buffer</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Use this function if you want to get the address and the length of the processed image buffer from the image header.</remarks>
    public int get( ref IntPtr imagebuffer)
    {
        // Returns the processed buffer address; the memory stays with the native image.
        return BGAPI_Image_get(internalIntPtr,
                              ref imagebuffer);
    }

    /// <summary>
    /// This function reads the image data.
    /// </summary>
    /// <param name="externalbuffer">Pointer to image buffer</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Use this function if you want to get the address and the length of the external buffer from the image header.</remarks>
    public int getBuffer( ref IntPtr externalbuffer)
    {
        // Returns the external buffer address set through setBuffer.
        return BGAPI_Image_getBuffer(internalIntPtr,
                                    ref externalbuffer);
    }

    /// <summary>
    /// This function applys the image buffer.
    /// </summary>
    /// <param name="externalbuffer">Pointer to image buffer</param>
    /// <param name="length">Length of the buffer</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Use this function if you want to use this image with application buffer.</remarks>
    public int setBuffer(IntPtr externalbuffer, int length)
    {
        // The native image uses this memory after the call returns, so the caller keeps it
        // allocated and unmoved for as long as the image may use it.
        return BGAPI_Image_setBuffer(internalIntPtr,
                                    externalbuffer, length);
    }

    /// <summary>
    /// This function reads the information about an extern buffer.
    /// </summary>
    /// <param name="bextern">External buffer</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Use this function if you want to use this image with application buffer.</remarks>
    public int isExternBuffer( ref Boolean bextern)
    {
        // Boolean is marshalled by ref with the default bool rules.
        return BGAPI_Image_isExternBuffer(internalIntPtr,
                                         ref bextern);
    }

    /// <summary>
    /// This function creates an image by loading it from a file.
    /// </summary>
    /// <param name="filename">Filename with path</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Under Windows you can e.g. load an JPG or an BMP file.</remarks>
    public int setFromFile( string filename)
    {
        // Capacity is set equal to the name length, so the length passed to the native side is the
        // character count of filename; a null filename throws here before any native call.
        StringBuilder sfilename = new StringBuilder(filename, filename.Length);
        // Capacity, not Length, is passed as the buffer length.
        return BGAPI_Image_setFromFile(internalIntPtr,
                                       sfilename, sfilename.Capacity);
    }

    /// <summary>
    /// This function returns sizing parameters of the camera feature image buffer.
    /// </summary>
    /// <param name="maxlength">Maximal buffer length of image buffer</param>
    /// <param name="minlength">Minimal buffer length of image buffer</param>
    /// <param name="currentlength">Current buffer length of image buffer</param>
    /// <returns>Success or Failure</returns>
    public int getBufferLength( ref int maxlength,  ref int minlength,  ref int currentlength)
    {
        // All three lengths are written by the native side.
        return BGAPI_Image_getBufferLength(internalIntPtr,
                                           ref maxlength, ref minlength, ref currentlength);
    }

    /// <summary>
    /// This function returns the length of the current image buffer.
    /// </summary>
    /// <param name="length">Buffer length of image buffer</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>The image length is stored in the image header which is attached to the image buffer.
    /// Use this function if you want to get the image length from the image header.</remarks>
    public int getImageLength( ref int length)
    {
        // Length is read from the image header.
        return BGAPI_Image_getImageLength(internalIntPtr,
                                          ref length);
    }

    /// <summary>
    /// This function returns the size of the image in pixel.
    /// </summary>
    /// <param name="width">Buffer width of image buffer</param>
    /// <param name="height">Buffer high of image buffer</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>The image size is stored in the image header which is attached to the image buffer.
    /// Use this function if you want to get the image size from the image header.</remarks>
    public int getSize( ref int width,  ref int height)
    {
        // Width and height are in pixels.
        return BGAPI_Image_getSize(internalIntPtr,
                                   ref width, ref height);
    }

    /// <summary>
    /// This function returns the depth of the image in bits per pixel.
    /// </summary>
    /// <param name="bpp">Bits per pixel of image buffer</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>The image depth is stored in the image header which is attached to the image buffer.
    /// Use this function if you want to get the image depth from the image header.</remarks>
    public int getBpp( ref int bpp)
    {
        // Depth is in bits per pixel, not bytes.
        return BGAPI_Image_getBpp(internalIntPtr,
                                  ref bpp);
    }

    /// <summary>
    /// This function returns the number of the image.
    /// </summary>
    /// <param name="swcounter">Image counter for application buffered images in user space</param>
    /// <param name="hwcounter">Frame number image counter increment by camera on frame buffer in continuous and triggered (multi-shot) mode</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>This function returns the system counter (transport layer) number and the frame number 
    /// of the image stored in the image header attached to the image buffer.</remarks>
    public int getNumber( ref int swcounter,  ref int hwcounter)
    {
        // swcounter is the transport-layer count and hwcounter the camera frame number.
        return BGAPI_Image_getNumber(internalIntPtr,
                                     ref swcounter, ref hwcounter);
    }

    /// <summary>
    /// This function returns the time stamp of the image.
    /// </summary>
    /// <param name="timestamphigh">Time stamp of image (high)</param>
    /// <param name="timestamplow">Time stamp of image (low)</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>The time stamp is a 64 bit value stored in the image header 
    /// which is attached to the image buffer.
    /// Use this function if you want to get the image time stamp from the image header.</remarks>
    public int getTimeStamp( ref int timestamphigh,  ref int timestamplow)
    {
        // The 64-bit stamp is split into two ints; the full value is high shifted left 32 bits
        // plus the low part taken as unsigned, so a low word of -1 stands for 4294967295, not -1.
        return BGAPI_Image_getTimeStamp(internalIntPtr,
                                        ref timestamphigh, ref timestamplow);
    }

    /// <summary>
    /// This function returns the header information of the image.
    /// </summary>
    /// <param name="header">Image header of image buffer</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>The image header is stored in the image header 
    /// which is attached to the image buffer.
    /// Use this function if you want to get the image header.</remarks>
    public int getHeader( ref BGAPI_ImageHeader header)
    {
        // Fills the caller's header struct in place.
        return BGAPI_Image_getHeader(internalIntPtr,
                                    ref header);
    }

    /// <summary>
    /// This function returns the BGAPI pixel format of the image.
    /// </summary>
    /// <param name="format">Image pixel format of image buffer</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>The image pixel format is stored in the image header 
    /// which is attached to the image buffer.
    /// Use this function if you want to get the image pixel format from the image header.</remarks>
    public int getPixelFormat( ref int format)
    {
        // The format comes back as a plain int code.
        return BGAPI_Image_getPixelFormat(internalIntPtr,
                                          ref format);
    }

    /// <summary>
    /// This function returns the buffer states of the image.
    /// </summary>
    /// <param name="tImageStatus">Buffer status of image</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>The buffer state is calculated when this function was called.
    /// Use this function if you want to get the buffer state of the image.</remarks>
    public int getState( ref BGAPI_ImageStatus tImageStatus)
    {
        // The state is computed at the time of the call.
        return BGAPI_Image_getState(internalIntPtr,
                                   ref tImageStatus);
    }

    /// <summary>
    /// This function returns additional information about the image ready state.
    /// </summary>
    /// <param name="tImageInformation">Additional information about the status bit uChunkdataIncomplete</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>The buffer state bit uChunkdataIncomplete will be '1' if the required BIG specific trailer is incomplete.
    /// Use this function if you want to get additional information for uChunkdataIncomplete.</remarks>
    public int getStateInformation( ref BGAPI_ImageInformation tImageInformation)
    {
        // Unlike getState, this struct carries cbSize, which must be set before the native call.
        tImageInformation.cbSize = Marshal.SizeOf(tImageInformation);

        // Fills the extra information for the chunk-data-incomplete bit.
        return BGAPI_Image_getStateInformation(internalIntPtr,
                                              ref tImageInformation);
    }

    /// <summary>
    /// This function returns the needed destination buffer size of the image after transformation.
    /// </summary>
    /// <param name="length">Image buffer length of transformed image in bytes</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Use this function if you want to get the buffer length of the transformed image.
    /// This buffer length should be used to allocate the destination buffer for the image.
    /// Allocate this buffer with this length and give then the buffer and the length information to the <see cref="doTransform"/> function.</remarks>
    public int getTransformBufferLength( ref int length)
    {
        // Call this after the destination format and demosaic mode are set, because those settings
        // change the required length.
        return BGAPI_Image_getTransformBufferLength(internalIntPtr,
                                                   ref length);
    }

    /// <summary>
    /// This function will transform the image internally to the configured destination image.
    /// </summary>
    /// <param name="buffer">New allocated image buffer before</param>
    /// <param name="length">Length of the new allocated image buffer</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Use this function to transform the host/destination pixel format to the configured data format.
    ///          The buffer and the buffer length should be with the information queried by previuos used call <see cref="getTransformBufferLength"/>.</remarks>
    public int doTransform(IntPtr buffer, int length)
    {
        // length should be at least the value from getTransformBufferLength.
        return BGAPI_Image_doTransform(internalIntPtr,
                                      buffer, length);
    }

    /// <summary>
    /// This function resets the image transformation settings.
    /// </summary>
    /// <returns>Success or Failure</returns>
    /// <remarks>Use this function if you want to set the image transformation parameter back to the default values.</remarks>
    public int resetTransformSettings()
    {
        // Settings go back to library defaults for this image.
        return BGAPI_Image_resetTransformSettings(internalIntPtr);
    }

    /// <summary>
    /// This function sets the destination pixel format of the image transformation.
    /// </summary>
    /// <param name="pixelformat">Pixel format of the destination image</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Use this function if you want to set the image transformation destination pixel format to set.</remarks>
    public int setDestinationPixelFormat(int pixelformat)
    {
        // The pixel format is a plain int code, as returned by getDestinationPixelFormat.
        return BGAPI_Image_setDestinationPixelFormat(internalIntPtr,
                                                    pixelformat);
    }

    /// <summary>
    /// This function returns the All settable BGAPI destination pixel formats for specific image pixel format.
    /// </summary>
    /// <param name="sourcepixelformat">Image pixel format of source image</param>
    /// <param name="pstate">Read- and writable as well as availabe state</param>
    /// <param name="tdest">Destination pixel format</param>
    /// <returns>Success or Failure</returns>
    /// <remarks></remarks>
    public int getDestinationPixelFormat(int sourcepixelformat,  ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeListINT tdest)
    {
        // Both structs sized before the list of allowed destination formats is written.
        pstate.cbSize = Marshal.SizeOf(pstate);
        tdest.cbSize = Marshal.SizeOf(tdest);

        // The list depends on the source pixel format passed in, not only on this image.
        return BGAPI_Image_getDestinationPixelFormat(internalIntPtr,
                                                    sourcepixelformat, ref pstate, ref tdest);
    }

    /// <summary>
    /// This function apply the image transformation demosaicing mode.
    /// </summary>
    /// <param name="demosaic">Demosaicing mode</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>Use this function if you want to set the image transformation demosaicing mode.</remarks>
    public int setDemosaic(BGAPI_Demosaic demosaic)
    {
        // Selects the demosaicing mode used by later transforms.
        return BGAPI_Image_setDemosaic(internalIntPtr,
                                       demosaic);
    }

    /// <summary>
    /// This function returns the types of raw data demosaicing that are implemented.
    /// </summary>
    /// <param name="state">Read- and writable as well as availabe state</param>
    /// <param name="list">Demosaicing modes enumeration list</param>
    /// <returns>Success or Failure</returns>
    /// <remarks></remarks>
    public int getDemosaic( ref BGAPI_FeatureState state,  ref BGAPIX_TypeListINT list)
    {
        // Size fields set first, as with every feature query.
        state.cbSize = Marshal.SizeOf(state);
        list.cbSize = Marshal.SizeOf(list);

        // Returns the available demosaicing modes in list.
        return BGAPI_Image_getDemosaic(internalIntPtr,
                                      ref state, ref list);
    }

    /// <summary>
    /// This function returns a pointer to plug-in data chunk which is inside the image buffered attached chunk data.
    /// </summary>
    /// <param name="chunkid">Chunk data identification</param>
    /// <param name="ppchunkofdata">Bufferpointer to plug-in chunk data</param>
    /// <param name="length">Length of plug-in chunk data</param>
    /// <returns>Success or Failure</returns>
    /// <remarks>The SDK specific chunk data is not accessed using this function.</remarks>
    public int getChunkOfData(BGAPI_ChunkId chunkid, ref IntPtr ppchunkofdata,  ref int length)
    {
        // The returned pointer refers to memory inside the image buffer and is only meaningful
        // while that buffer is.
        return BGAPI_Image_getChunkOfData(internalIntPtr,
                                          chunkid,
                                          ref ppchunkofdata, ref length);
    }

    /// <summary>
    /// This function creates an image and returns the trace object for image during transform.
    /// </summary>
    /// <param name="obj">Trace object return value</param>
    /// <returns>Success or Failure</returns>
    /// <remarks></remarks>
    public int createTraceObject( ref TraceObject obj)
    {
        // Same pattern as Camera.createTraceObject: zero handle on exception, new or reused
        // wrapper.
        IntPtr retValue = new IntPtr();
        TraceObject wrapper = null;
        int returnCode = 0;

        try 
        {
          // A managed exception from the call becomes -2.
          returnCode = BGAPI_Image_createTraceObject(
              internalIntPtr,
              ref retValue);
        }
        catch 
        {
          returnCode = Result.FAIL_INVALID_PARAM;
        }

        // A null obj gets a fresh wrapper; otherwise the existing object is repointed.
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
    /// This function sets the new internal BGAPI image object value of the derived object.
    /// </summary>
    /// <remarks>
    /// This function is made for the internal wrapper to set the created camera object which is accessible from the wrapper. This will be hidden in later releases.
    /// </remarks>
    public int setInternal(IntPtr system)
    {
        internalIntPtr = system;
        // Always Result.OK; no handle check.
        return Result.OK;
    }
    
    /// <summary>
    /// This function returns the corresponding internal BGAPI image object value of the derived object.
    /// </summary>
    /// <remarks>
    /// This function is made for the internal wrapper to get the internal camera object handle. This will be hidden in later releases.
    /// </remarks>
    public IntPtr getInternal()
    {
        return internalIntPtr;
    }

    public bool isValid()
    {
        // Only a zero handle counts as invalid.
        return (internalIntPtr.ToInt64() != 0);
    }

    /// <summary>
    /// Starts as the zero handle, so a new Image is invalid until setInternal or getImage gives it
    /// one.
    /// </summary>
    private IntPtr internalIntPtr = new IntPtr();
    #endregion
}
}
