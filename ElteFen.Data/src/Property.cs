/*
 * Describes one mapped column: the entity's PropertyInfo, the column name and, for ID columns, a
 * value expression and an after-insert flag. ObjectMap fills these from the id and property
 * mapping elements.
 */
using System.Reflection ;
namespace ElteFen.Data {
    public class Property {
        private PropertyInfo mRunTimeProperty;
        private int mRunTimePropertyID;
        private string mColnumName;
        private string mValueExpression;
        private bool mGetValueAfterInsert = false;

        public Property() {
        }

        public PropertyInfo RunTimeProperty {
            get {
                return mRunTimeProperty;
            }
            set {
                mRunTimeProperty = value;
            }
        }

        public int RunTimePropertyID {
            get {
                return mRunTimePropertyID;
            }
            set {
                mRunTimePropertyID = value;
            }
        }

        public string ColnumName {
            get {
                return mColnumName;
            }
            set {
                mColnumName = value;
            }
        }

        /// <summary>
        /// Set from the first part of the id element's value attribute.
        /// </summary>
        public string ValueExpression {
            get {
                return mValueExpression;
            }
            set {
                mValueExpression = value;
            }
        }

        /// <summary>
        /// Set from the optional second part of the id element's value attribute; false when that
        /// part is absent.
        /// </summary>
        public bool GetValueAfterInsert {
            get {
                return mGetValueAfterInsert;
            }
            set {
                mGetValueAfterInsert = value;
            }
        }
    }
}
