/*
 * Holds one text message together with the local time it was last set, plus that time
 * pre-formatted as a bracketed day-month-year string.
 */
using System;

namespace VelraLia.DalveTro.Common
{
    public class InfoMessage
    {
        DateTime _timeStamp;
        string _timeStampString;
        string _message;

        /// <summary>
        /// Gives day-month-year with a 24-hour time, all inside square brackets.
        /// </summary>
        private const string _timeDateFormatter = "[dd-MM-yyyy HH:mm:ss]";

        public InfoMessage()
        {
            _timeStamp = DateTime.Now;
            _timeStampString = _timeStamp.ToString(_timeDateFormatter);
            _message = string.Empty;
        }

        public InfoMessage(string message)
        {
            _timeStamp = DateTime.Now;
            _timeStampString = _timeStamp.ToString(_timeDateFormatter);
            // This goes through the Message setter, which stamps the time again.
            Message = message;
        }

        public DateTime TimeStamp
        {
            get { return _timeStamp; }
        }

        public string TimeStampString
        {
            get { return _timeStampString; }
        }

        public string Message
        {
            get { return _message; }
            // Every assignment re-stamps, so TimeStamp records the last change and not the
            // creation of the object.
            set
            {
                _timeStamp = DateTime.Now;
                _timeStampString = _timeStamp.ToString(_timeDateFormatter);
                _message = value;
            }
        }
    }
}
