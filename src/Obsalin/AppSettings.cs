/*
 * Holds the application's user-editable settings as plain mutable properties, with the constructor
 * filling in defaults. Text fields start empty, except FilterPhoneInitial, which starts as
 * "(+62)". IsSaveOnlyHasPhone starts off, and every interval pair starts at 3 and 15.
 */
using Obsalin.Base.Data;
using Obsalin.Core;
using Obsalin.Extension;

namespace Obsalin
{
    public class AppSettings
    {
        public string PhoneFormat { get; set; }

        public string FilterPhoneInitial { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsSaveOnlyHasPhone { get; set; }
     
        /// <summary>
        /// Each interval comes as a Min/Max pair. Nothing here checks that Min stays at or below
        /// Max, so code reading a pair must handle a reversed range.
        /// </summary>
        public int IntervalListMin { get; set; }
        public int IntervalListMax { get; set; }
        public int IntervalNextPageMin { get; set; }
        public int IntervalNextPageMax { get; set; }
        public int IntervalDetailMin { get; set; }
        public int IntervalDetailMax { get; set; }

        public string FilterUrls { get; set; }


        public AppSettings()
        {
            PhoneFormat              = "";
            FilterPhoneInitial       = "(+62)";
            Username                 = "";
            Password                 = "";
            IsSaveOnlyHasPhone       = false;
           
            IntervalListMin = 3;
            IntervalListMax = 15;
            IntervalNextPageMin = 3;
            IntervalNextPageMax = 15;
            IntervalDetailMin = 3;
            IntervalDetailMax = 15;
           
            FilterUrls               = "";
        }
       
    }
}
