/*
 * Holds the data for one tab: its name, header text, a WPF UserControl as content, a visibility
 * text and an enabled flag. New items are visible and enabled. No member checks or converts its
 * value.
 */
using System.Windows.Controls;

namespace VelraLia.DalveTro.Common
{
    public class TabControlItemType
    {
        private string _name;
        private string _header;
        private UserControl _content;
        /// <summary>
        /// Kept as text rather than a bool; "Visible" is the name of a WPF Visibility member.
        /// </summary>
        private string _isVisible = "Visible";
        private bool _isEnabled = true;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }
        public UserControl Content
        {
            get { return _content; }
            set { _content = value; }
        }

        public string IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }
    }
}
