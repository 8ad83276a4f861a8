/*
 * Base view model that raises PropertyChanged and, when constructed, tries to create the
 * IMessageBox named in the SelectedViewsMessageBox app setting. The setting is split on ';' into
 * an assembly file name and a full class name, and ObjectHelper creates the instance relative to
 * the application directory.
 */
using System;
using System.ComponentModel;
using System.Configuration;

namespace MVVM.ViewModels
{
    public class PresenterBase : INotifyPropertyChanged
    {
        public IMessageBox MessageBox { get; set; }
        public PresenterBase()
        {
            // This is a virtual call from the constructor, so an override runs before the derived
            // class's constructor body.
            LoadMessageBoxProvider();
        }
        protected virtual void LoadMessageBoxProvider()
        {
            string msgConfig = ConfigurationManager.AppSettings["SelectedViewsMessageBox"];
            // A blank setting, or one without ';', leaves MessageBox null; errors from
            // ObjectHelper propagate out of the constructor.
            if (string.IsNullOrWhiteSpace(msgConfig))
                return;
            string[] ass = msgConfig.Split(';');
            if (ass.Length < 2)
                return;
            this.MessageBox = ObjectHelper.CreateNewObject<IMessageBox>(ass[0], ass[1]);
        }

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }

        #endregion
    }
}
