using System.Collections;

namespace ElteFen.Tests
{
    // The test's own entity classes; their mappings are Person.orm.xml and Pet.orm.xml.
    public class Person
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public int Age { get; set; }
        public IList Pets { get; set; }
    }

    public class Pet
    {
        public int Id { get; set; }
        public long? OwnerId { get; set; }
        public string Name { get; set; }
        public Person Owner { get; set; }
    }
}
