/*
 * Builds and runs an UPDATE over one Table that sets each field to a driver-named parameter, then
 * applies the filter. Table, Fields and Session must be set before Execute.
 */
using System.Data  ;
using System.Text ;
using ElteFen.Data.Expressions ;
namespace ElteFen.Data {
	public class UpdateCommand:IUpdate {
        private FieldValue[] mFields = null;
        public FieldValue[]  Fields {
		    get {
			    return mFields;
		    }
		    set {
			    mFields = value;
		    }
	    }

	    private ElteFen.Data.Expressions.Expression mExpreesion = null;
	    public ElteFen.Data.Expressions.Expression  Expreesion {
		    get {
			    return mExpreesion;
		    }
		    set {
			    mExpreesion = value;
		    }
	    }
	    private ElteFen.Data.Expressions.Table  mTable = null;
	    public ElteFen.Data.Expressions.Table  Table {
		    get {
			    return mTable;
		    }
		    set {
			    mTable = value;
		    }
	    }
	    
        private IDataSession mSession = null;
        public IDataSession  Session {
		    get {
			    return mSession;
		    }
		    set {
			    mSession = value;
		    }
	    }
	    
	    public int  Execute() {
		    // Table is checked before Fields, so a command missing both reports 210.
		    if (Table==null) 	throw new  MappingError(210);
		    if (Fields ==null||Fields.Length ==0) 	throw new  MappingError(203);
		    return Session.ExecuteNonQuery(CreateCommand());
        }
        IDbCommand CreateCommand() {
            IDbCommand cmd = Session.Driver.Command;
            StringBuilder sb = new StringBuilder();
            sb.Append("Update "+ Table.Name);
            for (int i = 0; i < Fields.Length; i++) {
                // Each field becomes "Name = prefix+Name". With SqlDriver, fields A and B on table
                // T give "Update T Set A = @A,B = @B".
                if (i == 0) sb.Append(" Set " + Fields[i].Name + " = "+Session.Driver.FormatNameForParameter(Fields[i].Name));
                else sb.Append("," + Fields[i].Name+ " = "+Session.Driver.FormatNameForParameter(Fields[i].Name));
                // The parameter name comes from the driver's GetParameter: SqlDriver adds the
                // prefix itself, while the OLE DB and Oracle drivers use the bare field name.
                cmd.Parameters.Add(Session.Driver.GetParameter(Fields[i].Name, Fields[i].Value));
            }
            cmd.CommandText = sb.ToString();
            // The filter is applied last, once the Set clause text is in place.
            CommandBuilder.AddCommandFilter(Session.Driver, cmd, Expreesion);
            return cmd;
        }
		
		
    }
}
