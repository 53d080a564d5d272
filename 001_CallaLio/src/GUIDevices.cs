/*
 * Keeps display-side models of a camera, a carriage, a cutter/vacuum pair and a set of command
 * permissions, filled from EZPDatastore status and command-enable records. Each SetValuesDataStore
 * turns raw uint codes from the server into this file's own state enums. The Get… methods then
 * sort the current state into ready, in-use, caution and fault groups and status text.
 * CameraDevice, CarriageDevice and CutterVacuumDevices each keep a private change counter that a
 * caller polls through GetDirtyData to learn whether anything moved since its last look. Simulator
 * methods set states directly and bump the same counter so pollers see those changes too.
 */
using System;


namespace CallaLio
{
	#region CAMERA
	/// <summary>
	/// Holds one camera state translated from server status and answers classification and text
	/// queries about it. The state groups overlap: LensDusty and OffsetCalFault are both ready and
	/// caution, while the fault group never overlaps ready.
	/// </summary>
	public class CameraDevice
	{
		private string m_name;
		/// <summary>
		/// GetCameraText has a message for each of these eleven values. The switch in
		/// SetValuesDataStore can produce every value except CameraDeviceLensDusty's siblings it
		/// maps directly, so all of them can appear.
		/// </summary>
		public enum CameraDeviceState_t {
			CameraDeviceUnknown = 0,
			CameraDeviceOK,
			CameraDeviceCalibrating,
			CameraDeviceScanning,
			CameraDeviceLensDusty,
			CameraDeviceLensDirty,
			CameraDeviceFault,
			CameraDeviceImageFault,
			CameraDeviceFocusFault,
			CameraDeviceImageFocusFault,
            CameraDeviceOffsetCalFault
		};

        /// <summary>
        /// Defaults to CameraDeviceUnknown (0) until the first SetValuesDataStore or simulator
        /// call, and that value counts as ready.
        /// </summary>
        internal CameraDeviceState_t m_cameraState;
		/// <summary>
		/// Change counter compared by GetDirtyData; it is a uint and wraps to 0 after its maximum
		/// in C#'s default unchecked arithmetic, which inequality comparison still reports as a
		/// change.
		/// </summary>
		private uint m_dataPacketCount = 0;
		private bool m_simMode = false;

		public CameraDevice(string name)
		{
			m_name = name;
		}
		public CameraDeviceState_t GetCameraState() { return m_cameraState;  }
		public bool GetCameraInUse() {
			// True only for Scanning or Calibrating, the two states SetValuesDataStore derives
			// while the server reports the camera as busy or mid-calibration.
			return (m_cameraState == CameraDeviceState_t.CameraDeviceScanning) ? true : (m_cameraState == CameraDeviceState_t.CameraDeviceCalibrating);
		}
		public bool GetCameraReady()
		{
			// Unknown, OK, LensDusty and OffsetCalFault all count as ready, so a dusty lens or a
			// failed offset alignment does not block use; only the busy and fault states return
			// false.
			return (m_cameraState == CameraDeviceState_t.CameraDeviceUnknown) ? true : (m_cameraState == CameraDeviceState_t.CameraDeviceOK) ? true : (m_cameraState == CameraDeviceState_t.CameraDeviceLensDusty) ? true : (m_cameraState == CameraDeviceState_t.CameraDeviceOffsetCalFault);
		}
		public bool GetCameraCautionActive()
		{
            // Both caution states are also in the ready set, so callers can show a warning without
            // disabling the camera.
            return (m_cameraState == CameraDeviceState_t.CameraDeviceLensDusty) ? true : (m_cameraState == CameraDeviceState_t.CameraDeviceOffsetCalFault);
		}

		/// <summary>
		/// Covers the five hard-fault states; LensDirty is a fault here while LensDusty is only a
		/// caution.
		/// </summary>
		public bool GetCameraFaultActive() {
			bool result = false;
			if ((m_cameraState == CameraDeviceState_t.CameraDeviceFault) || (m_cameraState == CameraDeviceState_t.CameraDeviceLensDirty) || (m_cameraState == CameraDeviceState_t.CameraDeviceImageFault) 
				|| (m_cameraState == CameraDeviceState_t.CameraDeviceFocusFault) || (m_cameraState == CameraDeviceState_t.CameraDeviceImageFocusFault)) {
				result = true;
			}
			return result;
		}

