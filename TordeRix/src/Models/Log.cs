using System;
using SQLite;

namespace TordeRix.Models
{
    /// <summary>
    /// One entry of the app's own log (SQLite table Log).
    /// </summary>
    public class Log
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public DateTime DateTime { get; set; }
        public int EventType { get; set; }
        public string Message { get; set; }
        public string Source { get; set; }
    }
}
