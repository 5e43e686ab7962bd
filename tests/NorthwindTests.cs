/*
 * Maps the NorthWind.Entitys classes onto a fresh SQLite file whose tables come from
 * northwind.sql, through the StandInTests base. One test walks every mapping, checks that each
 * instance property maps to a column of the same name, then saves an entity filled with sample
 * values and reads it back. The other checks that the static field operators of the entity classes
 * select the expected rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ElteFen.Data;
using NorthWind.Entitys;
using Xunit;

namespace ElteFen.Tests
{
    // The Northwind classes on the stand-in's tables (stubs/northwind.sql).
    public class NorthwindTests : StandInTests
    {
        /// <summary>
        /// AddAssembly reads the mappings from the assembly that holds Customers, and the SQL file
        /// creates every table before a test runs.
        /// </summary>
        public NorthwindTests() : base(c => c.AddAssembly(typeof(Customers).Assembly), File.ReadAllText(MappingTests.OutputFile("northwind.sql")))
        {
        }

        /// <summary>
        /// Each call returns an equal value for a type, which the read-back compare relies on;
        /// every type not listed gets a three-byte array, so any other property type must accept
        /// byte[].
        /// </summary>
        static object Sample(Type type)
        {
            if (type == typeof(int)) return 7;
            if (type == typeof(string)) return "AB";
            if (type == typeof(DateTime)) return new DateTime(2020, 1, 2, 3, 4, 5);
            if (type == typeof(decimal)) return 12.5m;
            if (type == typeof(short)) return (short)3;
            if (type == typeof(float)) return 0.25f;
            if (type == typeof(bool)) return true;
            return new byte[] { 1, 2, 3 };
        }

        [Fact]
        public void EveryNorthwindClassIsMappedAndSavesAndListsBack()
        {
            // Adding or removing a mapped class changes this count of 14.
            Assert.Equal(14, container.Mappings.Count);
            foreach (ObjectMap map in container.Mappings.Values)
            {
                List<Property> props = map.Properties.Cast<Property>().ToList();
                // The key is held apart from Properties, so it is added back before the counts are
                // compared.
                if (map.IDProperty != null) props.Add(map.IDProperty);
                // Static members such as F_Country are skipped; every instance property must be
                // mapped.
                Assert.Equal(map.ObjectType.GetProperties().Count(p => !p.GetGetMethod().IsStatic), props.Count);
                Assert.All(props, p => Assert.Equal(p.RunTimeProperty.Name, p.ColnumName));
                object entity = Activator.CreateInstance(map.ObjectType);
                foreach (Property p in props) p.RunTimeProperty.SetValue(entity, Sample(p.RunTimeProperty.PropertyType), null);
                session.Save(entity);
                // Each test has its own new file and each table gets one row here, so a null
                // filter must return exactly that row.
                object back = Assert.Single(session.List(map.ObjectType, null));
                foreach (Property p in props)
                    Assert.Equal(Sample(p.RunTimeProperty.PropertyType), p.RunTimeProperty.GetValue(back, null));
            }
        }

        [Fact]
        public void OperatorsSelectTheRightRows()
        {
            session.Save(new Customers { CustomerID = "ALFKI", CompanyName = "Alfreds", Country = "Germany" });
            session.Save(new Customers { CustomerID = "BONAP", CompanyName = "Bon app'", Country = "France" });
            Customers bonap = (Customers)Assert.Single(session.List(typeof(Customers), Customers.F_Country == "France"));
            Assert.Equal("BONAP", bonap.CustomerID);
            session.Save(new Invoices { OrderID = 1, Quantity = 5, CustomerName = "Alfreds" });
            session.Save(new Invoices { OrderID = 2, Quantity = 20, CustomerName = "Bon app'" });
            // The short cast matches the property's type; only the row with quantity 20 whose name
            // starts with "Bon" passes both sides of &.
            Invoices big = (Invoices)Assert.Single(session.List(typeof(Invoices), Invoices.Quantity_S > (short)10 & Invoices.CustomerName_S * "Bon%"));
            Assert.Equal(2, big.OrderID);
        }
    }
}
