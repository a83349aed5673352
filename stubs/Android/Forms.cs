// Stand-in for Xamarin.Forms.Platform.Android (and the Android build of Xamarin.Essentials): the
// activity that loads the application, Forms.Init, and the renderers that the app exports, whose
// native controls are stand-ins; nothing is drawn.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Content;
using AndroidHost;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
		{
		}
	}

	public static class Forms
	{
		/// <summary>
		/// The activity and bundle are ignored in this stub, which only starts the host's main
		/// thread and platform services; Xamarin.Forms sets up the Android platform for the given
		/// activity.
		/// </summary>
		public static void Init(Context activity, Android.OS.Bundle bundle) => Host.Start();
	}
}

namespace Xamarin.Essentials
{
	public static class Platform
	{
		/// <summary>
		/// The body is empty in this stub, so the activity is not kept; Xamarin.Essentials stores
		/// it for its APIs to use.
		/// </summary>
		public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle)
		{
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : global::Android.App.Activity
	{
		public static int TabLayoutResource { get; set; }
		public static int ToolbarResource { get; set; }

		public void LoadApplication(Application application) => Host.Load(application);
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public TElement OldElement { get; }
		public TElement NewElement { get; }

		public ElementChangedEventArgs(TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}
	}

	public interface IVisualElementRenderer
	{
		void SetElement(VisualElement element);
	}

	public abstract class ViewRenderer<TView, TNativeView> : global::Android.Views.View, IVisualElementRenderer where TView : View where TNativeView : global::Android.Views.View
	{
		protected ViewRenderer(Context context) : base(context)
		{
		}

		public TNativeView Control { get; private set; }
		public virtual TView Element { get; private set; }

		protected void SetNativeControl(TNativeView control) => Control = control;

		public void SetElement(VisualElement element)
		{
			var Old = Element;
			Element = (TView)element;
			OnElementChanged(new ElementChangedEventArgs<TView>(Old, Element));
			Element.PropertyChanged += OnElementPropertyChanged;
		}

		protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
		{
		}

		protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}
	}

	public class FormsEditText : global::Android.Widget.EditText
	{
		public FormsEditText(Context context) : base(context)
		{
		}
	}

	public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
	{
		public EntryRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
		{
			if (Control == null)
				SetNativeControl(new FormsEditText(Context));
			base.OnElementChanged(e);
		}
	}

	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToAndroid(this Color self) => new global::Android.Graphics.Color(
			((int)(self.A * 255) << 24) | ((int)(self.R * 255) << 16) | ((int)(self.G * 255) << 8) | (int)(self.B * 255));
	}

	public static class FontExtensions
	{
		public static float ToScaledPixel(this Font self) => (float)self.FontSize;
		/// <summary>
		/// Only the family is carried over; Xamarin.Forms also applies the font's bold and italic
		/// attributes when it makes the typeface.
		/// </summary>
		public static global::Android.Graphics.Typeface ToTypeface(this Font self) => new global::Android.Graphics.Typeface { Family = self.FontFamily };
	}

	/// <summary>
	/// The renderers that the loaded assemblies export, made for each view they are for.
	/// </summary>
	public static class Renderers
	{
		private static readonly ConditionalWeakTable<Element, IVisualElementRenderer> Made = new ConditionalWeakTable<Element, IVisualElementRenderer>();

		private static (Type Target, Type Handler)[] Exported;

		public static IVisualElementRenderer Of(Element element) => Made.TryGetValue(element, out var Renderer) ? Renderer : null;

		public static void Attach(Element element)
		{
			Exported ??= AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(a => a.GetCustomAttributes<ExportRendererAttribute>())
				// As in Xamarin.Forms' registrar, HandlerType is the view and TargetType its renderer.
				.Select(a => ((Type)Get(a, "HandlerType"), (Type)Get(a, "TargetType"))).ToArray();
			var Handler = Exported.FirstOrDefault(e => e.Target == element.GetType()).Handler;
			if (Handler != null && Of(element) == null)
			{
				var Renderer = (IVisualElementRenderer)Activator.CreateInstance(Handler, Phone.Activity ?? global::Android.App.Application.Context);
				Made.Add(element, Renderer);
				Renderer.SetElement((VisualElement)element);
			}
		}

		private static object Get(Attribute attribute, string name) => typeof(HandlerAttribute).GetMethod("get_" + name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(attribute, null);
	}
}
