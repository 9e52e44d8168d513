/*
 * Code-behind for the main window of a service tool. It wires menu items, status bar items and a
 * content area to a MainWindowViewModel and to static events from ServicedAppliance,
 * ServToolModel, OnlineOperationViewModel and InterfaceLanguage. The constructor applies the
 * stored culture and language dictionary and subscribes to those events. The view model itself is
 * only created in the Loaded handler, so everything that touches _viewModel runs after that point.
 * Device selection, online/offline switching and data logging are delegated to the view model, and
 * the window mirrors each successful result in menu check marks and enabled flags.
 */
using System;
using System.Windows;
using System.Windows.Media;
using VelraLia.TelvaLio;
using System.Windows.Media.Imaging;
using System.Globalization;
using System.Threading;
using VelraLia.DalveTro.ViewModel;
using System.ComponentModel;
using System.Collections.Specialized;
using VelraLia.DalveTro.Properties;
using System.Windows.Controls;
using VelraLia.DalveTro.Model;
using System.Windows.Media.Animation;
using VelraLia.DalveTro.Common;
using System.Deployment.Application;
using System.Diagnostics;
using VelraLia.DalveTro.Dialogs;

namespace VelraLia.DalveTro.View
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Created in MainWindow_Loaded rather than in the constructor, so the event and click
		/// handlers that dereference it depend on Loaded having already run.
		/// </summary>
		private MainWindowViewModel _viewModel;
		private Image _contentImage;
		/// <summary>
		/// Both operation views are built once in the constructor and swapped into
		/// contcCrlMainWindow by ViewChangeEventHandler. Each keeps its own state across
		/// online/offline switches instead of being recreated.
		/// </summary>
		UserControl _onlineOperationView;
		UserControl _offlineOperationView;
		/// <summary>
		/// Holds the storyboard last started by BetterScale; each call replaces it with a new one.
		/// </summary>
		private Storyboard myStoryBoard;
		/// <summary>
		/// Last eBus address chosen through the address dialog. It starts at 9, is passed back into
		/// the valve dialog as its starting value, and is overwritten by every dialog result in
		/// both the valve and the MultiRoomCtrl handlers.
		/// </summary>
		private byte _deviceEBusAddress = 9;

		public MainWindow()
		{
			// InitializeComponent must come first because every later step reads or writes named
			// XAML elements such as the menu items and status bar items.
			InitializeComponent();
			// SetStoredLanguage runs before the LanguageChangedEvent subscription below, so any
			// LanguageChanged it raises does not reach this window's handler. The explicit
			// SetLanguageDictionary call that follows is what loads the dictionary and sets the
			// language check marks at startup.
			SetStoredLanguage();
			// moved here to ensure that correct thread is used
			SetLanguageDictionary();
			// set up content
			_onlineOperationView = new OnlineOperationView();
			_offlineOperationView = new OfflineOperationView();
			// Make sure reset
			menuItemDataLogNewFile.IsEnabled = true;
			// Together with the line above, this is the same state ResetMenuItemDataLoggen
			// restores: only creating a new file and selecting items are possible until a log file
			// exists.
			menuItemDataLogCloseFile.IsEnabled = false;
			menuItemDataLogStart.IsEnabled = false;
			menuItemDataLogStop.IsEnabled = false;
			menuItemDataLogSelectItems.IsEnabled = true;

			// The test-version marker and its separator are made visible whenever
			// VersionInformation.TestVersionText does not start with 'S'; otherwise they keep
			// whatever visibility the XAML gives them.
			if (VersionInformation.TestVersionText[0] != 'S')
			{
				txtbTestVersionMarker.Text = string.Format("Servicetool testversion: {0} - Build: {1}", VersionInformation.TestVersionText, VersionInformation.TestVersionBuildString);
                statusBarItemTestVersionMarker.Visibility = Visibility.Visible;
                separatorTestVersionMarker.Visibility = Visibility.Visible;
            }

            imgBrandLogo.Source = new BitmapImage(new Uri(@"..\Resources\Images\IxvoRia.jpg", UriKind.Relative));
			// Collapsed here; ViewChangeEventHandler later changes only this item's IsEnabled,
			// never its Visibility.
			menuItemMainSelectDevice.Visibility = Visibility.Collapsed;
            HyperLinkUpdateSite.NavigateUri = new Uri("https://downloads.vendor.example/software/setup.exe");

			// catch load and closing event
			Loaded += MainWindow_Loaded;
			// Closing lets the view model veto closing the window through MainWindow_Closing.
			Closing += MainWindow_Closing;

			// register event language changed
			InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);

			_contentImage = new Image();

			// These are static events, so the handlers fire for attach, detach, bus light and
			// debug value changes raised anywhere in the program. The attach handler and
			// InvokeSelectDevice use _viewModel and therefore assume the window has loaded.
			ServicedAppliance.ApplianceAttachEvent += new ServicedAppliance.HandleApplianceAttach(ServicedAppliance_ApplianceAttachEvent);
			ServicedAppliance.ApplianceDetachEvent += new ServicedAppliance.HandleApplianceDetach(ServicedAppliance_ApplianceDetachEvent);
			ServToolModel.BusLightStateChangedEvent += new ServToolModel.HandleBusLightStateChanged(ServToolModel_BusLightStateChangedEvent);
			ServToolModel.DebugValueEvent += new ServToolModel.HandleDebugValueChanged(ServToolModel_DebugValueEvent);
			OnlineOperationViewModel.ApplianceFoundEvent += new OnlineOperationViewModel.HandleApplianceFound(OnlineOperationViewModel_ApplianceFoundEvent);
		}

		/// <summary>
		/// Delegate type matching InvokeSelectDevice, so the call can be queued through
		/// Dispatcher.BeginInvoke with the appliance as its single argument.
		/// </summary>
		public delegate void InvokeSelectDeviceCallback(ApplianceCommon.ApplianceFullType argAppliance);
		/// <summary>
		/// Runs on the UI thread. When the view model accepts the automatically found appliance,
		/// the data-log menu goes back to its initial no-file state so logging starts over for the
		/// newly selected device.
		/// </summary>
		private void InvokeSelectDevice(ApplianceCommon.ApplianceFullType argAppliance)
		{
			if(_viewModel.AutoSelectDevice(argAppliance))
			{
				ResetMenuItemDataLoggen();
			}
		}

		/// <summary>
		/// The selection is queued asynchronously on the application dispatcher instead of touching
		/// menu items directly, so it runs on the UI thread whichever thread raised the event; a
		/// null argument is ignored.
		/// </summary>
		void OnlineOperationViewModel_ApplianceFoundEvent(object sender, OnlineOperationViewModel.ApplianceFoundEventArgs e)
		{
			if(e != null)
			{
				Application.Current.Dispatcher.BeginInvoke(new InvokeSelectDeviceCallback(InvokeSelectDevice), e.FullAppliance);
			}
		}

		/// <summary>
		/// Only clears the device text; menu check marks and the data-log menu stay as the attach
		/// handler left them.
		/// </summary>
		void ServicedAppliance_ApplianceDetachEvent(object sender, ServicedAppliance.ApplianceDetachEventArgs e)
		{
			txtbSelectedDevice.Text = String.Empty;
		}

		void ServToolModel_BusLightStateChangedEvent(object sender, ServToolModel.BusLightStateChangedEventArgs e)
		{
			statusLight1.LightState = e.BusLightState;
		}

		/// <summary>
		/// debugValueNumber is 1-based. For example, a value of 3 selects index 2, writing
		/// model.DebugValue3 into txtbDebugValue3. Any number outside 1 to 4 throws
		/// IndexOutOfRangeException. All four values are read from the singleton each time, though
		/// only one text block is updated.
		/// </summary>
		void ServToolModel_DebugValueEvent(object sender, ServToolModel.DebugValueEventArgs e)
		{
			ServToolModel model = ServToolModel.Instance;
			int[] values = { model.DebugValue1, model.DebugValue2, model.DebugValue3, model.DebugValue4 };
			TextBlock[] textBlocks = { txtbDebugValue1, txtbDebugValue2, txtbDebugValue3, txtbDebugValue4 };
			textBlocks[e.debugValueNumber - 1].Text = values[e.debugValueNumber - 1].ToString();
		}

		/// <summary>
		/// Shows the attached appliance and its software version, then syncs the device-selection
		/// menu with it. For Allure, Valve and MultiRoomCtrl it blocks auto-select, disables the
		/// data-log menu and checks the matching item. Any other type re-enables data logging and
		/// checks auto mode.
		/// </summary>
		void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
		{
			txtbSelectedDevice.Text = e.Appliance.ToString() + " " + e.FullAppliance.SoftwareVersionString;
            if (ServicedAppliance.CurrentAppliance == ApplianceCommon.ApplianceType.Allure)
			{
				_viewModel.BlockAutoSelect = true;
                menuItemDataLog.IsEnabled = false;
				menuItemMainSelectDeviceAutoMode.IsChecked = false;
                menuItemMainSelectDeviceValve.IsChecked = false;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = false;

				// These slave addresses are the same values passed by the Allure Adr1 to Adr5
				// click handlers, so address 56, for example, checks the third Allure item. An
				// address outside these five leaves all Allure items unchecked.
				if (ServicedAppliance.CurrentSlaveAddress == 8)
				{
					menuItemMainSelectDeviceAllureAdr1.IsChecked = true;
				}
				else if (ServicedAppliance.CurrentSlaveAddress == 24)
				{
					menuItemMainSelectDeviceAllureAdr2.IsChecked = true;
				}
				else if (ServicedAppliance.CurrentSlaveAddress == 56)
				{
					menuItemMainSelectDeviceAllureAdr3.IsChecked = true;
				}
				else if (ServicedAppliance.CurrentSlaveAddress == 120)
				{
					menuItemMainSelectDeviceAllureAdr4.IsChecked = true;
				}
				else if (ServicedAppliance.CurrentSlaveAddress == 248)
				{
					menuItemMainSelectDeviceAllureAdr5.IsChecked = true;
				}
			}
			else if (ServicedAppliance.CurrentAppliance == ApplianceCommon.ApplianceType.Valve)
			{
				// Same steps as the Allure branch, except that the single valve item is checked
				// and no address is consulted.
				_viewModel.BlockAutoSelect = true;
				menuItemDataLog.IsEnabled = false;
				menuItemMainSelectDeviceAutoMode.IsChecked = false;
				menuItemMainSelectDeviceValve.IsChecked = true;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = false;
			}
			else if (ServicedAppliance.CurrentAppliance == ApplianceCommon.ApplianceType.MultiRoomCtrl)
			{
				_viewModel.BlockAutoSelect = true;
				menuItemDataLog.IsEnabled = false;
				menuItemMainSelectDeviceAutoMode.IsChecked = false;
				menuItemMainSelectDeviceValve.IsChecked = false;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = true;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = false;
			}
			else
			{
				// No BlockAutoSelect assignment here; for any other appliance type the flag keeps
				// whatever value it had.
				menuItemDataLog.IsEnabled = true;
				menuItemMainSelectDeviceAutoMode.IsChecked = true;
                menuItemMainSelectDeviceValve.IsChecked = false;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = false;
			}
		}

		/// <summary>
		/// Cancelling keeps the window open whenever ExitApplicationOk returns false;
		/// menuItemMainExit_Click asks the same question before shutting down.
		/// </summary>
		void MainWindow_Closing(object sender, CancelEventArgs e)
		{
			if(!_viewModel.ExitApplicationOk())
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Starts an asynchronous ClickOnce update check only when the application was network
		/// deployed, and the result arrives in deployment_CheckForUpdateCompleted.
		/// CurrentDeployment is only valid for a network-deployed application, and an
		/// InvalidOperationException from it is swallowed, so an undeployed run just shows no
		/// update message.
		/// </summary>
		public void CheckForUpdates()
		{
			try
			{
				if (ApplicationDeployment.IsNetworkDeployed)
				{
					ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
					ad.CheckForUpdateCompleted += deployment_CheckForUpdateCompleted;
					ad.CheckForUpdateAsync();
				}
			}
			catch (InvalidOperationException)
			{
				// Swallow exception - this can occur in stand-alone environment where application is not network deployed.
			}
		}

		/// <summary>
		/// A null argument, or one carrying an error, is treated as no update available and
		/// collapses both status bar items. Only a successful check that reports an update makes
		/// them visible.
		/// </summary>
		void deployment_CheckForUpdateCompleted(object sender, CheckForUpdateCompletedEventArgs e)
		{
			bool UpdateAvailable = false;

			try
			{
				if ((e != null) && (e.Error == null))
				{
					UpdateAvailable = e.UpdateAvailable;
				}

				if(UpdateAvailable)
				{
					sepItemUpdateMessage.Visibility = Visibility.Visible;
					sbItemUpdateMessage.Visibility = Visibility.Visible;
				}
				else
				{
					sepItemUpdateMessage.Visibility = Visibility.Collapsed;
					sbItemUpdateMessage.Visibility = Visibility.Collapsed;
				}
			}
			catch (InvalidOperationException)
			{
				// Swallow exception - this can occur in stand-alone environment where application is not network deployed.
			}
		}

		/// <summary>
		/// Applies the culture stored in Settings.Default.StartupLanguage to the current thread. An
		/// unlisted value hits the default branch and leaves the thread culture as it is.
		/// </summary>
		public void SetStoredLanguage()
		{
			// Only CurrentCulture is set, not CurrentUICulture; SetLanguageDictionary keys on
			// CurrentCulture, so that is the value the rest of this window reads.
			switch (Settings.Default.StartupLanguage)
			{
				case InterfaceLanguageType.Dutch:
					{
						CultureInfo cultureInfo = new CultureInfo("nl-NL");
						Thread.CurrentThread.CurrentCulture = cultureInfo;
					}
					break;

				case InterfaceLanguageType.English:
					{
						CultureInfo cultureInfo = new CultureInfo("en-US");
						Thread.CurrentThread.CurrentCulture = cultureInfo;
						InterfaceLanguage.LanguageChanged();
					}
					break;

				case InterfaceLanguageType.German:
					{
						CultureInfo cultureInfo = new CultureInfo("de-DE");
						Thread.CurrentThread.CurrentCulture = cultureInfo;
						InterfaceLanguage.LanguageChanged();
					}
					break;

				case InterfaceLanguageType.French:
					{
						CultureInfo cultureInfo = new CultureInfo("fr-FR");
						Thread.CurrentThread.CurrentCulture = cultureInfo;
						InterfaceLanguage.LanguageChanged();
					}
					break;

				case InterfaceLanguageType.Italian:
					{
						CultureInfo cultureInfo = new CultureInfo("it-IT");
						Thread.CurrentThread.CurrentCulture = cultureInfo;
						InterfaceLanguage.LanguageChanged();
					}
					break;

				case InterfaceLanguageType.Polish:
					{
						CultureInfo cultureInfo = new CultureInfo("pl-PL");
						Thread.CurrentThread.CurrentCulture = cultureInfo;
						InterfaceLanguage.LanguageChanged();
					}
					break;

				case InterfaceLanguageType.Spanish:
					{
						CultureInfo cultureInfo = new CultureInfo("es-ES");
						Thread.CurrentThread.CurrentCulture = cultureInfo;
						InterfaceLanguage.LanguageChanged();
					}
					break;

				case InterfaceLanguageType.Chinese:
					{
						CultureInfo cultureInfo = new CultureInfo("zh-CN");
						Thread.CurrentThread.CurrentCulture = cultureInfo;
						InterfaceLanguage.LanguageChanged();
					}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Raised by InterfaceLanguage.LanguageChanged, which every language menu handler calls.
		/// The dictionary is reloaded before the title because SetUITextItems reads from the newly
		/// merged resources.
		/// </summary>
		private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
		{
			SetLanguageDictionary();
			SetUITextItems();
		}

		/// <summary>
		/// Sets the language menu check marks from the thread culture name, then merges the
		/// matching resource dictionary. A culture not in the list, for example "en-GB", checks
		/// English, and its name is still passed unchanged to
		/// InterfaceLanguage.SelectLanguageDictionary.
		/// </summary>
		private void SetLanguageDictionary()
		{
			ResourceDictionary dict = new ResourceDictionary();

			switch (Thread.CurrentThread.CurrentCulture.ToString())
			{
				case "en-US":
					{
						menuItemSettingsLanguageDutch.IsChecked = false;
						menuItemSettingsLanguageEnglish.IsChecked = true;
						menuItemSettingsLanguageFrench.IsChecked = false;
						menuItemSettingsLanguageGerman.IsChecked = false;
						menuItemSettingsLanguageItalian.IsChecked = false;
						menuItemSettingsLanguagePolish.IsChecked = false;
						menuItemSettingsLanguageSpanish.IsChecked = false;
						menuItemSettingsLanguageChinese.IsChecked = false;
					}
					break;

				case "nl-NL":
					{
						menuItemSettingsLanguageDutch.IsChecked = true;
						menuItemSettingsLanguageEnglish.IsChecked = false;
						menuItemSettingsLanguageFrench.IsChecked = false;
						menuItemSettingsLanguageGerman.IsChecked = false;
						menuItemSettingsLanguageItalian.IsChecked = false;
						menuItemSettingsLanguagePolish.IsChecked = false;
						menuItemSettingsLanguageSpanish.IsChecked = false;
						menuItemSettingsLanguageChinese.IsChecked = false;
					}
					break;

				case "de-DE":
					{
						menuItemSettingsLanguageDutch.IsChecked = false;
						menuItemSettingsLanguageEnglish.IsChecked = false;
						menuItemSettingsLanguageFrench.IsChecked = false;
						menuItemSettingsLanguageGerman.IsChecked = true;
						menuItemSettingsLanguageItalian.IsChecked = false;
						menuItemSettingsLanguagePolish.IsChecked = false;
						menuItemSettingsLanguageSpanish.IsChecked = false;
						menuItemSettingsLanguageChinese.IsChecked = false;
					}
					break;

				case "fr-FR":
					{
						menuItemSettingsLanguageDutch.IsChecked = false;
						menuItemSettingsLanguageEnglish.IsChecked = false;
						menuItemSettingsLanguageFrench.IsChecked = true;
						menuItemSettingsLanguageGerman.IsChecked = false;
						menuItemSettingsLanguageItalian.IsChecked = false;
						menuItemSettingsLanguagePolish.IsChecked = false;
						menuItemSettingsLanguageSpanish.IsChecked = false;
						menuItemSettingsLanguageChinese.IsChecked = false;
					}
					break;

				case "it-IT":
					{
						menuItemSettingsLanguageDutch.IsChecked = false;
						menuItemSettingsLanguageEnglish.IsChecked = false;
						menuItemSettingsLanguageFrench.IsChecked = false;
						menuItemSettingsLanguageGerman.IsChecked = false;
						menuItemSettingsLanguageItalian.IsChecked = true;
						menuItemSettingsLanguagePolish.IsChecked = false;
						menuItemSettingsLanguageSpanish.IsChecked = false;
						menuItemSettingsLanguageChinese.IsChecked = false;
					}
					break;

				case "pl-PL":
					{
						menuItemSettingsLanguageDutch.IsChecked = false;
						menuItemSettingsLanguageEnglish.IsChecked = false;
						menuItemSettingsLanguageFrench.IsChecked = false;
						menuItemSettingsLanguageGerman.IsChecked = false;
						menuItemSettingsLanguageItalian.IsChecked = false;
						menuItemSettingsLanguagePolish.IsChecked = true;
						menuItemSettingsLanguageSpanish.IsChecked = false;
						menuItemSettingsLanguageChinese.IsChecked = false;
					}
					break;

				case "es-ES":
					{
						menuItemSettingsLanguageDutch.IsChecked = false;
						menuItemSettingsLanguageEnglish.IsChecked = false;
						menuItemSettingsLanguageFrench.IsChecked = false;
						menuItemSettingsLanguageGerman.IsChecked = false;
						menuItemSettingsLanguageItalian.IsChecked = false;
						menuItemSettingsLanguagePolish.IsChecked = false;
						menuItemSettingsLanguageSpanish.IsChecked = true;
						menuItemSettingsLanguageChinese.IsChecked = false;
					}
					break;

				case "zh-CN":
					{
						menuItemSettingsLanguageDutch.IsChecked = false;
						menuItemSettingsLanguageEnglish.IsChecked = false;
						menuItemSettingsLanguageFrench.IsChecked = false;
						menuItemSettingsLanguageGerman.IsChecked = false;
						menuItemSettingsLanguageItalian.IsChecked = false;
						menuItemSettingsLanguagePolish.IsChecked = false;
						menuItemSettingsLanguageSpanish.IsChecked = false;
						menuItemSettingsLanguageChinese.IsChecked = true;
					}
					break;

				default:
					{
						menuItemSettingsLanguageDutch.IsChecked = false;
						menuItemSettingsLanguageEnglish.IsChecked = true;
						menuItemSettingsLanguageFrench.IsChecked = false;
						menuItemSettingsLanguageGerman.IsChecked = false;
						menuItemSettingsLanguageItalian.IsChecked = false;
						menuItemSettingsLanguagePolish.IsChecked = false;
						menuItemSettingsLanguageSpanish.IsChecked = false;
						menuItemSettingsLanguageChinese.IsChecked = false;
					}
					break;
			}

			// The same dictionary instance is added to both the window's and the application's
			// merged dictionaries. WPF resolves a key from the last merged dictionary that defines
			// it, so the newest language overrides earlier ones for window and application-wide
			// lookups.
			dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
			this.Resources.MergedDictionaries.Add(dict);
			Application.Current.Resources.MergedDictionaries.Add(dict);
		}

		/// <summary>
		/// FindResource throws when the key is missing, so the current language dictionary must
		/// define MainWindowTitleWolf.
		/// </summary>
		private void SetUITextItems()
		{
			this.Title = this.FindResource("MainWindowTitleWolf").ToString();
		}

		/// <summary>
		/// Builds the view model and puts the window into auto-select mode with no appliance
		/// selected before binding anything.
		/// </summary>
		private void MainWindow_Loaded(object sender, RoutedEventArgs e)
		{
			_viewModel = new MainWindowViewModel();
			SetUITextItems();

			_viewModel.BlockAutoSelect = false;
			menuItemMainSelectDeviceAutoMode.IsChecked = true;
			menuItemMainSelectDeviceValve.IsChecked = false;
			menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
			menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
			menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
			menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
			menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
			menuItemMainSelectDeviceAllureAdr5.IsChecked = false;

			// Make sure we start from a known appliance group / type
			_viewModel.SelectDevice(new ApplianceCommon.ApplianceFullType(
				ApplianceCommon.ApplianceType.None, 
				ApplianceCommon.ControllerGroupType.None, 
				ApplianceCommon.ExtensionType.None, 
				String.Empty,
				0));
			// DataContext is set only after the initial SelectDevice call. The main-view
			// subscription comes before RefreshMainView so that any view-change event it raises
			// reaches ViewChangeEventHandler.
			this.DataContext = _viewModel;
			dataGridInfoMessages.DataContext = _viewModel.InfoMessageList;
			_viewModel.InfoMessageList.CollectionChanged += new NotifyCollectionChangedEventHandler(InfoMessageList_CollectionChanged);
			_viewModel.MainViewChangeEvent += new MainWindowViewModel.HandleMainViewChange(ViewChangeEventHandler);
			// The initial light state is read once from the singleton; later changes arrive
			// through ServToolModel_BusLightStateChangedEvent.
			statusLight1.LightState = ServToolModel.Instance.BusLightState;
			//set up main view
			_viewModel.RefreshMainView();
			// Set last, so MainWindowLoaded becomes true only once bindings and subscriptions are
			// in place.
			_viewModel.MainWindowLoaded = true;
		}

		/// <summary>
		/// Replaces the image's RenderTransform with a fresh centred ScaleTransform and stretches
		/// it horizontally from 1 to 1.8 over 300 ms, once. With the default HoldEnd fill, the
		/// image stays at 1.8 afterwards.
		/// </summary>
		private void StartImageScaleAnimation(Image argImage)
		{
			Storyboard story1 = new Storyboard();

			ScaleTransform myScaleTransform = new ScaleTransform(1.0, 1.0);
			argImage.RenderTransformOrigin = new Point(0.5,0.5);
			argImage.RenderTransform = myScaleTransform;

			DoubleAnimation animWidth = new DoubleAnimation();
			animWidth.Duration = TimeSpan.FromMilliseconds(300);
			animWidth.From = 1;
            animWidth.To = 1.8;
            story1.Children.Add(animWidth);
            Storyboard.SetTargetProperty(animWidth, new PropertyPath("RenderTransform.ScaleX"));
            Storyboard.SetTarget(animWidth, argImage);
            story1.Begin();
        }

		/// <summary>
		/// Same horizontal stretch as StartImageScaleAnimation, but on a button and repeated
		/// forever. The width snaps back to 1 and grows again every 300 ms until another transform
		/// replaces this one.
		/// </summary>
		private void StartMouseEnterAnimation(Button button)
		{
			Storyboard story1 = new Storyboard();

			ScaleTransform myScaleTransform = new ScaleTransform(1.0, 1.0);
			button.RenderTransformOrigin = new Point(0.5, 0.5);
			button.RenderTransform = myScaleTransform;

			DoubleAnimation animWidth = new DoubleAnimation();
			animWidth.Duration = TimeSpan.FromMilliseconds(300);
			animWidth.From = 1;
			animWidth.To = 1.8;
			story1.Children.Add(animWidth);
			Storyboard.SetTargetProperty(animWidth, new PropertyPath("RenderTransform.ScaleX"));
			Storyboard.SetTarget(animWidth, button);
			story1.RepeatBehavior = RepeatBehavior.Forever;
			story1.Begin();
		}

		/// <summary>
		/// Rotates the image about its centre from 360 down to 0 degrees every 3 seconds, forever.
		/// Because the angle decreases, the turn runs counterclockwise under WPF's
		/// clockwise-positive convention.
		/// </summary>
		private void SimpleRotate(Image argImage)
		{
			DoubleAnimation myDoubleAnimation = new DoubleAnimation(
				360,
				0,
				new Duration(TimeSpan.FromSeconds(3)));

			RotateTransform myRotateTransform = new RotateTransform();
			argImage.RenderTransform = myRotateTransform;
			argImage.RenderTransformOrigin = new Point(0.5, 0.5);
			myDoubleAnimation.RepeatBehavior = RepeatBehavior.Forever;
			myRotateTransform.BeginAnimation(RotateTransform.AngleProperty, myDoubleAnimation);
		}

		/// <summary>
		/// Animates ScaleX from 360 down to 0 every 3 seconds, forever. The 0.5, 0.5 given to the
		/// ScaleTransform constructor are absolute centre coordinates in device-independent units,
		/// unlike RenderTransformOrigin, which is relative.
		/// </summary>
		private void SimpleScale(Image argImage)
		{
			DoubleAnimation animWidth = new DoubleAnimation(
				360,
				0,
				new Duration(TimeSpan.FromSeconds(3)));

			ScaleTransform myScaleTransform = new ScaleTransform(0.0, 0.0, 0.5, 0.5);
			argImage.RenderTransform = myScaleTransform;
			animWidth.RepeatBehavior = RepeatBehavior.Forever;
			myScaleTransform.BeginAnimation(ScaleTransform.ScaleXProperty, animWidth);
		}

		/// <summary>
		/// Fades the image's opacity from 1.0 to 0.4 over 2 seconds and back, forever, so one full
		/// cycle takes 4 seconds. The target is looked up by name in this window's name scope
		/// through Begin(this), so the image must have a registered Name.
		/// </summary>
		private void BetterScale(Image argImage)
		{		
			DoubleAnimation increase = new DoubleAnimation();
			increase.From = 1.0;
			increase.To = 0.4;
			increase.Duration = new Duration(TimeSpan.FromSeconds(2));
			increase.AutoReverse = true;
			increase.RepeatBehavior = RepeatBehavior.Forever;
			myStoryBoard = new Storyboard();
			myStoryBoard.Children.Add(increase);
			Storyboard.SetTargetName(increase, argImage.Name);
			Storyboard.SetTargetProperty(increase, new PropertyPath(UIElement.OpacityProperty));
			myStoryBoard.Begin(this);
		}

		/// <summary>
		/// Switches the content area and menu state for the requested main view. The offline branch
		/// resets the device menu to auto mode and clears BlockAutoSelect, while the default branch
		/// shows the offline view without touching those check marks. In every case the tooling
		/// mode text shows the enum name of the mode just set.
		/// </summary>
		private void ViewChangeEventHandler(object sender, MainWindowViewModel.MainViewChangeEventArgs e)
		{
			switch (e.MainView)
			{
				case MainWindowViewModel.MainViewType.OnlineOperation:
					{
						menuItemMainOffline.IsEnabled = true;
						menuItemMainOnline.IsEnabled = false;
						_viewModel.ToolingMode = ServToolModel.ToolingModeType.Online;
						contcCrlMainWindow.Content = _onlineOperationView;
						menuItemMainSelectDevice.IsEnabled = true;
					}
					break;

				case MainWindowViewModel.MainViewType.OfflineOperation:
					{
						menuItemMainOffline.IsEnabled = false;
						menuItemMainOnline.IsEnabled = true;
						menuItemMainSelectDevice.IsEnabled = false;
						_viewModel.BlockAutoSelect = false;
						menuItemMainSelectDeviceAutoMode.IsChecked = true;
						menuItemMainSelectDeviceValve.IsChecked = false;
						menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
						menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
						menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
						menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
						menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
						menuItemMainSelectDeviceAllureAdr5.IsChecked = false;
						_viewModel.ToolingMode = ServToolModel.ToolingModeType.Offline;
						contcCrlMainWindow.Content = _offlineOperationView;
					}
					break;

				default:
					{
						menuItemMainOffline.IsEnabled = false;
						menuItemMainOnline.IsEnabled = true;
						menuItemMainSelectDevice.IsEnabled = false;
						_viewModel.ToolingMode = ServToolModel.ToolingModeType.Offline;
						contcCrlMainWindow.Content = _offlineOperationView;
					}
					break;
			}
			txtbToolingMode.Text = _viewModel.ToolingMode.ToString();
		}

		/// <summary>
		/// Keeps the newest info message in view by scrolling the data grid to the end after each
		/// collection change. This relies on the grid's template having a Decorator as its first
		/// visual child that wraps a ScrollViewer; with another template either cast yields null
		/// and nothing scrolls.
		/// </summary>
		void InfoMessageList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if(dataGridInfoMessages.Items.Count > 0)
			{
				Decorator border = VisualTreeHelper.GetChild(dataGridInfoMessages, 0) as Decorator;
				if (border != null)
				{
					ScrollViewer scroll = border.Child as ScrollViewer;
					if (scroll != null)
					{
						scroll.ScrollToEnd();
					}
				}			
			}        
		}

		/// <summary>
		/// Clears the device selection first. Only if that succeeds are the data-log menu reset and
		/// offline mode requested, and the offline item is disabled only when that switch also
		/// succeeds.
		/// </summary>
		private void menuItemMainOffline_Click(object sender, RoutedEventArgs e)
		{
			if(_viewModel.SelectDevice(new ApplianceCommon.ApplianceFullType(
				ApplianceCommon.ApplianceType.None, 
				ApplianceCommon.ControllerGroupType.None, 
				ApplianceCommon.ExtensionType.None, 
				String.Empty,
				0)))
			{
				ResetMenuItemDataLoggen();
				if (_viewModel.SelectOfflineMode())
				{
					menuItemMainOffline.IsEnabled = false;
				}
			}
		}

		/// <summary>
		/// The order is the reverse of going offline: online mode is selected first, then the
		/// device is cleared. The SelectDevice result is not checked, so the online item is
		/// disabled as soon as the mode switch succeeds.
		/// </summary>
		private void menuItemMainOnline_Click(object sender, RoutedEventArgs e)
		{
			if (_viewModel.SelectOnlineMode())
			{
				_viewModel.SelectDevice(new ApplianceCommon.ApplianceFullType(
					ApplianceCommon.ApplianceType.None, 
					ApplianceCommon.ControllerGroupType.None, 
					ApplianceCommon.ExtensionType.None, 
					String.Empty,
					0));
				menuItemMainOnline.IsEnabled = false;
			}
		}

		/// <summary>
		/// The data-log items form a small state machine with three states. With no file, only new
		/// file and select items are enabled. With a file open, close and start are enabled. While
		/// logging, close and stop are enabled. Each handler advances the menu only when the view
		/// model reports success.
		/// </summary>
		private void menuItemDataLogNewFile_Click(object sender, RoutedEventArgs e)
		{
			if (_viewModel.CreateNewLogFile())
			{
				menuItemDataLogNewFile.IsEnabled = false;
				menuItemDataLogCloseFile.IsEnabled = true;
				menuItemDataLogStart.IsEnabled = true;
				menuItemDataLogStop.IsEnabled = false;
				menuItemDataLogSelectItems.IsEnabled = false;
			}
		}

		private void menuItemDataLogCloseFile_Click(object sender, RoutedEventArgs e)
		{
			if (_viewModel.CloseLogFile())
			{
				menuItemDataLogNewFile.IsEnabled = true;
				menuItemDataLogCloseFile.IsEnabled = false;
				menuItemDataLogStart.IsEnabled = false;
				menuItemDataLogStop.IsEnabled = false;
				menuItemDataLogSelectItems.IsEnabled = true;
			}
		}

		private void menuItemDataLogSelectItems_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.SelectLogItems();
		}

		/// <summary>
		/// Starting keeps the file open, so close stays available, and stop becomes the only way
		/// back to the file-open state.
		/// </summary>
		private void menuItemDataLoggenStart_Click(object sender, RoutedEventArgs e)
		{
			if (_viewModel.StartLogging())
			{
				menuItemDataLogNewFile.IsEnabled = false;
				menuItemDataLogCloseFile.IsEnabled = true;
				menuItemDataLogStart.IsEnabled = false;
				menuItemDataLogStop.IsEnabled = true;
				menuItemDataLogSelectItems.IsEnabled = false;
			}
		}

		/// <summary>
		/// Stopping returns to the file-open state, where logging can start again into the same
		/// file or the file can be closed.
		/// </summary>
		private void menuItemDataLoggenStop_Click(object sender, RoutedEventArgs e)
		{
			if (_viewModel.StopLogging())
			{
				menuItemDataLogNewFile.IsEnabled = false;
				menuItemDataLogCloseFile.IsEnabled = true;
				menuItemDataLogStart.IsEnabled = true;
				menuItemDataLogStop.IsEnabled = false;
				menuItemDataLogSelectItems.IsEnabled = false;
			}
		}

		/// <summary>
		/// Back to the no-file state, the same one the constructor sets. It is called whenever a
		/// device selection or the offline switch succeeds.
		/// </summary>
		private void ResetMenuItemDataLoggen()
		{
			menuItemDataLogNewFile.IsEnabled = true;
			menuItemDataLogCloseFile.IsEnabled = false;
			menuItemDataLogStart.IsEnabled = false;
			menuItemDataLogStop.IsEnabled = false;
			menuItemDataLogSelectItems.IsEnabled = true;
		}

		private void menuItemHelpDebugEBus_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.DebugLogging();
		}

		private void menuItemHelpInfo_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.ShowAssemblyInfo();
		}

		/// <summary>
		/// The check mark is flipped in code, and its resulting state is what the view model
		/// receives, so the raw-log-only flag follows what the menu shows after the click.
		/// </summary>
		private void menuItemMainRawLogOnly_Click(object sender, RoutedEventArgs e)
		{
			if (menuItemMainRawLogOnly.IsChecked)
			{
				menuItemMainRawLogOnly.IsChecked = false;
			}
			else
			{
				menuItemMainRawLogOnly.IsChecked = true;
			}
			_viewModel.ToggleRawLogOnly(menuItemMainRawLogOnly.IsChecked);
		}

		private void menuItemMainFileCreateRawLogfile_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.CreateRawLogFile();
		}

		private void menuItemMainFileCloseRawLogfile_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.CloseRawLogFile();
		}

		/// <summary>
		/// Each language handler follows the same order. It sets the thread culture, then raises
		/// LanguageChanged so InterfaceLanguage_LanguageChangedEvent reloads the dictionary, check
		/// marks and title. Finally it saves the choice so SetStoredLanguage restores it on the
		/// next start.
		/// </summary>
		private void menuItemSettingsLanguageDutch_Click(object sender, RoutedEventArgs e)
		{
			CultureInfo cultureInfo = new CultureInfo("nl-NL");
			Thread.CurrentThread.CurrentCulture = cultureInfo;
			InterfaceLanguage.LanguageChanged();
			Settings.Default.StartupLanguage = InterfaceLanguageType.Dutch;
			Settings.Default.Save();
		}

		private void menuItemSettingsLanguageEnglish_Click(object sender, RoutedEventArgs e)
		{
			CultureInfo cultureInfo = new CultureInfo("en-US");
			Thread.CurrentThread.CurrentCulture = cultureInfo;
			InterfaceLanguage.LanguageChanged();
			Settings.Default.StartupLanguage = InterfaceLanguageType.English;
			Settings.Default.Save();
		}

		private void menuItemSettingsLanguageGerman_Click(object sender, RoutedEventArgs e)
		{
			CultureInfo cultureInfo = new CultureInfo("de-DE");
			Thread.CurrentThread.CurrentCulture = cultureInfo;
			InterfaceLanguage.LanguageChanged();
			Settings.Default.StartupLanguage = InterfaceLanguageType.German;
			Settings.Default.Save();
		}

		private void menuItemSettingsLanguageFrench_Click(object sender, RoutedEventArgs e)
		{
			CultureInfo cultureInfo = new CultureInfo("fr-FR");
			Thread.CurrentThread.CurrentCulture = cultureInfo;
			InterfaceLanguage.LanguageChanged();
			Settings.Default.StartupLanguage = InterfaceLanguageType.French;
			Settings.Default.Save();
		}

		private void menuItemSettingsLanguagePolish_Click(object sender, RoutedEventArgs e)
		{
			CultureInfo cultureInfo = new CultureInfo("pl-PL");
			Thread.CurrentThread.CurrentCulture = cultureInfo;
			InterfaceLanguage.LanguageChanged();
			Settings.Default.StartupLanguage = InterfaceLanguageType.Polish;
			Settings.Default.Save();
		}

		private void menuItemSettingsLanguageItalian_Click(object sender, RoutedEventArgs e)
		{
			CultureInfo cultureInfo = new CultureInfo("it-IT");
			Thread.CurrentThread.CurrentCulture = cultureInfo;
			InterfaceLanguage.LanguageChanged();
			Settings.Default.StartupLanguage = InterfaceLanguageType.Italian;
			Settings.Default.Save();
		}

		private void menuItemSettingsLanguageSpanish_Click(object sender, RoutedEventArgs e)
		{
			CultureInfo cultureInfo = new CultureInfo("es-ES");
			Thread.CurrentThread.CurrentCulture = cultureInfo;
			InterfaceLanguage.LanguageChanged();
			Settings.Default.StartupLanguage = InterfaceLanguageType.Spanish;
			Settings.Default.Save();
		}

		private void menuItemSettingsLanguageChinese_Click(object sender, RoutedEventArgs e)
		{
			CultureInfo cultureInfo = new CultureInfo("zh-CN");
			Thread.CurrentThread.CurrentCulture = cultureInfo;
			InterfaceLanguage.LanguageChanged();
			Settings.Default.StartupLanguage = InterfaceLanguageType.Chinese;
			Settings.Default.Save();
		}

		/// <summary>
		/// Shuts down only when the view model agrees; MainWindow_Closing applies the same check to
		/// closing the window.
		/// </summary>
		private void menuItemMainExit_Click(object sender, RoutedEventArgs e)
		{
			if(_viewModel.ExitApplicationOk())
			{
				Application.Current.Shutdown();
			}
		}

		/// <summary>
		/// Auto mode clears the device selection and lifts BlockAutoSelect so found appliances can
		/// be selected automatically again. Menu state changes only if SelectDevice succeeds.
		/// </summary>
		private void menuItemMainSelectDeviceAutoMode_Click(object sender, RoutedEventArgs e)
		{
			if(_viewModel.SelectDevice(new ApplianceCommon.ApplianceFullType(
				ApplianceCommon.ApplianceType.None, 
				ApplianceCommon.ControllerGroupType.None, 
				ApplianceCommon.ExtensionType.None, 
				String.Empty,
				0)))
			{
				_viewModel.BlockAutoSelect = false;
				menuItemMainSelectDeviceAutoMode.IsChecked = true;
				menuItemMainSelectDeviceValve.IsChecked = false;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = false;
				ResetMenuItemDataLoggen();
			}
		}

		/// <summary>
		/// Selects an Allure heater with 8 as the extra constructor argument, the value the attach
		/// handler matches against CurrentSlaveAddress. The five Allure handlers differ only in
		/// that value (8, 24, 56, 120, 248) and in which item they check. All five store just the
		/// Allure type in settings, not the address.
		/// </summary>
		private void menuItemMainSelectDeviceAllureAdr1_Click(object sender, RoutedEventArgs e)
		{
			if(_viewModel.SelectDevice(new ApplianceCommon.ApplianceFullType(
				ApplianceCommon.ApplianceType.Allure, 
				ApplianceCommon.ControllerGroupType.Heater, 
				ApplianceCommon.ExtensionType.None, 
				String.Empty,
				0,
				8)))
			{
				_viewModel.BlockAutoSelect = true;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = true;
				menuItemMainSelectDeviceAutoMode.IsChecked = false;
				menuItemMainSelectDeviceValve.IsChecked = false;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = false;
				Settings.Default.StartupApplianceType = MenuItemApplianceType.Allure;
				Settings.Default.Save();
				ResetMenuItemDataLoggen();
			}
		}

		private void menuItemMainSelectDeviceAllureAdr2_Click(object sender, RoutedEventArgs e)
		{
			if(_viewModel.SelectDevice(new ApplianceCommon.ApplianceFullType(
				ApplianceCommon.ApplianceType.Allure, 
				ApplianceCommon.ControllerGroupType.Heater, 
				ApplianceCommon.ExtensionType.None, 
				String.Empty,
				0,
				24)))
			{
				_viewModel.BlockAutoSelect = true;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = true;
				menuItemMainSelectDeviceAutoMode.IsChecked = false;
				menuItemMainSelectDeviceValve.IsChecked = false;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = false;
				Settings.Default.StartupApplianceType = MenuItemApplianceType.Allure;
				Settings.Default.Save();
				ResetMenuItemDataLoggen();
			}
		}

		private void menuItemMainSelectDeviceAllureAdr3_Click(object sender, RoutedEventArgs e)
		{
			if(_viewModel.SelectDevice(new ApplianceCommon.ApplianceFullType(
				ApplianceCommon.ApplianceType.Allure, 
				ApplianceCommon.ControllerGroupType.Heater, 
				ApplianceCommon.ExtensionType.None, 
				String.Empty,
				0,
				56)))
			{
				_viewModel.BlockAutoSelect = true;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = true;
				menuItemMainSelectDeviceAutoMode.IsChecked = false;
				menuItemMainSelectDeviceValve.IsChecked = false;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = false;
				Settings.Default.StartupApplianceType = MenuItemApplianceType.Allure;
				Settings.Default.Save();
				ResetMenuItemDataLoggen();
			}
		}

		private void menuItemMainSelectDeviceAllureAdr4_Click(object sender, RoutedEventArgs e)
		{
			if(_viewModel.SelectDevice(new ApplianceCommon.ApplianceFullType(
				ApplianceCommon.ApplianceType.Allure, 
				ApplianceCommon.ControllerGroupType.Heater, 
				ApplianceCommon.ExtensionType.None, 
				String.Empty,
				0,
				120)))
			{
				_viewModel.BlockAutoSelect = true;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = true;
				menuItemMainSelectDeviceAutoMode.IsChecked = false;
				menuItemMainSelectDeviceValve.IsChecked = false;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = false;
				Settings.Default.StartupApplianceType = MenuItemApplianceType.Allure;
				Settings.Default.Save();
				ResetMenuItemDataLoggen();
			}
		}

		private void menuItemMainSelectDeviceAllureAdr5_Click(object sender, RoutedEventArgs e)
		{
			if(_viewModel.SelectDevice(new ApplianceCommon.ApplianceFullType(
				ApplianceCommon.ApplianceType.Allure, 
				ApplianceCommon.ControllerGroupType.Heater, 
				ApplianceCommon.ExtensionType.None, 
				String.Empty,
				0,
				248)))
			{
				_viewModel.BlockAutoSelect = true;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = true;
				menuItemMainSelectDeviceAutoMode.IsChecked = false;
				menuItemMainSelectDeviceValve.IsChecked = false;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
				Settings.Default.StartupApplianceType = MenuItemApplianceType.Allure;
				Settings.Default.Save();
				ResetMenuItemDataLoggen();
			}
		}

		/// <summary>
		/// The address dialog is shown before selection, and its result replaces _deviceEBusAddress
		/// even if SelectDevice then fails. The previously chosen address is handed to the dialog
		/// as one of its arguments.
		/// </summary>
		private void menuItemMainSelectDeviceValve_Click(object sender, RoutedEventArgs e)
		{
			_deviceEBusAddress = FENRATRADialog.ShowSelectEBusAddress("Selecteer eBus adres", "", _deviceEBusAddress, 0, 255, 9, 1);

			if(_viewModel.SelectDevice(new ApplianceCommon.ApplianceFullType(
				ApplianceCommon.ApplianceType.Valve, 
				ApplianceCommon.ControllerGroupType.Actuator, 
				ApplianceCommon.ExtensionType.None, 
				String.Empty,
				0,
				_deviceEBusAddress)))
			{
				_viewModel.BlockAutoSelect = true;
				menuItemMainSelectDeviceAutoMode.IsChecked = false;
				menuItemMainSelectDeviceValve.IsChecked = true;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = false;
				// Only the appliance type is persisted; the chosen address lives in
				// _deviceEBusAddress for the current session only.
				Settings.Default.StartupApplianceType = MenuItemApplianceType.Valve;
				Settings.Default.Save();
				ResetMenuItemDataLoggen();
			}
		}

		/// <summary>
		/// Unlike the valve handler, this one passes the literal 8 to the dialog rather than
		/// _deviceEBusAddress. The result is still stored in _deviceEBusAddress, so it becomes the
		/// value the valve dialog receives next time.
		/// </summary>
		private void menuItemMainSelectDeviceMultiRoomCtrl_Click(object sender, RoutedEventArgs e)
		{
			_deviceEBusAddress = FENRATRADialog.ShowSelectEBusAddress("Selecteer eBus adres", "", 8, 0, 255, 8, 1);

			if (_viewModel.SelectDevice(new ApplianceCommon.ApplianceFullType(
				ApplianceCommon.ApplianceType.MultiRoomCtrl,
				ApplianceCommon.ControllerGroupType.Controller,
				ApplianceCommon.ExtensionType.None,
				String.Empty,
				0,
				_deviceEBusAddress)))
			{
				_viewModel.BlockAutoSelect = true;
				menuItemMainSelectDeviceAutoMode.IsChecked = false;
				menuItemMainSelectDeviceValve.IsChecked = false;
				menuItemMainSelectDeviceMultiRoomCtrl.IsChecked = true;
				menuItemMainSelectDeviceAllureAdr1.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr2.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr3.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr4.IsChecked = false;
				menuItemMainSelectDeviceAllureAdr5.IsChecked = false;
				Settings.Default.StartupApplianceType = MenuItemApplianceType.MultiRoomCtrl;
				Settings.Default.Save();
				ResetMenuItemDataLoggen();
			}
		}

		/// <summary>
		/// The parameter set handlers pass straight through to the view model; no menu state is
		/// changed here, whatever the outcome.
		/// </summary>
		private void menuItemParametersNew_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.MakeNewParameterSet();
		}

		private void menuItemParametersSave_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.SaveParameterSet();
		}

		private void menuItemParametersSaveAs_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.SaveAsParameterSet();
		}
		private void menuItemParametersClose_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.CloseParameterSet();
		}

		private void menuItemParametersOpen_Click(object sender, RoutedEventArgs e)
		{
			_viewModel.OpenParameterSet();
		}

        /// <summary>
        /// Opens the hyperlink's URI through Process.Start, which on .NET Framework hands it to the
        /// shell's default handler; e.Handled is left unset.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
			Process.Start(e.Uri.ToString());
		}
	}
}
