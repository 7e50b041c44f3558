/*
 * Declares the interop vocabulary for a native BGAPI interface: integer-coded enums, callback
 * delegate signatures, and structs whose StructLayout and MarshalAs attributes fix how they are
 * copied to and from unmanaged memory. Each enum member's number is what crosses the boundary, so
 * renumbering a member changes its meaning on the native side. The structs depend on field order
 * and on fixed buffer sizes, so reordering fields or changing a SizeConst changes the bytes
 * exchanged. BGAPI_Message overlays two views of one payload, and BGAPI_ParameterInfo has an
 * internal twin that holds pointers in the same field order.
 */
using System;
using System.Runtime.InteropServices;

namespace BGAPI
{
	/// <summary>
	/// Values come in groups with gaps (0–7, 32–35, then scattered codes up to 256), so stepping
	/// through sources by incrementing an integer produces unnamed values that Enum.IsDefined
	/// rejects.
	/// </summary>
	public enum BGAPI_LineOutputSource
	{
		BGAPI_LINEOUTPUTSOURCE_USER0 = 0,
		BGAPI_LINEOUTPUTSOURCE_USER1 = 1,
		BGAPI_LINEOUTPUTSOURCE_USER2 = 2,
		BGAPI_LINEOUTPUTSOURCE_USER3 = 3,
		BGAPI_LINEOUTPUTSOURCE_USER4 = 4,
		BGAPI_LINEOUTPUTSOURCE_USER5 = 5,
		BGAPI_LINEOUTPUTSOURCE_USER6 = 6,
		BGAPI_LINEOUTPUTSOURCE_USER7 = 7,
		BGAPI_LINEOUTPUTSOURCE_PWM0 = 32,
		BGAPI_LINEOUTPUTSOURCE_PWM1 = 33,
		BGAPI_LINEOUTPUTSOURCE_PWM2 = 34,
		BGAPI_LINEOUTPUTSOURCE_PWM3 = 35,
		BGAPI_LINEOUTPUTSOURCE_SEQUENCEEXPOSURE = 90,
		BGAPI_LINEOUTPUTSOURCE_FLASH = 100,
		BGAPI_LINEOUTPUTSOURCE_READOUTACTIVE = 110,
		BGAPI_LINEOUTPUTSOURCE_TRIGGERREADY = 120,
		BGAPI_LINEOUTPUTSOURCE_TRIGGEROVERLAPPED = 121,
		BGAPI_LINEOUTPUTSOURCE_TRIGGERSKIPPED = 122,
		BGAPI_LINEOUTPUTSOURCE_LOOPBACK = 130,
		BGAPI_LINEOUTPUTSOURCE_LINE0 = 131,
		BGAPI_LINEOUTPUTSOURCE_LINE1 = 132,
		BGAPI_LINEOUTPUTSOURCE_LINE2 = 133,
		BGAPI_LINEOUTPUTSOURCE_LINE3 = 134,
		BGAPI_LINEOUTPUTSOURCE_TIMER1 = 141,
		BGAPI_LINEOUTPUTSOURCE_TIMER2 = 142,
		BGAPI_LINEOUTPUTSOURCE_TIMER3 = 143,
		BGAPI_LINEOUTPUTSOURCE_TIMER4 = 144,
		BGAPI_LINEOUTPUTSOURCE_FRAMEGRABBER0 = 195,
		BGAPI_LINEOUTPUTSOURCE_FRAMEGRABBER1 = 196,
		BGAPI_LINEOUTPUTSOURCE_FRAMEGRABBER2 = 197,
		BGAPI_LINEOUTPUTSOURCE_FRAMEGRABBER3 = 198,
		BGAPI_LINEOUTPUTSOURCE_FRAMEACTIVE = 199,
		BGAPI_LINEOUTPUTSOURCE_TRANSFERACTIVE = 200,
		BGAPI_LINEOUTPUTSOURCE_EXPOSUREACTIVE = 201,
		BGAPI_LINEOUTPUTSOURCE_SEQUENCEROUTPUT0 = 202,
		BGAPI_LINEOUTPUTSOURCE_SEQUENCEROUTPUT1 = 203,
		BGAPI_LINEOUTPUTSOURCE_SEQUENCEROUTPUT2 = 204,
		BGAPI_LINEOUTPUTSOURCE_SEQUENCEROUTPUT3 = 205,
		BGAPI_LINEOUTPUTSOURCE_SEQUENCEROUTPUT4 = 206,
		BGAPI_LINEOUTPUTSOURCE_SEQUENCEROUTPUT5 = 207,
		BGAPI_LINEOUTPUTSOURCE_SEQUENCEROUTPUT6 = 208,
		BGAPI_LINEOUTPUTSOURCE_SEQUENCEROUTPUT7 = 209,
		BGAPI_LINEOUTPUTSOURCE_EXPOSUREENLARGED = 210,
		BGAPI_LINEOUTPUTSOURCE_OFF = 256,
	}

