/*
 * Row window applied while reading query results. Query.doList counts rows from 0 and keeps those
 * whose index lies between StartIndex and EndIndex, both inclusive.
 */
namespace ElteFen.Data {
    using System;

    /// <summary>
    /// LoadRegion 设定查询返回的行
    /// </summary>
    [Serializable]
    public class LoadRegion {
        private int mStartIndex = 0;
        public int StartIndex {
            get {
                return mStartIndex;
            }
            set {
                mStartIndex = value;
            }
        }

        /// <summary>
        /// Large default upper bound, so the parameterless constructor keeps every row up to this
        /// index.
        /// </summary>
        private int mEndIndex = 99999999;
        public int EndIndex {
            get {
                return mEndIndex;
            }
            set {
                mEndIndex = value;
            }
        }
        /// <summary>
        /// 加载所有
        /// </summary>
        public LoadRegion() {

        }
        /// <summary>
        /// 加载指定的区域
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public LoadRegion(int start, int end) {
            // No check is made here; with start greater than end, doList keeps no rows. Example:
            // (10, 19) keeps rows 10 through 19, ten rows.
            StartIndex = start ;
            EndIndex = end;
        }

    }
}
