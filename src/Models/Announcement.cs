/*
 * A stored announcement; its table is keyed on id, so InsertOrReplace overwrites same-id rows.
 */
using System;
using SQLite;

namespace BaseChurchApp.Models
{
    public class Announcement
    {
        [PrimaryKey]
        public string id { get; set; }
        public string title { get; set; }
        public string details { get; set; }
        public DateTime date { get; set; }
    }
}
