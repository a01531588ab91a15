/*
 * Log record built either empty or from the fields of an already split log line.
 */
using System;

namespace QuadeRio.Shared
{
    public class logMessage
    {

        public logMessage()
        { 

        }

        public DateTime timestamp { get; set; }
        public string EventID { get; set; }
        public string Level { get; set; }
        public string Logger { get; set; }
        public string Message { get; set; }
        public string Url { get; set; }
        public string Action { get; set; }

        /// <summary>
        /// Expects at least seven fields in the order timestamp, event ID, level, logger, message,
        /// URL, action. Fewer throws IndexOutOfRangeException, and a first field that
        /// DateTime.Parse cannot read in the current culture throws FormatException.
        /// </summary>
        public logMessage(string[] line)
        {
            timestamp = DateTime.Parse(line[0]);
            EventID = line[1];
            Level = line[2];
            Logger = line[3];
            Message = line[4];
            Url = line[5];
            Action = line[6];
        }
    }
}
