namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The application's preferences; only the member the parts call.
    /// </summary>
    [ComImport, Guid("DB0B4795-74DE-5169-BA6F-E9E28BF3985F"), TypeLibType((short)4160)]
    public interface IRobotPreferences
    {
        int GetLanguage([In] IRobotLanguage _lang_type);
    }
}
