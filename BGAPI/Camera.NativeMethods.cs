/*
 * Declares the native functions of bgapi.dll that the Camera partial class calls, plus the fields
 * holding its native pointer and registered callbacks. Every import is private static extern,
 * returns an Int32 result code and takes the native camera pointer as its first argument, so each
 * call needs a valid pointer in that position. Most getters fill a BGAPI_FeatureState and one or
 * more typed descriptor structs passed by ref, setters pass plain numbers, enums, booleans or
 * arrays by value, and do functions start an action with no payload. The fields at the end are
 * shared with the rest of the partial class.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace BGAPI
{
    public partial class Camera
    {
        #region "DLLImport"
        /// <summary>
        /// This one constant names the library for every DllImport below, so changing it retargets
        /// all entry points at once. The runtime loads the library only on the first call to any
        /// import. If the library cannot be found, that call throws DllNotFoundException rather
        /// than the class failing to load.
        /// </summary>
        public const string BGAPIDLL = "bgapi.dll";

        /// <summary>
        /// No import here sets CallingConvention, CharSet, SetLastError or EntryPoint, so each uses
        /// the defaults: Winapi calling convention, ANSI strings, no last-error capture, and an
        /// export looked up by the method's own name. Renaming a method therefore changes which
        /// export is searched for. An unmatched name throws EntryPointNotFoundException on first
        /// call.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_open(IntPtr PtrCamera);
        /// <summary>
        /// The ref Int32 passes the address of the caller's variable, and the native side writes
        /// the count through it. Unlike most getters here, it returns no BGAPI_FeatureState.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getFeatureCount(IntPtr PtrCamera, ref Int32 count);
        /// <summary>
        /// toset is a raw pointer, not a managed struct, so nothing here marshals the feature data.
        /// The caller must place it in unmanaged memory first and keep that memory valid until the
        /// call returns.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setFeature(IntPtr PtrCamera, IntPtr toset);
        /// <summary>
        /// The native side writes a pointer into cur instead of filling a managed struct. The
        /// caller has to read the data behind it itself, for example with Marshal.PtrToStructure,
        /// and the layout it reads must match the native one.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getFeature(IntPtr PtrCamera, BGAPI_FeatureId Id, ref IntPtr cur);

        /// <summary>
        /// The same Int32 formatindex is taken by the description, format-feature, pixel-format and
        /// frame-rate queries below. An index taken from the list this getter's counterpart reports
        /// can therefore be passed to each of them.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setImageFormat(IntPtr PtrCamera, Int32 formatindex);
        /// <summary>
        /// Like most getters in this block, it takes the state and a typed descriptor by ref, so
        /// the native side writes into the caller's structs through their addresses. Both struct
        /// layouts must match the native definitions field for field, or every later field is read
        /// at the wrong offset.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getImageFormat(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list);
        /// <summary>
        /// cformat describes only the one formatindex passed in. Describing every format means
        /// calling this once per entry of the list from BGAPI_Camera_getImageFormat.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getImageFormatDescription(IntPtr PtrCamera, Int32 formatindex, ref BGAPIX_CameraImageFormat cformat);
        /// <summary>
        /// flist is a feature list tied to a single formatindex. A caller comparing formats must
        /// query each index separately.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getFormatFeature(IntPtr PtrCamera, Int32 formatindex, ref BGAPIX_TypeListFEATURE flist);
       
        /// <summary>
        /// The setter takes only the pixel format value, while both pixel-format queries below also
        /// take a formatindex. The pair the caller reads back depends on which format index it asks
        /// about.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setPixelFormat(IntPtr PtrCamera, Int32 pixelformat);
        /// <summary>
        /// The formatindex comes before the ref outputs here, unlike BGAPI_Camera_getImageFormat.
        /// Argument order must follow these signatures exactly, since the marshaller passes
        /// arguments by position.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getPixelFormat(IntPtr PtrCamera, Int32 formatindex, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list);
        /// <summary>
        /// This needs both a formatindex and a pixelformat, so one pixel format value can have a
        /// different description under each image format.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getPixelFormatDescription(IntPtr PtrCamera, Int32 formatindex, Int32 pixelformat, ref BGAPIX_CameraPixelFormat pformat);
       
        /// <summary>
        /// A C# bool with no MarshalAs attribute is marshalled as a four-byte Win32 BOOL. This
        /// holds for every bool parameter in this file.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setTrigger(IntPtr PtrCamera, bool enable);
        /// <summary>
        /// Only the feature state is returned here, with no list or range, because the trigger
        /// switch is a single on/off value.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTrigger(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);

        /// <summary>
        /// Enum arguments are passed by value as their underlying integer. The numeric values of
        /// BGAPI_TriggerSource members must therefore equal the constants the native side expects.
        /// The same holds for every enum parameter here.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setTriggerSource(IntPtr PtrCamera, BGAPI_TriggerSource trigger_source);
        /// <summary>
        /// tSource receives the list of selectable sources. A value is normally picked from it
        /// before calling BGAPI_Camera_setTriggerSource.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTriggerSource(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tSource);

        /// <summary>
        /// BGAPI_Activation is reused for the flash, line, timer and counter activations below. A
        /// change to its member values affects all of those calls at once.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setTriggerActivation(IntPtr PtrCamera, BGAPI_Activation activation);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTriggerActivation(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tActivation);

        /// <summary>
        /// The delay is a signed Int32. BGAPI_Camera_getTriggerDelay reports the accepted range as
        /// a BGAPIX_TypeRangeINT, which a caller can check before passing a value here.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setTriggerDelay(IntPtr PtrCamera, Int32 delay);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTriggerDelay(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDelay);
        /// <summary>
        /// Takes nothing but the camera pointer and sends one trigger. Its only feedback is the
        /// Int32 result code.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_doTrigger(IntPtr PtrCamera);

        /// <summary>
        /// Enables or disables the flash output with a four-byte BOOL, paired with
        /// BGAPI_Camera_getFlash, which reports only the feature state.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setFlash(IntPtr PtrCamera, bool enable);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getFlash(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);

        /// <summary>
        /// Uses the same BGAPI_Activation values as the trigger activation above.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setFlashActivation(IntPtr PtrCamera, BGAPI_Activation activation);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getFlashActivation(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tActivation);

        /// <summary>
        /// Both delays travel in a single call, so changing only one of them still requires passing
        /// a value for the other, such as the current one read back through
        /// BGAPI_Camera_getFlashDelay.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setFlashDelay(IntPtr PtrCamera, Int32 flashdelay, Int32 triggerdelay);
        /// <summary>
        /// Only one range struct comes back even though the setter takes two delays.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getFlashDelay(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tFlashDelay);

        /// <summary>
        /// A plain on/off switch like the flash and trigger, read back through the feature state
        /// alone.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setCooler(IntPtr PtrCamera, bool enable);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCooler(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);

        /// <summary>
        /// The enable flag, the brightness percentage and the region edges are all set in one call.
        /// Keeping the region while changing the brightness means passing the edges again.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setAEC(IntPtr PtrCamera, bool enable, Int32 brightpercent, Int32 left, Int32 top, Int32 right, Int32 bottom);
        /// <summary>
        /// The getter returns the brightness range and the region as a BGAPIX_TypeROI struct, whose
        /// field layout must match the native one.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getAEC(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT brightpercent, ref BGAPIX_TypeROI roi);

        /// <summary>
        /// Exposure mode is chosen from the list reported by BGAPI_Camera_getExposureMode, and
        /// passed as the underlying integer of BGAPI_ExposureMode.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setExposureMode(IntPtr PtrCamera, BGAPI_ExposureMode exposuremode);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getExposureMode(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tExposureMode);

        /// <summary>
        /// Exposure is an Int32 here, while gain below is a float. Each parameter's C# type must
        /// match the native type exactly, since an int and a float travel in different ways.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setExposure(IntPtr PtrCamera, Int32 exposure);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getExposure(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT sint);

        /// <summary>
        /// Shutter mode follows the same list-then-set pattern as the other enum-valued features.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setShutterMode(IntPtr PtrCamera, BGAPI_ShutterMode shutter);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getShutterMode(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list);

        /// <summary>
        /// gain is passed as a 32-bit float and its range comes back as BGAPIX_TypeRangeFLOAT. The
        /// digital gain that follows is an integer with an integer range.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGain(IntPtr PtrCamera, float gain);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGain(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT sfloat);

        /// <summary>
        /// Digital gain is a separate Int32 setting with its own range, independent of the float
        /// gain above.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setDigitalGain(IntPtr PtrCamera, Int32 dgain);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getDigitalGain(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDigitalGain);

        /// <summary>
        /// Offset uses the integer range pattern: read the range with BGAPI_Camera_getOffset, then
        /// pass a value as a plain Int32.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setOffset(IntPtr PtrCamera, Int32 offset);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getOffset(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT sint);


        /// <summary>
        /// The enable flag and the four edges go together. Disabling the partial scan still
        /// requires passing edge values.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setPartialScan(IntPtr PtrCamera, bool enable, Int32 left, Int32 top, Int32 right, Int32 bottom);
        /// <summary>
        /// The getter fills one BGAPIX_TypeROI, and its field order must match the native struct
        /// for the four edges to land in the right fields.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getPartialScan(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeROI roi);

        /// <summary>
        /// Takes only a region and starts a one-off white balance, unlike
        /// BGAPI_Camera_setWhiteBalance, which writes the three channel factors directly.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_doWhiteBalance(IntPtr PtrCamera, Int32 left, Int32 top, Int32 right, Int32 bottom);
        /// <summary>
        /// The three channel values are floats passed in red, green, blue order. That order must
        /// match the native parameter order, since the arguments are positional.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setWhiteBalance(IntPtr PtrCamera, bool enable, float red, float green, float blue);

        /// <summary>
        /// The export is looked up by this exact spelling, with a lower-case b in Whitebalance.
        /// Matching the casing of the other white balance functions would look up a different name.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getWhitebalanceRoi(IntPtr PtrCamera, ref BGAPI_FeatureState state, ref BGAPIX_TypeROI roi);

        /// <summary>
        /// Sets the three channel gains without an enable flag, unlike
        /// BGAPI_Camera_setWhiteBalance.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setColorGains(IntPtr PtrCamera, float red, float green, float blue);
        /// <summary>
        /// Returns one float range per channel, filled in red, green, blue order through three
        /// separate ref structs.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getColorGains(IntPtr PtrCamera, ref BGAPI_FeatureState state, ref BGAPIX_TypeRangeFLOAT wbred,
                                                                                                                ref BGAPIX_TypeRangeFLOAT wbgreen,
                                                                                                                ref BGAPIX_TypeRangeFLOAT wbblue);
        
        /// <summary>
        /// Returns the three channel ranges and the region in one call.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getWhiteBalance(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, 
                                                                                   ref BGAPIX_TypeRangeFLOAT wbred,
                                                                                   ref BGAPIX_TypeRangeFLOAT wbgreen,
                                                                                   ref BGAPIX_TypeRangeFLOAT wbblue,
                                                                                   ref BGAPIX_TypeROI roi);

        /// <summary>
        /// Takes no arguments beyond the pointer. Its only feedback is the Int32 result code.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_doFactorySettings(IntPtr PtrCamera);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getFactorySettings(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);

        /// <summary>
        /// A single four-byte BOOL both starts and stops. Its getter reports only the feature
        /// state.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setStart(IntPtr PtrCamera, bool enable);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getStart(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);

        /// <summary>
        /// The enable flag and the pattern mode travel together. Turning the pattern off still
        /// requires a BGAPI_TestPattern value.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setTestPattern(IntPtr PtrCamera, bool enable, BGAPI_TestPattern mode);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTestPattern(IntPtr PtrCamera,
                                                                        ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list);

        /// <summary>
        /// The bool is named delay but is marshalled like every other bool here, as a four-byte
        /// BOOL.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_doAsyncReset(IntPtr PtrCamera, bool delay);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getAsyncReset(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);


        /// <summary>
        /// Readout mode and the digitization taps below both follow the list-then-set pattern with
        /// their own enums.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setReadoutMode(IntPtr PtrCamera, BGAPI_ReadoutMode readoutmode);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getReadoutMode(IntPtr PtrCamera, ref BGAPI_FeatureState pstate,ref BGAPIX_TypeListINT list);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setSensorDigitizationTaps(IntPtr PtrCamera, BGAPI_SensorDigitizationTaps taps);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSensorDigitizationTaps(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list);

        /// <summary>
        /// The mode, the buffer count and the external buffer flag are set together. Changing one
        /// of them means passing all three again.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setDataAccess(IntPtr PtrCamera, BGAPI_DataAccess mode, Int32 numberofbuffer, bool useexternbuffer);
        /// <summary>
        /// Four outputs come back, the state, the mode list, the buffer count and the flag, each
        /// written through its own ref struct.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getDataAccess(IntPtr PtrCamera, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeListINT mode, ref BGAPIX_TypeINT tnumberofbuffer, ref BGAPIX_TypeBOOL tuseexternbuffer);

        /// <summary>
        /// Similar to BGAPI_Camera_setDataAccess but without the external buffer flag, and using
        /// BGAPI_DataAccessMode rather than BGAPI_DataAccess. The two enums are distinct types, so
        /// values cannot be swapped between the calls without a cast.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setDataAccessMode(IntPtr PtrCamera, BGAPI_DataAccessMode tMode, Int32 numberofbuffer);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getDataAccessMode(IntPtr PtrCamera, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeListINT list, ref BGAPIX_TypeINT tnumberofbuffer);

        /// <summary>
        /// The software and hardware counter values are set in one call. Setting one alone means
        /// also passing the other.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setFrameCounter(IntPtr PtrCamera, Int32 swcounter, Int32 hwcounter);
        /// <summary>
        /// Returns a separate range for each counter, in the same order as the setter's arguments.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getFrameCounter(IntPtr PtrCamera, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeRangeINT swrange, ref BGAPIX_TypeRangeINT hwrange);

        /// <summary>
        /// Takes only the pointer, with no value to reset to.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_resetTimeStamp(IntPtr PtrCamera);
        /// <summary>
        /// The time stamp and the frequency each come back split into two BGAPIX_TypeINT parts,
        /// high then low. A caller needs all four outputs to rebuild both values.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTimeStamp(IntPtr PtrCamera, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeINT timestamphigh,
                                                                    ref BGAPIX_TypeINT timestamplow,
                                                                    ref BGAPIX_TypeINT frequencyhigh,
                                                                    ref BGAPIX_TypeINT frequencylow);

        /// <summary>
        /// The channel is passed as a plain Int32 rather than an enum, so no type check limits it
        /// to the values listed by BGAPI_Camera_getCanalSelect.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setCanalSelect(IntPtr PtrCamera, Int32 canal);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCanalSelect(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list);

        /// <summary>
        /// Three int arrays and a single size are passed, so the red, green and blue tables must
        /// share one length, and size must match it. The [In, Out] attributes make any native
        /// writes to the arrays visible to the caller after the call.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLookupTableGamma(IntPtr PtrCamera, bool enable,  [In, Out] int[] red,
                                                                                                                     [In, Out] int[] green,
                                                                                                                     [In, Out] int[] blue,
                                                                                                                     Int32 size);

        /// <summary>
        /// The tables come back as BGAPIX_TypeLargeArrayINT structs, one per channel, rather than
        /// as managed arrays.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLookupTableGamma(IntPtr PtrCamera, ref BGAPI_FeatureState pstate,
                                                                        ref BGAPIX_TypeLargeArrayINT r,
                                                                        ref BGAPIX_TypeLargeArrayINT g,
                                                                        ref BGAPIX_TypeLargeArrayINT b);

        /// <summary>
        /// StringBuilder is marshalled as an ANSI character buffer, because CharSet is left at its
        /// default. Its length travels separately as size, and nothing here ties that number to the
        /// builder's contents. Any reply comes back through the response struct.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setCommand(IntPtr PtrCamera, StringBuilder pcommand, Int32 size, ref BGAPIX_TypeSTRING_internal response);
        /// <summary>
        /// This getter returns only the feature state. The command's reply comes from
        /// BGAPI_Camera_setCommand itself.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCommand(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);

        /// <summary>
        /// An on/off switch with state-only readback, like the other bool features.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setBrightnessCorrection(IntPtr PtrCamera, bool bSet);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getBrightnessCorrection(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);

        /// <summary>
        /// deviceinfo is a fixed-layout struct filled by the native side, so its definition must
        /// match the native layout.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getDeviceInformation(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_CameraInfo deviceinfo);

        /// <summary>
        /// As with BGAPI_Camera_setCommand, the text goes out as an ANSI buffer, and its length is
        /// passed separately in size.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setUserId(IntPtr PtrCamera, StringBuilder userid, Int32 size);
        /// <summary>
        /// The id comes back in a BGAPIX_TypeSTRING_internal struct rather than a StringBuilder, so
        /// reading it needs that struct's own conversion.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getUserId(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeSTRING_internal tuserid);

        /// <summary>
        /// The heartbeat switch and the timeout are separate calls. The timeout range comes from
        /// BGAPI_Camera_getGVSHeartBeatTimeout.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGVSHeartBeatEnable(IntPtr PtrCamera, bool benable);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGVSHeartBeatEnable(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGVSHeartBeatTimeout(IntPtr PtrCamera, Int32 htimeout);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGVSHeartBeatTimeout(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT timeinms);

        /// <summary>
        /// The packet delay getter returns a single BGAPIX_TypeINT, not a range, so no bounds come
        /// back with it.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGVSPacketDelay(IntPtr PtrCamera, Int32 packetdelay);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGVSPacketDelay(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tPacketDelay);

        /// <summary>
        /// Three byte arrays share one size argument, so the address, the subnet mask and the
        /// gateway must have equal lengths and size must equal that length.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGVSPersistentIP(IntPtr PtrCamera, bool enable, byte[] ip, byte[] subnetmask, byte[] gateway, Int32 size);
        /// <summary>
        /// The three addresses come back as BGAPIX_TypeArrayBYTE structs, with the enable flag in a
        /// BGAPIX_TypeBOOL.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGVSPersistentIP(IntPtr PtrCamera, ref BGAPI_FeatureState pstate,
                                                                                      ref BGAPIX_TypeBOOL tenable, 
                                                                                      ref BGAPIX_TypeArrayBYTE tip,
                                                                                      ref BGAPIX_TypeArrayBYTE tsubnetmask,
                                                                                      ref BGAPIX_TypeArrayBYTE tgateway);

        /// <summary>
        /// The enable flag comes back in a BGAPIX_TypeBOOL, not only through the feature state.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGVSDHCP(IntPtr PtrCamera, bool enable);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGVSDHCP(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeBOOL tenable);

        /// <summary>
        /// The same BGAPI_Resend type is passed by value to the setter and by ref to the getter, so
        /// a value read back can be passed straight to the setter.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGVSResendValues(IntPtr PtrCamera, BGAPI_Resend resendvalues);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGVSResendValues(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPI_Resend resendvalues);

        /// <summary>
        /// Packet size is a plain Int32. Its allowed range comes back through
        /// BGAPI_Camera_getPacketSize.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setPacketSize(IntPtr PtrCamera, Int32 packetsize);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getPacketSize(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tpacketsize);

        /// <summary>
        /// This variant reports a continuous float range, while BGAPI_Camera_getFramesPerSeconds
        /// below returns a per-format list of floats. They are separate entry points with different
        /// outputs.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setFramesPerSecondsContinuous(IntPtr PtrCamera, float framerate);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getFramesPerSecondsContinuous(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tframerate);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setFramesPerSeconds(IntPtr PtrCamera, float framerate);
        /// <summary>
        /// Takes a formatindex, so the list of frame rates depends on which image format is asked
        /// about.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getFramesPerSeconds(IntPtr PtrCamera, Int32 formatindex, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListFLOAT tframerate);
        /// <summary>
        /// Takes only the pointer, and its result is visible only through the next
        /// BGAPI_Camera_getStatistic call.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_resetStatistic(IntPtr PtrCamera);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getStatistic(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_CameraStatistic statistic);

        /// <summary>
        /// The enable and start flags travel together. The getter returns the start flag separately
        /// from the feature state.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setSequencer(IntPtr PtrCamera, bool enable, bool start);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSequencer(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeBOOL pstart);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setSequencerRunMode(IntPtr PtrCamera, BGAPI_SequencerRunMode runmode);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSequencerRunMode(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT prunmodelist);
        /// <summary>
        /// Adds one parameter set per call with no payload. BGAPI_Camera_getSequencerAddParameter
        /// reports a range for the number of sets.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_doSequencerAddParameter(IntPtr PtrCamera);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSequencerAddParameter(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT pnumofparamsets);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_doSequencerReset(IntPtr PtrCamera);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSequencerReset(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);
        /// <summary>
        /// The three counters are set together in loop, repeat, trigger order. The getter returns
        /// their ranges in the same order.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setSequencerCounter(IntPtr PtrCamera, Int32 loopcounter, Int32 repeatcounter, Int32 triggercounter);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSequencerCounter(IntPtr PtrCamera, ref BGAPI_FeatureState pstate,
                                                                            ref BGAPIX_TypeRangeINT ploopcounter,
                                                                            ref BGAPIX_TypeRangeINT prepeatcounter,
                                                                            ref BGAPIX_TypeRangeINT ptriggercounter);
        /// <summary>
        /// Sequencer exposure and gain mirror the main exposure and gain types, Int32 and float,
        /// through separate entry points.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setSequencerExposure(IntPtr PtrCamera, Int32 exposure);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSequencerExposure(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tExposure);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setSequencerGain(IntPtr PtrCamera, float gain);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSequencerGain(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tGain);

        /// <summary>
        /// The BGAPI_PWM selector comes first and chooses which output's duty cycle is set. The
        /// same selector type is used by the PWM functions further down.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setSequencerPWMDutyCycle(IntPtr PtrCamera, BGAPI_PWM pwm, float dutycycle);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSequencerPWMDutyCycle(IntPtr PtrCamera, BGAPI_PWM pwm, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tDutyCycle);

        /// <summary>
        /// Returns a single BGAPIX_TypeINT with no range, since the value is only read.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getReadoutTime(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tReadoutTime);
        /// <summary>
        /// Returns both the list of lines and a current value, while BGAPI_Camera_getAvailableLines
        /// returns the list alone.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLines(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAvailable, ref BGAPIX_TypeINT tCurrent);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getAvailableLines(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAvailable);

        /// <summary>
        /// The BGAPI_Line selector precedes the state, and polarity is an enum passed by ref, so
        /// the native side writes its integer value straight into the caller's variable.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineState(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPI_Polarity polarity,
                                                                    ref BGAPIX_TypeListINT tMode, ref BGAPIX_TypeListINT tOutputSource);
        /// <summary>
        /// Sets the mode and the output source in one call. BGAPI_Camera_setLineMode and
        /// BGAPI_Camera_setLineOutputSource below change either one alone.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineState(IntPtr PtrCamera, BGAPI_Line line, BGAPI_LineMode mode, BGAPI_LineOutputSource outputsource);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineMode(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tMode);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineMode(IntPtr PtrCamera, BGAPI_Line line, BGAPI_LineMode mode);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineOutputSource(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tOutputSource);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineOutputSource(IntPtr PtrCamera, BGAPI_Line line, BGAPI_LineOutputSource outputsource);
        /// <summary>
        /// Low and high times are read in one call but set through two separate setters.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineDebouncer(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tLowTime, 
                                                                                                                                  ref BGAPIX_TypeRangeINT tHighTime);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineDebouncerLow(IntPtr PtrCamera, BGAPI_Line line, Int32 lowtime);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineDebouncerHigh(IntPtr PtrCamera, BGAPI_Line line, Int32 hightime);

        /// <summary>
        /// Selects one output by BGAPI_UserOutput, and reads and writes its polarity.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSingleOutput(IntPtr PtrCamera, BGAPI_UserOutput useroutput, ref BGAPI_FeatureState pstate, ref BGAPI_Polarity polarity);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setSingleOutput(IntPtr PtrCamera, BGAPI_UserOutput useroutput, BGAPI_Polarity polarity);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getParallelOutput(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAvailable, ref BGAPIX_TypeINT tCurrent);
        /// <summary>
        /// The whole parallel output state is one Int32, while single outputs are set through
        /// BGAPI_Camera_setSingleOutput by selector.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setParallelOutput(IntPtr PtrCamera, Int32 newstate);
        /// <summary>
        /// Both masks come back as single integers in BGAPIX_TypeINT, with no range.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getInputLineMask(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tInputMask);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getOutputLineMask(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tOutputMask);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getMessage(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAvailable);
        /// <summary>
        /// Sets the state of one message chosen by BGAPI_MessageId. The allowed states come from
        /// BGAPI_Camera_getMessageState for that same id.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setMessage(IntPtr PtrCamera, BGAPI_MessageId messageid, BGAPI_MessageState messagestate);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getMessageState(IntPtr PtrCamera, BGAPI_MessageId messageid, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tMessageState);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getDefectPixelCorrection(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);
        /// <summary>
        /// An on/off switch for the correction as a whole. Individual entries are changed through
        /// BGAPI_Camera_setDefectPixel.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setDefectPixelCorrection(IntPtr PtrCamera, bool enable);
        /// <summary>
        /// X, Y and the enable flags come back as three parallel large arrays, each with its own
        /// bounds, plus a current index. An entry is read from the three arrays at the same
        /// position.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getDefectPixels(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, 
                                                                            ref BGAPIX_TypeINT tCurrentIndex, 
                                                                            ref BGAPIX_TypeLargeArrayINT tX,
                                                                            ref BGAPIX_TypeINT tXMin, 
                                                                            ref BGAPIX_TypeINT tXMax,
                                                                            ref BGAPIX_TypeLargeArrayINT tY, 
                                                                            ref BGAPIX_TypeINT tYMin, 
                                                                            ref BGAPIX_TypeINT tYMax,
                                                                            ref BGAPIX_TypeLargeArrayBOOLINTERNAL tEnabled);
        /// <summary>
        /// Writes one entry at a time by index, with its coordinates and enable flag.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setDefectPixel(IntPtr PtrCamera, Int32 index, Int32 x, Int32 y, bool enable);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getUserSet(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tUserSet);
        /// <summary>
        /// Choosing, storing and marking a default user set are three separate calls, all taking
        /// the same BGAPI_UserSet selector.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setUserSet(IntPtr PtrCamera, BGAPI_UserSet userset);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_doUserSetStore(IntPtr PtrCamera, BGAPI_UserSet userset);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getUserSetDefault(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tDefaultUserSet);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setUserSetAsDefault(IntPtr PtrCamera, BGAPI_UserSet userset);
      
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGamma(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tGamma);
        /// <summary>
        /// Gamma is a float, and its range comes back as BGAPIX_TypeRangeFLOAT.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGamma(IntPtr PtrCamera, float gamma);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLookUpTable(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tLUT);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLookUpTableState(IntPtr PtrCamera, BGAPI_LookUpTable lut, ref BGAPI_FeatureState pstate);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLookUpTableState(IntPtr PtrCamera, BGAPI_LookUpTable lut, bool enable);
        /// <summary>
        /// Reads the whole table for one BGAPI_LookUpTable, plus the current index and the value
        /// bounds.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLookUpTableValues(IntPtr PtrCamera, BGAPI_LookUpTable lut, ref BGAPI_FeatureState pstate, 
                                                                                ref BGAPIX_TypeRangeINT tCurrentIndex, 
                                                                                ref BGAPIX_TypeLargeArrayINT tLUTValues, 
                                                                                ref BGAPIX_TypeINT tLUTMin, 
                                                                                ref BGAPIX_TypeINT tLUTMax);
        /// <summary>
        /// Writes a single entry by index, so changing a whole table takes one call per entry.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLookUpTableValue(IntPtr PtrCamera, BGAPI_LookUpTable lut, Int32 index, Int32 lutvalue);
        
        /// <summary>
        /// The available sensors come back as an integer array. Each temperature query below takes
        /// a BGAPI_TemperatureSensor selector.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTemperatureSensors(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tTemperatureSensors);
       
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTemperature(IntPtr PtrCamera, BGAPI_TemperatureSensor temperaturesensor, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tCurrentTemperature);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTemperatureCritical(IntPtr PtrCamera, BGAPI_TemperatureSensor temperaturesensor, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tCriticalTemperature);
        /// <summary>
        /// The critical temperature is a float per sensor, and BGAPI_Camera_getTemperatureCritical
        /// gives its range.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setTemperatureCritical(IntPtr PtrCamera, BGAPI_TemperatureSensor temperaturesensor, float criticaltemperature);

        /// <summary>
        /// Lists the PWM outputs. Each function after it takes a BGAPI_PWM selector before the
        /// state or the value.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getPWM(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tPWM);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getPWMEnable(IntPtr PtrCamera, BGAPI_PWM pwm, ref BGAPI_FeatureState pstate);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setPWMEnable(IntPtr PtrCamera, BGAPI_PWM pwm, bool enable);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getPWMFrequency(IntPtr PtrCamera, BGAPI_PWM pwm, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tFrequency);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setPWMFrequency(IntPtr PtrCamera, BGAPI_PWM pwm, float frequency);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getPWMDutyCycle(IntPtr PtrCamera, BGAPI_PWM pwm, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tDutyCycle);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setPWMDutyCycle(IntPtr PtrCamera, BGAPI_PWM pwm, float dutycycle);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getPWMOverPowerThreshold(IntPtr PtrCamera, BGAPI_PWM pwm, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tOverPowerThreshold);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setPWMOverPowerThreshold(IntPtr PtrCamera, BGAPI_PWM pwm, float overpowerthreshold);

        /// <summary>
        /// This pair and the ToF-prefixed pair below are distinct exports with identical
        /// signatures. Which one to call is decided by name alone.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getDistanceAmplitudeThreshold(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT threshold);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setDistanceAmplitudeThreshold(IntPtr PtrCamera, Int32 threshold);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getToFDistanceAmplitudeThreshold(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT threshold);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setToFDistanceAmplitudeThreshold(IntPtr PtrCamera, Int32 threshold);


        /// <summary>
        /// Frequencies come back as an integer list and are set through the
        /// BGAPI_ToFModulationFrequency enum.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getToFModulationFrequency(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tFrequency);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setToFModulationFrequency(IntPtr PtrCamera, BGAPI_ToFModulationFrequency frequency);
        
        /// <summary>
        /// The line potential follows the list-then-set pattern with BGAPI_LinePotential.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLinePotential(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLinePotential(IntPtr PtrCamera, BGAPI_LinePotential linePotential);
        
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getDataLength(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDataLength);
        /// <summary>
        /// Width and height come back as two separate integer ranges, and this block has no setter
        /// for them.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getImageResolution(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tWidth,ref BGAPIX_TypeRangeINT tHeight);

        /// <summary>
        /// The address array is passed without a length argument, so the native side reads a length
        /// it fixes itself, and the array must be at least that long.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setMulticast(IntPtr PtrCamera, bool benable, byte[] multicastip);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getMulticast(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayBYTE tMulticastIP);

        /// <summary>
        /// Takes the same form as BGAPI_Camera_setMulticast: an enable flag and an address array
        /// passed without a length.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setMulticastMessage(IntPtr PtrCamera, bool benable, byte[] multicastmessageip);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getMulticastMessage(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayBYTE tMulticastMessageIP);

        /// <summary>
        /// The getter returns the flag in a BGAPIX_TypeBOOL. The setter's bEnable is a four-byte
        /// BOOL.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getConfigMode(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeBOOL tEnable);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setConfigMode(IntPtr PtrCamera, bool bEnable);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineActivation(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeListINT tActivation);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineActivation(IntPtr PtrCamera, BGAPI_Line line, BGAPI_Activation tActivation);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineDelay(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeRangeINT tDelay);
        /// <summary>
        /// The delay is a UInt32 here, while the clock rate divider is an Int32. These types must
        /// stay as declared, since an unsigned value above Int32.MaxValue would not fit in an
        /// Int32.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineDelay(IntPtr PtrCamera, BGAPI_Line line, UInt32 delay);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineDelayTimeBase(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeListINT tTimeBaseLines);
        /// <summary>
        /// The time base is given as another BGAPI_Line value, chosen from the list returned by
        /// BGAPI_Camera_getLineDelayTimeBase.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineDelayTimeBase(IntPtr PtrCamera, BGAPI_Line line, BGAPI_Line timebaseline);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineDelayClockRateDivider(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                        ref BGAPIX_TypeINT tClockRateDivider);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineDelayClockRateDivider(IntPtr PtrCamera, BGAPI_Line line, Int32 clockratedivider);

        /// <summary>
        /// Returns a range of action command indices. The per-command functions below take such an
        /// index as a UInt32.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getActionCommands(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tActionCommands);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getActionCommand(IntPtr PtrCamera,UInt32 actioncommand, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tGroupKey, ref BGAPIX_TypeINT tGroupMask);
        /// <summary>
        /// The group key and the group mask are set together for one action command.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setActionCommand(IntPtr PtrCamera, UInt32 actioncommand, UInt32 groupkey, UInt32 groupmask);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setActionDeviceKey(IntPtr PtrCamera, UInt32 devicekey);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSenderActionCommands(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tActionCommands);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSenderActionCommand(IntPtr PtrCamera, UInt32 actioncommand, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tGroupKey, ref BGAPIX_TypeINT tGroupMask);
        /// <summary>
        /// The sender variant also carries a device key, which the receiver side sets once through
        /// BGAPI_Camera_setActionDeviceKey.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setSenderActionCommand(IntPtr PtrCamera, UInt32 actioncommand, UInt32 devicekey, UInt32 groupkey, UInt32 groupmask);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSenderNumberOfResponder(IntPtr PtrCamera, UInt32 actioncommand, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tNumberOf);
        /// <summary>
        /// The Int32 index ranges up to the count from BGAPI_Camera_getSenderNumberOfResponder for
        /// the same action command.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSenderResponder(IntPtr PtrCamera, UInt32 actioncommand, Int32 index, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayBYTE tResponder);
        /// <summary>
        /// The responder is a byte array passed without a length, like the multicast addresses.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_doSenderResponderListAdd(IntPtr PtrCamera, UInt32 actioncommand, byte[] responder);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_doSenderResponderListReset(IntPtr PtrCamera, UInt32 actioncommand);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getSenderAbortConditions(IntPtr PtrCamera, UInt32 actioncommand, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tTimeout, ref BGAPIX_TypeINT tRetry);
        /// <summary>
        /// The timeout and the retry count are set together for one action command.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setSenderAbortConditions(IntPtr PtrCamera, UInt32 actioncommand,Int32 timeout, Int32 retry);
        /// <summary>
        /// The export is looked up by this exact spelling, Chunck, so it has to be kept as written.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getChunckMode(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setChunckMode(IntPtr PtrCamera, bool enable);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLinePulseDelay(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeRangeINT tPulseDelay);
        /// <summary>
        /// The pulse delay is a UInt32, like the line delay and the pulse width.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLinePulseDelay(IntPtr PtrCamera, BGAPI_Line line, UInt32 pulsedelay);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLinePulseDelayTimeBase(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeListINT tTimeBaseLines);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLinePulseDelayTimeBase(IntPtr PtrCamera, BGAPI_Line line, BGAPI_Line timebaseline);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLinePulseDelayClockRateDivider(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                        ref BGAPIX_TypeINT tClockRateDivider);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLinePulseDelayClockRateDivider(IntPtr PtrCamera, BGAPI_Line line, Int32 clockratedivider);
        /// <summary>
        /// The pulse width group repeats the delay pattern: value, time base line and clock rate
        /// divider, each with its own getter and setter.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLinePulseWidth(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeRangeINT tPulseWidth);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLinePulseWidth(IntPtr PtrCamera, BGAPI_Line line, UInt32 pulsewidth);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLinePulseWidthTimeBase(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeListINT tTimeBaseLines);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLinePulseWidthTimeBase(IntPtr PtrCamera, BGAPI_Line line, BGAPI_Line timebaseline);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLinePulseWidthClockRateDivider(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                        ref BGAPIX_TypeINT tClockRateDivider);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLinePulseWidthClockRateDivider(IntPtr PtrCamera, BGAPI_Line line, Int32 clockratedivider);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineGate(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeListINT tGateMode);
        /// <summary>
        /// The gate mode is chosen from the list returned by BGAPI_Camera_getLineGate.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineGate(IntPtr PtrCamera, BGAPI_Line line, BGAPI_LineGate gatemode);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineReTriggerTime(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeRangeINT tReTriggerTime);
        /// <summary>
        /// The retrigger time follows the same value, time base and divider pattern as the pulse
        /// settings.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineReTriggerTime(IntPtr PtrCamera, BGAPI_Line line, UInt32 retriggertime);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineReTriggerTimeBase(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                    ref BGAPIX_TypeListINT tTimeBaseLines);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineReTriggerTimeBase(IntPtr PtrCamera, BGAPI_Line line, BGAPI_Line timebaseline);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineReTriggerClockRateDivider(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate,
                                                                        ref BGAPIX_TypeINT tClockRateDivider);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineReTriggerClockRateDivider(IntPtr PtrCamera, BGAPI_Line line, Int32 clockratedivider);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getLineInverter(IntPtr PtrCamera, BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeBOOL tInverted);
        /// <summary>
        /// The inverter flag comes back in a BGAPIX_TypeBOOL and goes out as a four-byte BOOL.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setLineInverter(IntPtr PtrCamera, BGAPI_Line line, bool binvert);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getFlipType(IntPtr PtrCamera, ref BGAPI_FeatureState pstate,  ref BGAPIX_TypeListINT tFlipType);
        /// <summary>
        /// The flip type follows the list-then-set pattern.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setFlipType(IntPtr PtrCamera, BGAPI_FlipType fliptype);
        
        /// <summary>
        /// Selects a BGAPI_ProcessingUnit, the same enum used by BGAPI_Camera_setHDRProcessingUnit.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setExposureAuto(IntPtr PtrCamera, BGAPI_ProcessingUnit processingunit);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getExposureAuto(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tProcessingUnit);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setExposureAutoMode(IntPtr PtrCamera, BGAPI_AutomaticMode automode);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getExposureAutoMode(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAutoMode);
        /// <summary>
        /// Brightness is a float percentage here, while BGAPI_Camera_setAEC takes it as an Int32.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setExposureAutoBrightness(IntPtr PtrCamera, float brightinpercent);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getExposureAutoBrightness(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tBrightInPercent);
        /// <summary>
        /// The region is passed as four Int32 edges and read back as one BGAPIX_TypeROI.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setExposureAutoROI(IntPtr PtrCamera, Int32 left, Int32 top, Int32 right, Int32 bottom);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getExposureAutoROI(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeROI tROI);
        /// <summary>
        /// The minimum and maximum exposure are separate Int32 setters, each with its own range
        /// getter.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setExposureAutoMinimum(IntPtr PtrCamera, Int32 minexposure);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getExposureAutoMinimum(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tMinExposure);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setExposureAutoMaximum(IntPtr PtrCamera, Int32 maxexposure);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getExposureAutoMaximum(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tMaxExposure);

        /// <summary>
        /// The L, a and b offsets and gains are six independent exports. The offsets are integers
        /// and the gains are floats.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getOffsetL(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tOffsetL);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setOffsetL(IntPtr PtrCamera, Int32 offsetL);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getOffseta(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tOffseta);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setOffseta(IntPtr PtrCamera, Int32 offseta);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getOffsetb(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tOffsetb);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setOffsetb(IntPtr PtrCamera, Int32 offsetb);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGainL(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tGainL);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGainL(IntPtr PtrCamera, float gainL);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGaina(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tGaina);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGaina(IntPtr PtrCamera, float gaina);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGainb(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tGainb);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGainb(IntPtr PtrCamera, float gainb);
        
        /// <summary>
        /// The transmission delay is a plain Int32 with a range getter.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setTransmissionDelay(IntPtr PtrCamera, Int32 delay);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTransmissionDelay(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDelay);
        
        /// <summary>
        /// The X and Y scaling factors are separate float settings, each with its own range.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setScalingFactorX(IntPtr PtrCamera, float xfactor);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getScalingFactorX(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tFactorX);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setScalingFactorY(IntPtr PtrCamera, float yfactor);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getScalingFactorY(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tFactorY);

        /// <summary>
        /// Lists the timers as an integer array. Each timer function below takes a BGAPI_Timer
        /// selector first.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTimers(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tTimer);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTimerDuration(IntPtr PtrCamera, BGAPI_Timer timer, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDuration);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setTimerDuration(IntPtr PtrCamera, BGAPI_Timer timer, Int32 duration);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTimerDelay(IntPtr PtrCamera, BGAPI_Timer timer, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDelay);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setTimerDelay(IntPtr PtrCamera, BGAPI_Timer timer, Int32 delay);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTimerTriggerSource(IntPtr PtrCamera, BGAPI_Timer timer, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tSource);
        /// <summary>
        /// A timer trigger source uses the same BGAPI_TriggerSource values as the camera trigger.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setTimerTriggerSource(IntPtr PtrCamera, BGAPI_Timer timer, BGAPI_TriggerSource source);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getTimerTriggerActivation(IntPtr PtrCamera, BGAPI_Timer timer, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tActivation);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setTimerTriggerActivation(IntPtr PtrCamera, BGAPI_Timer timer, BGAPI_Activation activation);
        
        /// <summary>
        /// The gain auto mode uses the same BGAPI_AutomaticMode enum as the exposure auto mode.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGainAutoMode(IntPtr PtrCamera, BGAPI_AutomaticMode automode);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGainAutoMode(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAutoMode);
        /// <summary>
        /// The maximum gain is a float with a float range.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGainAutoMaximum(IntPtr PtrCamera, float maxgain);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGainAutoMaximum(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tMaxGain);

        /// <summary>
        /// Lists the counters. Every counter function below takes a BGAPI_Counter selector first.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCounters(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tCounter);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCounter(IntPtr PtrCamera, BGAPI_Counter counter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tValue);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setCounter(IntPtr PtrCamera, BGAPI_Counter counter, Int32 value);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCounterEventSource(IntPtr PtrCamera, BGAPI_Counter counter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tSource);
        /// <summary>
        /// The event and reset sources reuse BGAPI_TriggerSource, and the activations reuse
        /// BGAPI_Activation.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setCounterEventSource(IntPtr PtrCamera, BGAPI_Counter counter, BGAPI_TriggerSource source);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCounterEventActivation(IntPtr PtrCamera, BGAPI_Counter counter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tActivation);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setCounterEventActivation(IntPtr PtrCamera, BGAPI_Counter counter, BGAPI_Activation activation);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCounterValueAtReset(IntPtr PtrCamera, BGAPI_Counter counter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tValueAtReset);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCounterReset(IntPtr PtrCamera, BGAPI_Counter counter, ref BGAPI_FeatureState pstate);
        /// <summary>
        /// Resets one selected counter. BGAPI_Camera_getCounterReset reports only the state for it.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_doCounterReset(IntPtr PtrCamera, BGAPI_Counter counter);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCounterResetSource(IntPtr PtrCamera, BGAPI_Counter counter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tSource);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setCounterResetSource(IntPtr PtrCamera, BGAPI_Counter counter, BGAPI_TriggerSource source);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCounterResetActivation(IntPtr PtrCamera, BGAPI_Counter counter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tActivation);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setCounterResetActivation(IntPtr PtrCamera, BGAPI_Counter counter, BGAPI_Activation activation);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCounterDuration(IntPtr PtrCamera, BGAPI_Counter counter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDuration);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setCounterDuration(IntPtr PtrCamera, BGAPI_Counter counter, Int32 duration);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getCounterStatus(IntPtr PtrCamera, BGAPI_Counter counter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tCounterStatus);

        /// <summary>
        /// HDR settings are grouped by processing unit, enable flag and image count.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getHDRProcessingUnit(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tProcessingUnit);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setHDRProcessingUnit(IntPtr PtrCamera, BGAPI_ProcessingUnit processingunit);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getHDREnable(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setHDREnable(IntPtr PtrCamera, bool benable);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getHDRNumberOfImages(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tNumberOfImages);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setHDRNumberOfImages(IntPtr PtrCamera, Int32 numberofimages);
        /// <summary>
        /// Each imageindex has its own parameter list. BGAPI_Camera_getHDRParameter and
        /// BGAPI_Camera_setHDRParameter address one value by both the image index and the
        /// BGAPI_HDRParameter.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getHDRParameters(IntPtr PtrCamera, Int32 imageindex, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tParameters);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getHDRParameter(IntPtr PtrCamera, Int32 imageindex, BGAPI_HDRParameter parameter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tValue);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setHDRParameter(IntPtr PtrCamera, Int32 imageindex, BGAPI_HDRParameter parameter, float value);
        
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getReboot(IntPtr PtrCamera, ref BGAPI_FeatureState pstate);
        /// <summary>
        /// Takes only the pointer. Its only feedback is the Int32 result code.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_doReboot(IntPtr PtrCamera);

        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getDeviceClock(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tDeviceClock);
        /// <summary>
        /// Each frequency is read and set per BGAPI_DeviceClock selector, as a float.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getDeviceClockFrequency(IntPtr PtrCamera, BGAPI_DeviceClock deviceclock, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tFrequency);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setDeviceClockFrequency(IntPtr PtrCamera, BGAPI_DeviceClock deviceclock, float frequency);
        /// <summary>
        /// The gain auto balance uses the same BGAPI_AutomaticMode values as the other auto modes.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getGainAutoBalance(IntPtr PtrCamera, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAutomaticMode);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setGainAutoBalance(IntPtr PtrCamera, BGAPI_AutomaticMode automode);

        /// <summary>
        /// The native side keeps a function pointer built from the delegate passed here. That
        /// delegate must stay referenced from managed code for as long as callbacks can arrive, or
        /// the garbage collector may reclaim it. callBackOwner is handed over as a raw IntPtr.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_registerNotifyCallback(IntPtr PtrCamera,IntPtr callBackOwner, BGAPI_NOTIFY_CALLBACKINTERNAL internalNOTIFY_CALLBACK);
        /// <summary>
        /// The same lifetime rule applies to the message callback delegate as to the notify
        /// callback.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_registerMessageCallback(IntPtr PtrCamera, IntPtr callBackOwner, BGAPI_MESSAGE_CALLBACKINTERNAL internalMESSAGE_CALLBACK);

        /// <summary>
        /// The image is passed as a raw native pointer, and BGAPI_Camera_detachImages below takes
        /// no image argument.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setImage(IntPtr PtrCamera, IntPtr imageObject);
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_detachImages(IntPtr PtrCamera);
        /// <summary>
        /// The native side writes the new object's pointer into obj. The caller's IntPtr holds that
        /// address after a successful call.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_createTraceObject(IntPtr PtrCamera, ref IntPtr obj);
        
        /// <summary>
        /// Switches image polling with a four-byte BOOL.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_setImagePolling(IntPtr PtrCamera, bool enable);
        /// <summary>
        /// The image comes back as a raw pointer written into imageObject. timeout is passed
        /// unchanged as an Int32.
        /// </summary>
        [DllImport(BGAPIDLL)]
        private static extern Int32 BGAPI_Camera_getImage(IntPtr PtrCamera, ref IntPtr imageObject, Int32 timeout);
        #endregion

        /// <summary>
        /// Starts as IntPtr.Zero. Passing it to any import while still zero hands the native
        /// library a null pointer.
        /// </summary>
        private IntPtr internalIntPtr = new IntPtr();

        /// <summary>
        /// Holds the managed notify callback together with the object stored alongside it in
        /// mNOTIFY_CALLBACKOwner.
        /// </summary>
        private BGAPI_NOTIFY_CALLBACK mNOTIFY_CALLBACK;
        private object mNOTIFY_CALLBACKOwner;

        /// <summary>
        /// The message callback and its owner are kept in a pair of fields, matching the notify
        /// callback fields above.
        /// </summary>
        private BGAPI_MESSAGE_CALLBACK mMESSAGE_CALLBACK;
        private object mMESSAGE_CALLBACKOwner;
    }
}
