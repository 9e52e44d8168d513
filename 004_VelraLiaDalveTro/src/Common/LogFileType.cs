/*
 * Wraps one text writer for a CSV log file, which the user picks in a save dialog or the caller
 * names by path. A null _name means no file is open: all write methods and Close do nothing in
 * that state, and Create sets it again. Each write flushes at once, so lines reach the file even
 * if the program stops before Close. The expected order is Create, then writes, then Close.
 */
using System;
using System.IO;
using System.Windows;
using Microsoft.Win32;

namespace VelraLia.DalveTro.Common
{
    public class LogFileType
    {
        private string _name;
        private TextWriter _logFileTextWriter;

        /// <summary>
        /// Create sets this and Close clears it, but the public setter can change it without
        /// touching the writer.
        /// </summary>
        private bool _isFileOpen;

        public LogFileType()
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
            set { _isFileOpen = value; }
        }

        /// <summary>
        /// If the dialog is cancelled, the current Name is used when it is set. After a Close it is
        /// null, so the method returns false and opens nothing.
        /// </summary>
        public bool Create()
        {
            var returnValue = false;

            if (_isFileOpen) Close();

            var sfdlg = new SaveFileDialog();
            sfdlg.DefaultExt = "csv";
            sfdlg.Filter = "Log files (*.csv)|*.csv";

            if (sfdlg.ShowDialog() == true) _name = sfdlg.FileName;

            if (_name != null)
            {
                returnValue = Create(_name);
            }

            return returnValue;
        }

        /// <summary>
        /// Creates the log file argFileName.
        /// </summary>
        public bool Create(string argFileName)
        {
            _name = argFileName;
            // File.CreateText overwrites an existing file and lets IO exceptions propagate to the
            // caller.
            _logFileTextWriter = File.CreateText(_name);
            _isFileOpen = true;
            return true;
        }

        public void Write(string argText)
        {
            if (_name != null)
            {
                _logFileTextWriter.Write(argText);
                _logFileTextWriter.Flush();
            }
        }

        public void WriteLine(string argText)
        {
            if (_name != null)
            {
                _logFileTextWriter.WriteLine(argText);
                _logFileTextWriter.Flush();
            }
        }

        private const string _logTimeDateFormatter = "yyyy-MM-dd HH:mm:ss";
        private const string _logTimeFormatter = "HH:mm:ss";

        /// <summary>
        /// Writes a quoted "yyyy-MM-dd HH:mm:ss", the separator and a quoted "HH:mm:ss", then
        /// appends argText directly. argText must therefore bring its own leading separator: ";12"
        /// with ";" gives "&lt;date time&gt;";"&lt;time&gt;";12.
        /// </summary>
        public void WriteFormattedString(string argText, string argSeparator)
        {
            if (_name != null)
            {
                var timeDate = DateTime.Now;
                var timeDateString = "\"" + timeDate.ToString(_logTimeDateFormatter) + "\"" + argSeparator;
                var timeString = "\"" + timeDate.ToString(_logTimeFormatter) + "\"";

                _logFileTextWriter.WriteLine(timeDateString + timeString + argText);
                _logFileTextWriter.Flush();
            }
        }

        /// <summary>
        /// Same line layout, with argPrefix placed before the first quote.
        /// </summary>
        public void WriteFormattedString(string argText, string argSeparator, string argPrefix)
        {
            if (_name != null)
            {
                var timeDate = DateTime.Now;
                var timeDateString = "\"" + timeDate.ToString(_logTimeDateFormatter) + "\"" + argSeparator;
                var timeString = "\"" + timeDate.ToString(_logTimeFormatter) + "\"";

                _logFileTextWriter.WriteLine(argPrefix + timeDateString + timeString + argText);
                _logFileTextWriter.Flush();
            }
        }

        /// <summary>
        /// Clearing _name makes later writes no-ops, and a second Close does nothing.
        /// </summary>
        public void Close()
        {
            if (_name != null)
            {
                _logFileTextWriter.Flush();
                _logFileTextWriter.Close();
                _isFileOpen = false;
                _name = null;
            }
        }
    }
}
