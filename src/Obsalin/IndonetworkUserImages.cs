/*
 * Holds one listing image as a plain mutable record: four private fields, each behind a get/set
 * property with no checks, so any value, including null, is stored exactly as given.
 */
namespace Obsalin
{
    public class IndonetworkUserImages
    {
        /// <summary>
        /// Hiding the backing fields from the debugger leaves only the properties in its view, so
        /// each value appears once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.String externalId;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32 imageHeight;

        /// <summary>
        /// Int64 lets ids above the Int32 limit of 2,147,483,647 be stored without overflow.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int64 imageId;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.String imageUrl;

        public System.String external_id
        {
            get
            {
                return this.externalId;
            }

            set
            {
                this.externalId = value;
            }
        }

        /// <summary>
        /// Stays 0 until set, so a zero height can mean either never set or a real zero.
        /// </summary>
        public System.Int32 height
        {
            get
            {
                return this.imageHeight;
            }

            set
            {
                this.imageHeight = value;
            }
        }

        public System.Int64 id
        {
            get
            {
                return this.imageId;
            }

            set
            {
                this.imageId = value;
            }
        }

        public System.String url
        {
            get
            {
                return this.imageUrl;
            }

            set
            {
                this.imageUrl = value;
            }
        }
    }
}
