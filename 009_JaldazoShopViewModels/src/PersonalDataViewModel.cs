/*
 * Bindable personal data: first name, last name, email and gender. Each setter raises a change
 * notification only when the value actually changes. CreateGenders supplies the translated gender
 * choices for selection lists. Equality ignores letter case in the three text fields and compares
 * gender exactly, and GetHashCode upper-cases the same fields so that instances differing only in
 * ASCII letter case hash alike.
 */
using System.Collections.Generic;
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.UtilsStd.Enums;

namespace Jaldazo.Shop.ViewModels
{
    public class PersonalDataViewModel : ViewModelBase
    {
        private string _firstName;
        private string _lastName;
        private string _email;

        private Genera _gender;

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (_firstName == value)
                    return;

                _firstName = value;
                RaisePropertyChanged("FirstName");
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (_lastName == value)
                    return;

                _lastName = value;
                RaisePropertyChanged("LastName");
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                if (_email == value)
                    return;

                _email = value;
                RaisePropertyChanged("Email");
            }
        }

        public Genera Gender
        {
            get { return _gender; }
            set
            {
                if (_gender == value)
                    return;

                _gender = value;
                RaisePropertyChanged(nameof(Gender));
            }
        }

        /// <summary>
        /// An iterator: nothing runs until the result is enumerated, and each enumeration calls
        /// GetTranslation again, so names follow the language active at that moment. The order is
        /// always Male, Female, Inter.
        /// </summary>
        public static IEnumerable<ConfigData<Genera>> CreateGenders()
        {
            yield return new ConfigData<Genera>()
            {
                Id = Genera.Male, Name = LanguageService.GetTranslation("PersonalDataViewModel_CreateGenders_ConfigDataMale")
            };

            yield return new ConfigData<Genera>()
            {
                Id = Genera.Female, Name = LanguageService.GetTranslation("PersonalDataViewModel_CreateGenders_ConfigDataFemale")
            };

            yield return new ConfigData<Genera>()
            {
                Id = Genera.Inter, Name = LanguageService.GetTranslation("PersonalDataViewModel_CreateGenders_ConfigDataInter")
            };
        }


        /// <summary>
        /// Reads other's fields directly, so a null argument throws; Equals(object) checks for null
        /// before calling it.
        /// </summary>
        protected bool Equals(PersonalDataViewModel other)
        {
            // Two nulls compare equal, but null and "" do not.
            return string.Equals(_firstName, other._firstName, System.StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(_lastName, other._lastName, System.StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(_email, other._email, System.StringComparison.OrdinalIgnoreCase) && _gender == other._gender;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match is required, so an instance of a derived class never equals a base
            // instance.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((PersonalDataViewModel)obj);
        }

        /// <summary>
        /// The hash is built from the settable fields, so it changes whenever they do. An instance
        /// changed while it sits in a hashed collection is then looked up under a different hash.
        /// </summary>
        public override int GetHashCode()
        {
            // Multiplying by 397 can overflow int; unchecked lets it wrap instead of throwing.
            unchecked
            {
                int hashCode = (_firstName != null ? _firstName.ToUpper().GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_lastName != null ? _lastName.ToUpper().GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_email != null ? _email.ToUpper().GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int)_gender;
                return hashCode;
            }
        }

        public override string ToString()
        {
            // Returns null while no email is set.
            return Email;
        }
    }
}
