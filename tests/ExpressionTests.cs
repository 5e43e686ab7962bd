/*
 * Checks the SQL text and parameters that the expression classes produce for the SQL Server
 * driver, covering comparisons, And/Or nesting, In and Between, subqueries, raw SQL with
 * placeholders, operator overloads, field arithmetic and functions, and Group By and Order By
 * clauses. Filter clears the per-thread counter, builds the filter text and then reads the
 * parameter names and values in order. Check compares all three, expecting the names param1,
 * param2 and so on in value order. The expected strings include the exact spaces, which the
 * asserts also compare.
 */
using System;
using System.Collections;
using System.Linq;
using System.Threading;
using ElteFen.Data;
using ElteFen.Data.Expressions;
using Xunit;

namespace ElteFen.Tests
{
    public class ExpressionTests
    {
        /// <summary>
        /// One SqlDriver serves every case, so placeholders carry the @ prefix.
        /// </summary>
        static readonly IDriver Sql = new SqlDriver();

        // Parameter numbers run on per thread until a command is built; each case starts at param1.
        internal static string Filter(IExpression exp, out object[] values, out string[] names)
        {
            Thread.SetData(Thread.GetNamedDataSlot("__Sequence"), null);
            string sql = exp.GetFilter(Sql);
            FieldCollection ps = exp.GetDataParams(Sql);
            names = ps.Cast<FieldValue>().Select(p => p.Name).ToArray();
            values = ps.Cast<FieldValue>().Select(p => p.Value).ToArray();
            return sql;
        }

        static void Check(IExpression exp, string sql, params object[] values)
        {
            object[] got; string[] names;
            Assert.Equal(sql, Filter(exp, out got, out names));
            Assert.Equal(values, got);
            // The names are expected to be numbered in value order, so three values need param1,
            // param2 and param3.
            Assert.Equal(Enumerable.Range(1, values.Length).Select(i => "param" + i), names);
        }

        [Fact]
        public void FilterExpressionsGiveSqlAndNumberedParameters()
        {
            Check(Exps.Eq("Name", "Ann"), "Name = @param1", "Ann");
            // The Or pair is wrapped in its own parentheses inside the And, and parameters are
            // numbered left to right as they appear: Ann is 1, 3 is 2 and 1 is 3; Rt gives > and
            // LeEq gives <=.
            Check(Exps.Eq("Name", "Ann") & (Exps.Rt("Age", 3) | Exps.LeEq("Age", 1)),
                "( Name = @param1  And ( Age > @param2  Or Age <= @param3 ) )", "Ann", 3, 1);
        }

        [Fact]
        public void ComparisonFactoriesUseTheirOperators()
        {
            // Le and Rt are the strict comparisons, LeEq and RtEq the inclusive ones.
            Check(Exps.NotEq("A", 1), "A <> @param1", 1);
            Check(Exps.Le("A", 1), "A < @param1", 1);
            Check(Exps.RtEq("A", 1), "A >= @param1", 1);
            Check(Exps.Like("A", "x%"), "A like @param1", "x%");
        }

        [Fact]
        public void EmptyExpressionIsAlwaysTrue()
        {
            // With no children the text is the always-true " 1=1 " and the parameter collection is
            // null rather than empty, so callers of GetDataParams must allow for null.
            Assert.Equal(" 1=1 ", Exps.Expression().GetFilter(Sql));
            Assert.Null(Exps.Expression().GetDataParams(Sql));
        }

        [Fact]
        public void AddJoinsChildrenWithTheirUniteType()
        {
            Expression exp = Exps.Expression();
            exp.Add(Exps.Eq("A", 1));
            // The unite type passed to Add joins this child to the one before it; the first
            // child's type does not show.
            exp.Add(UniteType.Or, Exps.Eq("B", 2), null);
            Check(exp, "( A = @param1  Or B = @param2 )", 1, 2);
        }

        [Fact]
        public void InAndBetweenTakeOneParameterPerValue()
        {
            // In takes one placeholder per element, comma-separated; the negated forms keep a
            // double space in "not  in" and "not  BETWEEN".
            Check(Exps.In("Id", new[] { 4, 5 }), "Id in (@param1,@param2)", 4, 5);
            Check(Exps.In("Id", new[] { 4 }, true), "Id not  in (@param1)", 4);
            Check(Exps.Between("Age", 1, 9), "(Age BETWEEN  @param1 And @param2 )", 1, 9);
            Check(Exps.Between("Age", 1, 9, true), "(Age not  BETWEEN  @param1 And @param2 )", 1, 9);
            // An empty list leaves no placeholders, so In becomes the always-false " 1=0 " and its
            // negation the always-true " 1=1 ", both without parameters.
            Check(Exps.In("Id", new int[0]), " 1=0 ");
            Check(Exps.In("Id", new int[0], true), " 1=1 ");
        }

        [Fact]
        public void InTableFieldExpressionBuildsASubquery()
        {
            InTableFieldExpression exp = new InTableFieldExpression("Id", "Pet", "OwnerId");
            // With no inner expression the subquery has no where clause and no parameters.
            Assert.Equal("Id in (select OwnerId from Pet)", exp.GetFilter(Sql));
            exp.Add(Exps.Eq("Name", "Rex"));
            // The flag and the child are both added after construction and still show, since the
            // text is built when GetFilter runs.
            exp.IsNotIn = true;
            Check(exp, "Id Not  in (select OwnerId from Pet where ( Name = @param1 ))", "Rex");
            Check(new TableField("Id").In(new Table("Pet"), new TableField("OwnerId"), Exps.Eq("Name", "Rex")),
                "Id in (select OwnerId from Pet where ( Name = @param1 ))", "Rex");
        }

