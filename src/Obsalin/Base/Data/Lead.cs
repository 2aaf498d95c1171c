namespace Obsalin.Base.Data
{
    /// <summary>
    /// A seller's contact read from one ad's page.
    /// </summary>
    public class Lead
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Seller { get; set; }
        public string Location { get; set; }
        public string Phone { get; set; }
        public string Url { get; set; }
    }
}
