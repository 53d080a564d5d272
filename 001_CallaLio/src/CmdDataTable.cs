/*
 * Reads a table data block from a stream and parses it into a TableStatus exposed through Data.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataTable : CmdData {
    protected EZPDatastore.TableStatus m_Table;

    public CmdDataTable(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataTable, len) {
      m_Table = new EZPDatastore.TableStatus(m_data, 0);
    }

    public EZPDatastore.TableStatus Data { get { return m_Table; } }
  }
}
