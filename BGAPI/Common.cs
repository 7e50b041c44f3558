/*
 * Declares the numeric codes shared with the native bgapi.dll library, and a System class that
 * forwards calls on one native handle to that library. Result holds the return codes, which every
 * wrapper passes back unchanged. Pixtype packs a colour class, the bits each pixel occupies and a
 * format id into one int; the trace classes hold bit flags. System stores a raw handle given
 * through setInternal and passes it first to each native call. Its create and get methods wrap
 * returned handles in Camera, Image, Feature or TraceObject objects, and three callback kinds
 * route native events through a GCHandle back to this object and on to the user's delegate.
 */
namespace BGAPI
{
    /// <summary>
    /// Positive codes are success variants, zero is plain failure, and negatives are specific
    /// errors grouped by range: -1 to -4 general, -21 to -26 system, -30 to -39 camera, -50 to -60
    /// feature, -70 to -73 value, -100 to -103 image. The callback registration below treats any
    /// result at or above OK as success, so ALREADYDONE and CAMERA_OPEN_READONLY count as success
    /// there.
    /// </summary>
    public class Result
    {
        public const int OK = 1;
        public const int ALREADYDONE = 2;
        /// <summary>
        /// CAMERA_OPEN_READONLY (31) and CAMERA_UNUSEABLE (-31) share a magnitude, so codes must be
        /// compared with their sign.
        /// </summary>
        public const int CAMERA_OPEN_READONLY = 31;
        public const int FAIL = 0;
        public const int FAIL_MEMORY = -1;
        public const int FAIL_INVALID_PARAM = -2;
        public const int NOT_SUPPORTED = -3;
        public const int FAIL_NOBGAPIOBJECT = -4;
        public const int SYSTEM_INVALID_ID = -21;
        public const int SYSTEM_UNUSED = -22;
        public const int SYSTEM_NOTOPEN = -23;
        public const int SYSTEM_NOTBOUND = -24;
        public const int SYSTEM_FUNCTIONNOTAVAILABLE = -25;
        public const int SYSTEM_NOTCREATE = -26;
        public const int CAMERA_INVALID_ID = -30;
        public const int CAMERA_UNUSEABLE = -31;
        public const int CAMERA_NOTBOUND = -34;
        public const int CAMERA_NOTCREATE = -36;
        public const int CAMERA_NOTOPEN = -37;
        public const int CAMERA_RUNNING = -38;
        public const int CAMERA_BUSY = -39;
        public const int FEATURE_NOTSUPPORTED = -50;
        public const int FEATURE_INVALID = -51;
        public const int FEATURE_NONEXT = -52;
        public const int FEATURE_NOSUB = -53;
        public const int FEATURE_NOVALUE = -54;
        public const int FEATURE_NOTAVAILABLE = -55;
        public const int FEATURE_NOTIMPLEMENTED = -56;
        public const int FEATURE_FAIL = -57;
        public const int FEATURE_LOCKED = -58;
        public const int FEATURE_REFRESH = -59;
        public const int FEATURE_WRONGACCESSMODE = -60;
        public const int VALUE_WRONGTYPE = -70;
        public const int VALUE_MEMORY = -72;
        public const int VALUE_INEXISTENT = -73;
        public const int IMAGE_NOTBOUND = -100;
        public const int IMAGE_INUSE = -101;
        public const int IMAGE_UNUSABLE = -102;
        public const int IMAGE_TIMEOUT = -103;
    }

    /// <summary>
    /// Each format constant is built as class | occupied bits | id. Bits 24-30 hold the colour
    /// class (read with COLOR_MASK), bits 16-23 hold bits per pixel (EFFECTIVE_PIXEL_SIZE_MASK,
    /// then shift right by 16), and bits 0-15 hold the id (ID_MASK). Example: MONO8 = 0x01000000 |
    /// 0x00080000 | 1 = 0x01080001, and (MONO8 &amp; 0x00FF0000) &gt;&gt; 16 gives 8.
    /// </summary>
    public class Pixtype
    {
        public const int MONO = 0x01000000;
        public const int COL = 0x02000000;
        /// <summary>
        /// CUSTOM sets bit 31, the int sign bit, so the cast needs unchecked and every constant
        /// that includes it is negative. COLOR_MASK (0x7F000000) leaves that bit out, so masking a
        /// LUT format still yields its plain colour class.
        /// </summary>
        public const int CUSTOM = unchecked((int)0x80000000);

        public const int COLOR_MASK = 0x7F000000;

