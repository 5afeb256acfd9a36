using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace DraroZo
{
    /// <summary>
    /// What the app keeps between runs on this phone.
    /// </summary>
    public class CacheModel
    {
        public AccountObj Account { get; set; }
        public bool AutoLogin { get; set; }
        public List<LoginDetails> Logins { get; set; } = new List<LoginDetails>();
        public string ForgotPasswordUrl { get; set; }
        public PushSettingsModel Push { get; set; }
        public string ApiUrl { get; set; }
        public bool AppSettings { get; set; }
        public double Timeout { get; set; }
        public string UID { get; set; }
        /// <summary>The home map starts following the selected device (its follow cycle has no FollowOff).</summary>
        public FollowEnum Follow { get; set; } = FollowEnum.FollowOn;
        public bool Satellite { get; set; }
        public bool Traffic { get; set; }
        public bool Route { get; set; }
        public bool Fences { get; set; }
    }

    /// <summary>
    /// Keeps the CacheModel as JSON in a file in the app's local folder.
    /// </summary>
    public class StorageModel
    {
        private static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DraroZo", "cache.json");

        /// <summary>
        /// The first load, before anything was saved, gives a new CacheModel.
        /// </summary>
        public Task<CacheModel> LoadFromStorage()
        {
            CacheModel lCache = null;
            if (File.Exists(FilePath))
            {
                lCache = JsonConvert.DeserializeObject<CacheModel>(File.ReadAllText(FilePath));
            }
            return Task.FromResult(lCache ?? new CacheModel());
        }

        public Task SaveToStorage(CacheModel Cache)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Cache));
            return Task.CompletedTask;
        }
    }
}
