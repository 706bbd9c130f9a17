/*
 * Drives the FluentValidation validators of the shop's address, account, contact, login and order
 * forms. Each test builds a model that passes and lets Check apply the case's property changes by
 * reflection and collect the error messages in the order they are reported. Expect then compares
 * them with the expected '|'-joined string. The constructor puts a key-returning Language into the
 * static ViewModelBase.LanguageService, which RowViewModelTests sets the same way, so validators
 * that read texts from it give bare keys.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Shop.API.Controllers.Validation;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Utils.Base.Services;
using Jaldazo.UtilsStd.Enums;
using Xunit;

namespace Jaldazo.Shop.ViewModels.Tests
{
    /// <summary>
    /// Each validator through Validate: a valid model, then one change per case and the messages it
    /// gives. The localizer marks its texts with "T:", the language service returns the key, so
    /// "T:key" is a rule's translated message and a bare key a message the rule takes from the
    /// language service itself.
    /// </summary>
    public class ValidatorTests
    {
        /// <summary>
        /// Both methods ignore the default value, so a rule's fallback text never reaches the
        /// messages and only the key shows after the prefix.
        /// </summary>
        class Localizer : ILocalizer
        {
            public string GetMandatoryTranslation(string key) => "T:" + key;
            public string GetTranslation(string key, string defaultValue) => "T:" + key;
        }

        /// <summary>
        /// Internal so RowViewModelTests can use it too. Texts and Translations stay empty, and
        /// ReadTexts loads nothing.
        /// </summary>
        internal class Language : ILanguageService
        {
            public List<AppTranslation> Texts { get; } = new List<AppTranslation>();
            public IDictionary<string, string> Translations { get; } = new Dictionary<string, string>();
            public void ReadTexts(List<int> languages) { }
            public string GetTranslation(string key) => key;
        }

        /// <summary>
        /// Holds no state, so every validator shares the one instance.
        /// </summary>
        static readonly ILocalizer L = new Localizer();

        /// <summary>
        /// xUnit makes a new instance for each test, so the static service is set again before
        /// every case.
        /// </summary>
        public ValidatorTests()
        {
            ViewModelBase.LanguageService = new Language();
        }

        /// <summary>
        /// Sets the changes (property path, value, ...) on the model and returns the messages.
        /// </summary>
        static string[] Check<T>(IValidator<T> validator, T model, object[] changes)
        {
            // changes holds property path and value pairs, so the loop steps by two. An odd length
            // makes the last changes[i + 1] throw IndexOutOfRangeException. With "Email", e,
            // "Password", p the loop runs twice.
            for (int i = 0; i < changes.Length; i += 2)
            {
                object target = model;
                var path = ((string)changes[i]).Split('.');
                // Walks every segment but the last: for "Order.IdShippingUserAddress", target
                // becomes the Order property's value and the last segment is set on it. A
                // misspelled property name or a null object on the way throws
                // NullReferenceException.
                foreach (var name in path.Take(path.Length - 1))
                    target = target.GetType().GetProperty(name).GetValue(target);
                target.GetType().GetProperty(path.Last()).SetValue(target, changes[i + 1]);
            }
            // Validate runs the rules without throwing. The messages keep the order the validator
            // reports them in, and Expect compares them in that order.
            return validator.Validate(model).Errors.Select(e => e.ErrorMessage).ToArray();
        }

        static void Expect(string expected, string[] messages)
        {
            // A null expected means the model must be valid, so an empty array is expected.
            // Otherwise the string splits on '|', so "a|a" expects the same message twice, in that
            // order.
            Assert.Equal(expected == null ? new string[0] : expected.Split('|'), messages);
        }

        /// <summary>
        /// Sets the name, post code, city and country fields on any address kind to values that
        /// pass, and returns the same instance, so the caller keeps its concrete type and the
        /// fields set in its own initializer.
        /// </summary>
        static T Address<T>(T a) where T : AddressBaseViewModel
        {
            a.Forename = "Anna"; a.Name = "Muster"; a.PostCode = "12345"; a.City = "Berlin"; a.Country = "DE";
            return a;
        }

        /// <summary>
        /// Phone is not set on the base address and passes while empty. The HouseNumberIsRequired
        /// case sets two pairs, and with the flag false a missing house number gives no message.
        /// The bare "Validation_City_not_empty" for " " shows that the city rule treats whitespace
        /// as empty and takes its text from the language service.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Name_not_empty", "Name", null)]
        [InlineData("T:Validation_Name_invalid_format", "Name", "Muster2")]
        [InlineData("T:Validation_ForeName_not_empty", "Forename", null)]
        [InlineData("T:Validation_Forename_invalid_format", "Forename", "Anna!")]
        [InlineData("T:Validation_PostCode_not_empty", "PostCode", null)]
        [InlineData("server", "PostCode", "00000")]
        [InlineData("Validation_City_not_empty", "City", " ")]
        [InlineData("Validation_City_invalid_format", "City", "1 Berlin")]
        [InlineData("Validation_City_invalid_format", "City", "Москва")]
        [InlineData("T:Validation_Country_not_empty", "Country", null)]
        [InlineData(null, "Phone", "+49 (30) 123-456")]
        [InlineData("CommonValidators_ValidatePhoneNumber_Invalid", "Phone", "30 123456")]
        [InlineData("CommonValidators_ValidatePhoneNumber_Invalid", "Phone", "0301")]
        [InlineData("CommonValidators_ValidatePhoneNumber_Invalid", "Phone", "+")]
        [InlineData("T:Validation_Street_not_empty", "Street", null)]
        [InlineData("T:Validation_Street_invalid_format", "Street", "Улица")]
        [InlineData("T:Validation_Housenumber_not_empty", "HouseNumber", null)]
        [InlineData(null, "HouseNumber", null, "HouseNumberIsRequired", false)]
        [InlineData("T:Validation_Housenumber_invalid_format", "HouseNumber", "五")]
        [InlineData("T:Validation_Addition_invalid_format", "Addition", "Кв")]
        public void DefaultAddress(string expected, params object[] changes)
        {
            // The server post code hook is replaced by one that adds a failure only for "00000",
            // so every other post code passes and "server" appears in just one case.
            var validator = new DefaultAddressViewModelValidator(L)
            {
                ServerValidateUserAddressPostCodeFormat = (code, context) => { if (code == "00000") context.AddFailure("server"); }
            };
            // Addition is "" and the valid case expects no message, so an empty addition passes.
            // Street and HouseNumber are set here because Address does not fill them.
            var address = Address(new DefaultAddressViewModel { Street = "Hauptstraße", HouseNumber = "5", Addition = "" });
            Expect(expected, Check(validator, address, changes));
        }

        /// <summary>
        /// The PaketShopNumber rule reports with the house number keys.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Housenumber_not_empty", "PaketShopNumber", null)]
        [InlineData("T:Validation_Housenumber_invalid_format", "PaketShopNumber", "Ж1")]
        public void HermesAddress(string expected, params object[] changes)
        {
            Expect(expected, Check(new HermesAddressViewModelValidator(L), Address(new HermesAddressViewModel { PaketShopNumber = "4711" }), changes));
        }

        /// <summary>
        /// The valid PostNumber "123456" passes, while the five-digit "12345" fails with the
        /// not_correct_format key.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Postnumber_not_empty", "PostNumber", null)]
        [InlineData("T:Validation_Postnumber_not_correct_format", "PostNumber", "12345")]
        [InlineData("T:Validation_Packstation_not_empty", "PackStationNumber", null)]
        [InlineData("T:Validation_Packstation_invalid_format", "PackStationNumber", "Ж")]
        public void PackingStationAddress(string expected, params object[] changes)
        {
            var address = Address(new PackingStationAddressViewModel { PostNumber = "123456", PackStationNumber = "101" });
            Expect(expected, Check(new PackingStationAddressViewModelValidator(L), address, changes));
        }

        /// <summary>
        /// "12a456" fails where "123456" passes, so a letter among the digits is rejected.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Postnumber_not_empty", "PostNumber", null)]
        [InlineData("T:Validation_Postnumber_not_correct_format", "PostNumber", "12a456")]
        [InlineData("T:Validation_PostOffice_not_empty", "PostOfficeNumber", null)]
        [InlineData("T:Validation_PostOffice_invalid_format", "PostOfficeNumber", "Ж")]
        public void PostOfficeAddress(string expected, params object[] changes)
        {
            var address = Address(new PostOfficeAddressViewModel { PostNumber = "123456", PostOfficeNumber = "501" });
            Expect(expected, Check(new PostOfficeAddressViewModelValidator(L), address, changes));
        }

        /// <summary>
        /// A missing PackStationId gives the choose key, not a not_empty key.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Packstation_not_empty", "PackStationNumber", null)]
        [InlineData("T:Validation_Packstation_invalid_format", "PackStationNumber", "Ж")]
        [InlineData("T:Validation_Choose_Packstation_Postnumber", "PackStationId", null)]
        public void AustrianPackingStationAddress(string expected, params object[] changes)
        {
            var address = Address(new AustrianPackingStationAddressViewModel { PackStationNumber = "7", PackStationId = "at-7" });
            Expect(expected, Check(new AustrianPackingStationAddressViewModelValidator(L), address, changes));
        }

        /// <summary>
        /// Unlike the German post office, a one-digit PostNumber "1" passes here, and a bad one
        /// gives the invalid_format key instead of not_correct_format.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Postnumber_not_empty", "PostNumber", null)]
        [InlineData("T:Validation_Postnumber_invalid_format", "PostNumber", "Ж")]
        [InlineData("T:Validation_PostOffice_not_empty", "PostOfficeNumber", null)]
        [InlineData("T:Validation_PostOffice_invalid_format", "PostOfficeNumber", "Ж")]
        [InlineData("T:Validation_Choose_Packstation_Postnumber", "PostOfficeId", null)]
        public void AustrianPostOfficeAddress(string expected, params object[] changes)
        {
            var address = Address(new AustrianPostOfficeAddressViewModel { PostNumber = "1", PostOfficeNumber = "1010", PostOfficeId = "at-1010" });
            Expect(expected, Check(new AustrianPostOfficeAddressViewModelValidator(L), address, changes));
        }

        /// <summary>
        /// A null ServicePointId reports with the same choose key as the Austrian ids.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Choose_Packstation_Postnumber", "ServicePointId", null)]
        [InlineData("T:Validation_ServicePointId_invalid_format", "ServicePointId", "Ж")]
        public void PostNordServicePointAddress(string expected, params object[] changes)
        {
            var address = Address(new PostNordServicePointAddressViewModel { ServicePointId = "sp-1" });
            Expect(expected, Check(new PostNordServicePointAddressViewModelValitador(L), address, changes));
        }

        /// <summary>
        /// The address is checked by the validator of its own kind.
        /// </summary>
        [Fact]
        public void RegisterAddress()
        {
            // The Hermes and PostNord cases give exactly the messages their own validators gave
            // above for a missing PaketShopNumber and ServicePointId.
            var validator = new RegisterAddressViewModelValidator<RegisterAddressViewModel>(L);
            Expect(null, Check(validator, new RegisterAddressViewModel { Address = Address(new DefaultAddressViewModel { Street = "A", HouseNumber = "1" }) }, new object[0]));
            Expect("T:Validation_Housenumber_not_empty", Check(validator, new RegisterAddressViewModel { Address = Address(new HermesAddressViewModel()) }, new object[0]));
            Expect("T:Validation_Choose_Packstation_Postnumber", Check(validator, new RegisterAddressViewModel { Address = Address(new PostNordServicePointAddressViewModel()) }, new object[0]));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Salutation_not_empty", "Gender", default(Genera))]
        [InlineData("T:Validation_ForeName_not_empty", "Forename", null)]
        [InlineData("T:Validation_Forename_invalid_format", "Forename", "Anna1")]
        [InlineData("T:Validation_Name_not_empty", "Name", null)]
        [InlineData("T:Validation_Name_invalid_format", "Name", "Muster1")]
        [InlineData("T:Validation_Email_not_empty", "Email", null)]
        [InlineData("T:Validation_Email_invalid_format|T:Validation_Email_invalid_format", "Email", "anna.example.com")]
        [InlineData("T:Validation_Email_invalid_format", "Email", "a@example.com")]
        [InlineData("T:Validation_Password_not_empty", "Password", null)]
        [InlineData("T:Validation_Password_not_match", "Password", "secret12")]
        [InlineData("T:Validation_Email_Passwort_not_match|T:Validation_Email_Passwort_not_match", "Email", "Anna1@example.com", "Password", "Anna1@example.com")]
        public void RegisterUser(string expected, params object[] changes)
        {
            var user = new RegisterUserViewModel { Gender = Genera.Female, Forename = "Anna", Name = "Muster", Email = "anna@example.com", Password = "Secret12" };
            Expect(expected, Check(new RegisterUserViewModelValidator(L), user, changes));
        }

        /// <summary>
        /// Differs from RegisterUser: a null password passes, "short" still fails the password
        /// rule, and an email equal to the password reports the key only once.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData(null, "Password", null)]
        [InlineData("T:Validation_Salutation_not_empty", "Gender", default(Genera))]
        [InlineData("T:Validation_Name_invalid_format", "Name", "Muster1")]
        [InlineData("T:Validation_Email_not_empty", "Email", null)]
        [InlineData("T:Validation_Password_not_match", "Password", "short")]
        [InlineData("T:Validation_Email_Passwort_not_match", "Email", "Anna1@example.com", "Password", "Anna1@example.com")]
        public void Guest(string expected, params object[] changes)
        {
            var guest = new GuestViewModel { Gender = Genera.Male, Forename = "Max", Name = "Muster", Email = "max@example.com", Password = "Secret12" };
            Expect(expected, Check(new GuestViewModelValidator(L), guest, changes));
        }

        /// <summary>
        /// "ab@c" contains an @ yet still fails the format rule.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Email_not_empty", "Email", null)]
        [InlineData("T:Validation_Email_invalid_format", "Email", "ab@c")]
        public void PasswordForgotten(string expected, params object[] changes)
        {
            Expect(expected, Check(new PasswordForgottenViewModelValidator(L), new PasswordForgottenViewModel { Email = "anna@example.com" }, changes));
        }

        /// <summary>
        /// An empty Phone passes while "phone" fails. The phone message is a bare key, taken from
        /// the language service rather than the localizer. "Anna 2" and "Order #12" fail the format
        /// rules.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData(null, "Phone", "")]
        [InlineData("T:Validation_Name_not_empty", "Name", null)]
        [InlineData("T:Validation_Name_invalid_format", "Name", "Anna 2")]
        [InlineData("T:Validation_Email_not_empty", "Email", null)]
        [InlineData("T:Validation_Email_invalid_format", "Email", "ab@c")]
        [InlineData("T:Validation_Subject_not_empty", "Subject", null)]
        [InlineData("T:Validation_Subject_invalid_format", "Subject", "Order #12")]
        [InlineData("T:Validation_Message_not_empty", "Message", null)]
        [InlineData("CommonValidators_ValidatePhoneNumber_Invalid", "Phone", "phone")]
        public void ContactForm(string expected, params object[] changes)
        {
            var form = new ContactFormViewModel { Name = "Anna", Email = "anna@example.com", Subject = "Delivery", Message = "Where is it?", Phone = "0301234567" };
            Expect(expected, Check(new ContactFormViewModelValidator(L), form, changes));
        }

        /// <summary>
        /// FirstName and LastName report with the same keys as Forename and Name in the other
        /// forms.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Salutation_not_empty", "Gender", default(Genera))]
        [InlineData("T:Validation_ForeName_not_empty", "FirstName", null)]
        [InlineData("T:Validation_Forename_invalid_format", "FirstName", "Anna1")]
        [InlineData("T:Validation_Name_not_empty", "LastName", null)]
        [InlineData("T:Validation_Name_invalid_format", "LastName", "Muster1")]
        [InlineData("T:Validation_Email_not_empty", "Email", null)]
        [InlineData("T:Validation_Email_invalid_format", "Email", "ab@c")]
        public void PersonalData(string expected, params object[] changes)
        {
            var data = new PersonalDataViewModel { Gender = Genera.Inter, FirstName = "Kim", LastName = "Muster", Email = "kim@example.com" };
            Expect(expected, Check(new PersonalDataViewModelValidator(L), data, changes));
        }

        /// <summary>
        /// An empty password is reported as not_empty, while the one-character "x" of the valid
        /// login passes.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Email_not_empty", "Email", null)]
        [InlineData("T:Validation_Email_invalid_format", "Email", "anna.example.com")]
        [InlineData("T:Validation_Password_not_empty", "Password", "")]
        public void Login(string expected, params object[] changes)
        {
            Expect(expected, Check(new ApiLoginValidator(L), new ApiLogin { Email = "anna@example.com", Password = "x" }, changes));
        }

        /// <summary>
        /// The dotted paths set values inside the Order. With Order null only the Order key
        /// appears, so no nested rule reports on the missing order. PaymentMethod NotDefined counts
        /// as no payment method.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("T:Validation_Order_not_empty", "Order", null)]
        [InlineData("T:Validation_ShippingAddress_not_empty", "Order.IdShippingUserAddress", null)]
        [InlineData("T:Validation_PaymentMethod_not_empty", "Order.PaymentMethod", AvailablePayments.NotDefined)]
        public void PlaceOrder(string expected, params object[] changes)
        {
            var placement = new ApiPlaceOrderData { Order = new ApiOrder { IdShippingUserAddress = 3, PaymentMethod = AvailablePayments.PayPal } };
            Expect(expected, Check(new ApiPlaceOrderDataValidator(L), placement, changes));
        }
    }
}
