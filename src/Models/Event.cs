/*
 * A fetched event stored in its own table and keyed on id; start date, end date and time are three
 * separate DateTime values.
 */
using System;
using SQLite;

namespace BaseChurchApp.Models
{
    public class Event
    {
        [PrimaryKey]
        public string id { get; set; }
        public string name { get; set; }
        public string venue { get; set; }
        public string description { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
        public DateTime eventTime { get; set; }
        public string imagePath { get; set; }
    }
}
