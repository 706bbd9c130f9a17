/*
 * Base for change-notifying types. It raises PropertyChanged from an explicit name, the caller's
 * member name or a property lambda, and SetProperty combines compare, store, dirty flag and
 * notification in one call.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    public class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        /// <summary>
        /// IsDirty is excluded from binary, XML, data-contract and EF mapping, so it is never
        /// persisted; only SetProperty sets it to true, and nothing here resets it.
        /// </summary>
        [NonSerialized]
        private bool _isDirty = false;

        [XmlIgnore]
        [IgnoreDataMember]
        [NotMapped] // <-- this is important for EF6
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            protected set
            {
                _isDirty = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChangedEvent([CallerMemberName] string propertyName = null)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Takes the name from a lambda such as () =&gt; Key, giving "Key"; a body that is not a
        /// plain member access, such as () =&gt; Key + 1, throws ArgumentException.
        /// </summary>
        protected virtual void OnPropertyChanged<T>(Expression<Func<T>> selectorExpression)
        {
            if (selectorExpression == null)
                throw new ArgumentNullException(nameof(selectorExpression));
            var body = selectorExpression.Body as MemberExpression;
            if (body == null)
                throw new ArgumentException("The body must be a member expression");
            RaisePropertyChangedEvent(body.Member.Name);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            RaisePropertyChangedEvent(propertyName);
        }

        /// <summary>
        /// Returns false and raises nothing when object.Equals finds the values equal; otherwise
        /// stores the value, marks the object dirty, raises for the calling property and returns
        /// true.
        /// </summary>
        protected bool SetProperty<TProp>(ref TProp storage, TProp value, [CallerMemberName] string propertyName = null)
        {
            if (object.Equals(storage, value))
                return false;

            storage = value;

            IsDirty = true;

            // Call OnPropertyChanged whenever the property is updated
            this.OnPropertyChanged(propertyName);

            return true;
        }
    }
}
