// Stand-in for the Android screen and input devices: after each command the visible page is
// printed as text with its elements numbered, and commands from standard input tap, type, select,
// check, draw, answer prompts, press keys, give GPS fixes and camera photos.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.Views;
using View = Xamarin.Forms.View;
using Android.Views.InputMethods;
using SignaturePad.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace AndroidHost
{
	public static class Screen
	{
		/// <summary>
		/// What each number on the screen stands for: an element, or a row of a list.
		/// </summary>
		private static readonly List<(Element Element, int Row)> Numbered = new List<(Element, int)>();

		public static string Render(bool consume = true) => Host.Invoke(() =>
		{
			var Text = new StringBuilder();
			lock (Phone.Events)
			{
				foreach (var Event in Phone.Events)
					Text.AppendLine($"({Event})");
				if (consume)
					Phone.Events.Clear();
			}
			Numbered.Clear();
			if (Application.Current?.MainPage is Page Page)
				Walk(Page, Text);
			if (Phone.InputMethodManager.Shown != null)
				Text.AppendLine("(keyboard shown)");
			lock (Host.Prompts)
			{
				foreach (var Prompt in Host.Prompts)
					Text.AppendLine($"** {Prompt.Title}: {Prompt.Message} " + string.Join(" ", Prompt.Buttons.Select((b, i) => $"[{i + 1}] {b}")));
			}
			return Text.ToString();
		});

		private static void Line(StringBuilder text, Element element, string line, int row = -1)
		{
			Numbered.Add((element, row));
			text.AppendLine($"{Numbered.Count}. {line}");
		}

		private static void Walk(Element element, StringBuilder text)
		{
			if (element is VisualElement { IsVisible: false })
				return;
			var Disabled = element is VisualElement { IsEnabled: false } ? " (disabled)" : "";
			switch (element)
			{
				case Label Label when !string.IsNullOrEmpty(Label.Text ?? Label.FormattedText?.ToString()):
					Line(text, Label, Label.Text ?? Label.FormattedText.ToString());
					return;
				case Entry Entry:
					Line(text, Entry, $"[{(Entry.IsPassword ? new string('*', Entry.Text?.Length ?? 0) : Entry.Text)}] {Entry.Placeholder}{Disabled}");
					return;
				case Editor Editor:
					Line(text, Editor, $"[{Editor.Text}] {Editor.Placeholder}{Disabled}");
					return;
				case Button Button:
					Line(text, Button, $"<{Button.Text}>{Disabled}");
					return;
				case ImageButton ImageButton:
					Line(text, ImageButton, $"<{Title(ImageButton.Source)}>{Disabled}");
					return;
				case Image Image:
					Line(text, Image, $"({Title(Image.Source)})");
					return;
				case CheckBox CheckBox:
					Line(text, CheckBox, CheckBox.IsChecked ? "[x]" : "[ ]");
					return;
				case Switch Switch:
					Line(text, Switch, Switch.IsToggled ? "(on)" : "(off)");
					return;
				case Picker Picker:
					Line(text, Picker, $"{Picker.Title}: {Picker.SelectedItem} {{{string.Join(" | ", Picker.Items.Select((item, i) => $"{i}={item}"))}}}");
					return;
				case ListView List:
					var Cells = ((ITemplatedItemsView<Cell>)List).TemplatedItems;
					for (var Row = 0; Row < Cells.Count; Row++)
						Line(text, List, "- " + CellText(Cells[Row]), Row);
					return;
				case ItemsView Collection:
					var Rows = Collection.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
					for (var Row = 0; Row < Rows.Count; Row++)
						Line(text, Collection, "- " + ItemText(Collection, Rows[Row]), Row);
					return;
				case SignaturePadView Pad:
					Line(text, Pad, $"[signature: {Pad.Strokes.Count()} strokes]{Disabled}");
					return;
			}
			if (element is View { GestureRecognizers.Count: > 0 } Tappable && element is not Layout)
				Line(text, Tappable, "<" + string.Join(" ", Tappable.Descendants().OfType<Label>().Select(l => l.Text)) + ">");
			foreach (var Child in ((IElementController)element).LogicalChildren)
				Walk(Child, text);
		}

		/// <summary>
		/// An image is described by the Title text of its PNG.
		/// </summary>
		private static string Title(ImageSource source)
		{
			if (source is not StreamImageSource { Stream: not null } Stream)
				return "image";
			using var Bytes = new System.IO.MemoryStream();
			Stream.Stream(CancellationToken.None).Result.CopyTo(Bytes);
			var Png = Encoding.Latin1.GetString(Bytes.ToArray());
			var At = Png.IndexOf("tEXtTitle\0", StringComparison.Ordinal);
			return At < 0 ? "image" : Png.Substring(At + 10, BitConverter.ToInt32(Bytes.ToArray().Skip(At - 4).Take(4).Reverse().ToArray()) - 6);
		}

		/// <summary>
		/// A row of a collection is its item template filled with the item: the text of its
		/// visible labels.
		/// </summary>
		private static string ItemText(ItemsView collection, object item)
		{
			var Template = collection.ItemTemplate is DataTemplateSelector Selector ? Selector.SelectTemplate(item, collection) : collection.ItemTemplate;
			if (Template?.CreateContent() is not View Row)
				return item.ToString();
			Row.Parent = collection;
			Row.BindingContext = item;
			return string.Join(" | ", Row.Descendants().Prepend(Row).OfType<Label>().Where(l => l.IsVisible && !string.IsNullOrEmpty(l.Text)).Select(l => l.Text));
		}

		private static string CellText(Cell cell) => cell switch
		{
			TextCell Text => $"{Text.Text} {Text.Detail}".Trim(),
			ViewCell View => string.Join(" | ", View.View.Descendants().Prepend(View.View).OfType<Label>().Where(l => l.IsVisible).Select(l => l.Text)),
			_ => cell.ToString()
		};

		/// <summary>
		/// Carries out one command; returns false for quit.
		/// </summary>
		public static bool Execute(string command)
		{
			var Words = command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (Words.Length == 0)
				return true;
			(Element Element, int Row) Target() => Numbered[int.Parse(Words[1]) - 1];
			switch (Words[0])
			{
				case "quit":
					return false;
				case "wait":
					Thread.Sleep((int)(double.Parse(Words.ElementAtOrDefault(1) ?? "1", CultureInfo.InvariantCulture) * 1000));
					break;
				case "tap":
					var (Tapped, Row) = Target();
					Host.Invoke(() => Tap(Tapped, Row));
					break;
				case "type":
					var Typed = Target().Element;
					Host.Invoke(() =>
					{
						Tap(Typed, -1);
						if (Typed is Entry Entry)
						{
							Entry.Text = Words.ElementAtOrDefault(2) ?? "";
							// The whole text is set at once and Completed is raised right after it
							// on every type command. On a device, Xamarin.Forms raises TextChanged
							// as each character is typed and raises Completed only when the user
							// presses the return key.
							Entry.SendCompleted();
						}
						else
							((Editor)Typed).Text = Words.ElementAtOrDefault(2) ?? "";
					});
					break;
				case "select":
					var Picker = (Picker)Target().Element;
					Host.Invoke(() => Picker.SelectedIndex = int.Parse(Words[2]));
					break;
				case "check":
					var Checked = Target().Element;
					Host.Invoke(() =>
					{
						if (Checked is CheckBox CheckBox)
							CheckBox.IsChecked = !CheckBox.IsChecked;
						else
							((Switch)Checked).IsToggled = !((Switch)Checked).IsToggled;
					});
					break;
				case "answer":
					Host.Answer(int.Parse(Words[1]) - 1);
					break;
				case "key":
					Key(command.Trim().Substring(4));
					break;
				case "gps":
					Phone.LocationManager.Fix(double.Parse(Words[1], CultureInfo.InvariantCulture), double.Parse(Words[2], CultureInfo.InvariantCulture));
					break;
				case "photo":
					Xamarin.Essentials.MediaPicker.NextPhoto = Words.Length > 1 ? command.Trim().Substring(6) : null;
					break;
				case "draw":
					var Pad = (SignaturePadView)Target().Element;
					var Stroke = Words[2].Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(','))
						.Select(p => new Point(double.Parse(p[0], CultureInfo.InvariantCulture), double.Parse(p[1], CultureInfo.InvariantCulture))).ToArray();
					Host.Invoke(() => Pad.Strokes = Pad.Strokes.Append(Stroke).ToList());
					break;
				default:
					Console.WriteLine("commands: tap N | type N TEXT | select N INDEX | check N | answer K | key Back|L1|R1|TEXT | gps LAT LON | photo FILE | draw N X,Y X,Y ... | wait [SECONDS] | quit");
					break;
			}
			return true;
		}

		private static void Tap(Element element, int row)
		{
			switch (element)
			{
				case VisualElement { IsEnabled: false }:
					break;
				case ListView List:
					var Cells = ((ITemplatedItemsView<Cell>)List).TemplatedItems;
					List.NotifyRowTapped(row, Cells[row]);
					break;
				case SelectableItemsView Collection:
					Collection.SelectedItem = Collection.ItemsSource.Cast<object>().ElementAt(row);
					break;

				case Button Button:
					((IButtonController)Button).SendClicked();
					break;
				case ImageButton ImageButton:
					ImageButton.SendClicked();
					break;
				case CheckBox CheckBox:
					CheckBox.IsChecked = !CheckBox.IsChecked;
					break;
				case InputView Input:
					Input.Focus();
					var Control = (Renderers.Of(Input) as EntryRenderer)?.Control;
					Phone.InputMethodManager.ShowSoftInput(Control, ShowFlags.Implicit);
					Control?.RequestFocus();
					Control?.PerformClick();
					break;
				// A Switch or a Picker also falls through to here, so tapping one only fires the
				// tap gestures of the element or its nearest ancestor that has them. On a device,
				// a tap toggles the Switch or opens the Picker's list.
				case View View:
					while (View.Parent is View Parent && !View.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
						View = Parent;
					foreach (var Gesture in View.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
						Gesture.SendTapped(View);
					break;
			}
		}

		/// <summary>
		/// Back, L1 and R1 are keys of their own; other text is typed a character at a time.
		/// </summary>
		private static void Key(string keys)
		{
			var Events = keys switch
			{
				"Back" => new[] { new KeyEvent(KeyEventActions.Down, Keycode.Back) },
				"L1" => new[] { new KeyEvent(KeyEventActions.Down, Keycode.ButtonL1) },
				"R1" => new[] { new KeyEvent(KeyEventActions.Down, Keycode.ButtonR1) },
				_ => keys.Select(c => new KeyEvent(KeyEventActions.Down, Keycode.Unknown, c)).ToArray()
			};
			// Each key is sent as a single Down event with no Up event after it. On Android, a key
			// press is dispatched as a Down event followed by an Up event.
			foreach (var Event in Events)
				Host.Invoke(() => Phone.Activity?.DispatchKeyEvent(Event));
		}

		/// <summary>
		/// Starts the app's main activity and runs the screen until quit, or until the activity
		/// finishes.
		/// </summary>
		public static void Run(Assembly app)
		{
			Host.StartLoop();
			Phone.Launch(app.GetTypes().Single(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true));
			string Command = "";
			do
			{
				Settle();
				Console.Write(Render());
				if (Phone.Finished)
					break;
				Console.Write("> ");
				Command = Console.ReadLine();
				if (Command == null)
					break;
			} while (TryExecute(Command));
		}

		/// <summary>
		/// Waits until the screen stays the same for half a second, five seconds at most.
		/// </summary>
		private static void Settle()
		{
			var Last = "";
			for (var Waited = 0; Waited < 5000; Waited += 250)
			{
				Thread.Sleep(250);
				var Now = Render(false);
				if (Now == Last && Waited >= 500)
					return;
				Last = Now;
			}
		}

		private static bool TryExecute(string command)
		{
			try
			{
				return Execute(command);
			}
			catch (Exception e) when (e is FormatException or ArgumentException or InvalidCastException or IndexOutOfRangeException or NullReferenceException)
			{
				Console.WriteLine($"(cannot do that: {e.Message})");
				return true;
			}
		}
	}
}
