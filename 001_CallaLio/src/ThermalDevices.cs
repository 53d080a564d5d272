/*
 * Holds the six thermal device descriptors, fills them from datastore records and rolls their
 * comm-fault, tolerance, stabilizing and range flags up into single answers for the whole machine.
 * A shared packet counter is bumped by the setters in this class, so clients can poll GetDirtyData
 * with the last count they saw and refresh only when it has moved. Each descriptor stores its
 * tolerance limits as signed offsets from the setpoint, which SetValuesDataStore derives from the
 * absolute limits in the record. In simulation mode, ThermalSimUpdate_sim steps each reading one
 * degree toward its setpoint at a per-device tick rate, and every _sim method throws outside that
 * mode.
 */
namespace CallaLio {
    /// <summary>
    /// maintains control and status of thermal devices
    /// </summary>
    public class ThermalDevices {
        /// <summary>
        /// Values returned by GetAnyThermalStatus, which picks them by priority (comm fault, over,
        /// under, stabilizing, out of range, OK) rather than by their order here.
        /// </summary>
        public enum ThermalStatus_t {
            ThermalDeviceOK,
            ThermalStabilizing,
            ThermalOutOfRange,
            ThermalFaultUnder,
            ThermalFaultOver,
            ThermalFaultComm,
        }
        
        /// <summary>
        /// The descriptor objects themselves serve as the device handles passed to SetReading_degC
        /// and the _sim methods; the last two constructor arguments are the actively-controlled and
        /// setpoint-configurable flags, and only Chamber is built with both false.
        /// </summary>
        public ThermalDeviceDescriptor_t BuildJet =
            new ThermalDeviceDescriptor_t("Build Jet", ThermalKind_t.BuildJet, true, true);
        public ThermalDeviceDescriptor_t BuildLine =
            new ThermalDeviceDescriptor_t("Build Line", ThermalKind_t.BuildLine, true, true);
        public ThermalDeviceDescriptor_t SupportJet =
            new ThermalDeviceDescriptor_t("Support Jet", ThermalKind_t.SupportJet, true, true);
        public ThermalDeviceDescriptor_t SupportLine =
            new ThermalDeviceDescriptor_t("Support Line", ThermalKind_t.SupportLine, true, true);
        public ThermalDeviceDescriptor_t MaterialTanks =
            new ThermalDeviceDescriptor_t("Material Tanks", ThermalKind_t.Tanks, true, true);
        public ThermalDeviceDescriptor_t Chamber =
            new ThermalDeviceDescriptor_t("Chamber", ThermalKind_t.Chamber, false, false);
        
        /// <summary>
        /// Compared only for inequality in GetDirtyData, so any change of value, not its size,
        /// marks the data dirty.
        /// </summary>
        private uint m_dataPacketCount = 0;     // allows clients to poll for changes
        
        private bool m_simMode = false;
        
        /// <summary>
        /// One tick counter per device, indexed 0 to 5 in the order ThermalSimUpdate_sim passes
        /// countIndex; the array length must cover every index used there.
        /// </summary>
        private int [] m_thermalSimTickCount_sim = new int [6];
        
        
        /// <summary>
        /// Changes no device data; it only moves the counter so the next GetDirtyData call from
        /// each client returns true.
        /// </summary>
        public void ForceDirtyData(){
            m_dataPacketCount++;
        }
        
        /// <summary>
        /// The caller keeps its own count and passes it by ref; on a mismatch the count is brought
        /// up to date and true is returned. Example: client holds 5, counter is 7, so count becomes
        /// 7 and the result is true; a second call returns false until something bumps the counter
        /// again. A client starting at 0 sees false until the first change.
        /// </summary>
        public bool GetDirtyData(ref uint count){
            if (count != m_dataPacketCount){
                count = m_dataPacketCount;
                return true;
            } else {
                return false;
            }
        }
        
        /// <summary>
        /// Writes the reading straight into the descriptor, bypassing SetValues, so only this
        /// class's counter moves and the descriptor's own packet count stays the same.
        /// </summary>
        public void SetReading_degC(ThermalDeviceDescriptor_t whichDesc, int reading){
            whichDesc.m_reading_degC = reading;
            m_dataPacketCount++;
        }
        
