using System;


using ElteFen.Data;
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    /// <summary>
    /// One invoice line, joining order, customer, shipper, product and salesperson data. Unlike the
    /// other classes, the column names are also exposed as public string constants, and the
    /// operators are reached through the _S properties.
    /// </summary>
    public class Invoices
    {
        /// <summary>
        /// These are const, so assemblies that use them copy the text in at compile time. Renaming
        /// a column here needs those callers rebuilt as well.
        /// </summary>
        public const string F_ShipName = "ShipName";
        public const string F_ShipAddress = "ShipAddress";
        public const string F_ShipCity = "ShipCity";
        public const string F_ShipRegion = "ShipRegion";
        public const string F_ShipPostalCode = "ShipPostalCode";
        public const string F_ShipCountry = "ShipCountry";
        public const string F_CustomerID = "CustomerID";
        public const string F_CustomerName = "CustomerName";
        public const string F_Address = "Address";
        public const string F_City = "City";
        public const string F_Region = "Region";
        public const string F_PostalCode = "PostalCode";
        public const string F_Country = "Country";
        public const string F_Salesperson = "Salesperson";
        public const string F_OrderID = "OrderID";
        public const string F_OrderDate = "OrderDate";
        public const string F_RequiredDate = "RequiredDate";
        public const string F_ShippedDate = "ShippedDate";
        public const string F_ShipperName = "ShipperName";
        public const string F_ProductID = "ProductID";
        public const string F_ProductName = "ProductName";
        public const string F_UnitPrice = "UnitPrice";
        public const string F_Quantity = "Quantity";
        public const string F_Discount = "Discount";
        public const string F_ExtendedPrice = "ExtendedPrice";
        public const string F_Freight = "Freight";
        /// <summary>
        /// Each operator is built from the matching constant above, so the constant and the
        /// operator always name the same column.
        /// </summary>
        private static ExpOperator mShipName_S = new ExpOperator(F_ShipName);
        private string mShipName;
        private static ExpOperator mShipAddress_S = new ExpOperator(F_ShipAddress);
        private string mShipAddress;
        private static ExpOperator mShipCity_S = new ExpOperator(F_ShipCity);
        private string mShipCity;
        private static ExpOperator mShipRegion_S = new ExpOperator(F_ShipRegion);
        private string mShipRegion;
        private static ExpOperator mShipPostalCode_S = new ExpOperator(F_ShipPostalCode);
        private string mShipPostalCode;
        private static ExpOperator mShipCountry_S = new ExpOperator(F_ShipCountry);
        private string mShipCountry;
        private static ExpOperator mCustomerID_S = new ExpOperator(F_CustomerID);
        private string mCustomerID;
        private static ExpOperator mCustomerName_S = new ExpOperator(F_CustomerName);
        private string mCustomerName;
        private static ExpOperator mAddress_S = new ExpOperator(F_Address);
        private string mAddress;
        private static ExpOperator mCity_S = new ExpOperator(F_City);
        private string mCity;
        private static ExpOperator mRegion_S = new ExpOperator(F_Region);
        private string mRegion;
        private static ExpOperator mPostalCode_S = new ExpOperator(F_PostalCode);
        private string mPostalCode;
        private static ExpOperator mCountry_S = new ExpOperator(F_Country);
        private string mCountry;
        private static ExpOperator mSalesperson_S = new ExpOperator(F_Salesperson);
        private string mSalesperson;
        private static ExpOperator mOrderID_S = new ExpOperator(F_OrderID);
        /// <summary>
        /// OrderID is non-nullable here, while the order and ship dates allow null but map to
        /// non-nullable DateTime fields.
        /// </summary>
        private int mOrderID;
        private static ExpOperator mOrderDate_S = new ExpOperator(F_OrderDate);
        private DateTime mOrderDate;
        private static ExpOperator mRequiredDate_S = new ExpOperator(F_RequiredDate);
        private DateTime mRequiredDate;
        private static ExpOperator mShippedDate_S = new ExpOperator(F_ShippedDate);
        private DateTime mShippedDate;
        private static ExpOperator mShipperName_S = new ExpOperator(F_ShipperName);
        private string mShipperName;
        private static ExpOperator mProductID_S = new ExpOperator(F_ProductID);
        private int mProductID;
        private static ExpOperator mProductName_S = new ExpOperator(F_ProductName);
        private string mProductName;
        private static ExpOperator mUnitPrice_S = new ExpOperator(F_UnitPrice);
        /// <summary>
        /// money keeps 4 decimal places (precision 19, scale 4). A decimal with more places, such
        /// as 1.23456, has to be rounded to 1.2346 to fit.
        /// </summary>
        private decimal mUnitPrice;
        private static ExpOperator mQuantity_S = new ExpOperator(F_Quantity);
        /// <summary>
        /// short matches smallint: −32768 to 32767.
        /// </summary>
        private short mQuantity;
        private static ExpOperator mDiscount_S = new ExpOperator(F_Discount);
        /// <summary>
        /// Discount is a 4-byte real, so a fraction such as 0.15 is only approximate in binary.
        /// </summary>
        private float mDiscount;
        private static ExpOperator mExtendedPrice_S = new ExpOperator(F_ExtendedPrice);
        /// <summary>
        /// ExtendedPrice is supplied in the row's data, not computed here. Setting UnitPrice,
        /// Quantity or Discount does not change it.
        /// </summary>
        private decimal mExtendedPrice;
        private static ExpOperator mFreight_S = new ExpOperator(F_Freight);
        private decimal mFreight;
        public Invoices()
		{
        }
    
        public static ExpOperator ShipName_S { get { return mShipName_S; } }
        /// <summary>
		/// Database length 40, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 80, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string ShipName { get { return mShipName; } set { mShipName = value; } }
        public static ExpOperator ShipAddress_S { get { return mShipAddress_S; } }
        /// <summary>
		/// Database length 60, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 120, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string ShipAddress { get { return mShipAddress; } set { mShipAddress = value; } }
        public static ExpOperator ShipCity_S { get { return mShipCity_S; } }
        /// <summary>
		/// Database length 15, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 30, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string ShipCity { get { return mShipCity; } set { mShipCity = value; } }
        public static ExpOperator ShipRegion_S { get { return mShipRegion_S; } }
        /// <summary>
		/// Database length 15, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 30, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string ShipRegion { get { return mShipRegion; } set { mShipRegion = value; } }
        public static ExpOperator ShipPostalCode_S { get { return mShipPostalCode_S; } }
        /// <summary>
		/// Database length 10, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 20, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string ShipPostalCode { get { return mShipPostalCode; } set { mShipPostalCode = value; } }
        public static ExpOperator ShipCountry_S { get { return mShipCountry_S; } }
        /// <summary>
		/// Database length 15, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 30, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string ShipCountry { get { return mShipCountry; } set { mShipCountry = value; } }
        public static ExpOperator CustomerID_S { get { return mCustomerID_S; } }
        /// <summary>
		/// Database length 5, C# type System.String, .NET type System.String, JDBC type CHAR, Database type nchar, Sql type NChar, Length 10, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string CustomerID { get { return mCustomerID; } set { mCustomerID = value; } }
        public static ExpOperator CustomerName_S { get { return mCustomerName_S; } }
        /// <summary>
		/// Database length 40, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 80, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public string CustomerName { get { return mCustomerName; } set { mCustomerName = value; } }
        public static ExpOperator Address_S { get { return mAddress_S; } }
        /// <summary>
		/// Database length 60, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 120, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Address { get { return mAddress; } set { mAddress = value; } }
        public static ExpOperator City_S { get { return mCity_S; } }
        /// <summary>
		/// Database length 15, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 30, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string City { get { return mCity; } set { mCity = value; } }
        public static ExpOperator Region_S { get { return mRegion_S; } }
        /// <summary>
		/// Database length 15, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 30, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Region { get { return mRegion; } set { mRegion = value; } }
        public static ExpOperator PostalCode_S { get { return mPostalCode_S; } }
        /// <summary>
		/// Database length 10, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 20, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string PostalCode { get { return mPostalCode; } set { mPostalCode = value; } }
        public static ExpOperator Country_S { get { return mCountry_S; } }
        /// <summary>
		/// Database length 15, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 30, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Country { get { return mCountry; } set { mCountry = value; } }
        /// <summary>
        /// This column's notes give no database or JDBC type. Its stated length is 31 characters,
        /// or 62 bytes.
        /// </summary>
        public static ExpOperator Salesperson_S { get { return mSalesperson_S; } }
        /// <summary>
		/// Database length 31, C# type System.String, .NET type System.String, JDBC type null, Database type , Sql type , Length 62, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Salesperson { get { return mSalesperson; } set { mSalesperson = value; } }
        /// <summary>
        /// OrderID and ProductID together identify one line. A single order appears in several
        /// rows, one per product.
        /// </summary>
        public static ExpOperator OrderID_S { get { return mOrderID_S; } }
        /// <summary>
		/// Database length 4, C# type System.Int32, .NET type System.Int32, JDBC type INT, Database type int, Sql type Int, Length 4, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public int OrderID { get { return mOrderID; } set { mOrderID = value; } }
        /// <summary>
        /// A nullable datetime column backed by a non-nullable field. An unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        public static ExpOperator OrderDate_S { get { return mOrderDate_S; } }
        /// <summary>
		/// Database length 8, C# type System.DateTime, .NET type System.DateTime, JDBC type DATETIME, Database type datetime, Sql type DateTime, Length 3, Precision 23, Scale 3, Nullable 1
        /// </summary>
        public DateTime OrderDate { get { return mOrderDate; } set { mOrderDate = value; } }
        public static ExpOperator RequiredDate_S { get { return mRequiredDate_S; } }
        /// <summary>
		/// Database length 8, C# type System.DateTime, .NET type System.DateTime, JDBC type DATETIME, Database type datetime, Sql type DateTime, Length 3, Precision 23, Scale 3, Nullable 1
        /// </summary>
        public DateTime RequiredDate { get { return mRequiredDate; } set { mRequiredDate = value; } }
        /// <summary>
        /// ShippedDate allows null in the database, but this property always returns a DateTime.
        /// </summary>
        public static ExpOperator ShippedDate_S { get { return mShippedDate_S; } }
        /// <summary>
		/// Database length 8, C# type System.DateTime, .NET type System.DateTime, JDBC type DATETIME, Database type datetime, Sql type DateTime, Length 3, Precision 23, Scale 3, Nullable 1
        /// </summary>
        public DateTime ShippedDate { get { return mShippedDate; } set { mShippedDate = value; } }
        public static ExpOperator ShipperName_S { get { return mShipperName_S; } }
        /// <summary>
		/// Database length 40, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 80, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public string ShipperName { get { return mShipperName; } set { mShipperName = value; } }
        public static ExpOperator ProductID_S { get { return mProductID_S; } }
        /// <summary>
		/// Database length 4, C# type System.Int32, .NET type System.Int32, JDBC type INT, Database type int, Sql type Int, Length 4, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public int ProductID { get { return mProductID; } set { mProductID = value; } }
        public static ExpOperator ProductName_S { get { return mProductName_S; } }
        /// <summary>
		/// Database length 40, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 80, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public string ProductName { get { return mProductName; } set { mProductName = value; } }
        public static ExpOperator UnitPrice_S { get { return mUnitPrice_S; } }
        /// <summary>
		/// Database length 19, C# type System.Decimal, .NET type System.Decimal, JDBC type DECIMAL, Database type money, Sql type Money, Length 8, Precision 19, Scale 4, Nullable 1
        /// </summary>
        public decimal UnitPrice { get { return mUnitPrice; } set { mUnitPrice = value; } }
        public static ExpOperator Quantity_S { get { return mQuantity_S; } }
        /// <summary>
		/// Database length 2, C# type System.Int16, .NET type System.Int16, JDBC type SMALLINT, Database type smallint, Sql type SmallInt, Length 2, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public short Quantity { get { return mQuantity; } set { mQuantity = value; } }
        /// <summary>
        /// float matches the 4-byte real column, keeping about 7 significant digits.
        /// </summary>
        public static ExpOperator Discount_S { get { return mDiscount_S; } }
        /// <summary>
		/// Database length 4, C# type System.Single, .NET type System.Single, JDBC type REAL, Database type real, Sql type Real, Length 4, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public float Discount { get { return mDiscount; } set { mDiscount = value; } }
        /// <summary>
        /// Held as decimal, so money values are not rounded through binary floating point.
        /// </summary>
        public static ExpOperator ExtendedPrice_S { get { return mExtendedPrice_S; } }
        /// <summary>
		/// Database length 19, C# type System.Decimal, .NET type System.Decimal, JDBC type DECIMAL, Database type money, Sql type Money, Length 8, Precision 19, Scale 4, Nullable 1
        /// </summary>
        public decimal ExtendedPrice { get { return mExtendedPrice; } set { mExtendedPrice = value; } }
        public static ExpOperator Freight_S { get { return mFreight_S; } }
        /// <summary>
		/// Database length 19, C# type System.Decimal, .NET type System.Decimal, JDBC type DECIMAL, Database type money, Sql type Money, Length 8, Precision 19, Scale 4, Nullable 1
        /// </summary>
        public decimal Freight { get { return mFreight; } set { mFreight = value; } }
    }
}
