/*
 * Declares the enums and plain structs shared by the diagnostic message classes, plus the callback
 * type used when a file transfer completes. The command type values are the first byte Factory
 * reads from a command buffer. The fields of sd_command_send_info and sd_command_upgrade_software
 * are listed in the order CmdSendInfo and CmdUpgradeSoftware encode them. The command type, system
 * health, system state and upgrade state values are stored in byte fields by cast, so those enums
 * need values within 0–255.
 */
using System;
namespace RemoteDiag
{
    /// <summary>
    /// Completion callback; it receives the transfer status along with sendFileName and
    /// receiveFileName.
    /// </summary>
    public delegate void SendFileComplete(FileTransfer.FtStatus status, String sendFileName, String receiveFileName);
    /// <summary>
    /// Each value is the type byte at offset 0 of an encoded command. Renumbering one changes the
    /// wire format and Factory's dispatch.
    /// </summary>
    public enum sd_command_CmdType
    {
        sd_command_CmdType_Close = 0,
        sd_command_CmdType_SendInfo = 1,
        sd_command_CmdType_ConnectGUI = 2,
        sd_command_CmdType_DisconnectGUI = 3,
        sd_command_CmdType_Reboot = 4,
        sd_command_CmdType_CancelFileXfer = 5,
        sd_command_CmdType_ReloadRegistry = 6,
        sd_command_CmdType_UpgradeSoftware = 7
    };
    public struct sd_command_base
    {
        /// <summary>
        /// An sd_command_CmdType value narrowed to a byte; its default of 0 is Close.
        /// </summary>
        public byte m_cmdType;
    }
    /// <summary>
    /// Field order matches the encoding after the type byte: five Int32 values, then health and
    /// state as one byte each.
    /// </summary>
    public struct sd_command_send_info
    {
        public Int32 m_sn;
        public Int32 m_verMajor;
        public Int32 m_verMinor;
        public Int32 m_verBuild;
        public Int32 m_verRevision;
        public byte m_systemHealth;
        public byte m_systemState;
    }
    /// <summary>
    /// Stored in sd_command_upgrade_software.m_state as a byte and sent as the second byte of an
    /// upgrade command.
    /// </summary>
    public enum sd_command_upgrade_software_UpgradeState
    {
        sd_command_upgrade_software_UpgradeState_Idle = 0,
        sd_command_upgrade_software_UpgradeState_Download = 1,
        sd_command_upgrade_software_UpgradeState_DownloadSuceeded = 2,
        sd_command_upgrade_software_UpgradeState_FileVerified = 3,
        sd_command_upgrade_software_UpgradeState_VerificationFailed = 4,
        sd_command_upgrade_software_UpgradeState_Reboot = 5,
        sd_command_upgrade_software_UpgradeState_RebootInProgress = 6
    }
    public struct sd_command_upgrade_software
    {
        public byte m_state;
        /// <summary>
        /// Sent as a zero-terminated name after the state byte; decoded as UTF-8 when read.
        /// </summary>
        public String m_fileName;
    }
    public enum sd_directory_Action
    {
        sd_directory_Action_Get = 0,
        sd_directory_Action_Refresh = 1,
        sd_directory_Action_Delete = 2,
        sd_directory_Action_CopyTo = 3,
        sd_directory_Action_CopyFrom = 4,
        sd_directory_Action_Rename = 5,
        sd_directory_Action_Create = 6
    }
    public struct sd_directory
    {
        public sd_directory_Action m_command;
        public Directory.Item m_name;
        public System.Collections.Generic.List<Directory.Item> m_items;
    }
    public enum sd_file_Action
    {
        sd_file_Action_Get = 0,
        sd_file_Action_Delete = 1,
        sd_file_Action_CopyTo = 2,
        sd_file_Action_CopyFrom = 3,
        sd_file_Action_Rename = 4
    }
    public struct sd_file
    {
        public sd_file_Action m_command;
        public File.Item m_name;
        public System.Collections.Generic.List< File.Item> m_items;
    }
    public enum sd_file_blk_BlockType
    {
        sd_file_blk_BlockType_FileName = 0,
        sd_file_blk_BlockType_Ack = 1,
        sd_file_blk_BlockType_Nak = 2,
        sd_file_blk_BlockType_Error = 3,
        sd_file_blk_BlockType_Done = 4,
        sd_file_blk_BlockType_Block = 5
    }
    public struct sd_file_blk
    {
        public byte m_type;
        public Int32 m_blockId;
        public Int64 m_lastModifiedTime;
        public Int32 m_dataLength;
        public byte[] m_data;
    }
    public enum sd_process_Action
    {
        sd_process_Action_Get = 0,
        sd_process_Action_Refresh = 1,
        sd_process_Action_Terminate = 2,
        sd_process_Action_Create = 3
    }
    public struct sd_process
    {
        public byte m_command;
        public System.Collections.Generic.List<Process.Item> m_items;
    }
    public struct sd_process_item
    {
        public Int32 m_nameLength;
        public String m_name;
        public UInt32 m_PID;
        public UInt32 m_threadCount;
        public UInt32 m_bassAddress;
        public IntPtr m_handle;
    }
    public enum sd_registry_Action
    {
        sd_registry_Action_Get = 0,
        sd_registry_Action_Refresh = 1,
        sd_registry_Action_Delete = 2,
        sd_registry_Action_Create = 3,
        sd_registry_Action_Modify = 4
    }
    public struct sd_registry
    {
        public byte m_command;
        public Registry.Item m_name;
        public System.Collections.Generic.List<Registry.Item> m_items;
    }
    public enum sd_registry_item_RegType
    {
        sd_registry_item_RegType_Key = 0,
        sd_registry_item_RegType_ValueBinary = 1,
        sd_registry_item_RegType_ValueDWord = 2,
        sd_registry_item_RegType_ValueString = 3,
        sd_registry_item_RegType_ValueMultiString = 4
    }
    public struct sd_registry_item
    {
        public sd_registry_item_RegType m_type;
        public Int32 m_nameLength;
        public String m_name;
        public Int32 m_valueLength;
        public byte[] m_value;
    }
    public enum sd_wrapper_PacketType
    {
        sd_wrapper_PacketType_Unknown = -1,
        sd_wrapper_PacketType_Command = 0,
        sd_wrapper_PacketType_Gui = 1,
        sd_wrapper_PacketType_Directory = 2,
        sd_wrapper_PacketType_File = 3,
        sd_wrapper_PacketType_FileBlock = 4,
        sd_wrapper_PacketType_Registry = 5,
        sd_wrapper_PacketType_Process = 6
    }
    public struct sd_wrapper
    {
        public Int32 m_length;
        public Int32 m_version;
        public Int32 m_dataLength;
        public byte m_type;
        public byte[] m_data;
    }
    /// <summary>
    /// Sent as a single byte at offset 21 of an encoded CmdSendInfo.
    /// </summary>
    public enum sd_wrapper_SystemHealth
    {
        sd_wrapper_SystemHealth_Unknown = 0,
        sd_wrapper_SystemHealth_Ok = 1,
        sd_wrapper_SystemHealth_Warn = 2,
        sd_wrapper_SystemHealth_Failed = 3
    }
    /// <summary>
    /// Sent as a single byte at offset 22 of an encoded CmdSendInfo.
    /// </summary>
    public enum sd_wrapper_SystemState
    {
        sd_wrapper_SystemState_Null = 0,
        sd_wrapper_SystemState_Init = 1,
        sd_wrapper_SystemState_Diagnostic = 2,
        sd_wrapper_SystemState_Idle = 3,
        sd_wrapper_SystemState_Standby = 4,
        sd_wrapper_SystemState_JobWaiting = 5,
        sd_wrapper_SystemState_JobRunning = 6,
        sd_wrapper_SystemState_JobPaused = 7,
        sd_wrapper_SystemState_CalRunning = 8,
        sd_wrapper_SystemState_CalPaused = 9
    }
}
