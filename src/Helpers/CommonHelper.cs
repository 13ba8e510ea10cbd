/*
 * Static helpers for a management tool that works against the VideoOS platform and configuration
 * API. They split and clean address and resolution strings, do integer and ordinal arithmetic, map
 * device collection names and platform Kind GUIDs to NodeType values, build item paths from
 * NodeType, normalise a device's model and driver names, word time spans, convert hex text, read a
 * file through a temporary copy, and build a Telerik list item and Newtonsoft settings. The
 * methods share no state, and no call order is needed between them.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using Newtonsoft.Json;
using Telerik.WinControls.UI;
using VideoOS.ConfigurationAPI;
using VideoOS.Platform;

#endregion

namespace ManagementToolbox.Helpers
{
    /// <summary>
    /// Holds no fields, so every method can be called on its own from any thread without setup.
    /// </summary>
    public class CommonHelper
    {
        /// <summary>
        /// Get Email Addresses
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static string GetEmailAddresses(string address)
        {
            var returnString = string.Empty;
            foreach (var m in address.Replace(" ", "").Split(new string[] {";"}, StringSplitOptions.RemoveEmptyEntries).Distinct())
            {
                if (string.IsNullOrEmpty(m))
                {
                    continue;
                }

                // Trim still removes tabs and line breaks, which the space replacement leaves in
                // place.
                returnString += !string.IsNullOrEmpty(returnString) ? ";" + m.Trim() : m.Trim();
            }

            return returnString;
        }

        /// <summary>
        /// Get Ip Address From Uri
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static string GetIpAddressFromUri(string uri)
        {
            return GetIpAddressFromUriProcessor(uri);
        }

        /// <summary>
        /// Get Ip Address From Uri Processor
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static string GetIpAddressFromUriProcessor(string uri)
        {
            if (string.IsNullOrEmpty(uri)) return string.Empty;
            string ipAdd = uri.Split(new string[] {"//"}, StringSplitOptions.None)[1].Split(new string[] {"/"}, StringSplitOptions.None)[0];
            string[] ipPort = ipAdd.Split(new string[] {":"}, StringSplitOptions.None);
            return ipPort.Length == 0 ? ipAdd : ipPort[0];
        }

        /// <summary>
        /// Get just url without "http://"
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetHostname(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }

            // Returns the first non-empty piece after splitting on the listed separators.
            return url.Split(new string[] {"http://", ":"}, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        /// <summary>
        /// Pad Numbers
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string PadNumbers(string input)
        {
            // Every run of digits is left-padded with zeros to ten characters, so "Cam 7" becomes
            // "Cam 0000000007". An ordinal comparison then orders the numbers by value. Runs
            // longer than ten digits stay as they are.
            return Regex.Replace(input, @"\d+", c => c.Value.PadLeft(10, '0'));
        }

        /// <summary>
        /// Div Round Up
        /// </summary>
        /// <param name="dividend"></param>
        /// <param name="divisor"></param>
        /// <returns></returns>
        public static int DivRoundUp(int dividend, int divisor)
        {
            if (divisor == 0)
            {
                // A zero divisor is rejected before the division would throw.
                throw new Exception();
            }

            if (divisor == -1 && dividend == int.MinValue)
            {
                // int.MinValue / -1 would overflow int, so this pair is rejected.
                throw new Exception();
            }

            // C# integer division truncates toward zero, so the quotient is already the ceiling
            // when the exact result is negative.
            var quotient = dividend / divisor;
            if (dividend % divisor == 0)
            {
                return quotient;
            }

            // When the signs match and there is a remainder, the exact result is positive and
            // truncation rounded it down. 7/2 gives 3, then 4; -7/-2 gives 3, then 4; -7/2 returns
            // -3 unchanged.
            if ((divisor > 0) == (dividend > 0))
            {
                return quotient + 1;
            }

            return quotient;
        }

        /// <summary>
        /// GetProperty
        /// </summary>
        /// <param name="properties"></param>
        /// <param name="typeId"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static Property GetProperty(Property[] properties, string typeId, string stream)
        {
            // With stream "Stream1" and typeId "ABC", the first key that starts with "stream1/"
            // and ends with "/abc" is returned, or null if no key matches.
            var moniker = stream.ToLower() + "/";
            var uuid = "/" + typeId.ToLower();

            return properties.FirstOrDefault(c => c.Key.ToLower().StartsWith(moniker) && c.Key.EndsWith(uuid));
        }

        public static Property GetProperty(Property[] properties, string key)
        {
            // Returns the first property, in array order, whose key contains the key text,
            // ignoring case, or null if none does.
            return properties.FirstOrDefault(c => c.Key.ToLower().Contains(key.ToLower()));
        }

        /// <summary>
        /// GetDeviceType
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public static NodeType GetDeviceType(string deviceType)
        {
            // Matching ignores case; any other name, including an empty one, gives Unknown, and a
            // null name throws.
            switch (deviceType.ToLower())
            {
                case "cameradevices":
                    return NodeType.Camera;

                case "microphonedevices":
                    return NodeType.Microphone;

                case "speakerdevices":
                    return NodeType.Speaker;

                case "eventdevices":
                    return NodeType.InputEvent;

                case "metadatadevices":
                    return NodeType.Metadata;

                case "outputdevices":
                    return NodeType.Output;

                default:
                    return NodeType.Unknown;
            }
        }

        /// <summary>
        /// Get Item Path By Type
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetItemPathByType(NodeType type, string id)
        {
            var deviceId = id;
            var path = string.Empty;
            // Camera with id "42" gives "CameraDevices[42]". A type not listed, such as Unknown or
            // RecordServer, leaves the path as an empty string.
            switch (type)
            {
                case NodeType.Camera:
                    path = "CameraDevices[" + deviceId + "]";
                    break;
                case NodeType.Microphone:
                    path = "MicrophoneDevices[" + deviceId + "]";
                    break;
                case NodeType.Speaker:
                    path = "SpeakerDevices[" + deviceId + "]";
                    break;
                case NodeType.Metadata:
                    path = "MetadataDevices[" + deviceId + "]";
                    break;
                case NodeType.InputEvent:
                    path = "EventDevices[" + deviceId + "]";
                    break;
                case NodeType.Output:
                    path = "OutputDevices[" + deviceId + "]";
                    break;
                case NodeType.Hardware:
                    path = "Hardware[" + deviceId + "]";
                    break;
            }

            return path;
        }

        /// <summary>
        /// Apply Model And Driver
        /// </summary>
        /// <param name="device"></param>
        public static void ApplyModelAndDriver(DeviceModel device)
        {
            // With no usable detected model, the model name falls back to ProductId, or to
            // DriverName only when ProductId is null. Copying it into DetectedModelName makes a
            // later call take the else branch.
            if (string.IsNullOrEmpty(device.DetectedModelName) || device.DetectedModelName.Equals("Unidentifiable"))
            {
                device.ModelName = device.ProductId ?? device.DriverName;
                device.DetectedModelName = device.ModelName;
            }
            else
            {
                device.ModelName = device.DetectedModelName;
            }

            if (!string.IsNullOrEmpty(device.DriverName))
            {
                // Runs after the model name is settled, because a generic ONVIF driver name is
                // replaced by that model name. The device is changed in place.
                if (device.DriverName.Contains("General ONVIF"))
                {
                    device.DriverName = device.ModelName;
                }
            }
        }

        /// <summary>
        /// Is Sync Available
        /// </summary>
        /// <param name="brand"></param>
        /// <param name="modelName"></param>
        /// <returns></returns>
        public static bool IsSyncAvailable(string brand, string modelName)
        {
            // Null brand and model become empty strings, so the checks below never throw.
            brand = (brand ?? string.Empty).ToLower();
            modelName = modelName?.ToLower() ?? string.Empty;
            // True when the brand starts with "generic", equals "truvision", or contains one of
            // the listed vendor names, or when the model contains "axis" or "sony". A null brand
            // with model "AXIS P1435" gives true.
            if (brand.StartsWith("generic")
                || brand.Contains("axis")
                || brand.Contains("sony")
                || modelName.Contains("axis")
                || brand.Contains("axis")
                || modelName.ToLower().Contains("sony")
                || brand.Contains("sony")
                || brand.Contains("panasonic")
                || brand.Contains("bosch")
                || brand.Contains("winsonic")
                || brand.Equals("truvision")
            )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get Item State Type
        /// </summary>
        /// <param name="kind"></param>
        /// <returns></returns>
        public static NodeType GetItemStateType(Guid kind)
        {
            // Compares against the platform's Kind GUIDs; any other kind gives Unknown.
            if (kind.Equals(Kind.Server))
            {
                return NodeType.RecordServer;
            }

            if (kind.Equals(Kind.Hardware))
            {
                return NodeType.Hardware;
            }

            if (kind.Equals(Kind.Camera))
            {
                return NodeType.Camera;
            }

            return NodeType.Unknown;
        }

        /// <summary>
        /// Get Readable Date
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static string GetReadableDate(DateTime beginDate, DateTime endDate)
        {
            // The span is end minus begin. Its absolute length in seconds picks the wording, and
            // the Seconds, Minutes, Hours or Days part fills in the number.
            var ts = new TimeSpan(endDate.Ticks - beginDate.Ticks);

            double delta = Math.Abs(ts.TotalSeconds);

            // Under a minute, the seconds part is shown, so zero gives "0 seconds ago".
            if (delta < 60) return ts.Seconds == 1 ? "a second ago" : ts.Seconds + " seconds ago";

            if (delta < 120) return "a minute ago";

            // From 120 seconds up to 45 minutes (2700 s) minutes are shown; 2000 s gives "33
            // minutes ago".
            if (delta < 2700) return ts.Minutes + " minutes ago";

            if (delta < 5400) return "an hour ago";

            // From 5400 s up to one day, hours are shown; 7200 s gives "2 hours ago", and 3000 s
            // has already given "an hour ago".
            if (delta < 86400) return ts.Hours + " hours ago";

            // From one day on, 90000 s has a Days part of 1 and gives "yesterday".
            return ts.Days == 1 ? "yesterday" : ts.Days + " days ago";
        }

        /// <summary>
        /// Get String To Bytes
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] GetStringToBytes(string value)
        {
            // SoapHexBinary reads two hex digits per byte, so "0A1B" gives bytes 0x0A and 0x1B.
            // Text that is not valid hex throws.
            return System.Runtime.Remoting.Metadata.W3cXsd2001.SoapHexBinary.Parse(value).Value;
        }

        /// <summary>
        /// Get Bytes To String
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetBytesToString(byte[] value)
        {
            // Writes each byte as two hex digits, the reverse of GetStringToBytes.
            return new System.Runtime.Remoting.Metadata.W3cXsd2001.SoapHexBinary(value).ToString();
        }

        /// <summary>
        /// Read Json From File
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string ReadJsonFromFile(string filePath)
        {
            var text = "";
            try
            {
                // A new GUID in the name gives each call its own file in the temp folder. The
                // source file is only opened by the copy.
                var tempFilePath = string.Format(@"{0}boringtoolbox_{1}.json", System.IO.Path.GetTempPath(), Guid.NewGuid());
                System.IO.File.Copy(filePath, tempFilePath);
                // Reads the whole copy as text through a StreamReader.
                using (var fs = System.IO.File.Open(tempFilePath, System.IO.FileMode.OpenOrCreate))
                {
                    using (var sr = new System.IO.StreamReader(fs))
                    {
                        text = sr.ReadToEnd();
                    }
                }

                // Deleting after both using blocks means the handle on the copy is closed first.
                // If only the delete fails, the text already read is still returned, and the copy
                // stays.
                System.IO.File.Delete(tempFilePath);
            }
            catch (Exception)
            {
                // IGNORE
            }

            // Any failure before the read finishes, such as a missing source file, is swallowed,
            // and an empty string comes back.
            return text;
        }

        /// <summary>
        /// Create a List Item
        /// </summary>
        /// <param name="text"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static RadListDataItem GetMenuItem(string text, object tag)
        {
            // The tag is stored as the item's Value, for reading back when the item is picked.
            return new RadListDataItem()
            {
                Text = text,
                Value = tag,
                TextAlignment = System.Drawing.ContentAlignment.MiddleLeft
            };
        }

        /// <summary>
        /// Get Resolution X
        /// </summary>
        /// <param name="resolution"></param>
        /// <returns></returns>
        public static int GetResolutionX(string resolution)
        {
            // The pattern removes "_", then the characters up to one letter, underscore, colon,
            // semicolon or newline. For "1920x1080_30fps" it removes "_30fps", leaving
            // "1920x1080", which splits into "1920" and "1080".
            const string pattern = "_([^_]*)[A-Za-z_:;\\n]";
            resolution = Regex.Replace(resolution, pattern, "");
            if (string.IsNullOrEmpty(resolution)) return -1;

            var parts = resolution.Split('x');


            // Text with no "x" gives -1. A piece that is not a number makes int.Parse throw.
            if (parts.Length <= 1) return -1;

            return int.Parse(parts[0]);
        }

        /// <summary>
        /// Get Resolution Y
        /// </summary>
        /// <param name="resolution"></param>
        /// <returns></returns>
        public static int GetResolutionY(string resolution)
        {
            // Cleans the text the same way as GetResolutionX but returns the piece after the first
            // "x", so "1920x1080_30fps" gives 1080.
            const string pattern = "_([^_]*)[A-Za-z_:;\\n]";
            resolution = Regex.Replace(resolution, pattern, "");
            if (string.IsNullOrEmpty(resolution)) return -1;

            var parts = resolution.Split('x');

            if (parts.Length <= 1) return -1;

            return int.Parse(parts[1]);
        }

        /// <summary>
        /// Add Ordinal
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string AddOrdinal(int num)
        {
            // Zero and negative numbers are returned with no suffix.
            if (num <= 0) return num.ToString();

            // 11, 12 and 13, and also 111 or 212, take "th", whatever their last digit.
            switch (num % 100)
            {
                case 11:
                case 12:
                case 13:
                    return num + "th";
            }

            // Otherwise the last digit decides: 22 gives "22nd", 101 gives "101st", and 14 gives
            // "14th".
            switch (num % 10)
            {
                case 1:
                    return num + "st";
                case 2:
                    return num + "nd";
                case 3:
                    return num + "rd";
                default:
                    return num + "th";
            }
        }

        /// <summary>
        /// Resolve Address
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static Uri ResolveAddress(string address)
        {
            return address.StartsWith("http://") || address.StartsWith("https://") ? new Uri(address) : new Uri("http://" + address);
        }

        /// <summary>
        /// Get Json Serialize Settings
        /// </summary>
        /// <returns></returns>
        public static JsonSerializerSettings GetJsonSerializeSettings()
        {
            // Null properties are left out when serialising, and JSON members with no matching
            // property are skipped when deserialising.
            return new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
        }
    }
}
