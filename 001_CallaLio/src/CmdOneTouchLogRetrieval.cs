/*
 * Encodes a one-touch log-retrieval request: after the base WriteCommand step come an ID byte, a
 * subtype byte and a 16-bit value, with a string form that names the subtype.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdOneTouchLogRetrieval : Command {
    private byte m_subType;
    private int m_data;

    public CmdOneTouchLogRetrieval(byte subType, short data)
      : base() {
      m_subType = subType;
      m_data = data;
    }

    /// <summary>
    /// 1 + 1 + 2 bytes, matching the three writes in WriteCommand.
    /// </summary>
    public override int Size {
      get { return 4; }
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdOneTouchLogRetrieval); // 0x1e Command ID
      SetByte(m_subType);
      SetShort( (short)m_data );
    }

    public override string ToString() {
      return string.Format("CmdOneTouchLogRetrieval {0} {1} ",
                            ((EZPDatastore.CommandIdSubType)m_subType).ToString(),
                            m_data.ToString());
    }
  }
}
