/*
 * Holds the connection state of six fixed cables and reduces it to per-cable ready flags and one
 * overall state. Each cable starts as CableConnectUnknown. States change either from a status word
 * through SetValuesDataStore, where one bit per cable selects connected or disconnected, or
 * through the simulation setters. The collection's own setters increment a shared packet counter,
 * and callers poll it through GetDirtyData against their last-seen count to learn whether anything
 * changed. Writing a descriptor directly, or calling its SetCableState, leaves that counter alone.
 */
using System;

namespace CallaLio
{
    /// <summary>
    /// cable collection container is used to contain a group of related cables
    /// </summary>
    public class CableCollection
    {
        //******************************************
        // cables in the collection are accessible from outside
        //******************************************
        public CableDescriptor InterlockCable = new CableDescriptor("Interlock Cable");
        public CableDescriptor FanCable = new CableDescriptor("Fan Cable");
        public CableDescriptor SolenoidsCable = new CableDescriptor("Solenoids Cable");
        public CableDescriptor ValvesCable = new CableDescriptor("Valves Cable");
        public CableDescriptor TableHomeCable = new CableDescriptor("Table Home Cable");
        public CableDescriptor IlluminatorCable = new CableDescriptor("Illuminator Cable");

        //******************************************
        private uint m_dataPacketCount;
        /// <summary>
        /// Set only by SetSimMode and read only by SetAllCableFaultsClear_sim, which throws while
        /// it is false.
        /// </summary>
        private bool m_simMode;

        //******************************************
        /// <summary>
        /// cable state as defined for external function calls
        /// </summary>
        public enum CableState_t
        {
            /// <summary>
            /// Each descriptor starts here. GetCableCollectionState also falls back to it when the
            /// cables are neither all connected nor any disconnected.
            /// </summary>
            CableConnectUnknown,
            CableConnectNA,
            CableDisconnected,
            CableConnected,
        };

        //******************************************
        /// <summary>
        /// constructor for the cable collection class
        /// </summary>
        public CableCollection()
        {
        }

        //******************************************
        /// <summary>
        /// if all cables are connected then return true, otherwise return false
        /// </summary>
        /// <returns></returns>
        public bool GetCablesReady()
        {
            // Needs all six cables in CableConnected, so a single Unknown cable makes this false
            // even when none is disconnected.
            bool cables_ready =
                InterlockCable.m_cableState == CableState_t.CableConnected && 
                FanCable.m_cableState == CableState_t.CableConnected && 
                SolenoidsCable.m_cableState == CableState_t.CableConnected && 
                ValvesCable.m_cableState == CableState_t.CableConnected && 
                TableHomeCable.m_cableState == CableState_t.CableConnected && 
                IlluminatorCable.m_cableState == CableState_t.CableConnected;
            
            return cables_ready;
        }

        //******************************************
        public bool GetCableInterlockReady()
        {
            bool iLockReady = InterlockCable.m_cableState == CableState_t.CableConnected;
            return iLockReady;
        }

        //******************************************
        public bool GetCableFanReady()
        {
            bool fanReady = FanCable.m_cableState == CableState_t.CableConnected;
            return fanReady;
        }

        //******************************************
        public bool GetCableSolenoidsReady()
        {
            bool solenoidsReady = SolenoidsCable.m_cableState == CableState_t.CableConnected;
            return solenoidsReady;
        }

        //******************************************
        public bool GetCableValvesReady()
        {
            bool valvesReady = ValvesCable.m_cableState == CableState_t.CableConnected;
            return valvesReady;
        }

        //******************************************
        public bool GetCableTableReady()
        {
            bool tableReady = TableHomeCable.m_cableState == CableState_t.CableConnected;
            return tableReady;
        }

        //******************************************
        public bool GetCableIlluminatorReady()
        {
            bool illuminatorReady = IlluminatorCable.m_cableState == CableState_t.CableConnected;
            return illuminatorReady;
        }

        //******************************************
        public bool GetAnyCableDisconnectActive()
        {
            // Only CableDisconnected counts here, so Unknown cables leave this false. Both this
            // and GetCablesReady can therefore be false at once.
            bool cableDisconnect =
                InterlockCable.GetCableDisconnect() ||
                FanCable.GetCableDisconnect() ||
                SolenoidsCable.GetCableDisconnect() ||
                ValvesCable.GetCableDisconnect() ||
                TableHomeCable.GetCableDisconnect() ||
                IlluminatorCable.GetCableDisconnect();
            return cableDisconnect;
        }

        //******************************************
        public CableState_t GetCableCollectionState()
        {
            CableState_t state;

            // The ready check runs first, so a fully connected set wins. For example, five
            // connected and one Unknown gives CableConnectUnknown, while one disconnected and one
            // Unknown gives CableDisconnected. CableConnectNA is never returned.
            if (this.GetCablesReady())
                state = CableState_t.CableConnected;
            else if (this.GetAnyCableDisconnectActive())
                state = CableState_t.CableDisconnected;
            else
                state = CableState_t.CableConnectUnknown;

            return state;
        }

        //******************************************
        /// <summary>
        /// class to describe a particular cable
        /// </summary>
        public class CableDescriptor
        {
            private string m_name;
            /// <summary>
            /// Internal access lets the collection read and write this field directly. Those direct
            /// writes and SetCableState both bypass the collection's packet counter.
            /// </summary>
            internal CableState_t m_cableState;

