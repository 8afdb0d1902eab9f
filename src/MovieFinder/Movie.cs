namespace MovieFinder
{
    public class Movie
    {
        public string Name { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Absolute address of the clip itself.
        /// </summary>
        public string MovieUrl { get; set; }
    }
}
