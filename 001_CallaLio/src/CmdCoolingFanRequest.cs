/*
 * Encodes a cooling-fan request as an ID byte, a subtype byte and a 16-bit value after the base
 * WriteCommand step, and names the subtype for logging.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdCoolingFanRequest : Command {
    private byte m_subType;
    private int m_data;

    public CmdCoolingFanRequest(byte subType, short data) : base() {
      m_subType = subType;
      m_data = data;
    }

    public override int Size {
      get { return 4; }
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdCoolingFanRequest); // 0x19 Command ID
      SetByte(m_subType);
      SetShort( (short)m_data );
    }

    /// <summary>
    /// The subtype byte is cast to CommandIdSubType for display, and a value with no named member
    /// prints as its number.
    /// </summary>
    public override string ToString() {
      return string.Format("CmdCoolingFanRequest {0} {1} ",
                           ((EZPDatastore.CommandIdSubType)m_subType).ToString(),
                           m_data.ToString());
    }
  }
}
