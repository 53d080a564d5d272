using System;
using System.Text;

namespace RemoteDiag
{
    public static class Utils
    {
        /*
         * file or folder name without its path: "\Hard Disk\System\a.txt" gives "a.txt"
         * (a path of this machine's own, with '/', is cut the same way)
         */
        public static string GetShortName(string path)
        {
            return path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        /*
         * a name on the wire, as Registry.Item writes its names: a four byte length, then one byte
         * a char
         */
        public static int StringSize(string s)
        {
            return 4 + ((s != null) ? s.Length : 0);
        }

        public static void PutString(byte[] buffer, ref int offset, string s)
        {
            int length = (s != null) ? s.Length : 0;
            BitConverter.GetBytes(length).CopyTo(buffer, offset);
            offset += 4;
            for (int i = 0; i < length; i++)
                buffer[offset++] = (byte)s[i];
        }

        public static string GetString(byte[] data, ref int offset)
        {
            int length = BitConverter.ToInt32(data, offset);
            offset += 4;
            if (length < 0 || length > data.Length - offset)
                throw new ArgumentException("Invalid name length in buffer");
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
                sb.Append((char)data[offset++]);
            return sb.ToString();
        }

        /*
         * item count, checked against what the rest of the buffer can hold
         */
        public static int GetCount(byte[] data, ref int offset, int minItemSize)
        {
            int count = BitConverter.ToInt32(data, offset);
            offset += 4;
            if (count < 0 || count > (data.Length - offset) / minItemSize)
                throw new ArgumentException("Invalid item count in buffer");
            return count;
        }
    }
}
