/*
 * Runs a one-shot network diagnosis and writes the findings to a text report at a fixed storage
 * card path. Test reads the local IP addresses, gateways, DNS, WINS and DHCP servers and pings
 * each one, then reads the subnet masks and the DHCP flag. It then checks name resolution, ping,
 * trace route and HTTP against one server, using the server's fixed IP address when its name does
 * not resolve. Results go into instance lists and flags that each call to Test clears first and
 * that the read-only properties expose afterwards. A step counter is written with any exception
 * message, so a failed run shows how far it got.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using IPExpress;


namespace CallaLio
{
    /// <summary>
    /// Provides network tests to support eliminating network errors
    /// </summary>
    public class NetTest
    {
        /// <summary>
        /// File in which test results shall be written
        /// </summary>
        public const string NetTestResultsFileName = @"\Storage Card\NetworkTestResults.txt";

        /// <summary>
        /// Host name of the server
        /// </summary>
        public const string ServerHost = "status.vendor.example";

        /// <summary>
        /// IP address of the server
        /// </summary>
        public const string ServerHostIP = "203.0.113.10";

        /// <summary>
        /// Returns the live list filled by the last Test call, not a copy. A later Test call clears
        /// and refills the same list, so a caller holding it sees the new data. DataPingable is a
        /// struct, so changing an item taken from the list does not change the list entry.
        /// </summary>
        public List<DataPingable> IpAddress
        {
            get
            {
                return m_ipAddress;
            }
        }
        /// <summary>
        /// Default gateways with their ping results from the last Test call; the list is live and
        /// is reset by the next call.
        /// </summary>
        public List<DataPingable> Gateway
        {
            get
            {
                return m_gateway;
            }
        }
        /// <summary>
        /// DNS servers with their ping results, filled the same way as IpAddress.
        /// </summary>
        public List<DataPingable> DNS
        {
            get
            {
                return m_dns;
            }
        }
        /// <summary>
        /// WINS servers with their ping results, filled the same way as IpAddress.
        /// </summary>
        public List<DataPingable> WINS
        {
            get
            {
                return m_wins;
            }
        }
        /// <summary>
        /// DHCP servers with their ping results, filled the same way as IpAddress.
        /// </summary>
        public List<DataPingable> DhcpServer
        {
            get
            {
                return m_dhcpServer;
            }
        }
        /// <summary>
        /// Subnet masks as plain addresses; they are only read and are never pinged.
        /// </summary>
        public List<IPAddress> SubnetMask
        {
            get
            {
                return m_subnetMask;
            }
        }
        /// <summary>
        /// Trace route lines toward the server, in the order IcmpPing.TraceRoute returned them.
        /// </summary>
        public List<string> TraceRoute
        {
            get
            {
                return m_traceRoute;
            }
        }
        /// <summary>
        /// The DHCP flag read during the last Test call; it is false before any call.
        /// </summary>
        public bool DhcpEnable
        {
            get
            {
                return m_dhcpEnable;
            }
        }
        /// <summary>
        /// Final reachability verdict. The ping sets it, and it is overwritten only when the HTTP
        /// request returns a response.
        /// </summary>
        public bool ZalbefenReachable
        {
            get
            {
                return m_zalbefenReachable;
            }
        }
        /// <summary>
        /// True only if the first lookup of ServerHost returned an entry without throwing.
        /// </summary>
        public bool DNS_OK
        {
            get
            {
                return m_dnsOk;
            }
        }
        /// <summary>
        /// Runs the network test and writes the results to the results file
        /// </summary>
        /// <returns>
        /// true if the server is reachable
        /// </returns>
        public bool Test()
        {
            // Value returned by Test. It stays false unless the ping or the HTTP check succeeds,
            // so any exception before those checks yields false.
            bool reachable = false;
            // Marks the last step reached. Each exception message includes it; for example,
            // "debug:15" means the second host lookup threw.
            int debug = 0;

            // Declared outside the try so the finally block can close it whatever path the method
            // takes.
            StreamWriter sw = null;
            try
            {
                // FileMode.Create replaces any earlier report, so the file holds only the latest
                // run. If opening fails, the outer catch runs with sw still null, so nothing is
                // written and the method returns false.
                sw = new StreamWriter(new FileStream(NetTestResultsFileName,
                    FileMode.Create,
                    FileAccess.Write));
                if (sw != null)
                {
                    sw.WriteLine("Net Test");
                    // The header line records the device name and the local date and time, so
                    // separate runs can be told apart.
                    sw.WriteLine(string.Format("device: {0}  {1} {2}", Iphlpapi.GetDeviceName(), DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString()));
                }

                // clear data
                m_ipAddress.Clear();
                // Reset every result from the previous call before collecting new data. Otherwise
                // the lists would grow across runs and old verdicts would carry over.
                m_gateway.Clear();
                m_dns.Clear();
                m_dns.Clear();
                m_wins.Clear();
                m_dhcpServer.Clear();
                m_subnetMask.Clear();
                m_traceRoute.Clear();
                // The two ping and HTTP sub-flags are cleared as well, because the report prints
                // them even when their checks are skipped.
                m_dhcpEnable = false;
                m_zalbefenReachable = false;
                m_zalbefenReachableIcmp = false;
                m_zalbefenReachableHttp = false;
                m_dnsOk = false;

                // From here on, each query step advances debug so an exception can be traced to
                // the step that raised it.
                debug = 1;

                // get parameters

                IPAddress[] addresses = Iphlpapi.GetDefaultIPAddresses();
                // A null array skips this section and leaves the list empty; null entries inside
                // the array are skipped one by one.
                if (addresses != null)
                {
                    foreach (IPAddress address in addresses)
                    {
                        if (address != null)
                        {
                            // Each address becomes a DataPingable that Ping updates in place
                            // through its ref fields before it is added. The struct is added by
                            // value, so later changes to data would not reach the list.
                            DataPingable data = new DataPingable();
                            data.m_device = address;
                            // Preset values: if Ping leaves its ref arguments untouched, the entry
                            // keeps IP_SUCCESS and 0 ms.
                            data.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                            data.m_roundTripTimeMS = 0;
                            // The bool result of Ping is not checked here, so whatever status and
                            // time Ping leaves in the ref fields are stored as they are.
                            IcmpPing.Ping(data.m_device, ref data.m_status, ref data.m_roundTripTimeMS);
                            m_ipAddress.Add(data);
                        }
                    }
                }

                debug = 2;

                // Gateways go through the same null checks and ping pattern as the local
                // addresses.
                addresses = Iphlpapi.GetDefaultGateways();
                if (addresses != null)
                {
                    foreach (IPAddress address in addresses)
                    {
                        if (address != null)
                        {
                            DataPingable data = new DataPingable();
                            data.m_device = address;
                            data.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                            data.m_roundTripTimeMS = 0;
                            IcmpPing.Ping(data.m_device, ref data.m_status, ref data.m_roundTripTimeMS);
                            m_gateway.Add(data);
                        }
                    }
                }

                debug = 3;

                // DNS servers go through the same null checks and ping pattern.
                addresses = Iphlpapi.GetDefaultDNSs();
                if (addresses != null)
                {
                    foreach (IPAddress address in addresses)
                    {
                        if (address != null)
                        {
                            DataPingable data = new DataPingable();
                            data.m_device = address;
                            data.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                            data.m_roundTripTimeMS = 0;
                            IcmpPing.Ping(data.m_device, ref data.m_status, ref data.m_roundTripTimeMS);
                            m_dns.Add(data);
                        }
                    }
                }

                debug = 4;

                // WINS servers go through the same null checks and ping pattern.
                addresses = Iphlpapi.GetWINS();
                if (addresses != null)
                {
                    foreach (IPAddress address in addresses)
                    {
                        if (address != null)
                        {
                            DataPingable data = new DataPingable();
                            data.m_device = address;
                            data.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                            data.m_roundTripTimeMS = 0;
                            IcmpPing.Ping(data.m_device, ref data.m_status, ref data.m_roundTripTimeMS);
                            m_wins.Add(data);
                        }
                    }
                }

                debug = 5;

                // DHCP servers go through the same null checks and ping pattern.
                addresses = Iphlpapi.GetDhcpServer();
                if (addresses != null)
                {
                    foreach (IPAddress address in addresses)
                    {
                        if (address != null)
                        {
                            DataPingable data = new DataPingable();
                            data.m_device = address;
                            data.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                            data.m_roundTripTimeMS = 0;
                            IcmpPing.Ping(data.m_device, ref data.m_status, ref data.m_roundTripTimeMS);
                            m_dhcpServer.Add(data);
                        }
                    }
                }

                debug = 6;

                addresses = Iphlpapi.GetSubnetMask();
                if (addresses != null)
                {
                    foreach (IPAddress address in addresses)
                    {
                        if (address != null)
                        {
                            m_subnetMask.Add(address);
                        }
                    }
                }

                debug = 7;

                // Read as a single value, not per address.
                m_dhcpEnable = Iphlpapi.GetEnableDHCP();

                debug = 8;

                // test data transfer to the server.

                // test DNS
                string calledHost = ServerHost;

                // This lookup is a pass/fail DNS test on its own. Its exception is swallowed so
                // that a DNS failure leads to the IP fallback instead of ending the test.
                try
                {
                    debug = 9;

                    // Only a non-null entry counts; the resolved addresses are not used here.
                    IPHostEntry hostEntry = Dns.GetHostEntry(calledHost);
                    if (hostEntry != null)
                    {
                        m_dnsOk = true;
                    }

                    debug = 10;
                }
                catch (Exception)
                {
                }

                // With DNS failing, every later step (second lookup, ping, trace route and HTTP)
                // targets the fixed ServerHostIP string instead of the host name.
                if (!m_dnsOk)
                {
                    // try server IP address instead
                    debug = 11;

                    calledHost = ServerHostIP;

                    debug = 12;
                }

                // get DNS entry of server
                debug = 13;
                {
                    // Holds the server ping result for this run only; it is not stored in any list
                    // or shown in the report.
                    DataPingable result = new DataPingable();
                    {
                        System.Net.IPAddress zalbefenIPAddress = null;

                        debug = 14;
                        {
                            try
                            {
                                debug = 15;

                                // calledHost is resolved again, whether it is the name or the IP
                                // string. An exception here jumps to Exception1 and skips the
                                // ping, trace route, HTTP test and the whole report body.
                                IPHostEntry hostEntry = Dns.GetHostEntry(calledHost);
                                if (hostEntry != null)
                                {
                                    debug = 16;

                                    // Only the first IPv4 entry of AddressList is used. If the
                                    // list holds only IPv6 addresses, zalbefenIPAddress stays null
                                    // and the ping is skipped.
                                    foreach (IPAddress address in hostEntry.AddressList)
                                    {
                                        debug = 17;

                                        // use the first V4 IP of the server
                                        if (address.AddressFamily == AddressFamily.InterNetwork)
                                        {
                                            debug = 18;

                                            zalbefenIPAddress = address;
                                            break;
                                        }
                                    }
                                }

                                debug = 19;

                                // ping server
                                if (zalbefenIPAddress != null)
                                {
                                    debug = 20;

                                    result.m_device = zalbefenIPAddress;
                                    result.m_status = IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS;
                                    result.m_roundTripTimeMS = 0;
                                    // The status is judged only when Ping returns true. If Ping
                                    // returns false, all three reachability values stay false
                                    // unless HTTP later succeeds.
                                    if (IcmpPing.Ping(result.m_device, ref result.m_status, ref result.m_roundTripTimeMS))
                                    {
                                        debug = 21;

                                        // Only IP_SUCCESS counts as reachable; any other status
                                        // sets the verdict to false.
                                        m_zalbefenReachable = (result.m_status == IcmpPing.ICMP_ECHO_REPLY.Statuses.IP_SUCCESS);
                                        reachable = m_zalbefenReachable;

                                        // The ping outcome is kept on its own because
                                        // m_zalbefenReachable may be overwritten by the HTTP test
                                        // below. The report prints both values.
                                        m_zalbefenReachableIcmp = m_zalbefenReachable;
                                    }
                                }

                                // The trace route result is copied line by line into m_traceRoute;
                                // a null result leaves the list empty.
                                List<string> traceRoutePutValues = IcmpPing.TraceRoute(zalbefenIPAddress);
                                if (traceRoutePutValues != null)
                                {
                                    debug = 22;

                                    foreach (string item in traceRoutePutValues)
                                    {
                                        debug = 23;

                                        m_traceRoute.Add(item);
                                    }
                                }

                                #region HTTP test

                                debug = 24;

                                // test HTTP
                                HttpWebResponse response = null;
                                HttpWebRequest httpRequest = null;

                                Uri uri = new Uri(string.Format("http://{0}", calledHost));
                                httpRequest = (HttpWebRequest)WebRequest.Create(uri);

                                // KeepAlive is turned off because the request is a single probe
                                // and no connection should be kept open after it.
                                httpRequest.KeepAlive = false;

                                debug = 25;
                                try
                                {
                                    // A failed request is logged with the debug value and the run
                                    // continues, so the report is still written. HttpWebRequest
                                    // also throws a WebException for error status codes, so such a
                                    // reply leaves response null and the ping verdict stands.
                                    response = (HttpWebResponse)httpRequest.GetResponse();
                                }
                                catch (Exception exception)
                                {
                                    if (sw != null)
                                    {
                                        sw.WriteLine(string.Format("Exception httpRequest.GetResponse(): \"{0}\" debug:{1}", exception.Message, debug));
                                    }
                                }
                                debug = 26;

                                // When there is a response, the HTTP result replaces the ping
                                // verdict. For example, a successful ping followed by a 301 reply
                                // gives a final value of false.
                                if (response != null)
                                {
                                    debug = 27;

                                    HttpStatusCode statusCode = response.StatusCode;

                                    debug = 28;

                                    // check the status code
                                    m_zalbefenReachable = ((int)response.StatusCode == 200);
                                    // The returned value follows the HTTP outcome whenever a
                                    // response arrived.
                                    reachable = m_zalbefenReachable;
                                    m_zalbefenReachableHttp = m_zalbefenReachable;
                                    // Closing the response releases its connection.
                                    response.Close();
                                }

                                #endregion

                                // The report body is written inside the inner try, so it appears
                                // only if nothing before it threw. Each section is written only
                                // when its list has entries.
                                debug = 29;
                                // write answer to server test to debug file
                                if (sw != null)
                                {
                                    if (IpAddress != null)
                                    {
                                        if (IpAddress.Count > 0)
                                        {
                                            sw.WriteLine();
                                            sw.WriteLine("IP Address");
                                            foreach (DataPingable item in IpAddress)
                                            {
                                                if (item.m_device != null)
                                                {
                                                    sw.WriteLine(string.Format("{0} {1}ms {2}", item.m_device.ToString(), item.m_roundTripTimeMS, IsValidAddress(item.m_device) ? item.m_status.ToString() : "<---------- INVALID IP ADDRESS!"));
                                                }
                                            }
                                        }
                                    }

                                    if (Gateway != null)
                                    {
                                        if (Gateway.Count > 0)
                                        {
                                            sw.WriteLine();
                                            sw.WriteLine("Gateway");
                                            foreach (DataPingable item in Gateway)
                                            {
                                                if (item.m_device != null)
                                                {
                                                    sw.WriteLine(string.Format("{0} {1}ms {2}", item.m_device.ToString(), item.m_roundTripTimeMS, IsValidAddress((IPAddress)item.m_device) ? item.m_status.ToString() : "<---------- INVALID IP ADDRESS!"));
                                                }
                                            }
                                        }
                                    }

                                    if (DNS != null)
                                    {
                                        if (DNS.Count > 0)
                                        {
                                            sw.WriteLine();
                                            sw.WriteLine("DNS");
                                            foreach (DataPingable item in DNS)
                                            {
                                                if (item.m_device != null)
                                                {
                                                    sw.WriteLine(string.Format("{0} {1}ms {2}", item.m_device.ToString(), item.m_roundTripTimeMS, IsValidAddress((IPAddress)item.m_device) ? item.m_status.ToString() : "<---------- INVALID IP ADDRESS!"));
                                                }
                                            }
                                        }
                                    }

                                    if (WINS != null)
                                    {
                                        if (WINS.Count > 0)
                                        {
                                            sw.WriteLine();
                                            sw.WriteLine("WINS");
                                            foreach (DataPingable item in WINS)
                                            {
                                                if (item.m_device != null)
                                                {
                                                    sw.WriteLine(string.Format("{0} {1}ms {2}", item.m_device.ToString(), item.m_roundTripTimeMS, IsValidAddress((IPAddress)item.m_device) ? item.m_status.ToString() : "<---------- INVALID IP ADDRESS!"));
                                                }
                                            }
                                        }
                                    }

                                    if (DhcpServer != null)
                                    {
                                        if (DhcpServer.Count > 0)
                                        {
                                            sw.WriteLine();
                                            sw.WriteLine("DhcpServer");
                                            foreach (DataPingable item in DhcpServer)
                                            {
                                                if (item.m_device != null)
                                                {
                                                    sw.WriteLine(string.Format("{0} {1}ms {2}", item.m_device.ToString(), item.m_roundTripTimeMS, IsValidAddress((IPAddress)item.m_device) ? item.m_status.ToString() : "<---------- INVALID IP ADDRESS!"));
                                                }
                                            }
                                        }
                                    }

                                    if (SubnetMask != null)
                                    {
                                        if (SubnetMask.Count > 0)
                                        {
                                            sw.WriteLine();
                                            sw.WriteLine("SubnetMask");
                                            foreach (IPAddress item in SubnetMask)
                                            {
                                                if (item != null)
                                                {
                                                    sw.WriteLine(string.Format("{0} {1}", item.ToString(), IsValidSubnetMask(item) ? "" : "<---------- INVALID SUBNET MASK!"));
                                                }
                                            }
                                        }
                                    }

                                    if (TraceRoute != null)
                                    {
                                        if (TraceRoute.Count > 0)
                                        {
                                            sw.WriteLine();
                                            sw.WriteLine("TraceRoute");
                                            foreach (string item in TraceRoute)
                                            {
                                                if (item != null)
                                                {
                                                    sw.WriteLine(item);
                                                }
                                            }
                                        }
                                    }

                                    sw.WriteLine();
                                    // The flags are printed through their properties, while the
                                    // ICMP and HTTP sub-results below are read straight from their
                                    // private fields, which have no property.
                                    sw.WriteLine("DhcpEnable: " + DhcpEnable.ToString());

                                    sw.WriteLine();
                                    sw.WriteLine("ZalbefenReachable: " + ZalbefenReachable.ToString());

                                    sw.WriteLine();
                                    // With both sub-results printed, a reader can tell whether
                                    // ping, HTTP or both produced the final verdict.
                                    sw.WriteLine("ZalbefenReachableIcmp: " + m_zalbefenReachableIcmp.ToString());

                                    sw.WriteLine();
                                    sw.WriteLine("ZalbefenReachableHttp: " + m_zalbefenReachableHttp.ToString());

                                    sw.WriteLine();
                                    sw.WriteLine("DNS_OK: " + DNS_OK.ToString());

                                    sw.WriteLine();
                                    sw.WriteLine("IP Stats");
                                    // The structs are filled by the Iphlpapi calls through ref.
                                    // The return values are not checked, so a failed call prints
                                    // whatever values the structs hold.
                                    Iphlpapi._MIB_IPSTATS ipStats = new Iphlpapi._MIB_IPSTATS();
                                    Iphlpapi.GetIpStatistics(ref ipStats);
                                    sw.WriteLine("Forwarding: " + ipStats.dwForwarding.ToString());
                                    sw.WriteLine("DefaultTTL: " + ipStats.dwDefaultTTL.ToString());
                                    sw.WriteLine("InReceives: " + ipStats.dwInReceives.ToString());
                                    sw.WriteLine("InHdrErrors: " + ipStats.dwInHdrErrors.ToString());
                                    sw.WriteLine("InAddrErrors: " + ipStats.dwInAddrErrors.ToString());
                                    sw.WriteLine("ForwDatagrams: " + ipStats.dwForwDatagrams.ToString());
                                    sw.WriteLine("InUnknownProtos: " + ipStats.dwInUnknownProtos.ToString());
                                    sw.WriteLine("InDiscards: " + ipStats.dwInDiscards.ToString());
                                    sw.WriteLine("InDelivers: " + ipStats.dwInDelivers.ToString());
                                    sw.WriteLine("OutRequests: " + ipStats.dwOutRequests.ToString());
                                    sw.WriteLine("RoutingDiscards: " + ipStats.dwRoutingDiscards.ToString());
                                    sw.WriteLine("OutDiscards: " + ipStats.dwOutDiscards.ToString());
                                    sw.WriteLine("OutNoRoutes: " + ipStats.dwOutNoRoutes.ToString());
                                    sw.WriteLine("ReasmTimeout: " + ipStats.dwReasmTimeout.ToString());
                                    sw.WriteLine("ReasmReqds: " + ipStats.dwReasmReqds.ToString());
                                    sw.WriteLine("ReasmOks: " + ipStats.dwReasmOks.ToString());
                                    sw.WriteLine("ReasmFails: " + ipStats.dwReasmFails.ToString());
                                    sw.WriteLine("FragOks: " + ipStats.dwFragOks.ToString());
                                    sw.WriteLine("FragFails: " + ipStats.dwFragFails.ToString());
                                    sw.WriteLine("FragCreate: " + ipStats.dwFragCreates.ToString());
                                    sw.WriteLine("NumIf: " + ipStats.dwNumIf.ToString());
                                    sw.WriteLine("NumAddr: " + ipStats.dwNumAddr.ToString());
                                    sw.WriteLine("NumRoutes: " + ipStats.dwNumRoutes.ToString());

                                    sw.WriteLine();
                                    sw.WriteLine("TCP Stats");
                                    // The TCP counters follow the same pattern as the IP stats
                                    // block above.
                                    Iphlpapi._MIB_TCPSTATS tcpStats = new Iphlpapi._MIB_TCPSTATS();
                                    Iphlpapi.GetTcpStatistics(ref tcpStats);
                                    sw.WriteLine("RtoAlgorithm: " + tcpStats.dwRtoAlgorithm.ToString());
                                    sw.WriteLine("RtoMin: " + tcpStats.dwRtoMin.ToString());
                                    sw.WriteLine("RtoMax: " + tcpStats.dwRtoMax.ToString());
                                    sw.WriteLine("MaxConn: " + tcpStats.dwMaxConn.ToString());
                                    sw.WriteLine("ActiveOpens: " + tcpStats.dwActiveOpens.ToString());
                                    sw.WriteLine("PassiveOpens: " + tcpStats.dwPassiveOpens.ToString());
                                    sw.WriteLine("AttemptFails: " + tcpStats.dwAttemptFails.ToString());
                                    sw.WriteLine("EstabResets: " + tcpStats.dwEstabResets.ToString());
                                    sw.WriteLine("CurrEstab: " + tcpStats.dwCurrEstab.ToString());
                                    sw.WriteLine("InSegs: " + tcpStats.dwInSegs.ToString());
                                    sw.WriteLine("OutSegs: " + tcpStats.dwOutSegs.ToString());
                                    sw.WriteLine("RetransSegs: " + tcpStats.dwRetransSegs.ToString());
                                    sw.WriteLine("InErrs: " + tcpStats.dwInErrs.ToString());
                                    sw.WriteLine("OutRsts: " + tcpStats.dwOutRsts.ToString());
                                    sw.WriteLine("NumConns: " + tcpStats.dwNumConns.ToString());

                                    sw.WriteLine();
                                    sw.WriteLine("UDP Stats");
                                    // The UDP counters follow the same pattern; this block ends
                                    // the report.
                                    Iphlpapi._MIB_UDPSTATS udpStats = new Iphlpapi._MIB_UDPSTATS();
                                    Iphlpapi.GetUdpStatistics(ref udpStats);
                                    sw.WriteLine("InDatagrams: " + udpStats.dwInDatagrams.ToString());
                                    sw.WriteLine("NoPorts: " + udpStats.dwNoPorts.ToString());
                                    sw.WriteLine("InErrors: " + udpStats.dwInErrors.ToString());
                                    sw.WriteLine("OutDatagrams: " + udpStats.dwOutDatagrams.ToString());
                                    sw.WriteLine("NumAddrs: " + udpStats.dwNumAddrs.ToString());
                                }
                            }
                            catch (System.Exception exception)
                            {
                                // Catches anything from the second lookup through the statistics.
                                // The debug value shows the step, and "Exception1" tells this
                                // handler apart from the outer one.
                                if (sw != null)
                                {
                                    sw.WriteLine(string.Format("Exception1: \"{0}\" debug:{1}", exception.Message, debug));
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Catches failures before the server test, such as a parameter query. The file
                // then ends after this line, with no report body.
                if (sw != null)
                {
                    sw.WriteLine(string.Format("Exception2: \"{0}\" debug:{1}", exception.Message, debug));
                }
            }
            finally
            {
                // Runs on every path, so the report is flushed and the file handle released even
                // after an exception.
                if (sw != null)
                {
                    sw.Close();
                }
            }

            // Returns the HTTP result when a response arrived, otherwise the ping result,
            // otherwise false.
            return reachable;
        }
        private bool IsValidAddress(IPAddress address)
        {
            bool valid = true;
            IPAddress blankAddress = new IPAddress(UInt32.MinValue);
            if (address.Equals(blankAddress))
            {
                valid = false;
            }

            return valid;
        }
        private bool IsValidSubnetMask(IPAddress address)
        {
            bool valid = true;
            IPAddress blankAddress = new IPAddress(UInt32.MinValue);
            if (address.Equals(blankAddress))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// The lists are created once per instance and reused by every Test call, which clears them
        /// first. The properties hand out these same objects.
        /// </summary>
        private List<DataPingable> m_ipAddress = new List<DataPingable>();
        private List<DataPingable> m_gateway = new List<DataPingable>();
        private List<DataPingable> m_dns = new List<DataPingable>();
        private List<DataPingable> m_wins = new List<DataPingable>();
        private List<DataPingable> m_dhcpServer = new List<DataPingable>();
        private List<IPAddress> m_subnetMask = new List<IPAddress>();
        private List<string> m_traceRoute = new List<string>();
        /// <summary>
        /// The flags start false and are reset to false at the start of each Test call, so a
        /// skipped check reads as a failure.
        /// </summary>
        private bool m_dhcpEnable = false;
        private bool m_zalbefenReachable = false;
        /// <summary>
        /// The two sub-results keep the ping and HTTP outcomes apart, because the HTTP check can
        /// overwrite m_zalbefenReachable.
        /// </summary>
        private bool m_zalbefenReachableIcmp = false;
        private bool m_zalbefenReachableHttp = false;
        private bool m_dnsOk = false;

        /// <summary>
        /// test data container
        /// </summary>
        public struct DataPingable
        {
            /// <summary>
            /// device to be tested
            /// </summary>
            public IPAddress m_device;

            /// <summary>
            /// status of the test
            /// </summary>
            public IcmpPing.ICMP_ECHO_REPLY.Statuses m_status;

            /// <summary>
            /// round trip time of ping
            /// </summary>
            public uint m_roundTripTimeMS;
        }
    } // end class NetTest
} // end namespace CallaLio
