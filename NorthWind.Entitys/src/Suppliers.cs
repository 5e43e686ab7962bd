/*
 * Holds one supplier row as twelve settable fields, each paired with a shared ExpOperator made
 * from the matching column-name text. The static constructor creates all twelve ExpOperator
 * objects once, before any use of Suppliers, and each static F_ getter returns its one object on
 * every call. Instance properties store whatever they are given with no validation, so a new
 * Suppliers has SupplierID 0 and every other property null.
 */
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    public class Suppliers
    {
        /// <summary>
        /// Readonly and static, so it is shared by all Suppliers objects and assignable only in the
        /// static constructor, like every F_m field below.
        /// </summary>
        private static readonly ExpOperator F_mSupplierID;
        /// <summary>
        /// The only non-string value here; it defaults to 0.
        /// </summary>
        private int mSupplierID;
        private static readonly ExpOperator F_mCompanyName;
        private string mCompanyName;
        private static readonly ExpOperator F_mContactName;
        private string mContactName;
        private static readonly ExpOperator F_mContactTitle;
        private string mContactTitle;
        private static readonly ExpOperator F_mAddress;
        /// <summary>
        /// Address, City, Region, PostalCode and Country are separate strings and none is required,
        /// so any subset of them may be null.
        /// </summary>
        private string mAddress;
        private static readonly ExpOperator F_mCity;
        private string mCity;
        private static readonly ExpOperator F_mRegion;
        private string mRegion;
        private static readonly ExpOperator F_mPostalCode;
        private string mPostalCode;
        private static readonly ExpOperator F_mCountry;
        private string mCountry;
        private static readonly ExpOperator F_mPhone;
        private string mPhone;
        private static readonly ExpOperator F_mFax;
        private string mFax;
        private static readonly ExpOperator F_mHomePage;
        /// <summary>
        /// HomePage is kept as plain text; nothing here parses or checks it.
        /// </summary>
        private string mHomePage;
        /// <summary>
        /// Empty; by the time it runs, the static constructor has set every F_m field.
        /// </summary>
        public Suppliers()
        {
        }
        /// <summary>
        /// Returns the ExpOperator built from "SupplierID"; Products builds a separate one from the
        /// same text for its own SupplierID.
        /// </summary>
        public static ExpOperator F_SupplierID
        {
            get
            {
                return F_mSupplierID;
            }
        }
        public int SupplierID
        {
            get
            {
                return mSupplierID;
            }
            // No range check; 0 and negative values are stored as given.
            set
            {
                mSupplierID = value;
            }
        }

        public static ExpOperator F_CompanyName
        {
            get
            {
                return F_mCompanyName;
            }
        }
        public string CompanyName
        {
            get
            {
                return mCompanyName;
            }
            set
            {
                mCompanyName = value;
            }
        }

        public static ExpOperator F_ContactName
        {
            get
            {
                return F_mContactName;
            }
        }
        public string ContactName
        {
            get
            {
                return mContactName;
            }
            set
            {
                mContactName = value;
            }
        }

        public static ExpOperator F_ContactTitle
        {
            get
            {
                return F_mContactTitle;
            }
        }
        public string ContactTitle
        {
            get
            {
                return mContactTitle;
            }
            set
            {
                mContactTitle = value;
            }
        }

        public static ExpOperator F_Address
        {
            get
            {
                return F_mAddress;
            }
        }
        public string Address
        {
            get
            {
                return mAddress;
            }
            set
            {
                mAddress = value;
            }
        }

        public static ExpOperator F_City
        {
            get
            {
                return F_mCity;
            }
        }
        public string City
        {
            get
            {
                return mCity;
            }
            set
            {
                mCity = value;
            }
        }

        public static ExpOperator F_Region
        {
            get
            {
                return F_mRegion;
            }
        }
        public string Region
        {
            get
            {
                return mRegion;
            }
            set
            {
                mRegion = value;
            }
        }

        public static ExpOperator F_PostalCode
        {
            get
            {
                return F_mPostalCode;
            }
        }
        public string PostalCode
        {
            get
            {
                return mPostalCode;
            }
            set
            {
                mPostalCode = value;
            }
        }

        public static ExpOperator F_Country
        {
            get
            {
                return F_mCountry;
            }
        }
        public string Country
        {
            get
            {
                return mCountry;
            }
            set
            {
                mCountry = value;
            }
        }

        /// <summary>
        /// Shippers also exposes an F_Phone built from "Phone"; the two are distinct objects held
        /// by different classes.
        /// </summary>
        public static ExpOperator F_Phone
        {
            get
            {
                return F_mPhone;
            }
        }
        public string Phone
        {
            get
            {
                return mPhone;
            }
            set
            {
                mPhone = value;
            }
        }

        public static ExpOperator F_Fax
        {
            get
            {
                return F_mFax;
            }
        }
        public string Fax
        {
            get
            {
                return mFax;
            }
            set
            {
                mFax = value;
            }
        }

        public static ExpOperator F_HomePage
        {
            get
            {
                return F_mHomePage;
            }
        }
        public string HomePage
        {
            get
            {
                return mHomePage;
            }
            set
            {
                mHomePage = value;
            }
        }

        /// <summary>
        /// Runs once before the first use of Suppliers; if any constructor call throws, the type
        /// fails to initialise and later uses throw TypeInitializationException.
        /// </summary>
        static Suppliers()
        {
            // Each text equals the name of the property it backs, so F_SupplierID wraps
            // "SupplierID"; a renamed property needs its string changed here too.
            F_mSupplierID = new ExpOperator("SupplierID");
            F_mCompanyName = new ExpOperator("CompanyName");
            F_mContactName = new ExpOperator("ContactName");
            F_mContactTitle = new ExpOperator("ContactTitle");
            F_mAddress = new ExpOperator("Address");
            F_mCity = new ExpOperator("City");
            // Built from "Region", the same text as the Region class name, but it backs this
            // class's own string property.
            F_mRegion = new ExpOperator("Region");
            F_mPostalCode = new ExpOperator("PostalCode");
            F_mCountry = new ExpOperator("Country");
            F_mPhone = new ExpOperator("Phone");
            F_mFax = new ExpOperator("Fax");
            F_mHomePage = new ExpOperator("HomePage");
        }
    }
}
