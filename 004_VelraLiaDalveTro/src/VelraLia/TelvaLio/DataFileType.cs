using System;
using System.IO;
using Microsoft.Win32;
using VelraLia.DalveTro.Dialogs;
namespace VelraLia.TelvaLio
{
	public class DataFileType
	{
        private string _name;
        private TextWriter _logFileTextWriter;
        private const String _timeDateFormatter = "[dd-MM-yyyy HH:mm:ss]";
        private bool _isFileOpen;
        public DataFileType()
		{
			_name = null;
		}

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public bool IsFileOpen
        {
            get { return _isFileOpen; }
        }

        public bool Create()
        {
            bool found = false;
            bool canCreate = true;

            if (_name != null)
            {
                canCreate = FENRATRADialog.ShowQuestion("File creation", "Do you want to close the current logfile?");
                if (canCreate == true)
                {
                    Close();
                }
            }
           
            if (canCreate == true)
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.DefaultExt = ".raw";
                fileDialog.Filter = "Raw Log files (*.raw)|*.raw";
                bool? dialogResult = fileDialog.ShowDialog();

                bool result = true;

                if (dialogResult == result)
                {
                    _name = fileDialog.FileName;
                }

                if (_name != null)
                {
                    _logFileTextWriter = File.CreateText(_name);
                    _isFileOpen = true;
                    found = true;
                }
            }

            return found;
        }

        public void Write(String argText)
        {
            if (_name != null)
            {
                _logFileTextWriter.Write(argText);
                _logFileTextWriter.Flush();
            }
        }

        public void WriteFormattedString(String argText)
        {
            if (_name != null)
            {
                DateTime dateTime = DateTime.Now;
                String formattedDateTime = dateTime.ToString(_timeDateFormatter);
                _logFileTextWriter.WriteLine(dateTime.ToString() + ": " + argText);
                _logFileTextWriter.Flush();
            }
        }

        public void Close()
        {
            if (_name != null)
            {
                _logFileTextWriter.WriteLine("File " + _name + " wordt gesloten");
                _logFileTextWriter.Flush();
                _logFileTextWriter.Close();
                _isFileOpen = false;
                _name = null;
            }

        }
	}
}
