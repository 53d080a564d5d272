/*
 * Carries out directory and file requests that arrive as Wrapper packets against the local file
 * system, and queues replies on the connection manager's SendQueue. ProcessDirectory and
 * ProcessFile decode a request and act on each listed item. After a create, delete or rename,
 * UpdatePath sends a refreshed subdirectory listing of the affected parent. Copy-from requests
 * only fill m_copyFromFileName; a background thread started by the constructor takes one pair at a
 * time and hands it to FileTransfer whenever that transfer is idle. Close stops the thread, and
 * CancelFileXfer empties the queue and cancels the transfer in progress.
 */
using System;
using System.IO;
using System.Threading;

namespace RemoteDiag
{
    public class RemoteFileSystem
    {
        /// <summary>
        /// Shared Logger instance from GetLogger, used by the copy thread.
        /// </summary>
        protected static readonly Logger Log = Logger.GetLogger();

        private RemoteConnMgr      m_connMgr;
        private FileTransfer       m_fileTransfer;
        /// <summary>
        /// Pending copy pairs, filled by the request handlers on the caller's thread and drained by
        /// CopyFromThreadProc.
        /// </summary>
        private FileNames          m_copyFromFileName;
        /// <summary>
        /// Loop flag for CopyFromThreadProc; only Close clears it.
        /// </summary>
        private bool               m_running;
        
        //*****************************************************
        // Construction
        //*****************************************************
        public RemoteFileSystem(RemoteConnMgr connMgr)
        {
            m_connMgr          = connMgr;
            // FileTransfer is given the connection manager's SendQueue and ReceiveFileBlockQueue,
            // so its traffic shares the queue used for replies here.
            m_fileTransfer     = new FileTransfer(m_connMgr.SendQueue, m_connMgr.ReceiveFileBlockQueue);
            m_copyFromFileName = new FileNames();
            m_running          = true;
            // The thread starts inside the constructor and is not stored, so clearing m_running
            // through Close is the only way to end it.
            System.Threading.Thread thread = new System.Threading.Thread(CopyFromThreadProc);
            thread.Priority = ThreadPriority.BelowNormal;
            thread.Start();
        }

        //*****************************************************
        // Close
        //*****************************************************
        public void Close()
        {
            m_running = false;
        }

        //*****************************************************
        // UpdatePath
        //*****************************************************
        private void UpdatePath(string path, bool doParent)
        {
            if (path != null)
            {
                if (doParent)
                {
                    // Trims to the parent, e.g. "\Hard Disk\Temp\New" becomes "\Hard Disk\Temp"; a
                    // backslash only at index 0, as in "\Temp", leaves the path unchanged.
                    int ind = path.LastIndexOf('\\');
                    if (ind > 0)
                        path = path.Substring(0, ind);
                }
                // The reply carries the Refresh action and lists only subdirectories, not files.
                Directory directory = new Directory(sd_directory_Action.sd_directory_Action_Refresh, path);
                if (directory != null)
                {
                    string[] dirs = System.IO.Directory.GetDirectories(directory.Name);
                    if (dirs != null)
                    {
                        for (int i = 0; i < dirs.Length; i++)
                            directory.Items.Add(new Directory.Item(dirs[i]));
                    }
                    m_connMgr.SendQueue.Add(new Wrapper(sd_wrapper_PacketType.sd_wrapper_PacketType_Directory, directory.ToBuffer()));
                }
            }
        }

        //*****************************************************
        // ProcessDirectory
        //*****************************************************
        public void ProcessDirectory(Wrapper wrapper)
        {
            if (wrapper != null)
            {
                // The request is decoded from the packet data; Refresh and CopyTo requests are
                // accepted but do nothing here.
                Directory directory = new Directory(wrapper.Data);
                if (directory != null)
                {
                    switch (directory.Command)
                    {
                        case sd_directory_Action.sd_directory_Action_Refresh:
                        case sd_directory_Action.sd_directory_Action_CopyTo:
                            break;

                        case sd_directory_Action.sd_directory_Action_Get:
                            // Items sent with the request are dropped, and the reply reuses the
                            // request's name and Get action with the subdirectories filled in.
                            directory.Items.Clear();
                            string[] dirs = System.IO.Directory.GetDirectories(directory.Name);
                            if (dirs != null)
                            {
                                for (int i = 0; i < dirs.Length; i++)
                                    directory.Items.Add(new Directory.Item(dirs[i]));
                                m_connMgr.SendQueue.Add(new Wrapper(sd_wrapper_PacketType.sd_wrapper_PacketType_Directory, directory.ToBuffer()));
                            }
                            break;

                        case sd_directory_Action.sd_directory_Action_Create:
                            // Refreshes the parent of the new directory so the listing on the
                            // other side includes it.
                            System.IO.Directory.CreateDirectory(directory.Name);
                            UpdatePath(directory.Name, true);
                            break;

                        case sd_directory_Action.sd_directory_Action_Delete:
                            foreach (Directory.Item item in directory.Items)
                            {
                                if (item != null)
                                {
                                    // Deletes recursively, contents included, then refreshes the
                                    // deleted item's parent; an exception stops the remaining
                                    // items and reaches the caller, since nothing here catches it.
                                    System.IO.Directory.Delete(item.Name, true);
                                    UpdatePath(item.Name, true);
                                }
                            }
                            break;

                        case sd_directory_Action.sd_directory_Action_Rename:
                            foreach (Directory.Item item in directory.Items)
                            {
                                if (item != null)
                                {
                                    // The request's name is the source and each item's name the
                                    // target; the listing refreshed is the target's parent.
                                    System.IO.Directory.Move(directory.Name, item.Name);
                                    UpdatePath(item.Name, true);
                                }
                            }
                            break;

                        case sd_directory_Action.sd_directory_Action_CopyFrom:
                            foreach (Directory.Item item in directory.Items)
                            {
                                if (item != null)
                                {
                                    // Nothing is sent here; ExpandDirectory works on
                                    // m_copyFromFileName, the list CopyFromThreadProc drains one
                                    // pair at a time.
                                    m_copyFromFileName.ExpandDirectory(item.Name, directory.Name);
                                }                                
                            }
                            break;
                    }
                }
            }
        }

