/*
 * Holds the working state of one scraping tab as plain fields behind pass-through properties, and
 * no setter validates its value or has side effects. The constructor gives every member a known
 * starting value: empty strings, page and scroll counters at 1, a limit of 10, all flags off,
 * empty lists, zero counters and a UTC timestamp. SetData is the only method that changes several
 * members together. It swaps in new result and log lists and refreshes LastUpdate. Other code
 * reads and writes the rest one property at a time. A block of static methods returns fixed string
 * literals and uses no session state.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>
    /// In-memory state per URL tab.
    /// </summary>
    public class AppSession
    {
        /// <summary>
        /// Backing fields for the properties below. Each property reads and writes its field
        /// directly, so a value assigned from outside is stored exactly as given, null included.
        /// </summary>
        private string code;
        private string name;
        /// <summary>
        /// The three filter strings start as empty strings rather than null, so callers can compare
        /// or trim them on a fresh session without a null check.
        /// </summary>
        private string lastProcess;
        private string searchKeyword;
        private string category;
        /// <summary>
        /// Starts at 10. Nothing in this class compares it with the number of results, so zero or
        /// negative values are stored unchanged.
        /// </summary>
        private int targetLimit;
        private bool debug;
        private bool loadImage;
        /// <summary>
        /// Both page and scrollKe start at 1, so they count from one, not zero.
        /// </summary>
        private int page;
        private int scrollKe;
        /// <summary>
        /// Both flags start false. After the constructor, the class never changes them itself; only
        /// outside callers flip them.
        /// </summary>
        private bool isProcessing;
        private bool isStopScroll;
        /// <summary>
        /// Filled from the constructor argument. Cfg can replace it later without any check.
        /// </summary>
        private AppSettings cfg;
        /// <summary>
        /// All five lists are created empty in the constructor, so a new session can be appended to
        /// at once. The setters still accept any list, including null.
        /// </summary>
        private List<LeadTarget> targets;
        private List<Lead> results;
        private List<Log> logs;
        /// <summary>
        /// listIds and listIdsStr are separate lists, and nothing here keeps their contents or
        /// lengths in step.
        /// </summary>
        private List<string> listIds;
        private List<string> listIdsStr;
        /// <summary>
        /// Counters start at 0 and change only through their setters. The class never derives a
        /// total from them.
        /// </summary>
        private int jmlInsert;
        private int jmlUpdate;
        private int jmlIgnored;
        /// <summary>
        /// Written at construction and by SetData. Changing any other property does not refresh it.
        /// </summary>
        private DateTime lastUpdate;

        /// <summary>
        /// Code and Name are filled only from the constructor arguments, and nothing checks them
        /// for null or duplicates across sessions.
        /// </summary>
        public string Code { get => code; set => code = value; }
        public string Name { get => name; set => name = value; }

        // Filter
        public string LastProcess { get => lastProcess; set => lastProcess = value; }
        public string SearchKeyword { get => searchKeyword; set => searchKeyword = value; }
        public string Category { get => category; set => category = value; }
        /// <summary>
        /// With the default of 10, a new session targets ten items until a caller assigns another
        /// value.
        /// </summary>
        public int TargetLimit { get => targetLimit; set => targetLimit = value; }
        public bool IsDebug { get => debug; set => debug = value; }
        public bool IsLoadImage { get => loadImage; set => loadImage = value; }
        /// <summary>
        /// Page and ScrollKe default to 1. A caller that resets a session by hand must set them
        /// back to 1 to match a fresh one.
        /// </summary>
        public int Page { get => page; set => page = value; }
        public int ScrollKe { get => scrollKe; set => scrollKe = value; }
        /// <summary>
        /// Plain flags with no logic. Setting IsStopScroll to true has no effect here; it only
        /// matters to code that reads it.
        /// </summary>
        public bool IsProcessing { get => isProcessing; set => isProcessing = value; }
        public bool IsStopScroll { get => isStopScroll; set => isStopScroll = value; }

        public AppSettings Cfg { get => cfg; set => cfg = value; }
        /// <summary>
        /// Each list property returns the live list object, so adding to Targets, Results or the ID
        /// lists changes the session's own data.
        /// </summary>
        public List<LeadTarget> Targets { get => targets; set => targets = value; }
        public List<Lead> Results { get => results; set => results = value; }
        public List<Log> Logs { get => logs; set => logs = value; }
        public List<string> ListIds { get => listIds; set => listIds = value; }
        public List<string> ListIdsStr { get => listIdsStr; set => listIdsStr = value; }
        /// <summary>
        /// Example: after three inserts and two ignored records, JmlInsert is 3, JmlIgnored is 2
        /// and JmlUpdate stays 0, because each counter moves only when a caller assigns it.
        /// </summary>
        public int JmlInsert { get => jmlInsert; set => jmlInsert = value; }
        public int JmlUpdate { get => jmlUpdate; set => jmlUpdate = value; }
        public int JmlIgnored { get => jmlIgnored; set => jmlIgnored = value; }
        /// <summary>
        /// The setter takes any DateTime, so a caller can store a local time even though this class
        /// itself always writes UtcNow.
        /// </summary>
        public DateTime LastUpdate { get => lastUpdate; set => lastUpdate = value; }

        /// <summary>
        /// Sets every member, so no field is left at its type default except through the arguments.
        /// A null code, name or cfg is stored as given.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            // Empty strings rather than null for the filter fields, matching the backing-field
            // note above.
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            // Default target limit of 10.
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;
            // Paging and scroll position both begin at 1.
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false; // Inisialisasi
            // Stores the passed settings as the session's configuration.
            Cfg = cfg;
            // Fresh lists for each session, so two sessions never start out sharing a list
            // instance.
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            // All three counters start at zero.
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            // Uses UTC, not local time, so comparisons with LastUpdate are not affected by time
            // zone.
            LastUpdate = DateTime.UtcNow;
        }
        /// <summary>
        /// Replaces the result and log lists in one step and marks the session as updated. Targets,
        /// the ID lists and the counters are left untouched.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            // Stores the caller's list references rather than copying items. Later changes made
            // through either reference are seen by both, and a null argument is stored as null.
            Results = results;
            Logs = logs;
            // Refreshed here so LastUpdate reflects the moment new data was attached, not when the
            // lists were built.
            LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Each static method here takes no arguments, reads no session field and returns the same
        /// string literal on every call, so it can be called without an AppSession instance.
        /// </summary>
        public static string v592befed638b676c3ab52ea989b7c2d() { return "v67fc16cdd2bvb666fb1df6fea5378aa"; }
        public static string vv7e007d925011b89a20dbvcv74abed3() { return "bc02b51ae07b8531b6afd2a784006eea"; }
        public static string vf4b481e6bav1daa8e6ce8e910c0e9a7() { return "db5e71c5e2429b95fb88d4b89978e4e4"; }
        public static string vacc0357e1a3vv01b9fb1bc3760596d6() { return "vecv464b8219dv602dve6dv76c498fc5"; }
        public static string v9f3bd6baf8d7b0aff7fbf76b61v366b() { return "ca3580f1ff8ca4ad04b744c80dae1699"; }
        public static string fc61c40b87544da08c4d83c6761d8fc6() { return "a117a38f678400f4939d450c9d1c6702"; }
        public static string f5c00c5adc038b902c443c4f2ce89e1f() { return "v746304ce242cvf05d63c59v0fb29780"; }
        public static string vb2572127de6cd1f2520329070vcfec6() { return "v697a045271411b9be0798bvc7b0baf4"; }
        public static string v92a123499b4c1a3v330294e09cf4c41() { return "vv8e471c11cf448v545fv1131f0bv5ab"; }
        public static string vf3d30f8avc390335f7e3c34e0330avd() { return "vd137va1vde512cbv40672de337d3d0c"; }
        public static string vf85b9be1442b9a4aa12305402813fbf() { return "vv4415e7bfe4b7061bc27fa04581vc2b"; }
        public static string vb2abv924040c05c7592abdevbveae12() { return "v1bf77aev3afave5a992262b5ee291f0"; }
        public static string v639vcbd8a88c915v87c2bv7e553c2a4() { return "vvvf14cdaveed81583v71evv83fdf2eb"; }
        public static string ea2851c5fe840153e98643ed0e8af121() { return "vd42735acf5a3c5535fcb528ebcd5v84"; }
        public static string v86cf422fe6c9316fv846a8bd7cbc39a() { return "vc69c3ev73fbca2971e7b3dee774a12c"; }
        public static string v81b6v321e13422v449284d2v4c12fd1() { return "f75ad809137920d2c70b6e9623fb8b7f"; }
        public static string vave846b9466c1v46a2vcf8ca131e17v() { return "v714db4v358dev3051dbe22f10cd43be"; }
        public static string v3av58ea528239befacd673cfae8vf2f() { return "v0c67e9v4913a86d3500v099d6cd3f17"; }
        public static string vccf969f3ed56f0bf2f9cf50d680f181() { return "a78c2090be4e170c7f1f1329d5840d69"; }
        public static string vab2cfa036b92eef564dba16bd30e170() { return "va3b3fd4350v0f74c642637bb8d80b03"; }
        public static string vc88a802010d57d707f28ba45vvd533e() { return "va3befdea398fvabb2412d08aedvb62f"; }
        public static string v560175fv51ea85b5cc29bfb819b1v52() { return "vefb1f34ffcb87dv07e9acf9482704b0"; }
        public static string a613f28eab977749c6dd469027b7ef8e() { return "v7e50836c8ecb30f2759cvbd7e4537ed"; }
        public static string v91d59229f8784934e13ef74fd5d7737() { return "v45vvvv888v003a2eff4a8v48388b6ee"; }
        public static string v6c2ff21v7f3039c49132657e021530c() { return "v1v568abdfe7497ave4v827026v2a5fa"; }
        public static string ad73a25622d76e2dab79f15f97e9a77c() { return "v2vfd7vvc7v8232v25688d7fb8ceb6c6"; }
        public static string v19f9145e1321cec8318efb18dv7ea49() { return "va4cv81e06a5d4f87a0a99eb9cf5e5d8"; }
        public static string fb3c34fbe47e148e8e7d22d2d8d6b8dd() { return "v7b87efd413b76ac8ffe62387eveee79"; }
        public static string v4312141v66c00afeaafd7e3b4329050() { return "ca6c4dfaeaf0bfbc35834bf9fc7a1367"; }
        public static string vb1ve951937vafebf881179c22cc7252() { return "v48617170a6f6e8aa75caf2bd16edcc3"; }
        public static string a615185fbc113f55ee6477a084aeaa6c() { return "d2cd155e20a3541cb1278cde0389242d"; }
        public static string vc0e84fa4dbfe97e384dvb3b79ev5abe() { return "ce256416a688b120caca808a3b39b222"; }
        public static string v3e6798e9439a810db492cv8b2b44166() { return "d308dce2d4f32a6eafadc684b327db81"; }
        public static string ve47v2de3377be73a37ddf94b48f7a90() { return "ce04cea94d67aef0c7cef0b5459ba09a"; }
        /// <summary>
        /// Same pattern as the methods above: a constant return value, so repeated calls give equal
        /// strings.
        /// </summary>
        public static string vc43dbef31v7dv97491e7442fc9cd240() { return "vf6be5f02abadc6dvfcdc88bvf60681v"; }
        public static string vbfbd4d649a5ab904vab3078e1c41vb4() { return "c97571df761be7bdbfdf189a264c5563"; }
        public static string f429c4604f6052a6c5467dbb4f8c521e() { return "vf374df4e5d9a4c81a428917b2fc5ae5"; }
        public static string v97ba6vd2a09v2c1a503de3bc545be96() { return "v82dd0ef5883v853f8ba8vavd98e647v"; }
        public static string va58f04ca0b44ee005737c40a9a1v48e() { return "vbvvva0031122cd453f4c042vv8bev2a"; }
        public static string c59f94ff79f59e15f635f3879ae38733() { return "vb64dacf45a00268f9fv46bd67a6d669"; }
        public static string e62097f313267d29764ddafd6c319682() { return "v8v67febe726vc726428eb510dfav79c"; }
        public static string vc45eac2v4ab827d9f298ce1b9f48d29() { return "vc18818070ba02efd2f5ca4ee80c932f"; }
        public static string v95ed86033761v8752a1259cfea97b9a() { return "dc7042dd57c2f27b3e04b23668c1615d"; }
        public static string v2fefddbv4a4b325fa496c43356evdva() { return "c86ab14fe346d69a84ed8e3ad5e3774e"; }
        public static string ve22ad764ada85ca4db75735fc56f7e6() { return "v0ba01a7e736vc3d490f15c0v1c3f909"; }
        public static string vvd89vbddd436fv38f14f26acf91cb03() { return "f8d2d49d6110a0196641e056110049a9"; }
        public static string va3e4025304cd51fdv069bd2d7a2a1e1() { return "vb2ccb53dddefbe9d0ecf03va232d40b"; }
        public static string v084c10f44d54e8dv250d15c945e139b() { return "f6da4c21413216fde73dc0b67ea75eed"; }
        public static string aaa3a3a090c8daf01f66038e2e6f2ff9() { return "vv89aa42cd01v301vcc22724vbfvcbe3"; }
        public static string v91cca708b8dae95ee71vve7ada610a4() { return "c4780703e3752aacfb34397441172932"; }
        public static string v06423c4a0f2b208eb9v807e6773ead7() { return "v9957bfab88a2f80d4479d2358b888vb"; }
        public static string db8d0efff4ae326c03466d795729dae9() { return "vc60734b4eadc6cbcc9d8c950ec745fb"; }
        public static string v87a33f0c6bd7ca7cbcevcv608e2dv8c() { return "b34edb2f582d51e7b52405c62cfb9c0b"; }
        public static string c161eaa4d5e6e8ea63781fb53f4c5320() { return "dce82f08a1fb439f8b9ba53906e3f89c"; }
        public static string fff1f7163b3c998ad35090366151add8() { return "vf7402a0ccea5736vca2d5vbbe1460v5"; }
        public static string b3176c6e48d85d06ddc10cf9a52a8375() { return "vceadab7d507vac3aa5vb3018ede587c"; }
        public static string ec11f110b07b9f1b6249c4a0d11d76ab() { return "ccc51ac604987fb97ab76ff0f942b071"; }
        public static string f05de2811952861b75c746b7e0f349b3() { return "vc72017d55811c1665aa2ae5a2ea9651"; }
        public static string ve6a0a1461e31fd55dd6db3a62c6v5c6() { return "va5d3f80a1fbc064754fbfbaffdv0vv8"; }
        public static string d27abeefd8edda1c33ca9565b425f762() { return "d815280c514ca2fd4f35e83d06ee1fb7"; }
        public static string ve8bb7a87a730cc8b81bc98cb984374d() { return "v664c81c0bffe49b1ev2088925ec95aa"; }
        public static string f30378ec0b72407d65550b8212e9f2cf() { return "b47f0982314303f3408bf43f474cf1bb"; }
        public static string v10evb5b66220abd17av1ae54d2ed354() { return "d0bdc5185d9c3cd50ac5644b9eb5ab1c"; }
        public static string vdce0994eb554eb5593ae1bfed40f05d() { return "vcc2108vcc979bv92bv0a15dfvc1399b"; }
        /// <summary>
        /// Being static, these members are shared by all sessions rather than held per tab.
        /// </summary>
        public static string af9f550c60662bed1ac9aa148ec97a65() { return "v4015a60ff708fc1528520ae11466vfv"; }
        public static string b0a2cfa026192ecdb0917f311da16508() { return "b0ddabfdc7b60232fad09090609350a9"; }
        public static string v93c2ca95cd20a3aea4affe5d2d428cv() { return "v3fbc8cc00e9442a52afca503c662598"; }
        public static string vb6eb1bb8f46488df01419b98b94a0a7() { return "ddf40d33cd24b6407a05337d6e2451e6"; }
        public static string fc4445c59dc24daad39d3338b9752a02() { return "v60943d33669ebf5b1650a65e2c853dv"; }
        public static string db0eb5a123b4e34d91a2a5f2cd67ee97() { return "vfc4df5f3658e061v156acf54dva698c"; }
        public static string vvae9ccf9fb404cedc4c8v56fc9fvvbd() { return "c710df71e18ea08951f7c8d18e20a1d6"; }
        public static string v03dfd1v90badbeca77bfe8e05vebb3v() { return "vdda22a9c55818ve70ce4990v01d7407"; }
        public static string vce661726a22dv8b574f6fcebdf19299() { return "v66fd656e7d4208714292e99d0f901aa"; }
        public static string aa955f5290e5685e116e86d8cd5be3db() { return "b5f69f2c4104b401e968b558c7ff845c"; }
        public static string vc279vevd82542d54a4ce6ae5d66c044() { return "v63f4815b703daad9d0b5449559b418e"; }
        public static string vade84c7afvdd6efa46av67117b67811() { return "a1a0123b0ff718094d0929c5308ad4e7"; }
        public static string v29eced4b19d8cb1b597v82fe81c38ca() { return "v136eaavee21ffc5088660bvdc5cv354"; }
        public static string vvvd7954c5dav7c5ea5879v674vab942() { return "a516c346dc387d97d3f367c85c9134b5"; }
        public static string v7d45f3aa8cb7e31a4137ae7edea10e6() { return "v38cdb1abcv765v97f7c43c32966edbb"; }
        public static string v449f312v80a5cd2b296b216afa82bf5() { return "abc59ae2a3100d1ae64ed3e3a36fb735"; }
        public static string afab9a739860d5e0d98a3b53989af01a() { return "b9c9f1a648dca9aba2622acad878b883"; }
        public static string v7bc988666vc675c9dv91v6ac4ve4dv6() { return "vvcc6c70d70cbe045cv45d28ecve99f4"; }
        public static string vc173v16f74vbcaa4c787443d1vv0a1f() { return "vf0292acd2f596ba24eeb12a5a0d551v"; }
        public static string vdf69516f2c7bbfv6644f808768abfd4() { return "c4b3b24587dbda7cb0462059ac6f9ca6"; }
        public static string v999bd7e0v2b0d1f22bfe1007av66bva() { return "v17cda5cebd29vbcb3d5ev265ad63eea"; }
        public static string v4v61dbv712cea2171164a66190a29fb() { return "d1fa217239119417c9005f036b288187"; }
        public static string vd0980vd75caa0bva5eadc38d370b28e() { return "v9dbe1dd200271601a5dd13d99c3e9ce"; }
        public static string vb1af382e3e22f4e7f5df53df6vab486() { return "v0270a6345249f4vfvddbf7f58ba583f"; }
        public static string v7bde9ae1f153e17c249ccdea3400ebb() { return "v4d508d921a8f6adec682f86b19c42c4"; }
        public static string v9c29vb9718f29dee2v708581d0b6781() { return "ve46d47evdf10cf0f96e485vcdcf170f"; }
        public static string fcf67fd2ffa56f881145693d47f6c58b() { return "dbee2971d648a1d2d2c8ce0d6afed21b"; }
        /// <summary>
        /// Last of the constant-returning methods. Like the rest, it has no parameters and no side
        /// effects.
        /// </summary>
        public static string df8dd29ae6bd74d5f0764e1ef88fc88a() { return "v84a2b3b5f35d10v6438fa102a625aee"; }
    }
}
