using System;
using System.IO;
using System.Threading;

namespace RemoteDiag
{
    /// <summary>
    /// Sends a file of this machine to the remote side in file blocks: the name, the data blocks,
    /// then done, each waiting for the remote side's Ack from the block queue.
    /// </summary>
    public class FileTransfer
    {
        public enum FtStatus
        {
            Idle,
            Error,
            Success
        }

        protected static readonly Logger Log = Logger.GetLogger();
        private const int BlockSize = 4096;
        private const int AckTimeout = 10000;

        private WrapperQueue m_sendQueue;
        private WrapperQueue m_blockQueue;
        private FtStatus m_status;
        private bool m_cancel;

        public FileTransfer(WrapperQueue sendQueue, WrapperQueue blockQueue)
        {
            m_sendQueue = sendQueue;
            m_blockQueue = blockQueue;
            m_status = FtStatus.Idle;
        }

        public FtStatus Status
        {
            get { return m_status; }
        }

        public void ClearStatus()
        {
            m_status = FtStatus.Idle;
        }

        /*
         * stops the transfer in progress at its next block
         */
        public void CancelFileXfer()
        {
            m_cancel = true;
        }

        /*
         * sends 'from' to the remote side, where it is named 'to'; returns when done, failed or
         * cancelled, with Status set to Success or Error
         */
        public void SendFile(string from, string to)
        {
            Log.Debug("FileTransfer.SendFile " + from + " -> " + to);
            FtStatus result = FtStatus.Error;
            m_cancel = false;
            while (m_blockQueue.Remove() != null)
            {
            }
            try
            {
                // the source is opened first: a file that cannot be read is never named to the remote side
                using (FileStream fs = new FileStream(from, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    Int64 time = System.IO.File.GetLastWriteTime(from).ToFileTime();
                    byte[] name = new byte[to.Length];
                    for (int i = 0; i < to.Length; i++)
                        name[i] = (byte)to[i];
                    if (SendBlock(new Block(sd_file_blk_BlockType.sd_file_blk_BlockType_FileName, 0, time, name, name.Length)))
                    {
                        byte[] data = new byte[BlockSize];
                        int id = 1;
                        int n;
                        bool ok = true;
                        while (ok && (n = fs.Read(data, 0, BlockSize)) > 0)
                            ok = SendBlock(new Block(sd_file_blk_BlockType.sd_file_blk_BlockType_Block, id++, time, data, n));
                        if (ok && SendBlock(new Block(sd_file_blk_BlockType.sd_file_blk_BlockType_Done, id, time, null, 0)))
                            result = FtStatus.Success;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("FileTransfer.SendFile exception: " + e.Message);
            }
            if (result == FtStatus.Error)
            {
                // tell the remote side to drop what it has of this file
                m_sendQueue.Add(new Wrapper(sd_wrapper_PacketType.sd_wrapper_PacketType_FileBlock,
                    new Block(sd_file_blk_BlockType.sd_file_blk_BlockType_Error, 0, 0, null, 0).ToBuffer()));
            }
            Log.Info("FileTransfer.SendFile " + from + " " + result.ToString());
            m_status = result;
        }

        /*
         * queues a block and waits for its Ack, sending it again for each Nak: false on an Error,
         * a time-out or a cancel
         */
        private bool SendBlock(Block block)
        {
            m_sendQueue.Add(new Wrapper(sd_wrapper_PacketType.sd_wrapper_PacketType_FileBlock, block.ToBuffer()));
            int start = Environment.TickCount;
            while (!m_cancel && Environment.TickCount - start < AckTimeout)
            {
                Wrapper wrapper = m_blockQueue.Remove();
                if (wrapper == null)
                {
                    Thread.Sleep(10);
                    continue;
                }
                Block answer = new Block(wrapper.Data);
                if (answer.Type == sd_file_blk_BlockType.sd_file_blk_BlockType_Ack && answer.BlockId == block.BlockId)
                    return true;
                if (answer.Type == sd_file_blk_BlockType.sd_file_blk_BlockType_Nak)
                {
                    // the remote side asks for the block again
                    m_sendQueue.Add(new Wrapper(sd_wrapper_PacketType.sd_wrapper_PacketType_FileBlock, block.ToBuffer()));
                    start = Environment.TickCount;
                    continue;
                }
                if (answer.Type != sd_file_blk_BlockType.sd_file_blk_BlockType_Ack)
                    return false;
            }
            return false;
        }

        /// <summary>
        /// One file block on the wire: type byte, block id, last modified time (a Windows file
        /// time), data length, data.
        /// </summary>
        public class Block
        {
            private sd_file_blk m_internal;

            public Block(sd_file_blk_BlockType type, Int32 blockId, Int64 lastModifiedTime, byte[] data, Int32 length)
            {
                m_internal.m_type = (byte)type;
                m_internal.m_blockId = blockId;
                m_internal.m_lastModifiedTime = lastModifiedTime;
                m_internal.m_dataLength = length;
                m_internal.m_data = new byte[length];
                if (data != null)
                    Array.Copy(data, m_internal.m_data, length);
            }

            public Block(byte[] data)
            {
                m_internal.m_type = data[0];
                m_internal.m_blockId = BitConverter.ToInt32(data, 1);
                m_internal.m_lastModifiedTime = BitConverter.ToInt64(data, 5);
                m_internal.m_dataLength = BitConverter.ToInt32(data, 13);
                if (m_internal.m_dataLength < 0 || m_internal.m_dataLength > data.Length - 17)
                    throw new ArgumentException("Invalid data length in file block");
                m_internal.m_data = new byte[m_internal.m_dataLength];
                Array.Copy(data, 17, m_internal.m_data, 0, m_internal.m_dataLength);
            }

            public sd_file_blk_BlockType Type
            {
                get { return (sd_file_blk_BlockType)m_internal.m_type; }
            }

            public Int32 BlockId
            {
                get { return m_internal.m_blockId; }
            }

            public Int64 LastModifiedTime
            {
                get { return m_internal.m_lastModifiedTime; }
            }

            public byte[] Data
            {
                get { return m_internal.m_data; }
            }

            public byte[] ToBuffer()
            {
                byte[] ret = new byte[17 + m_internal.m_dataLength];
                ret[0] = m_internal.m_type;
                BitConverter.GetBytes(m_internal.m_blockId).CopyTo(ret, 1);
                BitConverter.GetBytes(m_internal.m_lastModifiedTime).CopyTo(ret, 5);
                BitConverter.GetBytes(m_internal.m_dataLength).CopyTo(ret, 13);
                m_internal.m_data.CopyTo(ret, 17);
                return ret;
            }
        }
    }
}
