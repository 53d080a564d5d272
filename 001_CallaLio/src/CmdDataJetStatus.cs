/*
 * Reads a jet-status data block from a stream and keeps it as a parsed JetStatus, available
 * through Data.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataJetStatus : CmdData {
    protected EZPDatastore.JetStatus m_jetStatus;

    public CmdDataJetStatus(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataJetStatus, len) {
      m_jetStatus = new EZPDatastore.JetStatus(m_data, 0);
    }

    public EZPDatastore.JetStatus Data { get { return m_jetStatus; } }
  }
}
