/*
 * Holds one shipper row as three settable fields, each paired with a shared ExpOperator that the
 * static constructor builds once from the matching column-name text and that the static F_ getters
 * return unchanged.
 */
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    public class Shippers
    {
        private static readonly ExpOperator F_mShipperID;
        private int mShipperID;
        private static readonly ExpOperator F_mCompanyName;
        private string mCompanyName;
        private static readonly ExpOperator F_mPhone;
        /// <summary>
        /// Phone is free text with no format check, and it stays null until set.
        /// </summary>
        private string mPhone;
        public Shippers()
        {
        }
        public static ExpOperator F_ShipperID
        {
            get
            {
                return F_mShipperID;
            }
        }
        public int ShipperID
        {
            get
            {
                return mShipperID;
            }
            set
            {
                mShipperID = value;
            }
        }

        /// <summary>
        /// Suppliers builds its own ExpOperator from the same "CompanyName" text, so
        /// Shippers.F_CompanyName and Suppliers.F_CompanyName are different objects.
        /// </summary>
        public static ExpOperator F_CompanyName
        {
            get
            {
                return F_mCompanyName;
            }
        }
        public string CompanyName
        {
            get
            {
                return mCompanyName;
            }
            set
            {
                mCompanyName = value;
            }
        }

        public static ExpOperator F_Phone
        {
            get
            {
                return F_mPhone;
            }
        }
        public string Phone
        {
            get
            {
                return mPhone;
            }
            set
            {
                mPhone = value;
            }
        }

        /// <summary>
        /// Runs once per type before first use; these are the only assignments to the readonly
        /// fields.
        /// </summary>
        static Shippers()
        {
            F_mShipperID = new ExpOperator("ShipperID");
            F_mCompanyName = new ExpOperator("CompanyName");
            F_mPhone = new ExpOperator("Phone");
        }
    }
}
