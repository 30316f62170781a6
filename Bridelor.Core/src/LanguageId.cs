namespace Bridelor.Core
{
    /// <summary>
    /// Language of a text in the project. The numbers are the Windows language identifiers (LCID)
    /// and are stored in project files, so existing values must never change. Zero means no
    /// language chosen.
    /// </summary>
    public enum LanguageId
    {
        German = 1031,
        English = 1033,
        Spanish = 3082,
        French = 1036,
        Italian = 1040,
        Swedish = 1053
    }
}
