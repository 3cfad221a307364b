using System.Collections.Generic;
using REX.Common;
using WallCornerReinforcement;

namespace REX.DReinfWallCorner
{
    /// <summary>
    /// An object of the extension that gathers the problems it meets (for the extension to show)
    /// and knows whether it works on an object the extension has not handled before.
    /// </summary>
    internal class ExtensionBase : REXExtensionObject
    {
        private readonly List<ErrorItem> errors = new List<ErrorItem>();
        private bool newObject;

        public ExtensionBase(REXExtension Extension)
            : base(Extension)
        {
        }

        public List<ErrorItem> GetErrors()
        {
            return errors;
        }

        public bool IsNewObject()
        {
            return newObject;
        }

        public void MarkAsNewObject()
        {
            newObject = true;
        }

        protected void AddError(ErrorKind kind, string text)
        {
            errors.Add(new ErrorItem(kind, text));
        }

        protected void ClearErrors()
        {
            errors.Clear();
        }
    }
}
