/*
 * Name/value pair contract for a single field.
 */
namespace ElteFen.Data {
    public interface IFieldValue {
	    string  Name {
		    get;
		    set;
	    }
	    object  Value {
		    get;
		    set;
	    }
    }
}
