/*
 * Reads a barcode-scan-result data block from a stream and exposes it, parsed as a
 * BarcodeScanResult, through Data.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdDataBarcodeScanResult : CmdData {
    protected EZPDatastore.BarcodeScanResult m_barcodeScanResult;

    public CmdDataBarcodeScanResult(Stream s, ushort len)
      : base(s, EZPDatastore.SubType.CmdDataBarcodeScanResult, len) {
      // Parsing starts at offset 0 of the bytes the base constructor read.
      m_barcodeScanResult = new EZPDatastore.BarcodeScanResult(m_data, 0);
    }

    public EZPDatastore.BarcodeScanResult Data { get { return m_barcodeScanResult; } }
  }
}
