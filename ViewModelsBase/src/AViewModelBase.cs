/*
 * Keeps view-model property values in the inherited DynamicDictionary, keyed by property name, and
 * builds reflection maps once in the constructor. Init maps the public read-write properties
 * declared on the concrete type and stores their starting values as defaults. It then loads
 * properties marked Setting from JSON text supplied by a load callback, and links public methods
 * carrying DependsUpon attributes to the property names they watch. Set stores a changed value and
 * raises a change either at once or after a per-property debounce. A raise runs the dependent
 * methods, calls OnPropertyChanged and schedules the stateChanged callback through a 100 ms
 * Refresh timer. SaveSettings writes the settings back through a save callback, and the finalizer
 * calls it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.Timers;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;
using System.Threading.Tasks;
using Utils;

namespace ViewModelsBase
{
	public abstract class AViewModelBase: Utils.DynamicDictionary
	{
		/// <summary>
		/// Marks a property to be loaded and saved. Settings are keyed by the property name,
		/// because GetAttributeMap keys on that name.
		/// </summary>
		[AttributeUsage(AttributeTargets.Property)]
		protected class SettingAttribute : Attribute
		{
			public string SettingName { get; set; } = "";
		}

		/// <summary>
		/// Marks a property whose dependent methods run once during Init, through
		/// InvokeInitialiseEvents.
		/// </summary>
		[AttributeUsage(AttributeTargets.Property)]
		protected class InvokeChangeOnInitialise : Attribute { }
		/// <summary>
		/// Delay is in milliseconds. It becomes the interval of the System.Timers.Timer that
		/// RaisePropertyChangedDelayed uses to debounce raises for that property.
		/// </summary>
		[AttributeUsage(AttributeTargets.Property)]	
		protected class DelayChangeNotification: Attribute
		{
			public int Delay { get; set; }
		}

		/// <summary>
		/// The stateChanged callback. It is invoked from RefreshTimer's Elapsed handler, on a timer
		/// thread and not through Dispatcher.
		/// </summary>
		private readonly Action _Refresh;
		private System.Timers.Timer RefreshTimer;
		private readonly object RefreshTimerLock = new object();
		/// <summary>
		/// A counter, so nested disable/enable pairs balance. For example, setting true twice and
		/// false once leaves events still disabled.
		/// </summary>
		private int _DisableEvents = 0;
		/// <summary>
		/// Maps a property name to the methods that run when that property is raised.
		/// </summary>
		private readonly IDictionary<string, List<Method>> PropertyToDependsUponMethodMap = new Dictionary<string, List<Method>>();
		private readonly IDictionary<string, List<Method>> DependsUponMethodMap = new Dictionary<string, List<Method>>();
		/// <summary>
		/// Maps a method name to its pending one-shot timer, so a delayed method has at most one
		/// timer waiting.
		/// </summary>
		private readonly IDictionary<string, System.Threading.Timer> ActiveDelayMap = new Dictionary<string, System.Threading.Timer>();

		/// <summary>
		/// When set, method invocations, change notifications and BeforeSaveSettings are passed to
		/// it as actions instead of being run inline.
		/// </summary>
		public Action<Action> Dispatcher;
		/// <summary>
		/// Each call restarts a 100 ms one-shot timer, so a burst of calls yields one callback. For
		/// example, calls at 0, 50 and 120 ms give a single callback at about 220 ms. Nothing
		/// happens when there is no stateChanged callback.
		/// </summary>
		public void Refresh()
		{
			lock (RefreshTimerLock)
			{
				if (_Refresh != null)
				{
					if (RefreshTimer == null)
					{
						RefreshTimer = new System.Timers.Timer(100) { AutoReset = false };
						RefreshTimer.Elapsed += delegate {
							_Refresh?.Invoke();
						};
					}
					RefreshTimer.Stop();
					RefreshTimer.Start();
				}
			}
		}

		private IEnumerable<MethodInfo> _MethodInfos;
		private IEnumerable<MethodInfo> MethodInfos => _MethodInfos ??= GetType().GetMethods().ToList();
		/// <summary>
		/// Takes only public, non-special methods declared directly on the runtime type, which
		/// leaves out property accessors and base-class methods. Overloads collapse to the first
		/// method found for each name.
		/// </summary>
		private void MapMethods() 
		{
			var FullName = GetType().FullName;
			this.MethodMap = MethodInfos.Where(M => !M.IsSpecialName && M.IsPublic && M.DeclaringType!=null && M.DeclaringType.FullName == FullName).GroupBy(M => M.Name).Select(G => G.First()).ToDictionary(method => method.Name, method => method);
		}
		protected IDictionary<string, MethodInfo> MethodMap = new Dictionary<string, MethodInfo>();
		/// <summary>
		/// Attributes are sorted by Delay, largest first, and that largest delay is used for every
		/// dependency of the method. For example, a method with DependsUpon("A") and
		/// DependsUpon250("B") runs 250 ms after a change to either A or B.
		/// </summary>
		private void MapDependsUpon()  
		{
			foreach (var method in this.MethodMap)
			{
				var MethodInfo = method.Value;

				var attributes = MethodInfo.GetCustomAttributes(typeof(DependsUponAttribute), true).Cast<DependsUponAttribute>().OrderByDescending(A => A.Delay).ToList();
				if (attributes.Count > 0)
				{
					var delay = attributes[0].Delay;
					var MethodName = MethodInfo.Name;

					if (!DependsUponMethodMap.TryGetValue(MethodName, out var requiredBy))
					{
						DependsUponMethodMap.Add(MethodName, requiredBy = new List<Method>());
					}
					foreach (var attribute in attributes)
					{
						var Name = attribute.DependencyName;
						if (!PropertyToDependsUponMethodMap.TryGetValue(Name, out var thisProperty))
						{
							PropertyToDependsUponMethodMap.Add(Name, thisProperty = new List<Method>());
						}
						var Method = new Method { Name = MethodName, Delay = delay, MethodInfo = MethodInfo };
						thisProperty.Add(Method);
						requiredBy.Add(Method);
					}
				}
			}
		}

		/// <summary>
		/// Invokes a parameterless method on this instance, through Dispatcher when one is set. A
		/// null method is ignored.
		/// </summary>
		private void MethodInvoke(MethodInfo methodInfo)
		{
			if (methodInfo != null)
			{
				if (Dispatcher != null)
				{
					Dispatcher(() => methodInfo.Invoke(this, null));
				}
				else
				{
					methodInfo.Invoke(this, null);
				}
			}
		}

		private class Method
		{
			internal int Delay;
			internal MethodInfo MethodInfo;
			internal string Name = "";
		}
		/// <summary>
		/// Init runs inside the base constructor, so overridden hooks such as OnFetchValues run
		/// before the derived constructor body does.
		/// </summary>
		protected AViewModelBase(Action stateChanged, Func<string> onLoadData, Action<string> onSaveData)
		{
			_Refresh = stateChanged;
			OnSaveData = onSaveData;
			OnLoadData = onLoadData;
			Init();
		}
		protected AViewModelBase(Action stateChanged, Func<Task<string>> onLoadData, Func<string,Task> onSaveData)
		{
			_Refresh = stateChanged;
			OnSaveDataAsync = onSaveData;
			OnLoadDataAsync = onLoadData;
			Init();
		}

		protected AViewModelBase(Func<string> onLoadData, Action<string> onSaveData, Action stateChanged ) : this (stateChanged, onLoadData, onSaveData)
		{
		}
		/// <summary>
		/// Both async callbacks are null here, so settings load only if an OnSetSaveFunctions
		/// override supplies callbacks.
		/// </summary>
		protected AViewModelBase(Action stateChanged) : this(stateChanged, (Func<Task<string>>)null, (Func<string,Task>)null){}
		protected AViewModelBase() : this ((Func<string>)null, (Action<string>)null, (Action)null) {}

		protected object this[string ndx]
		{
			get => base[ndx];
			set => base[ndx] = value;
		}

		/// <summary>
		/// The order matters. PropertyMap must exist before GetAttributeMap is used. Defaults are
		/// captured after OnFetchValues and before LoadSettings, so loaded settings override them.
		/// Dependencies are mapped after the values are in place, so InvokeInitialiseEvents sees
		/// them. With an async loader, Init continues once LoadSettings reaches its await.
		/// </summary>
		private void Init()
		{
			MapProperties();
			InitialiseSettings();
			OnFetchValues();
			InitialiseValues();
			LoadSettings();
			MapMethods();
			MapDependsUpon();
			InvokeInitialiseEvents();
			OnInitialised();
		}

		protected virtual void OnInitialised() {
		}

		protected virtual void OnFetchValues() {
		}

		protected bool EventsDisabled => DisableEvents;

		/// <summary>
		/// Setting true increments the counter. Setting false decrements it but never below zero.
		/// </summary>
		protected bool DisableEvents
		{
			get => _DisableEvents > 0;
			set
			{
				if (value)
				{
					_DisableEvents++;
				}
				else
				{
					if (_DisableEvents > 0)
					{
						_DisableEvents--;
					}
				}
			}
		}
		/// <summary>
		/// Restores the captured defaults while events are disabled, so no dependent methods run.
		/// Refresh still schedules the state callback.
		/// </summary>
		protected virtual void SetDefaultValues()
		{
			DisableEvents = true;
			try
			{
				InitialiseValues();
				Refresh();
			}
			catch
			{
			}
			finally
			{
				DisableEvents = false;
			}
		}

		protected void ResetValues() => SetDefaultValues();

		/// <summary>
		/// Methods with Delay 0 run synchronously, before the change notification. Delayed methods
		/// are debounced per method name: each raise disposes the pending timer and starts a new
		/// one. For example, with Delay 250 and changes at 0 and 100 ms, the method runs once at
		/// about 350 ms. The timer then raises OnPropertyChanged and Refresh again for the same
		/// property.
		/// </summary>
		protected void RaisePropertyChanged(string propertyName)
		{
			if (!DisableEvents)
			{
				if (PropertyToDependsUponMethodMap.TryGetValue(propertyName, out var methods))
				{
					foreach (var method in methods)
					{
						var Info = method.MethodInfo;
						var Name = method.Name;
						if (method.Delay>0)
						{
							lock (ActiveDelayMap)
							{
								if (ActiveDelayMap.TryGetValue(Name, out var oldTimer))
								{
									ActiveDelayMap.Remove(Name);
									oldTimer.Change(-1,-1);
									oldTimer.Dispose();
								}
								ActiveDelayMap[Name] = new System.Threading.Timer((t) =>
								{
									try
									{
										lock (ActiveDelayMap)
										{
											// Removes the timer from the map before invoking the
											// method, so a change made by the method schedules a
											// new timer.
											var timer = ActiveDelayMap[Name];
											ActiveDelayMap.Remove(Name);
											timer.Dispose();
										}
										MethodInvoke(Info);
										RaiseChange();
									}
									catch 
									{}
								},Name,method.Delay,-1);
							}
						}
						else
						{
							MethodInvoke(Info);
						}
					}
				}

				void RaiseChange()
				{
					OnPropertyChanged(propertyName);
					Refresh();
				}

				// Notifications for the property go through Dispatcher when one is set, otherwise
				// they run on the calling thread.
				if (Dispatcher!=null)
				{
					Dispatcher(() => RaiseChange());
				}
				else 
				{
					RaiseChange();
				}
			}
		}
		protected virtual void OnPropertyChanged(string name = null) { }

		/// <summary>
		/// Returns the stored value cast to T. If nothing is stored, a non-null default is stored
		/// without raising a change, and the default is returned.
		/// </summary>
		protected T Get<T>(string name, T defaultValue)
		{
			if (TryGetValue(name, out object value))
			{
				return (T)value;
			}
			if (defaultValue != null)
			{
				this[name] = defaultValue;
			}
			return defaultValue;
		}

		protected T Get<T>(string name)
		{
			return Get(name, default(T));
		}
		protected T Get<T>(Expression<Func<T>> expression, T defaultValue)
		{
			return Get(PropertyName(expression), defaultValue);
		}
		protected T Get<T>(Expression<Func<T>> expression)
		{
			return Get(expression, default(T));
		}
		/// <summary>
		/// By the name of the calling property, as Get(value: defaultValue).
		/// </summary>
		protected T Get<T>(T value, [CallerMemberName] string propertyName = null)
		{
			return Get(propertyName, value);
		}
		/// <summary>
		/// The initial value is computed on the first read only and stored, default(T) when no
		/// initializer is given. Later reads return the stored value.
		/// </summary>
		protected T Get<T>(string name, Func<T> initialValue)
		{
			if (TryGetValue(name, out object value))
			{
				return (T)value;
			}
			this[name] = initialValue==null ? default(T) : initialValue();
			return Get<T>(name);
		}
		protected T Get<T>(Expression<Func<T>> expression, Func<T> initialValue)
		{
			return Get<T>(PropertyName(expression), initialValue);
		}

		/// <summary>
		/// Equals compares boxed values, so writing an equal value raises nothing. Otherwise the
		/// value is stored and the raise goes through the debounce path.
		/// </summary>
		protected void Set<T>(Expression<Func<T>> expression, T value)
		{
			string name = PropertyName(expression);
			if (TryGetValue(name, out object parameter))
			{
				if (Equals(parameter, value))
				{
					return;
				}
			}
			this[name] = value;
			RaisePropertyChangedDelayed(name);
		}

		/// <summary>
		/// By the name of the calling property, as Set(value).
		/// </summary>
		protected void Set<T>(T value, [CallerMemberName] string propertyName = null)
		{
			if (TryGetValue(propertyName, out object parameter) && Equals(parameter, value))
			{
				return;
			}
			this[propertyName] = value;
			RaisePropertyChangedDelayed(propertyName);
		}

		private void InvokeInitialiseEvents()
		{
			// Each method linked to a property marked InvokeChangeOnInitialise is invoked here at
			// start-up, ignoring its Delay.
			foreach (var property in GetAttributeMap(typeof(InvokeChangeOnInitialise)))
			{
				if (this.PropertyToDependsUponMethodMap.TryGetValue(property.Key, out var methods))
				{
					foreach (var method in methods)
					{
						MethodInvoke(method.MethodInfo);
					}
				}
			}
		}

		/// <summary>
		/// A property with a DelayChangeNotification delay is debounced. An active timer is
		/// restarted, otherwise a new one-shot timer is created. For example, with Delay 300, Sets
		/// at 0 and 200 ms raise once at about 500 ms. A property without that delay is raised
		/// immediately.
		/// </summary>
		public void RaisePropertyChangedDelayed(string propertyName)
		{
			// The lock on PropertyDelayMap is released on every path before RaisePropertyChanged
			// is called, so handlers run without holding it.
			Monitor.Enter(PropertyDelayMap);
			if (PropertyDelayMap.TryGetValue(propertyName, out var delay))
			{
				System.Timers.Timer Timer;
				lock (ActivePropertyDelayMap)
				{
					if (ActivePropertyDelayMap.TryGetValue(propertyName, out Timer))
					{
						Timer.Stop();
						Timer.Start();
						Monitor.Exit(PropertyDelayMap);
						return;
					}
					Timer = new System.Timers.Timer(delay) { AutoReset = false };
					// The timer is removed from the map before it is disposed and raised, so a change
					// made meanwhile or by a handler schedules a fresh timer instead of restarting
					// this finished one.
					Timer.Elapsed += delegate
					{
						lock (ActivePropertyDelayMap)
						{
							ActivePropertyDelayMap.Remove(propertyName);
						}
						Timer.Stop();
						Timer.Dispose();
						RaisePropertyChanged(propertyName);
					};
					ActivePropertyDelayMap[propertyName] = Timer;
					Timer.Start();
				}
				Monitor.Exit(PropertyDelayMap);
			}
			else
			{
				Monitor.Exit(PropertyDelayMap);
				RaisePropertyChanged(propertyName);
			}
		}

		/// <summary>
		/// The body must be a member access. For example, () =&gt; Name yields "Name", while a
		/// method-call body throws ArgumentException.
		/// </summary>
		private static string PropertyName<T>(Expression<Func<T>> expression)
		{
			var memberExpression = expression.Body as MemberExpression;
			if (memberExpression == null)
			{
				throw new ArgumentException("expression must be a property expression");
			}
			return memberExpression.Member.Name;
		}

		private IEnumerable<PropertyInfo> _PropertyInfos;
		private IEnumerable<PropertyInfo> PropertyInfos => _PropertyInfos ??= GetType().GetProperties().ToList();
		/// <summary>
		/// Keeps properties with both a public getter and a public setter that are declared on the
		/// runtime type itself.
		/// </summary>
		private void MapProperties()
		{
			var FullName = GetType().FullName;
			this.PropertyMap = PropertyInfos.Where(P => P.GetMethod != null && P.GetMethod.IsPublic && P.SetMethod != null && P.SetMethod.IsPublic && P.DeclaringType != null && P.DeclaringType.FullName == FullName).ToDictionary(prop => prop.Name , prop => prop);
		}

		private IDictionary<string, System.Reflection.PropertyInfo> PropertyMap;
		/// <summary>
		/// The first call records the non-null getter values as DefaultValues. Later calls only
		/// write those defaults back into storage. Each call also refreshes PropertyDelayMap from
		/// the DelayChangeNotification attributes.
		/// </summary>
		private void InitialiseValues()
		{
			if (PropertyMap != null)
			{
				if (DefaultValues == null)
				{
					DefaultValues = new Dictionary<string, object>();
					foreach (var prop in PropertyMap)
					{
						var value = prop.Value.GetValue(this);
						if (value != null)
						{
							DefaultValues[prop.Key] = value;
						}
					}
				}
				foreach(var prop in PropertyMap)
				{
					var name = prop.Key;
					if (DefaultValues.TryGetValue(name, out object value))
					{ 
						this[name] = value;
					}
				}

				foreach(var prop in GetAttributeMap(typeof(DelayChangeNotification)))
				{
					var attributes = prop.Value.GetCustomAttributes(typeof(DelayChangeNotification)).Cast<DelayChangeNotification>();
					var attribute = attributes.FirstOrDefault();
					if (attribute!=null)
					{
						PropertyDelayMap[prop.Key] = attribute.Delay;
					}
				}
			}
		}

		/// <summary>
		/// Returns the properties that carry exactly one attribute of type t, inherited attributes
		/// included. It requires PropertyMap, so it works only after MapProperties.
		/// </summary>
		private Dictionary<String, System.Reflection.PropertyInfo> GetAttributeMap(Type t) => PropertyMap.Select(PropertyInfo => new { PropertyInfo, Attr=PropertyInfo.Value.GetCustomAttributes(t, true)}).Where(PropertyInfo => PropertyInfo.Attr.Length == 1).Select(PropertyInfo => PropertyInfo.PropertyInfo).ToDictionary(prop => prop.Key, prop => prop.Value);

		private IDictionary<string, object> DefaultValues;

		private readonly IDictionary<string, System.Timers.Timer> ActivePropertyDelayMap = new Dictionary<string, System.Timers.Timer>();
		private readonly IDictionary<string, int> PropertyDelayMap = new Dictionary<string, int>();

		/// <summary>
		/// Called from InitialiseSettings with the current synchronous callbacks, so an override
		/// can replace the callbacks before LoadSettings runs.
		/// </summary>
		protected virtual void OnSetSaveFunctions(Func<string> onLoadData, Action<string> onSaveData)
		{
			OnLoadData = onLoadData;
			OnSaveData = onSaveData;
		}
		protected virtual void OnSetSaveFunctions(Func<Task<string>> onLoadData, Func<string,Task> onSaveData)
		{
			OnLoadDataAsync = onLoadData;
			OnSaveDataAsync = onSaveData;
		}

		/// <summary>
		/// Maps a property name to its PropertyInfo. It is locked while loading and saving.
		/// </summary>
		private IDictionary<string, PropertyInfo> SettingsMap;
		private Func<string> OnLoadData;
		private Action<string> OnSaveData;
		private Func<Task<string>> OnLoadDataAsync;
		private Func<string,Task> OnSaveDataAsync;
		
		protected virtual void AfterLoadSettings()
		{
		}

		/// <summary>
		/// The async loader is preferred over the synchronous one. The text goes through
		/// Encryption.Decrypt and is parsed as a JObject. Keys with no matching setting are
		/// ignored. Each value is converted to the property type and set through its setter, and a
		/// failure is logged and skipped per property. AfterLoadSettings and Refresh run even when
		/// the text is blank.
		/// </summary>
		protected async void LoadSettings()
		{
			if (SettingsMap!=null)
			{
				try
				{
					string json;
					if (OnLoadDataAsync!=null)
					{
						json = await OnLoadDataAsync();
					}
					else if (OnLoadData!=null)
					{
						json = OnLoadData();
					}
					else
					{
						return;
					}
					if (json.IsNotNullOrWhiteSpace())
					{
						var o = JsonConvert.DeserializeObject<JObject>(Encryption.Decrypt(json));
						if (o!=null)
						{
							lock (SettingsMap)
							{
								foreach (var item in o)
								{
									if (SettingsMap.TryGetValue(item.Key, out PropertyInfo f))
									{
										try
										{
											f.SetValue(this, item.Value?.ToObject(f.PropertyType));
										}
										catch(Exception e)
										{
											Console.WriteLine(e);
										}
									}
								}
							}
						}
					}
					AfterLoadSettings();
					Refresh();
				}
				catch(Exception e)
				{
					Console.WriteLine(e);
				}
			}
		}

		protected virtual void BeforeSaveSettings()
		{
		}

		/// <summary>
		/// Runs SaveSettings on the finalizer thread when the instance is collected.
		/// </summary>
		~AViewModelBase() => SaveSettings();
		/// <summary>
		/// Needs a save callback and at least one setting. Values are read through the property
		/// getters and serialized as a JObject. The JSON goes through Encryption.Encrypt and is
		/// passed to the async saver if one is set, otherwise to the synchronous one. With a
		/// Dispatcher, BeforeSaveSettings is queued rather than run inline.
		/// </summary>
		public async void SaveSettings()
		{
			if ((OnSaveData != null || OnSaveDataAsync != null) && SettingsMap?.Count>0)
			{
				if (Dispatcher!=null)
				{
					Dispatcher(() => BeforeSaveSettings());
				}
				else
				{
					BeforeSaveSettings();
				}
				try
				{
					var s = new JObject();
					lock (SettingsMap)
					{
						foreach (var prop in SettingsMap)
						{
							s.Add(new JProperty(prop.Key, prop.Value.GetValue(this)));
						}
					}
					var text = Encryption.Encrypt(JsonConvert.SerializeObject(s));
					if (OnSaveDataAsync!=null)
					{
						await OnSaveDataAsync(text);
					}
					else
					{
						OnSaveData?.Invoke(text);
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Gives OnSetSaveFunctions overrides a chance to supply callbacks, then collects the
		/// properties marked Setting.
		/// </summary>
		private void InitialiseSettings()
		{
			OnSetSaveFunctions(this.OnLoadData, this.OnSaveData);
			this.SettingsMap = GetAttributeMap(typeof(SettingAttribute));
		}

		/// <summary>
		/// Can be applied more than once. Delay is in milliseconds, and 0 means the method runs
		/// synchronously when the property is raised.
		/// </summary>
		[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
		protected class DependsUponAttribute : Attribute
		{
			public DependsUponAttribute(string propertyName)
			{
				this.DependencyName = propertyName;
			}

			public int Delay { get; set; }
			public string DependencyName { get; }
		}

		/// <summary>
		/// Shorthands that set a fixed Delay. MapDependsUpon finds them because the attribute
		/// lookup includes subclasses of DependsUponAttribute.
		/// </summary>
		protected class DependsUpon10Attribute : DependsUponAttribute
		{
			public DependsUpon10Attribute(string propertyName):base(propertyName){ this.Delay=10;}
		}
		protected class DependsUpon50Attribute : DependsUponAttribute
		{
			public DependsUpon50Attribute(string propertyName):base(propertyName){ this.Delay=50;}
		}
		protected class DependsUpon100Attribute : DependsUponAttribute
		{
			public DependsUpon100Attribute(string propertyName):base(propertyName){ this.Delay=100;}
		}
		protected class DependsUpon150Attribute : DependsUponAttribute
		{
			public DependsUpon150Attribute(string propertyName):base(propertyName){ this.Delay=150;}
		}
		protected class DependsUpon250Attribute : DependsUponAttribute
		{
			public DependsUpon250Attribute(string propertyName):base(propertyName){ this.Delay=250;}
		}
		protected class DependsUpon350Attribute : DependsUponAttribute
		{
			public DependsUpon350Attribute(string propertyName):base(propertyName){ this.Delay=350;}
		}
		protected class DependsUpon500Attribute : DependsUponAttribute
		{
			public DependsUpon500Attribute(string propertyName):base(propertyName){ this.Delay=500;}
		}

	}
}
