/*
 * Encodes a yes/no confirmation as a two-byte command: the ID byte followed by a flag byte.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdCrossPlateUsageConfirmed : Command {
    private bool m_confirmed;

    public CmdCrossPlateUsageConfirmed(bool confirmed) : base() {
      m_confirmed = confirmed;
    }

    public override int Size {
      get { return 2; }
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdCrossPlateUsageConfirmed); // 0x9 Command ID
      // True is sent as 1 and false as 0, giving the second of the two bytes that Size reports.
      SetByte( (byte)(m_confirmed ? 1 : 0) );
    }

    public override string ToString() {
      return string.Format("CmdCrossPlateUsageConfirmed {0}",
                            m_confirmed.ToString());
    }
  }
}
