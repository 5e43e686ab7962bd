using System;


using ElteFen.Data;
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    /// <summary>
    /// One row of the categories table. Each column has a private static ExpOperator naming it for
    /// query conditions, and a field with a property holding the row's value.
    /// </summary>
    public class Categories
    {
        /// <summary>
        /// The string passed here must match the column name exactly. The instance is static, so
        /// every query built from F_CategoryID shares it.
        /// </summary>
        private static ExpOperator F_mCategoryID = new ExpOperator("CategoryID");
        private int mCategoryID;
        private static ExpOperator F_mCategoryName = new ExpOperator("CategoryName");
        private string mCategoryName;
        private static ExpOperator F_mDescription = new ExpOperator("Description");
        private string mDescription;
        private static ExpOperator F_mPicture = new ExpOperator("Picture");
        /// <summary>
        /// The array reference is stored as given, so a caller that changes the array afterwards
        /// changes this row's picture too.
        /// </summary>
        private byte[] mPicture;
        public Categories()
		{
        }
    
		#region 构造输入条件表达式
        public static ExpOperator F_CategoryID { get { return F_mCategoryID; } }
        /// <summary>
		/// Primary, Database length 4, C# type System.Int32, .NET type System.Int32, JDBC type INT, Database type int, Sql type Int, Length 4, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public int CategoryID { get { return mCategoryID; } set { mCategoryID = value; } }
        /// <summary>
        /// Length counts bytes, and nvarchar stores two bytes per character: 30 characters × 2 =
        /// 60.
        /// </summary>
        public static ExpOperator F_CategoryName { get { return F_mCategoryName; } }
        /// <summary>
		/// Database length 30, C# type System.String, .NET type System.String, JDBC type VARCHAR, Database type nvarchar, Sql type NVarChar, Length 60, Precision 0, Scale 0, Nullable 0
        /// </summary>
        public string CategoryName { get { return mCategoryName; } set { mCategoryName = value; } }
        public static ExpOperator F_Description { get { return F_mDescription; } }
        /// <summary>
		/// Database length 1073741823, C# type System.String, .NET type System.String, JDBC type LONGVARCHAR, Database type ntext, Sql type NText, Length 2147483646, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public string Description { get { return mDescription; } set { mDescription = value; } }
        /// <summary>
        /// Picture maps to a nullable column, so a null array stands for a row with no picture.
        /// </summary>
        public static ExpOperator F_Picture { get { return F_mPicture; } }
        /// <summary>
		/// Database length 2147483647, C# type System.Byte[], .NET type System.Byte[], JDBC type LONGVARBINARY, Database type image, Sql type Image, Length 2147483647, Precision 0, Scale 0, Nullable 1
        /// </summary>
        public byte[] Picture { get { return mPicture; } set { mPicture = value; } }
		#endregion
    }
}
