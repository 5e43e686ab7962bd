/*
 * Wraps a field name so that C# operators build query expressions through Exps. Equality and the
 * four comparisons map to the matching builders, * maps to a like test and ^ maps to an in-list
 * test.
 */
namespace ElteFen.Data.Expressions {
    public class ExpOperator {
        private string _Name;

        public ExpOperator(string name) => _Name = name;
        public string Name {
            get => _Name;
        }

        public static Expression operator ==(ExpOperator a, object b) => Exps.Eq(a._Name, b);
        public static Expression operator !=(ExpOperator a, object b) => Exps.NotEq(a._Name, b);
        public static Expression operator >(ExpOperator a, object b) => Exps.Rt(a._Name, b);
        public static Expression operator <(ExpOperator a, object b) => Exps.Le(a._Name, b);

        public static Expression operator >=(ExpOperator a, object b) => Exps.RtEq(a._Name, b);
        public static Expression operator <=(ExpOperator a, object b) => Exps.LeEq(a._Name, b);

        public static Expression operator *(ExpOperator a, object b) => Exps.Like(a._Name, b);
        /// <summary>
        /// A value that is not an IList is wrapped in a one-element array, so field ^ 5 and field ^
        /// new object[] { 5 } build the same in-list test.
        /// </summary>
        public static Expression operator ^(ExpOperator a, object b) {
            if (b is System.Collections.IList c) return Exps.In(a._Name, c);
            return Exps.In(a._Name, new object[] { b });
        }
    }
}