	public enum BGAPI_LinePotential
	{
		BGAPI_LINEPOTENTIAL_INTERN = 0,
		BGAPI_LINEPOTENTIAL_EXTERN = 1,
	}

	public enum BGAPI_LookUpTable
	{
		BGAPI_LOOKUPTABLE_LUMINANCE = 0,
		BGAPI_LOOKUPTABLE_RED = 1,
		BGAPI_LOOKUPTABLE_GREEN = 2,
		BGAPI_LOOKUPTABLE_BLUE = 3,
	}

	/// <summary>
	/// The message arrives by ref, so the handler reads the caller's struct in place rather than a
	/// copy made for it.
	/// </summary>
	public delegate int BGAPI_MESSAGE_CALLBACK(
		object callBackOwner,
		ref BGAPI_Message message);

	/// <summary>
	/// Sequential layout keeps the fields in declared order when marshalled, and the native side
	/// reads them at those positions.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPI_Message
	{
		public uint uiDataLength;
		public ushort usCounter;
		/// <summary>
		/// The ushort has to be cast to read it as BGAPI_MessageId, because that enum is int-based;
		/// ids with no named member still cast, but Enum.IsDefined reports false.
		/// </summary>
		public ushort usId;
		/// <summary>
		/// If the two halves form one 64-bit stamp, it is ((ulong)uiTimestampHigh &lt;&lt; 32) |
		/// uiTimestampLow; for example, high 1 and low 5 give 4294967301.
		/// </summary>
		public uint uiTimestampHigh;
		public uint uiTimestampLow;
		public DATA data;

		/// <summary>
		/// Both fields sit at offset 0, so all and ioall are two readings of the same payload
		/// bytes, and writing through one changes what the other shows.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		public struct DATA
		{
			[FieldOffset(0)]
			public ALL all;

			[FieldOffset(0)]
			public IOALL ioall;

			public struct ALL
			{
				/// <summary>
				/// Marshalled inline as 140 uints, which is 560 bytes, and the array must hold
				/// exactly 140 elements when the struct is marshalled.
				/// </summary>
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 140)]
				public uint[] uiNotDefined;
			}

