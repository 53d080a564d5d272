/*
 * Encodes a resume-job command holding only its ID byte after the base WriteCommand step, with no
 * payload and the inherited Size.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdResumeJob : Command {
    public CmdResumeJob()
      : base() {
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdResumeJob); // 0x5 Command ID
    }

    public override string ToString() {
      return string.Format("CmdResumeJob");
    }
  }
}
