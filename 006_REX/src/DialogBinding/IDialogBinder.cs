/*
 * Internal interface of two parameterless void methods; each implementer decides what they set.
 */
namespace DialogBinding
{
    internal interface IDialogBinder
    {
        void SetDialog();
        void SetData();
    }
}
