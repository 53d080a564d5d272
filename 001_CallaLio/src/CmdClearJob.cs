/*
 * Encodes a bare clear-job command that writes only its ID byte after the base WriteCommand step;
 * it has no payload and keeps the inherited Size.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdClearJob : Command {
    public CmdClearJob()
      : base() {
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdClearJob); // 0x6 Command ID
    }

    public override string ToString() {
      return string.Format("CmdClearJob");
    }
  }
}
