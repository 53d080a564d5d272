/*
 * Reads a server-status data block from a stream and parses it once into the ServerStatus that
 * Data returns.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataServerStatus : CmdData {
    protected EZPDatastore.ServerStatus m_serverStatus;

    public CmdDataServerStatus(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataServerStatus, len) {
      m_serverStatus = new EZPDatastore.ServerStatus(m_data, 0);
    }

    public EZPDatastore.ServerStatus Data { get { return m_serverStatus; } }
  }

}
