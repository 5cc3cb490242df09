using System;
using SQLite;

namespace BaseChurchApp.Models
{
    /// <summary>
    /// A video of the church's channel; id is the video's id and FilePath the link that plays it.
    /// </summary>
    public class Sermon
    {
        [PrimaryKey]
        public string id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime date { get; set; }
        public string FilePath { get; set; }
        public string ImagePath { get; set; }
    }
}
