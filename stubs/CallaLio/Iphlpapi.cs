// Stand-in for Iphlpapi, the outside P/Invoke wrapper of CE's iphlpapi.dll that NetTest calls
// (no served package holds it): the same calls, answered with this machine's real network values
// through System.Net.NetworkInformation.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace CallaLio
{
    public static class Iphlpapi
    {
        public struct _MIB_IPSTATS
        {
            public uint dwForwarding, dwDefaultTTL, dwInReceives, dwInHdrErrors, dwInAddrErrors, dwForwDatagrams,
                dwInUnknownProtos, dwInDiscards, dwInDelivers, dwOutRequests, dwRoutingDiscards, dwOutDiscards,
                dwOutNoRoutes, dwReasmTimeout, dwReasmReqds, dwReasmOks, dwReasmFails, dwFragOks, dwFragFails,
                dwFragCreates, dwNumIf, dwNumAddr, dwNumRoutes;
        }

        public struct _MIB_TCPSTATS
        {
            public uint dwRtoAlgorithm, dwRtoMin, dwRtoMax, dwMaxConn, dwActiveOpens, dwPassiveOpens, dwAttemptFails,
                dwEstabResets, dwCurrEstab, dwInSegs, dwOutSegs, dwRetransSegs, dwInErrs, dwOutRsts, dwNumConns;
        }

        public struct _MIB_UDPSTATS
        {
            public uint dwInDatagrams, dwNoPorts, dwInErrors, dwOutDatagrams, dwNumAddrs;
        }

        public static string GetDeviceName()
        {
            return Dns.GetHostName();
        }

        /// <summary>The IPv4 properties of the interfaces that are up, loopback last.</summary>
        private static List<IPInterfaceProperties> Interfaces()
        {
            List<IPInterfaceProperties> up = new List<IPInterfaceProperties>();
            List<IPInterfaceProperties> loopback = new List<IPInterfaceProperties>();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback ? loopback : up).Add(ni.GetIPProperties());
            }
            up.AddRange(loopback);
            return up;
        }

        private delegate IEnumerable<IPAddress> Pick(IPInterfaceProperties p);

        private static IPAddress[] Collect(Pick pick)
        {
            List<IPAddress> ret = new List<IPAddress>();
            foreach (IPInterfaceProperties p in Interfaces())
            {
                try
                {
                    foreach (IPAddress a in pick(p))
                        if (a.AddressFamily == AddressFamily.InterNetwork && !ret.Contains(a))
                            ret.Add(a);
                }
                catch (Exception)
                {
                    // a value this platform does not report
                }
            }
            return ret.ToArray();
        }

        private static IEnumerable<IPAddress> Unicast(IPInterfaceProperties p, bool mask)
        {
            foreach (UnicastIPAddressInformation u in p.UnicastAddresses)
                if (u.Address.AddressFamily == AddressFamily.InterNetwork)
                    yield return mask ? u.IPv4Mask : u.Address;
        }

        public static IPAddress[] GetDefaultIPAddresses() { return Collect(p => Unicast(p, false)); }
        public static IPAddress[] GetSubnetMask() { return Collect(p => Unicast(p, true)); }
        public static IPAddress[] GetDefaultDNSs() { return Collect(p => p.DnsAddresses); }
        public static IPAddress[] GetWINS() { return Collect(p => p.WinsServersAddresses); }
        public static IPAddress[] GetDhcpServer() { return Collect(p => p.DhcpServerAddresses); }

        public static IPAddress[] GetDefaultGateways()
        {
            return Collect(p =>
            {
                List<IPAddress> g = new List<IPAddress>();
                foreach (GatewayIPAddressInformation gw in p.GatewayAddresses)
                    g.Add(gw.Address);
                return g;
            });
        }

        public static bool GetEnableDHCP()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                try
                {
                    if (ni.OperationalStatus == OperationalStatus.Up && ni.GetIPProperties().GetIPv4Properties().IsDhcpEnabled)
                        return true;
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        public static int GetIpStatistics(ref _MIB_IPSTATS s)
        {
            IPGlobalStatistics g = IPGlobalProperties.GetIPGlobalProperties().GetIPv4GlobalStatistics();
            s.dwForwarding = g.ForwardingEnabled ? 1u : 2u;
            s.dwDefaultTTL = (uint)g.DefaultTtl;
            s.dwInReceives = (uint)g.ReceivedPackets;
            s.dwInHdrErrors = (uint)g.ReceivedPacketsWithHeadersErrors;
            s.dwInAddrErrors = (uint)g.ReceivedPacketsWithAddressErrors;
            s.dwForwDatagrams = (uint)g.ReceivedPacketsForwarded;
            s.dwInUnknownProtos = (uint)g.ReceivedPacketsWithUnknownProtocol;
            s.dwInDiscards = (uint)g.ReceivedPacketsDiscarded;
            s.dwInDelivers = (uint)g.ReceivedPacketsDelivered;
            s.dwOutRequests = (uint)g.OutputPacketRequests;
            s.dwRoutingDiscards = (uint)g.OutputPacketRoutingDiscards;
            s.dwOutDiscards = (uint)g.OutputPacketsDiscarded;
            s.dwOutNoRoutes = (uint)g.OutputPacketsWithNoRoute;
            s.dwReasmTimeout = (uint)g.PacketReassemblyTimeout;
            s.dwReasmReqds = (uint)g.PacketReassembliesRequired;
            s.dwReasmOks = (uint)g.PacketsReassembled;
            s.dwReasmFails = (uint)g.PacketReassemblyFailures;
            s.dwFragOks = (uint)g.PacketsFragmented;
            s.dwFragFails = (uint)g.PacketFragmentFailures;
            // The fragments-created count is always 0 here, while the native GetIpStatistics fills
            // dwFragCreates from the IPv4 stack like the other counters.
            s.dwFragCreates = 0;
            s.dwNumIf = (uint)g.NumberOfInterfaces;
            s.dwNumAddr = (uint)g.NumberOfIPAddresses;
            s.dwNumRoutes = (uint)g.NumberOfRoutes;
            // Always 0, the value the native IP Helper calls return as NO_ERROR on success; those
            // calls can also return a nonzero error code, which this stub never does.
            return 0;
        }

        public static int GetTcpStatistics(ref _MIB_TCPSTATS s)
        {
            TcpStatistics t = IPGlobalProperties.GetIPGlobalProperties().GetTcpIPv4Statistics();
            // dwRtoAlgorithm is never written here, so it keeps whatever the caller passed in,
            // while the native GetTcpStatistics fills it with the retransmission timeout algorithm
            // in use.
            s.dwRtoMin = (uint)t.MinimumTransmissionTimeout;
            s.dwRtoMax = (uint)t.MaximumTransmissionTimeout;
            s.dwMaxConn = (uint)t.MaximumConnections;
            s.dwActiveOpens = (uint)t.ConnectionsInitiated;
            s.dwPassiveOpens = (uint)t.ConnectionsAccepted;
            s.dwAttemptFails = (uint)t.FailedConnectionAttempts;
            s.dwEstabResets = (uint)t.ResetConnections;
            s.dwCurrEstab = (uint)t.CurrentConnections;
            s.dwInSegs = (uint)t.SegmentsReceived;
            s.dwOutSegs = (uint)t.SegmentsSent;
            s.dwRetransSegs = (uint)t.SegmentsResent;
            s.dwInErrs = (uint)t.ErrorsReceived;
            s.dwOutRsts = (uint)t.ResetsSent;
            s.dwNumConns = (uint)t.CumulativeConnections;
            return 0;
        }

        public static int GetUdpStatistics(ref _MIB_UDPSTATS s)
        {
            UdpStatistics u = IPGlobalProperties.GetIPGlobalProperties().GetUdpIPv4Statistics();
            s.dwInDatagrams = (uint)u.DatagramsReceived;
            s.dwNoPorts = (uint)u.IncomingDatagramsDiscarded;
            s.dwInErrors = (uint)u.IncomingDatagramsWithErrors;
            s.dwOutDatagrams = (uint)u.DatagramsSent;
            s.dwNumAddrs = (uint)u.UdpListeners;
            return 0;
        }
    }
}
