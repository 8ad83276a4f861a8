/*
 * Implements the view-model message box interface by forwarding each call to the WPF MessageBox.
 */
using MVVM.ViewModels;
using System.Windows;

namespace MVVM.Views
{
    public class MyMessageBox : IMessageBox
    {
        public void Show(string message)
        {
            MessageBox.Show(message);
        }

        public void Show(string message, string title)
        {
            MessageBox.Show(message, title);
        }
    }
}
