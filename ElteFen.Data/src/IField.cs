/*
 * Contract for a named value with a read-write name and value.
 */
namespace ElteFen.Data
{
    public interface IField
    {
        string Name { get; set; }
        object Value { get; set; }
    }
}
