/*
 * Declares how three structures are laid out in memory when passed to and from native code: a
 * feature state record, a 256-byte image header that lays several header versions over the same
 * bytes, and an image information block. The MarshalAs attributes set each field's native width
 * and the length of each inline array. The managed declarations match the native byte offsets only
 * while field order and sizes stay as written.
 */
using System.Runtime.InteropServices;

namespace BGAPI
{
	/// <summary>
	/// With the default sequential layout, the native form is cbSize followed by four one-byte
	/// flags, eight bytes in all.
	/// </summary>
	public struct BGAPI_FeatureState
	{

		public int cbSize;
		/// <summary>
		/// U1 marshals the bool as one byte; the default four-byte BOOL would shift the later flags
		/// and enlarge the struct.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool bIsImpl;
		[MarshalAs(UnmanagedType.U1)]
		public bool bIsAvail;
		[MarshalAs(UnmanagedType.U1)]
		public bool bIsLock;
		[MarshalAs(UnmanagedType.U1)]
		public bool bIsEnabled;

	}
	
	/// <summary>
	/// Explicit layout places all four views at offset 0, so one 256-byte buffer can be read
	/// through whichever version view applies.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]

	public struct BGAPI_ImageHeader
	{
		[FieldOffset(0)]
		public V1 v1;
		[FieldOffset(0)]
		public V2 v2;
		[FieldOffset(0)]
		public V3 v3;
		/// <summary>
		/// Every view begins with a uint start pattern, so StartPattern.value reads that first word
		/// whatever the header version; 4 + 63*4 gives 256 bytes.
		/// </summary>
		[FieldOffset(0)]
		public STARTPATTERN StartPattern;
		public struct STARTPATTERN
		{

			public uint value;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=63)]
			public uint[] uiNotDefined;

		}
		/// <summary>
		/// Named fields take 48 bytes; 51 filler words (204) and the stop pattern (4) bring the
		/// total to 256, like the other views.
		/// </summary>
		public struct V1
		{

			public uint uiStartPattern;
			public uint uiIdentifier;
			public uint uiFrameCounter;
			public ushort usConfigurationC0;
			public ushort usConfigurationC1;
			public ushort usFrameStartPositionX;
			public ushort usFrameStartPositionY;
			public ushort usFrameExtensionX;
			public ushort usFrameExtensionY;
			public uint uiUserDefined;
			public uint uiExposure;
			public uint uiGain;
			/// <summary>
			/// Four single bytes keep uiStatus on a four-byte boundary at offset 40.
			/// </summary>
			public byte ucGain0;
			public byte ucGain1;
			public byte ucGain2;
			public byte ucGain3;
			public uint uiStatus;
			public ushort usConfigurationExpC2;
			public ushort usConfigurationExpC3;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=51)]
			public uint[] uiNotDefined;
			public uint uiStopPattern;

		}
		/// <summary>
		/// Twenty-one uints (84 bytes), four ushorts (8), eight more uints (32), 32 filler words
		/// (128) and the stop pattern (4) add to 256.
		/// </summary>
		public struct V2
		{

			public uint uiStartPattern;
			public uint uiIdentifier;
			public uint uiMaster0;
			public uint uiMaster1;
			public uint uiFormat0;
			public uint uiFormat1;
			public uint uiFormatConfig;
			public uint uiBitMode;
			public uint uiExposureValue;
			public uint uiExposureControl;
			public uint uiGain;
			public uint uiOffset;
			public uint uiDigitalIO;
			public uint uiFlashDelay;
			public uint uiTrigger;
			public uint uiTriggerDelay;
			public uint uiTestpattern;
			public uint uiPixelGainRed;
			public uint uiPixelGainBlue;
			public uint uiPixelGainGreenRed;
			public uint uiPixelGainGreenBlue;
			public ushort usFrameStartPositionX;
			public ushort usFrameStartPositionY;
			public ushort usFrameExtensionX;
			public ushort usFrameExtensionY;
			public uint uiLineCounter;
			public uint uiSubFrameLength;
			public uint uiFrameCounter;
			public uint uiUserDefined;
			public uint uiTemperature;
			public uint uiSequencer;
			public uint uiDataFormat;
			public uint uiTimeStamp;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
			public uint[] uiNotDefined;
			public uint uiStopPattern;

		}
		/// <summary>
		/// Named fields reach offset 160; 23 filler words (92) and the stop pattern (4) bring it to
		/// 256.
		/// </summary>
		public struct V3
		{

			public uint uiStartPattern;
			public uint uiReserved0;
			public uint uiReserved1;
			public uint uiReserved2;
			public uint uiReserved3;
			public ushort usPartialScanStartX;
			public ushort usPartialScanStartY;
			public ushort usPartialScanWidth;
			public ushort usPartialScanHeight;
			public uint uiPixelFormat;
			public uint uiReserved4;
			public byte ucBinningX;
			public byte ucBinningY;
			public byte ucSubsamplingX;
			public byte ucSubsamplingY;
			public uint uiMaster0;
			public uint uiDigitizationTaps;
			public uint uiSensorClock;
			public uint uiExposure1;
			public uint uiMeasuredExposure1;
			public uint uiReserved5;
			public uint uiReserved6;
			public uint uiReserved7;
			public uint uiReserved8;
			public uint uiReserved9;
			public uint uiReserved10;
			public ushort usAnalogGain;
			public ushort usAnalogOffset;
			public uint uiReserved11;
			public uint uiReserved12;
			public uint uiReserved13;
			public ushort usPixelGainRed;
			public ushort usPixelGainGreenRed;
			public ushort usPixelGainBlue;
			public ushort usPixelGainGreenBlue;
			public uint uiSequencerConfig0;
			public uint uiSequencerConfig1;
			public uint uiFrameCounter;
			public uint uiTriggerCounter;
			public uint uiLostImageCounter;
			public uint uiNotDefined0;
			public uint uiTriggerInfo;
			public uint uiNotDefined1;
			public uint uiReserved14;
			public uint uiNotDefined2;
			public uint uiRequestID;
			public uint uiIPAddress;
			public uint uiTemperature;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=23)]
			public uint[] uiNotDefined;
			public uint uiStopPattern;

		}
	}
	
	/// <summary>
	/// Native size is 4 bytes of cbSize plus 32 inline ints, 132 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]

	public struct BGAPI_ImageInformation
	{

		public int cbSize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
		public int[] information;

	}
}
