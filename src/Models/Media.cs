using SQLite;

namespace BaseChurchApp.Models
{
    /// <summary>
    /// One item of the digital library; MediaType is "Ebook", "Audio", "Picture" or "Video".
    /// </summary>
    public class Media
    {
        [PrimaryKey]
        public string id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string FilePath { get; set; }
        public string ImagePath { get; set; }
        public string MediaType { get; set; }
    }
}
