/*
 * Keeps a first-in, first-out queue of source and destination path pairs that several threads can
 * share, with a Mutex serializing Add, Remove and Count. ExpandDirectory fills the queue by
 * walking a directory tree depth-first. It queues each folder's files before descending into its
 * subdirectories. Every file gets a destination directly under toPath, so nested folders are
 * flattened. Remove returns null instead of blocking when the queue is empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace RemoteDiag
{
    public class FileNames
    {
        public class Pair
        {
            private string m_from;
            public string From
            {
                get { return m_from; }
            }
            private string m_to;
            public string To
            {
                get { return m_to; }
            }

            public Pair(string from, string to)
            {
                m_from = from;
                m_to = to;
            }
        }

        private Queue<Pair> m_queue;
        /// <summary>
        /// A Mutex is owned by the thread that waited on it. That is why each WaitOne is paired
        /// with ReleaseMutex in a finally block on the same thread.
        /// </summary>
        private Mutex m_mutex;

        public FileNames()
        {
            m_queue = new Queue<Pair>();
            m_mutex = new Mutex();
        }

        public void Add(Pair pair)
        {
            m_mutex.WaitOne();
            try
            {
                m_queue.Enqueue(pair);
            }
            finally
            {
                m_mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns null when the queue is empty, so callers can poll without handling an exception.
        /// </summary>
        public Pair Remove()
        {
            Pair pair = null;

            m_mutex.WaitOne();
            try
            {
                if (m_queue.Count > 0)
                {
                    pair = m_queue.Dequeue(); 
                }
            }
            finally
            {
                m_mutex.ReleaseMutex();
            }

            return pair;
        }

        /// <summary>
        /// The result is a snapshot; other threads can change the queue as soon as the mutex is
        /// released.
        /// </summary>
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

        public void Clear()
        {
            m_queue.Clear();
        }

        /// <summary>
        /// Recurses into each subdirectory with the same toPath. Files with the same short name in
        /// different subdirectories therefore get the same To value.
        /// </summary>
        public void ExpandDirectory(string fromDirectory, string toPath)
        {
            string[] files = System.IO.Directory.GetFiles(fromDirectory);
            foreach (string file in files)
            {
                if (file != null)
                {
                    // Upper-casing the full path makes the match case-insensitive. Any path
                    // containing that text, in the file name or in a directory part, is skipped.
                    if (!file.ToUpper().Contains("00000001.MDL"))
                    {
                        // The destination is toPath, a backslash, and the value Utils.GetShortName
                        // returns for the file path.
                        Add(new Pair(file, toPath + "\\" + Utils.GetShortName(file)));
                    }
                }
            }

            string[] dirs = System.IO.Directory.GetDirectories(fromDirectory);
            foreach (string dir in dirs)
            {
                if (dir != null)
                {
                    ExpandDirectory(dir, toPath);
                }
            }
        }
    }
}
