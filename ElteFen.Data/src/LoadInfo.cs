/*
 * Bundles the options for one list load: which rows to keep, which kind of relations to load, and
 * how to order. Every option has a default, so new LoadInfo() asks for all rows, no relations and
 * no ordering.
 */
namespace ElteFen.Data {
    using ElteFen.Data.Expressions;
    public class LoadInfo {
        /// <summary>
        /// Defaults to a region that starts at row 0 with the large default end index.
        /// </summary>
        private LoadRegion mRegion = new LoadRegion();
        public LoadRegion Region {
            get {
                return mRegion;
            }
            set {
                mRegion = value;
            }
        }

        private LoadRelationType mRelationType = LoadRelationType.None;
        public LoadRelationType RelationType {
            get {
                return mRelationType;
            }
            set {
                mRelationType = value;
            }
        }

        /// <summary>
        /// Null means no Order By clause is requested.
        /// </summary>
        private TableField[] mOrderBy = null;
        public TableField[] OrderBy {
            get {
                return mOrderBy;
            }
            set {
                mOrderBy = value;
            }
        }


        public LoadInfo() {
        }
        public LoadInfo(LoadRelationType relationtype) {
            mRelationType=relationtype;
        }
    }
}
