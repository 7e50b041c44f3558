/*
 * Reads and sets camera features on a Camera instance: I/O line activation, delay, pulse delay and
 * width, retrigger time, gate and inversion; action commands and their sender side; chunk mode and
 * flip type; automatic exposure and gain; the L, a and b offsets and gains; transmission delay;
 * scaling factors; and timers and counters. Each method passes the instance's internalIntPtr as
 * the first argument to the matching BGAPI_Camera_ function and returns that function's int result
 * unchanged. Getters first write Marshal.SizeOf of every ref structure into its cbSize field and
 * then pass the structures by reference, so results land in the caller's own variables. Setters
 * forward their arguments with no range, null or ordering checks in managed code.
 */
using System;
using System.Runtime.InteropServices;
namespace BGAPI
{

public partial class Camera
{
    /// <summary>
    /// Forwards the line and activation enum values exactly as given. The returned int is the
    /// callee's status, and no exception is raised here on failure.
    /// </summary>
    public int setLineActivation(BGAPI_Line line, BGAPI_Activation tActivation)
    {
		return BGAPI_Camera_setLineActivation(internalIntPtr,line,tActivation);
    }

    /// <summary>
    /// Fills pstate and tDelay in place. Both cbSize fields are written before the call, and
    /// because the parameters are ref, the caller's structs keep those sizes after the method
    /// returns.
    /// </summary>
    public int getLineDelay(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDelay)
    {
        // Marshal.SizeOf on a struct value gives the size of its marshaled layout, which is the
        // same for every instance of the type, so the current contents of pstate do not change the
        // result.
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tDelay.cbSize = Marshal.SizeOf(tDelay);
		// The call comes only after both sizes are set. If it came first, the callee would see
		// whatever cbSize the caller left, for example zero in a default-initialized struct.
		return BGAPI_Camera_getLineDelay(internalIntPtr,line,ref pstate,ref tDelay);
    }

    /// <summary>
    /// delay is UInt32 here, while the timer setters below take int, so line delay can be given
    /// values above int.MaxValue and timer delay cannot.
    /// </summary>
    public int setLineDelay(BGAPI_Line line, UInt32 delay)
    {
		return BGAPI_Camera_setLineDelay(internalIntPtr,line,delay);
    }

    /// <summary>
    /// The selectable time bases come back as a list structure rather than a range. The matching
    /// setter names the chosen time base with a BGAPI_Line value.
    /// </summary>
    public int getLineDelayTimeBase(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tTimeBaseLines)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tTimeBaseLines.cbSize = Marshal.SizeOf(tTimeBaseLines);
		return BGAPI_Camera_getLineDelayTimeBase(internalIntPtr,line,ref pstate,ref tTimeBaseLines);
    }

    /// <summary>
    /// Arguments go in the order line, then timebaseline. Swapping them configures the other line.
    /// </summary>
    public int setLineDelayTimeBase(BGAPI_Line line, BGAPI_Line timebaseline)
    {
		return BGAPI_Camera_setLineDelayTimeBase(internalIntPtr,line,timebaseline);
    }

