/*
 * Sent, not stored: ObvaTraApis serializes it to JSON for the post, and DB has no table for it.
 */
using System;

namespace BaseChurchApp.Models
{
    public class Testimony
    {
        public string title { get; set; }
        public DateTime date { get; set; }
        public string details { get; set; }
        public string testifiersName { get; set; }
        public string testifiersPhone { get; set; }
        public string testifierImagePath { get; set; }
    }
}
