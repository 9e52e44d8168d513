using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;


namespace VelraLia.DalveTro.Dialogs
{
	/// <summary>
	/// Interaction logic for SaveAbortContinueDialog.xaml
	/// </summary>
	public partial class SaveAbortContinueDialog : Window
	{
		// The result of the user's interaction with the Dialog
		FENRATRADialog.Answer _dialogAnswer;

		public SaveAbortContinueDialog()
		{
			InitializeComponent();

            // Select Language Dictionary
            SetLanguageDictionary();

            // Set content to be empty
            DialogTitle = "";
            Question = "";
		}
		public SaveAbortContinueDialog(string argTitle, string argQuestion)
		{
			InitializeComponent();

            // Select Language Dictionary
            SetLanguageDictionary();
            try
            {
                // Save Dialog Title and Question
                DialogTitle = this.FindResource(argTitle).ToString();
                Question = this.FindResource(argQuestion).ToString();
            }
            // View Error message is the FindResource was not succesfull (e.g. they are not in Dictionary)
            catch (ResourceReferenceKeyNotFoundException)
            {
                // If the Resource is not found use the given texts as they are
                DialogTitle = argTitle;
                Question = argQuestion;
            }
            // Something bad has happend...
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
			// Register an event if text block auto format is done
			this.Loaded += new RoutedEventHandler(SaveAbortContinueDialog_Loaded);
		}

		// Resize Dialog height depending on the given text
		void SaveAbortContinueDialog_Loaded(object sender, RoutedEventArgs e)
		{
			// Grab the actual height
			double actualtxtbHeight = txtbQuestion.ActualHeight;

			// Resize the height if needed
			if (actualtxtbHeight > 50)
			{
				this.Height = 90 + actualtxtbHeight;
			}
		}

		public string DialogTitle
		{
			get
			{
				return (this.Title.ToString());
			}
			set
			{
				this.Title = value;
			}
		}
		public string Question
		{
			get
			{
				return (this.txtbQuestion.Text);
			}
			set
			{
				this.txtbQuestion.Text = value;
			}
		}
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
		public FENRATRADialog.Answer DialogAnswer
		{
			get
			{
				return _dialogAnswer;
			}
		}

		private void btnAbort_Click(object sender, RoutedEventArgs e)
		{
			_dialogAnswer = FENRATRADialog.Answer.Abort;
			DialogResult = false;
		}

		private void btnSave_Click(object sender, RoutedEventArgs e)
		{
			_dialogAnswer = FENRATRADialog.Answer.Save;
			DialogResult = true;
		}

		private void btnNoSave_Click(object sender, RoutedEventArgs e)
		{
			_dialogAnswer = FENRATRADialog.Answer.ContinueNoSave;
			DialogResult = true;
		}
	}
}
