using System.Collections.Generic;
using System.ComponentModel;

namespace Ixdenex.bas.NetData
{
    /// <summary>
    /// A model value that reports its changes. Setting the value it already holds raises nothing,
    /// so handlers that write values back do not loop.
    /// </summary>
    public class NotifyValue<T> : INotifyPropertyChanged
    {
        private T _value;

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value
        {
            get { return _value; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(_value, value))
                {
                    return;
                }
                _value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }
    }
}
