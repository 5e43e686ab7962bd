/*
 * Opens one session from the configuration-built container and runs the sample tables' lifecycle
 * on it. When SQLite's catalogue lacks a Customers table, it first runs northwind.sql as the
 * schema, then empties the three tables so every run starts from the same rows. It saves three
 * customers, one order and two order lines, then lists and loads them through filter expressions,
 * updates one customer and deletes another. Each step prints a line, and ExampleTests matches
 * those exact texts, so changing the wording means changing that test too.
 */
using System;
using System.Data;
using System.IO;
using ElteFen.Data;
using ElteFen.Data.Expressions;
using NorthWind.Entitys;

namespace Example {
    /// <summary>
    /// Saves, lists, updates and deletes Northwind rows through the dataconfig section of App.config,
    /// on the SQLite stand-in of stubs/.
    /// </summary>
    class Program {
        static void Main() {
            // Commands run only after Open; the using block disposes the session when Main ends.
            using (IDataSession session = MappingContainer.ConfigContainer.OpenSession()) {
                session.Open();
                IDbCommand cmd = session.Driver.Command;
                // sqlite_master is SQLite's own catalogue, so this check ties the example to a
                // SQLite connection; a count of zero means a new database file, and only then is
                // the schema script run.
                cmd.CommandText = "select count(*) from sqlite_master where name='Customers'";
                if (Convert.ToInt32(session.ExecuteScalar(cmd)) == 0) {
                    // The script is found beside the executable rather than in the working
                    // directory, so the process can be started from an empty directory.
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "northwind.sql"));
                    session.ExecuteNonQuery(cmd);
                    Console.WriteLine("Created the Northwind tables.");
                }
                // The rows of an earlier run go first.
                foreach (string table in new[] { "Customers", "Orders", "[Order Details]" })
                    session.CreateDelete(new Table(table)).Execute();

                // Customer keys are strings chosen here; FRANS is the row left out by the Italy
                // filter and deleted at the end.
                session.Save(new Customers { CustomerID = "ALFKI", CompanyName = "Alfreds Futterkiste", City = "Berlin", Country = "Germany" });
                session.Save(new Customers { CustomerID = "BONAP", CompanyName = "Bon app'", City = "Marseille", Country = "France" });
                session.Save(new Customers { CustomerID = "FRANS", CompanyName = "Franchi S.p.A.", City = "Torino", Country = "Italy" });
                // Order 10248 is loaded back by this key below, and both detail rows point at it.
                session.Save(new Orders { OrderID = 10248, CustomerID = "ALFKI", OrderDate = new DateTime(2026, 12, 1), Freight = 32.38m, ShipCity = "Berlin" });
                session.Save(new OrderDetails { OrderID = 10248, ProductID = 11, UnitPrice = 14m, Quantity = 12 });
                session.Save(new OrderDetails { OrderID = 10248, ProductID = 42, UnitPrice = 9.8m, Quantity = 10, Discount = 0.1f });
                Console.WriteLine("Saved 3 customers and order 10248 with 2 lines.");

                Console.WriteLine("Customers outside Italy:");
                // != on the static field builds a filter expression rather than a bool, so only
                // ALFKI and BONAP print.
                foreach (Customers c in session.List(typeof(Customers), Customers.F_Country != "Italy"))
                    Console.WriteLine("  {0} {1}, {2} ({3})", c.CustomerID, c.CompanyName, c.City, c.Country);
                Orders order = (Orders)session.Load(typeof(Orders), 10248);
                Console.WriteLine("Order {0} of {1} on {2:yyyy-MM-dd}, freight {3}:", order.OrderID, order.CustomerID, order.OrderDate, order.Freight);
                // & joins both comparisons into one And filter; quantities 12 and 10 both pass >=
                // 10, so both lines print.
                foreach (OrderDetails line in session.List(typeof(OrderDetails), OrderDetails.F_OrderID == order.OrderID & OrderDetails.F_Quantity >= 10))
                    Console.WriteLine("  product {0}: {1} x {2}, discount {3}", line.ProductID, line.Quantity, line.UnitPrice, line.Discount);

                Customers bonap = (Customers)session.Load(typeof(Customers), "BONAP");
                bonap.City = "Lyon";
                session.Update(bonap);
                // Reloading reads the city from the table rather than from the changed object, so
                // the output shows whether Update wrote the row.
                Console.WriteLine("Updated BONAP: city is now {0}.", ((Customers)session.Load(typeof(Customers), "BONAP")).City);
                session.Delete(session.Load(typeof(Customers), "FRANS"));
                // A null filter lists every row: three saved minus one deleted gives 2.
                Console.WriteLine("Deleted FRANS: {0} customers left.", session.List(typeof(Customers), null).Count);
            }
        }
    }
}