        /// <summary>
        /// Picks the descriptor by casting data.whichDevice; a value matching no case updates
        /// nothing, yet the counter below is still bumped. The record's tolerance limits are
        /// absolute temperatures and are turned into signed offsets here. Example: setPt 70,
        /// toleranceUL 73, toleranceLL 67 give offsets +3 and -3, so band checks later compare the
        /// reading against 70+3 and 70-3.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.ThermalDevice data){
            switch((EZPDatastore.ThermalDevices)data.whichDevice){
    
                case EZPDatastore.ThermalDevices.BuildJet:
                    BuildJet.SetValues(
                        data.setPt_degC,
                        data.reading_degC,
                        data.setptDefault_degC,
                        data.calOffset_degC,
                        data.toleranceUL_degC  -data.setPt_degC,
                        data.toleranceLL_degC  -data.setPt_degC,
                        data.rangeUL_degC,
                        data.rangeLL_degC,
                        data.commFault,
                        data.stabilizing,
                        data.outOfToleranceCountUL,
                        data.outOfToleranceCountLL);
                    break;
    
                case EZPDatastore.ThermalDevices.BuildLine:
                    BuildLine.SetValues(
                        data.setPt_degC,
                        data.reading_degC,
                        data.setptDefault_degC,
                        data.calOffset_degC,
                        data.toleranceUL_degC  -data.setPt_degC,
                        data.toleranceLL_degC  -data.setPt_degC,
                        data.rangeUL_degC,
                        data.rangeLL_degC,
                        data.commFault,
                        data.stabilizing,
                        data.outOfToleranceCountUL,
                        data.outOfToleranceCountLL);
                    break;
    
                case EZPDatastore.ThermalDevices.SupportJet:
                    SupportJet.SetValues(
                        data.setPt_degC,
                        data.reading_degC,
                        data.setptDefault_degC,
                        data.calOffset_degC,
                        data.toleranceUL_degC  -data.setPt_degC,
                        data.toleranceLL_degC  -data.setPt_degC,
                        data.rangeUL_degC,
                        data.rangeLL_degC,
                        data.commFault,
                        data.stabilizing,
                        data.outOfToleranceCountUL,
                        data.outOfToleranceCountLL);
                    break;
    
                case EZPDatastore.ThermalDevices.SupportLine:
                    SupportLine.SetValues(
                        data.setPt_degC,
                        data.reading_degC,
                        data.setptDefault_degC,
                        data.calOffset_degC,
                        data.toleranceUL_degC - data.setPt_degC,
                        data.toleranceLL_degC - data.setPt_degC,
                        data.rangeUL_degC,
                        data.rangeLL_degC,
                        data.commFault,
                        data.stabilizing,
                        data.outOfToleranceCountUL,
                        data.outOfToleranceCountLL);
                    break;
    
                case EZPDatastore.ThermalDevices.MaterialTanks:
                    MaterialTanks.SetValues(
                        data.setPt_degC,
                        data.reading_degC,
                        data.setptDefault_degC,
                        data.calOffset_degC,
                        data.toleranceUL_degC - data.setPt_degC,
                        data.toleranceLL_degC - data.setPt_degC,
                        data.rangeUL_degC,
                        data.rangeLL_degC,
                        data.commFault,
                        data.stabilizing,
                        data.outOfToleranceCountUL,
                        data.outOfToleranceCountLL);
                    break;
    
                case EZPDatastore.ThermalDevices.Chamber:
                    Chamber.SetValues(
                        data.setPt_degC,
                        data.reading_degC,
                        data.setptDefault_degC,
                        data.calOffset_degC,
                        data.toleranceUL_degC - data.setPt_degC,
                        data.toleranceLL_degC - data.setPt_degC,
                        data.rangeUL_degC,
                        data.rangeLL_degC,
                        data.commFault,
                        data.stabilizing,
                        data.outOfToleranceCountUL,
                        data.outOfToleranceCountLL);
                    break;
            }
            // Bumped once per record whether or not a case matched.
            m_dataPacketCount++;
        }
        

