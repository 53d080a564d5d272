/*
 * Turns single-command byte buffers into typed command objects and back. Factory reads the first
 * byte as the command type. It checks a minimum length only for the SendInfo and UpgradeSoftware
 * layouts, then passes the whole buffer to the matching subclass constructor. Each subclass stores
 * its type byte in the shared m_internal struct and reports its encoded length through Size.
 * ToBuffer allocates exactly Size bytes and writes the same layout the byte-array constructor
 * reads, so encoding and decoding give back the same fields. Only CmdSendInfo and
 * CmdUpgradeSoftware carry data after the type byte; the other commands are that one byte alone.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace RemoteDiag
{
    //---------------------
    // Command
    //---------------------
    public class Command
    {
        /// <summary>
        /// Holds the type byte that subclass constructors set. Because this is a struct field,
        /// writing m_internal.m_cmdType changes this object's copy directly. An object that never
        /// sets it reads back as 0, which is the Close value.
        /// </summary>
        protected sd_command_base m_internal;
        //----------------------
        // Factory
        //----------------------
        public static Command Factory(byte[] data)
        {
            Command result = null;

            if (data != null && data.Length > 0)
            {
                // Byte 0 of every encoded command is its type, using the sd_command_CmdType
                // numbers. The cast does not validate the byte, so values outside the enum fall
                // through to the default branch.
                sd_command_CmdType cmdType = (sd_command_CmdType)data[0];

                switch (cmdType)
                {
                    //----------------
                    // Close
                    //----------------
                    case sd_command_CmdType.sd_command_CmdType_Close:
                        // The single-byte commands never read past the type byte, so any trailing
                        // bytes are accepted and dropped.
                        result = new CmdClose(data);
                        break;

                    //----------------
                    // Send Info
                    //----------------
                    case sd_command_CmdType.sd_command_CmdType_SendInfo:
                        // 3 bytes plus 5 Int32 values is 23 bytes: the type, five Int32 fields and
                        // two status bytes. This is the only length guard for SendInfo, because
                        // the CmdSendInfo constructor reads fixed offsets without checking.
                        if (data.Length >= sizeof(byte) * 3 + sizeof(Int32) * 5)
                        {
                            result = new CmdSendInfo(data);
                        }
                        break;

                    //----------------
                    // Connect GUI
                    //----------------
                    case sd_command_CmdType.sd_command_CmdType_ConnectGUI:
                        result = new CmdConnectGUI(data);
                        break;

                    //----------------
                    // Disconnect GUI
                    //----------------
                    case sd_command_CmdType.sd_command_CmdType_DisconnectGUI:
                        result = new CmdDisconnectGUI(data);
                        break;

                    //----------------
                    // Reboot
                    //----------------
                    case sd_command_CmdType.sd_command_CmdType_Reboot:
                        result = new CmdReboot(data);
                        break;

                    //----------------
                    // Cancel xfer
                    //----------------
                    case sd_command_CmdType.sd_command_CmdType_CancelFileXfer:
                        result = new CmdCancelFileXfer(data);
                        break;

                    //----------------
                    // Reload registry
                    //----------------
                    case sd_command_CmdType.sd_command_CmdType_ReloadRegistry:
                        result = new CmdReloadRegistry(data);
                        break;

                    //----------------
                    // upgrade software
                    //----------------
                    case sd_command_CmdType.sd_command_CmdType_UpgradeSoftware:
                        // Only the type and state bytes are required, and the file name may be
                        // empty. With exactly two bytes, the constructor finds no terminator and
                        // decodes a zero-length name.
                        if (data.Length >= sizeof(byte) * 2)
                        {
                            result = new CmdUpgradeSoftware(data);
                        }
                        break;

                    //----------------
                    // unknown command
                    //----------------
                    default:
                        // An unknown type byte leaves result null.
                        break;
                }
            }
            return result;
        }

        //----------------------
        // Type
        //----------------------
        public sd_command_CmdType Type
        {
            // Reads back the byte a subclass constructor stored; the base class itself never sets
            // it.
            get { return (sd_command_CmdType)m_internal.m_cmdType; }
        }

        //----------------------
        // Size
        //----------------------
        public virtual Int32 Size
        {
            // Length of a command that is only its type byte. Every subclass here overrides it.
            get { return 1; }
        }

        //----------------------
        // Data
        //----------------------
        public virtual byte[] ToBuffer()
        {
            // The base class has no encoding and returns null. Every subclass overrides this to
            // return a buffer of exactly Size bytes.
            return null;
        }

        //----------------------
        // ToString
        //----------------------
        public override String ToString()
        {
            return "Command";
        }
    }
    //---------------------
    // Close
    //---------------------
    public class CmdClose : Command
    {
        /// <summary>
        /// The data is ignored. Factory has already matched the type byte, so the constant is
        /// stored instead of reading data[0].
        /// </summary>
        public CmdClose(byte[] data)
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_Close;
        }

        public CmdClose()
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_Close;
        }

        public override Int32 Size
        {
            get
            {
                return sizeof(byte);
            }
        }

        /// <summary>
        /// Produces a one-byte buffer holding only the type, which Factory maps back to CmdClose.
        /// </summary>
        public override byte[] ToBuffer()
        {
            byte[] buffer = new byte[Size];
            buffer[0] = m_internal.m_cmdType;
            return buffer;
        }

        public override String ToString()
        {
            return "CmdClose";
        }
    }
    //---------------------
    // Send Info
    //---------------------
    public class CmdSendInfo : Command
    {
        /// <summary>
        /// Payload fields, in the order they follow the type byte on the wire.
        /// </summary>
        private sd_command_send_info m_internal_ext;
        public Int32 SN
        {
            get { return m_internal_ext.m_sn; }
        }
        public Int32 VerMajor
        {
            get { return m_internal_ext.m_verMajor; }
        }
        public Int32 VerMinor
        {
            get { return m_internal_ext.m_verMinor; }
        }
        public Int32 VerBuild
        {
            get { return m_internal_ext.m_verBuild; }
        }
        public Int32 VerRevision
        {
            get { return m_internal_ext.m_verRevision; }
        }
        /// <summary>
        /// The stored byte is cast without a range check, so an out-of-range byte shows up as an
        /// undefined enum value.
        /// </summary>
        public sd_wrapper_SystemHealth Health
        {
            get { return (sd_wrapper_SystemHealth)m_internal_ext.m_systemHealth; }
        }
        public sd_wrapper_SystemState State
        {
            get { return (sd_wrapper_SystemState)m_internal_ext.m_systemState; }
        }

        public CmdSendInfo()
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_SendInfo;
            m_internal_ext.m_sn = 0;
            m_internal_ext.m_verMajor = 0;
            m_internal_ext.m_verMinor = 0;
            m_internal_ext.m_verBuild = 0;
            m_internal_ext.m_verRevision = 0;
            m_internal_ext.m_systemHealth = 0;
            m_internal_ext.m_systemState = 0;
        }

        /// <summary>
        /// Reads the layout ToBuffer writes. Offset 0 is the type, 1–4 the serial, 5–20 the four
        /// version numbers, 21 health and 22 state. Int32 values are in the host byte order
        /// BitConverter uses. The constructor assumes at least 23 bytes, which Factory checks
        /// before calling it.
        /// </summary>
        public CmdSendInfo(byte[] data)
        {
            Int32 pos = 0;
            // The type is copied from the data rather than set from the constant. Through Factory
            // it is always the SendInfo value.
            m_internal.m_cmdType = data[pos++];
            m_internal_ext.m_sn = System.BitConverter.ToInt32(data, pos);
            pos += sizeof(Int32);
            m_internal_ext.m_verMajor = System.BitConverter.ToInt32(data, pos);
            pos += sizeof(Int32);
            m_internal_ext.m_verMinor = System.BitConverter.ToInt32(data, pos);
            pos += sizeof(Int32);
            m_internal_ext.m_verBuild = System.BitConverter.ToInt32(data, pos);
            pos += sizeof(Int32);
            m_internal_ext.m_verRevision = System.BitConverter.ToInt32(data, pos);
            pos += sizeof(Int32);
            m_internal_ext.m_systemHealth = data[pos++];
            m_internal_ext.m_systemState = data[pos++];
        }

        /// <summary>
        /// The enum arguments are narrowed to bytes, matching the single health and state bytes in
        /// the encoding.
        /// </summary>
        public CmdSendInfo(Int32 sn, 
                           Int32 verMajor, 
                           Int32 verMinor, 
                           Int32 verBuild, 
                           Int32 verRevision, 
                           sd_wrapper_SystemHealth systemHealth, 
                           sd_wrapper_SystemState systemState)
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_SendInfo;
            m_internal_ext.m_sn = sn;
            m_internal_ext.m_verMajor = verMajor;
            m_internal_ext.m_verMinor = verMinor;
            m_internal_ext.m_verBuild = verBuild;
            m_internal_ext.m_verRevision = verRevision;
            m_internal_ext.m_systemHealth = (byte)systemHealth;
            m_internal_ext.m_systemState = (byte)systemState;
        }

        public override Int32 Size
        {
            get
            {
                // 1 type byte + 5 × 4-byte Int32 + 2 status bytes = 23.
                return sizeof(byte) * 3 + sizeof(Int32) * 5;
            }
        }

        /// <summary>
        /// Each GetBytes result is 4 bytes, so pos moves by sizeof(Int32) after each copy. That
        /// puts health at 21 and state at 22, filling all 23 bytes.
        /// </summary>
        public override byte[] ToBuffer()
        {
            byte[] buffer = new byte[Size];
            int pos = 0;
            buffer[pos++] = m_internal.m_cmdType;
            byte[] data = System.BitConverter.GetBytes(m_internal_ext.m_sn);
            data.CopyTo(buffer, pos);
            pos += sizeof(Int32);
            data = System.BitConverter.GetBytes(m_internal_ext.m_verMajor);
            data.CopyTo(buffer, pos);
            pos += sizeof(Int32);
            data = System.BitConverter.GetBytes(m_internal_ext.m_verMinor);
            data.CopyTo(buffer, pos);
            pos += sizeof(Int32);
            data = System.BitConverter.GetBytes(m_internal_ext.m_verBuild);
            data.CopyTo(buffer, pos);
            pos += sizeof(Int32);
            data = System.BitConverter.GetBytes(m_internal_ext.m_verRevision);
            data.CopyTo(buffer, pos);
            pos += sizeof(Int32);
            buffer[pos++] = m_internal_ext.m_systemHealth;
            buffer[pos++] = m_internal_ext.m_systemState;

            return buffer;
        }

        public override String ToString()
        {
            // Health and state are formatted from the raw byte fields, so they print as numbers
            // rather than enum names.
            return String.Format("CmdSendInfo sn:{0} version:{1}.{2}.{3}.{4} health:{5} state:{6}",
                m_internal_ext.m_sn.ToString(),
                m_internal_ext.m_verMajor.ToString(),
                m_internal_ext.m_verMinor.ToString(),
                m_internal_ext.m_verBuild.ToString(),
                m_internal_ext.m_verRevision.ToString(),
                m_internal_ext.m_systemHealth.ToString(),
                m_internal_ext.m_systemState.ToString());
        }
    }
    //---------------------
    // Connect GUI
    //---------------------
    public class CmdConnectGUI : Command
    {
        public CmdConnectGUI(byte[] data)
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_ConnectGUI;
        }

        public CmdConnectGUI()
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_ConnectGUI;
        }

        public override Int32 Size
        {
            get { return sizeof(byte); }
        }

        public override byte[] ToBuffer()
        {
            byte[] buffer = new byte[Size];
            buffer[0] = m_internal.m_cmdType;
            return buffer;
        }

        public override String ToString()
        {
            return "CmdConnectGUI";
        }
    }
    //---------------------
    // Disconnect GUI
    //---------------------
    public class CmdDisconnectGUI : Command
    {
        public CmdDisconnectGUI(byte[] data)
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_DisconnectGUI;
        }

        public CmdDisconnectGUI()
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_DisconnectGUI;
        }

        public override Int32 Size
        {
            get { return sizeof(byte); }
        }

        public override byte[] ToBuffer()
        {
            byte[] buffer = new byte[Size];
            buffer[0] = m_internal.m_cmdType;
            return buffer;
        }

        public override String ToString()
        {
            return "CmdDisconnectGUI";
        }
    }
    //---------------------
    // Reboot
    //---------------------
    public class CmdReboot : Command
    {
        public CmdReboot(byte[] data)
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_Reboot;
        }

        public CmdReboot()
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_Reboot;
        }

        public override Int32 Size
        {
            get { return sizeof(byte); }
        }

        public override byte[] ToBuffer()
        {
            byte[] buffer = new byte[Size];
            buffer[0] = m_internal.m_cmdType;
            return buffer;
        }

        public override String ToString()
        {
            return "CmdReboot";
        }
    }
    //---------------------
    // Cancel file xfer
    //---------------------
    public class CmdCancelFileXfer : Command
    {
        public CmdCancelFileXfer(byte[] data)
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_CancelFileXfer;
        }

        public CmdCancelFileXfer()
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_CancelFileXfer;
        }

        public override Int32 Size
        {
            get { return sizeof(byte); }
        }

        public override byte[] ToBuffer()
        {
            byte[] buffer = new byte[Size];
            buffer[0] = m_internal.m_cmdType;
            return buffer;
        }

        public override String ToString()
        {
            return "CmdCancelFileXfer";
        }
    }
    //---------------------
    // Reload registry
    //---------------------
    public class CmdReloadRegistry : Command
    {
        public CmdReloadRegistry(byte[] data)
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_ReloadRegistry;
        }

        public CmdReloadRegistry()
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_ReloadRegistry;
        }

        public override Int32 Size
        {
            get { return sizeof(byte); }
        }

        public override byte[] ToBuffer()
        {
            byte[] buffer = new byte[Size];
            buffer[0] = m_internal.m_cmdType;
            return buffer;
        }

        public override String ToString()
        {
            return "CmdReloadRegistry";
        }
    }
    //---------------------
    // Upgrade software
    //---------------------
    public class CmdUpgradeSoftware : Command
    {
        /// <summary>
        /// Holds the state byte and the file name, whether decoded from received data or set for
        /// sending.
        /// </summary>
        private sd_command_upgrade_software m_internal_ext;

        /// <summary>
        /// Layout: type byte, state byte, then a file name that ends at the first zero byte or at
        /// the end of data. Bytes after the terminator are ignored. Example: {7, 1, x, y, 0} has
        /// its terminator at index 4, so nameLength is 4 − 2 = 2, and two bytes are decoded as
        /// UTF-8.
        /// </summary>
        public CmdUpgradeSoftware(byte[] data)
        {
            Int32 pos = 0;
            m_internal.m_cmdType = data[pos++];
            m_internal_ext.m_state = data[pos++];
            // The search starts at pos, after the type and state bytes. This means a state byte of
            // 0 is not taken as the terminator.
            Int32 nameEnd = Array.IndexOf(data, (byte)0, pos);
            if (nameEnd < 0)
            {
                nameEnd = data.Length;
            }
            Int32 nameLength = nameEnd - pos;
            m_internal_ext.m_fileName = System.Text.Encoding.UTF8.GetString(data, pos, nameLength);
        }

        /// <summary>
        /// Commands built here start in the Download state. The State setter can change it before
        /// ToBuffer is called.
        /// </summary>
        public CmdUpgradeSoftware(String sendFileName)
        {
            m_internal.m_cmdType = (byte)sd_command_CmdType.sd_command_CmdType_UpgradeSoftware;
            m_internal_ext.m_state = (byte)sd_command_upgrade_software_UpgradeState.sd_command_upgrade_software_UpgradeState_Download;
            m_internal_ext.m_fileName = sendFileName;
        }

        //-------------------
        // File Name
        //-------------------
        public String FileName
        {
            get { return m_internal_ext.m_fileName; }
        }
        //-------------------
        // State
        //-------------------
        public sd_command_upgrade_software_UpgradeState State
        {
            // The getter casts the stored byte back without a range check; the setter narrows the
            // enum to a byte.
            get { return (sd_command_upgrade_software_UpgradeState)m_internal_ext.m_state; }
            set { m_internal_ext.m_state = (byte)value; }
        }
        //-------------------
        // Size
        //-------------------
        public override Int32 Size
        {
            get
            {
                // Two header bytes, one byte per name character and one terminating zero. For
                // example, a 10-character name gives 13. The file name must be non-null.
                return sizeof(byte) * 3 + m_internal_ext.m_fileName.Length;
            }
        }
        //-------------------
        // To buffer
        //-------------------
        public override byte[] ToBuffer()
        {
            byte[] buffer = new byte[Size];
            Int32 pos = 0;
            buffer[pos++] = m_internal.m_cmdType;
            buffer[pos++] = m_internal_ext.m_state;
            int i;
            // Each char is narrowed to its low 8 bits, one byte per char, which is the count Size
            // allows for.
            for (i = 0; i < m_internal_ext.m_fileName.Length; i++)
            {
                buffer[i + pos] = (byte)m_internal_ext.m_fileName[i];
            }
            // After the loop, i equals the name length. So this writes the zero terminator at
            // index Size − 1, where the byte-array constructor looks for it.
            buffer[i + pos] = 0;
            return buffer;
        }
        //-------------------
        // To String
        //-------------------
        public override String ToString()
        {
            return "CmdUpgradeSoftware";
        }
    }
}
