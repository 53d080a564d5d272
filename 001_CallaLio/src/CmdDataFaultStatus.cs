/*
 * Reads a fault-status data block of the given length from a stream and exposes it, parsed as
 * FaultStatus, through Data.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataFaultStatus : CmdData {
    protected EZPDatastore.FaultStatus m_faultStatus;

    public CmdDataFaultStatus(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataFaultStatus, len) {
      m_faultStatus = new EZPDatastore.FaultStatus(m_data, 0);
    }

    public EZPDatastore.FaultStatus Data { get { return m_faultStatus; } }
  }
}
