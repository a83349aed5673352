/*
 * Android renderer for ExtendedEntry that applies its padding, font, alignment, placeholder colour
 * and length limit to the native text field, and registers itself as the entry's virtual-keyboard
 * handler. Setup runs once, when the renderer is first attached, and later property changes apply
 * again only the setting that changed. ShowKeyboard and HideKeyboard drive the input method
 * service directly and swallow any exception.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Object = Java.Lang.Object;

[assembly: ExportRenderer(typeof(XamarinAndroidEntry.ExtendedEntry), typeof(XamarinAndroidEntry.Droid.ExtendedEntryRenderer))]

namespace XamarinAndroidEntry.Droid
{
	public class ExtendedEntryRenderer : EntryRenderer, IVirtualKeyboard
	{
		protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
		{
			base.OnElementChanged(e);

			// Runs only on first attachment with a native control, so the click handler is added
			// just once.
			if (e.OldElement == null && Control != null)
			{
				var view = (ExtendedEntry) Element;
				var control = Control;
				control.Click += (_, _) =>
				{
					if (!view.ShowVirtualKeyboardOnFocus)
						HideKeyboard();
				};	
				// Thickness values are truncated to whole pixels on the native control.
				var (l, t, r, b) = view.Padding;
				control.SetPadding((int) l, (int) t, (int) r, (int) b);
				
				control.SetTextIsSelectable(true);
				// Focusing selects all of the text, so typing replaces the existing value.
				control.SetSelectAllOnFocus(true);
				
				SetFont(view);
				SetTextAlignment(view);
				SetPlaceholderTextColor(view);
				SetMaxLength(view);
				view.VirtualKeyboardHandler = this;
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			var view = (ExtendedEntry) Element;
        
			// The two colour checks are independent, while the remaining properties form an
			// else-if chain because a single change names one property.
			if (e.PropertyName == Entry.TextColorProperty.PropertyName) 
				SetTextColor(view);
				
			if (e.PropertyName == ExtendedEntry.PlaceholderTextColorProperty.PropertyName) 
				SetPlaceholderTextColor(view);
				
			if (e.PropertyName == InputView.MaxLengthProperty.PropertyName) 
				SetMaxLength(view);
			else if (e.PropertyName == ExtendedEntry.FontProperty.PropertyName)
				SetFont(view);
			else if (e.PropertyName == ExtendedEntry.XAlignProperty.PropertyName)
				SetTextAlignment(view);
		}

		public ExtendedEntryRenderer(Context context) : base(context)
		{
		}

		/// <summary>
		/// Any other alignment leaves the current gravity unchanged.
		/// </summary>
		void SetTextAlignment(ExtendedEntry view) =>
			Control.Gravity = view.XAlign switch
			{
				Xamarin.Forms.TextAlignment.Center => GravityFlags.CenterHorizontal,
				Xamarin.Forms.TextAlignment.End => GravityFlags.End,
				Xamarin.Forms.TextAlignment.Start => GravityFlags.Start,
				_ => Control.Gravity,
			};

		void SetFont(ExtendedEntry view)
		{
			// A default font here, or a default colour in the two methods below, leaves the
			// platform's styling in place.
			if (view.Font != Font.Default)
			{
				Control.TextSize = view.Font.ToScaledPixel();
				Control.Typeface = view.Font.ToTypeface();
			}
		}
		void SetPlaceholderTextColor(ExtendedEntry view)
		{
			if (view.PlaceholderTextColor != Color.Default)
				Control.SetHintTextColor(view.PlaceholderTextColor.ToAndroid());
		}
		void SetTextColor(ExtendedEntry view)
		{
			if (view.TextColor != Color.Default)
				Control.SetTextColor(view.TextColor.ToAndroid());
		}

		private void SetMaxLength(ExtendedEntry view)
		{
			// Replaces every existing input filter with this one length filter.
			Control.SetFilters(new IInputFilter[] {new InputFilterLengthFilter(view.MaxLength)});
		}

		/// <summary>
		/// Requests focus, then asks the input method to show the keyboard for this field and also
		/// toggles it in forced mode; any exception is discarded.
		/// </summary>
		public void ShowKeyboard()
		{
			try
			{
				if (Control != null)
				{
					Control.RequestFocus();
					(Control.Context?.GetSystemService(Context.InputMethodService) as InputMethodManager)?.ShowSoftInput(Control, ShowFlags.Forced); 
					(Control.Context?.GetSystemService(Context.InputMethodService) as InputMethodManager)?.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Requests focus and an implicit show, then hides the keyboard from this field's window;
		/// any exception is discarded.
		/// </summary>
		public void HideKeyboard()
		{
			try
			{
				if (Control != null)
				{
					Control.RequestFocus();
					(Control.Context?.GetSystemService(Context.InputMethodService) as InputMethodManager)
						?.ShowSoftInput(Control, ShowFlags.Implicit);
					(Control.Context?.GetSystemService(Context.InputMethodService) as InputMethodManager)
						?.HideSoftInputFromWindow(Control.WindowToken, HideSoftInputFlags.None);
				}
			}
			catch
			{
			}
		}
	}
}
