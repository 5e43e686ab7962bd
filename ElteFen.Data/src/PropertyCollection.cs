/*
 * Typed wrapper over CollectionBase that stores Property entries in insertion order. ObjectMap
 * keeps its non-ID columns here in document order.
 */
namespace ElteFen.Data {
    using System;
    using System.Collections;

    public class PropertyCollection : CollectionBase {
        public Property this[int index] {
            get {
                return ((Property)(List[index]));
            }
            set {
                List[index] = value;
            }
        }
        public int Add(Property value) {
            // Returns the zero-based index at which the entry was added.
            return (List.Add(value));
        }
        public int IndexOf(Property value) {
            return (List.IndexOf(value));
        }
        public void Insert(int index, Property value) {
            List.Insert(index, value);
        }
        public void Remove(Property value) {
            List.Remove(value);
        }
        public bool Contains(Property value) {
            return (List.Contains(value));
        }
    }
}
