/*
 * Pings an IPv4 host and traces the route to it by calling the Windows ICMP helper functions
 * through P/Invoke. The two structs mirror the native reply and option records so that the
 * marshaller can fill them in place. Each public method opens an ICMP handle, sends one or more
 * echo requests with a 1000 ms timeout and a one-character payload, and closes the handle. Ping
 * returns a single result through its ref parameters. TraceRoute raises the TTL on each request
 * and returns one formatted text line per hop.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CallaLio
{
    public class IcmpPing
    {
        /// <summary>
        /// Sequential layout keeps the field order and offsets that the native reply buffer
        /// expects, because IcmpSendEcho writes directly into this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ICMP_ECHO_REPLY
        {
            public Int32 Address;
            public Int32 Status;
            public UInt32 RoundTripTime;
            public Int16 DataSize;
            public Int16 Reserved;
            public IntPtr DataPtr;
            public ICMP_OPTIONS Options;
            /// <summary>
            /// ByValTStr with SizeConst 512 reserves an inline 512-character buffer, so
            /// Marshal.SizeOf(reply) includes it and the reply size passed to IcmpSendEcho covers
            /// the echoed data.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string Data;

            /// <summary>
            /// These are the values the Status field is cast to; both methods treat only IP_SUCCESS
            /// (0) as a successful echo.
            /// </summary>
            public enum Statuses
            {
                IP_SUCCESS = 0,
                IP_BUF_TOO_SMALL = 11001,
                IP_DEST_NET_UNREACHABLE = 11002,
                IP_DEST_HOST_UNREACHABLE = 11003,
                IP_DEST_PROT_UNREACHABLE = 11004,
                IP_DEST_PORT_UNREACHABLE = 11005,
                IP_NO_RESOURCES = 11006,
                IP_BAD_OPTION = 11007,
                IP_HW_ERROR = 11008,
                IP_PACKET_TOO_BIG = 11009,
                IP_REQ_TIMED_OUT = 11010,
                IP_BAD_REQ = 11011,
                IP_BAD_ROUTE = 11012,
                IP_TTL_EXPIRED_TRANSIT = 11013,
                IP_TTL_EXPIRED_REASSEM = 11014,
                IP_PARAM_PROBLEM = 11015,
                IP_SOURCE_QUENCH = 11016,
                IP_OPTION_TOO_BIG = 11017,
                IP_BAD_DESTINATION = 11018,
                IP_GENERAL_FAILURE = 11050,
            }
        }

        public struct ICMP_OPTIONS
        {
            public byte Ttl;
            public byte Tos;
            public byte Flags;
            public byte OptionsSize;
            public IntPtr OptionsData;
            public enum Options
            {
                IP_OPT_EOL = 0,
                IP_OPT_NOP = 1,
                IP_OPT_SECURITY = 0x82,
                IP_OPT_LSRR = 0x83,
                IP_OPT_SSRR = 0x89,
                IP_OPT_RR = 0x7,
                IP_OPT_TS = 0x44,
                IP_OPT_SID = 0x88,
            }
        }

        [DllImport("iphlpapi.dll", EntryPoint = "IcmpCreateFile", SetLastError = true)]
        private static extern IntPtr IcmpCreateFile();

        [DllImport("iphlpapi.dll", EntryPoint = "IcmpCloseHandle", SetLastError = true)]
        private static extern bool IcmpCloseHandle(IntPtr handle);

        [DllImport("iphlpapi.dll", EntryPoint = "IcmpSendEcho", SetLastError = true)]
        private static extern int IcmpSendEcho(IntPtr icmpHandle, Int32 destinationAddress, String requestData, Int16 requestSize, ref ICMP_OPTIONS requestOptions, ref ICMP_ECHO_REPLY replyBuffer, Int32 replySize, Int32 timeout);

        /// <summary>
        /// Returns true only when the reply status is 0; status and RoundTripTime are written from
        /// the reply even when the echo failed, but are left untouched if an exception is thrown
        /// before they are assigned.
        /// </summary>
        public static bool Ping(IPAddress ip, ref ICMP_ECHO_REPLY.Statuses status, ref UInt32 RoundTripTime)
        {
            bool bPingOk = false;
            try
            {
                IntPtr handle = IcmpCreateFile();
                ICMP_OPTIONS options = new ICMP_OPTIONS();
                // TTL 255 lets the request cross the maximum number of hops before it expires.
                options.Ttl = 255;
                ICMP_ECHO_REPLY reply = new ICMP_ECHO_REPLY();
                String data = "x";
                Int32 replySize = Marshal.SizeOf(reply);
                // On a little-endian machine, BitConverter reads the four address bytes in memory
                // order, which keeps them in network order as the native call expects.
                Int32 ret = IcmpSendEcho(handle, BitConverter.ToInt32(ip.GetAddressBytes(), 0), data, (Int16)data.Length, ref options, ref reply, replySize, 1000);
                IcmpCloseHandle(handle);
                status = (ICMP_ECHO_REPLY.Statuses)reply.Status;
                RoundTripTime = reply.RoundTripTime;
                bPingOk = (reply.Status == 0);
            }
            catch { }

            return bPingOk;
        }

        public static List<String> TraceRoute(IPAddress ip)
        {
            List<string> TraceRouteList = new List<string>();
            try
            {
                IntPtr handle = IcmpCreateFile();
                // Each pass sends with the next TTL, so the router where the packet expires
                // answers with IP_TTL_EXPIRED_TRANSIT and reveals that hop.
                for (Byte ttl = 1; ttl <= 255; ttl++)
                {
                    ICMP_OPTIONS options = new ICMP_OPTIONS();
                    options.Ttl = ttl;
                    ICMP_ECHO_REPLY reply = new ICMP_ECHO_REPLY();
                    string data = "x";
                    Int32 replySize = Marshal.SizeOf(reply);
                    Int32 ret = IcmpSendEcho(handle, BitConverter.ToInt32(ip.GetAddressBytes(), 0), data, (Int16)data.Length, ref options, ref reply, replySize, 1000);
                    ICMP_ECHO_REPLY.Statuses status = (ICMP_ECHO_REPLY.Statuses)reply.Status;
                    // On a little-endian host, memory bytes 10,0,0,1 read as 0x0100000A, become
                    // 0x0A000001 after the swap, and the shifts below yield 10,0,0,1 again.
                    Int32 address = IPAddress.NetworkToHostOrder(reply.Address);
                    byte[] addressBytes = new byte[] { (byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address };
                    IPAddress ipAddress = new IPAddress(addressBytes);
                    string remoteIp = ipAddress.ToString();
                    try
                    {
                        // Reverse DNS is best effort; on failure remoteIp stays the bare dotted
                        // address.
                        IPHostEntry host = Dns.GetHostEntry(ipAddress);
                        remoteIp = host.HostName + "  [" + remoteIp + "]";
                    }
                    catch (Exception) { }
                    // Example line for hop 3 with 12 ms: "   3  12ms   IP_TTL_EXPIRED_TRANSIT
                    // name  [address]".
                    TraceRouteList.Add(String.Format("{0,4}{1,4}ms   {2}   {3}", ttl.ToString(), reply.RoundTripTime.ToString(), status.ToString(), remoteIp.Trim()));
                    // The loop stops when the destination itself answers, or when IcmpSendEcho
                    // reports zero replies.
                    if (status == ICMP_ECHO_REPLY.Statuses.IP_SUCCESS || ret == 0) { break; }
                }
                IcmpCloseHandle(handle);
            }
            catch (Exception) { }
            return TraceRouteList;
        }
    }
}
