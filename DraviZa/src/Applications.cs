/*
 * Keeps a registry of named programs, each a page type with an orientation and a default flag, and
 * swaps the chosen one into a ContentView host. Setting Programs rebuilds the main page's menu
 * from the registry, leaving out the sign-in and blank pages. RunProgram by name turns an empty or
 * unknown name into the default and records it as the current program. It then sets the
 * orientation, creates the page type by reflection and puts it into the load area, hiding the
 * previous content. Exceptions are written to the console and give a null result.
 */
using DraviZa.Views;
using DraviZa.Views._Standard.Menu;
using Globals;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Utils;
using Xamarin.Forms;

namespace DraviZa
	{
	public static class Applications
		{
		public const string SIGN_IN = "SignIn";
		public const string BLANK_PAGE = "BlankPage";
		public const string DELIVERIES_LOADER = "Pickups & Deliveries";
		/// <summary>
		/// Host used by the single-argument RunProgram; while it is null that overload returns
		/// null.
		/// </summary>
		public static ContentView LoadArea;
		public static string CurrentProgram = "";

		public static ContentPage MainContentPage;

		/// <summary>
		/// With no main page view model instance, setting is ignored and getting returns false.
		/// </summary>
		public static bool ShowMenu
			{
			set
				{
				if (MainPageViewModel.Instance != null)
					{
					MainPageViewModel.Instance.MenuVisible = value;
					}
				}
			get { return MainPageViewModel.Instance != null && MainPageViewModel.Instance.MenuVisible; }
			}

		public class MenuEntry
			{
			public String Text { get; set; } = "";
			public string Id = "";
			}
		public class Program
			{
			public bool Default;
			/// <summary>
			/// Must be a ContentView type with a public parameterless constructor, because
			/// RunProgram creates it with Activator.CreateInstance and casts the result.
			/// </summary>
			public Type PageType;
			public Globals.Orientation.ORIENTATION Orientation = Globals.Orientation.ORIENTATION.PORTRAIT;
			}

		private static Dictionary<string, Applications.Program> _Programs = null;
		public static Dictionary<string, Applications.Program> Programs
			{
			// Menu entries follow the dictionary's enumeration order, and each Text is looked up
			// in the resources by the program name. Assigning null clears the registry but leaves
			// the current menu items in place.
			set
				{
				_Programs = value;
				if (value != null)
					{
					var entries = new ObservableCollection<Applications.MenuEntry>();
					foreach (var p in value)
						{
						var PgmName = p.Key;
						if ((PgmName != BLANK_PAGE) && (PgmName != SIGN_IN))
							{
							var entry = new MenuEntry { Id = PgmName, Text = Globals.Resources.GetStringResource(PgmName) };
							entries.Add(entry);
							}
						}
					if (MainPageViewModel.Instance != null)
						{
						MainPageViewModel.Instance.MenuItemsSource = entries;
						}
					}
				}
			get { return _Programs; }
			}

		public static void Kill()
			{
			Process.GetCurrentProcess().Kill();
			}

		public static ContentView RunProgram(ContentView loadArea, Type pgm)
			{
			if (loadArea != null && pgm != null)
				{
				try
					{
					// A constructor exception or a failed cast is caught below, so the caller gets
					// null instead of a page.
					return RunProgram(loadArea, (ContentView)Activator.CreateInstance(pgm));
					}
				catch (Exception ex)
					{
					Console.WriteLine(ex);
					}
				}
			return null;
			}

		/// <summary>
		/// An empty or whitespace name loads the default program, and an unknown name falls back to
		/// it too. If neither the name nor the default is registered nothing is loaded and null is
		/// returned.
		/// </summary>
		public static ContentView RunProgram(ContentView loadArea, string pgmName)
			{
			if (loadArea != null)
				{
				try
					{
					if (Strings.IsNullOrWhiteSpace(pgmName))
						{
						pgmName = GetDefaultProgram();
						}
					Program pgm;
					// A missing key and a key registered with a null Program are both treated as
					// unknown.
					if (Programs != null && Programs.TryGetValue(pgmName, out pgm) && pgm != null)
						{
						CurrentProgram = pgmName;
						// Sign-in is not stored as LastProgram and does not replace the program
						// description shown on the main page.
						if (pgmName != SIGN_IN)
							{
							var SaveSettings = new SaveSettingsViewModel();
							SaveSettings.LastProgram = pgmName;

							if (MainPageViewModel.Instance != null)
								{
								MainPageViewModel.Instance.CurrentProgramDescription = Globals.Resources.GetStringResource(pgmName);
								}
							}
						Globals.Orientation.LayoutDirection = pgm.Orientation;
						return RunProgram(loadArea, pgm.PageType);
						}
					else if (GetDefaultProgram() != pgmName)
						{
						// Retries once with the default. The inequality check ends the recursion:
						// if no entry is flagged Default and BLANK_PAGE is not registered, the
						// retry for BLANK_PAGE falls through and returns null.
						return RunProgram(loadArea, GetDefaultProgram());
						}
					}
				catch (Exception ex)
					{
					Console.WriteLine(ex);
					}
				}
			return null;
			}

		public static ContentView RunProgram(string pgmName)
			{
			return RunProgram(LoadArea, pgmName);
			}

		/// <summary>
		/// Turns off the trip count and hides the old content before swapping in the new page. The
		/// page is returned even if one of these steps threw.
		/// </summary>
		static private ContentView RunProgram(ContentView loadArea, ContentView program)
			{
			try
				{
				if (MainPageViewModel.Instance != null)
					{
					MainPageViewModel.Instance.ShowTripCount = false;
					}

				var old = loadArea.Content;
				if (old != null)
					{
					old.IsVisible = false;
					}
				loadArea.Content = program;
				program.HorizontalOptions = LayoutOptions.FillAndExpand;
				program.VerticalOptions = LayoutOptions.FillAndExpand;
				}
			catch (Exception ex)
				{
				Console.WriteLine(ex);
				}
			return program;
			}

		/// <summary>
		/// Returns the first entry flagged Default in enumeration order. When none is flagged or
		/// there is no registry, it returns BLANK_PAGE whether or not that name is registered.
		/// </summary>
		static private string GetDefaultProgram()
			{
			if (Programs != null)
				{
				foreach (var d in Programs)
					{
					if (d.Value.Default)
						{
						return d.Key;
						}
					}
				return BLANK_PAGE;
				}

			return BLANK_PAGE;
			}

		}
	}
