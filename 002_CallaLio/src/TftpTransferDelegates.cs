/*
 * Declares callback signatures reporting a transfer's final status and its progress toward a
 * total.
 */
using System;
using System.Net.Sockets;

namespace CallaLio
{
    public delegate void EndOfTransferDelegate(TftpClient.Status status, bool fileSend, string filePath);
    public delegate void ProgressDelegate(Int64 amountDone, Int64 totalToDo);
}
