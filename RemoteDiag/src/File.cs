using System;
using System.Collections.Generic;

namespace RemoteDiag
{
    /// <summary>
    /// File request and answer, in the pattern of Registry: a command byte, the folder's name
    /// item, a four byte count, then the items (files with attributes, time and size).
    /// </summary>
    public class File
    {
        private sd_file m_internal;

        public string Name
        {
            get { return m_internal.m_name.Name; }
        }

        public sd_file_Action Command
        {
            get { return m_internal.m_command; }
        }

        public List<Item> Items
        {
            get { return m_internal.m_items; }
        }

        public int Size
        {
            get
            {
                int size = 1 + m_internal.m_name.Size + 4;
                foreach (Item item in m_internal.m_items)
                    size += item.Size;
                return size;
            }
        }

        public File(sd_file_Action command, string name)
        {
            m_internal.m_command = command;
            m_internal.m_name = new Item(name);
            m_internal.m_items = new List<Item>();
        }

        public File(byte[] data)
        {
            int offset = 0;
            m_internal.m_command = (sd_file_Action)data[offset++];
            m_internal.m_name = new Item(data, ref offset);
            m_internal.m_items = new List<Item>();
            int count = Utils.GetCount(data, ref offset, 24);
            for (int i = 0; i < count; i++)
                m_internal.m_items.Add(new Item(data, ref offset));
        }

        public byte[] ToBuffer()
        {
            byte[] ret = new byte[Size];
            int offset = 0;
            ret[offset++] = (byte)m_internal.m_command;
            m_internal.m_name.Write(ret, ref offset);
            BitConverter.GetBytes(m_internal.m_items.Count).CopyTo(ret, offset);
            offset += 4;
            foreach (Item item in m_internal.m_items)
                item.Write(ret, ref offset);
            return ret;
        }

        public override string ToString()
        {
            return "File:" + Name;
        }

        /// <summary>
        /// A file's full name, attributes, last write time (as a Windows file time) and size.
        /// </summary>
        public class Item
        {
            private string m_name;
            private System.IO.FileAttributes m_attributes;
            private Int64 m_time;
            private Int64 m_size;

            public Item(string name)
                : this(name, 0, DateTime.FromFileTime(0), 0)
            {
            }

            public Item(string name, System.IO.FileAttributes attributes, DateTime time, Int64 size)
            {
                m_name = name;
                m_attributes = attributes;
                m_time = time.ToFileTime();
                m_size = size;
            }

            public Item(byte[] data, ref int offset)
            {
                m_name = Utils.GetString(data, ref offset);
                m_attributes = (System.IO.FileAttributes)BitConverter.ToInt32(data, offset);
                m_time = BitConverter.ToInt64(data, offset + 4);
                m_size = BitConverter.ToInt64(data, offset + 12);
                offset += 20;
            }

            public string Name
            {
                get { return m_name; }
            }

            public System.IO.FileAttributes Attributes
            {
                get { return m_attributes; }
            }

            public DateTime Time
            {
                get { return DateTime.FromFileTime(m_time); }
            }

            public Int64 Length
            {
                get { return m_size; }
            }

            public int Size
            {
                get { return Utils.StringSize(m_name) + 20; }
            }

            public void Write(byte[] buffer, ref int offset)
            {
                Utils.PutString(buffer, ref offset, m_name);
                BitConverter.GetBytes((Int32)m_attributes).CopyTo(buffer, offset);
                BitConverter.GetBytes(m_time).CopyTo(buffer, offset + 4);
                BitConverter.GetBytes(m_size).CopyTo(buffer, offset + 12);
                offset += 20;
            }

            public override string ToString()
            {
                return "Item:" + m_name;
            }
        }
    }
}