            //******************************************
            public CableDescriptor(string name)
            {
                m_name = name;
                m_cableState = CableState_t.CableConnectUnknown;
            }

            //******************************************
            public CableState_t GetCableState()
            {
                return m_cableState;
            }

            //******************************************
            public void SetCableState(CableState_t cableState)
            {
                m_cableState = cableState;
            }

            //******************************************
            public bool GetCableDisconnect()
            {
                // Only CableDisconnected yields true. Unknown, NA and connected all give false.
                return (m_cableState == CableState_t.CableDisconnected) ? true : false;
            }
        };

        //******************************************
        private CableState_t ConvertCableState(EZPDatastore.CableState_t dsState)
        {
            CableState_t state;
            
            // The three datastore values map one to one, and any other value becomes
            // CableConnectUnknown.
            switch (dsState)
            {
                case EZPDatastore.CableState_t.CableUnknown: state = CableState_t.CableConnectUnknown; break;
                case EZPDatastore.CableState_t.CableDisconnected: state = CableState_t.CableDisconnected; break;
                case EZPDatastore.CableState_t.CableConnected: state = CableState_t.CableConnected; break;
                default: state = CableState_t.CableConnectUnknown; break;
            }

            return state;
        }

        //******************************************
        /// <summary>
        /// force a new data value update
        /// </summary>
        public void ForceDirtyData()
        {
            // Advances the counter without touching any cable, so each poller's next GetDirtyData
            // call returns true.
            m_dataPacketCount++;
        }

        //******************************************
        /// <summary>
        /// if the data has changed then counter is updated and returns true
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public bool GetDirtyData(ref uint count)
        {
            // The caller keeps its own count and passes it by ref. For example, a caller holding 3
            // while the counter is 5 gets true and its count becomes 5. The next call with 5
            // returns false until another update.
            if (count == m_dataPacketCount)
                return false;

            count = m_dataPacketCount;
            return true;
        }

        //******************************************
        /// <summary>
        /// Data Store -->  Cable Collection
        /// translate values from data store into member variables of cable collection
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.ConnectionStatus data)
        {
            // Each cable is driven by one bit of m_status: a set bit means connected and a clear
            // bit means disconnected. After this call no cable is left Unknown. The masks are 0x4
            // for interlock, 0x10 for valves, 0x80000 for fan, 0x200000 for solenoids, 0x400000
            // for table home and 0x800000 for illuminator.
            InterlockCable.m_cableState = ((data.m_status & 0x4) != 0) ? CableState_t.CableConnected : CableState_t.CableDisconnected;
            FanCable.m_cableState = ((data.m_status & 0x80000) != 0) ? CableState_t.CableConnected : CableState_t.CableDisconnected;
            SolenoidsCable.m_cableState = ((data.m_status & 0x200000) != 0) ? CableState_t.CableConnected : CableState_t.CableDisconnected;
            ValvesCable.m_cableState = ((data.m_status & 0x10) != 0) ? CableState_t.CableConnected : CableState_t.CableDisconnected;
            TableHomeCable.m_cableState = ((data.m_status & 0x400000) != 0) ? CableState_t.CableConnected : CableState_t.CableDisconnected;
            IlluminatorCable.m_cableState = ((data.m_status & 0x800000) != 0) ? CableState_t.CableConnected : CableState_t.CableDisconnected;
            // Increments once per packet, even if no bit changed, so every packet reads as new
            // data to pollers.
            m_dataPacketCount++;
        }

        //******************************************
        /// <summary>
        /// when setting this state, all cables default to connected, but the simulation code can
        /// change individual cable status using its own interface
        /// </summary>
        /// <param name="mode"></param>
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
            // Passing false only records the flag; cable states and the counter stay as they were.
            if (m_simMode)
            {
                InterlockCable.SetCableState(CableState_t.CableConnected);
                FanCable.SetCableState(CableState_t.CableConnected);
                SolenoidsCable.SetCableState(CableState_t.CableConnected);
                ValvesCable.SetCableState(CableState_t.CableConnected);
                TableHomeCable.SetCableState(CableState_t.CableConnected);
                IlluminatorCable.SetCableState(CableState_t.CableConnected);
                // A single increment covers all six changes, so a poller sees one update.
                m_dataPacketCount++;
            }
        }

        //******************************************
        /// <summary>
        /// set cable state in simulation mode
        /// </summary>
        /// <param name="whichCable"></param>
        /// <param name="cableState"></param>
        public void SetCableState_sim(CableCollection.CableDescriptor whichCable, CableCollection.CableState_t cableState)
        {
            // Sets the given descriptor and bumps this collection's counter so pollers notice.
            // Unlike SetAllCableFaultsClear_sim, it does not consult m_simMode.
            whichCable.SetCableState(cableState);
            m_dataPacketCount++;
        }

        //******************************************
        public void SetAllCableFaultsClear_sim()
        {
            if (m_simMode)
            {
                EZPDatastore.ConnectionStatus data;
                // 0xE80014 is the OR of the six masks that SetValuesDataStore tests (0x4 | 0x10 |
                // 0x80000 | 0x200000 | 0x400000 | 0x800000). Every cable therefore becomes
                // CableConnected, and the counter advances once.
                data.m_status = 0xE80014;
                SetValuesDataStore(data);
            }
            else
            {
                // Reached whenever SetSimMode(true) has not been called, or has been turned off
                // again with false.
                throw new Exception("Simulation call, but not in simulation mode.");
            }
        }
    }
}