        //*****************************************************
        // ProcessFile
        //*****************************************************
        public void ProcessFile(Wrapper wrapper)
        {
            if (wrapper != null)
            {
                File file = new File(wrapper.Data);
                if (file != null)
                {
                    switch (file.Command)
                    {
                        case sd_file_Action.sd_file_Action_CopyTo:
                            break;

                        case sd_file_Action.sd_file_Action_Get:
                            file.Items.Clear();
                            // Files come first and directories second in one reply; any path whose
                            // uppercase form contains 00000001.MDL is left out of the listing.
                            string[] fnames = System.IO.Directory.GetFiles(file.Name);
                            if (fnames != null)
                            {
                                for (int i = 0; i < fnames.Length; i++)
                                {
                                    if (fnames[i].ToUpper().Contains("00000001.MDL") == false)
                                    {
                                        string name = fnames[i];
                                        // Files are reported with attributes 0 and their byte
                                        // length, while directories below get the Directory
                                        // attribute and size 0.
                                        System.IO.FileAttributes attributes = 0;
                                        System.DateTime dateTime = System.IO.File.GetLastWriteTime(name);
                                        System.IO.FileInfo fi = new System.IO.FileInfo(name);
                                        Int64 size = 0;
                                        if (fi != null)
                                            size = fi.Length;
                                        file.Items.Add(new File.Item(name, attributes, dateTime, size));
                                    }
                                }
                            }
                            fnames = System.IO.Directory.GetDirectories(file.Name);
                            if (fnames != null)
                            {
                                for (int i = 0; i < fnames.Length; i++)
                                {
                                    string name = fnames[i];
                                    System.IO.FileAttributes attributes = System.IO.FileAttributes.Directory;
                                    System.DateTime dateTime = System.IO.File.GetLastWriteTime(name);
                                    Int64 size = 0;
                                    file.Items.Add(new File.Item(name, attributes, dateTime, size));
                                }
                            }
                            m_connMgr.SendQueue.Add(new Wrapper(sd_wrapper_PacketType.sd_wrapper_PacketType_File, file.ToBuffer()));
                            break;

                        case sd_file_Action.sd_file_Action_Delete:
                            foreach (File.Item item in file.Items)
                            {
                                if (item != null)
                                {
                                    System.IO.File.Delete(item.Name);
                                    // The refreshed parent listing holds only subdirectories, so
                                    // the deleted file is not part of that reply.
                                    UpdatePath(item.Name, true);
                                }
                            }
                            break;

                        case sd_file_Action.sd_file_Action_CopyFrom:
                            foreach (File.Item item in file.Items)
                            {
                                if (item != null)
                                {
                                    // The destination is the request's name, a backslash and
                                    // Utils.GetShortName of the source; nothing is sent until the
                                    // copy thread reaches this pair.
                                    m_copyFromFileName.Add(new FileNames.Pair(item.Name, file.Name + @"\" + Utils.GetShortName(item.Name)));
                                }
                            }
                            break;

                        case sd_file_Action.sd_file_Action_Rename:
                            foreach (File.Item item in file.Items)
                            {
                                if (item != null)
                                {
                                    // Directory.Move also accepts a file path; the request's name
                                    // is the source and each item's name the target.
                                    System.IO.Directory.Move(file.Name, item.Name);
                                    UpdatePath(item.Name, true);
                                }
                            }
                            break;
                    }
                }
            }
        }

        //*****************************************************
        // CancelFileXfer
        //*****************************************************
        public void CancelFileXfer()
        {
            // The queue is emptied before cancelling so the copy thread finds no pending pair to
            // start once the current transfer stops.
            m_copyFromFileName.Clear();
            m_fileTransfer.CancelFileXfer();
        }

        //*****************************************************
        // CopyFromThreadProc
        //*****************************************************
        private void CopyFromThreadProc()
        {
            Log.Debug("FileTransfer.CopyFromThreadProc enter");
            while (m_running)
            {
                try
                {
                    // Only one transfer runs at a time, because a pair is taken only while the
                    // status is Idle.
                    if ((m_fileTransfer.Status == FileTransfer.FtStatus.Idle) && (m_copyFromFileName.Count > 0))
                    {
                        FileNames.Pair pair = m_copyFromFileName.Remove();
                        if (pair != null)
                        {
                            m_fileTransfer.SendFile(pair.From, pair.To);
                        }
                    }
                    // A finished transfer, successful or not, is cleared so the status can return
                    // to Idle for the next pair; a failed pair is not queued again.
                    if ((m_fileTransfer.Status == FileTransfer.FtStatus.Error) || (m_fileTransfer.Status == FileTransfer.FtStatus.Success))
                    {
                        m_fileTransfer.ClearStatus();
                    }
                    // Polls once per second, so after Close the loop can take up to a second to
                    // end.
                    System.Threading.Thread.Sleep(1000);
                }
                catch (System.Exception error)
                {
                    // The exception is logged and the loop continues; the Sleep is skipped on that
                    // pass, so the next check runs at once.
                    Log.Error("FileTransfer.CopyFromThreadProc exception: " + error.Message);
                }
            }
            Log.Debug("FileTransfer.CopyFromThreadProc exit");
        }
    }
}
