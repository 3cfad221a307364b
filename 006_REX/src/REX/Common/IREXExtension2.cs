/*
 * Extends IREXExtension with one extra callback that takes no arguments and returns nothing.
 */
namespace REX.Common
{
    using Autodesk.REX.Common;

    public interface IREXExtension2 : IREXExtension
    {
        void OnRegionalSettingsChanged();
    }
}