        /// <summary>
        /// True when any device has a comm fault, or is outside its tolerance band while not
        /// stabilizing. GetOutOfTolerance reports false for devices whose control flag is off, so
        /// while Chamber keeps the false flag it is given at construction it contributes here only
        /// through a comm fault.
        /// </summary>
        public bool GetAnyThermalFaultActive() {
            bool anyFault = false;
            
            if (BuildJet.m_commFault ||
                SupportJet.m_commFault ||
                BuildLine.m_commFault ||
                SupportLine.m_commFault ||
                MaterialTanks.m_commFault ||
                Chamber.m_commFault ||
                (BuildJet.GetOutOfTolerance() && !BuildJet.GetStabilizing()) ||
                (SupportJet.GetOutOfTolerance() && !SupportJet.GetStabilizing()) ||
                (BuildLine.GetOutOfTolerance() && !BuildLine.GetStabilizing()) ||
                (SupportLine.GetOutOfTolerance() && !SupportLine.GetStabilizing()) ||
				(MaterialTanks.GetOutOfTolerance() && !MaterialTanks.GetStabilizing()) ||
				(Chamber.GetOutOfTolerance() && !Chamber.GetStabilizing()) 
                ) {
                    anyFault = true;
                }
            return anyFault;
        }
        
        /// <summary>
        /// True when any device is stabilizing and its reading is outside its band; GetOutOfRange
        /// ignores the control flag, so Chamber counts here. A band excursion on a controlled
        /// device counts as a fault while not stabilizing and as a caution while stabilizing, never
        /// both at once.
        /// </summary>
        public bool GetAnyThermalCautionActive() {
            bool anyCaution = false;
            
            if ((BuildJet.m_stabilizing && BuildJet.GetOutOfRange()) ||
                (SupportJet.m_stabilizing && SupportJet.GetOutOfRange()) ||
                (BuildLine.m_stabilizing && BuildLine.GetOutOfRange()) ||
                (SupportLine.m_stabilizing && SupportLine.GetOutOfRange()) ||
                (MaterialTanks.m_stabilizing && MaterialTanks.GetOutOfRange()) ||
                (Chamber.m_stabilizing && Chamber.GetOutOfRange())
                ) {
                    anyCaution = true;
                }
            return anyCaution;
        }
        
        /// <summary>
        /// Looks only at the stabilizing flags, whatever the readings are.
        /// </summary>
        public bool GetAnyThermalStabilizing() {
            bool anyStab = false;
            if (BuildJet.m_stabilizing ||
                SupportJet.m_stabilizing ||
                BuildLine.m_stabilizing ||
                SupportLine.m_stabilizing ||
                MaterialTanks.m_stabilizing ||
                Chamber.m_stabilizing){
                    anyStab = true;
                }
            return anyStab;
        }
        
        /// <summary>
        /// Returns the first matching state in order, so a comm fault on any device hides every
        /// other condition. GetOverTolerance and GetUnderTolerance already require not stabilizing
        /// and a setpoint above 25 but do not check the control flag, which is why Chamber's terms
        /// add GetControlActive. Example: BuildJet setPt 70, offsets +3/-3, reading 75, not
        /// stabilizing gives ThermalFaultOver unless some device has a comm fault. A device with
        /// setpoint 20 and reading 30 skips the over test and, if nothing is stabilizing, lands on
        /// ThermalOutOfRange.
        /// </summary>
        public ThermalStatus_t GetAnyThermalStatus() {
            ThermalStatus_t ret;
            if (BuildJet.m_commFault ||
                SupportJet.m_commFault ||
                BuildLine.m_commFault ||
                SupportLine.m_commFault ||
                MaterialTanks.m_commFault ||
                Chamber.m_commFault) {
                    ret = ThermalStatus_t.ThermalFaultComm;
                } else if ((BuildJet.GetOverTolerance() && !BuildJet.GetStabilizing()) ||
                            (BuildLine.GetOverTolerance() && !BuildLine.GetStabilizing()) ||
                            (SupportJet.GetOverTolerance() && !SupportJet.GetStabilizing()) ||
                            (SupportLine.GetOverTolerance() && !SupportLine.GetStabilizing()) ||
                            (MaterialTanks.GetOverTolerance() && !MaterialTanks.GetStabilizing()) ||
                            (Chamber.GetOverTolerance() && Chamber.GetControlActive() && !Chamber.GetStabilizing()) ) {
                    ret = ThermalStatus_t.ThermalFaultOver;
                } else if ((BuildJet.GetUnderTolerance() && !BuildJet.GetStabilizing()) ||
                            (BuildLine.GetUnderTolerance() && !BuildLine.GetStabilizing()) ||
                            (SupportJet.GetUnderTolerance() && !SupportJet.GetStabilizing()) ||
                            (SupportLine.GetUnderTolerance() && !SupportLine.GetStabilizing()) ||
                            (MaterialTanks.GetUnderTolerance() && !MaterialTanks.GetStabilizing()) ||
                            (Chamber.GetUnderTolerance() && Chamber.GetControlActive() && !Chamber.GetStabilizing()) ) {
                    ret = ThermalStatus_t.ThermalFaultUnder;
                } else if (BuildJet.GetStabilizing() ||
                            BuildLine.GetStabilizing() ||
                            SupportJet.GetStabilizing() ||
                            SupportLine.GetStabilizing() ||
                            MaterialTanks.GetStabilizing() ||
                            Chamber.GetStabilizing()){
                    ret = ThermalStatus_t.ThermalStabilizing;
                } else if (BuildJet.GetOutOfRange() ||
                            SupportJet.GetOutOfRange() ||
				            BuildLine.GetOutOfRange() ||
				            SupportLine.GetOutOfRange() ||
				            MaterialTanks.GetOutOfRange() ||
				            Chamber.GetOutOfRange() ) {
                    ret = ThermalStatus_t.ThermalOutOfRange;
                } else {
                    ret = ThermalStatus_t.ThermalDeviceOK;
                }
            
            return ret;
        }
        