        /// <summary>
        /// The occupied-bit field stores the bit count itself in hex: 0x08 is 8, 0x0A is 10, 0x0C
        /// is 12, 0x10 is 16, and so on up to 0x30 for 48.
        /// </summary>
        public const int OCCUPY8BIT = 0x00080000;
        public const int OCCUPY10BIT = 0x000A0000;
        public const int OCCUPY12BIT = 0x000C0000;
        public const int OCCUPY16BIT = 0x00100000;
        public const int OCCUPY20BIT = 0x00140000;
        public const int OCCUPY24BIT = 0x00180000;
        public const int OCCUPY32BIT = 0x00200000;
        public const int OCCUPY36BIT = 0x00240000;
        public const int OCCUPY48BIT = 0x00300000;

        public const int EFFECTIVE_PIXEL_SIZE_MASK = 0x00FF0000;
        public const int EFFECTIVE_PIXEL_SIZE_SHIFT = 16;

        public const int ID_MASK = 0x0000FFFF;

        /// <summary>
        /// Packed variants occupy fewer bits than their unpacked twins: MONO10 takes 16 bits per
        /// pixel but MONO10_PACKED takes 12. Ids are not in numeric order (MONO14 uses 37), but
        /// among the base formats each id appears once, so the id alone tells them apart.
        /// </summary>
        public const int MONO8 = (MONO | OCCUPY8BIT | 1);
        public const int MONO8_SIGNED = (MONO | OCCUPY8BIT | 2);
        public const int MONO10 = (MONO | OCCUPY16BIT | 3);
        public const int MONO10_PACKED = (MONO | OCCUPY12BIT | 4);
        public const int MONO12 = (MONO | OCCUPY16BIT | 5);
        public const int MONO12_PACKED = (MONO | OCCUPY12BIT | 6);
        public const int MONO14 = (MONO | OCCUPY16BIT | 37);
        public const int MONO16 = (MONO | OCCUPY16BIT | 7);
        /// <summary>
        /// The Bayer layouts are tagged with the MONO class, so a COLOR_MASK test alone groups them
        /// with the mono formats.
        /// </summary>
        public const int BAYGR8 = (MONO | OCCUPY8BIT | 8);
        public const int BAYRG8 = (MONO | OCCUPY8BIT | 9);
        public const int BAYGB8 = (MONO | OCCUPY8BIT | 10);
        public const int BAYBG8 = (MONO | OCCUPY8BIT | 11);
        public const int BAYGR10 = (MONO | OCCUPY16BIT | 12);
        public const int BAYRG10 = (MONO | OCCUPY16BIT | 13);
        public const int BAYGB10 = (MONO | OCCUPY16BIT | 14);
        public const int BAYBG10 = (MONO | OCCUPY16BIT | 15);
        public const int BAYGR12 = (MONO | OCCUPY16BIT | 16);
        public const int BAYRG12 = (MONO | OCCUPY16BIT | 17);
        public const int BAYGB12 = (MONO | OCCUPY16BIT | 18);
        public const int BAYBG12 = (MONO | OCCUPY16BIT | 19);
        public const int BAYBG10_PACKED = (MONO | OCCUPY12BIT | 38);
        public const int BAYGB10_PACKED = (MONO | OCCUPY12BIT | 39);
        public const int BAYGR10_PACKED = (MONO | OCCUPY12BIT | 40);
        public const int BAYRG10_PACKED = (MONO | OCCUPY12BIT | 41);
        public const int BAYBG12_PACKED = (MONO | OCCUPY12BIT | 42);
        public const int BAYGB12_PACKED = (MONO | OCCUPY12BIT | 43);
        public const int BAYGR12_PACKED = (MONO | OCCUPY12BIT | 44);
        public const int BAYRG12_PACKED = (MONO | OCCUPY12BIT | 45);
        public const int BAYGR16_PACKED = (MONO | OCCUPY16BIT | 46);
        public const int BAYRG16_PACKED = (MONO | OCCUPY16BIT | 47);
        public const int BAYGB16_PACKED = (MONO | OCCUPY16BIT | 48);
        public const int BAYBG16_PACKED = (MONO | OCCUPY16BIT | 49);

