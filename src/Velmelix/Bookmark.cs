/*
 * Plain data holder for a bookmark: an integer id, a name and a GMap.NET map position, set through
 * the three-argument constructor or the public setters.
 */
using GMap.NET;

namespace velmelix
{
    public class Bookmark
    {
        public Bookmark()
        {
        }

        public Bookmark(int p_id, string p_name, PointLatLng p_position)
        {
            Id = p_id;
            Name = p_name;
            Position = p_position;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public PointLatLng Position { get; set; }
    }
}
