/*
 * Shows a message to the user, optionally with a title.
 */
namespace MVVM.ViewModels
{
    public interface IMessageBox
    {
        void Show(string message);
        void Show(string message, string title);
    }
}