        /// <summary>
        /// For colour formats the occupied size covers the whole pixel, e.g. RGB8_PACKED is 24 bits
        /// and RGBA8_PACKED 32. Each planar format reports the same per-pixel total as the packed
        /// format of the same depth.
        /// </summary>
        public const int RGB8_PACKED = (COL | OCCUPY24BIT | 20);
        public const int BGR8_PACKED = (COL | OCCUPY24BIT | 21);
        public const int RGBA8_PACKED = (COL | OCCUPY32BIT | 22);
        public const int BGRA8_PACKED = (COL | OCCUPY32BIT | 23);
        public const int RGB10_PACKED = (COL | OCCUPY48BIT | 24);
        public const int BGR10_PACKED = (COL | OCCUPY48BIT | 25);
        public const int RGB12_PACKED = (COL | OCCUPY48BIT | 26);
        public const int BGR12_PACKED = (COL | OCCUPY48BIT | 27);
        public const int RGB16_PACKED = (COL | OCCUPY48BIT | 51);
        public const int RGB10V1_PACKED = (COL | OCCUPY32BIT | 28);
        public const int RGB10V2_PACKED = (COL | OCCUPY32BIT | 29);
        public const int RGB12V1_PACKED = (COL | OCCUPY36BIT | 52);
        public const int YUV411_PACKED = (COL | OCCUPY12BIT | 30);
        public const int YUV422_PACKED = (COL | OCCUPY16BIT | 31);
        public const int YUV422_YUYV_PACKED = (COL | OCCUPY16BIT | 50);
        public const int YUV444_PACKED = (COL | OCCUPY24BIT | 32);
        public const int RGB8_PLANAR = (COL | OCCUPY24BIT | 33);
        public const int RGB10_PLANAR = (COL | OCCUPY48BIT | 34);
        public const int RGB12_PLANAR = (COL | OCCUPY48BIT | 35);
        public const int RGB16_PLANAR = (COL | OCCUPY48BIT | 36);

        /// <summary>
        /// A LUT format is its base format with CUSTOM added, so it keeps the base id and bit size,
        /// and clearing bit 31 recovers the base. Example: MONO8_LUT &amp; ID_MASK is 1, as for
        /// MONO8.
        /// </summary>
        public const int MONO8_LUT = (CUSTOM | MONO8);
        public const int MONO10_LUT = (CUSTOM | MONO10);
        public const int MONO12_LUT = (CUSTOM | MONO12);
        public const int MONO16_LUT = (CUSTOM | MONO16);
    }

    /// <summary>
    /// NUMBERMASK keeps the low four bits; ORDERMASK keeps those plus the high byte, where the two
    /// BAYER2X2 values sit.
    /// </summary>
    public class Pixarange
    {
        public const int NUMBERMASK = 0x000F;
        public const int ORDERMASK = 0xFF0F;
        public const int BAYER2X2 = 0x0100;
        public const int BAYER2X2ALT = 0x0200;
        public const int BAYER1X4 = 0x0020;
    }

    /// <summary>
    /// Each option is a single bit (1, 2, 256, 512, 1024), so several can be ORed into one value
    /// and tested with &amp;.
    /// </summary>
    public class Traceoutputoption
    {
        public const int TIMESTAMP = 1;
        public const int TIMESTAMP_DIFF = 2;
        public const int PREFIX = 256;
        public const int NEWLINE = 512;
        public const int TRACELEVEL = 1024;
    }

    /// <summary>
    /// Masks use bits 0-2 and the levels below use bits 4-7, so a mask and a level never share a
    /// bit and can be ORed into one int.
    /// </summary>
    public class Tracemask
    {
        public const int ERROR = (1 << 0);
        public const int WARNING = (1 << 1);
        public const int INFORMATION = (1 << 2);
    }

    public class Tracelevel
    {
        public const int L1 = (1 << 4);
        public const int L2 = (1 << 5);
        public const int L3 = (1 << 6);
        public const int L4 = (1 << 7);
        /// <summary>
        /// ALL sets bits 4 to 7: 16 | 32 | 64 | 128 = 240 (0xF0).
        /// </summary>
        public const int ALL = (L1 | L2 | L3 | L4);
    }

    /// <summary>
    /// V1 is a uint because 0x99992DD2 is above int.MaxValue and would not fit a signed int without
    /// unchecked. V2 and V3 fit in int, so compare a header word of the matching type against each.
    /// </summary>
    public class Imageheader
    {
        public const uint STARTPATTERN_V1 = 0x99992DD2;
        public const int STARTPATTERN_V2 = 0x1A2A3A4A;
        public const int STARTPATTERN_V3 = 0x1B2B3B4B;
    }

    /// <summary>
    /// The handle is only assigned through setInternal. Until then it is IntPtr.Zero, isValid
    /// returns false, and every call here passes a zero handle to the native library.
    /// </summary>
    public class System
    {
        /// <summary>
        /// Every DllImport below names this file, so the library is loaded on the first native
        /// call. If it or an export cannot be found at run time, that call throws instead of
        /// returning a Result code.
        /// </summary>
        public const string BGAPIDLL = "bgapi.dll";

        /// <summary>
        /// Raw native handle passed as the first argument of every native call in this class.
        /// </summary>
        private global::System.IntPtr internalIntPtr;

        public int open()
        {
            // The native code is returned unchecked; callers compare it with the Result constants.
            return BGAPI_System_open(internalIntPtr);
        }

        public int release()
        {
            // internalIntPtr is not cleared after the native release, so isValid still returns
            // true afterwards.
            return BGAPI_System_release(internalIntPtr);
        }

