/*
 * Reads a JetCal data block from a stream and parses it once, in the constructor, into the object
 * Data returns.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataJetCal : CmdData {
    protected EZPDatastore.JetCal m_JetCal;

    public CmdDataJetCal(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataJetCal, len) {
      m_JetCal = new EZPDatastore.JetCal(m_data, 0);
    }

    public EZPDatastore.JetCal Data { get { return m_JetCal; } }
  }
}
