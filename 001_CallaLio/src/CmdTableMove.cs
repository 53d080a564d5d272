/*
 * Encodes a table move: after the base WriteCommand step come the ID byte, a subtype byte and a
 * signed 16-bit distance in mils.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdTableMove : Command {
    private byte m_subType;
    /// <summary>
    /// Signed, so the range is -32768 to 32767 mils; because it is kept as a short, no cast is
    /// needed when it is written.
    /// </summary>
    private short m_amount_mils;

    public CmdTableMove(byte subType, short amount_mils) : base() {
      m_subType = subType;
      m_amount_mils = amount_mils;
    }

    public override int Size {
      get { return 4; }
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdTableMove); // 0xb Command ID
      SetByte(m_subType);
      SetShort( m_amount_mils );
    }

    public override string ToString() {
      return string.Format("CmdTableMove {0} {1} mils",
                           ((EZPDatastore.CommandIdSubType)m_subType).ToString(),
                           m_amount_mils.ToString() );
    }
  }
}