        /// <summary>
        /// count is passed by reference for the native call to fill; the wrapper itself neither
        /// reads nor resets it.
        /// </summary>
        public int countCameras(ref int count)
        {
            return BGAPI_System_countCameras(internalIntPtr, ref count);
        }

        public int createCamera(int index, ref Camera cam)
        {
            // internalCam starts at IntPtr.Zero, so if the native call throws before writing it,
            // the wrapper below is bound to a zero handle.
            global::System.IntPtr internalCam = global::System.IntPtr.Zero;
            Camera outCam = null;
            int outRes = 0;
            // Any exception from the call, such as the library or entry point not being found, is
            // caught and reported as FAIL_INVALID_PARAM, so this method fails by code rather than
            // by throwing.
            try
            {
                outRes = BGAPI_System_createCamera(internalIntPtr, index, ref internalCam);
            }
            catch
            {
                outRes = BGAPI.Result.FAIL_INVALID_PARAM;
            }

            // cam is set on every path, success or not. A null reference gets a new Camera; an
            // existing Camera is handed the new handle through its setInternal. A non-null cam
            // afterwards therefore does not mean success; check the returned code.
            if (cam == null)
            {
                outCam = new Camera();
                outCam.setInternal(internalCam);
                cam = outCam;
            }
            else
            {
                cam.setInternal(internalCam);
            }

            return outRes;
        }

        public int releaseCamera(ref BGAPI.Camera cam)
        {
            // cam must not be null: getInternal is called outside any try, so a null reference
            // throws NullReferenceException instead of returning a code.
            return BGAPI_System_releaseCamera(internalIntPtr, cam.getInternal());
        }

        /// <summary>
        /// useexternbuffer is a C# bool, which P/Invoke marshals as a 4-byte Win32 BOOL by default.
        /// </summary>
        public int createImage(ref BGAPI.Image img, bool useexternbuffer)
        {
            global::System.IntPtr internalImg = global::System.IntPtr.Zero;
            Image outImg = null;
            int outRes = 0;
            try
            {
                outRes = BGAPI_System_createImage(internalIntPtr, ref internalImg, useexternbuffer);
            }
            catch
            {
                outRes = BGAPI.Result.FAIL_INVALID_PARAM;
            }

            // Same rule as createCamera: img is set whatever the result, and bound to a zero
            // handle if the call threw.
            if (img == null)
            {
                outImg = new Image();
                outImg.setInternal(internalImg);
                img = outImg;
            }
            else
            {
                img.setInternal(internalImg);
            }

            return outRes;
        }

        public int releaseImage(ref BGAPI.Image img)
        {
            // As with releaseCamera, img must be non-null, since getInternal runs outside any try.
            return BGAPI_System_releaseImage(internalIntPtr, img.getInternal());
        }

        /// <summary>
        /// count is filled through the reference by the native call, as in countCameras.
        /// </summary>
        public int getFeatureCount(ref int count)
        {
            return BGAPI_System_getFeatureCount(internalIntPtr, ref count);
        }

        public int setFeature(ref BGAPI.Feature toset)
        {
            // toset is taken by ref, but only its handle is read; the caller's reference is never
            // replaced.
            return BGAPI_System_setFeature(internalIntPtr, toset.getInternal());
        }

        public int getFeature(BGAPI_FeatureId Id, ref BGAPI.Feature cur)
        {
            global::System.IntPtr internalFeature = global::System.IntPtr.Zero;
            Feature outFeature = null;
            int outRes = 0;
            try
            {
                outRes = BGAPI_System_getFeature(internalIntPtr, Id, ref internalFeature);
            }
            catch
            {
                outRes = BGAPI.Result.FAIL_INVALID_PARAM;
            }

            // Same binding rule as createCamera: cur is set on every path, with a zero handle if
            // the native call threw.
            if (cur == null)
            {
                outFeature = new Feature();
                outFeature.setInternal(internalFeature);
                cur = outFeature;
            }
            else
            {
                cur.setInternal(internalFeature);
            }

            return outRes;
        }

        public int getDeviceInformation(ref BGAPI_FeatureState pstate, ref BGAPIX_SystemInfo deviceinfo)
        {
            // Each struct's cbSize is overwritten with Marshal.SizeOf of its boxed value before
            // the call, so any size the caller set is ignored. Both structs go by ref, so values
            // the native call writes come back to the caller.
            pstate.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(pstate);
            deviceinfo.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(deviceinfo);
            return BGAPI_System_getDeviceInformation(internalIntPtr, ref pstate, ref deviceinfo);
        }

        public int setGVSDriverModel(BGAPI.BGAPI_GVSDriverModel drivermodel)
        {
            return BGAPI_System_setGVSDriverModel(internalIntPtr, drivermodel);
        }

