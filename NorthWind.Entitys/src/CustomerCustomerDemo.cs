using System;


using ElteFen.Data;
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    /// <summary>
    /// Link row pairing a customer with a customer type. The key here is the customer id; the type
    /// id has no column notes of its own.
    /// </summary>
    public class CustomerCustomerDemo
    {
        private static ExpOperator F_mCustomerID = new ExpOperator("CustomerID");
        private string mCustomerID;
        private static ExpOperator F_mCustomerTypeID = new ExpOperator("CustomerTypeID");
        private string mCustomerTypeID;
        public CustomerCustomerDemo()
		{
        }
    
		#region 构造输入条件表达式
        public static ExpOperator F_CustomerID { get { return F_mCustomerID; } }
        /// <summary>
		/// Primary, Database length 5, C# type System.String, .NET type System.String, JDBC type CHAR, Database type nchar, Sql type NChar, Length 10, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public string CustomerID { get { return mCustomerID; } set { mCustomerID = value; } }
        public static ExpOperator F_CustomerTypeID { get { return F_mCustomerTypeID; } }
        /// <summary>
        /// This property has no length notes. Its values are meant to match
        /// CustomerDemographics.CustomerTypeID, which is nchar of 10 characters.
        /// </summary>
        public string CustomerTypeID { get { return mCustomerTypeID; } set { mCustomerTypeID = value; } }
		#endregion
    }
}
