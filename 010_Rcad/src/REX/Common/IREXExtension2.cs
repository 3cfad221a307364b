/*
 * Extends IREXExtension with a single hook for regional settings changes.
 */
namespace REX.Common
{
    public interface IREXExtension2 : IREXExtension
    {
        void OnRegionalSettingsChanged();
    }
}
