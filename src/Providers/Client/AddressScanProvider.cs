/*
 * Finds which of the given IPv4 addresses answer a ping and turns each live one into a
 * HardwareScanModel. A live address goes to GetHardwareModel. When the driver's default password
 * is "admin", that method runs the system arp command, finds the MAC printed for the address and
 * looks up its vendor in the MAC vendor database loaded by the constructor. Hosts whose vendor
 * differs from the configured one are dropped. Failures are logged, not thrown, so callers see
 * null or a shorter list instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using ManagementToolbox.Managers.Drivers;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models.Integration;
using MacAddressVendorLookup;

namespace ManagementToolbox.Providers.Client
{
    /// <summary>The address scan provider.</summary>
    public class AddressScanProvider : IAddressScanProvider, IBaseProvider
    {
        /// <summary>
        /// Supplies Config.AddressScanTimeout, which PingAddress passes to Ping.Send as the timeout
        /// in milliseconds.
        /// </summary>
        private readonly IPrivoRio _privoRio;
        /// <summary>
        /// Supplies HaloDriverConfig. Its DefaultPassword decides whether the MAC check runs, and
        /// its MacVendorInfo is the vendor name a host must match.
        /// </summary>
        private readonly IDriverConfiguration _driverConfiguration;
        /// <summary>
        /// Vendor database filled in the constructor and shared by every AddressMatcher that
        /// GetHardwareModel creates.
        /// </summary>
        private MacVendorBinaryReader _binaryReader;
        protected readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One parsed arp output line, holding the address and MAC exactly as printed, with either
        /// dashes or colons.
        /// </summary>
        private struct ArpTableEntry {
            public string IP4;
            public string MAC;
       }


        /// <summary>Initializes a new instance of the <see cref="AddressScanProvider" /> class.</summary>
        /// <param name="settings">The settings.</param>
        /// <param name="driver">The driver.</param>
        public AddressScanProvider(IPrivoRio settings, IDriverConfiguration driver)
        {
            this._privoRio = settings;
            this._driverConfiguration = driver;

            // Only read the resource once and keep it in memory for the duration of the plugin session
            // This represents a major performance hit if done repeatedly
            if (_binaryReader == null)
            {
                _binaryReader = new MacVendorBinaryReader();

                // The constructor blocks on the async resource read through Result and Wait, so
                // building the provider waits for the whole database load. A failed load throws
                // out of the constructor.
                using (var strm = ManufBinResource.GetStream().Result)
                {
                    _binaryReader.Init(strm).Wait();
                }
            }
        }

        /// <summary>Resets this instance.</summary>
        public void Reset()
        {
        }

        /// <summary>Scans the address range.</summary>
        /// <param name="ipAddressList">The ip address list.</param>
        /// <returns>List&lt;HardwareScanModel&gt;.</returns>
        public List<HardwareScanModel> ScanAddressRange(List<string> ipAddressList)
        {
            // Addresses are probed one after another. Fifty silent addresses with a 1000 ms
            // timeout can therefore take about fifty seconds.
            List<HardwareScanModel> result = new List<HardwareScanModel>();
            // A null list throws on the foreach and ends up here, so the caller gets an empty
            // list. Hosts added before any exception stay in the result.
            try
            {
                foreach (string ipAddress in ipAddressList)
                {
                    bool isAddressAlive = this.PingAddress(ipAddress);
                    if (isAddressAlive)
                    {
                        HardwareScanModel hardwareScanModel = GetHardwareModel(ipAddress);
                        // Null means the host had no ARP entry, failed the vendor check or hit an
                        // exception.
                        if (hardwareScanModel != null)
                            result.Add(hardwareScanModel);
                    }
                }
            }
            catch (Exception e)
            {
                this.Logger.Error(e);
            }

            return result;
        }


        /// <summary>Scans the address.</summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns>AddressScanModel.</returns>
        public HardwareScanModel ScanAddress(string ipAddress)
        {
            // No try block is needed here, since PingAddress and GetHardwareModel catch their own
            // exceptions.
            bool isAddressAlive = this.PingAddress(ipAddress);
            if (!isAddressAlive)
            {
                return null;
            }

            return GetHardwareModel(ipAddress);
        }

        /// <summary>Pings the address.</summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns>System.Boolean.</returns>
        private bool PingAddress(string ipAddress)
        {
            try
            {
                var pinger = new Ping();
                var pingResult = pinger.Send(ipAddress, _privoRio.Config.AddressScanTimeout);
                // Any status other than Success, such as TimedOut, counts as not alive.
                if (pingResult == null || pingResult.Status != IPStatus.Success)
                {
                    return false;
                }

                return true;
            }
            catch (PingException)
            {
                this.Logger.Error("Failed to ping ip address: " + ipAddress + " This usually means it is unreachable");
                return false;
            }
            catch (Exception e)
            {
                this.Logger.Error(e.Message);
                return false;
            }
        }

        /// <summary>Determines whether the specified address model is should scan.</summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns>System.Boolean.</returns>
        private HardwareScanModel GetHardwareModel(string ipAddress)
        {
            HardwareScanModel result = null;
            try
            {
                string macAddress = String.Empty;
                // The MAC check runs only when the default password equals "admin", ignoring case.
                // Otherwise macAddress stays empty and the model is built with an empty MAC and
                // IsReachable false, even though the ping succeeded.
                var isPasswordSetToDefault = _driverConfiguration.HaloDriverConfig.DefaultPassword.Equals("admin", StringComparison.InvariantCultureIgnoreCase);
                if (isPasswordSetToDefault)
                {
                    macAddress = this.LookupMacAddress(ipAddress);
                    if (String.IsNullOrEmpty(macAddress))
                    {
                        return null;
                    }

                    var matcher = new AddressMatcher(_binaryReader);
                    // LookupMacAddress returns upper-case dash form, so "00-1A-2B-3C-4D-5E" splits
                    // into six hex pairs and becomes the bytes 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E.
                    byte[] bytes = macAddress.Split('-').Select(ss => Convert.ToByte(ss, 16)).ToArray();
                    MacVendorInfo info = matcher.FindInfo(new PhysicalAddress(bytes));

                    if (info == null || !this.CheckAnyMacAdressVendorMatchesWithMacVendor(info.Organization))
                    {
                        Logger.Info($"{ipAddress} is ignored because mac address vendor is not valid. Ip Address's mac address is {macAddress} whereas it was expected to be the configured vendor");
                        return null;
                    }

                    // The stored MAC has no separators, for example "001A2B3C4D5E".
                    macAddress = macAddress.Replace("-", "");
                }

                result = new HardwareScanModel()
                {
                    Name = ipAddress,
                    IpAddress = ipAddress,
                    IsReachable = String.IsNullOrEmpty(macAddress) ? false : true,
                    MacAddress = macAddress
                };
            }
            catch (Exception e)
            {
                this.Logger.Error(e);
            }

            return result;
        }

        /// <summary>Checks the any mac adress vendor matches with mac vendor.</summary>
        /// <param name="macVendor">The mac vendor.</param>
        /// <returns>System.Boolean.</returns>
        private bool CheckAnyMacAdressVendorMatchesWithMacVendor(string macVendor)
        {
            // Compares the whole string, ignoring case, so a vendor name with an extra suffix does
            // not match.
            return macVendor.Equals(this._driverConfiguration.HaloDriverConfig.MacVendorInfo, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>Gets the mac address.</summary>
        /// <param name="ipAddress">The ip address.</param>
        /// <returns>System.String.</returns>
        private string LookupMacAddress(string ipAddress)
        {
            // The full ARP table is read again on every call. The local function below compares
            // each entry against the address captured in arp.
            ArpTableEntry arp = new ArpTableEntry();
            arp.IP4 = ipAddress;

            var arpTable = ReadArpTable();
            int idx = arpTable.FindIndex(IP4Compare);
            if (idx < 0)
            {
                return null;
            }

            ArpTableEntry entry = arpTable[idx];
            // A colon form such as "aa:bb:cc:dd:ee:ff" becomes "AA-BB-CC-DD-EE-FF", the dash form
            // the caller splits on.
            return entry.MAC.ToUpper().Replace(":","-");

            bool IP4Compare(ArpTableEntry x)
            {
                return x.IP4 == arp.IP4;
            }
        }

        private List<ArpTableEntry> ReadArpTable()
        {
            List<ArpTableEntry> instance = new List<ArpTableEntry>();
            // Runs "arp -a" without a window and with output redirected, so ReadToEnd below blocks
            // until the process closes its output.
            Process item = new Process
            {
                StartInfo = {
                    FileName = "arp",
                    Arguments = "-a ",
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                }
        };
            item.Start();
            string input = item.StandardOutput.ReadToEnd();
            // Expects each line to hold an IPv4 address followed by a six-part MAC separated by
            // dashes (Windows) or, after ") at", by colons (Linux); lines in other formats produce
            // no entry.
            string pattern = "(?<ip>[0-9]{1,3}(?:\\.[0-9]{1,3}){3})\\)?(?: at)? +(?<mac>[0-9A-Fa-f]{2}(?:[-:][0-9A-Fa-f]{2}){5})";
            // Each regex match becomes one entry. Header lines and lines without a full six-part
            // MAC produce nothing.
            foreach (Match match in Regex.Matches(input, pattern, RegexOptions.IgnoreCase))
            {
                instance.Add(new ArpTableEntry
                {
                    IP4 = match.Groups["ip"].Value,
                    MAC = match.Groups["mac"].Value,
                });
            }
            return instance;
        }
    }
}
