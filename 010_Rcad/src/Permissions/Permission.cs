/*
 * None is 0 and every other permission takes its own bit, so Read | Write gives 3.
 */
namespace Permissions
{
    internal enum Permission
    {
        None = 0,
        Read = 1,
        Write = 2,
        Execute = 4,
        Delete = 8,
        Share = 16,
        Admin = 32,
    }
}
