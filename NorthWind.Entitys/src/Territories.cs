/*
 * Holds one territory row with a string TerritoryID, a string description and an int RegionID,
 * each paired with a shared ExpOperator that the static constructor builds once and its static F_
 * getter returns unchanged.
 */
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    public class Territories
    {
        private static readonly ExpOperator F_mTerritoryID;
        /// <summary>
        /// Unlike the other IDs in these classes, this key is a string, so it defaults to null
        /// rather than 0 and keeps any leading zeros exactly as set.
        /// </summary>
        private string mTerritoryID;
        private static readonly ExpOperator F_mTerritoryDescription;
        private string mTerritoryDescription;
        private static readonly ExpOperator F_mRegionID;
        /// <summary>
        /// Same int type as Region.RegionID; nothing here checks that a matching Region exists.
        /// </summary>
        private int mRegionID;
        public Territories()
        {
        }
        public static ExpOperator F_TerritoryID
        {
            get
            {
                return F_mTerritoryID;
            }
        }
        public string TerritoryID
        {
            get
            {
                return mTerritoryID;
            }
            set
            {
                mTerritoryID = value;
            }
        }

        public static ExpOperator F_TerritoryDescription
        {
            get
            {
                return F_mTerritoryDescription;
            }
        }
        public string TerritoryDescription
        {
            get
            {
                return mTerritoryDescription;
            }
            set
            {
                mTerritoryDescription = value;
            }
        }

        public static ExpOperator F_RegionID
        {
            get
            {
                return F_mRegionID;
            }
        }
        public int RegionID
        {
            get
            {
                return mRegionID;
            }
            set
            {
                mRegionID = value;
            }
        }

        /// <summary>
        /// Runs once before first use and sets all three readonly fields.
        /// </summary>
        static Territories()
        {
            F_mTerritoryID = new ExpOperator("TerritoryID");
            F_mTerritoryDescription = new ExpOperator("TerritoryDescription");
            F_mRegionID = new ExpOperator("RegionID");
        }
    }
}
