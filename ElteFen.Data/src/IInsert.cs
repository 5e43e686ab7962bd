/*
 * Insert contract that carries the field values to write.
 */
namespace ElteFen.Data {
    public interface IInsert : ISqlAccess {
        FieldValue[] Fields {
            get;
            set;
        }
    }
}
