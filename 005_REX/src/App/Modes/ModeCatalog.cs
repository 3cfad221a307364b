/*
 * Defines a nested three-state mode enumeration.
 */
namespace App.Modes
{
    internal static class  ModeCatalog
    {
        public enum Mode
        {
            /// <summary>
            /// Off is zero, so default(Mode) and unset fields read as Off.
            /// </summary>
            Off=0,
            Primary = 1,
            Secondary=2,    
        }     
    }
}
