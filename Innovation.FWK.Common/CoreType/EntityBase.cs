using System.ComponentModel;
using System.Runtime.Serialization;

namespace Innovation.FWK.Common.CoreType
{
    /// <summary>
    /// 实体类型基类
    /// </summary>
    /// <create>2014-09-12</create>
    /// <log date="2014-09-12">创建类</log>
    /// <seealso cref="System.Object" />
    [DataContract]
    [System.Serializable]
    public class EntityBase : INotifyPropertyChanged
    {
        /// <summary>
        /// The property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                // The name is passed on unchecked. In WPF bindings, a null or empty name signals
                // that every property changed.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
