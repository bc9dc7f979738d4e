/*
 * Declares one generic method taking any Windows Forms control by reference.
 */
namespace WindOINV3.Common.CommonInterface
{
    using System.Windows.Forms;

    public interface IDialogDestroy
    {
        void DialogDestroy<T>(ref T dialog)
            where T : Control;
    }
}
