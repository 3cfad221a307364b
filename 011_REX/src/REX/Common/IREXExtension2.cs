/*
 * Extends IREXExtension with one extra callback for regional settings changes.
 */
using REX.Common;
using Autodesk.REX.Common;

namespace REX.Common
{
    public interface IREXExtension2: IREXExtension
    {
        void OnRegionalSettingsChanged();
    }
}
