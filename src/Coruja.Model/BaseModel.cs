/*
 * Shared base for the model classes that raise change notifications. Subclass setters call
 * OnPropertyChanged, which goes through notifyPropertyChanged to the PropertyChanged event, so
 * bound views refresh.
 */
using System.ComponentModel;

namespace Coruja.Model
{
    public class BaseModel : INotifyPropertyChanged
    {
        public string Password { get; set; }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The Conditional attribute removes every call to this check from non-DEBUG builds, so a
        /// misspelled property name trips an assertion only while debugging.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        void checkIfPropertyNameExists(string propertyName)
        {
            var type = GetType();

            System.Diagnostics.Debug.Assert(type.GetProperty(propertyName) != null, propertyName + " propriedade não encontrada : " + type.FullName);
        }

        public void notifyPropertyChanged(string propertyName)
        {
            checkIfPropertyNameExists(propertyName);

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(string propertyName) { notifyPropertyChanged(propertyName); }

        #endregion
    }
}
