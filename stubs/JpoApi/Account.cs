// Replacement for the patent office API client library (namespace JpoApi), which no registry serves:
// the stored API account. It is kept in a small settings file in the user's application-data folder;
// every value set on it is stored there at once.
using System;
using System.IO;
using Newtonsoft.Json;

namespace JpoApi
{
    public class Account : IDisposable
    {
        private class Settings
        {
            public string id { get; set; } = "";
            public string password { get; set; } = "";
            public string path { get; set; } = "";
            public int cacheEffective { get; set; }
        }

        private static string SettingsFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "JpoApi", "account.json"); }
        }

        private readonly Settings m_settings;

        public Account()
        {
            m_settings = File.Exists(SettingsFile) ? JsonConvert.DeserializeObject<Settings>(File.ReadAllText(SettingsFile)) : new Settings();
        }

        public string m_id
        {
            get { return m_settings.id; }
            set { m_settings.id = value; Save(); }
        }

        public string m_password
        {
            get { return m_settings.password; }
            set { m_settings.password = value; Save(); }
        }

        /// <summary>The token endpoint's full URL; data requests go to the same server.</summary>
        public string m_path
        {
            get { return m_settings.path; }
            set { m_settings.path = value; Save(); }
        }

        /// <summary>Days for which fetched data may be kept.</summary>
        public int m_cacheEffective
        {
            get { return m_settings.cacheEffective; }
            set { m_settings.cacheEffective = value; Save(); }
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllText(SettingsFile, JsonConvert.SerializeObject(m_settings));
        }

        public void Dispose()
        {
        }
    }
}
