/*
 * Renders a subquery membership test, name in (select field from table where ...), optionally
 * negated. The child expressions become the where-clause, and the where is left out when there are
 * none. Only GetFilter is overridden, so the parameters come from the children through the
 * inherited GetDataParams.
 */
namespace ElteFen.Data.Expressions
{
	/// <summary>
	/// InTableFieldExpression
	/// </summary>
    public class InTableFieldExpression : Expression
	{
		private string mInField;
		private string mInTable;
		private bool mIsNotIn = false;
		public InTableFieldExpression()
		{
		}
		public InTableFieldExpression(string name,string intalbe,string infield)
		{
			Name = name;
			InTable =intalbe;
			InField = infield;
		}
		public bool IsNotIn 
		{
			get { return mIsNotIn; }
			set { mIsNotIn = value; }
		}

		public string InField
		{
			get { return mInField;}
			set { mInField = value; }
		}
		public string InTable
		{
			get { return mInTable;}
			set { mInTable = value;}
		}
		public override string GetFilter(IDriver driver)
		{
			string subfilter = GetSubString(driver);
			string notstr="";
			if (IsNotIn) notstr = " Not ";
			string infilter = Name + notstr +" in (select " + InField + " from " + InTable;
			if (subfilter != "") return infilter + " where " + subfilter + ")";
			else return infilter + ")"; 
		}
	}
}
