using System;


using ElteFen.Data;
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    /// <summary>
    /// One order line. OrderID and ProductID together form the key, so a product appears once per
    /// order.
    /// </summary>
    public class OrderDetails
    {
        /// <summary>
        /// Static, shared column operators, created once per type.
        /// </summary>
        private static ExpOperator F_mOrderID = new ExpOperator("OrderID");
        private int mOrderID;
        private static ExpOperator F_mProductID = new ExpOperator("ProductID");
        private int mProductID;
        private static ExpOperator F_mUnitPrice = new ExpOperator("UnitPrice");
        private decimal mUnitPrice;
        private static ExpOperator F_mQuantity = new ExpOperator("Quantity");
        private short mQuantity;
        private static ExpOperator F_mDiscount = new ExpOperator("Discount");
        private float mDiscount;
        public OrderDetails()
		{
        }
    
		#region 构造输入条件表达式
        public static ExpOperator F_OrderID { get { return F_mOrderID; } }
        /// <summary>
		/// Primary, Database length 4, C# type System.Int32, .NET type System.Int32, JDBC type INT, Database type int, Sql type Int, Length 4, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public int OrderID { get { return mOrderID; } set { mOrderID = value; } }
        public static ExpOperator F_ProductID { get { return F_mProductID; } }
        /// <summary>
		/// Primary, Database length 4, C# type System.Int32, .NET type System.Int32, JDBC type INT, Database type int, Sql type Int, Length 4, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public int ProductID { get { return mProductID; } set { mProductID = value; } }
        /// <summary>
        /// UnitPrice is stored per line and is not nullable. It is money, with 4 decimal places.
        /// </summary>
        public static ExpOperator F_UnitPrice { get { return F_mUnitPrice; } }
        /// <summary>
		/// Database length 19, C# type System.Decimal, .NET type System.Decimal, JDBC type DECIMAL, Database type money, Sql type Money, Length 8, Precision 19, Scale 4, Nullable 0
        /// </summary>
        public decimal UnitPrice { get { return mUnitPrice; } set { mUnitPrice = value; } }
        /// <summary>
        /// Range of smallint, −32768 to 32767. Assigning a larger int needs an explicit cast, and
        /// unchecked casts wrap; for example, 40000 becomes −25536.
        /// </summary>
        public static ExpOperator F_Quantity { get { return F_mQuantity; } }
        /// <summary>
		/// Database length 2, C# type System.Int16, .NET type System.Int16, JDBC type SMALLINT, Database type smallint, Sql type SmallInt, Length 2, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public short Quantity { get { return mQuantity; } set { mQuantity = value; } }
        /// <summary>
        /// Discount is not nullable; an unset value is 0. Stored as a 4-byte real, so values like
        /// 0.05 are approximate.
        /// </summary>
        public static ExpOperator F_Discount { get { return F_mDiscount; } }
        /// <summary>
		/// Database length 4, C# type System.Single, .NET type System.Single, JDBC type REAL, Database type real, Sql type Real, Length 4, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public float Discount { get { return mDiscount; } set { mDiscount = value; } }
		#endregion
    }
}
