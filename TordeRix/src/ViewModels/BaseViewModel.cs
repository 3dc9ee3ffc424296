/*
 * Gives every view model change notification. Properties store their value through SetProperty,
 * which compares the old and new value with the type's default equality and raises
 * PropertyChanged, under the caller's property name, only when they differ.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TordeRix.ViewModels
{
    /// <summary>
    /// Base of every view model: property-change notification and the busy flag.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        bool isBusy = false;
        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

        /// <summary>
        /// Returns whether the value changed, so a caller can act only on a real change;
        /// CallerMemberName fills propertyName with the name of the calling property.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;
            backingStore = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The null-conditional call lets this run when no view has subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
