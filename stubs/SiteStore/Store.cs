// Stand-in VMS content (no real VMS here): the store over stubs/site.json shared by the VideoOS, TaltaVo
// and TaltaVoService stand-ins. Every read sees the file as it is now (reloaded when another process
// changed it); every write is saved back at once. Safe across threads; writes across processes take a
// lock file beside the data file.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;

namespace SiteStore
{
    /// <summary>Reads and writes the stand-in VMS content, and issues and checks login tokens.</summary>
    public static class Store
    {
        /// <summary>Environment variable that points the stand-ins at another copy of site.json.</summary>
        public const string PathVariable = "MT_SITE_STORE";

        private static readonly object Sync = new object();
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            Formatting = Formatting.Indented,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            NullValueHandling = NullValueHandling.Ignore
        };

        private static string _filePath;
        private static StoreData _data;
        private static DateTime _stampTime;
        private static long _stampLength = -1;

        /// <summary>The data file: set here, else $MT_SITE_STORE, else stubs/site.json found upward from the program.</summary>
        public static string FilePath
        {
            get
            {
                lock (Sync)
                {
                    return _filePath ?? (_filePath = FindFile());
                }
            }
            set
            {
                lock (Sync)
                {
                    _filePath = value;
                    _data = null;
                }
            }
        }

        /// <summary>Runs a query on the current content. Copy out what you keep: the objects may change after.</summary>
        public static T Read<T>(Func<StoreData, T> query)
        {
            lock (Sync)
            {
                return query(Load());
            }
        }

        /// <summary>Changes the content and saves it to the file.</summary>
        public static void Write(Action<StoreData> change) => Write(d => { change(d); return 0; });

        /// <summary>Changes the content, saves it to the file and hands back the change's result.</summary>
        public static T Write<T>(Func<StoreData, T> change)
        {
            lock (Sync)
            {
                var lockFile = FilePath + ".lock";
                TakeFileLock(lockFile);
                try
                {
                    var result = change(Load());
                    Save();
                    return result;
                }
                finally
                {
                    try { File.Delete(lockFile); } catch (IOException) { }
                }
            }
        }

        /// <summary>A deep copy of an object of the content (through JSON).</summary>
        public static T Copy<T>(T value) =>
            JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value, JsonSettings), JsonSettings);

        #region Tokens

        /// <summary>Issues a fresh token for a user of a site, valid for the given time, and saves it.</summary>
        public static SessionToken IssueToken(Guid siteId, string userName, TimeSpan lifetime)
        {
            var token = new SessionToken
            {
                Token = Convert.ToBase64String(Guid.NewGuid().ToByteArray().Concat(Guid.NewGuid().ToByteArray()).ToArray()),
                SiteId = siteId,
                UserName = userName,
                ExpiresUtc = DateTime.UtcNow + lifetime
            };
            Write(d =>
            {
                d.Tokens.RemoveAll(t => t.ExpiresUtc < DateTime.UtcNow);
                d.Tokens.Add(token);
            });
            return token;
        }

        /// <summary>The token's record if it was issued and has not expired, else null.</summary>
        public static SessionToken CheckToken(string token) =>
            Read(d => d.Tokens.FirstOrDefault(t => t.Token == token && t.ExpiresUtc > DateTime.UtcNow));

        #endregion

        #region File

        private static string FindFile()
        {
            var fromEnvironment = Environment.GetEnvironmentVariable(PathVariable);
            if (!string.IsNullOrEmpty(fromEnvironment)) return fromEnvironment;
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var candidate = Path.Combine(dir.FullName, "stubs", "site.json");
                if (File.Exists(candidate)) return candidate;
            }

            throw new FileNotFoundException("stubs/site.json not found above " + AppDomain.CurrentDomain.BaseDirectory
                + "; set " + PathVariable + ".");
        }

        /// <summary>The content, reloaded when the file changed since it was last read or written here.</summary>
        private static StoreData Load()
        {
            var path = FilePath;
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    var info = new FileInfo(path);
                    if (_data != null && info.LastWriteTimeUtc == _stampTime && info.Length == _stampLength) return _data;
                    _data = JsonConvert.DeserializeObject<StoreData>(File.ReadAllText(path), JsonSettings) ?? new StoreData();
                    _stampTime = info.LastWriteTimeUtc;
                    _stampLength = info.Length;
                    return _data;
                }
                catch (Exception e) when ((e is IOException || e is JsonException) && attempt < 50)
                {
                    // Another process is replacing the file.
                    Thread.Sleep(20);
                }
            }
        }

        private static void Save()
        {
            var path = FilePath;
            var temp = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
            using (var writer = new JsonTextWriter(new StreamWriter(temp)) { Formatting = Formatting.Indented, Indentation = 1 })
            {
                JsonSerializer.Create(JsonSettings).Serialize(writer, _data);
            }
            // A rename, so readers in other processes never see a half-written file.
            File.Replace(temp, path, null);
            var info = new FileInfo(path);
            _stampTime = info.LastWriteTimeUtc;
            _stampLength = info.Length;
        }

        private static void TakeFileLock(string lockFile)
        {
            var started = DateTime.UtcNow;
            while (true)
            {
                try
                {
                    using (new FileStream(lockFile, FileMode.CreateNew, FileAccess.Write)) { }
                    return;
                }
                catch (IOException)
                {
                    // A lock left by a process that died is broken after a few seconds.
                    if (DateTime.UtcNow - started > TimeSpan.FromSeconds(5))
                    {
                        try { File.Delete(lockFile); } catch (IOException) { }
                        started = DateTime.UtcNow;
                    }
                    Thread.Sleep(10);
                }
            }
        }

        #endregion
    }
}
