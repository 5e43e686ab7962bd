/*
 * Holds one product row as plain settable fields, each paired with a shared ExpOperator made from
 * the matching column-name text. The static constructor builds the ten ExpOperator objects once,
 * before any use of Products, and the static F_ getters return those same objects every time.
 * Instance properties store and return values with no checks, and a new Products starts at 0, null
 * or false.
 */
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    public class Products
    {
        /// <summary>
        /// Shared and readonly, assigned only in the static constructor; every F_m field in this
        /// class follows the same rule.
        /// </summary>
        private static readonly ExpOperator F_mProductID;
        private int mProductID;
        private static readonly ExpOperator F_mProductName;
        private string mProductName;
        private static readonly ExpOperator F_mSupplierID;
        /// <summary>
        /// Same int type as Suppliers.SupplierID, so values copy across without conversion.
        /// </summary>
        private int mSupplierID;
        private static readonly ExpOperator F_mCategoryID;
        private int mCategoryID;
        private static readonly ExpOperator F_mQuantityPerUnit;
        private string mQuantityPerUnit;
        private static readonly ExpOperator F_mUnitPrice;
        /// <summary>
        /// UnitPrice is a decimal, so a price such as 19.99 is stored exactly.
        /// </summary>
        private decimal mUnitPrice;
        private static readonly ExpOperator F_mUnitsInStock;
        /// <summary>
        /// The three stock counts are short, range -32768 to 32767; an int such as 40000 needs an
        /// explicit cast to be assigned and, unchecked, wraps to -25536.
        /// </summary>
        private short mUnitsInStock;
        private static readonly ExpOperator F_mUnitsOnOrder;
        private short mUnitsOnOrder;
        private static readonly ExpOperator F_mReorderLevel;
        private short mReorderLevel;
        private static readonly ExpOperator F_mDiscontinued;
        /// <summary>
        /// Defaults to false, so a new Products reads as not discontinued until set.
        /// </summary>
        private bool mDiscontinued;
        /// <summary>
        /// Empty; the static constructor has already filled the F_m fields by the time it runs.
        /// </summary>
        public Products()
        {
        }
        /// <summary>
        /// Returns the one ExpOperator built from "ProductID"; every F_ getter here returns its
        /// field unchanged, never a new object.
        /// </summary>
        public static ExpOperator F_ProductID
        {
            get
            {
                return F_mProductID;
            }
        }
        public int ProductID
        {
            get
            {
                return mProductID;
            }
            set
            {
                mProductID = value;
            }
        }

        public static ExpOperator F_ProductName
        {
            get
            {
                return F_mProductName;
            }
        }
        public string ProductName
        {
            get
            {
                return mProductName;
            }
            set
            {
                mProductName = value;
            }
        }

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
            set
            {
                mSupplierID = value;
            }
        }

        public static ExpOperator F_CategoryID
        {
            get
            {
                return F_mCategoryID;
            }
        }
        public int CategoryID
        {
            get
            {
                return mCategoryID;
            }
            set
            {
                mCategoryID = value;
            }
        }

        public static ExpOperator F_QuantityPerUnit
        {
            get
            {
                return F_mQuantityPerUnit;
            }
        }
        public string QuantityPerUnit
        {
            get
            {
                return mQuantityPerUnit;
            }
            set
            {
                mQuantityPerUnit = value;
            }
        }

        public static ExpOperator F_UnitPrice
        {
            get
            {
                return F_mUnitPrice;
            }
        }
        public decimal UnitPrice
        {
            get
            {
                return mUnitPrice;
            }
            set
            {
                mUnitPrice = value;
            }
        }

        public static ExpOperator F_UnitsInStock
        {
            get
            {
                return F_mUnitsInStock;
            }
        }
        public short UnitsInStock
        {
            get
            {
                return mUnitsInStock;
            }
            // Accepts any short, including negatives; nothing here keeps stock at zero or above.
            set
            {
                mUnitsInStock = value;
            }
        }

        public static ExpOperator F_UnitsOnOrder
        {
            get
            {
                return F_mUnitsOnOrder;
            }
        }
        public short UnitsOnOrder
        {
            get
            {
                return mUnitsOnOrder;
            }
            set
            {
                mUnitsOnOrder = value;
            }
        }

        public static ExpOperator F_ReorderLevel
        {
            get
            {
                return F_mReorderLevel;
            }
        }
        public short ReorderLevel
        {
            get
            {
                return mReorderLevel;
            }
            set
            {
                mReorderLevel = value;
            }
        }

        public static ExpOperator F_Discontinued
        {
            get
            {
                return F_mDiscontinued;
            }
        }
        public bool Discontinued
        {
            get
            {
                return mDiscontinued;
            }
            set
            {
                mDiscontinued = value;
            }
        }

        /// <summary>
        /// Runs once before the first use of Products and is the only place the readonly F_m fields
        /// can be set; each text matches the property name it backs.
        /// </summary>
        static Products()
        {
            // If this or a later constructor call throws, Products fails to initialise and every
            // later use of it throws TypeInitializationException.
            F_mProductID = new ExpOperator("ProductID");
            F_mProductName = new ExpOperator("ProductName");
            F_mSupplierID = new ExpOperator("SupplierID");
            F_mCategoryID = new ExpOperator("CategoryID");
            F_mQuantityPerUnit = new ExpOperator("QuantityPerUnit");
            F_mUnitPrice = new ExpOperator("UnitPrice");
            F_mUnitsInStock = new ExpOperator("UnitsInStock");
            F_mUnitsOnOrder = new ExpOperator("UnitsOnOrder");
            F_mReorderLevel = new ExpOperator("ReorderLevel");
            F_mDiscontinued = new ExpOperator("Discontinued");
        }
    }
}
