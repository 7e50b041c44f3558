/*
 * Manages one process-wide connection to the BGAPI camera library. It picks the first GigE Vision
 * system, opens every camera that system reports, and lets callers read each camera's identity,
 * persistent IP settings and user ID, or write them back. Callers reach it through DriverInstance
 * and must call Init before anything else and Release to tear down. While no system is held,
 * GetCameraDescriptions and ApplyCameraConfiguration fail with ErrorMessage set. The system handle
 * and the wrapper array are the shared state: Init fills both, Release clears both, and
 * InitCameraProperties runs Release and Init again to rescan after forcing an IP onto an unopened
 * camera.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using BGAPI;

namespace LanteRa.DORLEBEXConfiguration
{
    internal class BaumerCameraAccess
    {
        /// <summary>
        /// InitCameras handles two result codes specially. A createCamera result equal to the first
        /// shows a warning box. An open result equal to the second keeps the camera listed but
        /// unopened instead of stopping the scan.
        /// </summary>
        private const int RETVAL_ERR_ACCESSDENIED = Result.CAMERA_NOTCREATE;
        private const int RETVAL_ERR_CONTROLLOST  = Result.CAMERA_UNUSEABLE;

        /// <summary>
        /// Null whenever no system is held. Init, Release and every public operation test it to
        /// decide whether initialization has happened.
        /// </summary>
        private BGAPI.System       m_bgapiSystem;
        /// <summary>
        /// Holds one slot per camera index counted by countCameras. A slot stays null when
        /// InitCameras stopped before reaching it, and each filled wrapper records whether its
        /// camera handle is open.
        /// </summary>
        private BaumerCameraWrapper[] m_arrCameraWrappers;

        /// <summary>
        /// Holds the text of the last failure. Each public method clears it on entry, so it
        /// describes only the most recent call.
        /// </summary>
        private string             m_ErrorMessage;

        static private BaumerCameraAccess m_DriverInstance;

        /// <summary>
        /// Creates the single instance on first use of the class, so the module search path is set
        /// once per process before any BGAPI system is created.
        /// </summary>
        static BaumerCameraAccess()
        {
            m_DriverInstance = new BaumerCameraAccess();
        }

        /// <summary>
        /// Private, so DriverInstance is the only way to reach an instance. A failure to set the
        /// search path is stored in ErrorMessage instead of being thrown, and the next Init clears
        /// that text.
        /// </summary>
        private BaumerCameraAccess()
        {
            // Set the path with the GenICam drivers to the path this currently
            // running library resides in.
            m_ErrorMessage = string.Empty;
            try
            {
                string strDriverPathName = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                EntryPoint.setModuleSearchPath(strDriverPathName);
            }
            catch (Exception e)
            {
                m_ErrorMessage = @"Error setting module search path: " + e.Message;
            }
        }

        public string ErrorMessage
        {
            get {return m_ErrorMessage;}
            set {m_ErrorMessage = value;}
        }

        /// <summary>
        /// Returns true only when a GigE system is opened, the cameras are counted and InitCameras
        /// succeeds. A second call without Release fails at the first check, which keeps a held
        /// system handle from being overwritten.
        /// </summary>
        public bool Init()
        {
            ErrorMessage = string.Empty;
            if (null != m_bgapiSystem)
            {
                ErrorMessage = string.Format("System already initialized. Realize system for reinitializing.");
                return false;
            }

            if (false == InitSystem())
            {
                return false;
            }
            
            int iCameras = -1;
            int iRetVal  = m_bgapiSystem.countCameras(ref iCameras);
            // BGAPI calls signal success with Result.OK or more, so anything below it is an error
            // code.
            if (iRetVal < Result.OK)
            {
                ErrorMessage = string.Format("Error {0} while counting cameras.", iRetVal);
                // The system is released as InitSystem does on its errors, so Release and the next
                // Init find nothing half initialized.
                m_bgapiSystem.release();
                m_bgapiSystem = null;
                return false;
            }
            // The array is sized here and filled by InitCameras. With zero cameras it is empty and
            // the scan loop does not run.
            m_arrCameraWrappers = new BaumerCameraWrapper[iCameras];
            // If the camera scan fails, the system stays held and Init reports failure. Release
            // must run before another Init, because the first check would otherwise reject it.
            return InitCameras();
        }
        
        /// <summary>
        /// Releases each camera that its wrapper marks open, then the system. Both fields are
        /// cleared even when a release call fails, so a later Init can start over. With no system
        /// held it returns true at once, and when several calls fail ErrorMessage keeps only the
        /// last error.
        /// </summary>
        public bool Release()
        {
            ErrorMessage = string.Empty;
            if (null == m_bgapiSystem)
            {
                return true;
            }

            // Release cameras
            bool bRetVal = true;
            int i;
            // Cameras are released before the system that created them. Wrappers that InitCameras
            // left unopened already had their handle released and nulled there.
            for (i = 0; i < m_arrCameraWrappers.Length; ++ i)
            {
                if (null != m_arrCameraWrappers[i])
                {
                    if (m_arrCameraWrappers[i].IsOpen)
                    {
                        BGAPI.Camera bgApiCamera = m_arrCameraWrappers[i].BGApiCamera;
                        int iRetVal = m_bgapiSystem.releaseCamera(ref bgApiCamera);
                        if (iRetVal < Result.OK)
                        {
                            ErrorMessage = string.Format("Error {0} while releasing camera {1}.", iRetVal, i);
                            bRetVal = false;
                        }
                    }
                }
            }

            // Release system
            i = m_bgapiSystem.release();
            if (Result.OK > i)
            {
                ErrorMessage = string.Format("Error {0} while releasing system.", i);
                bRetVal = false;
            }

            m_arrCameraWrappers = null;
            m_bgapiSystem = null;

            return bRetVal;
        }

        /// <summary>
        /// Builds one description per camera slot by calling ReadCameraInfo in index order. Any
        /// null slot or failed read discards the whole collection and returns false with the out
        /// value null, so callers get either every camera or none.
        /// </summary>
        public bool GetCameraDescriptions(out CameraDescriptionCollection colCameraDescriptions_)
        {
            ErrorMessage = string.Empty;
            if (null == m_bgapiSystem)
            {
                colCameraDescriptions_ = null;
                ErrorMessage = string.Format("System not initialized.");
                return false;
            }

            bool bRetVal = true;
            colCameraDescriptions_ = new CameraDescriptionCollection();
            for (int i = 0; i < m_arrCameraWrappers.Length; ++i)
            {
                if (null == m_arrCameraWrappers[i])
                {
                    colCameraDescriptions_ = null;
                    bRetVal = false;
                    break;
                }

                CameraDescription description;
                bRetVal = ReadCameraInfo(i, out description);
                if (false == bRetVal)
                {
                    colCameraDescriptions_ = null;
                    break;
                }
                colCameraDescriptions_.Add(description);
            }
            return bRetVal;
        }

        /// <summary>
        /// Chooses the path by camera state. An open camera gets its settings written directly
        /// through SetCameraProperties. An unopened camera goes through InitCameraProperties only
        /// when the description asks for a persistent IP; otherwise nothing is done and true is
        /// returned. cameraIndex_ must name a slot holding a wrapper, because the array is indexed
        /// directly.
        /// </summary>
        public bool ApplyCameraConfiguration(CameraDescription cameraConfiguration_, int cameraIndex_)
        {
            ErrorMessage = string.Empty;
            if (null == m_bgapiSystem)
            {
                ErrorMessage = string.Format("System not initialized.");
                return false;
            }
            
            bool retVal = true;
            if (m_arrCameraWrappers[cameraIndex_].IsOpen)
            {
                retVal = SetCameraProperties(cameraIndex_, cameraConfiguration_);
            }
            else if (cameraConfiguration_.IsIPAssigned)
            {
                retVal = InitCameraProperties(cameraIndex_, cameraConfiguration_);
            }
            return retVal;
        }

        /// <summary>
        /// The single instance created by the static constructor.
        /// </summary>
        static public BaumerCameraAccess DriverInstance
        {
            get { return m_DriverInstance; }
        }

        /// <summary>
        /// Walks the systems the library reports in index order and keeps the first one that is a
        /// GigE Vision system and opens. Systems of other types are released and skipped. An error
        /// while creating, querying or opening a system stops the search. Returns whether a system
        /// handle is held, which is false when no system qualifies.
        /// </summary>
        private bool InitSystem()
        {
            int iSystems = 0;
            int iRetVal  = EntryPoint.countSystems(ref iSystems);
            if (iRetVal < Result.OK)
            {
                ErrorMessage = string.Format("Error {0} while counting systems.", iRetVal);
                // A failed count is treated as zero systems, so the loop is skipped and InitSystem
                // returns false.
                iSystems = 0;
            }
            
            m_bgapiSystem = null;
            for (int i = 0; i < iSystems; ++ i)
            {
                iRetVal = EntryPoint.createSystem(i, ref m_bgapiSystem);
                if (Result.OK > iRetVal)
                {
                    ErrorMessage = string.Format("Error {0} while creating system {1}.", iRetVal.ToString(), i.ToString());
                    break;
                }

                BGAPI.BGAPI_FeatureState featState;
                featState = new BGAPI.BGAPI_FeatureState();
                BGAPI.BGAPIX_SystemInfo bgapix_SystemInfo;
                bgapix_SystemInfo = new BGAPI.BGAPIX_SystemInfo();
                iRetVal = m_bgapiSystem.getDeviceInformation(ref featState, ref bgapix_SystemInfo);
                if (Result.OK > iRetVal)
                {
                    // Each failure path releases the created system and nulls the field, so the
                    // final null test reports failure and no handle is kept.
                    m_bgapiSystem.release();
                    m_bgapiSystem = null;
                    ErrorMessage = string.Format("Error {0} while getting information of system {1}.", iRetVal.ToString(), i.ToString());
                    break;
                }

                if (bgapix_SystemInfo.type != BGAPIX_DeviceType.BGAPIX_DeviceTypeXGigEVision)
                {
                    m_bgapiSystem.release();
                    m_bgapiSystem = null;
                    continue;
                }

                iRetVal = m_bgapiSystem.open();
                if (Result.OK <= iRetVal)
                {
                    // Leaving the loop with the field still set is the only way InitSystem returns
                    // true.
                    break;
                }
                else
                {
                    m_bgapiSystem.release();
                    m_bgapiSystem = null;
                    ErrorMessage = string.Format("Error {0} while opening system {1}.", iRetVal.ToString(), i.ToString());
                    break;
                }
            }
            return null != m_bgapiSystem;
        }

        /// <summary>
        /// Creates, identifies and opens each camera index in turn and stores one wrapper per
        /// index. A camera whose open returns the control-lost code is kept but marked closed. Any
        /// other failure stops the scan, and an open failure also releases and clears every slot up
        /// to that index. The result depends on the return code of the last step reached.
        /// </summary>
        private bool InitCameras()
        {
            int iRetVal = Result.OK;
            for (int i = 0; i < m_arrCameraWrappers.Length; ++ i)
            {
                BGAPI.Camera bgApiCamera = null;
                iRetVal = m_bgapiSystem.createCamera(i, ref bgApiCamera);
                // Special handling for access denied (camera open in LanteRa)
                if (RETVAL_ERR_ACCESSDENIED == iRetVal)
                {
                    MessageBox.Show("Error while creating the camera access.\r\nProbably the camera is opened in LanteRa.\r\nClose LanteRa and rescan for the camera.", "Error creating camera access.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (Result.OK > iRetVal)
                {
                    ErrorMessage = string.Format("Error {0} while creating camera with index {1}.", iRetVal, i);
                    // Breaking here leaves this slot and all later ones null, which later makes
                    // GetCameraDescriptions fail.
                    break;
                }

                BGAPI.BGAPI_FeatureState featureInfo;
                featureInfo = new BGAPI.BGAPI_FeatureState();
                BGAPI.BGAPIX_CameraInfo bgapixCameraInfo;
                bgapixCameraInfo = new BGAPI.BGAPIX_CameraInfo();
                iRetVal = bgApiCamera.getDeviceInformation(ref featureInfo, ref bgapixCameraInfo);
                if (Result.OK > iRetVal)
                {
                    ErrorMessage = string.Format("Error {0} while getting information about camera {1}.", iRetVal, i);
                    // The created handle is released before leaving, and this slot stays null
                    // while earlier cameras stay open for Release to handle.
                    m_bgapiSystem.releaseCamera(ref bgApiCamera);
                    break;
                }
                // The identity fields come from device information read before opening, so they
                // are known even when the open below fails.
                m_arrCameraWrappers[i] = new BaumerCameraWrapper();
                m_arrCameraWrappers[i].BGApiCamera = bgApiCamera;
                m_arrCameraWrappers[i].MacAddress  = bgapixCameraInfo.MAC_Address;
                m_arrCameraWrappers[i].Serial      = bgapixCameraInfo.serialNumber;
                m_arrCameraWrappers[i].Model       = bgapixCameraInfo.modelName;
                
                iRetVal = bgApiCamera.open();
                // The wrapper stays in the array with its identity filled and IsOpen false.
                // Resetting iRetVal to Result.OK keeps this camera from failing the whole scan.
                if (RETVAL_ERR_CONTROLLOST == iRetVal)
                {
                    m_bgapiSystem.releaseCamera(ref bgApiCamera);
                    m_arrCameraWrappers[i].BGApiCamera = null;
                    m_arrCameraWrappers[i].IsOpen = false;
                    iRetVal = Result.OK;
                }
                else if (Result.OK > iRetVal)
                {
                    ErrorMessage = string.Format("Error {0} while opening camera with index {1}.", iRetVal, i);
                    // Undoes everything opened so far, including index i, and nulls those slots so
                    // Release and GetCameraDescriptions see no partial state. Camera i is created
                    // but not open, so it is released here.
                    m_bgapiSystem.releaseCamera(ref bgApiCamera);
                    for (int j = 0; j <= i; ++ j)
                    {
                        if (null != m_arrCameraWrappers[j] && m_arrCameraWrappers[j].IsOpen && null != m_arrCameraWrappers[j].BGApiCamera)
                        {
                            BGAPI.Camera bgApiTempCamera = m_arrCameraWrappers[j].BGApiCamera;
                            m_bgapiSystem.releaseCamera(ref bgApiTempCamera);
                        }
                        m_arrCameraWrappers[j] = null;
                    }
                    break;
                }
                else
                {
                    m_arrCameraWrappers[i].IsOpen = true;
                }
            }
            return 0 < iRetVal;
        }
        
        /// <summary>
        /// Always fills model, serial and MAC from the wrapper. Only an open camera is also queried
        /// for its persistent IP, mask and user ID; a closed camera's description keeps
        /// CameraDescription's own values for those. When a query fails, the out value is set to
        /// null and false is returned.
        /// </summary>
        private bool ReadCameraInfo(int camIndex_, out CameraDescription cameraDescription_)
        {
            // Fill camera descriptions with data read from camera
            cameraDescription_ = new CameraDescription(m_arrCameraWrappers[camIndex_].Model, m_arrCameraWrappers[camIndex_].Serial, m_arrCameraWrappers[camIndex_].MacAddress);
            cameraDescription_.IsOpen = m_arrCameraWrappers[camIndex_].IsOpen;

            if (m_arrCameraWrappers[camIndex_].IsOpen)
            {
                int iRetVal;
                BGAPI.BGAPI_FeatureState state;
                state= new BGAPI.BGAPI_FeatureState();
                BGAPI.BGAPIX_TypeBOOL isAssigned;
                isAssigned = new BGAPI.BGAPIX_TypeBOOL();
                BGAPI.BGAPIX_TypeArrayBYTE IPAddress;
                IPAddress = new BGAPI.BGAPIX_TypeArrayBYTE();
                BGAPI.BGAPIX_TypeArrayBYTE SubnetMask;
                SubnetMask = new BGAPI.BGAPIX_TypeArrayBYTE();
                BGAPI.BGAPIX_TypeArrayBYTE Gateway;
                Gateway = new BGAPI.BGAPIX_TypeArrayBYTE();
                iRetVal = m_arrCameraWrappers[camIndex_].BGApiCamera.getGVSPersistentIP(ref state, ref isAssigned, ref IPAddress, ref SubnetMask, ref Gateway);
                if (Result.OK > iRetVal)
                {
                    cameraDescription_ = null;
                    ErrorMessage = string.Format("Error {0} while getting IP addresses.", iRetVal.ToString());
                    return false;
                }
                cameraDescription_.IsIPAssigned = isAssigned.bcur;
                // The buffer is four bytes, so an IPv4 address is built. It is reused for the mask
                // once the address object has been constructed. The gateway returned by the same
                // call is not used here.
                byte[] arrIP = new byte[4];
                System.Array.Copy(IPAddress.array, arrIP, IPAddress.length);
                cameraDescription_.IpAddress = new System.Net.IPAddress(arrIP);
                System.Array.Copy(SubnetMask.array, arrIP, SubnetMask.length);
                cameraDescription_.SubnetMask = new System.Net.IPAddress(arrIP);
                
                BGAPI.BGAPIX_TypeSTRING userId;
                userId = new BGAPI.BGAPIX_TypeSTRING();
                iRetVal = m_arrCameraWrappers[camIndex_].BGApiCamera.getUserId(ref state, ref userId);
                if (Result.OK > iRetVal)
                {
                    cameraDescription_ = null;
                    ErrorMessage = string.Format("Error {0} while getting user ID.", iRetVal.ToString());
                    return false;
                }

                // A user ID that the camera reports as unavailable or disabled is stored as an
                // empty string instead of the value the call returned.
                if (state.bIsAvail && state.bIsEnabled)
                {
                    cameraDescription_.UserID = userId.current;
                }
                else
                {
                    cameraDescription_.UserID = string.Empty;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the camera's current persistent IP settings and user ID and writes each one back
        /// only when the description differs, so an unchanged camera gets no write calls. The
        /// persistent IP is rewritten when the assigned flag differs or any byte of address or mask
        /// differs, and the camera's own gateway is kept. The user ID is written only when the
        /// camera reports that feature as available and enabled.
        /// </summary>
        private bool SetCameraProperties(int camIndex_, CameraDescription cameraDescription_)
        {
            int iRetVal;
            bool bIPChanged = false;
            BGAPI.BGAPI_FeatureState state;
            state = new BGAPI.BGAPI_FeatureState();
            BGAPI.BGAPIX_TypeBOOL isAssigned;
            isAssigned = new BGAPI.BGAPIX_TypeBOOL();
            BGAPI.BGAPIX_TypeArrayBYTE IPAddress;
            IPAddress = new BGAPI.BGAPIX_TypeArrayBYTE();
            BGAPI.BGAPIX_TypeArrayBYTE SubnetMask;
            SubnetMask = new BGAPI.BGAPIX_TypeArrayBYTE();
            BGAPI.BGAPIX_TypeArrayBYTE Gateway;
            Gateway = new BGAPI.BGAPIX_TypeArrayBYTE();
            
            iRetVal = m_arrCameraWrappers[camIndex_].BGApiCamera.getGVSPersistentIP(ref state, ref isAssigned, ref IPAddress, ref SubnetMask, ref Gateway);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while getting IP addresses.", iRetVal);
                return false;
            }
            if (cameraDescription_.IsIPAssigned != isAssigned.bcur)
            {
                bIPChanged = true;
            }

            byte[] arrIP   = cameraDescription_.IpAddress.GetAddressBytes();
            byte[] arrMask = cameraDescription_.SubnetMask.GetAddressBytes();
            for (int i = 0; i < arrIP.Length; ++ i)
            {
                if (arrIP[i] != IPAddress.array[i] || arrMask[i] != SubnetMask.array[i])
                {
                    bIPChanged = true;
                    break;
                }
            }

            if (bIPChanged)
            {
                // The gateway array just read from the camera is passed back unchanged.
                iRetVal = m_arrCameraWrappers[camIndex_].BGApiCamera.setGVSPersistentIP(cameraDescription_.IsIPAssigned, arrIP, arrMask, Gateway.array, arrIP.Length);
                if (Result.OK > iRetVal)
                {
                    ErrorMessage = string.Format("Error {0} while setting IP address.", iRetVal.ToString());
                    return false;
                }
            }

            BGAPI.BGAPIX_TypeSTRING userId;
            userId = new BGAPI.BGAPIX_TypeSTRING();
            iRetVal = m_arrCameraWrappers[camIndex_].BGApiCamera.getUserId(ref state, ref userId);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while getting user ID.", iRetVal.ToString());
                return false;
            }

            if (state.bIsAvail && state.bIsEnabled && (0 != cameraDescription_.UserID.CompareTo(userId.current)))
            {
                // An empty user ID is sent as a single space, and the caller's description is
                // changed to hold that space too.
                if (0 == cameraDescription_.UserID.Length)
                {
                    cameraDescription_.UserID = " ";
                }
                iRetVal = m_arrCameraWrappers[camIndex_].BGApiCamera.setUserId(cameraDescription_.UserID);
                if (Result.OK > iRetVal)
                {
                    ErrorMessage = string.Format("Error {0} while setting user ID.", iRetVal.ToString());
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the system-level force-IP feature as a chain of values: command, then MAC, IP and
        /// mask. The getNext calls must run first so each link exists before it is filled. Setting
        /// the command value to 1 and calling setFeature triggers the action for the camera with
        /// that MAC.
        /// </summary>
        private bool SetCameraForcedIp(CameraDescription cameraDescription_)
        {
            int iRetVal;
            BGAPI.Feature feature = new BGAPI.Feature();
            iRetVal = m_bgapiSystem.getFeature(BGAPI.BGAPI_FeatureId.BGAPI_FEATUREID_SYSTEM_GIGEFORCEIP, ref feature);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while getting Force IP feature.", iRetVal);
                return false;
            }

            BGAPI.Value val = new BGAPI.Value();
            iRetVal = feature.getValue(ref val);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while getting Force IP value.", iRetVal);
                return false;
            }

            BGAPI.Value valMac = new BGAPI.Value();
            iRetVal = val.getNext(ref valMac);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while appending MAC address value.", iRetVal);
                return false;
            }

            BGAPI.Value valIP = new BGAPI.Value();
            iRetVal = valMac.getNext(ref valIP);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while appending IP address value.", iRetVal);
                return false;
            }

            BGAPI.Value valSM = new BGAPI.Value();
            iRetVal = valIP.getNext(ref valSM);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while appending subnet mask value.", iRetVal);
                return false;
            }

            // The MAC is written with its own length, while the IP and mask use the byte lengths
            // of their addresses, which is four for IPv4.
            iRetVal = valMac.setArrayByte(cameraDescription_.MacAddress, cameraDescription_.MacAddress.Length);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while setting MAC address value.", iRetVal);
                return false;
            }

            byte[] arrIP = cameraDescription_.IpAddress.GetAddressBytes();
            iRetVal = valIP.setArrayByte(arrIP, arrIP.Length);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while setting IP address value.", iRetVal);
                return false;
            }

            byte[] arrSM = cameraDescription_.SubnetMask.GetAddressBytes();
            iRetVal = valSM.setArrayByte(arrSM, arrSM.Length);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while setting subnet mask value.", iRetVal);
                return false;
            }

            iRetVal = val.setInt(1);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while setting Force IP value.", iRetVal);
                return false;
            }

            // Every earlier failure returns before this call, so the action is sent only after all
            // values in the chain are filled.
            iRetVal = m_bgapiSystem.setFeature(ref feature);
            if (Result.OK > iRetVal)
            {
                ErrorMessage = string.Format("Error {0} while forcing IP address.", iRetVal);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Forces the described IP onto the camera by MAC, then runs Release and Init to rescan all
        /// cameras so this one can be opened at its new address; every other camera's handle is
        /// recreated as well. The camera is found again by serial number, because indexes can
        /// change after a rescan. When no rescanned camera matches the serial, the loop ends and
        /// true is returned with no further writes.
        /// </summary>
        private bool InitCameraProperties(int cameraIndex_, CameraDescription cameraDescription_)
        {
            // Camera is not open. Two possible reasons:
            // 1. It's open in LanteRa.
            // 2. The network adapter has no DHCP server and IP address is invalid.
            //    Assign an IP address to a device via force IP action.

            if (false == SetCameraForcedIp(cameraDescription_))
            {
                return false;
            }

            if (false == Release())
            {
                return false;
            }

            if (false == Init())
            {
                return false;
            }

            int iRetVal;
            int i = 0;
            for (i = 0; i < m_arrCameraWrappers.Length; ++ i)
            {
                if (0 == String.Compare(m_arrCameraWrappers[i].Serial, cameraDescription_.Serial))
                {
                    if (m_arrCameraWrappers[i].IsOpen)
                    {
                        byte[] ipAddress  = cameraDescription_.IpAddress.GetAddressBytes();
                        byte[] subnetMask = cameraDescription_.SubnetMask.GetAddressBytes();
                        // The gateway is zero-filled and sized to match the address.
                        byte[] gateway    = new byte[ipAddress.Length];
                        iRetVal = m_arrCameraWrappers[i].BGApiCamera.setGVSPersistentIP(cameraDescription_.IsIPAssigned, ipAddress, subnetMask, gateway, ipAddress.Length);
                        if (Result.OK > iRetVal)
                        {
                            ErrorMessage = string.Format("Error {0} while setting persistend IP address.", iRetVal);
                            return false;
                        }

                        // Unlike SetCameraProperties, an empty user ID here leaves the camera's ID
                        // unchanged.
                        if (0 < cameraDescription_.UserID.Length)
                        {
                            iRetVal = m_arrCameraWrappers[i].BGApiCamera.setUserId(cameraDescription_.UserID);
                            if (Result.OK > iRetVal)
                            {
                                ErrorMessage = string.Format("Error {0} while setting user ID.", iRetVal.ToString());
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Reaching this branch means the camera still did not open after the
                        // forced IP and rescan.
                        ErrorMessage = string.Format("Assigned IP address of {0} and subnet mask of {1} is not compatible with the configuration of the host.", cameraDescription_.IpAddress.ToString(), cameraDescription_.SubnetMask.ToString());
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
