/*
 * Edits a free-text description. The caller passes the title and prompt, either as resource keys
 * or as literal text, along with the current description, and reads the edited text from
 * ActualDescription after the dialog closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace VelraLia.DalveTro.Dialogs
{
    /// <summary>
    /// Interaction logic for EditDescriptionDialog.xaml
    /// </summary>
    public partial class EditDescriptionDialog : Window
    {
        /// <summary>
        /// Holds the caller's text until OK copies the text box into it, so Cancel returns the
        /// original unchanged.
        /// </summary>
        private string _actualDescription;

        public EditDescriptionDialog(String argTitle, String argDescription, String argActualDescription)
        {
            InitializeComponent();
            SetLanguageDictionary();

            _actualDescription = argActualDescription;

            txtbValue.Text = _actualDescription;

            // A missing resource key is not an error: title and prompt both fall back to the
            // literal arguments, even if only one key was missing.
            try
            {
                this.Title = this.FindResource(argTitle).ToString();
                this.txtbDescription.Text = this.FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                this.Title = argTitle;
                this.txtbDescription.Text = argDescription;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public string ActualDescription
        {
            get { return _actualDescription; }
        }

         private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            _actualDescription = txtbValue.Text;
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Only empties the text box; the description changes only if OK is pressed afterwards.
            txtbValue.Text = "";
        }

        /// <summary>
        /// Must run before the FindResource calls in the constructor, because the localized keys
        /// come from this merged dictionary.
        /// </summary>
        private void SetLanguageDictionary()
        {
            Uri uri;
            ResourceDictionary dictionary = new ResourceDictionary();

            uri = VelraLia.TelvaLio.InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            dictionary.Source = uri;
            this.Resources.MergedDictionaries.Add(dictionary);
        }




    }
}
