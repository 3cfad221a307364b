/*
 * Public interface pairing bool-returning Create and Destroy with void Initialize and Update.
 */
namespace REX.Common
{
    public interface IREXExtensionAccess
    {
        bool Create();
        bool Destroy();
        void Initialize();
        void Update();
    }
}
