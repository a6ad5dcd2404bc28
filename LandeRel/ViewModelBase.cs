using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LandeRel
{
    /// <summary>
    /// Base of the view models: a property set through SetProperty tells its bindings when it changes.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
