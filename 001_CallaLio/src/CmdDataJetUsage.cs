/*
 * Reads a jet-usage data block from a stream and parses it during construction into the JetUsage
 * that Data returns.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataJetUsage : CmdData {
    protected EZPDatastore.JetUsage m_JetUsage;

    public CmdDataJetUsage(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataJetUsage, len) {
      m_JetUsage = new EZPDatastore.JetUsage(m_data, 0);
    }

    public EZPDatastore.JetUsage Data { get { return m_JetUsage; } }
  }
}