        #region Simulation Methods ------------------------------------------------------------------
        
        /// <summary>
        /// Gates every _sim method; switching modes leaves readings and tick counters as they are.
        /// </summary>
        public void SetSimMode(bool mode){
            m_simMode = mode;
        }
        
        /// <summary>
        /// Writes the descriptor field directly and bumps this class's counter; outside simulation
        /// mode it throws instead.
        /// </summary>
        public void SetCommFault_sim(ThermalDeviceDescriptor_t whichDesc, bool commFault){
            if (m_simMode){
                whichDesc.m_commFault = commFault;
                m_dataPacketCount++;
            }else{
                throw new System.Exception("SetCommFault_sim(), not in simulation mode.");
            }
        }
        
        /// <summary>
        /// Copies the default held in the descriptor, which only SetValues sets; before any
        /// SetValues call that default is 0, so the setpoint becomes 0.
        /// </summary>
        public void ResetSetPoint_degC_sim(ThermalDeviceDescriptor_t whichDesc){
            if (m_simMode){
                whichDesc.m_setPt_degC = whichDesc.GetSetPtDefault_degC();
                m_dataPacketCount++;
            }else{
                throw new System.Exception("ResetSetPoint_degC_sim(), not in simulation mode.");
            }
        }
        
        /// <summary>
        /// No range or configurable-flag check is made on setPt; the value is stored as given.
        /// </summary>
        public void SetSetPoint_degC_sim(ThermalDeviceDescriptor_t whichDesc, int setPt){
            if (m_simMode){
                whichDesc.m_setPt_degC = setPt;
                m_dataPacketCount++;
            }else{
                throw new System.Exception("SetSetPoint_degC_sim(), not in simulation mode.");
            }
        }
        
        /// <summary>
        /// Meant to be called once per tick; the third argument is ticks per degree, so BuildJet
        /// and SupportJet move one degree every 8 calls, the lines every 15, and MaterialTanks and
        /// Chamber every 25. The second argument selects that device's slot in the tick counter
        /// array.
        /// </summary>
        public void ThermalSimUpdate_sim(){
            if (m_simMode){
                DoThermalSimUpdate_sim(BuildJet, 0, 8);
                DoThermalSimUpdate_sim(BuildLine, 1, 15);
                DoThermalSimUpdate_sim(SupportJet, 2, 8);
                DoThermalSimUpdate_sim(SupportLine, 3, 15);
                DoThermalSimUpdate_sim(MaterialTanks, 4, 25);
                DoThermalSimUpdate_sim(Chamber, 5, 25);
            }else{
                throw new System.Exception("ThermalSimUpdate_sim(), not in simulation mode.");
            }
        }
        
