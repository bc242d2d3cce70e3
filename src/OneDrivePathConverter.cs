using System;
using System.IO;

namespace FileWrapper
{
    /// <summary>
    /// Word reports a web address as the Path of a document stored in OneDrive. This maps such an
    /// address to the folder that OneDrive syncs on this machine, so that files can be written beside
    /// the document.
    /// </summary>
    public static class OneDrivePathConverter
    {
        /// <summary>
        /// "https://d.docs.live.net/{cid}/Documents\case" becomes "%OneDrive%\Documents\case", and
        /// "https://{tenant}-my.sharepoint.com/personal/{user}/Documents\case" becomes
        /// "%OneDriveCommercial%\case". Any other path is returned unchanged.
        /// </summary>
        public static string ToLocalPath(string path)
        {
            if (!path.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !path.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                return path;
            }
            // scheme, empty, host, then the path's own parts
            string[] parts = Uri.UnescapeDataString(path).Replace('\\', '/').Split('/');
            string root;
            int skip;
            if (parts[2].EndsWith(".sharepoint.com", StringComparison.OrdinalIgnoreCase) && parts.Length > 5 && parts[3] == "personal")
            {
                root = Environment.GetEnvironmentVariable("OneDriveCommercial") ?? Environment.GetEnvironmentVariable("OneDrive");
                skip = 6;   // https: / host / personal / {user} / Documents
            }
            else
            {
                root = Environment.GetEnvironmentVariable("OneDriveConsumer") ?? Environment.GetEnvironmentVariable("OneDrive");
                skip = 4;   // https: / host / {cid}
            }
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "OneDrive");
            }
            string local = root;
            for (int i = skip; i < parts.Length; i++)
            {
                local = Path.Combine(local, parts[i]);
            }
            return local;
        }
    }
}