			public struct IOALL
			{
				/// <summary>
				/// The two ushorts take 4 bytes and the 139 uints take 556, so this view also
				/// covers 560 bytes and lines up with ALL.
				/// </summary>
				public ushort usInputState;
				public ushort usInputChanged;
				[MarshalAs(UnmanagedType.ByValArray, SizeConst = 139)]
				public uint[] uiNotDefined;
			}
		}
	}

	public enum BGAPI_MessageId
	{
		BGAPI_MESSAGEID_ALL = 0,
		BGAPI_MESSAGEID_IOALL = 1,
		BGAPI_MESSAGEID_ERROR = 10,
		BGAPI_MESSAGEID_EVENTLOST = 11,
		BGAPI_MESSAGEID_TEMPERATUREEXCEEDED = 12,
		BGAPI_MESSAGEID_HEARTBEATTIMEOUT = 13,
		BGAPI_MESSAGEID_TRIGGEROVERLAPPED = 14,
		BGAPI_MESSAGEID_TRIGGERSKIPPED = 15,
		BGAPI_MESSAGEID_EXPOSURESTART = 16,
		BGAPI_MESSAGEID_EXPOSUREEND = 17,
		BGAPI_MESSAGEID_TRIGGERREADY = 18,
		BGAPI_MESSAGEID_FRAMESTART = 19,
		BGAPI_MESSAGEID_FRAMEEND = 20,
		BGAPI_MESSAGEID_LINE0RISINGEDGE = 21,
		BGAPI_MESSAGEID_LINE0FALLINGEDGE = 22,
		BGAPI_MESSAGEID_LINE1RISINGEDGE = 23,
		BGAPI_MESSAGEID_LINE1FALLINGEDGE = 24,
		BGAPI_MESSAGEID_LINE2RISINGEDGE = 25,
		BGAPI_MESSAGEID_LINE2FALLINGEDGE = 26,
		BGAPI_MESSAGEID_LINE3RISINGEDGE = 27,
		BGAPI_MESSAGEID_LINE3FALLINGEDGE = 28,
		BGAPI_MESSAGEID_LINE4RISINGEDGE = 29,
		BGAPI_MESSAGEID_LINE4FALLINGEDGE = 30,
		BGAPI_MESSAGEID_LINE5RISINGEDGE = 31,
		BGAPI_MESSAGEID_LINE5FALLINGEDGE = 32,
		BGAPI_MESSAGEID_ENDOFSEQUENCEEXPOSURE = 33,
		BGAPI_MESSAGEID_PWMOVERPOWER0 = 34,
		BGAPI_MESSAGEID_PWMOVERPOWER1 = 35,
		BGAPI_MESSAGEID_PWMOVERPOWER2 = 36,
		BGAPI_MESSAGEID_PWMOVERPOWER3 = 37,
		BGAPI_MESSAGEID_TRIGGERSOFTWARE = 38,
		BGAPI_MESSAGEID_ACTION1 = 39,
		BGAPI_MESSAGEID_ACTION2 = 40,
		BGAPI_MESSAGEID_ACTION3 = 41,
		BGAPI_MESSAGEID_ACTION4 = 42,
		BGAPI_MESSAGEID_LINK0UP = 43,
		BGAPI_MESSAGEID_LINK0DOWN = 44,
		BGAPI_MESSAGEID_LINK1UP = 45,
		BGAPI_MESSAGEID_LINK1DOWN = 46,
		BGAPI_MESSAGEID_COUNTER1START = 50,
		BGAPI_MESSAGEID_COUNTER1END = 51,
		BGAPI_MESSAGEID_COUNTER2START = 52,
		BGAPI_MESSAGEID_COUNTER2END = 53,
		BGAPI_MESSAGEID_COUNTER3START = 54,
		BGAPI_MESSAGEID_COUNTER3END = 55,
		BGAPI_MESSAGEID_COUNTER4START = 56,
		BGAPI_MESSAGEID_COUNTER4END = 57,
		BGAPI_MESSAGEID_COUNTER5START = 58,
		BGAPI_MESSAGEID_COUNTER5END = 59,
		BGAPI_MESSAGEID_COUNTER6START = 60,
		BGAPI_MESSAGEID_COUNTER6END = 61,
		BGAPI_MESSAGEID_COUNTER7START = 62,
		BGAPI_MESSAGEID_COUNTER7END = 63,
		BGAPI_MESSAGEID_COUNTER8START = 65,
		BGAPI_MESSAGEID_COUNTER8END = 66,
		BGAPI_MESSAGEID_TIMER1START = 80,
		BGAPI_MESSAGEID_TIMER1END = 81,
		BGAPI_MESSAGEID_TIMER2START = 82,
		BGAPI_MESSAGEID_TIMER2END = 83,
		BGAPI_MESSAGEID_TIMER3START = 84,
		BGAPI_MESSAGEID_TIMER3END = 85,
		BGAPI_MESSAGEID_TIMER4START = 86,
		BGAPI_MESSAGEID_TIMER4END = 87,
		BGAPI_MESSAGEID_TIMER5START = 88,
		BGAPI_MESSAGEID_TIMER5END = 89,
		BGAPI_MESSAGEID_TIMER6START = 90,
		BGAPI_MESSAGEID_TIMER6END = 91,
		BGAPI_MESSAGEID_TIMER7START = 92,
		BGAPI_MESSAGEID_TIMER7END = 93,
		BGAPI_MESSAGEID_TIMER8START = 94,
		BGAPI_MESSAGEID_TIMER8END = 95,
		BGAPI_MESSAGEID_PRIMARYAPPLICATIONSWITCH = 96,
		BGAPI_MESSAGEID_EVENTDISCARDED = 97,
	}

	public enum BGAPI_MessageState
	{
		BGAPI_MESSAGESTATE_OFF = 0,
		BGAPI_MESSAGESTATE_ON = 1,
		BGAPI_MESSAGESTATE_DATA = 2,
	}

	/// <summary>
	/// Image is passed by ref, so the handler works on the caller's instance and not on a copy.
	/// </summary>
	public delegate int BGAPI_NOTIFY_CALLBACK(
		object callBackOwner,
		ref Image image);

	public delegate int BGAPI_PNP_CALLBACK(
		object callBackOwner,
		ref BGAPI_Pnp pnpevent);

	public enum BGAPI_PWM
	{
		BGAPI_PWM_0 = 0,
		BGAPI_PWM_1 = 1,
		BGAPI_PWM_2 = 2,
		BGAPI_PWM_3 = 3,
		BGAPI_PWM_4 = 4,
		BGAPI_PWM_5 = 5,
		BGAPI_PWM_6 = 6,
		BGAPI_PWM_7 = 7,
	}

	/// <summary>
	/// Same field order as BGAPI_ParameterInfoINTERNAL, with Value fields where the internal struct
	/// has pointers, so the two correspond field by field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPI_ParameterInfo
	{
		public int cbSize;
		public Value min;
		public Value max;
		public Value next;
		public Value prev;
	}

	/// <summary>
	/// IntPtr fields are 4 or 8 bytes depending on process bitness, so this struct is 20 bytes in a
	/// 32-bit process and 40 in a 64-bit one, where cbSize is padded to 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct BGAPI_ParameterInfoINTERNAL
	{
		public int cbSize;
		public IntPtr min;
		public IntPtr max;
		public IntPtr next; 
		public IntPtr prev;
	}

	public enum BGAPI_PnPEvent
	{
		BGAPI_PNPEVENT_DEVICEREMOVED = 0,
		BGAPI_PNPEVENT_DEVICEADD = 1,
		BGAPI_PNPEVENT_DEVICEHDMIREMOVED = 2,
		BGAPI_PNPEVENT_DEVICEHDMIADD = 3,
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPI_Pnp
	{
		public BGAPI_PnPEvent pnp_event;
		/// <summary>
		/// ByValTStr with the struct's default Ansi charset reserves 32 bytes inline, so at most 31
		/// characters plus the terminator survive and longer text is truncated.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string serialNumber;
	}

	public enum BGAPI_Polarity
	{
		BGAPI_POLARITY_LOW = 0,
		BGAPI_POLARITY_HIGH = 1,
	}

	public enum BGAPI_ProcessingUnit
	{
		BGAPI_PROCESSINGUNIT_HARDWARE = 0,
		BGAPI_PROCESSINGUNIT_SOFTWARE = 1,
	}

	public enum BGAPI_ReadoutMode
	{
		BGAPI_READOUTMODE_SEQUENTIAL = 0,
		BGAPI_READOUTMODE_OVERLAPPED = 1,
	}

	/// <summary>
	/// Marshalled size is 4 for cbSize plus 32 uints (8 named and 24 reserved) at 4 bytes each, for
	/// 132 bytes in total.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPI_Resend
	{
		public int cbSize;
		public GIGERESEND gigeresend;

		[StructLayout(LayoutKind.Sequential)]
		public struct GIGERESEND
		{
			public uint MaxResendsPerImage;
			public uint MaxResendsPerPacket;
			public uint FirstResendWaitPackets;
			public uint FirstResendWaitTime;
			public uint NextResendWaitPackets;
			public uint NextResendWaitTime;
			public uint FirstResendWaitPacketsDualLink;
			public uint NextResendWaitPacketsDualLink;
			/// <summary>
			/// Must hold exactly 24 elements when marshalled, because the slots are laid out inline
			/// after the eight named fields.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
			public uint[] reserved;
		}
	}

	public enum BGAPI_Scale
	{
		BGAPI_SCALE_DISABLE = 0,
		BGAPI_SCALE_REPLACE = 1,
		BGAPI_SCALE_BOX = 2,
		BGAPI_SCALE_BILIN = 3,
		BGAPI_SCALE_GAUSS = 4,
		BGAPI_SCALE_HAMMING = 5,
		BGAPI_SCALE_BLACKMAN = 6,		
	}

	/// <summary>
	/// The values are positions 0–4, not tap counts, so DUAL is 1 and SIXTEEN is 4.
	/// </summary>
	public enum BGAPI_SensorDigitizationTaps
	{
		BGAPI_SENSORDIGITIZATIONTAPS_SINGLE = 0,
		BGAPI_SENSORDIGITIZATIONTAPS_DUAL = 1,
		BGAPI_SENSORDIGITIZATIONTAPS_QUAD = 2,
		BGAPI_SENSORDIGITIZATIONTAPS_EIGHT = 3,
		BGAPI_SENSORDIGITIZATIONTAPS_SIXTEEN = 4,
	}

	public enum BGAPI_SequencerOutput
	{
		BGAPI_SEQUENCEROUTPUT_0 = 0,
		BGAPI_SEQUENCEROUTPUT_1 = 1,
		BGAPI_SEQUENCEROUTPUT_2 = 2,
		BGAPI_SEQUENCEROUTPUT_3 = 3,
		BGAPI_SEQUENCEROUTPUT_4 = 4,
		BGAPI_SEQUENCEROUTPUT_5 = 5,
		BGAPI_SEQUENCEROUTPUT_6 = 6,
		BGAPI_SEQUENCEROUTPUT_7 = 7,
	}

	/// <summary>
	/// No member is 0, so default(BGAPI_SequencerRunMode) and an unset field both hold an unnamed
	/// value.
	/// </summary>
	public enum BGAPI_SequencerRunMode
	{
		BGAPI_SEQUENCERRUNMODE_ONCEBYTRIGGER = 1,
		BGAPI_SEQUENCERRUNMODE_ONCEFREE = 2,
		BGAPI_SEQUENCERRUNMODE_CYCLEBYTRIGGER = 3,
		BGAPI_SEQUENCERRUNMODE_CYCLEFREE = 4,
	}

	public enum BGAPI_ShutterMode
	{
		BGAPI_SHUTTERMODE_GLOBAL = 0,
		BGAPI_SHUTTERMODE_ROLLING = 1,
		BGAPI_SHUTTERMODE_ROLLINGWITHGLOBALRESET = 2,
	}

	/// <summary>
	/// The message is a ref string, so the handler can replace the caller's string variable.
	/// </summary>
	public delegate int BGAPI_TRACE_CALLBACK(
		object callBackOwner,
		ref string tracemsg);

	public enum BGAPI_TemperatureSensor
	{
		BGAPI_TEMPERATURESENSOR_0 = 0,
		BGAPI_TEMPERATURESENSOR_1 = 1,
		BGAPI_TEMPERATURESENSOR_2 = 2,
		BGAPI_TEMPERATURESENSOR_3 = 3,
		BGAPI_TEMPERATURESENSOR_INHOUSE = 4,
	}

	public enum BGAPI_TestPattern
	{
		BGAPI_TESTPATTERN_HORI = 0,
		BGAPI_TESTPATTERN_VERT = 1,
		/// <summary>
		/// Value 2 is skipped, so the members are not a contiguous range.
		/// </summary>
		BGAPI_TESTPATTERN_VERTLINE = 3,
		BGAPI_TESTPATTERN_HORILINE = 4,
		BGAPI_TESTPATTERN_INTERFACE = 5,
	}

	/// <summary>
	/// Numbering starts at 1, so the timer number equals its value, and a default of 0 is not a
	/// named timer.
	/// </summary>
	public enum BGAPI_Timer
	{
		BGAPI_TIMER_1 = 1,
		BGAPI_TIMER_2 = 2,
		BGAPI_TIMER_3 = 3,
		BGAPI_TIMER_4 = 4,
		BGAPI_TIMER_5 = 5,
		BGAPI_TIMER_6 = 6,
		BGAPI_TIMER_7 = 7,
		BGAPI_TIMER_8 = 8,
	}

	/// <summary>
	/// Each value is the member's position 0–5, not the number in its name, so code should cast the
	/// enum instead of parsing the name.
	/// </summary>
	public enum BGAPI_ToFModulationFrequency
	{
		BGAPI_TOFMODULATIONFREQUENCY_14_5 = 0,
		BGAPI_TOFMODULATIONFREQUENCY_15 = 1,
		BGAPI_TOFMODULATIONFREQUENCY_15_5 = 2,
		BGAPI_TOFMODULATIONFREQUENCY_29 = 3,
		BGAPI_TOFMODULATIONFREQUENCY_30 = 4,
		BGAPI_TOFMODULATIONFREQUENCY_31 = 5,
	}

	public enum BGAPI_TraceSupport
	{
		BGAPI_TRACESUPPORT_GLOBAL = 0,
		BGAPI_TRACESUPPORT_CLASS = 1,
		BGAPI_TRACESUPPORT_INSTANCE = 2,
	}

	public enum BGAPI_TraceTarget
	{
		BGAPI_TRACETARGET_FILE = 0,
		BGAPI_TRACETARGET_DEBUGGER = 1,
		BGAPI_TRACETARGET_CALLBACK = 2,
	}

	/// <summary>
	/// HARDWAREn equals n for 1–8, the command triggers take 10–13, and ALL and OFF sit at 100 and
	/// 101, clear of both ranges.
	/// </summary>
	public enum BGAPI_TriggerSource
	{
		BGAPI_TRIGGERSOURCE_SOFTWARE = 0,
		BGAPI_TRIGGERSOURCE_HARDWARE1 = 1,
		BGAPI_TRIGGERSOURCE_HARDWARE2 = 2,
		BGAPI_TRIGGERSOURCE_HARDWARE3 = 3,
		BGAPI_TRIGGERSOURCE_HARDWARE4 = 4,
		BGAPI_TRIGGERSOURCE_HARDWARE5 = 5,
		BGAPI_TRIGGERSOURCE_HARDWARE6 = 6,
		BGAPI_TRIGGERSOURCE_HARDWARE7 = 7,
		BGAPI_TRIGGERSOURCE_HARDWARE8 = 8,
		BGAPI_TRIGGERSOURCE_COMMANDTRIGGER = 10,
		BGAPI_TRIGGERSOURCE_COMMANDTRIGGER2 = 11,
		BGAPI_TRIGGERSOURCE_COMMANDTRIGGER3 = 12,
		BGAPI_TRIGGERSOURCE_COMMANDTRIGGER4 = 13,
		BGAPI_TRIGGERSOURCE_EXPOSURESTART = 31,
		BGAPI_TRIGGERSOURCE_EXPOSUREEND = 32,
		BGAPI_TRIGGERSOURCE_FRAMESTART = 33,
		BGAPI_TRIGGERSOURCE_FRAMEEND = 34,
		BGAPI_TRIGGERSOURCE_TRIGGERSKIPPED = 35,
		BGAPI_TRIGGERSOURCE_ALL = 100,
		BGAPI_TRIGGERSOURCE_OFF = 101,
	}

	public enum BGAPI_Type
	{
		BGAPI_TYPE_UNDEF = 0,
		BGAPI_TYPE_BOOL = 1,
		BGAPI_TYPE_INT = 2,
		BGAPI_TYPE_FLOAT = 3,
		BGAPI_TYPE_STRING = 4,
		BGAPI_TYPE_BYTE = 5,
		BGAPI_TYPE_PTR = 6,
		BGAPI_TYPE_HANDLE = 7,
		BGAPI_TYPE_FEATURE = 8,
		BGAPI_TYPE_VALUE = 9,
	}

	public enum BGAPI_UserOutput
	{
		BGAPI_USEROUTPUT_0 = 0,
		BGAPI_USEROUTPUT_1 = 1,
		BGAPI_USEROUTPUT_2 = 2,
		BGAPI_USEROUTPUT_3 = 3,
		BGAPI_USEROUTPUT_4 = 4,
		BGAPI_USEROUTPUT_5 = 5,
		BGAPI_USEROUTPUT_6 = 6,
		BGAPI_USEROUTPUT_7 = 7,
	}

	/// <summary>
	/// Value 0 is the factory set, and the user sets are numbered 1–3 to match their names.
	/// </summary>
	public enum BGAPI_UserSet
	{
		BGAPI_USERSET_FACTORYSETTINGS = 0,
		BGAPI_USERSET_1 = 1,
		BGAPI_USERSET_2 = 2,
		BGAPI_USERSET_3 = 3,
	}

	/// <summary>
	/// Ids run contiguously from 0 to 35, unlike most enums in this file.
	/// </summary>
	public enum BGAPI_ValueId
	{
        BGAPI_VALUEID_DEFAULT = 0,
        BGAPI_VALUEID_NAME = 1,
        BGAPI_VALUEID_ONOFF = 2,
        BGAPI_VALUEID_TOP = 3,
        BGAPI_VALUEID_LEFT = 4,
        BGAPI_VALUEID_RIGHT = 5,
        BGAPI_VALUEID_BOTTOM = 6,
        BGAPI_VALUEID_OFFX = 7,
        BGAPI_VALUEID_OFFY = 8,
        BGAPI_VALUEID_SIZEX = 9,
        BGAPI_VALUEID_SIZEY = 10,
        BGAPI_VALUEID_WIDTH = 11,
        BGAPI_VALUEID_HEIGHT = 12,
        BGAPI_VALUEID_INDEX = 13,
        BGAPI_VALUEID_IDENTIFIER = 14,
        BGAPI_VALUEID_ENUMERATOR = 15,
        BGAPI_VALUEID_BYTESPERPIXEL = 16,
        BGAPI_VALUEID_BITSPERPIXEL = 17,
        BGAPI_VALUEID_CANALS = 18,
        BGAPI_VALUEID_PLANES = 19,
        BGAPI_VALUEID_MASKREAD = 20,
        BGAPI_VALUEID_MASKWRITE = 21,
        BGAPI_VALUEID_TARGET = 22,
        BGAPI_VALUEID_EXECUTE = 23,
        BGAPI_VALUEID_CANAL0 = 24,
        BGAPI_VALUEID_CANAL1 = 25,
        BGAPI_VALUEID_CANAL2 = 26,
        BGAPI_VALUEID_CANAL3 = 27,
        BGAPI_VALUEID_SCALEFACTORX = 28,
        BGAPI_VALUEID_SCALEFACTORY = 29,
        BGAPI_VALUEID_MINPACKETSIZE = 30,
        BGAPI_VALUEID_MAXPACKETSIZE = 31,
        BGAPI_VALUEID_COLOR = 32,
        BGAPI_VALUEID_PIXELFORMAT = 33,
        BGAPI_VALUEID_NUMBEROF = 34,
        BGAPI_VALUEID_FLAG = 35,
	}

	/// <summary>
	/// Marshalled size with the Ansi charset is 16 bytes for cbSize and the three int enums, 256 +
	/// 32 for the inline strings, and 4 for multiplier, for 308 bytes in total.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BGAPI_ValueInfo
	{
		public int cbSize;
		public BGAPI_ValueId id;
		public BGAPI_Type type;
		public BGAPI_ValueType vtype;
		/// <summary>
		/// Inline buffer of 256 characters, so at most 255 characters are kept, and longer
		/// descriptions are cut when marshalled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string description;
		/// <summary>
		/// Inline buffer of 32 characters, so at most 31 characters are kept.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string unitdescription;
		public float multiplier;
	}

	/// <summary>
	/// Values 0–4 are contiguous, so the enum's default of 0 is SINGLE.
	/// </summary>
	public enum BGAPI_ValueType
	{
		BGAPI_VALUETYPE_SINGLE = 0,
		BGAPI_VALUETYPE_LIST = 1,
		BGAPI_VALUETYPE_ARRAY = 2,
		BGAPI_VALUETYPE_LARGEARRAY = 3,
		BGAPI_VALUETYPE_MATRIX = 4,
	}
}
