namespace Obsalin.Base.Data
{
    /// <summary>
    /// An ad found on a list page, before its own page is read.
    /// </summary>
    public class LeadTarget
    {
        public string Id { get; set; }
        public string Url { get; set; }
    }
}
