/*
 * Shows a single message with an OK button; the message argument is looked up as a resource key
 * and used literally if no such key exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.Dialogs
{
    /// <summary>
    /// Interaction logic for MessageDialog.xaml
    /// </summary>
    public partial class MessageDialog : Window
    {
	    /// <summary>
	    /// Leaves title and message empty and, unlike the other constructor, merges no language
	    /// dictionary, so callers set the text through the properties.
	    /// </summary>
	    public MessageDialog()
	    {
            InitializeComponent();
	        this.DialogTitle = "";
            this.Message = "";
	    }

	    public MessageDialog(String argMessage)
	    {
            InitializeComponent();
            SetLanguageDictionary();

            // The title is cleared before the lookup, so it stays empty when the key is missing
            // and only the message falls back to the argument.
            try
            {
                this.DialogTitle = "";
                this.Message = this.FindResource(argMessage).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                this.Message = argMessage;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
	    }

        private void SetLanguageDictionary()
        {
            Uri uri;
            ResourceDictionary dictionary = new ResourceDictionary();

            uri = VelraLia.TelvaLio.InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            dictionary.Source = uri;
            this.Resources.MergedDictionaries.Add(dictionary);
        }

        /// <summary>
        /// Thin wrappers over the window title and the message text block; reading returns whatever
        /// is currently displayed.
        /// </summary>
        public string DialogTitle
        {
            get { return (this.Title.ToString()); }
            set { this.Title = value; }
        }

        public string Message
        {
            get { return (txtbMessage.Text); }
            set { txtbMessage.Text = value; }
        }

        /// <summary>
        /// Setting DialogResult to true closes the dialog when it is shown modally.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }





    }
}
