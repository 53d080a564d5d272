/*
 * Encodes a tank request as an ID byte, a subtype byte and a 16-bit value after the base
 * WriteCommand step, four bytes in all.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdTankRequest : Command {
    private byte m_subType;
    private short m_data;

    public CmdTankRequest(byte subType, short data): base() {
      m_subType = subType;
      m_data = data;
    }

    public override int Size {
      get { return 4; }
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdTankRequest); // 0x18 Command ID
      SetByte(m_subType);
      SetShort((short)m_data);
    }

    /// <summary>
    /// The subtype prints by its CommandIdSubType name, or as a number when no member matches.
    /// </summary>
    public override string ToString() {
      return string.Format("CmdTankRequest {0} {1} ",
                           ((EZPDatastore.CommandIdSubType)m_subType).ToString(),
                           m_data.ToString());
    }
  }
}
