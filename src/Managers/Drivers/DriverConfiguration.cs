/*
 * Loads the Halo driver settings from a JSON file under the machine-wide application data folder,
 * creating the folder, and a file of built-in defaults, when they are missing. Initialize builds
 * the paths and calls LoadHaloDriverConfig. That method writes defaults only if no file exists,
 * reads the file back, and merges it with a fresh default object through ApplyDefaults.
 * HaloDriverConfig is null until Initialize has run. Exceptions in either step are logged and not
 * rethrown, so a failure shows only in the log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers;
using ManagementToolbox.Managers.Drivers;
using ManagementToolbox.Models.Drivers.Halo;
using ManagementToolbox.Models.Integration;
using ManagementToolbox.Providers;
using ManagementToolbox.Providers.Utils;
using Newtonsoft.Json;

namespace ManagementToolbox.Managers.Drivers
{
	public class DriverConfiguration : IDriverConfiguration, IBaseManager
	{
		private string basePath;

		private string driversDirectory;

		private string haloConfigFilePath;

		private HaloDriver haloDriverConfig;

		protected readonly log4net.ILog Logger = log4net.LogManager.GetLogger(A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96418));

		public HaloDriver HaloDriverConfig
		{
			get
			{
				return haloDriverConfig;
			}
			private set
			{
				haloDriverConfig = value;
			}
		}

		public DriverConfiguration()
		{
			// Initialize replaces this value, so every file access uses the path built there
			// instead.
			basePath = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96449);
		}

		public void Initialize()
		{
			try
			{
				basePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95382);
				this.driversDirectory = basePath ?? "";
				// CreateDirectory also creates any missing parent folders; the check skips the
				// call when the folder is already present.
				if (!Directory.Exists(driversDirectory))
				{
					Directory.CreateDirectory(driversDirectory);
				}
				string text = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95459) + A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95468);
				// The file name is joined from two strings and appended to the directory after a
				// further string.
				haloConfigFilePath = driversDirectory + A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(41593) + text;
				LoadHaloDriverConfig();
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
			}
		}

		public void Reset()
		{
		}

		private void LoadHaloDriverConfig()
		{
			try
			{
				// A default object is built on every load: it seeds a missing file and later fills
				// gaps in whatever the file holds.
				HaloDriver halodrv = CreateDefaultHaloDriver();
				if (!File.Exists(haloConfigFilePath))
				{
					string value = JsonConvert.SerializeObject(halodrv, Formatting.Indented, CommonHelper.GetJsonSerializeSettings());
					File.WriteAllText(haloConfigFilePath, value);
				}
				// The file is read back even right after writing it, so both cases go through the
				// same deserializer settings.
				HaloDriverConfig = JsonConvert.DeserializeObject<HaloDriver>(CommonHelper.ReadJsonFromFile(haloConfigFilePath), CommonHelper.GetJsonSerializeSettings());
				ApplyDefaults(halodrv);
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
			}
		}

		/// <summary>
		/// Merges the loaded settings with defaults. AuthType is always taken from the defaults,
		/// whatever the file says. Other reference fields keep the file's value unless it is null.
		/// VmsPort is replaced only when negative: a stored -1 becomes 1234, while 0 is kept. The
		/// two enabled flags are not touched and keep the file's values.
		/// </summary>
		private void ApplyDefaults(HaloDriver defaults)
		{
			HaloDriverConfig.AuthType = defaults.AuthType;
			HaloDriverConfig.DefaultUsername = HaloDriverConfig.DefaultUsername ?? defaults.DefaultUsername;
			HaloDriverConfig.DefaultPassword = HaloDriverConfig.DefaultPassword ?? defaults.DefaultPassword;
			HaloDriverConfig.ApiPath = HaloDriverConfig.ApiPath ?? defaults.ApiPath;
			HaloDriverConfig.ConfigApiPath = HaloDriverConfig.ConfigApiPath ?? defaults.ConfigApiPath;
			HaloDriverConfig.MacVendorInfo = HaloDriverConfig.MacVendorInfo ?? defaults.MacVendorInfo;
			HaloDriverConfig.HttpAuth = HaloDriverConfig.HttpAuth ?? defaults.HttpAuth;
			HaloDriverConfig.VmsSetValue = HaloDriverConfig.VmsSetValue ?? defaults.VmsSetValue;
			HaloDriverConfig.VmsResetValue = HaloDriverConfig.VmsResetValue ?? defaults.VmsResetValue;
			HaloDriverConfig.VmsPort = ((HaloDriverConfig.VmsPort >= 0) ? HaloDriverConfig.VmsPort : defaults.VmsPort);
			HaloDriverConfig.VmsProtocol = HaloDriverConfig.VmsProtocol ?? defaults.VmsProtocol;
			HaloDriverConfig.ConnectionUriTypeId = HaloDriverConfig.ConnectionUriTypeId ?? defaults.ConnectionUriTypeId;
			HaloDriverConfig.ConnectionUriValue = HaloDriverConfig.ConnectionUriValue ?? defaults.ConnectionUriValue;
			HaloDriverConfig.StreamId = HaloDriverConfig.StreamId ?? defaults.StreamId;
			HaloDriverConfig.VmsHardwareDriver = HaloDriverConfig.VmsHardwareDriver ?? defaults.VmsHardwareDriver;
			// A missing or empty event list gets the five default events. An empty array in the
			// file therefore cannot leave the driver with no events.
			if (HaloDriverConfig.Events == null || !HaloDriverConfig.Events.Any())
			{
				HaloDriverConfig.Events = defaults.Events;
			}
			// All is used only for its side effect. The delegate returns true so that every event
			// is visited instead of stopping at the first one. A threshold of 0 or -3 becomes 1,
			// while 35 stays 35.
			HaloDriverConfig.Events.All(delegate(Event haloEvent)
			{
				haloEvent.Threshold = ((haloEvent.Threshold > 0) ? haloEvent.Threshold : 1);
				return true;
			});
		}

		/// <summary>
		/// Builds a new object on each call. When the loaded list is empty, its Events list is
		/// handed to the loaded config, and the rest of the object is then discarded.
		/// </summary>
		private HaloDriver CreateDefaultHaloDriver()
		{
			return new HaloDriver
			{
				AuthType = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95479),
				DefaultUsername = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95492),
				DefaultPassword = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95503),
				ApiPath = ConfigurationProvider.HaloApiPath,
				ConfigApiPath = ConfigurationProvider.HaloConfigApiPath,
				MacVendorInfo = ConfigurationProvider.HaloMacVendorInfo,
				HttpAuth = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95528),
				VmsSetEnabled = true,
				VmsSetValue = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95539),
				VmsResetEnabled = true,
				VmsResetValue = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95693),
				VmsPort = 1234,
				VmsProtocol = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95851),
				ConnectionUriTypeId = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95858),
				ConnectionUriValue = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95931),
				StreamId = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95968),
				Events = new List<Event>
				{
					CreateEvent(A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(95993), A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96002), 35),
					CreateEvent(A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96031), A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96002), 35),
					CreateEvent(A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96048), A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96061), 1400),
					CreateEvent(A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96090), A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96111), 87),
					CreateEvent(A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96138), A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96143), 400)
				},
				VmsHardwareDriver = new VmsHardwareDriver
				{
					Id = Guid.TryParse(A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96168), out var driverId) ? driverId : Guid.Empty,
					Name = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96241),
					DisplayName = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96241),
					GroupName = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96294),
					DriverNumber = 421,
					Path = A.c773970c8e197a8a30934ae19a159a77c.c83f5721d5147d03f18f4e975898e3d62(96313)
				}
			};
		}

		/// <summary>
		/// Each default event starts enabled with its three action flags set; only the id, source
		/// and threshold differ between them.
		/// </summary>
		private Event CreateEvent(string id, string source, int threshold)
		{
			return new Event
			{
				Vmsrst = true,
				Vmsset = true,
				Emailset = true,
				Enabled = true,
				Id = id,
				Source = source,
				Threshold = threshold
			};
		}
	}
}
