/*
 * Base class for a document stored in a single file. It keeps the path, display name, default
 * extension and dialog filter, plus the open FileStream that a derived class reads or writes
 * through DataFile. Create and Open ask the user for a path with the Win32 save or open dialog and
 * then open the stream. Save empties the file by reopening it truncated, and Close flushes, closes
 * and forgets the path. A null path means no file is in use, so Create and Open only act after
 * construction or after Close.
 */
using Microsoft.Win32;
using System.IO;
using System.Xml.Serialization;

namespace VelraLia.DalveTro.Common
{
    public abstract class CommonFile
    {
        string _fileName;
        string _shortFileName = "";
        string _extension = "";
        string _filter = "";
        FileStream _dataFile;
        bool _isFileOpen;        

        public CommonFile()
        {
            _fileName = null;
            _shortFileName = "";
            _extension = "";
            _filter = "";
        }

        public CommonFile(string argExtension, string argFilter)
        {
            _fileName = null;
            _shortFileName = "";
            _extension = argExtension;
            _filter = argFilter;
        }

        /// <summary>
        /// The backing field stays null when no file is in use; only the getter maps null to an
        /// empty string. Create and Open test the field, so assigning any value here, even an empty
        /// string, makes them return false until Close.
        /// </summary>
        [XmlIgnore]
        public string FileName
        {
            get
            {
                return _fileName != null ? _fileName : "";
            }
            set
            {
                _fileName = value;
            }
        }

        [XmlIgnore]
        public string ShortFileName
        {
            get
            {
                return _shortFileName;
            }
            set
            {
                _shortFileName = value;
            }
        }

        [XmlIgnore]
        public string Extension
        {
            get
            {
                return _extension;
            }
            set
            {
                _extension = value;
            }
        }

        [XmlIgnore]
        public string Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                _filter = value;
            }
        }

        /// <summary>
        /// Like the other properties here, XmlIgnore keeps this bookkeeping out of XML
        /// serialization of derived classes.
        /// </summary>
        [XmlIgnore]
        public bool IsFileOpen
        {
            get
            {
                return _isFileOpen;
            }
            set
            {
                _isFileOpen = value;
            }
        }

        [XmlIgnore]
        public FileStream DataFile
        {
            get
            {
                return _dataFile;
            }
        }

        /// <summary>
        /// Returns false without showing a dialog if a path is already set, and returns false if
        /// the user cancels. FileMode.Create overwrites an existing file of the chosen name.
        /// </summary>
        public bool Create() 
        {
            bool bRet = false;
            if (_fileName == null)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = _extension;
                saveFileDialog.Filter = _filter;
                if (saveFileDialog.ShowDialog() == true)
                {
                    _fileName = saveFileDialog.FileName;
                }
                if (_fileName != null)
                {
                    _shortFileName = saveFileDialog.SafeFileName;
                    _dataFile = new FileStream(_fileName, FileMode.Create);
                    _isFileOpen = true;
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Same flow as Create but uses FileMode.Open, which throws if the chosen file does not
        /// exist. The stream stays open until Close or Save.
        /// </summary>
        public bool Open() 
        {
            bool bRet = false;
            if (_fileName == null)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.DefaultExt = _extension;
                openFileDialog.Filter = _filter;
                if (openFileDialog.ShowDialog() == true)
                {
                    _fileName = openFileDialog.FileName;
                }
                if (_fileName != null)
                {
                    _shortFileName = openFileDialog.SafeFileName;
                    _dataFile = new FileStream(_fileName, FileMode.Open);
                    _isFileOpen = true;
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Closes the current stream and reopens the same path with FileMode.Truncate, leaving an
        /// empty file whose new stream DataFile exposes for writing. Returns false when no file is
        /// open.
        /// </summary>
        public bool Save() 
        {
            bool bRet = false;
            if (IsFileOpen)
            {
                _dataFile.Close();
                _dataFile = new FileStream(_fileName, FileMode.Truncate);
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Clears the path and short name so the next Create or Open shows a dialog again; the
        /// extension and filter are kept. Does nothing when no path is set.
        /// </summary>
        public void Close()
        {
            if (_fileName != null)
            {
                if (_dataFile != null)
                {
                    _dataFile.Flush();
                    _dataFile.Close();
                }
                _isFileOpen = false;
                _fileName = null;
                _shortFileName = "";
            }
        }
    }
}
