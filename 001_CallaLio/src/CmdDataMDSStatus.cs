/*
 * Reads an MDS-status data block from a stream and exposes it, parsed as an MDSDevice, through
 * Data.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataMDSStatus : CmdData {
    protected EZPDatastore.MDSDevice m_MDS;

    public CmdDataMDSStatus(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataMDSStatus, len) {
      m_MDS = new EZPDatastore.MDSDevice(m_data, 0);
    }

    public EZPDatastore.MDSDevice Data { get { return m_MDS; } }
  }
}
