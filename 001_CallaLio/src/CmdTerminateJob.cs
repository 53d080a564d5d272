/*
 * Encodes a terminate-job command made of only its ID byte after the base WriteCommand step; it
 * has no payload and keeps the inherited Size.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdTerminateJob : Command {
    public CmdTerminateJob()
      : base() {
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdTerminateJob); // 0x7 Command ID
    }

    public override string ToString() {
      return string.Format("CmdTerminateJob");
    }
  }
}
