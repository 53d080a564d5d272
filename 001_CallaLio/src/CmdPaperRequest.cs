/*
 * Encodes a paper request as four bytes after the base WriteCommand step: an ID byte, a subtype
 * byte and a 16-bit value.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdPaperRequest : Command {
    private byte m_subType;
    private int m_data;

    public CmdPaperRequest(byte subType, short data) : base() {
      m_subType = subType;
      m_data = data;
    }

    public override int Size {
      get { return 4; }
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      // The ID is written here as a literal rather than through CommandId, as the sibling commands
      // do.
      SetByte(0x11); // 0x11 Command ID
      SetByte(m_subType);
      SetShort( (short)m_data );
    }

    public override string ToString() {
      return string.Format("CmdPaperRequest {0} {1} ",
                           ((EZPDatastore.CommandIdSubType)m_subType).ToString(),
                           m_data.ToString());
    }
  }
}
