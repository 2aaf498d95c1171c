namespace Obsalin.Base.Data
{
    /// <summary>
    /// The host's account that one plug-in instance works for.
    /// </summary>
    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
