using System.ComponentModel;

namespace VelraLia.DalveTro.ViewModel
{
    /// <summary>
    /// Base of every view model: tells the bound views that a property changed
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised when a property of the view model changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the property argPropertyName
        /// </summary>
        protected void OnPropertyChanged(string argPropertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(argPropertyName));
            }
        }
    }
}
