/*
 * Reads a connection-status block from a stream and parses it into the ConnectionStatus that Data
 * returns.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataConnectionStatus : CmdData {
    protected EZPDatastore.ConnectionStatus m_connectionStatus;

    public CmdDataConnectionStatus(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataConnectionStatus, len) {
      // Relies on m_data already holding len bytes from the base constructor.
      m_connectionStatus = new EZPDatastore.ConnectionStatus(m_data, 0);
    }

    public EZPDatastore.ConnectionStatus Data { get { return m_connectionStatus; } }
  }
}
