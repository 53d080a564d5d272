using System;
using System.Collections.Generic;

namespace RemoteDiag
{
    /// <summary>
    /// Folder request and answer, in the pattern of Registry: a command byte, the folder's name
    /// item, a four byte count, then the items (sub folders, or the targets of an action).
    /// </summary>
    public class Directory
    {
        private sd_directory m_internal;

        public string Name
        {
            get { return m_internal.m_name.Name; }
        }

        public sd_directory_Action Command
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

        public Directory(sd_directory_Action command, string name)
        {
            m_internal.m_command = command;
            m_internal.m_name = new Item(name);
            m_internal.m_items = new List<Item>();
        }

        public Directory(byte[] data)
        {
            int offset = 0;
            m_internal.m_command = (sd_directory_Action)data[offset++];
            m_internal.m_name = new Item(data, ref offset);
            m_internal.m_items = new List<Item>();
            int count = Utils.GetCount(data, ref offset, 4);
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
            return "Directory:" + Name;
        }

        /// <summary>
        /// A folder's full name.
        /// </summary>
        public class Item
        {
            private string m_name;

            public Item(string name)
            {
                m_name = name;
            }

            public Item(byte[] data, ref int offset)
            {
                m_name = Utils.GetString(data, ref offset);
            }

            public string Name
            {
                get { return m_name; }
            }

            public int Size
            {
                get { return Utils.StringSize(m_name); }
            }

            public void Write(byte[] buffer, ref int offset)
            {
                Utils.PutString(buffer, ref offset, m_name);
            }

            public override string ToString()
            {
                return "Item:" + m_name;
            }
        }
    }
}
