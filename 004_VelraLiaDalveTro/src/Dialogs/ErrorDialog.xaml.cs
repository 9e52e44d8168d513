using System;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using System.Threading;

namespace VelraLia.DalveTro.Dialogs
{
    public partial class ErrorDialog : Window
    {
        /// <summary>
        /// Initializes a new instance of the ErrorDialog class.
        /// </summary>
        public ErrorDialog()
        {
            InitializeComponent();

            DialogTitle = "";
            Message = "";
        }
        /// <summary>
        /// Initializes a new instance of the ErrorDialog class.
        /// </summary>
        /// <param name="argTitle"></param>
        /// <param name="argMessage"></param>
        public ErrorDialog(String argTitle, String argMessage)
        {
            InitializeComponent();
            
            // Set language dictionary
            SetLanguageDictionary();
            // Try to find language specified keywords for title message
            try
            {
                DialogTitle = (TryFindResource(argTitle) ?? argTitle).ToString();
                Message = (TryFindResource(argMessage) ?? argMessage).ToString();
            } 
            catch (ResourceReferenceKeyNotFoundException)
            {
                DialogTitle = argTitle;
                Message = argMessage;
            }
            catch (Exception e)
            {
                if (e != null)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }
        /// <summary>
        /// Initializes a new instance of the ErrorDialog class.
        /// </summary>
        /// <param name="argTitle"></param>
        /// <param name="argMessage"></param>
        /// <param name="argExtraData"></param>
        public ErrorDialog(String argTitle, String argMessage, String argExtraData)
        {
            InitializeComponent();

            // Set language dictionary
            SetLanguageDictionary();
            // Try to find language specified keywords for title message
            try
            {
                DialogTitle = FindResource(argTitle).ToString();
                Message = FindResource(argMessage).ToString() + "\n" + argExtraData;
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                DialogTitle = argTitle;
                Message = argMessage + "\n" + argExtraData;
            }
            catch (Exception e)
            {
                if (e != null)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }
        /// <summary>
        /// Select proper language resource dictionary for the current culture.
        /// </summary>
        private void SetLanguageDictionary()
        {
            var dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
        /// <summary>
        /// Get/Set for Window title, this value is transparently added to reguler Window.Title system property.
        /// </summary>
        public String DialogTitle
        {
            get { return Title.ToString();}
            set { this.Title = value;}
        }
        public String Message
        {
            get { return this.txtbMessage.Text; }
            set { this.txtbMessage.Text = value; }
        }
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
	}
}
