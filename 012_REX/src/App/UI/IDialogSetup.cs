/*
 * Dialog setup contract of three parameterless calls covering layout, dialog and data.
 */
using REX.API;

namespace App.UI
{
    interface IDialogSetup
    {
        void SetLayout();
        void SetDialog();
        void SetData();
    }
}
