using System.Collections.Generic;
using System.ComponentModel;

namespace vspd
{
    /// <summary>
    /// Change notification for the model and the view models.
    /// </summary>
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A null name tells bindings that every property may have changed.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        protected void OnPropertiesChanged(params string[] names)
        {
            foreach (var name in names)
                OnPropertyChanged(name);
        }

        /// <summary>
        /// Stores the value and notifies only when it differs from the old one.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, string name)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            OnPropertyChanged(name);
            return true;
        }
    }
}
