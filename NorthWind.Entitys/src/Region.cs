/*
 * Holds one region row, an int RegionID and a string RegionDescription, each paired with a shared
 * ExpOperator built once in the static constructor from the matching column-name text.
 */
using ElteFen.Data.Expressions;
namespace NorthWind.Entitys
{
    public class Region
    {
        private static readonly ExpOperator F_mRegionID;
        /// <summary>
        /// Same int type and same "RegionID" text as Territories.RegionID, so a territory's value
        /// can be copied here directly.
        /// </summary>
        private int mRegionID;
        private static readonly ExpOperator F_mRegionDescription;
        private string mRegionDescription;
        public Region()
        {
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

        public static ExpOperator F_RegionDescription
        {
            get
            {
                return F_mRegionDescription;
            }
        }
        public string RegionDescription
        {
            get
            {
                return mRegionDescription;
            }
            set
            {
                mRegionDescription = value;
            }
        }

        /// <summary>
        /// Fills both readonly fields once, before any use of Region.
        /// </summary>
        static Region()
        {
            F_mRegionID = new ExpOperator("RegionID");
            F_mRegionDescription = new ExpOperator("RegionDescription");
        }
    }
}
