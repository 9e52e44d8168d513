/*
 * A WPF yes/no dialog. The constructor merges a culture-specific resource dictionary, then
 * resolves the given title and question as resource keys, falling back to the raw text. On load it
 * grows the window to fit a tall question, and the buttons set DialogResult to true or false.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.Dialogs
{
	public partial class QuestionDialog : Window
	{
		public QuestionDialog()
		{
			InitializeComponent();

			SetLanguageDictionary();

			DialogTitle = "";
			Question = "";
		}

		public QuestionDialog(string argTitle, string argQuestion)
		{
			InitializeComponent();

			// The dictionary must be merged before the lookups below, or the keys would not
			// resolve to the current culture's strings.
			SetLanguageDictionary();

			// Try to find the translation for the strings that are given
			try
			{
				// TryFindResource returns null for an unknown key, so the argument itself is shown
				// as literal text.
				DialogTitle = (this.TryFindResource(argTitle) ?? argTitle).ToString();
				Question = (this.TryFindResource(argQuestion) ?? argQuestion).ToString();
			}
			catch (System.Windows.ResourceReferenceKeyNotFoundException) // If translation could not be found
			{
				DialogTitle = argTitle;
				Question = argQuestion;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

			this.Loaded += QuestionDialog_Loaded;

		}

		private void QuestionDialog_Loaded(object sender, RoutedEventArgs e)
		{
			double questionHeigth = txtbQuestion.ActualHeight;

			// For example, a 120-pixel question sets Height to 210; at 50 or less, the height from
			// the markup is kept.
			if (questionHeigth > 50)
			{
				this.Height = 90 + questionHeigth;
			}
		}

		#region Properties
		public string DialogTitle
		{
			get { return Title.ToString(); }
			set { Title = value; }
		}

		public string Question
		{
			get { return txtbQuestion.Text; }
			set { txtbQuestion.Text = value; }
		}
		#endregion Properties

		private void SetLanguageDictionary()
		{
		   ResourceDictionary dict = new ResourceDictionary();

			dict.Source = VelraLia.TelvaLio.InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());

		   this.Resources.MergedDictionaries.Add(dict);
		}

		//-------------------------------------------------------------
		//Event handlers
		//-------------------------------------------------------------

		private void btnYes_Click(object sender, RoutedEventArgs e)
		{
			// On a window opened with ShowDialog, setting DialogResult closes it and returns this
			// value to the caller.
			DialogResult = true;
		}

		private void btnNo_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}
	}
}
