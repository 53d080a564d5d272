/*
 * Reads a machine-specs data block from a stream and parses it into MachineSpecs.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataMachineSpecs : CmdData {
    protected EZPDatastore.MachineSpecs m_machineSpecs;

    public CmdDataMachineSpecs(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataMachineSpecs, len) {
      // Unlike its sibling classes, the parse here also receives the block length.
      m_machineSpecs = new EZPDatastore.MachineSpecs(m_data, 0, m_length);
    }

    public EZPDatastore.MachineSpecs Data { get { return m_machineSpecs; } }
  }
}
