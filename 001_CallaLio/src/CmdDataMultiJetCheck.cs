/*
 * Reads a multi-jet-check data block from a stream; the constructor parses its bytes from offset 0
 * into a MultiJetCheck exposed by Data.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataMultiJetCheck : CmdData {
    protected EZPDatastore.MultiJetCheck m_MultiJetCheck;

    public CmdDataMultiJetCheck(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataMultiJetCheck, len) {
      m_MultiJetCheck = new EZPDatastore.MultiJetCheck(m_data, 0);
    }

    public EZPDatastore.MultiJetCheck Data { get { return m_MultiJetCheck; } }
  }
}
