/*
 * Reads a jet-memory data block from a stream; the payload is parsed from offset 0 into a
 * JetMemory exposed by Data.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataJetMemory : CmdData {
    protected EZPDatastore.JetMemory m_JetMemory;

    public CmdDataJetMemory(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataJetMemory, len) {
      m_JetMemory = new EZPDatastore.JetMemory(m_data, 0);
    }

    public EZPDatastore.JetMemory Data { get { return m_JetMemory; } }
  }
}
