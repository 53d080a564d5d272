/*
 * Encodes a finish-job command that writes only its ID byte after the base WriteCommand step; it
 * has no payload, and Size is inherited.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdFinishJob : Command {
    public CmdFinishJob()
      : base() {
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdFinishJob); // 0x8 Command ID
    }

    public override string ToString() {
      return string.Format("CmdFinishJob");
    }
  }
}
