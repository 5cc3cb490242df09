/*
 * Describes one menu entry; TargetType is the page type the root page creates, and it defaults to
 * Home.
 */
using System;

namespace BaseChurchApp
{
    public class RootPageMenuItem
    {
        public RootPageMenuItem()
        {
            TargetType = typeof(Home);
        }
        public int Id { get; set; }
        public string Title { get; set; }

        public string Icon { get; set; }
        public Type TargetType { get; set; }
    }
}