        public int getGVSDriverModel(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list)
        {
            // Same cbSize rule as getDeviceInformation; list is filled through the reference.
            pstate.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(pstate);
            list.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(list);
            return BGAPI_System_getGVSDriverModel(internalIntPtr, ref pstate, ref list);
        }

        public int doActionCommand(uint devicekey, uint groupkey, uint groupmask, bool bWaitForAnswer)
        {
            // bWaitForAnswer is marshalled as a 4-byte BOOL, and the three keys pass through as
            // unsigned 32-bit values unchanged.
            return BGAPI_System_doActionCommand(internalIntPtr, devicekey, groupkey, groupmask, bWaitForAnswer);
        }

        public int getActionCommand(ref BGAPI_FeatureState pstate)
        {
            // Only the state struct is exchanged here; its cbSize is set first, as in the other
            // get calls.
            pstate.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(pstate);
            return BGAPI_System_getActionCommand(internalIntPtr, ref pstate);
        }

        public int doGVSForceIP(byte[] mac, byte[] ip, byte[] subnetmask, byte[] gateway, int size, int adapterIndex)
        {
            // Each byte array reaches native code as a pointer to its first element with no length
            // of its own; size is the only length passed alongside.
            return BGAPI_System_doGVSForceIP(internalIntPtr, mac, ip, subnetmask, gateway, size, adapterIndex);
        }

        public int doCommandResponderListAdd(byte[] device)
        {
            // device is passed the same way as the arrays in doGVSForceIP, with no length sent at
            // all.
            return BGAPI_System_doCommandResponderListAdd(internalIntPtr, device);
        }

        public int doCommandResponderListReset()
        {
            return BGAPI_System_doCommandResponderListReset(internalIntPtr);
        }

        public int getNumberOfFailedCommandResponder(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tNumberOf)
        {
            // Same cbSize preparation; tNumberOf receives the count by reference.
            pstate.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(pstate);
            tNumberOf.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(tNumberOf);
            return BGAPI_System_getNumberOfFailedCommandResponder(internalIntPtr, ref pstate, ref tNumberOf);
        }

        public int getFailedCommandResponder(ref BGAPI_FeatureState pstate, int index, ref BGAPIX_TypeArrayBYTE tDevice)
        {
            // index is passed through unchecked; no bound is applied on this side.
            pstate.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(pstate);
            tDevice.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(tDevice);
            return BGAPI_System_getFailedCommandResponder(internalIntPtr, ref pstate, index, ref tDevice);
        }

        public int getNumberOfAvailableInterfaces(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tNumberOf)
        {
            // Same cbSize preparation as the other count queries.
            pstate.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(pstate);
            tNumberOf.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(tNumberOf);
            return BGAPI_System_getNumberOfAvailableInterfaces(internalIntPtr, ref pstate, ref tNumberOf);
        }

        public int getAvailableInterface(int index, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayBYTE tInterface, ref BGAPIX_TypeArrayBYTE tMask)
        {
            // Three structs get their cbSize set here, and index is passed through without a range
            // check.
            pstate.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(pstate);
            tInterface.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(tInterface);
            tMask.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(tMask);
            return BGAPI_System_getAvailableInterface(internalIntPtr, index, ref pstate, ref tInterface, ref tMask);
        }

        public int getNumberOfIgnoredInterfaces(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tNumberOf)
        {
            pstate.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(pstate);
            tNumberOf.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(tNumberOf);
            return BGAPI_System_getNumberOfIgnoredInterfaces(internalIntPtr, ref pstate, ref tNumberOf);
        }

        public int getIgnoredInterface(int index, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayBYTE tInterface)
        {
            // Same pattern as getAvailableInterface, without a mask struct.
            pstate.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(pstate);
            tInterface.cbSize = global::System.Runtime.InteropServices.Marshal.SizeOf(tInterface);
            return BGAPI_System_getIgnoredInterface(internalIntPtr, index, ref pstate, ref tInterface);
        }

        public int setInterfaceToIgnore(byte[] interfacetoignore)
        {
            // The array goes to native code as a bare pointer, as in doCommandResponderListAdd.
            return BGAPI_System_setInterfaceToIgnore(internalIntPtr, interfacetoignore);
        }

        public int doInterfaceToIgnoreListReset()
        {
            return BGAPI_System_doInterfaceToIgnoreListReset(internalIntPtr);
        }

        public int createTraceObject(ref BGAPI.TraceObject obj)
        {
            // Trace objects follow the same create pattern: obj is set on every path, with a zero
            // handle if the call threw.
            global::System.IntPtr internalObj = global::System.IntPtr.Zero;
            TraceObject outObj = null;
            int outRes = 0;

            try
            {
                outRes = BGAPI_System_createTraceObject(internalIntPtr, ref internalObj);
            }
            catch
            {
                outRes = BGAPI.Result.FAIL_INVALID_PARAM;
            }

            if (obj == null)
            {
                outObj = new TraceObject();
                outObj.setInternal(internalObj);
                obj = outObj;
            }
            else
            {
                obj.setInternal(internalObj);
            }

            return outRes;
        }