        /// <summary>
        /// Pre-increments the device's tick counter and acts only when it reaches ticksPerDeg, then
        /// resets it to 0. Example with ticksPerDeg 8: calls 1 to 7 do nothing and call 8 steps the
        /// reading. The step goes through SetReading_degC so clients see the change; a reading
        /// already equal to the setpoint is left alone and bumps nothing.
        /// </summary>
        private void DoThermalSimUpdate_sim(ThermalDeviceDescriptor_t device, int countIndex, int ticksPerDeg){
            if (m_simMode){
                if (++m_thermalSimTickCount_sim[countIndex] >= ticksPerDeg){
                    int reading;
                    int setPt;
                    m_thermalSimTickCount_sim[countIndex] = 0;
                    reading = device.GetReading_degC();
                    setPt = device.GetSetPt_degC();
                    if (reading < setPt){
                        SetReading_degC(device, reading + 1);
                    }else if (reading > setPt){
                        SetReading_degC(device, reading - 1);
                    }
                    reading = device.GetReading_degC();
                    // Stabilizing is true only when the reading sits exactly on a band edge.
                    // Example: setPt 70, offsets -3/+3, reading rising 66, 67, 68 gives false,
                    // true, false; once the reading reaches 70 it stays false. Writing the flag
                    // does not bump the counter.
                    if ((reading == (setPt + device.GetToleranceLL_degC())) || (reading == (setPt + device.GetToleranceUL_degC()))){
                        device.m_stabilizing = true;
                    }else{
                        device.m_stabilizing = false;
                    }
                }
            }else{
                throw new System.Exception("DoThermalSimUpdate_sim(), not in simulation mode.");
            }
        }
        #endregion Simulation Methods ------------------------------------------------------------------
        #region Nested Classes ------------------------------------------------------------------

#region class ThermalDeviceDescriptor_t ------------------------------------------------------------------

        /// <summary>
        /// Per-device state; fields marked protected internal are written directly by the outer
        /// class and the simulation methods, bypassing SetValues and its packet count.
        /// </summary>
        public class ThermalDeviceDescriptor_t {
            string m_thermalDeviceName;
            /// <summary>
            /// Separate from the outer class's counter and incremented only by SetValues.
            /// </summary>
            uint m_dataPacketCount;
            ThermalKind_t m_thermalKind;
            protected internal bool m_thermalControlActive;
            protected internal int m_reading_degC;
            /// <summary>
            /// Signed offsets added to the setpoint, as SetValuesDataStore supplies them; the lower
            /// one is negative when the lower limit sits below the setpoint.
            /// </summary>
            int m_toleranceUL_degC;
            int m_toleranceLL_degC;
            int m_setPtRangeUL_degC;
            int m_setPtRangeLL_degC;
            int m_setPtDefault_degC;
            protected internal int m_calOffset_degC;
            protected internal bool m_setPtConfigurable = true;
            /// <summary>
            /// Starts at -1, so GetTempReady stays false until a positive setpoint arrives.
            /// </summary>
            protected internal int m_setPt_degC = -1;
            protected internal bool m_commFault;
            protected internal bool m_stabilizing;
            protected internal int m_outOfToleranceCountUL;
            protected internal int m_outOfToleranceCountLL;

            /// <summary>
            /// Sets only name, kind and the two flags; every other numeric field stays 0 until
            /// SetValues runs.
            /// </summary>
            public ThermalDeviceDescriptor_t(string name, ThermalKind_t thermalKind, bool activelyControlled, bool setPtConfigurable){
                m_thermalDeviceName = name;
                m_thermalKind = thermalKind;
                m_thermalControlActive = activelyControlled;
                m_setPtConfigurable = setPtConfigurable;
            }

            public string GetName() {
                return m_thermalDeviceName;
            }
            
            public uint GetDataPacketCount() {
                return m_dataPacketCount;
            }
            
            public ThermalKind_t GetThermalKind() {
                return m_thermalKind;
            }

            public int GetSetPt_degC() {
                return m_setPt_degC;
            }

            public bool GetSetPtConfigurable() {
                return m_setPtConfigurable;
            }
            
            public void SetSetPtConfigurable(bool setPtConfigurable) {
                m_setPtConfigurable = setPtConfigurable;
            }

            public bool GetControlActive() {
                return m_thermalControlActive;
            }

            public int GetReading_degC() {
                return m_reading_degC;
            }

            /// <summary>
            /// Ready needs a setpoint above 0, a reading within tolerance (always met when control
            /// is off), no stabilizing and no comm fault. Example: setPt 0 gives false whatever the
            /// reading is.
            /// </summary>
            public bool GetTempReady() {
                bool ready = true;
                if (m_setPt_degC <= 0){
                    ready = false;
                }
                if (GetOutOfTolerance()){
                    ready = false;
                }
                if (m_stabilizing){
                    ready = false;
                }
                if (m_commFault){
                    ready = false;
                }
                return ready;
            }
            
