/*
 * Wraps a camera for callers: each public method hands internalIntPtr plus its arguments to the
 * matching BGAPI_Camera_ function and returns that function's int status unchanged. Setters pass
 * their values straight through. Getters first stamp cbSize on each ref structure with
 * Marshal.SizeOf, so the callee receives the marshaled size of each layout. The callee then fills
 * in the feature state and the list, range, ROI or string data. Three methods do more: getFeature
 * wraps a returned pointer in a Feature, and setCommand and getUserId copy a string result from an
 * internal structure into BGAPIX_TypeSTRING. No state is kept here besides internalIntPtr.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace BGAPI
{

	public partial class Camera {
		// open
		public int open()  {
			// Takes no arguments besides internalIntPtr and returns the status as is; nothing here
			// records whether the open succeeded.
			return BGAPI_Camera_open (internalIntPtr);
		}
		
		//! Gets the number of available device features.
		//  @param count	number of device features
		//  @return		status 
		public int getFeatureCount(ref int count)  {
			// The count goes out by reference, so whatever the caller put in it is also visible to
			// the callee before it is filled.
			return	BGAPI_Camera_getFeatureCount(internalIntPtr, ref count);
		}
		
		// setFeature
		public int setFeature(ref Feature toset)  {
			// Only the pointer from toset.getInternal() is sent, and toset itself is never
			// reassigned despite the ref; a null toset throws NullReferenceException before any
			// call is made.
			return	BGAPI_Camera_setFeature(internalIntPtr, toset.getInternal());
		}
		
		// getFeature
		public int getFeature(BGAPI_FeatureId Id, ref Feature cur)  {
			// new IntPtr() is IntPtr.Zero, so if the call below throws or leaves it alone, a zero
			// pointer is what ends up inside cur.
			IntPtr curInternal;
			curInternal = new IntPtr();
			
			Feature tmp = null;
			int result = 0;
			// Any exception from the call is swallowed here rather than reaching the caller, and
			// the finally block below still runs.
			try {
				result = BGAPI_Camera_getFeature(internalIntPtr, Id, ref curInternal);
			} catch {
				// Every kind of exception maps to this one status, so callers cannot tell a
				// marshaling failure apart from a rejected Id.
				result = Result.FAIL_INVALID_PARAM;
			} finally {
				// The finally block guarantees cur is non-null afterward even when the call threw.
				// A null cur gets a fresh Feature; an existing one is reused.
				if (cur == null) {
					tmp = new Feature();
					tmp.setInternal(curInternal);
					cur = tmp;
				} else {
					// Reusing the caller's Feature replaces its internal pointer in place, so
					// other references to that same object see the new feature too.
					cur.setInternal(curInternal);
				}
			}
			// A status of 0 from the initial value is only returned if the call ran and itself
			// returned 0.
			return result;
		}
		
		//////////////////////////////////////////////////////////
		// image format
		
		//////////////////////////////////////////////////////////
		// setImageFormat
		public int setImageFormat(Int32 formatindex)  {
			// The index is forwarded without a range check here; acceptance is decided by the
			// callee's status.
			return BGAPI_Camera_setImageFormat (internalIntPtr,formatindex);
		}

		
		//////////////////////////////////////////////////////////
		// getImageFormat
		public int getImageFormat(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeListINT list)  {
			// Each getter follows this pattern: cbSize is set on every ref structure right before
			// the call. Skipping it would send whatever cbSize the caller's structure already
			// held.
			pstate.cbSize = Marshal.SizeOf(pstate);
			list.cbSize   = Marshal.SizeOf(list);
			
			return BGAPI_Camera_getImageFormat (internalIntPtr,ref pstate,ref list);
		}

		
		//////////////////////////////////////////////////////////
		// getImageFormatDescription
		public int getImageFormatDescription(Int32 formatindex,ref BGAPIX_CameraImageFormat cformat)  {
			// Only cformat is sized here; formatindex picks which format's description the callee
			// writes into it.
			cformat.cbSize = Marshal.SizeOf(cformat);

			return BGAPI_Camera_getImageFormatDescription (internalIntPtr,formatindex,ref cformat);
		}

		
		
		// getFormatFeature
		public int getFormatFeature(Int32 formatindex, ref BGAPIX_TypeListFEATURE flist)  {
			// The feature list is tied to one format index, so each index can yield a different
			// list.
			flist.cbSize = Marshal.SizeOf(flist);

			return BGAPI_Camera_getFormatFeature(internalIntPtr, formatindex, ref flist);
		}

		
		// setPixelFormat
		public int setPixelFormat(Int32 pixelformat)  {
			// Takes the pixel format value alone, with no format index, unlike getPixelFormat
			// below.
			return BGAPI_Camera_setPixelFormat (internalIntPtr,pixelformat);
		}
		
		//////////////////////////////////////////////////////////
		// getPixelFormat
		public int getPixelFormat(Int32 formatindex,ref BGAPI_FeatureState pstate,ref BGAPIX_TypeListINT list)  {
			// Pixel formats are queried per formatindex, so the returned list depends on which
			// image format index is passed.
			pstate.cbSize = Marshal.SizeOf(pstate);
			list.cbSize   = Marshal.SizeOf(list);
			
			return BGAPI_Camera_getPixelFormat (internalIntPtr,formatindex,ref pstate,ref list);
		}
		
		// getPixelFormatDescription
		public int getPixelFormatDescription(Int32 formatindex, Int32 pixelformat, ref BGAPIX_CameraPixelFormat pformat)  {
			// Both formatindex and pixelformat are needed to select the description written into
			// pformat.
			pformat.cbSize = Marshal.SizeOf(pformat);

			return BGAPI_Camera_getPixelFormatDescription(internalIntPtr, formatindex, pixelformat, ref pformat);
		}

		
		
		// setTrigger
		public int setTrigger(Boolean enable)  {
			// The Boolean maps to enabling or disabling; the source, activation and delay have
			// their own setters below.
			return BGAPI_Camera_setTrigger (internalIntPtr,enable);
		}
		
		// getTrigger
		public int getTrigger(ref BGAPI_FeatureState pstate)  {
			// Only a feature state comes back for this on/off feature, so a single cbSize is set.
			pstate.cbSize = Marshal.SizeOf(pstate);
			
			return BGAPI_Camera_getTrigger (internalIntPtr,ref  pstate);
		}
		
		// setTriggerSource
		public int setTriggerSource(BGAPI_TriggerSource trigger_source)  {
			return BGAPI_Camera_setTriggerSource(internalIntPtr, trigger_source);
		}


		// getTriggerSource
		public int getTriggerSource(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tSource)  {
			// pstate carries the state and tSource receives the list of values; both are sized
			// before the call.
			pstate.cbSize  = Marshal.SizeOf(pstate);
			tSource.cbSize = Marshal.SizeOf(tSource);

			return BGAPI_Camera_getTriggerSource(internalIntPtr, ref pstate, ref tSource);
		}

		
		
		// setTriggerActivation
		public int setTriggerActivation(BGAPI_Activation activation)  {
			return BGAPI_Camera_setTriggerActivation(internalIntPtr, activation);
		}

		// getTriggerActivation
		public int getTriggerActivation(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tActivation)  {
			// Same two-structure shape as getTriggerSource, with the list written into
			// tActivation.
			pstate.cbSize      = Marshal.SizeOf(pstate);
			tActivation.cbSize = Marshal.SizeOf(tActivation);

			return BGAPI_Camera_getTriggerActivation(internalIntPtr, ref pstate, ref tActivation);
		}
		
		
		
		
		
		// setTriggerDelay
		public int setTriggerDelay(Int32 delay)  {
			// The delay is an Int32 passed unchanged; getTriggerDelay reports its permitted range
			// as a BGAPIX_TypeRangeINT.
			return BGAPI_Camera_setTriggerDelay (internalIntPtr,delay);
		}
		
		//////////////////////////////////////////////////////////
		// getTriggerDelay
		public int getTriggerDelay(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeRangeINT tDelay)  {
			pstate.cbSize  = Marshal.SizeOf(pstate);
			tDelay.cbSize  = Marshal.SizeOf(tDelay);

			// A range type rather than a list comes back here, since the delay is a number rather
			// than a choice.
			return BGAPI_Camera_getTriggerDelay (internalIntPtr,ref pstate,ref tDelay);
		}
		
		
		// doTrigger
		public int doTrigger()  {
			// Takes no value; it only passes internalIntPtr and returns the status.
			return BGAPI_Camera_doTrigger (internalIntPtr);
		}

		
		// setFlash
		public int setFlash(Boolean enable)  {
			return BGAPI_Camera_setFlash (internalIntPtr,enable);
		}

		//////////////////////////////////////////////////////////
		// getFlash
		public int getFlash(ref BGAPI_FeatureState pstate)  {
			pstate.cbSize = Marshal.SizeOf(pstate);
			
			return BGAPI_Camera_getFlash (internalIntPtr,ref pstate);
		}

		
		// setFlashActivation
		public int setFlashActivation(BGAPI_Activation activation)  {
			return BGAPI_Camera_setFlashActivation(internalIntPtr, activation);
		}

		// getFlashActivation
		public int getFlashActivation(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tActivation)  {
			pstate.cbSize      = Marshal.SizeOf(pstate);
			tActivation.cbSize = Marshal.SizeOf(tActivation);

			return BGAPI_Camera_getFlashActivation(internalIntPtr, ref pstate, ref tActivation);
		}

		
		// setFlashDelay
		public int setFlashDelay(Int32 flashdelay,Int32 triggerdelay)  {
			// Both delays travel in one call, so changing one means passing the other as well.
			return BGAPI_Camera_setFlashDelay (internalIntPtr,flashdelay,triggerdelay);
		}
		
		// getFlashDelay
		public int getFlashDelay(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT tFlashDelay)  {
			pstate.cbSize       = Marshal.SizeOf(pstate);
			tFlashDelay.cbSize  = Marshal.SizeOf(tFlashDelay);

			// Only one range structure comes back, even though the setter takes two delays.
			return BGAPI_Camera_getFlashDelay (internalIntPtr,ref pstate,ref tFlashDelay);
		}

		
		// setCooler
		public int setCooler(Boolean enable)  {
			return BGAPI_Camera_setCooler (internalIntPtr,enable);
		}
		
		// getCooler
		public int getCooler(ref  BGAPI_FeatureState pstate)  {
			pstate.cbSize = Marshal.SizeOf(pstate);

			return BGAPI_Camera_getCooler (internalIntPtr,ref pstate);
		}

		
		// setAEC
		public int setAEC(Boolean enable, Int32 brightpercent, Int32 left, Int32 top, Int32 right, Int32 bottom)  {
			// The region is given as four separate edges, left, top, right and bottom, together
			// with brightpercent and the enable flag, all forwarded in that order.
			return BGAPI_Camera_setAEC(internalIntPtr, enable, brightpercent, left, top, right, bottom);
		}
		
		// getAEC
		public int getAEC(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeINT brightpercent, ref BGAPIX_TypeROI roi)  {
			// Three structures are sized here: the state, the brightpercent range and the ROI.
			pstate.cbSize          = Marshal.SizeOf(pstate);
			brightpercent.cbSize   = Marshal.SizeOf(brightpercent);
			roi.cbSize             = Marshal.SizeOf(roi);

			return BGAPI_Camera_getAEC (internalIntPtr, ref pstate, ref brightpercent, ref roi);
		}
		
		
		public int setExposureMode(BGAPI_ExposureMode exposuremode)  {
			// The mode is a BGAPI_ExposureMode value forwarded as is; getExposureMode returns the
			// choices as an integer list.
			return	BGAPI_Camera_setExposureMode(internalIntPtr, exposuremode);
		}
		
		//////////////////////////////////////////////////////////
		// getExposureMode
		public int getExposureMode(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT tExposureMode)  {
			pstate.cbSize          = Marshal.SizeOf(pstate);
			tExposureMode.cbSize   = Marshal.SizeOf(tExposureMode);

			return BGAPI_Camera_getExposureMode (internalIntPtr, ref pstate, ref tExposureMode);
		}
		
		// setExposure
		public int setExposure(Int32 exposure)  {
			// Exposure is set as an Int32 while getExposure reports its limits in a
			// BGAPIX_TypeRangeINT.
			return BGAPI_Camera_setExposure (internalIntPtr,exposure);
		}

		
		
		//////////////////////////////////////////////////////////
		// getExposure
		public int getExposure(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeRangeINT sint)  {
			pstate.cbSize = Marshal.SizeOf(pstate);
			sint.cbSize   = Marshal.SizeOf(sint);
			
			return BGAPI_Camera_getExposure (internalIntPtr,ref pstate,ref sint);
		}

		
		// setShutterMode
		public int setShutterMode(BGAPI_ShutterMode shutter)  {
			return BGAPI_Camera_setShutterMode (internalIntPtr,shutter);
		}
		
		//////////////////////////////////////////////////////////
		// getShutterMode
		public int getShutterMode(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeListINT list)  {
			pstate.cbSize   = Marshal.SizeOf(pstate);
			list.cbSize     = Marshal.SizeOf(list);
			
			return BGAPI_Camera_getShutterMode (internalIntPtr,ref pstate,ref list);
		}
		
		// setGain
		public int setGain(Single gain)  {
			// Analog gain is a Single and pairs with a BGAPIX_TypeRangeFLOAT in getGain, whereas
			// digital gain below uses Int32 and an INT range.
			return BGAPI_Camera_setGain (internalIntPtr,gain);
		}
		
		
		// getGain
		public int getGain(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeRangeFLOAT sfloat)  {
			pstate.cbSize   = Marshal.SizeOf(pstate);
			sfloat.cbSize   = Marshal.SizeOf(sfloat);

			return BGAPI_Camera_getGain (internalIntPtr, ref pstate, ref sfloat);
		}
		
		
		// setDigitalGain
		public int setDigitalGain(Int32 dgain)  {
			// Integer counterpart of setGain; the two gains are set through separate calls.
			return	BGAPI_Camera_setDigitalGain(internalIntPtr, dgain);
		}


		// getDigitalGain
		public int getDigitalGain(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeRangeINT tDigitalGain)  {
			pstate.cbSize        = Marshal.SizeOf(pstate);
			tDigitalGain.cbSize  = Marshal.SizeOf(tDigitalGain);

			return BGAPI_Camera_getDigitalGain (internalIntPtr, ref pstate, ref tDigitalGain);
		}
		
		
		// setOffset
		public int setOffset(Int32 offset)  {
			return BGAPI_Camera_setOffset (internalIntPtr,offset);
		}


		// getOffset
		public int getOffset(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeRangeINT sint)  {
			pstate.cbSize   = Marshal.SizeOf(pstate);
			sint.cbSize     = Marshal.SizeOf(sint);
			
			return BGAPI_Camera_getOffset (internalIntPtr,ref pstate,ref sint);
		}

		
		
		// setPartialScan
		public int setPartialScan(Boolean enable, Int32 left, Int32 top, Int32 right, Int32 bottom)  {
			// Same edge order as setAEC: left, top, right, bottom after the enable flag.
			return BGAPI_Camera_setPartialScan(internalIntPtr, enable, left, top, right, bottom);
		}

		
		// getPartialScan
		public int getPartialScan(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeROI roi)  {
			pstate.cbSize = Marshal.SizeOf(pstate);
			roi.cbSize    = Marshal.SizeOf(roi);
			
			// The ROI written here describes the partial scan window; pstate gives its state.
			return BGAPI_Camera_getPartialScan (internalIntPtr,ref pstate,ref roi);
		}
		
		public int doWhiteBalance(Int32 left, Int32 top, Int32 right, Int32 bottom)  {
			// Takes a region but no enable flag or gains; setWhiteBalance below takes explicit
			// gains instead.
			return BGAPI_Camera_doWhiteBalance (internalIntPtr,left,top,right,bottom);
		}

		public int setWhiteBalance(Boolean enable, Single red, Single green, Single blue)  {
			// Carries an enable flag with three Single gains, unlike setColorGains, which has no
			// flag.
			return BGAPI_Camera_setWhiteBalance (internalIntPtr,enable,red,green,blue);
		}
		
		//////////////////////////////////////////////////////////
		// getWhitebalanceRoi
		public int getWhitebalanceRoi(ref BGAPI_FeatureState state, ref BGAPIX_TypeROI roi)  {
			// Reads only the white balance region; getWhiteBalance below returns that region along
			// with the gains.
			state.cbSize   = Marshal.SizeOf(state);
			roi.cbSize     = Marshal.SizeOf(roi);

			return BGAPI_Camera_getWhitebalanceRoi(internalIntPtr, ref state, ref roi);
		}
		
		// setColorGains
		public int setColorGains(Single red, Single green, Single blue)  {
			// Sets the three gains with no enable flag and no region.
			return	BGAPI_Camera_setColorGains(internalIntPtr, red, green, blue);
		}
		
		///////////////////////////////////////////////////////////////////////
		// getColorGains
		public int getColorGains(ref BGAPI_FeatureState state, ref BGAPIX_TypeRangeFLOAT wbred, ref BGAPIX_TypeRangeFLOAT wbgreen, ref BGAPIX_TypeRangeFLOAT wbblue)  {
			// Each colour gets its own float range structure, and all four structures must be
			// sized before the call.
			state.cbSize   = Marshal.SizeOf(state);
			wbred.cbSize   = Marshal.SizeOf(wbred);
			wbgreen.cbSize = Marshal.SizeOf(wbgreen);
			wbblue.cbSize  = Marshal.SizeOf(wbblue);

			return BGAPI_Camera_getColorGains(internalIntPtr, ref state, ref wbred, ref wbgreen, ref wbblue);
		}
		
		// getWhiteBalance
		public int getWhiteBalance(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeRangeFLOAT wbred, ref BGAPIX_TypeRangeFLOAT wbgreen, ref BGAPIX_TypeRangeFLOAT wbblue, ref BGAPIX_TypeROI roi)  {
			// Combines getColorGains and getWhitebalanceRoi into one call, sizing five structures.
			pstate.cbSize   = Marshal.SizeOf(pstate);
			wbred.cbSize    = Marshal.SizeOf(wbred);
			wbgreen.cbSize  = Marshal.SizeOf(wbgreen);
			wbblue.cbSize   = Marshal.SizeOf(wbblue);
			roi.cbSize      = Marshal.SizeOf(roi);
			
			return BGAPI_Camera_getWhiteBalance (internalIntPtr, ref pstate, ref wbred, ref wbgreen, ref wbblue, ref roi);
		}
		
		// doFactorySettings
		public int doFactorySettings()  {
			// No arguments beyond internalIntPtr; its state can be read back through
			// getFactorySettings.
			return BGAPI_Camera_doFactorySettings (internalIntPtr);
		}
		
		
		// getFactorySettings
		public int getFactorySettings(ref BGAPI_FeatureState pstate)  {
			pstate.cbSize = Marshal.SizeOf(pstate);
			
			return BGAPI_Camera_getFactorySettings (internalIntPtr,ref pstate);
		}
		
		////////////////////////////////////////////////////////
		// setStart
		public int setStart(Boolean enable)  {
			// The flag is forwarded unchanged, and getStart reads the state back as a plain
			// feature state.
			return BGAPI_Camera_setStart(internalIntPtr, enable);
		}
		
		// getStart
		public int getStart(ref BGAPI_FeatureState pstate)  {
			pstate.cbSize = Marshal.SizeOf(pstate);
			
			return BGAPI_Camera_getStart (internalIntPtr,ref pstate);
		}
		
		////////////////////////////////////////////////////////
		// setTestPattern
		public int setTestPattern(Boolean enable, BGAPI_TestPattern mode)  {
			// The mode is sent even when enable is false; the callee decides what to do with it.
			return BGAPI_Camera_setTestPattern(internalIntPtr, enable, mode);
		}

		// getTestPattern
		public int getTestPattern(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list)  {
			pstate.cbSize   = Marshal.SizeOf(pstate);
			list.cbSize     = Marshal.SizeOf(list);
			
			return BGAPI_Camera_getTestPattern (internalIntPtr,ref pstate,ref list);
		}
		
		// doAsyncReset
		public int doAsyncReset(Boolean delay)  {
			// delay is a Boolean flag passed through unchanged, not a duration.
			return BGAPI_Camera_doAsyncReset (internalIntPtr,delay);
		}

		// getAsyncReset
		public int getAsyncReset(ref BGAPI_FeatureState pstate)  {
			pstate.cbSize = Marshal.SizeOf(pstate);
			
			return BGAPI_Camera_getAsyncReset (internalIntPtr,ref pstate);
		}
		
		
		///////////////////////////////////////////////////////
		// setReadoutMode
		public int setReadoutMode(BGAPI_ReadoutMode readoutmode)  {
			// Readout and digitization taps follow the same set-value, get-state-plus-list shape.
			return BGAPI_Camera_setReadoutMode(internalIntPtr, readoutmode);
		}
		
		//////////////////////////////////////////////////////////
		// getReadoutMode
		public int getReadoutMode(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list)  {
			pstate.cbSize = Marshal.SizeOf(pstate);
			list.cbSize   = Marshal.SizeOf(list);
			
			return BGAPI_Camera_getReadoutMode (internalIntPtr,ref pstate,ref list);
		}
        
        public int setSensorDigitizationTaps(BGAPI_SensorDigitizationTaps taps)  {
            // The taps value is a BGAPI_SensorDigitizationTaps forwarded as is.
            return BGAPI_Camera_setSensorDigitizationTaps(internalIntPtr, taps);
        }
        //////////////////////////////////////////////////////////
        // getSensorDigitizationTaps
        public int getSensorDigitizationTaps(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT list)
        {
            pstate.cbSize = Marshal.SizeOf(pstate);
            list.cbSize   = Marshal.SizeOf(list);

            return BGAPI_Camera_getSensorDigitizationTaps (internalIntPtr, ref pstate, ref list);
        }

		////////////////////////////////////////////////////////
		// setDataAccess
		public int setDataAccess(BGAPI_DataAccess mode, Int32 numberofbuffer, Boolean useexternbuffer)  {
			// Mode, buffer count and the extern-buffer flag go out together in one call.
			return BGAPI_Camera_setDataAccess(internalIntPtr, mode, numberofbuffer, useexternbuffer);
		}

		// getDataAccess
		public int getDataAccess(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeListINT mode, ref BGAPIX_TypeINT tnumberofbuffer, ref BGAPIX_TypeBOOL tuseexternbuffer)  {
			// Four structures come back, one for each setter argument plus the state, so each
			// needs its cbSize.
			pstate.cbSize            = Marshal.SizeOf(pstate);
			mode.cbSize              = Marshal.SizeOf(mode);
			tnumberofbuffer.cbSize   = Marshal.SizeOf(tnumberofbuffer);
			tuseexternbuffer.cbSize  = Marshal.SizeOf(tuseexternbuffer);

			return BGAPI_Camera_getDataAccess (internalIntPtr,ref pstate,ref mode,ref tnumberofbuffer,ref tuseexternbuffer);
		}

		/////////////////////////////////////////////////////
		// setDataAccessMode
		public int setDataAccessMode(BGAPI_DataAccessMode tMode, Int32 numberofbuffer)  {
			// A narrower form of setDataAccess that takes the mode and buffer count but no
			// extern-buffer flag.
			return BGAPI_Camera_setDataAccessMode(internalIntPtr, tMode, numberofbuffer);
		}

		// getDataAccessMode
		public int getDataAccessMode(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeListINT list,ref BGAPIX_TypeINT tnumberofbuffer)  {
			pstate.cbSize           = Marshal.SizeOf(pstate);
			list.cbSize             = Marshal.SizeOf(list);
			tnumberofbuffer.cbSize  = Marshal.SizeOf(tnumberofbuffer);
			
			// Returns the mode list and buffer count without the extern-buffer flag reported by
			// getDataAccess.
			return BGAPI_Camera_getDataAccessMode (internalIntPtr, ref pstate, ref list, ref tnumberofbuffer);
		}
		
		//////////////////////////////////////////////
		// setFrameCounter
		public int setFrameCounter(Int32 swcounter,Int32 hwcounter)  {
			// Software and hardware counters are set together in one call.
			return BGAPI_Camera_setFrameCounter (internalIntPtr,swcounter,hwcounter);
		}
		
		// getFrameCounter
		public int getFrameCounter(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeRangeINT swrange,ref BGAPIX_TypeRangeINT hwrange)  {
			pstate.cbSize    = Marshal.SizeOf(pstate);
			swrange.cbSize   = Marshal.SizeOf(swrange);
			hwrange.cbSize   = Marshal.SizeOf(hwrange);
			
			// Each counter gets its own range structure, swrange and hwrange.
			return BGAPI_Camera_getFrameCounter (internalIntPtr,ref pstate,ref swrange,ref hwrange);
		}
		
		////////////////////////////////////////////////
		// resetTimeStamp
		public int resetTimeStamp()  {
			// Takes no arguments; the timestamp is read back through getTimeStamp.
			return BGAPI_Camera_resetTimeStamp (internalIntPtr);
		}

		
		// getTimeStamp
		public int getTimeStamp(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT timestamphigh, ref BGAPIX_TypeINT timestamplow, ref BGAPIX_TypeINT frequencyhigh, ref BGAPIX_TypeINT frequencylow)  {
			// The timestamp and the frequency each come back as a high and a low BGAPIX_TypeINT,
			// giving five structures to size.
			pstate.cbSize            = Marshal.SizeOf(pstate);
			timestamphigh.cbSize     = Marshal.SizeOf(timestamphigh);
			timestamplow.cbSize      = Marshal.SizeOf(timestamplow);
			frequencyhigh.cbSize     = Marshal.SizeOf(frequencyhigh);
			frequencylow.cbSize      = Marshal.SizeOf(frequencylow);
			
			return BGAPI_Camera_getTimeStamp (internalIntPtr,
				                              ref pstate,
				                              ref timestamphigh,
				                              ref timestamplow,
				                              ref frequencyhigh,
				                              ref frequencylow);
		}
		
		
		// setCanalSelect
		public int setCanalSelect(Int32 canal)  {
			// The canal value is forwarded unchanged; getCanalSelect lists the allowed values.
			return BGAPI_Camera_setCanalSelect (internalIntPtr,canal);
		}
		
		// getCanalSelect
		public int getCanalSelect(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeListINT list)  {
			pstate.cbSize   = Marshal.SizeOf(pstate);
			list.cbSize     = Marshal.SizeOf(list);

			return BGAPI_Camera_getCanalSelect (internalIntPtr,ref pstate,ref list);
		}
		
		// setLookupTableGamma
		public int setLookupTableGamma(Boolean enable, Int32[] red, Int32[] green, Int32[] blue,Int32 size)  {
			// The three arrays and size are passed exactly as given; nothing here compares size
			// with the arrays' lengths.
			return	BGAPI_Camera_setLookupTableGamma(internalIntPtr, enable, red, green, blue, size);
		}
		
		//////////////////////////////////////////////////////////
		// getLookupTableGamma
		public int getLookupTableGamma(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeLargeArrayINT r, ref BGAPIX_TypeLargeArrayINT g, ref BGAPIX_TypeLargeArrayINT b)  {
			// Each channel returns in its own BGAPIX_TypeLargeArrayINT, one for r, g and b.
			pstate.cbSize   = Marshal.SizeOf(pstate);
			r.cbSize        = Marshal.SizeOf(r);
			g.cbSize        = Marshal.SizeOf(g);
			b.cbSize        = Marshal.SizeOf(b);
			
			return BGAPI_Camera_getLookupTableGamma (internalIntPtr, ref pstate, ref r, ref g, ref b);
		}
		
		///////////////////////////////////////////////
		// setCommand
		public int setCommand(String pcommand, ref BGAPIX_TypeSTRING response)  {
			// The buffer is built with capacity equal to the command length, and that Capacity is
			// passed as its size; a 10-character command passes 10. A null pcommand throws here,
			// before any call.
			StringBuilder tmp = new StringBuilder (pcommand, pcommand.Length);
			BGAPIX_TypeSTRING_internal tmpPointer;
			// The callee writes into an internal form whose current field is a pointer; the public
			// response is filled from it afterward.
			tmpPointer = new BGAPIX_TypeSTRING_internal();
			
			int ret;
			tmpPointer.cbSize = Marshal.SizeOf(tmpPointer);
			ret = BGAPI_Camera_setCommand (internalIntPtr, tmp, tmp.Capacity, ref tmpPointer);
			// The fields are copied one by one because response holds current as a managed string
			// rather than a pointer.
			response.cbSize = tmpPointer.cbSize;
			response.fident = tmpPointer.fident;
			// PtrToStringAnsi copies the text into a new managed string and returns null for a
			// zero pointer; the memory the pointer refers to is not released here.
			response.current = Marshal.PtrToStringAnsi(tmpPointer.current);
			// length is copied as returned and is not recomputed from the converted string.
			response.length = tmpPointer.length;
			return ret;
		}
		
		//////////////////////////////////////////////////////////
		// getCommand
		public int getCommand(ref BGAPI_FeatureState pstate)  {
			pstate.cbSize = Marshal.SizeOf(pstate);
			
			// Reads only the feature state; a command's response comes from setCommand.
			return BGAPI_Camera_getCommand (internalIntPtr,ref pstate);
		}

		
		// setBrightnessCorrection
		public int setBrightnessCorrection(Boolean bSet)  {
			// Forwards a Boolean; getBrightnessCorrection reads back only the state.
			return BGAPI_Camera_setBrightnessCorrection (internalIntPtr,bSet);
		}

		// getBrightnessCorrection
		public int getBrightnessCorrection(ref BGAPI_FeatureState pstate)  {
			pstate.cbSize = Marshal.SizeOf(pstate);
			return BGAPI_Camera_getBrightnessCorrection (internalIntPtr,ref pstate);
		}
		
		
		// getDeviceInformation
		public int getDeviceInformation(ref BGAPI_FeatureState pstate, ref BGAPIX_CameraInfo deviceinfo)  {
			// deviceinfo is a BGAPIX_CameraInfo sized like the other structures before the callee
			// fills it.
			pstate.cbSize       = Marshal.SizeOf(pstate);
			deviceinfo.cbSize   = Marshal.SizeOf(deviceinfo);

			return BGAPI_Camera_getDeviceInformation(internalIntPtr, ref pstate, ref deviceinfo);
		}

		
		/////////////////////////////////////////////
		// setUserId
		public int setUserId(String userid)  {
			// Capacity equals the id's length, as in setCommand; for example, a 6-character id
			// passes 6. A null userid throws NullReferenceException.
			StringBuilder tmp = new StringBuilder (userid, userid.Length);

			return BGAPI_Camera_setUserId(internalIntPtr, tmp, tmp.Capacity);
		}

		// getUserId
		public int getUserId(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeSTRING tuserid)  {
			// Only pstate comes from the caller; the string is received through the internal
			// structure below and copied into tuserid.
			pstate.cbSize = Marshal.SizeOf(pstate);
			BGAPIX_TypeSTRING_internal tmpUserId;
			tmpUserId = new BGAPIX_TypeSTRING_internal();
			tmpUserId.cbSize = Marshal.SizeOf(tmpUserId);
			int ret = BGAPI_Camera_getUserId (internalIntPtr, ref pstate, ref tmpUserId);
			tuserid.cbSize = tmpUserId.cbSize;
			tuserid.fident = tmpUserId.fident;
			// A zero pointer in current leaves tuserid.current null, while the other copied fields
			// are kept as returned.
			tuserid.current = Marshal.PtrToStringAnsi(tmpUserId.current);
			tuserid.length = tmpUserId.length;
			return ret;
		}
		
		// setGVSHeartBeatEnable
		public int setGVSHeartBeatEnable(Boolean benable)  {
			// The Boolean is forwarded unchanged; getGVSHeartBeatEnable reports only the state.
			return BGAPI_Camera_setGVSHeartBeatEnable(internalIntPtr, benable);
		}

		// getGVSHeartBeatEnable
		public int getGVSHeartBeatEnable(ref BGAPI_FeatureState pstate)  {
			pstate.cbSize = Marshal.SizeOf(pstate);
			
			return BGAPI_Camera_getGVSHeartBeatEnable (internalIntPtr,ref pstate);
		}
		
		// setGVSHeartBeatTimeout
		public int setGVSHeartBeatTimeout(Int32 htimeout)  {
			// The timeout is an Int32 forwarded as is; getGVSHeartBeatTimeout returns its range in
			// timeinms.
			return BGAPI_Camera_setGVSHeartBeatTimeout(internalIntPtr, htimeout);
		}
		
		// getGVSHeartBeatTimeout
		public int getGVSHeartBeatTimeout(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeRangeINT timeinms)  {
			pstate.cbSize     = Marshal.SizeOf(pstate);
			timeinms.cbSize   = Marshal.SizeOf(timeinms);

			return BGAPI_Camera_getGVSHeartBeatTimeout (internalIntPtr, ref pstate, ref timeinms);
		}
		
		// setGVSPacketDelay
		public int setGVSPacketDelay(Int32 packetdelay)  {
			// The delay is forwarded unchanged; its current value is read back as a single
			// BGAPIX_TypeINT, not a range.
			return BGAPI_Camera_setGVSPacketDelay(internalIntPtr, packetdelay);
		}
		
		// getGVSPacketDelay
		public int getGVSPacketDelay(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeINT tPacketDelay)  {
			pstate.cbSize       = Marshal.SizeOf(pstate);
			tPacketDelay.cbSize = Marshal.SizeOf(tPacketDelay);

			return BGAPI_Camera_getGVSPacketDelay(internalIntPtr, ref pstate, ref tPacketDelay);
		}
		
		
		////////////////////////////////////////////////
		// setGVSPersistentIP
		public int setGVSPersistentIP(Boolean enable,
		                              Byte[] ip,
		                              Byte[] subnetmask,
		                              Byte[] gateway,
		                              Int32 size)  {
			// ip, subnetmask and gateway share the single size argument, which is passed as given.
			return BGAPI_Camera_setGVSPersistentIP(internalIntPtr, enable, ip, subnetmask, gateway, size);
		}
		
		
		///////////////////////////////////////////////////
		// getGVSPersistentIP
		public int getGVSPersistentIP(ref BGAPI_FeatureState pstate,
		                              ref BGAPIX_TypeBOOL tenable,
		                              ref BGAPIX_TypeArrayBYTE tip,
		                              ref BGAPIX_TypeArrayBYTE tsubnetmask,
		                              ref BGAPIX_TypeArrayBYTE tgateway)  {
			// The flag and the three byte arrays each come back in their own structure, so five
			// cbSize values are set.
			pstate.cbSize          = Marshal.SizeOf(pstate);
			tenable.cbSize         = Marshal.SizeOf(tenable);
			tip.cbSize             = Marshal.SizeOf(tip);
			tsubnetmask.cbSize     = Marshal.SizeOf(tsubnetmask);
			tgateway.cbSize        = Marshal.SizeOf(tgateway);
			
			return BGAPI_Camera_getGVSPersistentIP (internalIntPtr, ref pstate, ref  tenable, ref  tip, ref  tsubnetmask, ref  tgateway);
		}
		
		
		
		// ///////////////////////////////////////////////
		// setGVSDHCP
		public int setGVSDHCP(Boolean enable)  {
			// Only a flag is passed; its current value comes back in a BGAPIX_TypeBOOL from
			// getGVSDHCP.
			return BGAPI_Camera_setGVSDHCP(internalIntPtr, enable);
		}
		
		//getGVSDHCP//		
		public int getGVSDHCP(ref BGAPI_FeatureState pstate, ref BGAPIX_TypeBOOL tenable)  {
			pstate.cbSize  = Marshal.SizeOf(pstate);
			tenable.cbSize = Marshal.SizeOf(tenable);

			return BGAPI_Camera_getGVSDHCP(internalIntPtr, ref pstate, ref tenable);
		}
		
		
		
		
		//////////////////////////////////////////////////////////
		// setGVSResendValues
		public int setGVSResendValues(BGAPI_Resend resendvalues)  {
			// cbSize is stamped on the parameter just before it is passed, so callers need not set
			// it. The value is passed without ref.
			resendvalues.cbSize = Marshal.SizeOf(resendvalues);

			return BGAPI_Camera_setGVSResendValues(internalIntPtr, resendvalues);
		}
		
		
		
		// getGVSResendValues
		public int getGVSResendValues(ref BGAPI_FeatureState pstate, ref BGAPI_Resend resendvalues)  {
			pstate.cbSize       = Marshal.SizeOf(pstate);
			// The same BGAPI_Resend type carries values both ways and is sized before the callee
			// fills it.
			resendvalues.cbSize = Marshal.SizeOf(resendvalues);

			return BGAPI_Camera_getGVSResendValues(internalIntPtr, ref pstate, ref resendvalues);
		}
		
		
		////////////////////////////////////////
		// setPacketSize
		public int setPacketSize(Int32 packetsize)  {
			// The packet size is an Int32 forwarded unchanged; its allowed range comes from
			// getPacketSize.
			return BGAPI_Camera_setPacketSize (internalIntPtr,packetsize);
		}
		
		
		// getPacketSize
		public int getPacketSize(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeRangeINT tpacketsize)  {
			pstate.cbSize        = Marshal.SizeOf(pstate);
			tpacketsize.cbSize   = Marshal.SizeOf(tpacketsize);
			
			return BGAPI_Camera_getPacketSize (internalIntPtr,ref pstate,ref tpacketsize);
		}
		
		// setFramesPerSecondsContinuous
		public int setFramesPerSecondsContinuous(Single framerate)  {
			// The continuous rate is a Single, with its range reported as a BGAPIX_TypeRangeFLOAT.
			return BGAPI_Camera_setFramesPerSecondsContinuous(internalIntPtr, framerate);
		}


		// getFramesPerSecondsContinuous
		public int getFramesPerSecondsContinuous(ref BGAPI_FeatureState pstate,ref BGAPIX_TypeRangeFLOAT tframerate)  {
			pstate.cbSize          = Marshal.SizeOf(pstate);
			tframerate.cbSize      = Marshal.SizeOf(tframerate);

			return BGAPI_Camera_getFramesPerSecondsContinuous (internalIntPtr,ref pstate,ref tframerate);
		}
		
		// setFramesPerSeconds
		public int setFramesPerSeconds(Single framerate)  {
			// Unlike the continuous variant, the rates for this one are read per format index as a
			// list.
			return BGAPI_Camera_setFramesPerSeconds(internalIntPtr, framerate);
		}
		
		// getFramesPerSeconds
		public int getFramesPerSeconds(Int32 formatindex, ref BGAPI_FeatureState pstate,ref BGAPIX_TypeListFLOAT tframerate)  {
			pstate.cbSize          = Marshal.SizeOf(pstate);
			tframerate.cbSize      = Marshal.SizeOf(tframerate);

			// formatindex selects which format's frame rate list the callee writes into
			// tframerate.
			return BGAPI_Camera_getFramesPerSeconds (internalIntPtr, formatindex, ref pstate,ref tframerate);
		}
		
		// resetStatistic
		public int resetStatistic()  {
			// Takes no arguments besides internalIntPtr and returns the status unchanged.
			return BGAPI_Camera_resetStatistic(internalIntPtr);
		}
	}
}
