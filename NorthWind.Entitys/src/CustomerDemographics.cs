using System;


using ElteFen.Data;
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    /// <summary>
    /// One customer type: its id and a free-text description.
    /// </summary>
    public class CustomerDemographics
    {
        private static ExpOperator F_mCustomerTypeID = new ExpOperator("CustomerTypeID");
        private string mCustomerTypeID;
        private static ExpOperator F_mCustomerDesc = new ExpOperator("CustomerDesc");
        private string mCustomerDesc;
        public CustomerDemographics()
		{
        }
    
		#region 构造输入条件表达式
        /// <summary>
        /// A fixed-width nchar of 10 takes 20 bytes, matching the Length below.
        /// </summary>
        public static ExpOperator F_CustomerTypeID { get { return F_mCustomerTypeID; } }
        /// <summary>
		/// Primary, Database length 10, C# type System.String, .NET type System.String, JDBC type CHAR, Database type nchar, Sql type NChar, Length 20, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public string CustomerTypeID { get { return mCustomerTypeID; } set { mCustomerTypeID = value; } }
        /// <summary>
        /// Description is ntext and may be null. Length 2147483646 is the byte size of 1073741823
        /// two-byte characters.
        /// </summary>
        public static ExpOperator F_CustomerDesc { get { return F_mCustomerDesc; } }
        /// <summary>
		/// Database length 1073741823, C# type System.String, .NET type System.String, JDBC type LONGVARCHAR, Database type ntext, Sql type NText, Length 2147483646, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string CustomerDesc { get { return mCustomerDesc; } set { mCustomerDesc = value; } }
		#endregion
    }
}
