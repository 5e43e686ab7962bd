using System;


using ElteFen.Data;
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    /// <summary>
    /// One customer row. Every column except CustomerID and CompanyName may be null, and a string
    /// property holds null for those.
    /// </summary>
    public class Customers
    {
        /// <summary>
        /// These operators are created once, when the type initialises, and are shared by all
        /// Customers instances.
        /// </summary>
        private static ExpOperator F_mCustomerID = new ExpOperator("CustomerID");
        private string mCustomerID;
        private static ExpOperator F_mCompanyName = new ExpOperator("CompanyName");
        private string mCompanyName;
        private static ExpOperator F_mContactName = new ExpOperator("ContactName");
        private string mContactName;
        private static ExpOperator F_mContactTitle = new ExpOperator("ContactTitle");
        private string mContactTitle;
        private static ExpOperator F_mAddress = new ExpOperator("Address");
        private string mAddress;
        private static ExpOperator F_mCity = new ExpOperator("City");
        private string mCity;
        private static ExpOperator F_mRegion = new ExpOperator("Region");
        private string mRegion;
        private static ExpOperator F_mPostalCode = new ExpOperator("PostalCode");
        private string mPostalCode;
        private static ExpOperator F_mCountry = new ExpOperator("Country");
        private string mCountry;
        private static ExpOperator F_mPhone = new ExpOperator("Phone");
        private string mPhone;
        private static ExpOperator F_mFax = new ExpOperator("Fax");
        private string mFax;
        public Customers()
		{
        }
    
		#region 构造输入条件表达式
        /// <summary>
        /// Fixed-width nchar(5): the database pads shorter ids with spaces. Values read back may
        /// carry that padding, depending on how the library loads them.
        /// </summary>
        public static ExpOperator F_CustomerID { get { return F_mCustomerID; } }
        /// <summary>
		/// Primary, Database length 5, C# type System.String, .NET type System.String, JDBC type CHAR, Database type nchar, Sql type NChar, Length 10, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public string CustomerID { get { return mCustomerID; } set { mCustomerID = value; } }
        /// <summary>
        /// CompanyName is not nullable. Up to 40 characters, which is 80 bytes.
        /// </summary>
        public static ExpOperator F_CompanyName { get { return F_mCompanyName; } }
        /// <summary>
		/// Database length 40, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 80, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public string CompanyName { get { return mCompanyName; } set { mCompanyName = value; } }
        public static ExpOperator F_ContactName { get { return F_mContactName; } }
        /// <summary>
		/// Database length 30, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 60, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string ContactName { get { return mContactName; } set { mContactName = value; } }
        public static ExpOperator F_ContactTitle { get { return F_mContactTitle; } }
        /// <summary>
		/// Database length 30, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 60, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string ContactTitle { get { return mContactTitle; } set { mContactTitle = value; } }
        public static ExpOperator F_Address { get { return F_mAddress; } }
        /// <summary>
		/// Database length 60, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 120, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Address { get { return mAddress; } set { mAddress = value; } }
        /// <summary>
        /// Lengths in the notes below are in bytes at two per character. For example, City is 15
        /// characters, so 30 bytes.
        /// </summary>
        public static ExpOperator F_City { get { return F_mCity; } }
        /// <summary>
		/// Database length 15, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 30, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string City { get { return mCity; } set { mCity = value; } }
        public static ExpOperator F_Region { get { return F_mRegion; } }
        /// <summary>
		/// Database length 15, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 30, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Region { get { return mRegion; } set { mRegion = value; } }
        public static ExpOperator F_PostalCode { get { return F_mPostalCode; } }
        /// <summary>
		/// Database length 10, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 20, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string PostalCode { get { return mPostalCode; } set { mPostalCode = value; } }
        public static ExpOperator F_Country { get { return F_mCountry; } }
        /// <summary>
		/// Database length 15, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 30, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Country { get { return mCountry; } set { mCountry = value; } }
        /// <summary>
        /// Phone and Fax are stored as text of up to 24 characters, not as numbers, so formatting
        /// characters are kept.
        /// </summary>
        public static ExpOperator F_Phone { get { return F_mPhone; } }
        /// <summary>
		/// Database length 24, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 48, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Phone { get { return mPhone; } set { mPhone = value; } }
        public static ExpOperator F_Fax { get { return F_mFax; } }
        /// <summary>
		/// Database length 24, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 48, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Fax { get { return mFax; } set { mFax = value; } }
		#endregion
    }
}