		/// <summary>
		/// The verbose flag does not change the result. A value outside the enum matches no case
		/// and yields an empty string.
		/// </summary>
		public string GetCameraText(bool verbose)
		{
			string statusText = "";
			switch (m_cameraState) {
				case CameraDeviceState_t.CameraDeviceUnknown:
					statusText = "Camera status unknown.";
					break;
				case CameraDeviceState_t.CameraDeviceOK:
					statusText = "Camera ready for use.";
					break;
				case CameraDeviceState_t.CameraDeviceCalibrating:
					statusText = "Camera in use, calibrating.";
					break;
				case CameraDeviceState_t.CameraDeviceScanning:
					statusText = "Camera in use, scanning.";
					break;
				case CameraDeviceState_t.CameraDeviceLensDusty:
					statusText = "Camera lens is dusty.";
					break;
				case CameraDeviceState_t.CameraDeviceLensDirty:
					statusText = "Camera lens is dirty.";
					break;
				case CameraDeviceState_t.CameraDeviceFault:
					statusText = "Camera fault detected.";
					break;
				case CameraDeviceState_t.CameraDeviceImageFault:
					statusText = "Camera image-fault detected.";
					break;
				case CameraDeviceState_t.CameraDeviceFocusFault:
					statusText = "Camera focus-fault detected.";
					break;
				case CameraDeviceState_t.CameraDeviceImageFocusFault:
					statusText = "Camera image/focus fault detected.";
					break;
                case CameraDeviceState_t.CameraDeviceOffsetCalFault:
                    statusText = "Camera offset-alignment failed.";
                    break;
			}
			return statusText;
		}

