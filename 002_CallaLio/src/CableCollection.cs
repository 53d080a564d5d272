/*
 * Tracks the connection state of six named machine cables and reduces them to per-cable ready
 * checks and one overall state. Cable states come in from a datastore status word decoded by
 * SetValuesDataStore, or from the simulation setters. Every such update bumps a packet counter.
 * Consumers poll GetDirtyData with their own copy of that counter to learn whether anything
 * changed, then read the ready getters or GetCableCollectionState. SetAllCableFaultsClear_sim
 * needs SetSimMode(true) to have been called first and throws otherwise.
 */
using System;

namespace CallaLio
{
  public class CableCollection
  {
    /// <summary>
    /// Connection states shared by the collection and each cable. No method here produces
    /// CableConnectNA, but callers can set it through SetCableState.
    /// </summary>
    public enum CableState_t
    {
      CableConnectUnknown,
      CableConnectNA,
      CableDisconnected,
      CableConnected,
    }

    /// <summary>
    /// Each cable starts at CableConnectUnknown until the first datastore update or simulation
    /// setter writes its state.
    /// </summary>
    public CableDescriptor InterlockCable = new CableDescriptor("Interlock Cable");
    public CableDescriptor FanCable = new CableDescriptor("Fan Cable");
    public CableDescriptor SolenoidsCable = new CableDescriptor("Solenoids Cable");
    public CableDescriptor ValvesCable = new CableDescriptor("Valves Cable");
    public CableDescriptor TableHomeCable = new CableDescriptor("Table Home Cable");
    public CableDescriptor IlluminatorCable = new CableDescriptor("Illuminator Cable");

    /// <summary>
    /// Change counter bumped by every state update and by ForceDirtyData; readers compare it with
    /// their own copy in GetDirtyData.
    /// </summary>
    private uint m_dataPacketCount;
    /// <summary>
    /// Written by SetSimMode; only SetAllCableFaultsClear_sim reads it.
    /// </summary>
    private bool m_simMode;

    public CableCollection()
    {
    }

    /// <summary>
    /// True only when all six cables are CableConnected; an unknown or NA state on any one cable
    /// makes it false.
    /// </summary>
    public bool GetCablesReady()
    {
      return (InterlockCable.m_cableState == CableState_t.CableConnected &&
          FanCable.m_cableState == CableState_t.CableConnected &&
          SolenoidsCable.m_cableState == CableState_t.CableConnected &&
          ValvesCable.m_cableState == CableState_t.CableConnected &&
          TableHomeCable.m_cableState == CableState_t.CableConnected &&
          IlluminatorCable.m_cableState == CableState_t.CableConnected);
    }

    public bool GetCableInterlockReady()
    {
      return (InterlockCable.m_cableState == CableState_t.CableConnected);
    }

    public bool GetCableFanReady()
    {
      return (FanCable.m_cableState == CableState_t.CableConnected);
    }

    public bool GetCableSolenoidsReady()
    {
      return (SolenoidsCable.m_cableState == CableState_t.CableConnected);
    }

    public bool GetCableValvesReady()
    {
      return (ValvesCable.m_cableState == CableState_t.CableConnected);
    }

    public bool GetCableTableReady()
    {
      return (TableHomeCable.m_cableState == CableState_t.CableConnected);
    }

    public bool GetCableIlluminatorReady()
    {
      return (IlluminatorCable.m_cableState == CableState_t.CableConnected);
    }

    /// <summary>
    /// True if at least one cable reports CableDisconnected; unknown and NA states do not count.
    /// </summary>
    public bool GetAnyCableDisconnectActive()
    {
      bool active = (InterlockCable.GetCableDisconnect() ||
          FanCable.GetCableDisconnect() ||
          SolenoidsCable.GetCableDisconnect() ||
          ValvesCable.GetCableDisconnect() ||
          TableHomeCable.GetCableDisconnect() ||
          IlluminatorCable.GetCableDisconnect());
      return active;
    }


    /// <summary>
    /// Reduces the six states to one: Connected when every cable is connected, Disconnected when
    /// not all are connected and at least one is disconnected, and ConnectUnknown otherwise.
    /// Example: five connected and one still unknown from startup gives CableConnectUnknown, while
    /// five connected and one disconnected gives CableDisconnected.
    /// </summary>
    public CableState_t GetCableCollectionState()
    {
      if (GetCablesReady() == false)
      {
        if (GetAnyCableDisconnectActive() == false)
        {
          return CableState_t.CableConnectUnknown;
        }
        else
        {
          return CableState_t.CableDisconnected;
        }
      }

      return CableState_t.CableConnected;
    }


    /// <summary>
    /// Maps the datastore cable enum onto this class's enum; CableUnknown and any value outside the
    /// three known ones both become CableConnectUnknown.
    /// </summary>
    private CableState_t ConvertCableState(EZPDatastore.CableState_t dsState)
    {
      CableState_t state;

      switch (dsState)
      {
        case EZPDatastore.CableState_t.CableUnknown:
          {
            state = CableState_t.CableConnectUnknown;
          }
          break;
        case EZPDatastore.CableState_t.CableDisconnected:
          {
            state = CableState_t.CableDisconnected;
          }
          break;
        case EZPDatastore.CableState_t.CableConnected:
          {
            state = CableState_t.CableConnected;
          }
          break;
        default:
          {
            state = CableState_t.CableConnectUnknown;
          }
          break;
      }
      return state;
    }

