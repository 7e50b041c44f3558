using System;
using System.Runtime.InteropServices;

namespace BGAPI
{
	// The structs, enums and callbacks that the wrapper hands to bgapi.dll, with the members the
	// wrapper and the program use. Structs are sequential with cbSize first.

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_CameraImageFormat
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_CameraInfo
	{
		public int cbSize;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string modelName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string serialNumber;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public byte[] MAC_Address;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_CameraPixelFormat
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_CameraStatistic
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_SystemInfo
	{
		public int cbSize;
		public BGAPIX_DeviceType type;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeArrayBYTE
	{
		public int cbSize;
		/// <summary>
		/// Inline buffer of 16 bytes; length tells how many of them the library filled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public byte[] array;
		public int length;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeArrayINT
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeBOOL
	{
		public int cbSize;
		public bool bcur;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeINT
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeLargeArrayBOOL
	{
		public int cbSize;
		public BGAPI_FeatureId fident;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
		public bool[] array;
		public int length;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeLargeArrayBOOLINTERNAL
	{
		public int cbSize;
		public BGAPI_FeatureId fident;
		/// <summary>
		/// The library writes each flag as an integer; 1 is true.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
		public int[] array;
		public int length;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeLargeArrayINT
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeListFEATURE
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeListFLOAT
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeListINT
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeROI
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeRangeFLOAT
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeRangeINT
	{
		public int cbSize;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeSTRING
	{
		public int cbSize;
		public BGAPI_FeatureId fident;
		public string current;
		public int length;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_TypeSTRING_internal
	{
		public int cbSize;
		public BGAPI_FeatureId fident;
		/// <summary>
		/// ANSI text owned by the library; Camera copies it into BGAPIX_TypeSTRING.current.
		/// </summary>
		public IntPtr current;
		public int length;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPI_Action
	{
		public int cbSize;
	}

	public enum BGAPI_Activation
	{
	}

	public enum BGAPI_AutomaticMode
	{
	}

	public enum BGAPI_ChunkId
	{
	}

	public enum BGAPI_Counter
	{
	}

	public enum BGAPI_DataAccess
	{
	}

	public enum BGAPI_DataAccessMode
	{
	}

	public enum BGAPI_Demosaic
	{
	}

	public enum BGAPI_DeviceClock
	{
	}

	public enum BGAPI_ExposureMode
	{
	}

	public enum BGAPIX_DeviceType
	{
		BGAPIX_DeviceTypeXGigEVision = 2,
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
