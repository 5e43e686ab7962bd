using System;


using ElteFen.Data;
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    /// <summary>
    /// Link row between a staff member and a territory. Both columns form the key together, so one
    /// pair appears once.
    /// </summary>
    public class EmployeeTerritories
    {
        private static ExpOperator F_mEmployeeID = new ExpOperator("EmployeeID");
        private int mEmployeeID;
        private static ExpOperator F_mTerritoryID = new ExpOperator("TerritoryID");
        private string mTerritoryID;
        public EmployeeTerritories()
		{
        }
    
		#region 构造输入条件表达式
        public static ExpOperator F_EmployeeID { get { return F_mEmployeeID; } }
        /// <summary>
		/// Primary, Database length 4, C# type System.Int32, .NET type System.Int32, JDBC type INT, Database type int, Sql type Int, Length 4, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public int EmployeeID { get { return mEmployeeID; } set { mEmployeeID = value; } }
        /// <summary>
        /// Part of the composite key with EmployeeID: nvarchar of up to 20 characters, 40 bytes.
        /// </summary>
        public static ExpOperator F_TerritoryID { get { return F_mTerritoryID; } }
        /// <summary>
		/// Primary, Database length 20, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 40, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public string TerritoryID { get { return mTerritoryID; } set { mTerritoryID = value; } }
		#endregion
    }
}
