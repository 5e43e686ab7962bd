using System;


using ElteFen.Data;
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    /// <summary>
    /// One staff row. DateTime and int are value types, so a property never reads as null. A field
    /// that was never set reads as default(DateTime) or 0.
    /// </summary>
    public class Employees
    {
        /// <summary>
        /// Column name for the primary key. Only LastName and FirstName besides it are
        /// non-nullable.
        /// </summary>
        private static ExpOperator F_mEmployeeID = new ExpOperator("EmployeeID");
        private int mEmployeeID;
        private static ExpOperator F_mLastName = new ExpOperator("LastName");
        private string mLastName;
        private static ExpOperator F_mFirstName = new ExpOperator("FirstName");
        private string mFirstName;
        private static ExpOperator F_mTitle = new ExpOperator("Title");
        private string mTitle;
        private static ExpOperator F_mTitleOfCourtesy = new ExpOperator("TitleOfCourtesy");
        private string mTitleOfCourtesy;
        private static ExpOperator F_mBirthDate = new ExpOperator("BirthDate");
        /// <summary>
        /// This field has no null state. A value that was never assigned reads as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime mBirthDate;
        private static ExpOperator F_mHireDate = new ExpOperator("HireDate");
        private DateTime mHireDate;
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
        private static ExpOperator F_mHomePhone = new ExpOperator("HomePhone");
        private string mHomePhone;
        private static ExpOperator F_mExtension = new ExpOperator("Extension");
        private string mExtension;
        private static ExpOperator F_mPhoto = new ExpOperator("Photo");
        private byte[] mPhoto;
        private static ExpOperator F_mNotes = new ExpOperator("Notes");
        private string mNotes;
        private static ExpOperator F_mReportsTo = new ExpOperator("ReportsTo");
        /// <summary>
        /// ReportsTo holds another employee's EmployeeID. Its column allows null, but the int field
        /// defaults to 0 when unset.
        /// </summary>
        private int mReportsTo;
        private static ExpOperator F_mPhotoPath = new ExpOperator("PhotoPath");
        private string mPhotoPath;
        public Employees()
		{
        }
    
		#region 构造输入条件表达式
        public static ExpOperator F_EmployeeID { get { return F_mEmployeeID; } }
        /// <summary>
		/// Primary, Database length 4, C# type System.Int32, .NET type System.Int32, JDBC type INT, Database type int, Sql type Int, Length 4, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public int EmployeeID { get { return mEmployeeID; } set { mEmployeeID = value; } }
        public static ExpOperator F_LastName { get { return F_mLastName; } }
        /// <summary>
		/// Database length 20, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 40, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public string LastName { get { return mLastName; } set { mLastName = value; } }
        public static ExpOperator F_FirstName { get { return F_mFirstName; } }
        /// <summary>
		/// Database length 10, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 20, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public string FirstName { get { return mFirstName; } set { mFirstName = value; } }
        public static ExpOperator F_Title { get { return F_mTitle; } }
        /// <summary>
		/// Database length 30, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 60, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Title { get { return mTitle; } set { mTitle = value; } }
        public static ExpOperator F_TitleOfCourtesy { get { return F_mTitleOfCourtesy; } }
        /// <summary>
		/// Database length 25, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 50, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string TitleOfCourtesy { get { return mTitleOfCourtesy; } set { mTitleOfCourtesy = value; } }
        /// <summary>
        /// datetime keeps 3 fractional digits of seconds (precision 23, scale 3), so
        /// sub-millisecond parts of a DateTime are not kept by the column.
        /// </summary>
        public static ExpOperator F_BirthDate { get { return F_mBirthDate; } }
        /// <summary>
		/// Database length 8, C# type System.DateTime, .NET type System.DateTime, JDBC type DATETIME, Database type datetime, Sql type DateTime, Length 3, Precision 23, Scale 3, Nullable 1
        /// </summary>
        public DateTime BirthDate { get { return mBirthDate; } set { mBirthDate = value; } }
        public static ExpOperator F_HireDate { get { return F_mHireDate; } }
        /// <summary>
		/// Database length 8, C# type System.DateTime, .NET type System.DateTime, JDBC type DATETIME, Database type datetime, Sql type DateTime, Length 3, Precision 23, Scale 3, Nullable 1
        /// </summary>
        public DateTime HireDate { get { return mHireDate; } set { mHireDate = value; } }
        public static ExpOperator F_Address { get { return F_mAddress; } }
        /// <summary>
		/// Database length 60, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 120, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Address { get { return mAddress; } set { mAddress = value; } }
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
        public static ExpOperator F_HomePhone { get { return F_mHomePhone; } }
        /// <summary>
		/// Database length 24, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 48, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string HomePhone { get { return mHomePhone; } set { mHomePhone = value; } }
        /// <summary>
        /// Extension is text of at most 4 characters (8 bytes), so leading zeros survive.
        /// </summary>
        public static ExpOperator F_Extension { get { return F_mExtension; } }
        /// <summary>
		/// Database length 4, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 8, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Extension { get { return mExtension; } set { mExtension = value; } }
        /// <summary>
        /// Photo is held as one byte array, up to the image column's 2147483647-byte limit.
        /// </summary>
        public static ExpOperator F_Photo { get { return F_mPhoto; } }
        /// <summary>
		/// Database length 2147483647, C# type System.Byte[], .NET type System.Byte[], JDBC type LONGVARBINARY, Database type image, Sql type Image, Length 2147483647, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public byte[] Photo { get { return mPhoto; } set { mPhoto = value; } }
        /// <summary>
        /// ntext column. The whole text is held in memory as one string.
        /// </summary>
        public static ExpOperator F_Notes { get { return F_mNotes; } }
        /// <summary>
		/// Database length 1073741823, C# type System.String, .NET type System.String, JDBC type LONGVARCHAR, Database type ntext, Sql type NText, Length 2147483646, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Notes { get { return mNotes; } set { mNotes = value; } }
        public static ExpOperator F_ReportsTo { get { return F_mReportsTo; } }
        /// <summary>
		/// Database length 4, C# type System.Int32, .NET type System.Int32, JDBC type INT, Database type int, Sql type Int, Length 4, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public int ReportsTo { get { return mReportsTo; } set { mReportsTo = value; } }
        /// <summary>
        /// Up to 255 characters, which is 510 bytes at two per character.
        /// </summary>
        public static ExpOperator F_PhotoPath { get { return F_mPhotoPath; } }
        /// <summary>
		/// Database length 255, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 510, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string PhotoPath { get { return mPhotoPath; } set { mPhotoPath = value; } }
		#endregion
    }
}
