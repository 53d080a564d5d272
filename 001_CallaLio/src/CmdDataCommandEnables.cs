/*
 * Reads a command-enables data block from a stream; the base constructor fills m_data first, and
 * it is then parsed from offset 0 into CommandEnables.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataCommandEnables : CmdData {
    protected EZPDatastore.CommandEnables m_commandEnables;

    public CmdDataCommandEnables(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataCommandEnables, len) {
      m_commandEnables = new EZPDatastore.CommandEnables(m_data, 0);
    }

    public EZPDatastore.CommandEnables Data { get { return m_commandEnables; } }
  }
}
