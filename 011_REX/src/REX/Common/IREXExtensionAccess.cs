/*
 * Lifecycle contract whose Create and Destroy return a Boolean, plus REXCanCloseType, the argument
 * type of IREXExtension.OnCanClose.
 */
using System;

namespace REX.Common
{
    public interface IREXExtensionAccess
    {
        void Initialize();
        Boolean Create();
        void Update();
        Boolean Destroy();
    }

    public enum REXCanCloseType
    {
        Close = 0,
        OK = 1,
        Check = 2,
        Dissable = 3
    }
}
