/*
 * Encodes a foam-cut command made of just its ID byte after the base WriteCommand step, with no
 * fields and the inherited Size.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdFoamCut : Command {
    public CmdFoamCut() {}

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdFoamCut); // 0xe Command ID
    }

    public override string ToString() {
      return string.Format("CmdFoamCut");
    }
  }
}
