/*
 * A devotional fetched from the service and stored locally; keyed on id, so a refetched devotional
 * replaces its stored row instead of duplicating it.
 */
using System;
using SQLite;

namespace BaseChurchApp.Models
{
    public class Devotional
    {
        [PrimaryKey]
        public string id { get; set; }
        public string title { get; set; }
        public DateTime date { get; set; }
        public string text { get; set; }
        public string memoryVerse { get; set; }
        public string message { get; set; }
        public string prayers { get; set; }
        public string bibleInaYear { get; set; }
    }
}
