/*
 * Carries one log entry: message text, a level string and an optional exception.
 */
using System;

namespace QuadeRio.Shared
{
    public class CustomLogInfo
    {
        public string Message { get; set; }

        public string Level { get; set; }

        public Exception Error { get; set; }



    }
}
