/*
 * Base class that raises PropertyChanged from property setters only when a value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace talretra.cs.core.net.Models.Helper
{
    public class ObservableObject : INotifyPropertyChanged
    {
        protected bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName] string propertyName = "",
            Action onChanged = null)
        {
            // Uses the type's default equality, so setting an equal value returns false and fires
            // neither onChanged nor any event.
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            onChanged?.Invoke();

            OnPropertyChanged(propertyName);
            // A name that contains the suffix also notifies the name with the suffix removed; for
            // example, Title_AsString255 also raises Title.
            if (propertyName.Contains("_AsString255"))
            {
                OnPropertyChanged(propertyName.Replace("_AsString255", string.Empty));
            }

            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged([CallerMemberName] string propertyName = "") =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
