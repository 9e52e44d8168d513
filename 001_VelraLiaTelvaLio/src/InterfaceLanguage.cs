using System;

namespace VelraLia.TelvaLio
{
	public enum InterfaceLanguageType
	{
		NotSet = 0,
		English,
		Dutch,
		German,
		French,
		Polish,
		Italian,
		Spanish,
		Chinese
	}

	public static class InterfaceLanguage
	{
		static InterfaceLanguageType _currentLanguage;

		/// <summary>
		/// Property <c>CurrentLanguage</c> holds the active language
		/// </summary>
		public static InterfaceLanguageType CurrentLanguage
		{
			get
			{
				return _currentLanguage;
			}
			set
			{
				_currentLanguage = value;
			}
		}

		/// <summary>
		/// Method <c>LanguageChanged</c> starts the language changed event.
		/// </summary>
		public static void LanguageChanged()
		{
			CreateLanguageChangedEvent();
		}

		/// <summary> Language Changed Event Args </summary>
		public class LanguageChangedEventArgs : EventArgs
		{
			/// <summary> Constructor for the LanguageChangedEventArgs object </summary>
			public LanguageChangedEventArgs() { }
		}

		/// <summary>
		/// Public delegate to store the handle to the method to be called when the event occurs.
		/// </summary>
		public delegate void HandleLanguageChanged(object sender, LanguageChangedEventArgs e);

		/// <summary>
		/// Defines the Language changed event.
		/// </summary>
		public static event HandleLanguageChanged LanguageChangedEvent;

		private static void CreateLanguageChangedEvent()
		{
			// Create an instance of event arguments
			LanguageChangedEventArgs eventArgs = new LanguageChangedEventArgs();

			// Check if event handlers are subscribed and then pass on event to subscribers
			if (LanguageChangedEvent != null)
			{
				LanguageChangedEvent(null, eventArgs);
			}
		}

		/// <summary>
		/// Method <c>SelectLanguageDictionary</c> returns the location of the language Dictionary file.
		/// </summary>
		public static Uri SelectLanguageDictionary(string argLanguageName)
		{
			Uri langUri;

			switch (argLanguageName)
			{
				case "en-US":
					langUri = new Uri("..\\Resources\\Languages\\StringResources.xaml", UriKind.Relative);
					break;
				case "nl-NL":
					langUri = new Uri("..\\Resources\\Languages\\StringResources.nl-NL.xaml", UriKind.Relative);
					break;
				case "de-DE":
					langUri = new Uri("..\\Resources\\Languages\\StringResources.de-DE.xaml", UriKind.Relative);
					break;
				case "fr-FR":
					langUri = new Uri("..\\Resources\\Languages\\StringResources.fr-FR.xaml", UriKind.Relative);
					break;
				case "it-IT":
					langUri = new Uri("..\\Resources\\Languages\\StringResources.it-IT.xaml", UriKind.Relative);
					break;
				case "pl-PL":
					langUri = new Uri("..\\Resources\\Languages\\StringResources.pl-PL.xaml", UriKind.Relative);
					break;
				case "es-ES":
					langUri = new Uri("..\\Resources\\Languages\\StringResources.es-ES.xaml", UriKind.Relative);
					break;
				case "zh-CN":
				case "cn-CN":
					langUri = new Uri("..\\Resources\\Languages\\StringResources.cn-CN.xaml", UriKind.Relative);
					break;
				default:
					langUri = new Uri("..\\Resources\\Languages\\StringResources.xaml", UriKind.Relative);
					break;
			}
			return langUri;
		}
	}

	/// <summary>
	/// This class holds additional information for a tabitem
	/// </summary>

	public class TabItemData
	{
		/// <summary>
		/// Property <c>Header</c> holds the the header of the tabitem
		/// </summary>
		public string Header { get; set; }

		/// <summary>
		/// Property <c>ResourceKey</c> holds the id of the language dictionary element
		/// </summary>
		public string ResourceKey { get; set; }

		/// <summary>
		/// Property <c>MyBusinessObject</c> holds the package used for this tabItem
		/// </summary>
		public object MyBusinessObject { get; set; }
	}
}
