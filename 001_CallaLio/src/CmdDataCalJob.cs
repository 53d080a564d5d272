/*
 * Reads a data block of the CalJob subtype from a stream and exposes it through Data as a parsed
 * CalJob.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataCalJob : CmdData {
    protected EZPDatastore.CalJob m_CalJob;

    public CmdDataCalJob(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataCalJob, len) {
      m_CalJob = new EZPDatastore.CalJob(m_data, 0);
    }

    public EZPDatastore.CalJob Data { get { return m_CalJob; } }
  }
}
