using System;
using System.Runtime.InteropServices;

/// <summary>
/// GigEVision API wrapper based on BGAPI.
/// </summary>
namespace BGAPI
{
		/// <summary>
		/// Camera class.
		/// </summary>
    public partial class Camera
    {

        #region

        /// <summary>
        /// Gets the frame statistic.
        /// </summary>
        /// <returns>The statistic.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="statistic">The frame statistic.</param>
        public int getStatistic(ref BGAPI_FeatureState pstate, ref BGAPIX_CameraStatistic statistic)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // Every struct passed by ref needs its cbSize set to its marshalled size before the
            // call, not just pstate. This lets the library see which struct layout the caller was
            // built against.
            statistic.cbSize = Marshal.SizeOf(statistic);

            // The native library fills pstate and the statistic struct in place through the ref
            // parameters. The int result is the library's status code.
            return BGAPI_Camera_getStatistic(internalIntPtr, ref pstate, ref statistic);
        }

        /// <summary>
        /// Starts or stops the sequencer.
        /// </summary>
        /// <returns>The sequencer.</returns>
        /// <param name="enable">If set to <c>true</c> enable the sequencer. Disable it otherwise</param>
        /// <param name="start">If set to <c>true</c> the sequencer is started once. 
        /// Do not start the sequencer if you want to enable the sequencer and start it with hardware trigger,
        /// with external sync signal sync_in or with camera internal start.</param>
        public int setSequencer(bool enable, bool start)
        {
            // Passing false for start while enable is true leaves the sequencer armed but not
            // running. That is the setup for starting it by hardware trigger, by sync_in, or
            // internally.
            return BGAPI_Camera_setSequencer(internalIntPtr, enable, start);
        }

        /// <summary>
        /// Gets the sequencer.
        /// </summary>
        /// <returns>The sequencer.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="pstart">True if the sequencer is started.</param>
        public int getSequencer(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeBOOL pstart)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The same sizing rule applies to the value struct as to pstate. A struct that reaches
            // the library with a stale or zero cbSize does not identify its layout.
            pstart.cbSize = Marshal.SizeOf(pstart);

