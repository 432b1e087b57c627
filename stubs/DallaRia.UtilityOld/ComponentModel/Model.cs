// Stand-in for the DallaRia utility library's view model base and ComponentHelper.
using System.ComponentModel;

namespace DallaRia.UtilityOld.ComponentModel
{
    /// <summary>
    /// Base of the view models. Bound controls re-read a property when it is notified.
    /// </summary>
    public abstract class Model : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies every property, so all bindings re-read the model.
        /// </summary>
        public void OnChanged()
        {
            OnPropertyChanged(string.Empty);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public static class ComponentHelper
    {
        /// <summary>
        /// True inside the forms designer. Works before any component is sited, e.g. in a
        /// constructor.
        /// </summary>
        public static bool IsDesigntime()
        {
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }
    }
}
