/*
 * Four calls: Initialize, Create, Update and Destroy. Create and Destroy return bools.
 */
namespace REX.Common
{
    public interface IREXExtensionAccess
    {
        void Initialize();
        bool Create();
        void Update();
        bool Destroy();
    }
}
