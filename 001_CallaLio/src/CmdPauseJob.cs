/*
 * Encodes a pause-job command that is just its ID byte after the base WriteCommand step; it has no
 * fields and uses the inherited Size.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdPauseJob : Command {

    public CmdPauseJob() : base() {}

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdPauseJob); // 0x4 Command ID
    }

    public override string ToString() {
        return string.Format("CmdPauseJob");
    }
  }
}
