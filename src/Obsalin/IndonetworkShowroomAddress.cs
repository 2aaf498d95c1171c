/*
 * Holds a showroom's location as eight string fields behind plain get/set properties that store
 * whatever they are given. Nothing is parsed, trimmed or validated here, so an unset member reads
 * as null and every format rule falls to the code that fills or reads the record.
 */
namespace Obsalin
{
    public class IndonetworkShowroomAddress
    {
        /// <summary>
        /// Hiding the backing fields from the debugger shows each value once, under its property
        /// name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.String pincode;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.String firstAddressLine;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.String secondAddressLine;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.String localityName;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.String cityName;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.String stateName;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.String latitudeValue;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.String longitudeValue;

        /// <summary>
        /// Unlike the other properties, this name starts with a capital letter, so code that
        /// matches names exactly must use Pincode.
        /// </summary>
        public System.String Pincode
        {
            get
            {
                return this.pincode;
            }

            set
            {
                this.pincode = value;
            }
        }

        public System.String addressLine1
        {
            get
            {
                return this.firstAddressLine;
            }

            set
            {
                this.firstAddressLine = value;
            }
        }

        /// <summary>
        /// Like every member, this is null if never set, so code that joins the two address lines
        /// needs a null check.
        /// </summary>
        public System.String addressLine2
        {
            get
            {
                return this.secondAddressLine;
            }

            set
            {
                this.secondAddressLine = value;
            }
        }

        public System.String locality
        {
            get
            {
                return this.localityName;
            }

            set
            {
                this.localityName = value;
            }
        }

        public System.String city
        {
            get
            {
                return this.cityName;
            }

            set
            {
                this.cityName = value;
            }
        }

        public System.String state
        {
            get
            {
                return this.stateName;
            }

            set
            {
                this.stateName = value;
            }
        }

        /// <summary>
        /// Coordinates stay as text, so a caller turning "12.5" into a number should parse with the
        /// invariant culture, because a culture that uses a comma as the decimal mark would read it
        /// differently.
        /// </summary>
        public System.String latitude
        {
            get
            {
                return this.latitudeValue;
            }

            set
            {
                this.latitudeValue = value;
            }
        }

        public System.String longitude
        {
            get
            {
                return this.longitudeValue;
            }

            set
            {
                this.longitudeValue = value;
            }
        }
    }
}
