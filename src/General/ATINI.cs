/*
 * Persists settings in two places. BinFile writes one object with BinaryFormatter to a fixed path,
 * replacing the file on each Save; Load returns null on any failure instead of throwing. Reg keeps
 * the UI language under the current user's key and caches it in a static field. Because a resolved
 * value is never 0, the registry is read at most once per process unless SetLCID is called.
 */
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;

namespace General.ATINI
{
    /// <summary>
    /// Keeps one serializable object in a binary file.
    /// </summary>
    public class BinFile
    {
        string m_sFileName;

        public BinFile(string sFileName)
        {
            m_sFileName = sFileName;
        }

        public bool FileExist()
        {
            return File.Exists(m_sFileName);
        }

        /// <returns>the stored object, or null when the file can't be read</returns>
        public object Load()
        {
            try
            {
                // FileMode.Open throws when the file is missing, and the catch turns that into
                // null just as for a corrupt file. FileExist is the only way to tell the two cases
                // apart.
                using (FileStream fs = new FileStream(m_sFileName, FileMode.Open, FileAccess.Read))
                {
                    return new BinaryFormatter().Deserialize(fs);
                }
            }
            catch
            {
                return null;
            }
        }

        public void Save(object obj)
        {
            // FileMode.Create truncates an existing file. Unlike Load, any exception here reaches
            // the caller.
            using (FileStream fs = new FileStream(m_sFileName, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(fs, obj);
            }
        }
    }

    /// <summary>
    /// The language (LCID) lives in the registry: HKCU\Software\AT4500, value LCID.
    /// </summary>
    public static class Reg
    {
        const string KEY = @"Software\AT4500";
        static int s_nLCID = 0;

        public static int GetLCID()
        {
            if (s_nLCID != 0) return s_nLCID;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KEY))
            {
                object value = (key == null) ? null : key.GetValue("LCID");
                // Only a DWORD value arrives as an int; a string or other kind of value is ignored
                // and falls through to the culture fallback.
                if (value is int) s_nLCID = (int)value;
            }
            //未设置时跟随系统语言
            if (s_nLCID != Local.LCID_ENGLISH && s_nLCID != Local.LCID_CHINESE)
                s_nLCID = CultureInfo.CurrentUICulture.LCID == Local.LCID_CHINESE ? Local.LCID_CHINESE : Local.LCID_ENGLISH;
            // The culture-based fallback is only cached, never written back, so the registry stays
            // unset until SetLCID is called.
            return s_nLCID;
        }

        public static void SetLCID(int nLCID)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY))
            {
                // The cache is updated only after this write succeeds, so a throwing write leaves
                // the old language in effect.
                key.SetValue("LCID", nLCID, RegistryValueKind.DWord);
            }
            s_nLCID = nLCID;
        }
    }
}
