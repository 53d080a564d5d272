/*
 * Runs a one-shot network check and writes what it finds to a text report. Test first clears all
 * stored results. It then collects the adapter's own addresses, gateways, DNS, WINS and DHCP
 * servers through Iphlpapi and pings each one through IcmpPing, and it records the subnet masks
 * and the DHCP flag. Next it checks one fixed remote server by name lookup, ping, trace route and
 * an HTTP GET. The results stay in the instance's lists and flags, readable through the properties
 * after Test returns, while the report file gets the same data plus IP, TCP and UDP counters and
 * any caught exception tagged with a step counter.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace CallaLio
{
    /// <summary>
    /// Holds the results of the latest Test call. Nothing is filled until Test runs, and each run
    /// discards the previous run's results before collecting new ones.
    /// </summary>
    public class NetTest
    {
        /// <summary>
        /// FileMode.Create in Test creates or truncates this file, so each run replaces the
        /// previous report instead of appending to it.
        /// </summary>
        public const string NetTestResultsFileName = @"\Storage Card\NetworkTestResults.txt";

        /// <summary>
        /// Test resolves, pings, traces and requests this name over HTTP. ServerHostIP takes its
        /// place only when resolving the name fails.
        /// </summary>
        public const string ServerHost = "status.printer-vendor.example";
        public const string ServerHostIP = "203.0.113.10";

        /// <summary>
        /// These lists hold one entry per non-null address returned by the matching Iphlpapi call,
        /// in the order returned. Each entry carries the ping outcome for that address.
        /// </summary>
        private List<DataPingable> m_ipAddress = new List<DataPingable>();
        private List<DataPingable> m_gateway = new List<DataPingable>();
        private List<DataPingable> m_dns = new List<DataPingable>();
        private List<DataPingable> m_wins = new List<DataPingable>();
        private List<DataPingable> m_dhcpServer = new List<DataPingable>();
        private List<IPAddress> m_subnetMask = new List<IPAddress>();
        /// <summary>
        /// Hop strings exactly as IcmpPing.TraceRoute returns them for the remote server.
        /// </summary>
        private List<string> m_traceRoute = new List<string>();
        private bool m_dhcpEnable = false;
        /// <summary>
        /// Combined verdict for the remote server. The ping sets it first, and the HTTP status then
        /// overwrites it whenever a response object is received; the two fields below keep each
        /// probe's own result for the report.
        /// </summary>
        private bool m_zalbefenReachable = false;
        private bool m_zalbefenReachableIcmp = false;
        private bool m_zalbefenReachableHttp = false;
        /// <summary>
        /// True only when the first host-name lookup in Test returns an entry without throwing. It
        /// also decides whether the name or the literal IP is used for all later probes.
        /// </summary>
        private bool m_dnsOk = false;

        /// <summary>
        /// A value type, so adding one to a list stores a copy; changing a field on an item read
        /// back from a list does not change the stored entry.
        /// </summary>
        public struct DataPingable
        {
            public IPAddress m_device; //ie NetDevice, Gateway, DNS, ...
            /// <summary>
            /// Preset to IP_SUCCESS before each ping and passed by reference, so the stored value
            /// is whatever the ping call leaves in it.
            /// </summary>
            public IcmpPing.ICMP_ECHO_REPLY.Statuses m_status;
            /// <summary>
            /// Milliseconds, starting at 0 before each ping and passed by reference like the
            /// status.
            /// </summary>
            public uint m_roundTripTimeMS;
        }

        /// <summary>
        /// These return the live lists, not copies. The next Test call clears them in place, so a
        /// caller holding a reference sees them emptied and refilled.
        /// </summary>
        public List<DataPingable> IpAddress { get { return m_ipAddress; } }
        public List<DataPingable> Gateway { get { return m_gateway; } }
        public List<DataPingable> DNS { get { return m_dns; } }
        public List<DataPingable> WINS { get { return m_wins; } }
        public List<DataPingable> DhcpServer { get { return m_dhcpServer; } }
        public List<IPAddress> SubnetMask { get { return m_subnetMask; } }
        public List<string> TraceRoute { get { return m_traceRoute; } }

        /// <summary>
        /// Only getters exist; these flags change only inside Test.
        /// </summary>
        public bool DhcpEnable { get { return m_dhcpEnable; } }
        public bool ZalbefenReachable { get { return m_zalbefenReachable; } }
        public bool DNS_OK { get { return m_dnsOk; } }

        /// <summary>
        /// Returns true when the remote server's ping reported IP_SUCCESS and no HTTP response with
        /// a non-OK status followed, or when HTTP returned OK whatever the ping did. Worked cases:
        /// ping succeeds and GetResponse throws → true; ping fails and HTTP returns 200 → true;
        /// both fail → false. Exceptions raised in the body are written to the report, not passed
        /// to the caller.
        /// </summary>
        public bool Test()
        {
            // Only the remote-server steps assign this. An exception leaves it at the last value
            // assigned before the throw.
            bool printerOk = false;
            // Step marker, raised before each stage and written with every logged exception to
            // show which stage threw. For example, "debug:25" means the HTTP request was being
            // sent.
            int debug = 0;
            StreamWriter file = null;
            try
            {
                // The file is opened before the results are reset. If it cannot be created, the
                // outer catch runs with file still null: nothing is logged, the properties keep
                // the previous run's values, and false is returned.
                file = new StreamWriter(new FileStream(NetTestResultsFileName, FileMode.Create, FileAccess.Write));
                if (file != null)
                {
                    file.WriteLine("Net Test");
                    // The header line holds the device name plus the local date and time of the
                    // run.
                    file.WriteLine(string.Format("device: {0}  {1} {2}", Iphlpapi.GetDeviceName(), DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString()));
                }
                // Every result goes back to empty or false here, so a stage skipped by an
                // exception shows no data from an earlier run.
                m_ipAddress.Clear();
                m_gateway.Clear();
                m_dns.Clear();
                m_dns.Clear();
                m_wins.Clear();
                m_dhcpServer.Clear();
                m_subnetMask.Clear();
                m_traceRoute.Clear();
                m_dhcpEnable = false;
                m_zalbefenReachable = false;
                m_zalbefenReachableIcmp = false;
                m_zalbefenReachableHttp = false;
                m_dnsOk = false;

                debug = 1;
                // A null array means no data for that category, and null elements inside it are
                // skipped. The gateway, DNS, WINS and DHCP-server stages below follow the same
                // pattern.
                IPAddress[] ipaddresses = Iphlpapi.GetDefaultIPAddresses();
                if (ipaddresses != null)
                {
                    foreach (IPAddress ipaddress in ipaddresses)
                    {
                        if (ipaddress != null)
                        {
                            DataPingable dp = new DataPingable();
                            dp.m_device = ipaddress;
                            dp.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                            dp.m_roundTripTimeMS = 0;
                            // The boolean that Ping returns is not checked here. The entry is
                            // added with whatever status and time the call leaves, so an address
                            // that does not answer still appears in the list.
                            IcmpPing.Ping(dp.m_device, ref dp.m_status, ref dp.m_roundTripTimeMS);
                            m_ipAddress.Add(dp);
                        }
                    }
                }

                debug = 2;
                ipaddresses = Iphlpapi.GetDefaultGateways();
                if (ipaddresses != null)
                {
                    foreach (IPAddress ipaddress in ipaddresses)
                    {
                        if (ipaddress != null)
                        {
                            DataPingable dp = new DataPingable();
                            dp.m_device = ipaddress;
                            dp.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                            dp.m_roundTripTimeMS = 0;
                            IcmpPing.Ping(dp.m_device, ref dp.m_status, ref dp.m_roundTripTimeMS);
                            m_gateway.Add(dp);
                        }
                    }
                }

                debug = 3;
                ipaddresses = Iphlpapi.GetDefaultDNSs();
                if (ipaddresses != null)
                {
                    foreach (IPAddress ipaddress in ipaddresses)
                    {
                        if (ipaddress != null)
                        {
                            DataPingable dp = new DataPingable();
                            dp.m_device = ipaddress;
                            dp.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                            dp.m_roundTripTimeMS = 0;
                            IcmpPing.Ping(dp.m_device, ref dp.m_status, ref dp.m_roundTripTimeMS);
                            m_dns.Add(dp);
                        }
                    }
                }

                debug = 4;
                ipaddresses = Iphlpapi.GetWINS();
                if (ipaddresses != null)
                {
                    foreach (IPAddress ipaddress in ipaddresses)
                    {
                        if (ipaddress != null)
                        {
                            DataPingable dp = new DataPingable();
                            dp.m_device = ipaddress;
                            dp.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                            dp.m_roundTripTimeMS = 0;
                            IcmpPing.Ping(dp.m_device, ref dp.m_status, ref dp.m_roundTripTimeMS);
                            m_wins.Add(dp);
                        }
                    }
                }

                debug = 5;
                ipaddresses = Iphlpapi.GetDhcpServer();
                if (ipaddresses != null)
                {
                    foreach (IPAddress ipaddress in ipaddresses)
                    {
                        if (ipaddress != null)
                        {
                            DataPingable dp = new DataPingable();
                            dp.m_device = ipaddress;
                            dp.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                            dp.m_roundTripTimeMS = 0;
                            IcmpPing.Ping(dp.m_device, ref dp.m_status, ref dp.m_roundTripTimeMS);
                            m_dhcpServer.Add(dp);
                        }
                    }
                }

                debug = 6;
                // Masks only go into the list; no ping is sent to them.
                ipaddresses = Iphlpapi.GetSubnetMask();
                if (ipaddresses != null)
                {
                    foreach (IPAddress ipaddress in ipaddresses)
                    {
                        if (ipaddress != null)
                        {
                           m_subnetMask.Add(ipaddress);
                        }
                    }
                }

                debug = 7;
                // Read once per run. It appears in the report only and does not affect the
                // reachability verdict.
                m_dhcpEnable = Iphlpapi.GetEnableDHCP();

                debug = 8;
                // Replaced by ServerHostIP below if the name does not resolve. Every later probe,
                // including the HTTP URI, uses this value.
                string httpHostName = ServerHost;
                {
                    System.Net.IPHostEntry hostEntry = null;
                    try
                    {
                        debug = 9;
                        // Any exception from this lookup is swallowed by the empty catch. That
                        // leaves m_dnsOk false and triggers the fallback to the literal address.
                        hostEntry = Dns.GetHostEntry(httpHostName);
                        if (hostEntry != null)
                        {
                            m_dnsOk = true;
                        }
                        debug = 10;
                    }
                    catch (Exception) { }
                    // From this point, m_dnsOk chooses between resolving the name again and
                    // parsing the literal address.
                    if (!m_dnsOk)
                    {
                        debug = 11;
                        httpHostName = ServerHostIP;
                        debug = 12;
                    }
                    debug = 13;
                    {
                        DataPingable dp = new DataPingable();
                        {
                            IPAddress serverIPAddress = null;
                            debug = 14;
                            {
                                System.Net.IPHostEntry host = null;
                                try
                                {
                                    debug = 15;
                                    // When DNS worked, the name is resolved a second time and an
                                    // address is picked from the result. Otherwise the literal IP
                                    // is parsed directly, host stays null, and the loop below is
                                    // skipped.
                                    if (m_dnsOk)
                                        host = Dns.GetHostEntry(httpHostName);
                                    else
                                        serverIPAddress = IPAddress.Parse(httpHostName);
                                    if (host != null)
                                    {
                                        debug = 16;
                                        // Takes the first IPv4 (InterNetwork) address in the
                                        // returned order and passes over IPv6 entries. If no entry
                                        // is IPv4, serverIPAddress stays null and no ping is sent.
                                        foreach (IPAddress ip in host.AddressList)
                                        {
                                            debug = 17;
                                            if (ip.AddressFamily == AddressFamily.InterNetwork)
                                            {
                                                debug = 18;
                                                serverIPAddress = ip;
                                                break;
                                            }
                                        }
                                    }
                                    debug = 19;
                                    if (serverIPAddress != null)
                                    {
                                        debug = 20;
                                        dp.m_device = serverIPAddress;
                                        dp.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                                        dp.m_roundTripTimeMS = 0;
                                        // The flags and printerOk are set only when Ping returns
                                        // true. If it returns false, they keep the false values
                                        // assigned at the start of the run.
                                        if (IcmpPing.Ping(dp.m_device, ref dp.m_status, ref dp.m_roundTripTimeMS))
                                        {
                                            debug = 21;
                                            m_zalbefenReachable = (dp.m_status == IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS);
                                            printerOk = m_zalbefenReachable;
                                            m_zalbefenReachableIcmp = m_zalbefenReachable;
                                        }
                                    }
                                    // Runs whatever the ping outcome was, and each returned hop is
                                    // copied into m_traceRoute.
                                    List<string> hops = IcmpPing.TraceRoute(serverIPAddress);
                                    if (hops != null)
                                    {
                                        debug = 22;
                                        foreach (string hop in hops)
                                        {
                                            debug = 23;
                                            m_traceRoute.Add(hop);
                                        }
                                    }
                                    debug = 24;
                                    HttpWebResponse httpResponse = null;
                                    HttpWebRequest httpRequest = null;
                                    // Requests the root of the host over plain HTTP, by name when
                                    // DNS worked and by literal address otherwise.
                                    Uri httpUri = new Uri(string.Format("http://{0}", httpHostName));
                                    httpRequest = (HttpWebRequest)WebRequest.Create(httpUri);
                                    // KeepAlive false asks for the connection to be closed after
                                    // this single request rather than kept for reuse.
                                    httpRequest.KeepAlive = false;
                                    debug = 25;
                                    // A failure here is logged with the step marker and caught
                                    // locally, so the run still goes on to write the report.
                                    try
                                    {
                                        httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                                    }
                                    catch (Exception exception2)
                                    {
                                        if (file != null)
                                        {
                                            file.WriteLine(string.Format("Exception httpRequest.GetResponse(): \"{0}\" debug:{1}", exception2.Message, debug.ToString()));
                                        }
                                    }
                                    debug = 26;
                                    if (httpResponse != null)
                                    {
                                        debug = 27;
                                        HttpStatusCode statusCode = httpResponse.StatusCode;
                                        debug = 28;
                                        // A received response overrides the ping result: any
                                        // status other than OK sets ZalbefenReachable and the return
                                        // value back to false even when the ping succeeded.
                                        // GetResponse throws for error status codes, so those go
                                        // to the catch above and leave the ping result standing.
                                        m_zalbefenReachable = (httpResponse.StatusCode == HttpStatusCode.OK);
                                        printerOk = m_zalbefenReachable;
                                        m_zalbefenReachableHttp = m_zalbefenReachable;
                                        httpResponse.Close();
                                    }
                                    debug = 29;
                                    // Every section below is written only if each earlier step of
                                    // this inner try succeeded. An exception before this point
                                    // jumps to the catch below and skips the whole report body.
                                    if (file != null)
                                    {
                                        // A section is written only when its list has entries, so
                                        // an empty category leaves no heading at all.
                                        if (IpAddress != null && IpAddress.Count > 0)
                                        {
                                            file.WriteLine();
                                            file.WriteLine("IP Address");
                                            foreach (DataPingable mask in IpAddress)
                                            {
                                                if (mask.m_device != null)
                                                {
                                                    file.WriteLine(string.Format("{0} {1}ms {2}",
                                                        mask.m_device.ToString(), mask.m_roundTripTimeMS, (IsValidAddress(mask.m_device) ? mask.m_status.ToString() : "<---------- INVALID IP ADDRESS!")));
                                                }
                                            }
                                        }
                                        if (Gateway != null && Gateway.Count > 0)
                                        {
                                            file.WriteLine();
                                            file.WriteLine("Gateway");
                                            foreach (DataPingable gateway in Gateway)
                                            {
                                                if (gateway.m_device != null)
                                                {
                                                    file.WriteLine(string.Format("{0} {1}ms {2}",
                                                        gateway.m_device.ToString(), gateway.m_roundTripTimeMS, (IsValidAddress(gateway.m_device) ? gateway.m_status.ToString() : "<---------- INVALID IP ADDRESS!")));
                                                }
                                            }
                                        }
                                        if (DNS != null && DNS.Count > 0)
                                        {
                                            file.WriteLine();
                                            file.WriteLine("DNS");
                                            foreach (DataPingable dns in DNS)
                                            {
                                                if (dns.m_device != null)
                                                {
                                                    file.WriteLine(string.Format("{0} {1}ms {2}",
                                                        dns.m_device.ToString(), dns.m_roundTripTimeMS, (IsValidAddress(dns.m_device) ? dns.m_status.ToString() : "<---------- INVALID IP ADDRESS!")));
                                                }
                                            }
                                        }
                                        if (WINS != null && WINS.Count > 0)
                                        {
                                            file.WriteLine();
                                            file.WriteLine("WINS");
                                            foreach (DataPingable wins in WINS)
                                            {
                                                if (wins.m_device != null)
                                                {
                                                    file.WriteLine(string.Format("{0} {1}ms {2}",
                                                        wins.m_device.ToString(), wins.m_roundTripTimeMS, (IsValidAddress(wins.m_device) ? wins.m_status.ToString() : "<---------- INVALID IP ADDRESS!")));
                                                }
                                            }
                                        }
                                        if (DhcpServer != null && DhcpServer.Count > 0)
                                        {
                                            file.WriteLine();
                                            file.WriteLine("DhcpServer");
                                            foreach (DataPingable dhcpServer in DhcpServer)
                                            {
                                                if (dhcpServer.m_device != null)
                                                {
                                                    file.WriteLine(string.Format("{0} {1}ms {2}",
                                                        dhcpServer.m_device.ToString(), dhcpServer.m_roundTripTimeMS, (IsValidAddress(dhcpServer.m_device) ? dhcpServer.m_status.ToString() : "<---------- INVALID IP ADDRESS!")));
                                                }
                                            }
                                        }
                                        if (SubnetMask != null && SubnetMask.Count > 0)
                                        {
                                            file.WriteLine();
                                            file.WriteLine("SubnetMask");
                                            foreach (IPAddress subnetMask in SubnetMask)
                                            {
                                                if (subnetMask != null)
                                                {
                                                    file.WriteLine(string.Format("{0} {1}",
                                                        subnetMask.ToString(), (IsValidSubnetMask(subnetMask) ? "" : "<---------- INVALID SUBNET MASK!")));
                                                }
                                            }
                                        }
                                        if (TraceRoute != null && TraceRoute.Count > 0)
                                        {
                                            file.WriteLine();
                                            file.WriteLine("TraceRoute");
                                            foreach (string hop in TraceRoute)
                                            {
                                                if (hop != null)
                                                {
                                                    file.WriteLine(hop);
                                                }
                                            }
                                        }
                                        file.WriteLine();
                                        file.WriteLine("DhcpEnable: " + DhcpEnable.ToString());
                                        file.WriteLine();
                                        // These lines use the final flag values. ZalbefenReachable
                                        // is the combined verdict, while the Icmp and Http lines
                                        // each show only their own probe.
                                        file.WriteLine("ZalbefenReachable: " + ZalbefenReachable.ToString());
                                        file.WriteLine();
                                        file.WriteLine("ZalbefenReachableIcmp: " + m_zalbefenReachableIcmp.ToString());
                                        file.WriteLine();
                                        file.WriteLine("ZalbefenReachableHttp: " + m_zalbefenReachableHttp.ToString());
                                        file.WriteLine();
                                        file.WriteLine("DNS_OK: " + DNS_OK.ToString());

                                        file.WriteLine();
                                        file.WriteLine("IP Stats");
                                        // The struct starts with every counter at zero and is
                                        // passed by reference to be filled. Each counter is then
                                        // written as its own "Name: value" line, and the TCP and
                                        // UDP blocks follow the same pattern.
                                        Iphlpapi._MIB_IPSTATS ipStats = new Iphlpapi._MIB_IPSTATS();
                                        Iphlpapi.GetIpStatistics(ref ipStats);
                                        file.WriteLine("Forwarding: " + ipStats.dwForwarding.ToString());
                                        file.WriteLine("DefaultTTL: " + ipStats.dwDefaultTTL.ToString());
                                        file.WriteLine("InReceives: " + ipStats.dwInReceives.ToString());
                                        file.WriteLine("InHdrErrors: " + ipStats.dwInHdrErrors.ToString());
                                        file.WriteLine("InAddrErrors: " + ipStats.dwInAddrErrors.ToString());
                                        file.WriteLine("ForwDatagrams: " + ipStats.dwForwDatagrams.ToString());
                                        file.WriteLine("InUnknownProtos: " + ipStats.dwInUnknownProtos.ToString());
                                        file.WriteLine("InDiscards: " + ipStats.dwInDiscards.ToString());
                                        file.WriteLine("InDelivers: " + ipStats.dwInDelivers.ToString());
                                        file.WriteLine("OutRequests: " + ipStats.dwOutRequests.ToString());
                                        file.WriteLine("RoutingDiscards: " + ipStats.dwRoutingDiscards.ToString());
                                        file.WriteLine("OutDiscards: " + ipStats.dwOutDiscards.ToString());
                                        file.WriteLine("OutNoRoutes: " + ipStats.dwOutNoRoutes.ToString());
                                        file.WriteLine("ReasmTimeout: " + ipStats.dwReasmTimeout.ToString());
                                        file.WriteLine("ReasmReqds: " + ipStats.dwReasmReqds.ToString());
                                        file.WriteLine("ReasmOks: " + ipStats.dwReasmOks.ToString());
                                        file.WriteLine("ReasmFails: " + ipStats.dwReasmFails.ToString());
                                        file.WriteLine("FragOks: " + ipStats.dwFragOks.ToString());
                                        file.WriteLine("FragFails: " + ipStats.dwFragFails.ToString());
                                        file.WriteLine("FragCreate: " + ipStats.dwFragCreates.ToString());
                                        file.WriteLine("NumIf: " + ipStats.dwNumIf.ToString());
                                        file.WriteLine("NumAddr: " + ipStats.dwNumAddr.ToString());
                                        file.WriteLine("NumRoutes: " + ipStats.dwNumRoutes.ToString());

                                        file.WriteLine();
                                        file.WriteLine("TCP Stats");
                                        Iphlpapi._MIB_TCPSTATS tcpStats = new Iphlpapi._MIB_TCPSTATS();
                                        Iphlpapi.GetTcpStatistics(ref tcpStats);
                                        file.WriteLine("RtoAlgorithm: " + tcpStats.dwRtoAlgorithm.ToString());
                                        file.WriteLine("RtoMin: " + tcpStats.dwRtoMin.ToString());
                                        file.WriteLine("RtoMax: " + tcpStats.dwRtoMax.ToString());
                                        file.WriteLine("MaxConn: " + tcpStats.dwMaxConn.ToString());
                                        file.WriteLine("ActiveOpens: " + tcpStats.dwActiveOpens.ToString());
                                        file.WriteLine("PassiveOpens: " + tcpStats.dwPassiveOpens.ToString());
                                        file.WriteLine("AttemptFails: " + tcpStats.dwAttemptFails.ToString());
                                        file.WriteLine("EstabResets: " + tcpStats.dwEstabResets.ToString());
                                        file.WriteLine("CurrEstab: " + tcpStats.dwCurrEstab.ToString());
                                        file.WriteLine("InSegs: " + tcpStats.dwInSegs.ToString());
                                        file.WriteLine("OutSegs: " + tcpStats.dwOutSegs.ToString());
                                        file.WriteLine("RetransSegs: " + tcpStats.dwRetransSegs.ToString());
                                        file.WriteLine("InErrs: " + tcpStats.dwInErrs.ToString());
                                        file.WriteLine("OutRsts: " + tcpStats.dwOutRsts.ToString());
                                        file.WriteLine("NumConns: " + tcpStats.dwNumConns.ToString());

                                        file.WriteLine();
                                        file.WriteLine("UDP Stats");
                                        Iphlpapi._MIB_UDPSTATS udpStats = new Iphlpapi._MIB_UDPSTATS();
                                        Iphlpapi.GetUdpStatistics(ref udpStats);
                                        file.WriteLine("InDatagrams: " + udpStats.dwInDatagrams.ToString());
                                        file.WriteLine("NoPorts: " + udpStats.dwNoPorts.ToString());
                                        file.WriteLine("InErrors: " + udpStats.dwInErrors.ToString());
                                        file.WriteLine("OutDatagrams: " + udpStats.dwOutDatagrams.ToString());
                                        file.WriteLine("NumAddrs: " + udpStats.dwNumAddrs.ToString());
                                    }
                                }
                                catch (Exception exception)
                                {
                                    // Catches anything thrown from the second lookup to the end of
                                    // the report and logs it as Exception1 with the step marker.
                                    // The method then closes the file and returns printerOk as it
                                    // stood at the throw.
                                    if (file != null)
                                    {
                                        file.WriteLine(string.Format("Exception1: \"{0}\" debug:{1}", exception.Message, debug.ToString()));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Catches exceptions from the adapter queries, the local pings and the setup
                // before the inner try, and logs them as Exception2 with the step marker.
                if (file != null)
                {
                    file.WriteLine(string.Format("Exception2: \"{0}\" debug:{1}", exception.Message, debug.ToString()));
                }
            }
            finally
            {
                // Closing in finally flushes the report on every path, including after a logged
                // exception.
                if (file != null)
                {
                    file.Close();
                }
            }
            // Pings of the local addresses, gateways and DNS, WINS or DHCP servers never change
            // this value; only the remote-server checks do.
            return printerOk;
        }

        bool IsValidAddress(IPAddress address)
        {
            bool retVal = true;
            IPAddress ip = new IPAddress(0);
            if (address.Equals(ip))
            {
                retVal = false;
            }
            return retVal;
        }

        bool IsValidSubnetMask(IPAddress address)
        {
            bool retVal = true;
            IPAddress ip = new IPAddress(0);
            if (address.Equals(ip))
            {
                retVal = false;
            }
            return retVal;
        }
    }
}
