/*
 * Encodes a trim-cut command made of only its ID byte after the base WriteCommand step, with no
 * fields and the inherited Size.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdTrimCut : Command {
    public CmdTrimCut() { }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdTrimCut); // 0xd Command ID
    }

    public override string ToString() {
      return string.Format("CmdTrimCut");
    }
  }
}