        private static int internalPNP_CALLBACK(global::System.IntPtr system_object,ref BGAPI_Pnp pnpevent)
        {
            // This method is static, so the marshalled delegate needs no instance. Native code
            // hands back the IntPtr given at registration, which is this object's GCHandle, and
            // the cast recovers it. The conversion only works while that handle is still
            // allocated. The user delegate's int result is returned to native code.
            global::System.Runtime.InteropServices.GCHandle g = (global::System.Runtime.InteropServices.GCHandle)system_object;
            BGAPI.System target = (BGAPI.System)g.Target;
            // The stored owner, not this System object, is what the user delegate receives as its
            // first argument.
            return target.mPNP_CALLBACK((global::System.Object)target.mPNP_CALLBACKOwner, ref pnpevent);
        }

        /// <summary>
        /// Held in an instance field so the delegate lives as long as this System object. While a
        /// callback is registered, the GCHandle keeps the object, and with it this delegate, from
        /// being collected, so the function pointer given to native code stays valid.
        /// </summary>
        BGAPI_PNP_CALLBACKINTERNAL minternalPNP_CALLBACK = new BGAPI_PNP_CALLBACKINTERNAL(internalPNP_CALLBACK);
        private BGAPI_PNP_CALLBACK mPNP_CALLBACK;
        private global::System.Object mPNP_CALLBACKOwner;
        /// <summary>
        /// Default struct value: IsAllocated is false until the first registration, and again after
        /// Free.
        /// </summary>
        private global::System.Runtime.InteropServices.GCHandle mPNP_CALLBACKHandle;
        /// <summary>
        /// One normal GCHandle serves every registration and keeps this System object alive until
        /// the callback is cleared, when it is freed.
        /// </summary>
        private int internalregisterPnPCallback(global::System.Object system_object, BGAPI_PNP_CALLBACKINTERNAL internalPNP_CALLBACK)
        {
            // A handle is allocated only when none exists, so repeated registrations reuse one
            // handle rather than allocating more.
            if (!mPNP_CALLBACKHandle.IsAllocated)
                mPNP_CALLBACKHandle = global::System.Runtime.InteropServices.GCHandle.Alloc((global::System.Object)system_object);
            // A null delegate marshals as a null function pointer; this is the clearing path
            // registerPnPCallback takes.
            int res = BGAPI_System_registerPnPCallback(internalIntPtr, (global::System.IntPtr)mPNP_CALLBACKHandle, internalPNP_CALLBACK);
            // The handle is freed only when clearing returns OK or above. If clearing fails, the
            // handle stays allocated, so any pointer native code still holds keeps resolving to
            // this object.
            if (null == internalPNP_CALLBACK && Result.OK <= res)
                mPNP_CALLBACKHandle.Free();
            return res;
        }
        public int registerPnPCallback(object callBackOwner, BGAPI.BGAPI_PNP_CALLBACK PnPcallBack)
        {
            int res = 0;
            // Owner and delegate are replaced before the native call and whatever it returns. A
            // failed registration therefore still changes what the managed side would invoke.
            // Passing null clears the callback and frees the handle on success.
            mPNP_CALLBACKOwner = callBackOwner;
            mPNP_CALLBACK = PnPcallBack;
            if (PnPcallBack != null)
                res = internalregisterPnPCallback(this, minternalPNP_CALLBACK);
            else
                res = internalregisterPnPCallback(this, null);
            return res;
        }

        private static int internalACTION_CALLBACK(global::System.IntPtr system_object,ref BGAPI_Action action)
        {
            // Same dispatch as the PnP path, with the action struct passed to the user delegate by
            // reference.
            global::System.Runtime.InteropServices.GCHandle g = (global::System.Runtime.InteropServices.GCHandle)system_object;
            BGAPI.System target = (BGAPI.System)g.Target;
            return target.mACTION_CALLBACK((global::System.Object)target.mACTION_CALLBACKOwner, ref action);
        }

