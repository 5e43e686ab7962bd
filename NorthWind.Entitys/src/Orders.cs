/*
 * Holds one order row as plain settable fields, and pairs each field with a shared ExpOperator
 * built from the matching column-name text. The static constructor creates all fourteen
 * ExpOperator objects once, before any static getter or instance constructor of Orders runs, so
 * each F_ property always hands back the same non-null object for its column. Instance properties
 * only store and return values, with no validation and no link to their ExpOperator. A new Orders
 * starts with zero numbers, null strings and DateTime.MinValue dates until a caller sets them.
 */
using System;
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    public class Orders
    {
        /// <summary>
        /// Static and readonly, so it is shared by every Orders object and can be assigned only in
        /// the static constructor; each F_m field below follows the same rule.
        /// </summary>
        private static readonly ExpOperator F_mOrderID;
        /// <summary>
        /// Defaults to 0 until set, so reading 0 does not tell an unset order from one whose ID is
        /// 0.
        /// </summary>
        private int mOrderID;
        private static readonly ExpOperator F_mCustomerID;
        private string mCustomerID;
        private static readonly ExpOperator F_mEmployeeID;
        private int mEmployeeID;
        private static readonly ExpOperator F_mOrderDate;
        /// <summary>
        /// DateTime is a value type, so an Orders never holds a missing date: OrderDate,
        /// RequiredDate and ShippedDate each read DateTime.MinValue until assigned.
        /// </summary>
        private DateTime mOrderDate;
        private static readonly ExpOperator F_mRequiredDate;
        private DateTime mRequiredDate;
        private static readonly ExpOperator F_mShippedDate;
        private DateTime mShippedDate;
        private static readonly ExpOperator F_mShipVia;
        private int mShipVia;
        private static readonly ExpOperator F_mFreight;
        /// <summary>
        /// Freight is a decimal, so a value such as 0.1 is held exactly rather than rounded as a
        /// double would be; it defaults to 0.
        /// </summary>
        private decimal mFreight;
        private static readonly ExpOperator F_mShipName;
        /// <summary>
        /// String fields from here on default to null and take null, empty or any length without
        /// checks.
        /// </summary>
        private string mShipName;
        private static readonly ExpOperator F_mShipAddress;
        private string mShipAddress;
        private static readonly ExpOperator F_mShipCity;
        private string mShipCity;
        private static readonly ExpOperator F_mShipRegion;
        private string mShipRegion;
        private static readonly ExpOperator F_mShipPostalCode;
        private string mShipPostalCode;
        private static readonly ExpOperator F_mShipCountry;
        private string mShipCountry;
        /// <summary>
        /// Empty; the static constructor has already run by the time it is entered, so the F_
        /// properties are ready alongside any new instance.
        /// </summary>
        public Orders()
        {
        }
        /// <summary>
        /// Returns the same ExpOperator reference on every call, the one built from "OrderID" in
        /// the static constructor; each F_ property below works the same way for its own column.
        /// </summary>
        public static ExpOperator F_OrderID
        {
            get
            {
                return F_mOrderID;
            }
        }
        public int OrderID
        {
            get
            {
                return mOrderID;
            }
            // Stores the value as given, with no range check; zero and negative IDs are accepted.
            set
            {
                mOrderID = value;
            }
        }

        public static ExpOperator F_CustomerID
        {
            get
            {
                return F_mCustomerID;
            }
        }
        public string CustomerID
        {
            get
            {
                return mCustomerID;
            }
            set
            {
                mCustomerID = value;
            }
        }

        public static ExpOperator F_EmployeeID
        {
            get
            {
                return F_mEmployeeID;
            }
        }
        public int EmployeeID
        {
            get
            {
                return mEmployeeID;
            }
            set
            {
                mEmployeeID = value;
            }
        }

        public static ExpOperator F_OrderDate
        {
            get
            {
                return F_mOrderDate;
            }
        }
        public DateTime OrderDate
        {
            get
            {
                return mOrderDate;
            }
            set
            {
                mOrderDate = value;
            }
        }

        public static ExpOperator F_RequiredDate
        {
            get
            {
                return F_mRequiredDate;
            }
        }
        public DateTime RequiredDate
        {
            get
            {
                return mRequiredDate;
            }
            set
            {
                mRequiredDate = value;
            }
        }

        public static ExpOperator F_ShippedDate
        {
            get
            {
                return F_mShippedDate;
            }
        }
        /// <summary>
        /// On an order whose ship date was never set this reads DateTime.MinValue, not null, so
        /// that value is what marks it as unset.
        /// </summary>
        public DateTime ShippedDate
        {
            get
            {
                return mShippedDate;
            }
            set
            {
                mShippedDate = value;
            }
        }

        public static ExpOperator F_ShipVia
        {
            get
            {
                return F_mShipVia;
            }
        }
        public int ShipVia
        {
            get
            {
                return mShipVia;
            }
            set
            {
                mShipVia = value;
            }
        }

        public static ExpOperator F_Freight
        {
            get
            {
                return F_mFreight;
            }
        }
        public decimal Freight
        {
            get
            {
                return mFreight;
            }
            set
            {
                mFreight = value;
            }
        }

        public static ExpOperator F_ShipName
        {
            get
            {
                return F_mShipName;
            }
        }
        public string ShipName
        {
            get
            {
                return mShipName;
            }
            set
            {
                mShipName = value;
            }
        }

        public static ExpOperator F_ShipAddress
        {
            get
            {
                return F_mShipAddress;
            }
        }
        public string ShipAddress
        {
            get
            {
                return mShipAddress;
            }
            set
            {
                mShipAddress = value;
            }
        }

        public static ExpOperator F_ShipCity
        {
            get
            {
                return F_mShipCity;
            }
        }
        public string ShipCity
        {
            get
            {
                return mShipCity;
            }
            set
            {
                mShipCity = value;
            }
        }

        public static ExpOperator F_ShipRegion
        {
            get
            {
                return F_mShipRegion;
            }
        }
        public string ShipRegion
        {
            get
            {
                return mShipRegion;
            }
            set
            {
                mShipRegion = value;
            }
        }

        public static ExpOperator F_ShipPostalCode
        {
            get
            {
                return F_mShipPostalCode;
            }
        }
        public string ShipPostalCode
        {
            get
            {
                return mShipPostalCode;
            }
            set
            {
                mShipPostalCode = value;
            }
        }

        public static ExpOperator F_ShipCountry
        {
            get
            {
                return F_mShipCountry;
            }
        }
        public string ShipCountry
        {
            get
            {
                return mShipCountry;
            }
            set
            {
                mShipCountry = value;
            }
        }

        /// <summary>
        /// Runs once, before the first use of Orders, and fills every readonly F_m field; if any of
        /// these constructor calls throws, the type fails to initialise and later uses of Orders
        /// throw TypeInitializationException.
        /// </summary>
        static Orders()
        {
            // Each text passed here equals the property name it backs, e.g. "OrderID" for
            // F_OrderID, so renaming a property means changing its string here as well.
            F_mOrderID = new ExpOperator("OrderID");
            F_mCustomerID = new ExpOperator("CustomerID");
            F_mEmployeeID = new ExpOperator("EmployeeID");
            F_mOrderDate = new ExpOperator("OrderDate");
            F_mRequiredDate = new ExpOperator("RequiredDate");
            F_mShippedDate = new ExpOperator("ShippedDate");
            F_mShipVia = new ExpOperator("ShipVia");
            F_mFreight = new ExpOperator("Freight");
            F_mShipName = new ExpOperator("ShipName");
            F_mShipAddress = new ExpOperator("ShipAddress");
            F_mShipCity = new ExpOperator("ShipCity");
            F_mShipRegion = new ExpOperator("ShipRegion");
            F_mShipPostalCode = new ExpOperator("ShipPostalCode");
            F_mShipCountry = new ExpOperator("ShipCountry");
        }
    }
}
