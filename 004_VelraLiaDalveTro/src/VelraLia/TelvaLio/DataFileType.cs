/*
 * Records eBus traffic into a text log file. The parameterless Create asks before closing any open
 * log, lets the user pick a .raw file and passes the name to Create(String), which opens the
 * writer and subscribes HandleEBusDataChange to the bus data event. The handler runs on the bus
 * thread and gathers the bytes of one message in _message under _writeLock. It writes the finished
 * message when the next message starts, either bare or behind a time stamp. Close unsubscribes,
 * then takes the same lock to write a closing line, close the writer and reset the state.
 */
using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using VelraLia.DalveTro.Dialogs;
using VelraLia.TorreZo;
namespace VelraLia.TelvaLio
{
	public class DataFileType
	{
        /// <summary>
        /// Full path of the open log; non-null is what Write, WriteFormattedString and Close test
        /// to decide whether a file is open.
        /// </summary>
        private string _name;
        private TextWriter _logFileTextWriter;
        private const String _timeDateFormatter = "[dd-MM-yyyy HH:mm:ss]";
        private bool _isFileOpen;
        private bool _rawLogOnly;
        private StringBuilder _message = new StringBuilder();      // Bus bytes of the message being received
        private object _writeLock = new object();                  // Bus data comes in on the eBus read thread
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

        /// <summary>
        /// True: each bus message is written as its bare bytes; false: as spaced bytes behind a time stamp.
        /// </summary>
        public bool RawLogOnly
        {
            get { return _rawLogOnly; }
            set { _rawLogOnly = value; }
        }

        public bool Create()
        {
            // canCreate starts true so that with no log open the save dialog is shown without
            // asking first.
            bool found = false;
            bool canCreate = true;

            if (_name != null)
            {
                // Declining keeps the current log open and makes Create return false without
                // showing the save dialog.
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
                // ShowDialog returns a nullable bool, so only an explicit true (OK) creates a
                // file; cancelling returns false.
                bool? dialogResult = fileDialog.ShowDialog();

                if (dialogResult == true)
                {
                    found = Create(fileDialog.FileName);
                }
            }

            return found;
        }

        /// <summary>
        /// Creates the raw log file argFileName and writes the eBus traffic into it until Close.
        /// </summary>
        public bool Create(String argFileName)
        {
            _name = argFileName;
            // File.CreateText creates the file or truncates an existing one, and any IO exception
            // it throws propagates to the caller.
            _logFileTextWriter = File.CreateText(_name);
            _isFileOpen = true;
            // From here each bus data event feeds HandleEBusDataChange until Close unsubscribes
            // it; the method always returns true.
            EBus.EBusDataChangeEvent += HandleEBusDataChange;
            return true;
        }

        /// <summary>
        /// Collects the bus bytes of a message and writes the message when the next one starts.
        /// </summary>
        private void HandleEBusDataChange(object sender, EBus.EBusDataChangeEventArgs argEventArgs)
        {
            lock (_writeLock)
            {
                // The first fragment arrives with an empty buffer, so nothing is written. A
                // message is written only once the next one begins, and Close discards whatever is
                // still buffered.
                if (argEventArgs.StartNewMessage && _message.Length > 0)
                {
                    if (_rawLogOnly)
                    {
                        Write(_message.ToString() + Environment.NewLine);
                    }
                    else
                    {
                        WriteFormattedString(_message.ToString());
                    }
                    _message.Clear();
                }
                // Fragments are stored in the form matching the current mode, bare or spaced, so
                // the buffered text matches how it will be written.
                _message.Append(_rawLogOnly ? argEventArgs.EBusDataString : argEventArgs.EBusDataSpacedString);
            }
        }

        public void Write(String argText)
        {
            if (_name != null)
            {
                _logFileTextWriter.Write(argText);
                // Flushing after each write keeps the file current while the log stays open.
                _logFileTextWriter.Flush();
            }
        }

        public void WriteFormattedString(String argText)
        {
            if (_name != null)
            {
                // The time stamp uses local time at the moment of writing, which is when the next
                // message starts.
                DateTime dateTime = DateTime.Now;
                String formattedDateTime = dateTime.ToString(_timeDateFormatter);
                _logFileTextWriter.WriteLine(formattedDateTime + ": " + argText);
                _logFileTextWriter.Flush();
            }
        }

        public void Close()
        {
            // Unsubscribing before locking stops new events from starting. The lock waits for a
            // handler already running, so the writer is not closed in the middle of a write.
            EBus.EBusDataChangeEvent -= HandleEBusDataChange;
            lock (_writeLock)
            {
                // With no log open, Close only clears the buffer, so calling it twice is harmless.
                if (_name != null)
                {
                    _logFileTextWriter.WriteLine("File " + _name + " wordt gesloten");
                    _logFileTextWriter.Flush();
                    _logFileTextWriter.Close();
                    _isFileOpen = false;
                    _name = null;
                }
                _message.Clear();
            }

        }
	}
}
