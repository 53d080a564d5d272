//===========================================================================
// @file TableDevice.cs
//===========================================================================

//---------------------------------------------------------------------------
// Namespace
//---------------------------------------------------------------------------

namespace CallaLio
{	
  /// <summary>
  /// Mirrors one table's state and positions from datastore snapshots, and uses the same counter
  /// handshake as PrinterStatus so pollers can detect updates.
  /// </summary>
  public class TableDevice
  {
    private string m_deviceName;
    private TableState_t m_tableState;
    /// <summary>
    /// Both positions stay zero until the first SetValuesDataStore call, the only method that
    /// writes them.
    /// </summary>
    private float m_tableCurrentPosition_mils;
    private float m_tableTopOfFoamPosition_mils;
    private uint m_dataPacketCount = 0; 
    private bool m_simMode = false;

    public enum TableState_t
    {
      TableUnknown = 0,

      TableAtHome = 1,  
      TableAtTOF = 2, 
      TableAtTOM = 3,
	    TableAtPos = 4,
	    TableMovingUp = 5,
      TableMovingDown = 6,
      TableFaulted = 7
    }

    public TableDevice(string deviceName, TableState_t status)
    {
      m_deviceName = deviceName;
      m_tableState = status;
   }

    public bool GetTableInMotion()
    {
      // Only the two moving states count, so a faulted or unknown table reports not in motion.
      return ((m_tableState == TableState_t.TableMovingUp) || (m_tableState == TableState_t.TableMovingDown));
    }

    public TableState_t GetTableState()
    {
      return (m_tableState);
    }

    public void SetTableState(TableState_t newStatus)
    {
      m_tableState = newStatus;
    }

    public float GetTablePosition_mils()
    {
      return (m_tableCurrentPosition_mils);
    }

    public float GetTopOfFoamPosition_mils()
    {
      return (m_tableTopOfFoamPosition_mils);
    }      

    /// <summary>
    /// Caution is raised only for TableUnknown; TableFaulted is reported by the fault check
    /// instead.
    /// </summary>
    public bool GetTableCautionActive()
    {
      bool active = false;
      if (m_tableState == TableState_t.TableUnknown)
      {
        active = true;
      }
      
      return (active);
    }

    public bool GetTableFaultActive()
    {
      bool faultActive = false;
      if (m_tableState == TableState_t.TableFaulted)
      {
        faultActive = true;
      }

      return (faultActive);
    }
       
    public void ForceDirtyData()
    {
      m_dataPacketCount++;
    }

    /// <summary>
    /// With the caller's count equal to the counter this returns false; otherwise the caller's copy
    /// is updated, so an immediate second call returns false.
    /// </summary>
    public bool GetDirtyData(ref uint count)
    {
      if (count == m_dataPacketCount)
      {
        return (false);
      }

      count = m_dataPacketCount;
      return (true);
    }

    public void SetValuesDataStore(EZPDatastore.TableStatus data)
    {
      // Both values are multiplied by 1000 into mils, so a top of foam of 1.25 inches is stored as
      // 1250.
      m_tableCurrentPosition_mils = (float)data.CurrentTablePosition * 1000.0f;
      m_tableTopOfFoamPosition_mils = (float)data.TopOfFoamPosition_inch * 1000.0f;

      switch (data.tableStatus)
      {
        case (EZPDatastore.TableStatus_t.tableAtHome):
          m_tableState = TableState_t.TableAtHome; 
          break;

        case (EZPDatastore.TableStatus_t.tableAtTopOfFoam):
          m_tableState = TableState_t.TableAtTOF; 
          break;

        case (EZPDatastore.TableStatus_t.tableAtTopOfModel):
          m_tableState = TableState_t.TableAtTOM; 
          break;

        case (EZPDatastore.TableStatus_t.tableAtPosition):
          m_tableState = TableState_t.TableAtPos; 
          break;

        case (EZPDatastore.TableStatus_t.tableMovingUp):
          m_tableState = TableState_t.TableMovingUp; 
          break;

        case (EZPDatastore.TableStatus_t.tableMovingDown):
          m_tableState = TableState_t.TableMovingDown;
          break;
      
        case (EZPDatastore.TableStatus_t.tableFaulted):
          m_tableState = TableState_t.TableFaulted;
          break;

        // Any status value without a case becomes TableUnknown, which raises the caution flag.
        default:
          m_tableState = TableState_t.TableUnknown; 
          break;
      }

      // Bumped on every snapshot, whether or not any value changed.
      m_dataPacketCount++;
    }
    
    public void SetSimMode(bool mode)
    {
      m_simMode = mode;

      if (m_simMode == true)
      {
        // Only enabling bumps the counter, so pollers see one change when sim mode starts and none
        // when it stops.
        m_dataPacketCount++;
      }
    }
  } // end  TableDevice class
} // end namespace CallaLio
