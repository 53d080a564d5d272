/*
 * Reads a job-status data block from a stream; the constructor parses the bytes the base read into
 * a JobStatus for Data.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataJobStatus : CmdData {
    protected EZPDatastore.JobStatus m_jobStatus;

    public CmdDataJobStatus(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataJobStatus, len) {
      m_jobStatus = new EZPDatastore.JobStatus(m_data, 0);
    }

    public EZPDatastore.JobStatus Data { get { return m_jobStatus; } }
  }
}
