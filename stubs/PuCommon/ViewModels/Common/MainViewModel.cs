// Replacement for the maker's common library: the shared view-model base (property change notification).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace PuCommon.ViewModels.Common
{
    public abstract class MainViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>True inside a visual designer.</summary>
        public bool IsInDesignMode => System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime;

        /// <summary>Sets the field and raises PropertyChanged with the property's name; returns whether the value changed.</summary>
        protected bool SetProperty<T>(Expression<Func<T>> property, ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            RaisePropertyChangedMvvmLight(((MemberExpression)property.Body).Member.Name);
            return true;
        }

        protected void RaisePropertyChangedMvvmLight(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
