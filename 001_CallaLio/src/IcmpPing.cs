/*
 * Sends ICMP echo requests through the Windows IP Helper API (iphlpapi.dll) and reports the
 * results. The structs are managed copies of the native request options and reply records, and
 * they are passed by ref into IcmpSendEcho. Ping sends one echo with a TTL of 255. TraceRoute
 * reuses one handle and raises the TTL by one per probe, producing one text line per hop. Both
 * methods open a handle with IcmpCreateFile, send with a 1000 ms timeout and close the handle
 * before returning, and both swallow exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using System.Collections.Generic;


namespace CallaLio {
    public class IcmpPing {
        /// <summary>
        /// Managed form of the native echo reply record. The field order and types set the
        /// marshalled layout, so reordering or resizing a field changes what the native call writes
        /// where.
        /// </summary>
        public struct ICMP_ECHO_REPLY {
            public Int32 Address;
            public Int32 Status;       // See Statuses
            public UInt32 RoundTripTime;
            public Int16 DataSize;
            public Int16 Reserved;
            public IntPtr DataPtr;
            public ICMP_OPTIONS Options;
            /// <summary>
            /// Gives the struct a 512-character inline buffer, so Marshal.SizeOf includes it and
            /// the reply size passed to IcmpSendEcho has room for the echoed data.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string Data;
            // Status Codes
            public enum Statuses: int {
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
                IP_GENERAL_FAILURE = 11050
            }
        }
        public struct ICMP_OPTIONS {
            public Byte Ttl;
            public Byte Tos;
            public Byte Flags;
            public Byte OptionsSize;
            public IntPtr OptionsData;
            public enum Options: int {
                IP_OPT_EOL = 0,
                IP_OPT_NOP = 1,
                IP_OPT_SECURITY = 0x82,
                IP_OPT_LSRR = 0x83,
                IP_OPT_SSRR = 0x89,
                IP_OPT_RR = 0x7,
                IP_OPT_TS = 0x44,
                IP_OPT_SID = 0x88
            }
        }
        [DllImport("iphlpapi.dll", SetLastError = true)]
        static extern IntPtr IcmpCreateFile();
        [DllImport("iphlpapi.dll", SetLastError = true)]
        static extern bool IcmpCloseHandle(IntPtr handle);
        /// <summary>
        /// Returns the number of replies written into replyBuffer; TraceRoute uses a return of zero
        /// as a stop condition.
        /// </summary>
        [DllImport("iphlpapi.dll", SetLastError = true)]
        static extern int IcmpSendEcho(
            IntPtr icmpHandle,
            Int32 destinationAddress,
            string requestData,
            Int16 requestSize,
            ref ICMP_OPTIONS requestOptions,
            ref ICMP_ECHO_REPLY replyBuffer,
            Int32 replySize,
            Int32 timeout);
        /// <summary>
        /// Returns true only when the reply status is IP_SUCCESS (0). On an exception it returns
        /// false and leaves status and RoundTripTime unchanged.
        /// </summary>
        public static bool Ping(IPAddress ip, ref ICMP_ECHO_REPLY.Statuses status, ref UInt32 RoundTripTime) {
            bool success = false;
            try {
                IntPtr _hIcmp = IcmpCreateFile();
                ICMP_OPTIONS _icmpOption = new ICMP_OPTIONS();
                ICMP_ECHO_REPLY _icmpEcho = new ICMP_ECHO_REPLY();
                string Data = "x";
                _icmpOption.Ttl = 255;
                // The reply buffer size is the marshalled size of the whole struct, inline Data
                // included.
                int size = Marshal.SizeOf(_icmpEcho);
                // BitConverter reads the address bytes in machine order. On a little-endian
                // machine the integer's memory layout therefore matches network byte order, which
                // the native call expects. The return value is not used here; the outcome is read
                // from the reply's Status.
                IcmpSendEcho(_hIcmp, BitConverter.ToInt32(ip.GetAddressBytes(), 0), Data, (Int16)Data.Length, ref _icmpOption, ref _icmpEcho, size, 1000);
                IcmpCloseHandle(_hIcmp);
                status = (ICMP_ECHO_REPLY.Statuses)_icmpEcho.Status;
                RoundTripTime = _icmpEcho.RoundTripTime;
                success = (_icmpEcho.Status == 0);
            } catch { }
            return success;
        }
        /// <summary>
        /// Returns the hop lines gathered so far, and an empty list if the first native call
        /// throws.
        /// </summary>
        public static List<String> TraceRoute(IPAddress ip) {
            List<String> response = new List<String>();
            try {
                IntPtr _hIcmp = IcmpCreateFile();
                for (int c = 1; c <= 255; c++) {
                    ICMP_OPTIONS _icmpOption = new ICMP_OPTIONS();
                    ICMP_ECHO_REPLY _icmpEcho = new ICMP_ECHO_REPLY();
                    string Data = "x";
                    // A probe with TTL c expires c routers away, so the reply comes from hop c.
                    // The loop therefore walks outward one hop per iteration, up to 255.
                    _icmpOption.Ttl = (byte)c;
                    int size = Marshal.SizeOf(_icmpEcho);
                    int ret = IcmpSendEcho(_hIcmp, BitConverter.ToInt32(ip.GetAddressBytes(), 0), Data, (Int16)Data.Length, ref _icmpOption, ref _icmpEcho, size, 1000);
                    ICMP_ECHO_REPLY.Statuses status = (ICMP_ECHO_REPLY.Statuses)_icmpEcho.Status;
                    int rev = IPAddress.NetworkToHostOrder(_icmpEcho.Address);
                    byte[] rspBytes = new byte[4];
                    rspBytes[0] = (byte)(rev >> 24);
                    rspBytes[1] = (byte)(rev >> 16);
                    rspBytes[2] = (byte)(rev >> 8);
                    rspBytes[3] = (byte)(rev);
                    IPAddress addr = new IPAddress(rspBytes);
                    String Addr = addr.ToString();
                    try {
                        // A failed reverse lookup is ignored, and the line keeps the bare address.
                        IPHostEntry entry = Dns.GetHostEntry(addr);
                        Addr = entry.HostName + "  [" + Addr + "]";
                    }
                    catch (System.Exception) { }
                    response.Add(String.Format("{0,4}{1,4}ms   {2}   {3}", c.ToString(), _icmpEcho.RoundTripTime.ToString(), status.ToString(), Addr.Trim()));
                    // The loop stops when the destination itself answers or when the send returns
                    // zero replies, so the list never has more than 255 lines.
                    if (status == ICMP_ECHO_REPLY.Statuses.IP_SUCCESS || ret == 0) {
                        break;
                    }
                }
                IcmpCloseHandle(_hIcmp);
            }
            catch (System.Exception) { }
            return response;
        }
    }
}
