using System;
using System.Collections.Generic;

namespace RemoteDiag
{
    /// <summary>
    /// Process request and answer: a command byte, a four byte count, then the items.
    /// </summary>
    public class Process
    {
        private sd_process m_internal;

        public sd_process_Action Command
        {
            get { return (sd_process_Action)m_internal.m_command; }
        }

        public List<Item> Items
        {
            get { return m_internal.m_items; }
        }

        public int Size
        {
            get
            {
                int size = 1 + 4;
                foreach (Item item in m_internal.m_items)
                    size += item.Size;
                return size;
            }
        }

        public Process(sd_process_Action command)
        {
            m_internal.m_command = (byte)command;
            m_internal.m_items = new List<Item>();
        }

        public Process(byte[] data)
        {
            int offset = 0;
            m_internal.m_command = data[offset++];
            m_internal.m_items = new List<Item>();
            int count = Utils.GetCount(data, ref offset, 16);
            for (int i = 0; i < count; i++)
                m_internal.m_items.Add(new Item(data, ref offset));
        }

        public byte[] ToBuffer()
        {
            byte[] ret = new byte[Size];
            int offset = 0;
            ret[offset++] = m_internal.m_command;
            BitConverter.GetBytes(m_internal.m_items.Count).CopyTo(ret, offset);
            offset += 4;
            foreach (Item item in m_internal.m_items)
                item.Write(ret, ref offset);
            return ret;
        }

        /// <summary>
        /// A process: its name (or, to start one, a command line: the program, quoted where it
        /// holds a space, and its arguments), id, thread count and base address.
        /// </summary>
        public class Item
        {
            private sd_process_item m_internal;

            public Item(string name, UInt32 pid, UInt32 threadCount, UInt32 baseAddress)
            {
                m_internal.m_name = name;
                m_internal.m_nameLength = (name != null) ? name.Length : 0;
                m_internal.m_PID = pid;
                m_internal.m_threadCount = threadCount;
                m_internal.m_bassAddress = baseAddress;
            }

            public Item(byte[] data, ref int offset)
            {
                m_internal.m_name = Utils.GetString(data, ref offset);
                m_internal.m_nameLength = m_internal.m_name.Length;
                m_internal.m_PID = BitConverter.ToUInt32(data, offset);
                m_internal.m_threadCount = BitConverter.ToUInt32(data, offset + 4);
                m_internal.m_bassAddress = BitConverter.ToUInt32(data, offset + 8);
                offset += 12;
            }

            public string Name
            {
                get { return m_internal.m_name; }
            }

            public UInt32 PID
            {
                get { return m_internal.m_PID; }
            }

            public UInt32 ThreadCount
            {
                get { return m_internal.m_threadCount; }
            }

            public int Size
            {
                get { return 4 + m_internal.m_nameLength + 12; }
            }

            public void Write(byte[] buffer, ref int offset)
            {
                Utils.PutString(buffer, ref offset, m_internal.m_name);
                BitConverter.GetBytes(m_internal.m_PID).CopyTo(buffer, offset);
                BitConverter.GetBytes(m_internal.m_threadCount).CopyTo(buffer, offset + 4);
                BitConverter.GetBytes(m_internal.m_bassAddress).CopyTo(buffer, offset + 8);
                offset += 12;
            }
        }
    }
}
