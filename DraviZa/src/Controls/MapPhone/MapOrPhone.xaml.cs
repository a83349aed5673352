/*
 * Mirrors the four string settings of a map-or-phone view into a view model that the XAML uses as
 * its binding context. Each bindable property on MapOrPhone has a change callback that copies a
 * new string value into the matching MapPhoneViewModel property. The view model keeps those values
 * and rebuilds the dial button text from the phone number and contact. Model must be fetched from
 * Root after InitializeComponent, because every callback writes through it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XamlViewModel.Xamarin;
using ViewModelsBase;

namespace DraviZa.Controls.MapPhone
{
    /// <summary>
    /// Holds the values the XAML displays, each stored through the base class Get/Set helpers with
    /// an empty string passed as the default.
    /// </summary>
    class MapPhoneViewModel : ViewModelBase
    {
        public string PhoneNumber
        {
            get => Get(() => PhoneNumber, "");
            set => Set(() => PhoneNumber, value);
        }

        public string Address
        {
            get => Get(() => Address, "");
            set => Set(() => Address, value);
        }

        public string CompanyName
        {
            get => Get(() => CompanyName, "");
            set => Set(() => CompanyName, value);
        }

        public string Contact
        {
            get => Get(() => Contact, "");
            set => Set(() => Contact, value);
        }

        /// <summary>
        /// Rebuilds the button text when either the number or the contact changes.
        /// </summary>
        [DependsUpon(nameof(PhoneNumber))]
        [DependsUpon(nameof(Contact))]
        public void WhenPhoneNumberChanges()
        {
            // For PhoneNumber "555" and Contact "Ann" this yields "Dial 555 (Ann)"; with both
            // empty it yields "Dial  ()".
            PhoneButtonText = "Dial " + PhoneNumber + " (" + Contact + ")";
        }
       
        public string PhoneButtonText
        {
            get => Get(() => PhoneButtonText, "");
            set => Set(() => PhoneButtonText, value);
        }
    }

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapOrPhone : ContentView
    {
        public MapOrPhone()
        {
            InitializeComponent();
            // Root is only created by InitializeComponent, so this must come after it; a binding
            // context of another type makes the cast throw, and a missing one leaves Model null.
            Model = (MapPhoneViewModel)Root.BindingContext;
        }

        public string CompanyName
        {
            get => (string)GetValue(CompanyNameProperty);
            set => SetValue(CompanyNameProperty, value);
        }

       /// <summary>
       /// Defaults to an empty string, which matches the view model's default, and binds two-way
       /// unless a binding says otherwise.
       /// </summary>
       public static readonly BindableProperty CompanyNameProperty =
            BindableProperty.Create(
                propertyName: "CompanyName",
                returnType: typeof(string),
                declaringType: typeof(MapOrPhone),
                defaultValue: "",
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: CompanyNamePropertyChanged
            );

        /// <summary>
        /// Runs after the stored value changes; a non-string value such as null fails the pattern
        /// test, so the view model keeps its previous CompanyName.
        /// </summary>
        static void CompanyNamePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {

            var castBindable = bindable as MapOrPhone;
            if (castBindable == null)
            {
                return;
            }

            if (newValue is string value)
            {
                castBindable.Model.CompanyName = value;
            }
        }

        public string Contact
        {
            get => (string)GetValue(ContactProperty);
            set => SetValue(ContactProperty, value);
        }

        public static readonly BindableProperty ContactProperty =
             BindableProperty.Create(
                 propertyName: "Contact",
                 returnType: typeof(string),
                 declaringType: typeof(MapOrPhone),
                 defaultValue: "",
                 defaultBindingMode: BindingMode.TwoWay,
                 propertyChanged: ContactPropertyChanged
             );

        /// <summary>
        /// Contact also feeds PhoneButtonText through the view model's DependsUpon hook, so a
        /// change here updates the button text as well.
        /// </summary>
        static void ContactPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {

            var castBindable = bindable as MapOrPhone;
            if (castBindable == null)
            {
                return;
            }

            if (newValue is string value)
            {
                castBindable.Model.Contact = value;
            }
        }

        public string PhoneNumber
        {
            get => (string)GetValue(PhoneNumberProperty);
            set => SetValue(PhoneNumberProperty, value);
        }

        public static readonly BindableProperty PhoneNumberProperty =
             BindableProperty.Create(
                 propertyName: "PhoneNumber",
                 returnType: typeof(string),
                 declaringType: typeof(MapOrPhone),
                 defaultValue: "",
                 defaultBindingMode: BindingMode.TwoWay,
                 propertyChanged: PhoneNumberPropertyChanged
             );

        /// <summary>
        /// Same as Contact: a new number flows into the view model and from there into the button
        /// text; null leaves the old number in place.
        /// </summary>
        static void PhoneNumberPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {

            var castBindable = bindable as MapOrPhone;
            if (castBindable == null)
            {
                return;
            }

            if (newValue is string value)
            {
                castBindable.Model.PhoneNumber = value;
            }
        }
        
        /// <summary>
        /// Set once in the constructor and shared by all four change callbacks.
        /// </summary>
        readonly MapPhoneViewModel Model;
        
        public string Address
        {
            get => (string)GetValue(AddressProperty);
            set => SetValue(AddressProperty, value);
        }

        public static readonly BindableProperty AddressProperty =
             BindableProperty.Create(
                 propertyName: "Address",
                 returnType: typeof(string),
                 declaringType: typeof(MapOrPhone),
                 defaultValue: "",
                 defaultBindingMode: BindingMode.TwoWay,
                 propertyChanged: AddressPropertyChanged
             );

        /// <summary>
        /// Copies only string values, so setting Address to null keeps the last address in the view
        /// model.
        /// </summary>
        static void AddressPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {

            var castBindable = bindable as MapOrPhone;
            if (castBindable == null)
            {
                return;
            }

            if (newValue is string value)
            {
                castBindable.Model.Address = value;
            }
        }

    }
}
