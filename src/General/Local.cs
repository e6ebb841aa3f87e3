namespace General
{
    /// <summary>
    /// Texts are "English_中文": the part for the language, split at the first '_'. An empty part
    /// falls back to the other one, and a text with no '_' is returned whole.
    /// </summary>
    public static class Local
    {
        public const int LCID_ENGLISH = 1033;
        public const int LCID_CHINESE = 2052;

        /// <param name="lcid">0: the current language from the registry</param>
        public static string Text(string s, int lcid = 0)
        {
            if (s == null) return null;
            int nSep = s.IndexOf('_');
            if (nSep < 0) return s;
            if (lcid == 0) lcid = ATINI.Reg.GetLCID();
            string sEnglish = s.Substring(0, nSep);
            string sChinese = s.Substring(nSep + 1);
            if (lcid == LCID_CHINESE) return sChinese == "" ? sEnglish : sChinese;
            return sEnglish == "" ? sChinese : sEnglish;
        }
    }
}
