using System;

namespace Obsalin.Base.Data
{
    /// <summary>
    /// One line of a session's log.
    /// </summary>
    public class Log
    {
        public DateTime Time { get; set; }
        public string Message { get; set; }

        public override string ToString() => $"{Time:HH:mm:ss} {Message}";
    }
}
