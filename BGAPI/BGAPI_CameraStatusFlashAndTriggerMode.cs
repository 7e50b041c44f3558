/*
 * Declares interop types for a camera API: a marshaled status struct with window, offset and
 * pixel-size fields, and enums giving explicit numeric codes for flash and trigger modes.
 */
using System.Runtime.InteropServices;

namespace BGAPI {
	/// <summary>
	/// Sequential layout marshals fields in declared order, so reordering them changes what native
	/// code reads.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPIX_CameraStatus {
		public int cbSize;
		public int CameraWindowX;
		public int CameraWindowY;
		public int FormatOffsetX;
		public int FormatOffsetY;
		public int FormatWindowX;
		public int FormatWindowY;
		public int BytesPerPix;
		public int BitsPerPix;
	}

	public enum BGAPI_Flash {
		BGAPI_FLASH_EDGE = 0,
		BGAPI_FLASH_STATE = 1
	}

	public enum BGAPI_TriggerMode {
		BGAPI_TRIGGERMODE_EDGE = 0,
		BGAPI_TRIGGERMODE_EDGEN = 1,
		BGAPI_TRIGGERMODE_STATE = 2,
		BGAPI_TRIGGERMODE_EDGEC = 3
	}
}