    /// <summary>
    /// The divider is read into a single-value TypeINT structure, not a range as in getLineDelay.
    /// </summary>
    public int getLineDelayClockRateDivider(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tClockRateDivider)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tClockRateDivider.cbSize = Marshal.SizeOf(tClockRateDivider);
		return BGAPI_Camera_getLineDelayClockRateDivider(internalIntPtr,line,ref pstate,ref tClockRateDivider);
    }

    /// <summary>
    /// The divider is a signed int passed as is, so zero or negative values reach the callee
    /// unchanged.
    /// </summary>
    public int setLineDelayClockRateDivider(BGAPI_Line line, int clockratedivider)
    {
		return BGAPI_Camera_setLineDelayClockRateDivider(internalIntPtr,line,clockratedivider);
    }

    /// <summary>
    /// Reads into a range structure, with pstate and tActionCommands sized in the same order as the
    /// other getters.
    /// </summary>
    public int getActionCommands(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tActionCommands)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tActionCommands.cbSize = Marshal.SizeOf(tActionCommands);
		return BGAPI_Camera_getActionCommands(internalIntPtr,ref pstate,ref tActionCommands);
    }

    /// <summary>
    /// Three structures are sized here: the state and two separate value structures. The key and
    /// mask return separately, matching the two UInt32 parameters of setActionCommand.
    /// </summary>
    public int getActionCommand(UInt32 actioncommand, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tGroupKey, ref BGAPIX_TypeINT tGroupMask)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tGroupKey.cbSize = Marshal.SizeOf(tGroupKey);
        tGroupMask.cbSize = Marshal.SizeOf(tGroupMask);
		return BGAPI_Camera_getActionCommand(internalIntPtr,actioncommand,ref pstate,ref tGroupKey,ref tGroupMask);
    }

    /// <summary>
    /// groupkey and groupmask are passed as separate UInt32 values, with no masking or combining in
    /// managed code.
    /// </summary>
    public int setActionCommand(UInt32 actioncommand, UInt32 groupkey, UInt32 groupmask)
    {
		return BGAPI_Camera_setActionCommand(internalIntPtr,actioncommand,groupkey,groupmask);
    }

    /// <summary>
    /// Takes no action command index, unlike setActionCommand and setSenderActionCommand, so it is
    /// not tied to one command.
    /// </summary>
    public int setActionDeviceKey(UInt32 devicekey)
    {
		return BGAPI_Camera_setActionDeviceKey(internalIntPtr,devicekey);
    }

    /// <summary>
    /// Sender-side counterpart of getActionCommands, with the same structure types and the same
    /// sizing before the call.
    /// </summary>
    public int getSenderActionCommands(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tActionCommands)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tActionCommands.cbSize = Marshal.SizeOf(tActionCommands);
		return BGAPI_Camera_getSenderActionCommands(internalIntPtr,ref pstate,ref tActionCommands);
    }

    /// <summary>
    /// Same shape as getActionCommand, including sizing all three structures, but it calls the
    /// sender-side function.
    /// </summary>
    public int getSenderActionCommand(UInt32 actioncommand, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tGroupKey, ref BGAPIX_TypeINT tGroupMask)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tGroupKey.cbSize = Marshal.SizeOf(tGroupKey);
        tGroupMask.cbSize = Marshal.SizeOf(tGroupMask);
		return BGAPI_Camera_getSenderActionCommand(internalIntPtr,actioncommand,ref pstate,ref tGroupKey,ref tGroupMask);
    }

    /// <summary>
    /// Unlike setActionCommand, this also takes a devicekey, passed right after actioncommand and
    /// ahead of the group key and mask.
    /// </summary>
    public int setSenderActionCommand(UInt32 actioncommand, UInt32 devicekey, UInt32 groupkey, UInt32 groupmask)
    {
		return BGAPI_Camera_setSenderActionCommand(internalIntPtr,actioncommand,devicekey,groupkey,groupmask);
    }

    /// <summary>
    /// The count returns in tNumberOf. getSenderResponder takes an index for the same action
    /// command, and that index is not checked against this count here.
    /// </summary>
    public int getSenderNumberOfResponder(UInt32 actioncommand, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tNumberOf)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tNumberOf.cbSize = Marshal.SizeOf(tNumberOf);
		return BGAPI_Camera_getSenderNumberOfResponder(internalIntPtr,actioncommand,ref pstate,ref tNumberOf);
    }

    /// <summary>
    /// index is a signed int forwarded unchanged, so a negative or too-large value reaches the
    /// callee. Responder data returns in a byte-array structure whose cbSize is set first.
    /// </summary>
    public int getSenderResponder(UInt32 actioncommand, int index, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayBYTE tResponder)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tResponder.cbSize = Marshal.SizeOf(tResponder);
		return BGAPI_Camera_getSenderResponder(internalIntPtr,actioncommand,index,ref pstate,ref tResponder);
    }

    /// <summary>
    /// The responder byte array goes in as an argument with no length or size field set in managed
    /// code.
    /// </summary>
    public int doSenderResponderListAdd(UInt32 actioncommand, Byte[] responder)
    {
		return BGAPI_Camera_doSenderResponderListAdd(internalIntPtr,actioncommand,responder);
    }

    /// <summary>
    /// Takes only the action command, so it addresses the whole responder list for that command
    /// rather than one entry.
    /// </summary>
    public int doSenderResponderListReset(UInt32 actioncommand)
    {
		return BGAPI_Camera_doSenderResponderListReset(internalIntPtr,actioncommand);
    }

    /// <summary>
    /// Timeout and retry return through two separate value structures, each sized before the call
    /// together with pstate.
    /// </summary>
    public int getSenderAbortConditions(UInt32 actioncommand, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tTimeout, ref BGAPIX_TypeINT tRetry)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tTimeout.cbSize = Marshal.SizeOf(tTimeout);
        tRetry.cbSize = Marshal.SizeOf(tRetry);
		return BGAPI_Camera_getSenderAbortConditions(internalIntPtr,actioncommand,ref pstate,ref tTimeout,ref tRetry);
    }

    /// <summary>
    /// timeout and retry are both signed ints passed as given, so negative values are not rejected
    /// here.
    /// </summary>
    public int setSenderAbortConditions(UInt32 actioncommand, int timeout, int retry)
    {
		return BGAPI_Camera_setSenderAbortConditions(internalIntPtr,actioncommand,timeout,retry);
    }

    /// <summary>
    /// Only pstate is sized and filled. Unlike most getters here, there is no separate value
    /// structure.
    /// </summary>
    public int getChunckMode(ref BGAPI_FeatureState pstate)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
		return BGAPI_Camera_getChunckMode(internalIntPtr,ref pstate);
    }

    /// <summary>
    /// The bool is forwarded directly as enable.
    /// </summary>
    public int setChunckMode(bool enable)
    {
		return BGAPI_Camera_setChunckMode(internalIntPtr,enable);
    }

    /// <summary>
    /// Starts the pulse delay group, which has the same shape as the line delay group: a range
    /// value, a list of time bases and a single divider value, each with a setter.
    /// </summary>
    public int getLinePulseDelay(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tPulseDelay)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tPulseDelay.cbSize = Marshal.SizeOf(tPulseDelay);
		return BGAPI_Camera_getLinePulseDelay(internalIntPtr,line,ref pstate,ref tPulseDelay);
    }

    /// <summary>
    /// pulsedelay is UInt32, like the line delay, not int like the timer values.
    /// </summary>
    public int setLinePulseDelay(BGAPI_Line line, UInt32 pulsedelay)
    {
		return BGAPI_Camera_setLinePulseDelay(internalIntPtr,line,pulsedelay);
    }

    /// <summary>
    /// Lists the time bases available for the pulse delay of the given line.
    /// </summary>
    public int getLinePulseDelayTimeBase(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tTimeBaseLines)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tTimeBaseLines.cbSize = Marshal.SizeOf(tTimeBaseLines);
		return BGAPI_Camera_getLinePulseDelayTimeBase(internalIntPtr,line,ref pstate,ref tTimeBaseLines);
    }

    /// <summary>
    /// The time base is another BGAPI_Line value, in the same argument order as
    /// setLineDelayTimeBase.
    /// </summary>
    public int setLinePulseDelayTimeBase(BGAPI_Line line, BGAPI_Line timebaseline)
    {
		return BGAPI_Camera_setLinePulseDelayTimeBase(internalIntPtr,line,timebaseline);
    }

    /// <summary>
    /// The divider comes back as a single value, not a range.
    /// </summary>
    public int getLinePulseDelayClockRateDivider(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tClockRateDivider)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tClockRateDivider.cbSize = Marshal.SizeOf(tClockRateDivider);
		return BGAPI_Camera_getLinePulseDelayClockRateDivider(internalIntPtr,line,ref pstate,ref tClockRateDivider);
    }

    /// <summary>
    /// The signed divider is forwarded unchanged.
    /// </summary>
    public int setLinePulseDelayClockRateDivider(BGAPI_Line line, int clockratedivider)
    {
		return BGAPI_Camera_setLinePulseDelayClockRateDivider(internalIntPtr,line,clockratedivider);
    }

    /// <summary>
    /// Starts the pulse width group, which repeats the pulse delay pattern.
    /// </summary>
    public int getLinePulseWidth(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tPulseWidth)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tPulseWidth.cbSize = Marshal.SizeOf(tPulseWidth);
		return BGAPI_Camera_getLinePulseWidth(internalIntPtr,line,ref pstate,ref tPulseWidth);
    }

    /// <summary>
    /// pulsewidth is UInt32 and is forwarded without checking it against the range from
    /// getLinePulseWidth.
    /// </summary>
    public int setLinePulseWidth(BGAPI_Line line, UInt32 pulsewidth)
    {
		return BGAPI_Camera_setLinePulseWidth(internalIntPtr,line,pulsewidth);
    }

    /// <summary>
    /// Time bases for the pulse width return as a list structure.
    /// </summary>
    public int getLinePulseWidthTimeBase(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tTimeBaseLines)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tTimeBaseLines.cbSize = Marshal.SizeOf(tTimeBaseLines);
		return BGAPI_Camera_getLinePulseWidthTimeBase(internalIntPtr,line,ref pstate,ref tTimeBaseLines);
    }

    /// <summary>
    /// Sets the pulse width time base with a BGAPI_Line value.
    /// </summary>
    public int setLinePulseWidthTimeBase(BGAPI_Line line, BGAPI_Line timebaseline)
    {
		return BGAPI_Camera_setLinePulseWidthTimeBase(internalIntPtr,line,timebaseline);
    }

    /// <summary>
    /// The pulse width divider is read as a single TypeINT value.
    /// </summary>
    public int getLinePulseWidthClockRateDivider(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tClockRateDivider)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tClockRateDivider.cbSize = Marshal.SizeOf(tClockRateDivider);
		return BGAPI_Camera_getLinePulseWidthClockRateDivider(internalIntPtr,line,ref pstate,ref tClockRateDivider);
    }

    /// <summary>
    /// The signed divider is forwarded as given.
    /// </summary>
    public int setLinePulseWidthClockRateDivider(BGAPI_Line line, int clockratedivider)
    {
		return BGAPI_Camera_setLinePulseWidthClockRateDivider(internalIntPtr,line,clockratedivider);
    }

    /// <summary>
    /// Gate modes return as an integer list structure, while setLineGate takes a BGAPI_LineGate
    /// enum.
    /// </summary>
    public int getLineGate(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tGateMode)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tGateMode.cbSize = Marshal.SizeOf(tGateMode);
		return BGAPI_Camera_getLineGate(internalIntPtr,line,ref pstate,ref tGateMode);
    }

    /// <summary>
    /// The enum value goes through without conversion.
    /// </summary>
    public int setLineGate(BGAPI_Line line, BGAPI_LineGate gatemode)
    {
		return BGAPI_Camera_setLineGate(internalIntPtr,line,gatemode);
    }

    /// <summary>
    /// Starts the retrigger group, which has the same range, time base list and divider structure
    /// as the delay groups.
    /// </summary>
    public int getLineReTriggerTime(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tReTriggerTime)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tReTriggerTime.cbSize = Marshal.SizeOf(tReTriggerTime);
		return BGAPI_Camera_getLineReTriggerTime(internalIntPtr,line,ref pstate,ref tReTriggerTime);
    }

    /// <summary>
    /// retriggertime is UInt32 and is forwarded unchanged.
    /// </summary>
    public int setLineReTriggerTime(BGAPI_Line line, UInt32 retriggertime)
    {
		return BGAPI_Camera_setLineReTriggerTime(internalIntPtr,line,retriggertime);
    }

    /// <summary>
    /// The retrigger time bases return as a list structure.
    /// </summary>
    public int getLineReTriggerTimeBase(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tTimeBaseLines)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tTimeBaseLines.cbSize = Marshal.SizeOf(tTimeBaseLines);
		return BGAPI_Camera_getLineReTriggerTimeBase(internalIntPtr,line,ref pstate,ref tTimeBaseLines);
    }

    /// <summary>
    /// The time base is again a BGAPI_Line value.
    /// </summary>
    public int setLineReTriggerTimeBase(BGAPI_Line line, BGAPI_Line timebaseline)
    {
		return BGAPI_Camera_setLineReTriggerTimeBase(internalIntPtr,line,timebaseline);
    }

    /// <summary>
    /// The retrigger divider is read as a single value.
    /// </summary>
    public int getLineReTriggerClockRateDivider(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tClockRateDivider)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tClockRateDivider.cbSize = Marshal.SizeOf(tClockRateDivider);
		return BGAPI_Camera_getLineReTriggerClockRateDivider(internalIntPtr,line,ref pstate,ref tClockRateDivider);
    }

    /// <summary>
    /// The signed divider is forwarded as given.
    /// </summary>
    public int setLineReTriggerClockRateDivider(BGAPI_Line line, int clockratedivider)
    {
		return BGAPI_Camera_setLineReTriggerClockRateDivider(internalIntPtr,line,clockratedivider);
    }

    /// <summary>
    /// TypeBOOL is used only here among these getters, because the inverter is an on/off value.
    /// </summary>
    public int getLineInverter(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeBOOL tInverted)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tInverted.cbSize = Marshal.SizeOf(tInverted);
		return BGAPI_Camera_getLineInverter(internalIntPtr,line,ref pstate,ref tInverted);
    }

    /// <summary>
    /// binvert is passed directly with no conversion.
    /// </summary>
    public int setLineInverter(BGAPI_Line line, bool binvert)
    {
		return BGAPI_Camera_setLineInverter(internalIntPtr,line,binvert);
    }

    /// <summary>
    /// Flip types return as a list structure, and setFlipType takes a BGAPI_FlipType enum.
    /// </summary>
    public int getFlipType(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tFlipType)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tFlipType.cbSize = Marshal.SizeOf(tFlipType);
		return BGAPI_Camera_getFlipType(internalIntPtr,ref pstate,ref tFlipType);
    }

    public int setFlipType(BGAPI_FlipType fliptype)
    {
		return BGAPI_Camera_setFlipType(internalIntPtr,fliptype);
    }

    /// <summary>
    /// Selects automatic exposure by a BGAPI_ProcessingUnit value. The getter reports the choices
    /// as an integer list.
    /// </summary>
    public int setExposureAuto(BGAPI_ProcessingUnit processingunit)
    {
		return BGAPI_Camera_setExposureAuto(internalIntPtr,processingunit);
    }

    public int getExposureAuto(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tProcessingUnit)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tProcessingUnit.cbSize = Marshal.SizeOf(tProcessingUnit);
		return BGAPI_Camera_getExposureAuto(internalIntPtr,ref pstate,ref tProcessingUnit);
    }

    /// <summary>
    /// The automatic exposure mode is set separately from the processing unit, using a
    /// BGAPI_AutomaticMode value.
    /// </summary>
    public int setExposureAutoMode(BGAPI_AutomaticMode automode)
    {
		return BGAPI_Camera_setExposureAutoMode(internalIntPtr,automode);
    }

    public int getExposureAutoMode(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAutoMode)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tAutoMode.cbSize = Marshal.SizeOf(tAutoMode);
		return BGAPI_Camera_getExposureAutoMode(internalIntPtr,ref pstate,ref tAutoMode);
    }

    /// <summary>
    /// brightinpercent is a float passed as given. The getter below reports it in a float range
    /// structure.
    /// </summary>
    public int setExposureAutoBrightness(float brightinpercent)
    {
		return BGAPI_Camera_setExposureAutoBrightness(internalIntPtr,brightinpercent);
    }

    public int getExposureAutoBrightness(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tBrightInPercent)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tBrightInPercent.cbSize = Marshal.SizeOf(tBrightInPercent);
		return BGAPI_Camera_getExposureAutoBrightness(internalIntPtr,ref pstate,ref tBrightInPercent);
    }

    /// <summary>
    /// The four edges go as separate ints in left, top, right, bottom order. getExposureAutoROI
    /// returns them in one TypeROI structure, and no left-before-right or top-before-bottom check
    /// happens here.
    /// </summary>
    public int setExposureAutoROI(int left, int top, int right, int bottom)
    {
		return BGAPI_Camera_setExposureAutoROI(internalIntPtr,left,top,right,bottom);
    }

    /// <summary>
    /// Fills a single ROI structure after sizing it and pstate.
    /// </summary>
    public int getExposureAutoROI(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeROI tROI)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tROI.cbSize = Marshal.SizeOf(tROI);
		return BGAPI_Camera_getExposureAutoROI(internalIntPtr,ref pstate,ref tROI);
    }

    /// <summary>
    /// The minimum and maximum are set by separate calls, and no check that minimum is at most
    /// maximum is made here.
    /// </summary>
    public int setExposureAutoMinimum(int minexposure)
    {
		return BGAPI_Camera_setExposureAutoMinimum(internalIntPtr,minexposure);
    }

    /// <summary>
    /// Reads the minimum's allowed range as an integer range.
    /// </summary>
    public int getExposureAutoMinimum(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tMinExposure)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tMinExposure.cbSize = Marshal.SizeOf(tMinExposure);
		return BGAPI_Camera_getExposureAutoMinimum(internalIntPtr,ref pstate,ref tMinExposure);
    }

    /// <summary>
    /// The maximum is a signed int forwarded unchanged.
    /// </summary>
    public int setExposureAutoMaximum(int maxexposure)
    {
		return BGAPI_Camera_setExposureAutoMaximum(internalIntPtr,maxexposure);
    }

    /// <summary>
    /// Reads the maximum's allowed range as an integer range.
    /// </summary>
    public int getExposureAutoMaximum(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tMaxExposure)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tMaxExposure.cbSize = Marshal.SizeOf(tMaxExposure);
		return BGAPI_Camera_getExposureAutoMaximum(internalIntPtr,ref pstate,ref tMaxExposure);
    }

    /// <summary>
    /// Starts the OffsetL, Offseta and Offsetb trio. Each has an integer range getter and an int
    /// setter of identical shape.
    /// </summary>
    public int getOffsetL(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tOffsetL)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tOffsetL.cbSize = Marshal.SizeOf(tOffsetL);
		return BGAPI_Camera_getOffsetL(internalIntPtr,ref pstate,ref tOffsetL);
    }

    /// <summary>
    /// offsetL is forwarded as given.
    /// </summary>
    public int setOffsetL(int offsetL)
    {
		return BGAPI_Camera_setOffsetL(internalIntPtr,offsetL);
    }

    /// <summary>
    /// Same as getOffsetL, for Offseta.
    /// </summary>
    public int getOffseta(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tOffseta)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tOffseta.cbSize = Marshal.SizeOf(tOffseta);
		return BGAPI_Camera_getOffseta(internalIntPtr,ref pstate,ref tOffseta);
    }

    public int setOffseta(int offseta)
    {
		return BGAPI_Camera_setOffseta(internalIntPtr,offseta);
    }

    /// <summary>
    /// Same as getOffsetL, for Offsetb.
    /// </summary>
    public int getOffsetb(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tOffsetb)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tOffsetb.cbSize = Marshal.SizeOf(tOffsetb);
		return BGAPI_Camera_getOffsetb(internalIntPtr,ref pstate,ref tOffsetb);
    }

    public int setOffsetb(int offsetb)
    {
		return BGAPI_Camera_setOffsetb(internalIntPtr,offsetb);
    }

    /// <summary>
    /// Starts the GainL, Gaina and Gainb trio, which mirrors the offsets but uses float ranges and
    /// float setters.
    /// </summary>
    public int getGainL(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tGainL)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tGainL.cbSize = Marshal.SizeOf(tGainL);
		return BGAPI_Camera_getGainL(internalIntPtr,ref pstate,ref tGainL);
    }

    public int setGainL(float gainL)
    {
		return BGAPI_Camera_setGainL(internalIntPtr,gainL);
    }

    /// <summary>
    /// Same as getGainL, for Gaina.
    /// </summary>
    public int getGaina(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tGaina)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tGaina.cbSize = Marshal.SizeOf(tGaina);
		return BGAPI_Camera_getGaina(internalIntPtr,ref pstate,ref tGaina);
    }

    public int setGaina(float gaina)
    {
		return BGAPI_Camera_setGaina(internalIntPtr,gaina);
    }

    /// <summary>
    /// Same as getGainL, for Gainb.
    /// </summary>
    public int getGainb(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tGainb)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tGainb.cbSize = Marshal.SizeOf(tGainb);
		return BGAPI_Camera_getGainb(internalIntPtr,ref pstate,ref tGainb);
    }

    public int setGainb(float gainb)
    {
		return BGAPI_Camera_setGainb(internalIntPtr,gainb);
    }

    /// <summary>
    /// Transmission delay is a signed int, unlike the UInt32 line delays.
    /// </summary>
    public int setTransmissionDelay(int delay)
    {
		return BGAPI_Camera_setTransmissionDelay(internalIntPtr,delay);
    }

    /// <summary>
    /// Reads the transmission delay's allowed range as an integer range.
    /// </summary>
    public int getTransmissionDelay(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDelay)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tDelay.cbSize = Marshal.SizeOf(tDelay);
		return BGAPI_Camera_getTransmissionDelay(internalIntPtr,ref pstate,ref tDelay);
    }

    /// <summary>
    /// X and Y scaling factors are set by separate calls, each a float passed unchanged.
    /// </summary>
    public int setScalingFactorX(float xfactor)
    {
		return BGAPI_Camera_setScalingFactorX(internalIntPtr,xfactor);
    }

    /// <summary>
    /// Reads the X factor into a float range structure.
    /// </summary>
    public int getScalingFactorX(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tFactorX)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tFactorX.cbSize = Marshal.SizeOf(tFactorX);
		return BGAPI_Camera_getScalingFactorX(internalIntPtr,ref pstate,ref tFactorX);
    }

    /// <summary>
    /// Sets the Y factor independently of the X factor.
    /// </summary>
    public int setScalingFactorY(float yfactor)
    {
		return BGAPI_Camera_setScalingFactorY(internalIntPtr,yfactor);
    }

    /// <summary>
    /// Reads the Y factor into a float range structure.
    /// </summary>
    public int getScalingFactorY(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tFactorY)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tFactorY.cbSize = Marshal.SizeOf(tFactorY);
		return BGAPI_Camera_getScalingFactorY(internalIntPtr,ref pstate,ref tFactorY);
    }

    /// <summary>
    /// The timers available on the camera return as an integer array structure, not a range or
    /// list.
    /// </summary>
    public int getTimers(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tTimer)
    {
        pstate.cbSize    = Marshal.SizeOf(pstate);
        tTimer.cbSize = Marshal.SizeOf(tTimer);
		return BGAPI_Camera_getTimers(internalIntPtr,ref pstate,ref tTimer);
    }

    /// <summary>
    /// The timer is chosen by a BGAPI_Timer value, and its duration is read as an integer range.
    /// </summary>
    public int getTimerDuration(BGAPI_Timer timer, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDuration)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tDuration.cbSize = Marshal.SizeOf(tDuration);
		return BGAPI_Camera_getTimerDuration(internalIntPtr,timer,ref pstate,ref tDuration);
    }

    /// <summary>
    /// duration is a signed int forwarded unchanged.
    /// </summary>
    public int setTimerDuration(BGAPI_Timer timer, int duration)
    {
		return BGAPI_Camera_setTimerDuration(internalIntPtr,timer,duration);
    }

    /// <summary>
    /// Reads the timer delay range for the given timer.
    /// </summary>
    public int getTimerDelay(BGAPI_Timer timer, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDelay)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tDelay.cbSize = Marshal.SizeOf(tDelay);
		return BGAPI_Camera_getTimerDelay(internalIntPtr,timer,ref pstate,ref tDelay);
    }

    /// <summary>
    /// The timer delay is an int, whereas setLineDelay takes UInt32.
    /// </summary>
    public int setTimerDelay(BGAPI_Timer timer, int delay)
    {
		return BGAPI_Camera_setTimerDelay(internalIntPtr,timer,delay);
    }

    /// <summary>
    /// Trigger sources for the timer return as an integer list.
    /// </summary>
    public int getTimerTriggerSource(BGAPI_Timer timer, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tSource)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tSource.cbSize = Marshal.SizeOf(tSource);
		return BGAPI_Camera_getTimerTriggerSource(internalIntPtr,timer,ref pstate,ref tSource);
    }

    /// <summary>
    /// Uses BGAPI_TriggerSource, the same enum that setCounterEventSource takes.
    /// </summary>
    public int setTimerTriggerSource(BGAPI_Timer timer, BGAPI_TriggerSource source)
    {
		return BGAPI_Camera_setTimerTriggerSource(internalIntPtr,timer,source);
    }

    /// <summary>
    /// Reads the activation choices for the timer trigger as a list.
    /// </summary>
    public int getTimerTriggerActivation(BGAPI_Timer timer, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tActivation)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tActivation.cbSize = Marshal.SizeOf(tActivation);
		return BGAPI_Camera_getTimerTriggerActivation(internalIntPtr,timer,ref pstate,ref tActivation);
    }

    /// <summary>
    /// Uses the same BGAPI_Activation enum as setLineActivation.
    /// </summary>
    public int setTimerTriggerActivation(BGAPI_Timer timer, BGAPI_Activation activation)
    {
		return BGAPI_Camera_setTimerTriggerActivation(internalIntPtr,timer,activation);
    }

    /// <summary>
    /// The gain automatic mode uses the same BGAPI_AutomaticMode enum as the exposure automatic
    /// mode.
    /// </summary>
    public int setGainAutoMode(BGAPI_AutomaticMode automode)
    {
		return BGAPI_Camera_setGainAutoMode(internalIntPtr,automode);
    }

    /// <summary>
    /// Reads the gain automatic mode choices as an integer list.
    /// </summary>
    public int getGainAutoMode(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAutoMode)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tAutoMode.cbSize = Marshal.SizeOf(tAutoMode);
		return BGAPI_Camera_getGainAutoMode(internalIntPtr,ref pstate,ref tAutoMode);
    }

    /// <summary>
    /// maxgain is a float and is forwarded as given.
    /// </summary>
    public int setGainAutoMaximum(float maxgain)
    {
		return BGAPI_Camera_setGainAutoMaximum(internalIntPtr,maxgain);
    }

    /// <summary>
    /// Reads the maximum gain into a float range structure.
    /// </summary>
    public int getGainAutoMaximum(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tMaxGain)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tMaxGain.cbSize = Marshal.SizeOf(tMaxGain);
		return BGAPI_Camera_getGainAutoMaximum(internalIntPtr,ref pstate,ref tMaxGain);
    }

    /// <summary>
    /// Available counters return as an integer array, like getTimers.
    /// </summary>
    public int getCounters(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tCounter)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tCounter.cbSize = Marshal.SizeOf(tCounter);
		return BGAPI_Camera_getCounters(internalIntPtr,ref pstate,ref tCounter);
    }

    /// <summary>
    /// The counter value is read as an integer range for the counter chosen by BGAPI_Counter.
    /// </summary>
    public int getCounter(BGAPI_Counter counter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tValue)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tValue.cbSize = Marshal.SizeOf(tValue);
		return BGAPI_Camera_getCounter(internalIntPtr,counter,ref pstate,ref tValue);
    }

    /// <summary>
    /// value is a signed int written straight through to the selected counter.
    /// </summary>
    public int setCounter(BGAPI_Counter counter, int value)
    {
		return BGAPI_Camera_setCounter(internalIntPtr,counter,value);
    }

    /// <summary>
    /// Event sources return as an integer list and are set with a BGAPI_TriggerSource value.
    /// </summary>
    public int getCounterEventSource(BGAPI_Counter counter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tSource)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tSource.cbSize = Marshal.SizeOf(tSource);
		return BGAPI_Camera_getCounterEventSource(internalIntPtr,counter,ref pstate,ref tSource);
    }

    public int setCounterEventSource(BGAPI_Counter counter, BGAPI_TriggerSource source)
    {
		return BGAPI_Camera_setCounterEventSource(internalIntPtr,counter,source);
    }

    /// <summary>
    /// Reads the counter's event activation choices into a list, sizing pstate and tActivation
    /// before the call like every other getter here.
    /// </summary>
    public int getCounterEventActivation(BGAPI_Counter counter, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tActivation)
    {
        pstate.cbSize     = Marshal.SizeOf(pstate);
        tActivation.cbSize = Marshal.SizeOf(tActivation);
		return BGAPI_Camera_getCounterEventActivation(internalIntPtr,counter,ref pstate,ref tActivation);
    }
}
}