        /// <summary>
        /// Kept in a field for the same lifetime reason as the PnP delegate field.
        /// </summary>
        BGAPI_ACTION_CALLBACKINTERNAL minternalACTION_CALLBACK = new BGAPI_ACTION_CALLBACKINTERNAL(internalACTION_CALLBACK);
        private BGAPI_ACTION_CALLBACK mACTION_CALLBACK;
        private global::System.Object mACTION_CALLBACKOwner;
        private global::System.Runtime.InteropServices.GCHandle mACTION_CALLBACKHandle;
        /// <summary>
        /// One GCHandle serves every registration and is freed once the callback is cleared, as in
        /// the PnP path.
        /// </summary>
        private int internalregisterActionCallback(global::System.Object system_object, BGAPI_ACTION_CALLBACKINTERNAL internalACTION_CALLBACK)
        {
            // This handle is separate from the PnP one, so clearing one callback kind never frees
            // another kind's handle.
            if (!mACTION_CALLBACKHandle.IsAllocated)
                mACTION_CALLBACKHandle = global::System.Runtime.InteropServices.GCHandle.Alloc((global::System.Object)system_object);
            int res = BGAPI_System_registerActionCallback(internalIntPtr, (global::System.IntPtr)mACTION_CALLBACKHandle, internalACTION_CALLBACK);
            // Freed only when clearing the action callback returns OK or above.
            if (null == internalACTION_CALLBACK && Result.OK <= res)
                mACTION_CALLBACKHandle.Free();
            return res;
        }
        public int registerActionCallback(object callBackOwner, BGAPI_ACTION_CALLBACK ActionCallBack)
        {
            int res = 0;
            // Same ordering as registerPnPCallback: the stored fields change before the native
            // result is known.
            mACTION_CALLBACKOwner = callBackOwner;
            mACTION_CALLBACK = ActionCallBack;
            if (ActionCallBack != null)
                res = internalregisterActionCallback(this, minternalACTION_CALLBACK);
            else
                res = internalregisterActionCallback(this, null);
            return res;
        }

        private static int internalBUSRESET_CALLBACK(global::System.IntPtr system_object)
        {
            global::System.Runtime.InteropServices.GCHandle g = (global::System.Runtime.InteropServices.GCHandle)system_object;
            BGAPI.System target = (BGAPI.System)g.Target;
            // Bus-reset events carry no payload, so only the stored owner is passed to the user
            // delegate.
            return target.mBUSRESET_CALLBACK((global::System.Object)target.mBUSRESET_CALLBACKOwner);
        }
        /// <summary>
        /// Kept in a field for the same delegate lifetime reason as the other two callback kinds.
        /// </summary>
        BGAPI_BUSRESET_CALLBACKINTERNAL minternalBUSRESET_CALLBACK = new BGAPI_BUSRESET_CALLBACKINTERNAL(internalBUSRESET_CALLBACK);
        private BGAPI_BUSRESET_CALLBACK mBUSRESET_CALLBACK;
        private global::System.Object mBUSRESET_CALLBACKOwner;
        private global::System.Runtime.InteropServices.GCHandle mBUSRESET_CALLBACKHandle;
        /// <summary>
        /// One GCHandle serves every registration and is freed once the callback is cleared, as in
        /// the PnP path.
        /// </summary>
        private int internalregisterBusResetCallback(global::System.Object system_object, BGAPI_BUSRESET_CALLBACKINTERNAL internalBUSRESET_CALLBACK)
        {
            // Same single-handle rule as the other callbacks, with its own handle.
            if (!mBUSRESET_CALLBACKHandle.IsAllocated)
                mBUSRESET_CALLBACKHandle = global::System.Runtime.InteropServices.GCHandle.Alloc((global::System.Object)system_object);
            int res = BGAPI_System_registerBusResetCallback(internalIntPtr, (global::System.IntPtr)mBUSRESET_CALLBACKHandle, internalBUSRESET_CALLBACK);
            // Freed only on a successful clear, as for the PnP and action handles.
            if (null == internalBUSRESET_CALLBACK && Result.OK <= res)
                mBUSRESET_CALLBACKHandle.Free();
            return res;
        }
        public int registerBusResetCallback(object callBackOwner, BGAPI_BUSRESET_CALLBACK BusResetCallBack)
        {
            int res = 0;
            // Owner and delegate are stored first; passing null clears the callback.
            mBUSRESET_CALLBACKOwner = callBackOwner;
            mBUSRESET_CALLBACK = BusResetCallBack;
            if (BusResetCallBack != null)
                res = internalregisterBusResetCallback(this, minternalBUSRESET_CALLBACK);
            else
                res = internalregisterBusResetCallback(this, null);
            return res;
        }

        /// <summary>
        /// All imports use StdCall and the Ansi charset. byte[] parameters are pinned and passed as
        /// pointers, and structs passed by ref are marshalled both in and out.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL , CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_open(global::System.IntPtr PtrSystem);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_release(global::System.IntPtr PtrSystem);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_countCameras(global::System.IntPtr PtrSystem, ref int count);