            public int GetToleranceUL_degC() {
                return m_toleranceUL_degC;
            }
            
            public int GetToleranceLL_degC() {
                return m_toleranceLL_degC;
            }

            public int GetSetPTRangeUL_degC() {
                return m_setPtRangeUL_degC;
            }

            public int GetSetPtRangeLL_degC() {
                return m_setPtRangeLL_degC;
            }

            public int GetSetPtDefault_degC() {
                return m_setPtDefault_degC;
            }

            public int GetCalOffset_degC() {
                return m_calOffset_degC;
            }

            /// <summary>
            /// Same band test as GetOutOfTolerance but without the control flag, so an uncontrolled
            /// device can still report out of range. Both edges count as in range: with setPt 70
            /// and offset +3, a reading of 73 is in range and 74 is not.
            /// </summary>
            public bool GetOutOfRange() {
                return m_reading_degC > (m_setPt_degC + m_toleranceUL_degC) || m_reading_degC < (m_setPt_degC + m_toleranceLL_degC);
            } 

            /// <summary>
            /// Gives the band test only for actively controlled devices and false otherwise.
            /// </summary>
            public bool GetOutOfTolerance() {
                bool val;
                if (m_thermalControlActive){
                    val  = m_reading_degC > (m_setPt_degC + m_toleranceUL_degC) || m_reading_degC < (m_setPt_degC + m_toleranceLL_degC);
                }else{
                    val = false;                            // don't show active alarm when thermal control is off
                }
                return val;
            }

            /// <summary>
            /// Over the upper edge, but only while not stabilizing and with a setpoint above 25;
            /// the control flag is not checked. Example: setPt 25 and reading 40 return false.
            /// </summary>
            public bool GetOverTolerance() {
                return !m_stabilizing && m_setPt_degC > 25  && m_reading_degC > (m_setPt_degC + m_toleranceUL_degC);
            }

            /// <summary>
            /// Mirror of GetOverTolerance for the lower edge, with the same stabilizing and
            /// setpoint-above-25 conditions.
            /// </summary>
            public bool GetUnderTolerance() {
                return !m_stabilizing && m_setPt_degC > 25 && m_reading_degC < (m_setPt_degC + m_toleranceLL_degC) ;
            }
            
            public bool GetCommFault() {
                return m_commFault;
            }
            
            public bool GetStabilizing() {
                return m_stabilizing;
            }
            
            public int GetOutOfToleranceCountUL() {
                return m_outOfToleranceCountUL;
            }
            
            public int GetOutOfToleranceCountLL() {
                return m_outOfToleranceCountLL;
            }

            /// <summary>
            /// Replaces all numeric values and the comm-fault and stabilizing flags at once and
            /// bumps this descriptor's packet count; name, kind, control flag and configurable flag
            /// are left as they were. toleranceUL and toleranceLL must already be offsets from
            /// setPt.
            /// </summary>
            public void SetValues(   int setPt,
                                     int reading,
                                     int SPdefault,
                                     int calOffset,
                                     int toleranceUL,
                                     int toleranceLL,
                                     int setPtRangeUL,
                                     int setPtRangeLL,
                                     bool commFault,
                                     bool stabilizing,
                                     int outOfToleranceCountUL,
                                     int outOfToleranceCountLL ) {
                m_dataPacketCount++;
                m_setPt_degC = setPt;
                m_reading_degC = reading;
                m_setPtDefault_degC = SPdefault;
                m_calOffset_degC = calOffset;
                m_toleranceUL_degC = toleranceUL;
                m_toleranceLL_degC = toleranceLL;
                m_setPtRangeUL_degC = setPtRangeUL;
                m_setPtRangeLL_degC = setPtRangeLL;
                m_commFault = commFault;
                m_stabilizing = stabilizing;
                m_outOfToleranceCountUL = outOfToleranceCountUL;
                m_outOfToleranceCountLL = outOfToleranceCountLL;
            }
        }
        #endregion class ThermalDeviceDescriptor_t ------------------------------------------------------------------

        #endregion Nested Classes ------------------------------------------------------------------
    }
}