        [Fact]
        public void SqlExpressionFormatsItsPlaceholders()
        {
            object[] values; string[] names;
            // Placeholders {0} and {1} become _tempP0 and _tempP1, numbered by position from zero
            // and not from the param sequence.
            Assert.Equal("Name=@_tempP0 or Age>@_tempP1", Filter(new SqlExpression("Name={0} or Age>{1}", new object[] { "Ann", 3 }), out values, out names));
            Assert.Equal(new[] { "_tempP0", "_tempP1" }, names);
            Assert.Equal(new object[] { "Ann", 3 }, values);
            // With null values the text passes through unchanged and no parameter is made.
            Assert.Equal("Age>1", Filter(new SqlExpression("Age>1", null), out values, out names));
            Assert.Empty(names);
        }

        [Fact]
        public void TableFieldAndExpOperatorOperatorsBuildFilters()
        {
            TableField age = new TableField("Age");
            Check(age == 1, "Age = @param1", 1);
            Check(age != 1, "Age <> @param1", 1);
            Check(age < 1, "Age < @param1", 1);
            Check(age >= 1, "Age >= @param1", 1);
            Check(age.NotIn(new[] { 1 }), "Age not  in (@param1)", 1);
            Check(age.NotBetween(1, 2), "(Age not  BETWEEN  @param1 And @param2 )", 1, 2);
            ExpOperator name = new ExpOperator("Name");
            Check(name == "Ann", "Name = @param1", "Ann");
            Check(name > "A", "Name > @param1", "A");
            Check(name <= "A", "Name <= @param1", "A");
            // On ExpOperator, * builds like and ^ builds in; ^ with one string gives a one-element
            // list.
            Check(name * "A%", "Name like @param1", "A%");
            Check(name ^ new[] { "A", "B" }, "Name in (@param1,@param2)", "A", "B");
            Check(name ^ "A", "Name in (@param1)", "A");
        }

        [Fact]
        public void FieldTextIsBuiltFromTableFields()
        {
            TableField price = new TableField("Price"), qty = new TableField("Qty");
            // Field arithmetic only builds Name text: each operation is parenthesised, * is spaced
            // and - and / are not.
            Assert.Equal("((Price * Qty)-(Price/Qty))", ((price * qty) - (price / qty)).Name);
            Assert.Equal("(Price+Qty) Total", (price + qty).As("Total").Name);
            Assert.Equal("Orders.Price", price.At(new Table("Orders")).Name);
            Assert.Equal("Price ASC ", price.ASC.Name);
            Assert.Equal("Price DESC ", price.DESC.Name);
            // Match wraps the value in % on both sides, so "ab" is sent as "%ab%".
            Check(price.Match("ab"), "Price like @param1", "%ab%");
            // Set pairs the field name with a value, which is the form that insert and update
            // field lists take.
            FieldValue set = price.Set(5);
            Assert.Equal("Price", set.Name);
            Assert.Equal(5, set.Value);
        }

        [Fact]
        public void AggregatesAndSqlServerFunctionsWrapTheField()
        {
            TableField f = new TableField("F");
            Assert.Equal(new[] { "Sum(F)", "Min(F)", "Max(F)", "Count(F)", "Avg(F)" },
                new[] { SqlMath.Sum(f), SqlMath.Min(f), SqlMath.Max(f), SqlMath.Count(f), SqlMath.Avg(f) }.Select(x => x.Name));
            Assert.Equal("Cast(F as int)", MSSqlMath.CAST(f, "int").Name);
            Assert.Equal("DATEADD(day,3,F)", MSSqlMath.DATEADD(f, "day", 3).Name);
            // The date becomes a quoted ISO text with milliseconds.
            Assert.Equal("DATEDIFF (day,F,'2020-01-02T03:04:05.000' )", MSSqlMath.DATEDIFF(f, "day", new DateTime(2020, 1, 2, 3, 4, 5)).Name);
            Assert.Equal("DATENAME ( month ,F )", MSSqlMath.DATENAME("month", f).Name);
            // A quote inside a literal is doubled, so a'b becomes 'a''b'.
            Assert.Equal("REPLACE (F , 'a''b' ,'c')", MSSqlMath.REPLACE(f, "a'b", "c").Name);
            Assert.Equal("STR ( F,10 ,0)", MSSqlMath.STR(f).Name);
            Assert.Equal("SUBSTRING (F, 1 , 2 )", MSSqlMath.SUBSTRING(f, 1, 2).Name);
            // Each function returns a field, so calls nest.
            Assert.Equal("LEFT (YEAR (F),2)", MSSqlMath.LEFT(MSSqlMath.YEAR(f), 2).Name);
        }

        [Fact]
        public void GroupByAndOrderByClauses()
        {
            GroupBy g = new GroupBy();
            Assert.Equal("", g.ToString());
            g.Add("A", "B");
            // A null entry adds nothing.
            g.Add(null);
            // An empty clause is "", and a filled one starts with a space, so either can be
            // appended straight to SQL.
            Assert.Equal(" Group By A,B", g.ToString());
            OrderBy o = new OrderBy();
            Assert.Equal("", o.ToString());
            o.ASC("A");
            o.DESC("B", "C");
            // A direction given with several names applies to each of them.
            Assert.Equal(" Order By A ASC,B DESC,C DESC", o.ToString());
        }
    }
}