        /// <summary>
        /// The new handle comes back through the ref IntPtr; createImage, getFeature and
        /// createTraceObject use the same out-handle shape.
        /// </summary>
        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_createCamera(global::System.IntPtr PtrSystem, int index, ref global::System.IntPtr cam);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_releaseCamera(global::System.IntPtr PtrSystem, global::System.IntPtr cam);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_createImage(global::System.IntPtr PtrSystem, ref global::System.IntPtr img, bool useexternbuffer);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_releaseImage(global::System.IntPtr PtrSystem, global::System.IntPtr img);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_getFeatureCount(global::System.IntPtr PtrSystem, ref int count);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_setFeature(global::System.IntPtr PtrSystem, global::System.IntPtr toset);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_getFeature(global::System.IntPtr PtrSystem, BGAPI_FeatureId Id, ref global::System.IntPtr cur);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_getDeviceInformation(global::System.IntPtr PtrSystem, ref BGAPI_FeatureState pstate, ref BGAPIX_SystemInfo deviceinfo);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_setGVSDriverModel(global::System.IntPtr PtrSystem, BGAPI_GVSDriverModel drivermodel);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_getGVSDriverModel(global::System.IntPtr PtrSystem, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_doActionCommand(global::System.IntPtr PtrSystem, uint devicekey, uint groupkey, uint groupmask, bool bWaitForAnswer);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_getActionCommand(global::System.IntPtr PtrSystem, ref BGAPI_FeatureState pstate);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_doGVSForceIP(global::System.IntPtr PtrSystem, byte[] mac, byte[] ip, byte[] subnetmask, byte[] gateway, int size, int adapterIndex);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_doCommandResponderListAdd(global::System.IntPtr PtrSystem, byte[] device);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_doCommandResponderListReset(global::System.IntPtr PtrSystem);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_getNumberOfFailedCommandResponder(global::System.IntPtr PtrSystem, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tNumberOf);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_getFailedCommandResponder(global::System.IntPtr PtrSystem, ref BGAPI_FeatureState pstate, int index, ref BGAPIX_TypeArrayBYTE tDevice);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_getNumberOfAvailableInterfaces(global::System.IntPtr PtrSystem, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tNumberOf);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_getAvailableInterface(global::System.IntPtr PtrSystem, int index, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayBYTE tInterface, ref BGAPIX_TypeArrayBYTE tMask);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_getNumberOfIgnoredInterfaces(global::System.IntPtr PtrSystem, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tNumberOf);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_getIgnoredInterface(global::System.IntPtr PtrSystem, int index, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayBYTE tInterface);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_setInterfaceToIgnore(global::System.IntPtr PtrSystem, byte[] interfacetoignore);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_doInterfaceToIgnoreListReset(global::System.IntPtr PtrSystem);

        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_createTraceObject(global::System.IntPtr PtrSystem, ref global::System.IntPtr obj);

        /// <summary>
        /// These private delegate types carry no calling-convention attribute, so the marshaller
        /// uses the platform default when turning them into function pointers. Their first IntPtr
        /// receives the GCHandle value passed at registration.
        /// </summary>
        private delegate int BGAPI_PNP_CALLBACKINTERNAL(global::System.IntPtr PNP_CALLBACKOwner, ref BGAPI_Pnp pnpevent);
        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_registerPnPCallback(global::System.IntPtr PtrSystem, global::System.IntPtr callBackOwner, BGAPI_PNP_CALLBACKINTERNAL internalPNP_CALLBACK);

        private delegate int BGAPI_ACTION_CALLBACKINTERNAL(global::System.IntPtr ACTION_CALLBACKOwner, ref BGAPI_Action action);
        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_registerActionCallback(global::System.IntPtr PtrSystem, global::System.IntPtr callBackOwner, BGAPI_ACTION_CALLBACKINTERNAL internalACTION_CALLBACK);

        private delegate int BGAPI_BUSRESET_CALLBACKINTERNAL(global::System.IntPtr BUSRESET_CALLBACKOwner);
        [global::System.Runtime.InteropServices.DllImport(BGAPIDLL, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = global::System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int BGAPI_System_registerBusResetCallback(global::System.IntPtr PtrSystem, global::System.IntPtr callBackOwner, BGAPI_BUSRESET_CALLBACKINTERNAL internalBUSRESET_CALLBACK);

        public int setInternal(global::System.IntPtr system)
        {
            // This is the only place internalIntPtr is assigned. It always returns OK and does
            // nothing with any handle held before.
            internalIntPtr = system;
            return BGAPI.Result.OK;
        }

        public global::System.IntPtr getInternal()
        {
            // Returns the raw handle unchanged; this object keeps using the same value afterwards.
            return internalIntPtr;
        }

        public bool isValid()
        {
            // ToInt64 works for both 32- and 64-bit pointers, so a nonzero value is all this
            // tests; it says nothing about whether the native object still exists.
            return (internalIntPtr.ToInt64() != 0);
        }
    }
}