		/// <summary>
		/// The caller keeps its own copy of the counter and passes it by ref. Example: caller holds
		/// 0 and the counter is 3, so count becomes 3 and true is returned; the next call returns
		/// false until the counter changes again. A new caller starting at 0 sees no change until
		/// the first bump.
		/// </summary>
		public bool GetDirtyData(ref uint count) {
			if (count != m_dataPacketCount) {
				count = m_dataPacketCount;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Lets a caller make the next GetDirtyData poll report a change without any state change,
		/// for example to force a redraw.
		/// </summary>
		public void ForceDirtyData() {
			m_dataPacketCount++;
		}
		/// <summary>
		/// Maps the server's camera state, refined by offset-calibration, image and focus
		/// sub-states, onto one CameraDeviceState_t. The counter moves only when the resulting
		/// state differs from the one held before the call.
		/// </summary>
		public void SetValuesDataStore(EZPDatastore.ServerStatus data) {
			// Saved so that repeated identical server packets do not mark the data dirty.
			CameraDeviceState_t	savedCameraState  = m_cameraState;

			switch ((EZPDatastore.CameraState_t) data.m_cameraState) {
				case EZPDatastore.CameraState_t.CameraUnknown:{
					m_cameraState = CameraDeviceState_t.CameraDeviceUnknown;
					break;
					}
				case EZPDatastore.CameraState_t.CameraOK:{
					// A camera the server calls OK is still shown as calibrating while offset
					// calibration is unknown or in progress. Example: CameraOK with
					// CameraOffsetCalInProgress gives CameraDeviceCalibrating, so GetCameraInUse
					// is true and GetCameraReady is false.
					switch ((EZPDatastore.CameraOffsetCalState_t) data.m_cameraOffsetCalState) {
					case EZPDatastore.CameraOffsetCalState_t.CameraOffsetCalUnknown: m_cameraState = CameraDeviceState_t.CameraDeviceCalibrating; break;
					case EZPDatastore.CameraOffsetCalState_t.CameraOffsetCalInProgress: m_cameraState = CameraDeviceState_t.CameraDeviceCalibrating; break;
					case EZPDatastore.CameraOffsetCalState_t.CameraOffsetCalFault: m_cameraState = CameraDeviceState_t.CameraDeviceOffsetCalFault; break;
					default: m_cameraState = CameraDeviceState_t.CameraDeviceOK; break;
					}
					break;
				}
				// An offset calibration in progress during a scan takes precedence and is shown as
				// calibrating; any other calibration sub-state shows scanning.
				case EZPDatastore.CameraState_t.CameraScanning: {
						EZPDatastore.CameraOffsetCalState_t tmpState = (EZPDatastore.CameraOffsetCalState_t) data.m_cameraOffsetCalState;
						if (tmpState == EZPDatastore.CameraOffsetCalState_t.CameraOffsetCalInProgress)
							m_cameraState = CameraDeviceState_t.CameraDeviceCalibrating;
						else
							m_cameraState = CameraDeviceState_t.CameraDeviceScanning;
						break;
					}
				case EZPDatastore.CameraState_t.CameraImageFaulted:{
					m_cameraState = CameraDeviceState_t.CameraDeviceImageFault;
					break;
					}
				case EZPDatastore.CameraState_t.CameraFocusFaulted:{
					m_cameraState = CameraDeviceState_t.CameraDeviceFocusFault;
					break;
					}
				case EZPDatastore.CameraState_t.CameraImageFocusFault:{
					m_cameraState = CameraDeviceState_t.CameraDeviceImageFocusFault;
					break;
					}
				case EZPDatastore.CameraState_t.CameraDustyLens:{
					m_cameraState = CameraDeviceState_t.CameraDeviceLensDusty;
					break;
					}
				case EZPDatastore.CameraState_t.CameraDirtyLens:{
					m_cameraState = CameraDeviceState_t.CameraDeviceLensDirty;
					break;
					}
				case EZPDatastore.CameraState_t.CameraFault:{
					// Picks the most specific fault in priority order: image and focus together,
					// then image alone, then focus alone, then an offset-calibration fault, and
					// only then the generic fault. Example: image state OK and focus state faulted
					// gives CameraDeviceFocusFault.
					if ((data.m_cameraImageState == (uint) EZPDatastore.CameraImageState_t.CameraImageFault) && (data.m_cameraFocusState == (uint) EZPDatastore.CameraFocusState_t.CameraFocusFault)) {
						m_cameraState = CameraDeviceState_t.CameraDeviceImageFocusFault;
					} else {
						if (data.m_cameraImageState == (uint) EZPDatastore.CameraImageState_t.CameraImageFault) {
							m_cameraState = CameraDeviceState_t.CameraDeviceImageFault;
						} else {
							if (data.m_cameraFocusState == (uint) EZPDatastore.CameraFocusState_t.CameraFocusFault) {
								m_cameraState = CameraDeviceState_t.CameraDeviceFocusFault;
							} else if (data.m_cameraOffsetCalState == (uint) EZPDatastore.CameraOffsetCalState_t.CameraOffsetCalFault) {
								m_cameraState = CameraDeviceState_t.CameraDeviceOffsetCalFault;
							} else {
								m_cameraState = CameraDeviceState_t.CameraDeviceFault;
                            }
						}
					}
					break;
					}
				// Any server code not listed here is treated as a generic fault, so an
				// unrecognised value makes GetCameraFaultActive true.
				default:{
					m_cameraState = CameraDeviceState_t.CameraDeviceFault;
					break;
					}
			}
			// Compared after the switch so that only a real transition bumps the counter.
			if (savedCameraState != m_cameraState)
				m_dataPacketCount++;
 		}

		public enum LightKinds_t {
			LightsFull = 0,
			LightsSide,
			LightsChamber
		};
		public enum LightState_t { 
			LightOff = 0, 
			LightOn, 
			LightToggle
		}

		#region simulator stuff 
		/// <summary>
		/// Entering simulation forces the camera to OK and marks the data dirty. Leaving it (false)
		/// only clears the flag and keeps the current state.
		/// </summary>
		public void SetSimMode(bool mode) {
			m_simMode = mode;
			if (m_simMode == true) {
				m_cameraState = CameraDeviceState_t.CameraDeviceOK;
				m_dataPacketCount++;
			}
		}
		/// <summary>
		/// Sets any state directly and always bumps the counter, even when the state is unchanged.
		/// </summary>
		public void SetCameraState_sim(CameraDeviceState_t state) { 
			m_cameraState = state;
			m_dataPacketCount++;
		}
		#endregion
	}
	#endregion

	#region CARRIAGE
	/// <summary>
	/// Tracks carriage readiness as one combined state plus a pass/fail state for each axis, with
	/// its own change counter polled through GetDirtyData.
	/// </summary>
	public class CarriageDevice
	{
		public enum AxisState_t { 
			AxisUnknown = 0,
			AxisPass,
			AxisFail
		};
		public enum CarriageState_t
		{
			AxesUnknown = 0,
			CarriageHoming,
			BothAxesReady,
			XAxisFail,
			YAxisFail,
			BothAxesFail
		};

		/// <summary>
		/// Stores the name and pass/fail state of one axis; the state defaults to AxisUnknown (0)
		/// until SetAxisState is called.
		/// </summary>
		public class AxisDescriptor
		{
			private string m_name;
			private AxisState_t m_axisState;

			public AxisDescriptor(string name)
			{
				m_name = name;
			}

			public AxisState_t GetAxisState() { return m_axisState; }

			public void SetAxisState(AxisState_t state) { m_axisState = state; }
		};
		private uint m_dataPacketCount = 0;
		public AxisDescriptor XAxis = new AxisDescriptor("X-Axis");
		public AxisDescriptor YAxis = new AxisDescriptor("Y-Axis");
		/// <summary>
		/// Starts as BothAxesReady, so GetCarriageReady is true before any server data arrives.
		/// </summary>
		private CarriageState_t m_carriageState = CarriageState_t.BothAxesReady;
		private bool m_simMode = false;
		public CarriageDevice() { }

		public CarriageState_t GetCarriageState() { return m_carriageState; }

		public bool GetCarriageReady() { return (m_carriageState == CarriageState_t.BothAxesReady) ? true : false; }
		public bool GetCarriageHoming() { return (m_carriageState == CarriageState_t.CarriageHoming) ? true : false; }
		/// <summary>
		/// True for a failure of either axis or both; AxesUnknown and CarriageHoming are neither
		/// ready nor faulted.
		/// </summary>
		public bool GetCarriageFaultActive()
		{
			return ((m_carriageState == CarriageState_t.BothAxesFail) || (m_carriageState == CarriageState_t.XAxisFail) || (m_carriageState == CarriageState_t.YAxisFail)) ? true : false;
		}
		public void ForceDirtyData() {
			m_dataPacketCount++;
		}
		/// <summary>
		/// Same polling contract as the camera: a count differing from the caller's copy is copied
		/// back and reported once.
		/// </summary>
		public bool GetDirtyData(ref uint count) {
			if (count != m_dataPacketCount) {
				count = m_dataPacketCount;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets both axes to pass and the carriage to BothAxesReady without reading any field of
		/// data. Because the state starts as BothAxesReady, the counter moves only if the state was
		/// changed to something else first.
		/// </summary>
		public void SetValuesDataStore(EZPDatastore.ServerStatus data) {
			CarriageState_t saveCarriageState = m_carriageState;
			XAxis.SetAxisState(AxisState_t.AxisPass);
			YAxis.SetAxisState(AxisState_t.AxisPass);
			m_carriageState = CarriageState_t.BothAxesReady;
			if (saveCarriageState != m_carriageState)
				m_dataPacketCount++;
		}
		#region simulator stuff
		/// <summary>
		/// Entering simulation sets both axes to pass and the carriage to ready and always bumps
		/// the counter; false only clears the flag.
		/// </summary>
		public void SetSimMode(bool mode) {
			m_simMode = mode;
			if (m_simMode == true) {
				XAxis.SetAxisState(AxisState_t.AxisPass);
				YAxis.SetAxisState(AxisState_t.AxisPass);
				m_carriageState = CarriageState_t.BothAxesReady;
				m_dataPacketCount++;
			}
		}
		#endregion

	}
	#endregion

	#region COMMAND ENABLES
	/// <summary>
	/// Exposes the server's per-command permission flags as read-only properties, mostly one-to-one
	/// renames of fields in the stored record.
	/// </summary>
	public class CommandEnables
	{
		/// <summary>
		/// Replaced whole by each SetValuesDataStore; every property except the constant ones reads
		/// from it.
		/// </summary>
		private EZPDatastore.CommandEnables m_data;
		private uint m_dataPacketCount = 0;

		public CommandEnables() { }

		public void SetValuesDataStore(EZPDatastore.CommandEnables ce) {
			m_data = ce;
			// Bumped on every call, whether or not any flag changed. This class has no
			// GetDirtyData, so the counter is only written here.
			m_dataPacketCount++;
		}

        public bool CameraUseAllowed { get { return m_data.CameraEnable; } }
        /// <summary>
        /// These two permissions do not depend on server data and are always true.
        /// </summary>
        public bool CoolingFanAllowed { get { return true; } }
        public bool OneTouchLogRetrievalAllowed { get { return true; } }
        public bool CoverOpenAllowed { get { return m_data.CoverOpenEnable; } }
        public bool FunctionTestAllowed { get { return m_data.FunctionTestsEnable; } }
        public bool StandbySleepAllowed { get { return m_data.EnterStandbyEnable; } }
        public bool StandbyWakeAllowed { get { return m_data.WakeSystemEnable; } }
        public bool StopAllActionAllowed { get { return m_data.StopAllActionEnable; } }

        public bool CarriageHomeAllowed { get { return m_data.CarriageHomeEnable; } }
        public bool CarriageParkAllowed { get { return m_data.CarriageParkEnable; } }
        public bool CutterPowerAllowed { get { return m_data.CutterPowerEnable; } }
		public bool CutterPickupTestAllowed { get { return m_data.CutterPickupTestEnable; } }
		public bool CutterSurfaceCutAllowed { get { return m_data.FoamCutEnable; } }
		public bool CutterTrimCutAllowed { get { return m_data.TrimCutEnable; } }

        public bool FanPowerAllowed { get { return m_data.FanPowerEnable; } }

        /// <summary>
        /// Both build and support jetting read the single PrintheadsEnable flag, so these two
        /// properties always agree.
        /// </summary>
        public bool JetUseBldAllowed { get { return m_data.PrintheadsEnable; } }
        public bool JetUseSptAllowed { get { return m_data.PrintheadsEnable; } }
        public bool JetQuickRecoverAllowed { get { return m_data.JetQuickRecoverEnable; } }
        public bool JetFullRecoverAllowed { get { return m_data.JetFullRecoverEnable; } }
        public bool JetSetupAllowed { get { return m_data.JetSetupEnable; } }
        public bool JetReplaceAllowed { get { return m_data.JetReplaceEnable; } }
        public bool JetTestAllowed { get { return m_data.JetTestEnable; } }
        public bool JetMultiTestAllowed { get { return m_data.JetMultiTestEnable; } }
        public bool JetFireAllowed { get { return m_data.JetFirePurgeEnable; } }
        public bool JetPurgeAllowed { get { return m_data.JetPurgeEnable; } }
        public bool JetFirePurgeAllowed { get { return m_data.JetFirePurgeEnable; } }
        public bool JetWipeAllowed { get { return m_data.JetWipeEnable; } }
        public bool JetCalLowVolumeAllowed { get { return m_data.JetCalLowVolumeEnable; } }
        public bool JetCalHighVolumeAllowed { get { return m_data.JetCalHighVolumeEnable; } }
        public bool JetCalOffsetAllowed { get { return m_data.JetCalOffsetEnable; } }
        public bool JetVerifyOffsetAllowed { get { return m_data.JetVerifyOffsetEnable; } }
        public bool JetVerifyChipLowVolAllowed { get { return m_data.JetVerifyChipLowVolEnable; } }
        public bool JetVerifyChipHighVolAllowed { get { return m_data.JetVerifyChipHighVolEnable; } }
        public bool JetAdjustVoltageAllowed { get { return m_data.JetAdjustVoltageEnable; } }
        public bool JetAdjustOffsetAllowed { get { return m_data.JetResetOffsetsEnable; } }
		public bool JetResetVoltageLastCalibratedAllowed { get { return m_data.JetResetVoltageLastCalibratedEnable; } }
        public bool JetResetVoltageFactoryAllowed { get { return m_data.JetResetVoltageFactoryEnable; } }
        public bool JetResetOffsetsAllowed { get { return m_data.JetResetOffsetsEnable; } }

        public bool JobClearAllowed { get { return m_data.ClearJobEnable; } }
        public bool JobFinishAllowed { get { return m_data.FinishJobEnable; } }
        public bool JobPauseAllowed { get { return m_data.PauseJobEnable; } }
        public bool JobResumeAllowed { get { return m_data.ResumeJobEnable; } }
        public bool JobStartAllowed { get { return m_data.StartJobEnable; } }
        public bool JobTerminateAllowed { get { return m_data.TerminateJobEnable; } }

        public bool PaperAdvanceAllowed { get { return m_data.PaperAdvanceEnable; } }
        public bool PaperSolenoidAllowed { get { return m_data.PaperSolenoidEnable; } }

        public bool TableMoveDownAllowed { get { return m_data.TableMoveDownEnable; } }
        public bool TableMoveUpAllowed { get { return m_data.TableMoveUpEnable; } }

        public bool TankAddBldAllowed { get { return m_data.AddBldMatEnable; } }
		public bool TankAddSptAllowed { get { return m_data.AddSptMatEnable; } }
		/// <summary>
		/// The tank calibration permissions reuse the add-material flags, so calibrating and adding
		/// material are enabled together for each material.
		/// </summary>
		public bool TankCalBldAllowed { get { return m_data.AddBldMatEnable; } }
		public bool TankCalSptAllowed { get { return m_data.AddSptMatEnable; } }

        public bool VacuumUseAllowed { get { return m_data.VacuumPowerEnable; } }

		public bool CutbackEnable { get { return m_data.CutbackEnable; } }

		/// <summary>
		/// The only property with a setter; it writes into the stored record, and the next
		/// SetValuesDataStore overwrites it with the server's value.
		/// </summary>
		public bool PlateCrossUsageConfirmRequest {
			get { return m_data.CrossPlateUsageConfirmedEnable; }
			set { m_data.CrossPlateUsageConfirmedEnable = value; }
		}
 	}
	#endregion

	#region CUTTER / VACUUM COMBINED
	/// <summary>
	/// Holds cutter and vacuum states side by side, each with its own classification, short label
	/// and message text. Both share one change counter, so GetDirtyData reports a change to either
	/// device.
	/// </summary>
	public class CutterVacuumDevices
	{
		#region CUTTER TYPING
		public enum CutterState_t
		{
			CutterDeviceUnknown = 0,
			CutterDeviceOK,
			CutterDeviceInUse,
			CutterDeviceBrokenBelt,
			CutterDeviceNoPower,
			CutterDeviceFault
		};
		private string m_name;
		private CutterState_t m_cutterState;

		public CutterVacuumDevices(string name)
		{
			m_name = name;
		}
		public CutterState_t GetCutterState() { return m_cutterState; }

		/// <summary>
		/// Starts at "Unknown" so the Unknown case and any value outside the enum both return that
		/// label.
		/// </summary>
		public string GetCutterStateStr() {
			string str = "Unknown";
			switch (m_cutterState) {
				case CutterState_t.CutterDeviceUnknown:{ break; }
				case CutterState_t.CutterDeviceOK:{ str = "OK"; break; }
				case CutterState_t.CutterDeviceInUse: { str = "In Use"; break; }
				case CutterState_t.CutterDeviceBrokenBelt: { str = "Broken Belt"; break; }
				case CutterState_t.CutterDeviceNoPower: { str = "No Power"; break; }
				case CutterState_t.CutterDeviceFault: { str = "Faulted"; break; }
			}
			return str;
		}
		public void SetCutterState(CutterState_t state)
		{
			m_cutterState = state;
			m_dataPacketCount++;
		}
		public bool GetCutterInUse() { return m_cutterState == CutterState_t.CutterDeviceInUse; }

		/// <summary>
		/// Unknown counts as ready along with OK. Since SetValuesDataStore maps dull-blade and
		/// high-current codes to Unknown, those server states also leave the cutter ready.
		/// </summary>
		public bool GetCutterReady() { return (m_cutterState == CutterState_t.CutterDeviceUnknown) ? true : (m_cutterState == CutterState_t.CutterDeviceOK); }
		/// <summary>
		/// The cutter has no caution state; this always returns false.
		/// </summary>
		public bool GetCutterCautionActive()
		{
			bool result = false;
			return result;
		}
		public bool GetCutterFaultActive()
		{
			bool result = false;
			if ((m_cutterState == CutterState_t.CutterDeviceBrokenBelt) || (m_cutterState == CutterState_t.CutterDeviceNoPower) || (m_cutterState == CutterState_t.CutterDeviceFault)) {
				result = true;
			}
			return result;
		}

		/// <summary>
		/// The verbose flag does not change the text. An out-of-range value returns an empty
		/// string.
		/// </summary>
		public string GetCutterText(bool verbose)
		{
			string statusText = "";
			switch (m_cutterState) {
				case CutterState_t.CutterDeviceUnknown:{
					statusText = "Cutter status unknown.";
					break;
					}
				case CutterState_t.CutterDeviceOK:{
					statusText = "Cutter ready for use.";
					break;
					}
				case CutterState_t.CutterDeviceInUse:{
					statusText = "Cutter in use.";
					break;
					}
				case CutterState_t.CutterDeviceBrokenBelt:{
					statusText = "Cutter belt broken; check/replace.";
					break;
					}
				case CutterState_t.CutterDeviceNoPower:{
					statusText = "No cutter power detected.";
					break;
					}
				case CutterState_t.CutterDeviceFault:{
					statusText = "Cutter fault detected.";
					break;
					}
			}
			return statusText;
		}
		#endregion

		#region VACUUM TYPING
		public enum VacuumState_t
		{
			VacDevUnknown = 0,
			VacDevOK,
			VacDevLowSuction,
			VacDevPoorSuction,
			VacDevNoSuction,
			VacDevNoPower,
			VacDevFailure
		};
		private VacuumState_t m_vacuumState;
		public VacuumState_t GetVacuumState() { return m_vacuumState; }

		/// <summary>
		/// Like the cutter label, unknown and out-of-range values both give "Unknown".
		/// </summary>
		public string GetVacuumStateStr() {
			string str = "Unknown";
			switch (m_vacuumState) {
				case VacuumState_t.VacDevUnknown:{ break; }
				case VacuumState_t.VacDevOK:{ str = "OK"; break; }
				case VacuumState_t.VacDevLowSuction:{ str = "Low Suction"; break; }
				case VacuumState_t.VacDevPoorSuction: { str = "Poor Suction"; break; }
				case VacuumState_t.VacDevNoSuction: { str = "No Suction"; break; }
				case VacuumState_t.VacDevNoPower: { str = "No Power"; break; }
				case VacuumState_t.VacDevFailure: { str = "Failure"; break; }
			}
			return str;
		}
		public void SetVacuumState(VacuumState_t state)
		{
			m_vacuumState = state;
			m_dataPacketCount++;
		}
		/// <summary>
		/// Only low suction is a caution; poor suction and worse are faults.
		/// </summary>
		public bool GetVacuumCautionActive()
		{
			bool result = false;
			if (m_vacuumState == VacuumState_t.VacDevLowSuction) {
				result = true;
			}
			return result;
		}
		public bool GetVacuumFaultActive()
		{
			bool result = false;
			if ((m_vacuumState == VacuumState_t.VacDevPoorSuction) || (m_vacuumState == VacuumState_t.VacDevNoSuction) || (m_vacuumState == VacuumState_t.VacDevNoPower) || (m_vacuumState == VacuumState_t.VacDevFailure)) {
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Starting a job needs OK or low suction, while resuming also accepts poor suction.
		/// Example: VacDevPoorSuction makes GetVacuumFaultActive true and blocks a new start, yet
		/// still allows a paused job to resume.
		/// </summary>
		public bool GetVacuumReadyToStartJob() { return ((m_vacuumState == VacuumState_t.VacDevOK) || (m_vacuumState == VacuumState_t.VacDevLowSuction)) ? true : false; }
		public bool GetVacuumReadyToResumeJob() { return ((m_vacuumState == VacuumState_t.VacDevOK) || (m_vacuumState == VacuumState_t.VacDevLowSuction) || (m_vacuumState == VacuumState_t.VacDevPoorSuction)) ? true : false; }

		/// <summary>
		/// Unlike the cutter and camera text, the verbose flag chooses between a longer message
		/// with checks to make and a short one; OK gives the same text either way.
		/// </summary>
		public string GetVacuumText(bool verbose)
		{
			string statusText = "";
			switch (m_vacuumState) {
				case VacuumState_t.VacDevUnknown:{
					statusText = (verbose) ? "Sorry, vacuum status currently unknown." : "Vacuum status unknown";
					break;
					}
				case VacuumState_t.VacDevOK:{
					statusText = "Vacuum OK, ready for use";
					break;
					}
				case VacuumState_t.VacDevLowSuction:{
					statusText = (verbose) ? "Low suction detected, check vacuum bag." : "Low suction detected";
					break;
					}
				case VacuumState_t.VacDevPoorSuction:{
					statusText = (verbose) ? "Very low suction detected, check vacuum bag." : "Very low suction detected";
					break;
					}
				case VacuumState_t.VacDevNoSuction:{
					statusText = (verbose) ? "No suction detected, check vacuum power, switch, hose, and bag." : "No suction detected";
					break;
					}
				case VacuumState_t.VacDevNoPower:{
					statusText = (verbose) ? "No power sensed to vacuum; check power cord and switch." : "Vacuum power failure";
					break;
					}
				case VacuumState_t.VacDevFailure:{
					statusText = (verbose) ? "Vacuum failure; check power cord, power switch, hose connection." : "Vacuum failure";
					break;
					}
			}
			return statusText;
		}
		#endregion

		/// <summary>
		/// Shared by cutter and vacuum setters, SetValuesDataStore, ForceDirtyData and the
		/// simulator methods.
		/// </summary>
		private uint m_dataPacketCount = 0;
		/// <summary>
		/// Same polling contract as the other devices; a change to either the cutter or the vacuum
		/// is reported through this one call.
		/// </summary>
		public bool GetDirtyData(ref uint count) {
			if (count != m_dataPacketCount) {
				count = m_dataPacketCount;
				return true;
			}
			return false;
		}
		public void ForceDirtyData() {
			m_dataPacketCount++;
		}
		/// <summary>
		/// Translates the server's cutter and vacuum codes in turn, then bumps the counter
		/// unconditionally, so every status packet marks this data dirty even if nothing changed.
		/// </summary>
		public void SetValuesDataStore(EZPDatastore.ServerStatus data) {
			switch ((EZPDatastore.CutterState_t) data.m_cutterState) {
				case EZPDatastore.CutterState_t.CutterUnknown:{ m_cutterState = CutterState_t.CutterDeviceUnknown; break; }
				case EZPDatastore.CutterState_t.CutterOK: { m_cutterState = CutterState_t.CutterDeviceOK; break; }
				// Dull blade, high current and in-use-with-high-current are all shown as Unknown,
				// and any unlisted code falls to Unknown as well, so none of them raises a cutter
				// fault.
				case EZPDatastore.CutterState_t.CutterDullBlade: { m_cutterState = CutterState_t.CutterDeviceUnknown; break; }
				case EZPDatastore.CutterState_t.CutterHighCurrent: { m_cutterState = CutterState_t.CutterDeviceUnknown; break; }
				case EZPDatastore.CutterState_t.CutterInuse: { m_cutterState = CutterState_t.CutterDeviceInUse; break; }
				case EZPDatastore.CutterState_t.CutterBrokenBelt: { m_cutterState = CutterState_t.CutterDeviceBrokenBelt; break; }
				case EZPDatastore.CutterState_t.CutterNoPower: { m_cutterState = CutterState_t.CutterDeviceNoPower; break; }
				case EZPDatastore.CutterState_t.CutterFault: { m_cutterState = CutterState_t.CutterDeviceFault; break; }
				case EZPDatastore.CutterState_t.CutterInuseHighCurrent: { m_cutterState = CutterState_t.CutterDeviceUnknown; break; }
				default: { m_cutterState = CutterState_t.CutterDeviceUnknown; break; }
			}
			// Only four vacuum states can come from here: Unknown, OK, LowSuction (from a full
			// bag) and NoSuction (from not working). Poor suction, no power and failure are
			// reached only through SetVacuumState or the simulator.
			switch ((EZPDatastore.VacuumState_t) data.m_vacuumState) {
				case EZPDatastore.VacuumState_t.VaccumStateUnknown:{ m_vacuumState = VacuumState_t.VacDevUnknown; break; }
				case EZPDatastore.VacuumState_t.VacuumStateOK:{ m_vacuumState = VacuumState_t.VacDevOK; break; }
				case EZPDatastore.VacuumState_t.VacuumStateBagFull:{ m_vacuumState = VacuumState_t.VacDevLowSuction; break; }
				case EZPDatastore.VacuumState_t.VacuumStateNotWorking:{ m_vacuumState = VacuumState_t.VacDevNoSuction; break; }
				default:{ m_vacuumState = VacuumState_t.VacDevUnknown; break; }
			}
			m_dataPacketCount++;
		}

		#region simulator stuff
		private bool m_simMode = false;
		/// <summary>
		/// Entering simulation sets both devices to OK and bumps the counter; false only clears the
		/// flag and leaves both states as they are.
		/// </summary>
		public void SetSimMode(bool mode) {
			m_simMode = mode;
			if (m_simMode == true) {
				m_cutterState = CutterState_t.CutterDeviceOK;
				m_vacuumState = VacuumState_t.VacDevOK;
				m_dataPacketCount++;
			}
		}
		/// <summary>
		/// Steps the cutter to the next enum value on each call and wraps from CutterDeviceFault
		/// back to Unknown, going through SetCutterState so the counter moves. Called outside
		/// simulation mode it throws.
		/// </summary>
		public void SimulateCutterError_sim() {
			if (m_simMode == true) {
				// Example: InUse (2) is below Fault (5), so the state becomes BrokenBelt (3); from
				// Fault the next call gives Unknown (0).
				if ((uint) m_cutterState < (uint) CutterState_t.CutterDeviceFault)
					SetCutterState((CutterState_t)((int) m_cutterState + 1));
				else
					SetCutterState(CutterState_t.CutterDeviceUnknown);
			} else {
				throw new System.Exception("SimulateCutterError(), but not in simulation mode.");
			}
		}
		/// <summary>
		/// Cycles the vacuum the same way through all seven states, wrapping from VacDevFailure to
		/// VacDevUnknown, and throws outside simulation mode. Example: LowSuction (2) becomes
		/// PoorSuction (3).
		/// </summary>
		public void SimulateVacuumError_sim() {
			if (m_simMode == true) {
				if ((uint) m_vacuumState < (uint) VacuumState_t.VacDevFailure)
					SetVacuumState((VacuumState_t)((int) m_vacuumState + 1));
				else
					SetVacuumState(VacuumState_t.VacDevUnknown);
			} else {
				throw new System.Exception("SimulateVacuumError(), but not in simulation mode.");
			}
		}
		#endregion
	}
	#endregion

}