            // On return, pstart holds the sequencer's started flag, and pstate holds the feature's
            // state.
            return BGAPI_Camera_getSequencer(internalIntPtr, ref pstate, ref pstart);
        }

        /// <summary>
        /// Sets the sequencer's run mode.
        /// </summary>
        /// <returns>The sequencer run mode.</returns>
        /// <param name="runmode">The run mode.</param>
        public int setSequencerRunMode(BGAPI_SequencerRunMode runmode)
        {
            // This is a plain pass-through. The camera decides whether the run mode is accepted,
            // and reports that in the returned code.
            return BGAPI_Camera_setSequencerRunMode(internalIntPtr, runmode);
        }

        /// <summary>
        /// Gets the sequencer's run mode.
        /// </summary>
        /// <returns>The sequencer's run mode.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="prunmodelist">The sequencer run mode list.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        public int getSequencerRunMode(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT prunmodelist)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The list struct is sized before the call so that the library can fill the available
            // run modes and the current one into it.
            prunmodelist.cbSize = Marshal.SizeOf(prunmodelist);

            // pstate and the run mode list are both written by the native call.
            return BGAPI_Camera_getSequencerRunMode(internalIntPtr, ref pstate, ref prunmodelist);
        }

        /// <summary>
        /// Adds parameter set to the sequence.
        /// </summary>
        /// <returns>The sequencer add parameter.</returns>
        public int doSequencerAddParameter()
        {
            // Each call appends one parameter set to the sequence. Calling it twice adds two sets.
            return BGAPI_Camera_doSequencerAddParameter(internalIntPtr);
        }

        /// <summary>
        /// Gets the sequencer add parameter.
        /// </summary>
        /// <returns>The sequencer add parameter.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="pnumofparamsets">The number of parameter sets.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        public int getSequencerAddParameter(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT pnumofparamsets)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The range struct receives the number of parameter sets, so it must be sized before
            // the call.
            pnumofparamsets.cbSize = Marshal.SizeOf(pnumofparamsets);

            return BGAPI_Camera_getSequencerAddParameter(internalIntPtr, ref pstate, ref pnumofparamsets);
        }

        /// <summary>
        /// Resets a sequencer's parameter sets.
        /// </summary>
        /// <returns>The sequencer reset.</returns>
        public int doSequencerReset()
        {
            // This clears the sequencer's parameter sets on the camera. Sets added earlier with
            // doSequencerAddParameter are discarded.
            return BGAPI_Camera_doSequencerReset(internalIntPtr);
        }

        /// <summary>
        /// Gets the sequencer reset state.
        /// </summary>
        /// <returns>The sequencer reset state.</returns>
        /// <param name="pstate">The feature state.</param>
        public int getSequencerReset(ref BGAPI_FeatureState pstate)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // Only the feature state is returned here; there is no value struct to size.
            return BGAPI_Camera_getSequencerReset(internalIntPtr, ref pstate);
        }

        /// <summary>
        /// Sets sequence counters.
        /// </summary>
        /// <returns>The sequencer counter.</returns>
        /// <param name="loopcounter">The loop counter.</param>
        /// <param name="repeatcounter">The repeat counter.</param>
        /// <param name="triggercounter">The trigger counter.</param>
        public int setSequencerCounter(int loopcounter, int repeatcounter, int triggercounter)
        {
            // All three counters are sent together in one call. To change a single counter, read
            // the current values first and send the others back unchanged.
            return BGAPI_Camera_setSequencerCounter(internalIntPtr, loopcounter, repeatcounter, triggercounter);
        }

        /// <summary>
        /// Gets the current sequence counters.
        /// </summary>
        /// <returns>The sequencer counter.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="ploopcounter">The loop counter.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        /// <param name="prepeatcounter">The repeat counter.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        /// <param name="ptriggercounter">The trigger counter.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        public int getSequencerCounter(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT ploopcounter, ref BGAPIX_TypeRangeINT prepeatcounter, ref BGAPIX_TypeRangeINT ptriggercounter)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // Each of the three counter ranges is a separate ref struct, and each needs its own
            // cbSize.
            ploopcounter.cbSize = Marshal.SizeOf(ploopcounter);

            prepeatcounter.cbSize = Marshal.SizeOf(prepeatcounter);

            ptriggercounter.cbSize = Marshal.SizeOf(ptriggercounter);

            // All four structs are filled by one native call, so they describe the same moment.
            return BGAPI_Camera_getSequencerCounter(internalIntPtr, ref pstate, ref ploopcounter, ref prepeatcounter, ref ptriggercounter);
        }

        /// <summary>
        /// Sets the sequencer exposure.
        /// </summary>
        /// <returns>The sequencer exposure.</returns>
        /// <param name="exposure">The exposure to set.</param>
        public int setSequencerExposure(int exposure)
        {
            // The exposure is passed as an int. Any unit conversion is up to the caller.
            return BGAPI_Camera_setSequencerExposure(internalIntPtr, exposure);
        }

        /// <summary>
        /// Gets the sequencer exposure.
        /// </summary>
        /// <returns>The sequencer exposure.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tExposure">The exposure. 
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        public int getSequencerExposure(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tExposure)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The exposure range struct must be sized before the library writes into it.
            tExposure.cbSize = Marshal.SizeOf(tExposure);

            return BGAPI_Camera_getSequencerExposure(internalIntPtr, ref pstate, ref tExposure);
        }

        /// <summary>
        /// Sets the sequencer gain.
        /// </summary>
        /// <returns>The sequencer gain.</returns>
        /// <param name="gain">The gain to set.</param>
        public int setSequencerGain(float gain)
        {
            // The gain is passed straight through as a float, with no range check on this side.
            return BGAPI_Camera_setSequencerGain(internalIntPtr, gain);
        }

        /// <summary>
        /// Gets the sequencer gain.
        /// </summary>
        /// <returns>The sequencer gain.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tGain">The gain. 
        /// See <see cref="BGAPI.BGAPIX_TypeRangeFLOAT"/></param>
        public int getSequencerGain(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tGain)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The gain range struct receives the value and its limits from the camera.
            tGain.cbSize = Marshal.SizeOf(tGain);

            return BGAPI_Camera_getSequencerGain(internalIntPtr, ref pstate, ref tGain);
        }

        /// <summary>
        /// Sets the sequencer duty cycle for the given pwm.
        /// </summary>
        /// <returns>The sequencer PW m duty cycle.</returns>
        /// <param name="pwm">The PWM index.</param>
        /// <param name="dutycycle">The duty cycle to set.</param>
        public int setSequencerPWMDutyCycle(BGAPI_PWM pwm, float dutycycle)
        {
            // The duty cycle applies to the one PWM named by pwm, within the current sequencer
            // parameter set handling of the camera.
            return BGAPI_Camera_setSequencerPWMDutyCycle(internalIntPtr, pwm, dutycycle);
        }

        /// <summary>
        /// Gets the sequencer duty cycle for the given pwm.
        /// </summary>
        /// <returns>The sequencer PW m duty cycle.</returns>
        /// <param name="pwm">The PWM index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tDutyCycle">The duty cycle. 
        /// See <see cref="BGAPI.BGAPIX_TypeRangeFLOAT"/></param>
        public int getSequencerPWMDutyCycle(BGAPI_PWM pwm, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tDutyCycle)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The duty cycle range struct must be sized, and pwm picks which output is queried.
            tDutyCycle.cbSize = Marshal.SizeOf(tDutyCycle);

            return BGAPI_Camera_getSequencerPWMDutyCycle(internalIntPtr, pwm, ref pstate, ref tDutyCycle);
        }

        /// <summary>
        /// Gets the readout time.
        /// </summary>
        /// <returns>The readout time.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tReadoutTime">The readout time.</param>
        public int getReadoutTime(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tReadoutTime)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The readout time arrives in a single-value struct, which still needs its cbSize.
            tReadoutTime.cbSize = Marshal.SizeOf(tReadoutTime);

            return BGAPI_Camera_getReadoutTime(internalIntPtr, ref pstate, ref tReadoutTime);
        }

        /// <summary>
        /// Gets the lines of the camera.
        /// </summary>
        /// <returns>The lines.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tAvailable">The list of available lines.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        /// <param name="tCurrent">The current line.
        /// See <see cref="BGAPI.BGAPIX_TypeINT"/></param>
        public int getLines(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAvailable, ref BGAPIX_TypeINT tCurrent)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // Both the available list and the current line struct need sizes, because the library
            // fills each one separately.
            tAvailable.cbSize = Marshal.SizeOf(tAvailable);

            tCurrent.cbSize = Marshal.SizeOf(tCurrent);

            // The same native call returns the available lines and the current line.
            return BGAPI_Camera_getLines(internalIntPtr, ref pstate, ref tAvailable, ref tCurrent);
        }

        /// <summary>
        /// Gets the available lines.
        /// </summary>
        /// <returns>The available lines.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tAvailable">The list of available lines.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        public int getAvailableLines(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAvailable)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // This is the variant that asks only for the available list.
            tAvailable.cbSize = Marshal.SizeOf(tAvailable);

            return BGAPI_Camera_getAvailableLines(internalIntPtr, ref pstate, ref tAvailable);
        }

        /// <summary>
        /// Gets the complete state of the line.
        /// </summary>
        /// <returns>The state of the line.</returns>
        /// <param name="line">Line index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="polarity">The polarity of the line.</param>
        /// <param name="tMode">The list of line's operation modes.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        /// <param name="tOutputSource">Gets available sources for line configured as output.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        public int getLineState(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPI_Polarity polarity, ref BGAPIX_TypeListINT tMode, ref BGAPIX_TypeListINT tOutputSource)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The polarity is a plain enum passed by ref and carries no cbSize. Only the two list
            // structs need sizing.
            tMode.cbSize = Marshal.SizeOf(tMode);

            tOutputSource.cbSize = Marshal.SizeOf(tOutputSource);

            // One call returns the polarity, the mode list and the output source list for the
            // given line.
            return BGAPI_Camera_getLineState(internalIntPtr, line, ref pstate, ref polarity, ref tMode, ref tOutputSource);
        }

        /// <summary>
        /// Sets the complete state of the line.
        /// </summary>
        /// <returns>The line state.</returns>
        /// <param name="line">Line index.</param>
        /// <param name="mode">The line operation mode.</param>
        /// <param name="outputsource">The output source in output mode.</param>
        public int setLineState(BGAPI_Line line, BGAPI_LineMode mode, BGAPI_LineOutputSource outputsource)
        {
            // The mode and the output source are set together. The output source matters only when
            // the mode is output.
            return BGAPI_Camera_setLineState(internalIntPtr, line, mode, outputsource);
        }

        /// <summary>
        /// Gets the line mode.
        /// </summary>
        /// <returns>The line mode.</returns>
        /// <param name="line">Line index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tMode">The list of line's operation modes.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        public int getLineMode(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tMode)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The mode list must be sized before the call.
            tMode.cbSize = Marshal.SizeOf(tMode);

            return BGAPI_Camera_getLineMode(internalIntPtr, line, ref pstate, ref tMode);
        }

        /// <summary>
        /// Sets the line mode.
        /// </summary>
        /// <returns>The line mode.</returns>
        /// <param name="line">Line index.</param>
        /// <param name="mode">The line operation modes.</param>
        public int setLineMode(BGAPI_Line line, BGAPI_LineMode mode)
        {
            // Changing the mode can change which output sources apply to the line.
            return BGAPI_Camera_setLineMode(internalIntPtr, line, mode);
        }

        /// <summary>
        /// Gets the line output source.
        /// </summary>
        /// <returns>The line output source.</returns>
        /// <param name="line">Line index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tOutputSource">Gets available sources for line configured as output.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        public int getLineOutputSource(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tOutputSource)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The output source list must be sized before the call.
            tOutputSource.cbSize = Marshal.SizeOf(tOutputSource);

            return BGAPI_Camera_getLineOutputSource(internalIntPtr, line, ref pstate, ref tOutputSource);
        }

        /// <summary>
        /// Sets the line output source.
        /// </summary>
        /// <returns>The line output source.</returns>
        /// <param name="line">Line index.</param>
        /// <param name="outputsource">The output source.</param>
        public int setLineOutputSource(BGAPI_Line line, BGAPI_LineOutputSource outputsource)
        {
            // The source takes effect on the line only while the line is configured as an output.
            return BGAPI_Camera_setLineOutputSource(internalIntPtr, line, outputsource);
        }

        /// <summary>
        /// Gets the line debouncer.
        /// </summary>
        /// <returns>The line debouncer.</returns>
        /// <param name="line">Line index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tLowTime">The low time set.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        /// <param name="tHighTime">The high time set.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        public int getLineDebouncer(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tLowTime, ref BGAPIX_TypeRangeINT tHighTime)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The low time and high time ranges are separate structs, and each must be sized.
            tLowTime.cbSize = Marshal.SizeOf(tLowTime);

            tHighTime.cbSize = Marshal.SizeOf(tHighTime);

            // Both debouncer times for the line are read in one call.
            return BGAPI_Camera_getLineDebouncer(internalIntPtr, line, ref pstate, ref tLowTime, ref tHighTime);
        }

        /// <summary>
        /// Sets the line debouncer low.
        /// </summary>
        /// <returns>The line debouncer low.</returns>
        /// <param name="line">Line index.</param>
        /// <param name="lowtime">The low time.</param>
        public int setLineDebouncerLow(BGAPI_Line line, int lowtime)
        {
            // Only the low time is changed; the high time is left as it was.
            return BGAPI_Camera_setLineDebouncerLow(internalIntPtr, line, lowtime);
        }

        /// <summary>
        /// Sets the line debouncer high.
        /// </summary>
        /// <returns>The line debouncer high.</returns>
        /// <param name="line">Line index.</param>
        /// <param name="hightime">The high time.</param>
        public int setLineDebouncerHigh(BGAPI_Line line, int hightime)
        {
            // Only the high time is changed; the low time is left as it was.
            return BGAPI_Camera_setLineDebouncerHigh(internalIntPtr, line, hightime);
        }

        /// <summary>
        /// Gets the state of the single user output.
        /// </summary>
        /// <returns>The single output.</returns>
        /// <param name="useroutput">The user output index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="polarity">The polarity of user output.</param>
        public int getSingleOutput(BGAPI_UserOutput useroutput, ref BGAPI_FeatureState pstate, ref BGAPI_Polarity polarity)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The polarity enum is written back through ref. Only pstate needs sizing.
            return BGAPI_Camera_getSingleOutput(internalIntPtr, useroutput, ref pstate, ref polarity);
        }

        /// <summary>
        /// Sets the state of the single user output.
        /// </summary>
        /// <returns>The single output.</returns>
        /// <param name="useroutput">The user output index.</param>
        /// <param name="polarity">The polarity of user output.</param>
        public int setSingleOutput(BGAPI_UserOutput useroutput, BGAPI_Polarity polarity)
        {
            // This sets one user output. The other outputs are not touched.
            return BGAPI_Camera_setSingleOutput(internalIntPtr, useroutput, polarity);
        }

        /// <summary>
        /// Gets the state of all useroutputs.
        /// </summary>
        /// <returns>The parallel output.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tAvailable">The list of available user outputs.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        /// <param name="tCurrent">The bit mask for enabled and disabled user outputs.
        /// See <see cref="BGAPI.BGAPIX_TypeINT"/></param>
        public int getParallelOutput(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAvailable, ref BGAPIX_TypeINT tCurrent)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The available list and the current bit mask both need cbSize before the call.
            tAvailable.cbSize = Marshal.SizeOf(tAvailable);

            // tCurrent holds a bit mask, one bit per user output.
            tCurrent.cbSize = Marshal.SizeOf(tCurrent);

            // The current mask comes back together with the list of outputs that exist.
            return BGAPI_Camera_getParallelOutput(internalIntPtr, ref pstate, ref tAvailable, ref tCurrent);
        }

        /// <summary>
        /// Sets the state of all user outputs.
        /// </summary>
        /// <returns>The parallel output.</returns>
        /// <param name="newstate">The new parallel state.</param>
        public int setParallelOutput(int newstate)
        {
            // newstate is a bit mask that sets all user outputs at once. Every output whose bit is
            // clear is switched off.
            return BGAPI_Camera_setParallelOutput(internalIntPtr, newstate);
        }

        /// <summary>
        /// Gets the input line bitmask.
        /// </summary>
        /// <returns>The input line mask.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tInputMask">The input line bit-mask.
        /// See <see cref="BGAPI.BGAPIX_TypeINT"/></param>
        public int getInputLineMask(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tInputMask)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // Each set bit in the returned mask marks one input line.
            tInputMask.cbSize = Marshal.SizeOf(tInputMask);

            // The input mask is read in a single call.
            return BGAPI_Camera_getInputLineMask(internalIntPtr, ref pstate, ref tInputMask);
        }

        /// <summary>
        /// Gets the output line bitmask.
        /// </summary>
        /// <returns>The output line mask.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tOutputMask">The output line bit-mask.
        /// See <see cref="BGAPI.BGAPIX_TypeINT"/></param>
        public int getOutputLineMask(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tOutputMask)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // Each set bit in the returned mask marks one output line.
            tOutputMask.cbSize = Marshal.SizeOf(tOutputMask);

            // The output mask is read in a single call.
            return BGAPI_Camera_getOutputLineMask(internalIntPtr, ref pstate, ref tOutputMask);
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <returns>The message.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tAvailable">The list of available messages.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        public int getMessage(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tAvailable)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The list of available messages must be sized before the call.
            tAvailable.cbSize = Marshal.SizeOf(tAvailable);

            return BGAPI_Camera_getMessage(internalIntPtr, ref pstate, ref tAvailable);
        }

        /// <summary>
        /// Sets the message.
        /// </summary>
        /// <returns>The message.</returns>
        /// <param name="messageid">The messageid.</param>
        /// <param name="messagestate">The state of the message.</param>
        public int setMessage(BGAPI_MessageId messageid, BGAPI_MessageState messagestate)
        {
            // This changes the state of the one message named by messageid.
            return BGAPI_Camera_setMessage(internalIntPtr, messageid, messagestate);
        }

        /// <summary>
        /// Gets the message state.
        /// </summary>
        /// <returns>The message state.</returns>
        /// <param name="messageid">The messageid.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tMessageState">The state of the message.</param>
        public int getMessageState(BGAPI_MessageId messageid, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tMessageState)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The state list for the chosen message must be sized.
            tMessageState.cbSize = Marshal.SizeOf(tMessageState);

            // messageid selects which message's state is returned.
            return BGAPI_Camera_getMessageState(internalIntPtr, messageid, ref pstate, ref tMessageState);
        }

        /// <summary>
        /// Gets the defect pixel correction status.
        /// </summary>
        /// <returns>The defect pixel correction.</returns>
        /// <param name="pstate">The feature state.</param>
        public int getDefectPixelCorrection(ref BGAPI_FeatureState pstate)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // Only the feature state reports whether defect pixel correction is on.
            return BGAPI_Camera_getDefectPixelCorrection(internalIntPtr, ref pstate);
        }

        /// <summary>
        /// Sets the defect pixel correction.
        /// </summary>
        /// <returns>The defect pixel correction.</returns>
        /// <param name="enable">If set to <c>true</c> enable.</param>
        public int setDefectPixelCorrection(bool enable)
        {
            // This switches the correction on or off. The defect list itself is left unchanged.
            return BGAPI_Camera_setDefectPixelCorrection(internalIntPtr, enable);
        }

        /// <summary>
        /// Gets the defect pixels.
        /// </summary>
        /// <returns>The defect pixels.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tCurrentIndex">The current index.
        /// See <see cref="BGAPI.BGAPIX_TypeINT"/></param>
        /// <param name="tX">The X positions of defect pixels.
        /// See <see cref="BGAPI.BGAPIX_TypeLargeArrayINT"/></param>
        /// <param name="tXMin">The min X value.
        /// See <see cref="BGAPI.BGAPIX_TypeINT"/></param>
        /// <param name="tXMax">The max X value.
        /// See <see cref="BGAPI.BGAPIX_TypeINT"/></param>
        /// <param name="tY">The Y position of defect pixel.
        /// See <see cref="BGAPI.BGAPIX_TypeLargeArrayINT"/></param>
        /// <param name="tYMin">The min Y value.
        /// See <see cref="BGAPI.BGAPIX_TypeINT"/></param>
        /// <param name="tYMax">The max Y value.
        /// See <see cref="BGAPI.BGAPIX_TypeINT"/></param>
        /// <param name="tEnabled">If set to <c>true</c> defect pixel is enabled.
        /// See <see cref="BGAPI.BGAPIX_TypeLargeArrayBOOL"/></param>
        public int getDefectPixels(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tCurrentIndex, 
                                   ref BGAPIX_TypeLargeArrayINT tX, ref BGAPIX_TypeINT tXMin, ref BGAPIX_TypeINT tXMax, 
                                   ref BGAPIX_TypeLargeArrayINT tY, ref BGAPIX_TypeINT tYMin, ref BGAPIX_TypeINT tYMax, 
                                   ref BGAPIX_TypeLargeArrayBOOL tEnabled)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // Every one of the eight ref structs needs its own cbSize before the native call.
            tCurrentIndex.cbSize = Marshal.SizeOf(tCurrentIndex);

            // The X positions array is filled by the library, so its size has to be set first.
            tX.cbSize = Marshal.SizeOf(tX);

            tXMin.cbSize = Marshal.SizeOf(tXMin);

            tXMax.cbSize = Marshal.SizeOf(tXMax);

            // The Y positions array is paired with X by index.
            tY.cbSize = Marshal.SizeOf(tY);

            tYMin.cbSize = Marshal.SizeOf(tYMin);

            tYMax.cbSize = Marshal.SizeOf(tYMax);

            // tEnabled is sized even though only its internal twin reaches the library.
            tEnabled.cbSize = Marshal.SizeOf(tEnabled);

            // The native call does not receive tEnabled itself. It fills this integer-based
            // internal twin instead, and the flags are converted to managed bool afterwards.
            // tEnabled is only written after the call returns.
            BGAPIX_TypeLargeArrayBOOLINTERNAL tEnabledInternal = new BGAPIX_TypeLargeArrayBOOLINTERNAL();
            // The internal struct must carry its own marshalled size, just like every other struct
            // handed to the library.
            tEnabledInternal.cbSize = Marshal.SizeOf(tEnabledInternal);

            // The return code is kept and returned unchanged after the conversion. The flag copy
            // runs even when the call reports failure, so on failure tEnabled holds whatever the
            // internal struct contained.
            int ret = BGAPI_Camera_getDefectPixels(internalIntPtr, ref pstate, ref tCurrentIndex,
                                      ref tX, ref tXMin, ref tXMax,
                                      ref tY, ref tYMin, ref tYMax,
                                      ref tEnabledInternal);

            tEnabled.cbSize = Marshal.SizeOf(tEnabled);

            // The identifier and the entry count are copied from the internal struct so that
            // tEnabled describes the same list that the native call returned.
            tEnabled.fident = tEnabledInternal.fident;

            tEnabled.length = tEnabledInternal.length;

            // A new 4096-entry managed array is allocated on every call. Whatever the caller
            // passed in tEnabled.array is replaced, not filled in place.
            tEnabled.array = new bool[4096];

            for (int i = 0; i < tEnabled.length; i++)
            {
                // The native side reports each enabled flag as an integer, and only the value 1
                // counts as true. Any other value, including other non-zero values, becomes false.
                // Only the first length entries are copied, so for a length of 3, entries 0 to 2
                // are filled and every later entry keeps the default false.
                tEnabled.array[i] = tEnabledInternal.array[i] == 1;
            }

            // The caller receives the native status code. No exception is thrown here for a failed
            // call.
            return ret;
        }


        /// <summary>
        /// Individual writing to defect pixel list. Can also only disable an entry.
        /// </summary>
        /// <returns>The defect pixel.</returns>
        /// <param name="index">Index of entry to be set.</param>
        /// <param name="x">Position x.</param>
        /// <param name="y">Position y.</param>
        /// <param name="enable">If set to <c>true</c> entry is enabled.</param>
        public int setDefectPixel(int index, int x, int y, bool enable)
        {
            // This writes one entry at the given index. Passing enable as false disables that
            // entry but keeps its coordinates.
            return BGAPI_Camera_setDefectPixel(internalIntPtr, index, x, y, enable);
        }

        /// <summary>
        /// Gets the user set.
        /// </summary>
        /// <returns>The user set.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tUserSet">The user set.
        /// See <see cref="BGAPI.BGAPIX_TypeArrayINT"/></param>
        public int getUserSet(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tUserSet)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The user set array struct must be sized before the call.
            tUserSet.cbSize = Marshal.SizeOf(tUserSet);

            // The available user sets are returned in an array struct.
            return BGAPI_Camera_getUserSet(internalIntPtr, ref pstate, ref tUserSet);
        }

        /// <summary>
        /// Sets the user set.
        /// </summary>
        /// <returns>The user set.</returns>
        /// <param name="userset">The user set.</param>
        public int setUserSet(BGAPI_UserSet userset)
        {
            // This selects the given user set on the camera.
            return BGAPI_Camera_setUserSet(internalIntPtr, userset);
        }

        /// <summary>
        /// Stores the configuration set.
        /// </summary>
        /// <returns>The user set store.</returns>
        /// <param name="userset">The user set.</param>
        public int doUserSetStore(BGAPI_UserSet userset)
        {
            // The current configuration is stored into the given user set slot, replacing what
            // that slot held.
            return BGAPI_Camera_doUserSetStore(internalIntPtr, userset);
        }

        /// <summary>
        /// Gets the default user set.
        /// </summary>
        /// <returns>The user set default.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tDefaultUserSet">The default user set.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        public int getUserSetDefault(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tDefaultUserSet)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The default user set list must be sized before the call.
            tDefaultUserSet.cbSize = Marshal.SizeOf(tDefaultUserSet);

            // The list carries the default user set and the possible choices.
            return BGAPI_Camera_getUserSetDefault(internalIntPtr, ref pstate, ref tDefaultUserSet);
        }

        /// <summary>
        /// Sets the user set as default.
        /// </summary>
        /// <returns>The user set as default.</returns>
        /// <param name="userset">The user set.</param>
        public int setUserSetAsDefault(BGAPI_UserSet userset)
        {
            // This marks the given set as the default.
            return BGAPI_Camera_setUserSetAsDefault(internalIntPtr, userset);
        }

        /// <summary>
        /// Gets the gamma.
        /// </summary>
        /// <returns>The gamma.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tGamma">The gamma value.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeFLOAT"/></param>
        public int getGamma(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tGamma)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The gamma range struct must be sized before the call.
            tGamma.cbSize = Marshal.SizeOf(tGamma);

            // The gamma value and its limits are returned together.
            return BGAPI_Camera_getGamma(internalIntPtr, ref pstate, ref tGamma);
        }

        /// <summary>
        /// Sets the gamma.
        /// </summary>
        /// <returns>The gamma.</returns>
        /// <param name="gamma">The gamma value to set.</param>
        public int setGamma(float gamma)
        {
            // The gamma value is passed through unchecked.
            return BGAPI_Camera_setGamma(internalIntPtr, gamma);
        }

        /// <summary>
        /// Gets the look up table.
        /// </summary>
        /// <returns>The look up table.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tLUT">The available look up tables.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        public int getLookUpTable(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tLUT)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The list of look up tables must be sized before the call.
            tLUT.cbSize = Marshal.SizeOf(tLUT);

            // The list names the look up tables that are available.
            return BGAPI_Camera_getLookUpTable(internalIntPtr, ref pstate, ref tLUT);
        }

        /// <summary>
        /// Gets the look up table state.
        /// </summary>
        /// <returns>The look up table state.</returns>
        /// <param name="lut">Look up table index.</param>
        /// <param name="pstate">The feature state.</param>
        public int getLookUpTableState(BGAPI_LookUpTable lut, ref BGAPI_FeatureState pstate)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The enabled state of the table is carried in pstate.
            return BGAPI_Camera_getLookUpTableState(internalIntPtr, lut, ref pstate);
        }

        /// <summary>
        /// Sets the look up table state.
        /// </summary>
        /// <returns>The look up table state.</returns>
        /// <param name="lut">Look up table index.</param>
        /// <param name="enable">If set to <c>true</c> enable.</param>
        public int setLookUpTableState(BGAPI_LookUpTable lut, bool enable)
        {
            // This enables or disables one table; its values are kept.
            return BGAPI_Camera_setLookUpTableState(internalIntPtr, lut, enable);
        }

        /// <summary>
        /// Gets the look up table values.
        /// </summary>
        /// <returns>The look up table values.</returns>
        /// <param name="lut">Look up table index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tCurrentIndex">Index of current LUT value.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        /// <param name="tLUTValues">The LUT values.
        /// See <see cref="BGAPI.BGAPIX_TypeLargeArrayINT"/></param>
        /// <param name="tLUTMin">The LUT min value.
        /// See <see cref="BGAPI.BGAPIX_TypeINT"/></param>
        /// <param name="tLUTMax">The LUT max value.
        /// See <see cref="BGAPI.BGAPIX_TypeINT"/></param>
        public int getLookUpTableValues(BGAPI_LookUpTable lut, ref BGAPI_FeatureState pstate,
                                        ref BGAPIX_TypeRangeINT tCurrentIndex,
                                        ref BGAPIX_TypeLargeArrayINT tLUTValues, ref BGAPIX_TypeINT tLUTMin, ref BGAPIX_TypeINT tLUTMax)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // Each of the four structs needs its own cbSize before the call.
            tCurrentIndex.cbSize = Marshal.SizeOf(tCurrentIndex);

            tLUTValues.cbSize = Marshal.SizeOf(tLUTValues);

            tLUTMin.cbSize = Marshal.SizeOf(tLUTMin);

            tLUTMax.cbSize = Marshal.SizeOf(tLUTMax);

            // The values array, the current index and the limits are all filled by one call.
            return BGAPI_Camera_getLookUpTableValues(internalIntPtr, lut, ref pstate,
                                                            ref tCurrentIndex, ref tLUTValues,
                                                            ref tLUTMin, ref tLUTMax);
        }

        /// <summary>
        /// Sets the look up table value.
        /// </summary>
        /// <returns>The look up table value.</returns>
        /// <param name="lut">Look up table index.</param>
        /// <param name="index">The index of LUT value.</param>
        /// <param name="lutvalue">The new LUT value at the index.</param>
        public int setLookUpTableValue(BGAPI_LookUpTable lut, int index, int lutvalue)
        {
            // This writes one value at one index. To change a whole table, call it once per index.
            return BGAPI_Camera_setLookUpTableValue(internalIntPtr, lut, index, lutvalue);
        }

        /// <summary>
        /// Gets the available temperature sensors.
        /// </summary>
        /// <returns>The temperature sensors.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tTemperatureSensors">The available temperature sensors.
        /// See <see cref="BGAPI.BGAPIX_TypeArrayINT"/></param>
        public int getTemperatureSensors(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tTemperatureSensors)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The array of temperature sensors must be sized before the call.
            tTemperatureSensors.cbSize = Marshal.SizeOf(tTemperatureSensors);

            // The array holds the sensors that exist on the camera.
            return BGAPI_Camera_getTemperatureSensors(internalIntPtr, ref pstate, ref tTemperatureSensors);
        }

        /// <summary>
        /// Gets the temperature.
        /// </summary>
        /// <returns>The temperature.</returns>
        /// <param name="temperaturesensor">Temperature sensor index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tCurrentTemperature">The measured temperature at given temperature sensor.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeFLOAT"/></param>
        public int getTemperature(BGAPI_TemperatureSensor temperaturesensor, ref BGAPI_FeatureState pstate,
                                  ref BGAPIX_TypeRangeFLOAT tCurrentTemperature)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The current temperature range struct must be sized before the call.
            tCurrentTemperature.cbSize = Marshal.SizeOf(tCurrentTemperature);

            // temperaturesensor selects which sensor is read.
            return BGAPI_Camera_getTemperature(internalIntPtr, temperaturesensor, ref pstate, ref tCurrentTemperature);
        }

        /// <summary>
        /// Gets the temperature critical.
        /// </summary>
        /// <returns>The temperature critical.</returns>
        /// <param name="temperaturesensor">Temperature sensor index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tCriticalTemperature">The critical temperature at temperature sensor.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeFLOAT"/></param>
        public int getTemperatureCritical(BGAPI_TemperatureSensor temperaturesensor, ref BGAPI_FeatureState pstate,
                                          ref BGAPIX_TypeRangeFLOAT tCriticalTemperature)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The critical temperature range struct must be sized before the call.
            tCriticalTemperature.cbSize = Marshal.SizeOf(tCriticalTemperature);

            // The critical temperature is read for one sensor.
            return BGAPI_Camera_getTemperatureCritical(internalIntPtr, temperaturesensor, ref pstate, ref tCriticalTemperature);
        }

        /// <summary>
        /// Sets the temperature critical.
        /// </summary>
        /// <returns>The temperature critical.</returns>
        /// <param name="temperaturesensor">Temperature sensor index.</param>
        /// <param name="criticaltemperature">The critical temperature at temperature sensor.</param>
        public int setTemperatureCritical(BGAPI_TemperatureSensor temperaturesensor, float criticaltemperature)
        {
            // This sets the critical temperature for one sensor only.
            return BGAPI_Camera_setTemperatureCritical(internalIntPtr, temperaturesensor, criticaltemperature);
        }

        /// <summary>
        /// Gets the available PWMs.
        /// </summary>
        /// <returns>The PW.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tPWM">The list of available PWMs.
        /// See <see cref="BGAPI.BGAPIX_TypeArrayINT"/></param>
        public int getPWM(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayINT tPWM)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The PWM array must be sized before the call.
            tPWM.cbSize = Marshal.SizeOf(tPWM);

            // The array lists the PWM outputs that exist.
            return BGAPI_Camera_getPWM(internalIntPtr, ref pstate, ref tPWM);
        }

        /// <summary>
        /// Gets the PWM enable.
        /// </summary>
        /// <returns>The PW m enable.</returns>
        /// <param name="pwm">PWM index.</param>
        /// <param name="pstate">The feature state.</param>
        public int getPWMEnable(BGAPI_PWM pwm, ref BGAPI_FeatureState pstate)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The enabled state of the PWM is carried in pstate.
            return BGAPI_Camera_getPWMEnable(internalIntPtr, pwm, ref pstate);
        }

        /// <summary>
        /// Sets the PWM enable.
        /// </summary>
        /// <returns>The PW m enable.</returns>
        /// <param name="pwm">PWM index.</param>
        /// <param name="enable">If set to <c>true</c> enable.</param>
        public int setPWMEnable(BGAPI_PWM pwm, bool enable)
        {
            // This enables or disables one PWM; its frequency and duty cycle settings are kept.
            return BGAPI_Camera_setPWMEnable(internalIntPtr, pwm, enable);
        }

        /// <summary>
        /// Gets the PWM frequency.
        /// </summary>
        /// <returns>The PW m frequency.</returns>
        /// <param name="pwm">PWM index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tFrequency">The PWM frequency.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeFLOAT"/></param>
        public int getPWMFrequency(BGAPI_PWM pwm, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tFrequency)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The frequency range struct must be sized before the call.
            tFrequency.cbSize = Marshal.SizeOf(tFrequency);

            // The frequency and its limits are returned for the given PWM.
            return BGAPI_Camera_getPWMFrequency(internalIntPtr, pwm, ref pstate, ref tFrequency);
        }

        /// <summary>
        /// Sets the PWM frequency.
        /// </summary>
        /// <returns>The PW m frequency.</returns>
        /// <param name="pwm">PWM index.</param>
        /// <param name="frequency">The frequency to set.</param>
        public int setPWMFrequency(BGAPI_PWM pwm, float frequency)
        {
            // The frequency is passed through as a float.
            return BGAPI_Camera_setPWMFrequency(internalIntPtr, pwm, frequency);
        }

        /// <summary>
        /// Gets the PWM duty cycle.
        /// </summary>
        /// <returns>The PW m duty cycle.</returns>
        /// <param name="pwm">PWM index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tDutyCycle">The PWM duty cycle.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeFLOAT"/></param>
        public int getPWMDutyCycle(BGAPI_PWM pwm, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT tDutyCycle)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The duty cycle range struct must be sized before the call.
            tDutyCycle.cbSize = Marshal.SizeOf(tDutyCycle);

            // The duty cycle is read for the given PWM.
            return BGAPI_Camera_getPWMDutyCycle(internalIntPtr, pwm, ref pstate, ref tDutyCycle);
        }

        /// <summary>
        /// Sets the PWM duty cycle.
        /// </summary>
        /// <returns>The PW m duty cycle.</returns>
        /// <param name="pwm">PWM index.</param>
        /// <param name="dutycycle">The duty cycle to set.</param>
        public int setPWMDutyCycle(BGAPI_PWM pwm, float dutycycle)
        {
            // This sets the duty cycle for one PWM.
            return BGAPI_Camera_setPWMDutyCycle(internalIntPtr, pwm, dutycycle);
        }

        /// <summary>
        /// Gets the PWM over power threshold.
        /// </summary>
        /// <returns>The PW m over power threshold.</returns>
        /// <param name="pwm">PWM index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tOverPowerThreshold">The over power threshold.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeFLOAT"/></param>
        public int getPWMOverPowerThreshold(BGAPI_PWM pwm, ref BGAPI_FeatureState pstate,
                                            ref BGAPIX_TypeRangeFLOAT tOverPowerThreshold)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The over power threshold range struct must be sized before the call.
            tOverPowerThreshold.cbSize = Marshal.SizeOf(tOverPowerThreshold);

            // The over power threshold is read for the given PWM.
            return BGAPI_Camera_getPWMOverPowerThreshold(internalIntPtr, pwm, ref pstate,
                                                                ref tOverPowerThreshold);
        }

        /// <summary>
        /// Sets the PWM over power threshold.
        /// </summary>
        /// <returns>The PW m over power threshold.</returns>
        /// <param name="pwm">PWM index.</param>
        /// <param name="overpowerthreshold">The over power threshold to set.</param>
        public int setPWMOverPowerThreshold(BGAPI_PWM pwm, float overpowerthreshold)
        {
            // This sets the over power threshold for one PWM.
            return BGAPI_Camera_setPWMOverPowerThreshold(internalIntPtr, pwm, overpowerthreshold);
        }

        /// <summary>
        /// Gets the distance amplitude threshold. Pixels below this amplitude
        /// level will be interpreted as invalid pixels by the camera.
        /// </summary>
        /// <returns>The distance amplitude threshold.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="threshold">The threshold.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        public int getDistanceAmplitudeThreshold(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT threshold)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The threshold range struct must be sized before the call.
            threshold.cbSize = Marshal.SizeOf(threshold);

            // The amplitude threshold and its limits are returned together.
            return BGAPI_Camera_getDistanceAmplitudeThreshold(internalIntPtr, ref pstate, ref threshold);
        }

        /// <summary>
        /// Sets the distance amplitude threshold.
        /// </summary>
        /// <returns>The distance amplitude threshold.</returns>
        /// <param name="threshold">The threshold to set.</param>
        public int setDistanceAmplitudeThreshold(int threshold)
        {
            // Pixels whose amplitude falls below the new threshold are treated as invalid by the
            // camera.
            return BGAPI_Camera_setDistanceAmplitudeThreshold(internalIntPtr, threshold);
        }

        /// <summary>
        /// Gets the toF distance amplitude threshold.
        /// </summary>
        /// <returns>The to f distance amplitude threshold.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="threshold">The threshold.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        public int getToFDistanceAmplitudeThreshold(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT threshold)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The ToF threshold range struct must be sized before the call.
            threshold.cbSize = Marshal.SizeOf(threshold);

            // This reads through the separate ToF entry point of the native library.
            return BGAPI_Camera_getToFDistanceAmplitudeThreshold(internalIntPtr, ref pstate, ref threshold);
        }

        /// <summary>
        /// Sets the toF distance amplitude threshold.
        /// </summary>
        /// <returns>The to f distance amplitude threshold.</returns>
        /// <param name="threshold">The threshold to set.</param>
        public int setToFDistanceAmplitudeThreshold(int threshold)
        {
            // This writes through the separate ToF entry point of the native library.
            return BGAPI_Camera_setToFDistanceAmplitudeThreshold(internalIntPtr, threshold);
        }

        /// <summary>
        /// Gets the toF modulation frequency.
        /// </summary>
        /// <returns>The to f modulation frequency.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tFrequency">The modulation frequency in camera.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        public int getToFModulationFrequency(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tFrequency)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The frequency list must be sized before the call.
            tFrequency.cbSize = Marshal.SizeOf(tFrequency);

            // The list holds the selectable modulation frequencies.
            return BGAPI_Camera_getToFModulationFrequency(internalIntPtr, ref pstate, ref tFrequency);
        }

        /// <summary>
        /// Sets the toF modulation frequency.
        /// </summary>
        /// <returns>The to f modulation frequency.</returns>
        /// <param name="frequency">The modulation frequency to set.</param>
        public int setToFModulationFrequency(BGAPI_ToFModulationFrequency frequency)
        {
            // Only values of the frequency enum can be passed here.
            return BGAPI_Camera_setToFModulationFrequency(internalIntPtr, frequency);
        }

        /// <summary>
        /// Gets the line potential.
        /// </summary>
        /// <returns>The line potential.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="list">The list of available line potentials.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        public int getLinePotential(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The list of line potentials must be sized before the call.
            list.cbSize = Marshal.SizeOf(list);

            // The list holds the available line potentials.
            return BGAPI_Camera_getLinePotential(internalIntPtr, ref pstate, ref list);
        }

        /// <summary>
        /// Sets the line potential.
        /// </summary>
        /// <returns>The line potential.</returns>
        /// <param name="linePotential">The line potential to set.</param>
        public int setLinePotential(BGAPI_LinePotential linePotential)
        {
            // This selects one of the line potentials.
            return BGAPI_Camera_setLinePotential(internalIntPtr, linePotential);
        }

        /// <summary>
        /// Gets the length of the data.
        /// </summary>
        /// <returns>The data length.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tDataLength">The length of the data.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        public int getDataLength(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tDataLength)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The data length range struct must be sized before the call.
            tDataLength.cbSize = Marshal.SizeOf(tDataLength);

            // The data length and its limits are returned together.
            return BGAPI_Camera_getDataLength(internalIntPtr, ref pstate, ref tDataLength);
        }

        /// <summary>
        /// Gets the image resolution.
        /// </summary>
        /// <returns>The image resolution.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tWidth">The image width.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        /// <param name="tHeight">The image height.
        /// See <see cref="BGAPI.BGAPIX_TypeRangeINT"/></param>
        public int getImageResolution(ref BGAPI_FeatureState pstate,
                                      ref BGAPIX_TypeRangeINT tWidth, ref BGAPIX_TypeRangeINT tHeight)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // Width and height are separate range structs, and each needs its own cbSize.
            tWidth.cbSize = Marshal.SizeOf(tWidth);

            tHeight.cbSize = Marshal.SizeOf(tHeight);

            // Width and height are read in one call.
            return BGAPI_Camera_getImageResolution(internalIntPtr, ref pstate, ref tWidth, ref tHeight);
        }

        /// <summary>
        /// Sets the multicast ip.
        /// </summary>
        /// <returns>The multicast.</returns>
        /// <param name="benable">If set to <c>true</c> benable.</param>
        /// <param name="multicastip">The multicast ip.</param>
        public int setMulticast(bool benable, byte[] multicastip)
        {
            // The byte array is handed to the native side as it is. Its length and byte order are
            // not checked here.
            return BGAPI_Camera_setMulticast(internalIntPtr, benable, multicastip);
        }

        /// <summary>
        /// Gets the multicast ip.
        /// </summary>
        /// <returns>The multicast.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tMulticastIP">The multicast IP.
        /// See <see cref="BGAPI.BGAPIX_TypeArrayBYTE"/></param>
        public int getMulticast(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayBYTE tMulticastIP)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The byte array struct must be sized before the call.
            tMulticastIP.cbSize = Marshal.SizeOf(tMulticastIP);

            // The multicast address comes back as bytes inside the struct.
            return BGAPI_Camera_getMulticast(internalIntPtr, ref pstate, ref tMulticastIP);
        }

        /// <summary>
        /// Sets the multicast message.
        /// </summary>
        /// <returns>The multicast message.</returns>
        /// <param name="benable">If set to <c>true</c> benable.</param>
        /// <param name="multicastmessageip">The multicast message ip.</param>
        public int setMulticastMessage(bool benable, byte[] multicastmessageip)
        {
            // The message address bytes are passed through unchanged.
            return BGAPI_Camera_setMulticastMessage(internalIntPtr, benable, multicastmessageip);
        }

        /// <summary>
        /// Gets the multicast message.
        /// </summary>
        /// <returns>The multicast message.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tMulticastMessageIP">The multicast message IP.
        /// See <see cref="BGAPI.BGAPIX_TypeArrayBYTE"/></param>
        public int getMulticastMessage(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeArrayBYTE tMulticastMessageIP)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The byte array struct must be sized before the call.
            tMulticastMessageIP.cbSize = Marshal.SizeOf(tMulticastMessageIP);

            // The message multicast address is returned in the struct.
            return BGAPI_Camera_getMulticastMessage(internalIntPtr, ref pstate, ref tMulticastMessageIP);
        }

        /// <summary>
        /// Gets the configuration mode.
        /// </summary>
        /// <returns>The config mode.</returns>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tEnable">If set to <c>true</c> t enable.</param>
        public int getConfigMode(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeBOOL tEnable)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The boolean struct must be sized before the call.
            tEnable.cbSize = Marshal.SizeOf(tEnable);

            // tEnable holds whether configuration mode is on.
            return BGAPI_Camera_getConfigMode(internalIntPtr, ref pstate, ref tEnable);
        }

        /// <summary>
        /// Sets the configuration mode.
        /// </summary>
        /// <returns>The config mode.</returns>
        /// <param name="bEnable">If set to <c>true</c> b enable.</param>
        public int setConfigMode(bool bEnable)
        {
            // This switches configuration mode on or off.
            return BGAPI_Camera_setConfigMode(internalIntPtr, bEnable);
        }

        /// <summary>
        /// Gets the line activation.
        /// </summary>
        /// <returns>The line activation.</returns>
        /// <param name="line">Line index.</param>
        /// <param name="pstate">The feature state.</param>
        /// <param name="tActivation">Line activation.
        /// See <see cref="BGAPI.BGAPIX_TypeListINT"/></param>
        public int getLineActivation(BGAPI_Line line, ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tActivation)
        {
            // Fill internal status structure with size to keep it version independent
            pstate.cbSize = Marshal.SizeOf(pstate);

            // The activation list must be sized before the call.
            tActivation.cbSize = Marshal.SizeOf(tActivation);

            // line selects which line's activation list is returned.
            return BGAPI_Camera_getLineActivation(internalIntPtr, line, ref pstate, ref tActivation);
        }

        #endregion
    }
}
