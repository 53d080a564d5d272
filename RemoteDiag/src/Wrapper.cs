using System;
using System.Collections.Generic;
using System.Threading;

namespace RemoteDiag
{
    /// <summary>
    /// One packet between the remote client and this program. On the wire: total length, version
    /// and data length (four bytes each), the packet type byte, then the data.
    /// </summary>
    public class Wrapper
    {
        public const Int32 HeaderSize = 13;
        public const Int32 Version = 1;

        private sd_wrapper m_internal;

        /*
         * Constructor: the data is copied
         */
        public Wrapper(sd_wrapper_PacketType type, byte[] data)
            : this(type, data, (data != null) ? data.Length : 0)
        {
        }

        /*
         * Constructor: the first length bytes of the data are copied
         */
        public Wrapper(sd_wrapper_PacketType type, byte[] data, Int32 length)
        {
            m_internal.m_type = (byte)type;
            m_internal.m_version = Version;
            m_internal.m_dataLength = length;
            m_internal.m_length = HeaderSize + length;
            m_internal.m_data = new byte[length];
            if (data != null)
                Array.Copy(data, m_internal.m_data, length);
        }

        public sd_wrapper_PacketType Type
        {
            get { return (sd_wrapper_PacketType)m_internal.m_type; }
        }

        public byte[] Data
        {
            get { return m_internal.m_data; }
        }

        /*
         * convert Wrapper to binary buffer
         */
        public byte[] ToBuffer()
        {
            byte[] ret = new byte[m_internal.m_length];
            BitConverter.GetBytes(m_internal.m_length).CopyTo(ret, 0);
            BitConverter.GetBytes(m_internal.m_version).CopyTo(ret, 4);
            BitConverter.GetBytes(m_internal.m_dataLength).CopyTo(ret, 8);
            ret[12] = m_internal.m_type;
            m_internal.m_data.CopyTo(ret, HeaderSize);
            return ret;
        }

        public override string ToString()
        {
            return "Wrapper:" + Type.ToString() + " " + m_internal.m_dataLength.ToString();
        }
    }

    /// <summary>
    /// Queue of wrappers shared by a producer and a consumer thread; like FileNames, Add, Remove
    /// and Count lock one mutex.
    /// </summary>
    public class WrapperQueue
    {
        private Queue<Wrapper> m_queue;
        private Mutex m_mutex;

        public WrapperQueue()
        {
            m_queue = new Queue<Wrapper>();
            m_mutex = new Mutex();
        }

        public void Add(Wrapper wrapper)
        {
            m_mutex.WaitOne();
            try
            {
                m_queue.Enqueue(wrapper);
            }
            finally
            {
                m_mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns null on an empty queue.
        /// </summary>
        public Wrapper Remove()
        {
            Wrapper wrapper = null;

            m_mutex.WaitOne();
            try
            {
                if (m_queue.Count > 0)
                {
                    wrapper = m_queue.Dequeue();
                }
            }
            finally
            {
                m_mutex.ReleaseMutex();
            }

            return wrapper;
        }

        public int Count
        {
            get
            {
                int count = 0;

                m_mutex.WaitOne();
                try
                {
                    count = m_queue.Count;
                }
                finally
                {
                    m_mutex.ReleaseMutex();
                }

                return count;
            }
        }
    }
}