    /// <summary>
    /// Bumps the counter without changing any cable, so every poller sees a change on its next
    /// GetDirtyData call and rereads.
    /// </summary>
    public void ForceDirtyData()
    {
      m_dataPacketCount = m_dataPacketCount + 1;
    }

    /// <summary>
    /// When the caller's copy differs from the counter, copies the counter into count and returns
    /// true; otherwise returns false and leaves count alone. Example: a caller holding 0 after one
    /// update (counter 1) gets true and count 1, then false on each later call until another
    /// update.
    /// </summary>
    public bool GetDirtyData(ref uint count)
    {
      if (count == m_dataPacketCount)
      {
        return false;
      }

      count = m_dataPacketCount;
      return true;
    }

    /// <summary>
    /// Decodes one status word by testing each cable against its own bit: set means connected,
    /// clear means disconnected, so this path never yields unknown. The counter is bumped once for
    /// the whole word, even if no cable changed.
    /// </summary>
    public void SetValuesDataStore(EZPDatastore.ConnectionStatus data)
    {

      // get status for Interlock Cable.
      InterlockCable.m_cableState =
        ((data.m_status & 0x00000004) != 0) ?
        CableState_t.CableConnected : CableState_t.CableDisconnected;

      // get status for Fan Cable.
      FanCable.m_cableState =
        ((data.m_status & 0x00080000) != 0) ?
        CableState_t.CableConnected : CableState_t.CableDisconnected;

      // get status for Solenoids Cable.
      SolenoidsCable.m_cableState =
        ((data.m_status & 0x00200000) != 0) ?
        CableState_t.CableConnected : CableState_t.CableDisconnected;

      // get status for Valves Cable.
      ValvesCable.m_cableState =
        ((data.m_status & 0x00000010) != 0) ?
        CableState_t.CableConnected : CableState_t.CableDisconnected;

      // get status for Table Home Cable.
      TableHomeCable.m_cableState =
        ((data.m_status & 0x00400000) != 0) ?
        CableState_t.CableConnected : CableState_t.CableDisconnected;

      // get status for Illuminator Cable.
      IlluminatorCable.m_cableState =
        ((data.m_status & 0x00800000) != 0) ?
        CableState_t.CableConnected : CableState_t.CableDisconnected;

      m_dataPacketCount = m_dataPacketCount + 1;
    }

    /// <summary>
    /// Turning simulation on forces all six cables to connected and bumps the counter once; turning
    /// it off only records the flag and leaves the current states in place.
    /// </summary>
    public void SetSimMode(bool mode)
    {
      m_simMode = mode;
      if (m_simMode == true)
      {
        InterlockCable.SetCableState(CableState_t.CableConnected);
        FanCable.SetCableState(CableState_t.CableConnected);
        SolenoidsCable.SetCableState(CableState_t.CableConnected);
        ValvesCable.SetCableState(CableState_t.CableConnected);
        TableHomeCable.SetCableState(CableState_t.CableConnected);
        IlluminatorCable.SetCableState(CableState_t.CableConnected);
        m_dataPacketCount = m_dataPacketCount + 1;
      }
      return;
    }

    /// <summary>
    /// Writes one cable's state and bumps the counter so pollers notice; it does not consult
    /// m_simMode.
    /// </summary>
    public void SetCableState_sim(CableDescriptor whichCable, CableState_t cableState)
    {
      whichCable.SetCableState(cableState);
      m_dataPacketCount = m_dataPacketCount + 1;
    }

    /// <summary>
    /// Builds a status word with all six cable bits set and routes it through SetValuesDataStore,
    /// so every cable ends up connected with a single counter bump.
    /// </summary>
    public void SetAllCableFaultsClear_sim()
    {
      if (m_simMode)
      {
        EZPDatastore.ConnectionStatus data;
        data.m_status = (
          0x00000004 |
          0x00000010 |
          0x00080000 |
          0x00200000 |
          0x00400000 |
          0x00800000);
        SetValuesDataStore(data);
      }
      else
      {
        throw new System.Exception("Simulation call, but not in simulation mode.");
      }
    }


    /// <summary>
    /// Holds one cable's name and state; the state field is internal so the collection's decoder
    /// can write it directly.
    /// </summary>
    public class CableDescriptor
    {
      private string m_name;
      internal CableState_t m_cableState;

      public CableDescriptor(string name)
      {
        m_name = name;
        m_cableState = CableState_t.CableConnectUnknown;
      }

      public CableState_t GetCableState()
      {
        return m_cableState;
      }

      public void SetCableState(CableState_t cableState)
      {
        m_cableState = cableState;
      }

      /// <summary>
      /// True only for CableDisconnected; GetAnyCableDisconnectActive combines this across the
      /// cables.
      /// </summary>
      public bool GetCableDisconnect()
      {
        return (m_cableState == CableState_t.CableDisconnected);
      }
    }
  }
}
