/*
 * Encodes a manually entered barcode. After the base WriteCommand step it writes the ID byte, then
 * the barcode type and status type, each narrowed to one byte, and then a 32-bit unsigned barcode
 * value.
 */
using System.IO;
using System.Windows.Forms;

namespace CallaLio {
  public class CmdManualBarcode : Command {
    private EZPDatastore.BarcodeType m_barcodeType;
    private EZPDatastore.BarcodeStatusType m_statusType;
    private uint m_barcodeValue;

    public CmdManualBarcode(EZPDatastore.BarcodeType barcodeType, EZPDatastore.BarcodeStatusType statusType, uint barcodeValue) : base() {
      m_barcodeType = barcodeType;
      m_statusType = statusType;
      m_barcodeValue = barcodeValue;
    }

    /// <summary>
    /// 1 ID + 1 type + 1 status + 4 for the uint = 7 bytes.
    /// </summary>
    public override int Size {
      get { return 7; }
    }

    public override void WriteCommand(Stream s) {
      base.WriteCommand(s);
      SetByte((byte)CommandId.CmdManualBarcode); // 0x1D Command ID
      // Casting to byte keeps only the low eight bits of each enum value.
      SetByte((byte)m_barcodeType);
      SetByte((byte)m_statusType);
      SetUInt(m_barcodeValue);
    }

    public override string ToString() {
      return string.Format("CmdManualBarcode {0} {1} {2} ",
                           ((EZPDatastore.BarcodeType)m_barcodeType).ToString(),
                           ((EZPDatastore.BarcodeStatusType)m_statusType).ToString(),
                           m_barcodeValue.ToString());
    }
  }
}
