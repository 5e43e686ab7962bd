/*
 * StandInTests gives each test instance its own SQLite file in the temp directory, a
 * MappingContainer set to the SQLite driver, an open session and the tables made by the given
 * script, and deletes the file on Dispose. Because xUnit builds a new instance per test, no rows
 * carry over between tests. SessionTests maps Person and Pet from their XML files and exercises
 * raw commands, transactions, keys on save, loading, relations, paging, the generated binder and
 * the query, insert, update and delete builders. People and Pets seed fixed rows, and the asserts
 * rely on their keys and ages.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using ElteFen.Data;
using ElteFen.Data.Expressions;
using ElteFen.Stubs;
using Xunit;

namespace ElteFen.Tests
{
    // The tests below run each on a new database file through the stand-in driver.
    public abstract class StandInTests : IDisposable
    {
        /// <summary>
        /// A GUID name keeps repeated or parallel runs from sharing a file.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        protected readonly MappingContainer container = new MappingContainer();
        protected readonly IDataSession session;

        protected StandInTests(Action<MappingContainer> map, string tables)
        {
            // The configuration is set before mapping and OpenSession, so the session gets this
            // driver and connection string.
            container.Config.DriverType = typeof(SqliteDriver);
            container.Config.ConnectionString = "Data Source=" + file;
            map(container);
            session = container.OpenSession();
            session.Open();
            // The script may hold several statements separated by semicolons, and they run as one
            // command.
            session.ExecuteNonQuery(Cmd(tables));
        }

        public void Dispose()
        {
            // The session goes first, so its connection no longer holds the file when it is
            // deleted.
            session.Dispose();
            File.Delete(file);
        }

        protected IDbCommand Cmd(string sql)
        {
            // The SQLite driver returns a new command on each access, so each Cmd call gets its
            // own.
            IDbCommand cmd = session.Driver.Command;
            cmd.CommandText = sql;
            return cmd;
        }
    }

    public class SessionTests : StandInTests
    {
        /// <summary>
        /// Person's Id is INTEGER PRIMARY KEY, an alias of SQLite's rowid, which last_insert_rowid
        /// returns; Pet's "int primary key" is not such an alias, and its key comes from the
        /// mapping instead.
        /// </summary>
        public SessionTests() : base(c => c.AddXmlFiles(MappingTests.OutputFile("Person.orm.xml"), MappingTests.OutputFile("Pet.orm.xml")),
            "create table Person(Id integer primary key, Name nvarchar(20), Age int); create table Pet(Id int primary key, OwnerId integer, Name nvarchar(20))")
        {
        }

        ObjectMap Map(Type type)
        {
            return (ObjectMap)container.Mappings[type];
        }

        static string[] Names(IList list)
        {
            // Any element that is not a Person is cast to Pet.
            return list.Cast<object>().Select(e => e is Person ? ((Person)e).Name : ((Pet)e).Name).ToArray();
        }

        void People()
        {
            // Saved in this order into an empty table, they get Ids 1, 2 and 3 with ages 30, 40
            // and 50.
            foreach (Person p in new[] { new Person { Name = "Ann", Age = 30 }, new Person { Name = "Bob", Age = 40 }, new Person { Name = "Cid", Age = 50 } })
                session.Save(p);
        }

        void Pets()
        {
            People();
            // Rex and Tom belong to Ann (Id 1); Max's owner 9 matches no person.
            session.Save(new Pet { OwnerId = 1, Name = "Rex" });
            session.Save(new Pet { OwnerId = 1, Name = "Tom" });
            session.Save(new Pet { OwnerId = 9, Name = "Max" });
        }

        [Fact]
        public void SessionRunsRawCommands()
        {
            // ExcuteCmds runs several commands in one call; 30 and 40, with Ann then set to 31,
            // give a sum of 71, which SQLite returns as long.
            session.ExcuteCmds(Cmd("insert into Person(Name,Age) values('Ann',30)"), Cmd("insert into Person(Name,Age) values('Bob',40)"));
            Assert.Equal(1, session.ExecuteNonQuery(Cmd("update Person set Age=31 where Name='Ann'")));
            Assert.Equal(71L, session.ExecuteScalar(Cmd("select sum(Age) from Person")));
            using (IDataReader r = session.ExecuteReader(Cmd("select Name from Person order by Name desc")))
            {
                Assert.True(r.Read());
                Assert.Equal("Bob", r[0]);
            }
            Assert.Equal(2, session.ExecuteDataSet(Cmd("select * from Person")).Tables[0].Rows.Count);
            session.Close();
            // Close only closes the connection; after Dispose the Connection is null.
            Assert.Equal(ConnectionState.Closed, session.Connection.State);
            session.Dispose();
            Assert.Null(session.Connection);
        }

        [Fact]
        public void TransactionsCommitAndRollBack()
        {
            // After rollback Ann is gone and Commit keeps Bob; closing with a transaction open
            // drops Cid and clears Transaction; Dan is saved without one, so Bob and Dan remain.
            session.BeginTran();
            session.Save(new Person { Name = "Ann" });
            session.RollBack();
            Assert.Null(session.Transaction);
            session.BeginTran();
            session.Save(new Person { Name = "Bob" });
            session.Commit();
            Assert.Null(session.Transaction);
            session.BeginTran();
            session.Save(new Person { Name = "Cid" });
            session.Close();
            Assert.Null(session.Transaction);
            session.Open();
            session.Save(new Person { Name = "Dan" });
            Assert.Equal(new[] { "Bob", "Dan" }, Names(session.List(typeof(Person), null)));
        }

        [Fact]
        public void SaveFetchesTheKeyBeforeOrAfterTheInsert()
        {
            Person ann = new Person { Name = "Ann" }, bob = new Person { Name = "Bob" };
            session.Save(ann);
            session.Save(bob);
            // Person keys are read after each insert: 1, then 2.
            Assert.Equal(new[] { 1L, 2L }, new[] { ann.Id, bob.Id });
            Pet rex = new Pet { OwnerId = 1, Name = "Rex" }, tom = new Pet { OwnerId = 2, Name = "Tom" };
            session.Save(rex);
            session.Save(tom);
            // Pet keys are set before the insert, starting at 100, and the rows below show the
            // table holds them too.
            Assert.Equal(new[] { 100, 101 }, new[] { rex.Id, tom.Id });
            Assert.Equal("Rex,Tom", session.ExecuteScalar(Cmd("select group_concat(Name) from Pet where Id in (100,101)")));
        }

        [Fact]
        public void LoadUpdateAndDeleteByKey()
        {
            Person ann = new Person { Name = "Ann", Age = 30 };
            session.Save(ann);
            ann.Age = 31;
            session.Update(ann);
            Person loaded = (Person)session.Load(typeof(Person), ann.Id);
            Assert.Equal(new object[] { ann.Id, "Ann", 31 }, new object[] { loaded.Id, loaded.Name, loaded.Age });
            session.Delete(loaded);
            // A missing key makes Load return null rather than throw.
            Assert.Null(session.Load(typeof(Person), ann.Id));
        }

        [Fact]
        public void UnmappedTypesAndKeylessMapsAreRefused()
        {
            // 201 means the type has no mapping, for Save, Load and List alike.
            Assert.Equal(201, Assert.Throws<MappingError>(() => session.Save("text")).Number);
            Assert.Equal(201, Assert.Throws<MappingError>(() => session.Load(typeof(string), 1)).Number);
            Assert.Equal(201, Assert.Throws<MappingError>(() => session.List(typeof(string), null)).Number);
            MappingContainer keyless = new MappingContainer();
            // Sharing the configuration opens the keyless container on the same file and Person
            // table.
            keyless.Config = container.Config;
            keyless.AddInputStream(new MemoryStream(Encoding.UTF8.GetBytes(
                "<mapping><class name='ElteFen.Tests.Person,ElteFen.Tests' table='Person'/><property name='Name' column='Name'/></mapping>")));
            using (IDataSession s = keyless.OpenSession())
            {
                s.Open();
                Person ann = new Person { Name = "Ann" };
                s.Save(ann);
                // Without an id element, Save and List still work, but every call that needs the
                // key raises 202.
                Assert.Equal(202, Assert.Throws<MappingError>(() => s.Update(ann)).Number);
                Assert.Equal(202, Assert.Throws<MappingError>(() => s.Delete(ann)).Number);
                Assert.Equal(202, Assert.Throws<MappingError>(() => s.Load(typeof(Person), 1)).Number);
                Assert.Equal(new[] { "Ann" }, Names(s.List(typeof(Person), null)));
            }
        }

        [Fact]
        public void ListByExpressionOrSqlText()
        {
            People();
            // Age > 35 matches Bob (40) and Cid (50).
            Assert.Equal(new[] { "Bob", "Cid" }, Names(session.List(typeof(Person), new TableField("Age") > 35)));
            // The text filter's {0} and {1} become parameters: Ann matches by name and Cid by Age
            // > 45.
            Assert.Equal(new[] { "Ann", "Cid" }, Names(session.List(typeof(Person), "Name={0} or Age>{1}", new object[] { "Ann", 45 })));
            Assert.Equal(2, session.ExecuteDataSet(typeof(Person), "Age<{0}", new object[] { 45 }).Tables[0].Rows.Count);
            Assert.Equal(1, session.ExecuteDataSet(typeof(Person), Exps.Eq("Name", "Bob")).Tables[0].Rows.Count);
        }

        [Fact]
        public void ListKeepsThePagingRegionInItsOrder()
        {
            People();
            LoadInfo info = new LoadInfo();
            // The region is read as first and last zero-based positions, both included: ordered by
            // age descending the rows are Cid, Bob, Ann, so (1,2) gives Bob, Ann and (0,0) gives
            // Cid alone.
            info.Region = new LoadRegion(1, 2);
            info.OrderBy = new[] { new TableField("Age").DESC };
            Assert.Equal(new[] { "Bob", "Ann" }, Names(session.List(typeof(Person), (IExpression)null, info)));
            info.Region = new LoadRegion(0, 0);
            Assert.Equal(new[] { "Cid" }, Names(session.List(typeof(Person), "Age>{0}", new object[] { 0 }, info)));
        }

        [Fact]
        public void RowsAfterTheFirstAreBoundThroughTheGeneratedBinder()
        {
            People();
            IList all = session.List(typeof(Person), null);
            // After a List the map holds the generated binder, and the checks look at rows two and
            // three, which this test says it binds.
            Assert.NotNull(Map(typeof(Person)).DynamicObject);
            Assert.Equal(new object[] { 2L, "Bob", 40, 3L, "Cid", 50 },
                all.Cast<Person>().Skip(1).SelectMany(p => new object[] { p.Id, p.Name, p.Age }));
            // Save and Update now read the entity's values through the binder.
            Person cid = (Person)all[2];
            cid.Age = 51;
            session.Update(cid);
            Person dan = new Person { Name = "Dan", Age = 60 };
            session.Save(dan);
            // Dan is the fourth row, so Id 4; the query then shows that Cid's update and Dan's
            // insert were both stored.
            Assert.Equal(4L, dan.Id);
            Assert.Equal("Cid 51,Dan 60", session.ExecuteScalar(Cmd("select group_concat(Name||' '||Age) from Person where Id>2")));
            // A nullable property is named in C# form in the generated code.
            session.Save(new Pet { OwnerId = 1, Name = "Rex" });
            session.Save(new Pet { OwnerId = 2, Name = "Tom" });
            // Kit has no owner, so OwnerId must come back as null rather than 0, while Tom's 2
            // comes back as 2.
            session.Save(new Pet { Name = "Kit" });
            Assert.Equal(new long?[] { 2, null }, session.List(typeof(Pet), null).Cast<Pet>().Skip(1).Select(p => p.OwnerId));
        }

        [Fact]
        public void ListMapKeysEntitiesByAProperty()
        {
            People();
            // Entities are keyed by the Name property's value: Age >= 40 leaves Bob and Cid, keyed
            // "Bob" and "Cid".
            IDictionary map = session.ListMap(typeof(Person), new TableField("Age") >= 40, Map(typeof(Person))["Name"]);
            Assert.Equal(2, map.Count);
            Assert.Equal(50, ((Person)map["Cid"]).Age);
        }

        [Fact]
        public void ParentAndChildRelationsLoad()
        {
            Pets();
            session.Save(new Pet { Name = "Kit" });
            // Parent loading fills Owner: Rex and Tom get Ann, while Max (owner 9) and Kit (no
            // owner) get null.
            IList pets = session.List(typeof(Pet), null, new LoadInfo(LoadRelationType.Parent));
            Assert.Equal(new[] { "Ann", "Ann", null, null }, pets.Cast<Pet>().Select(p => p.Owner == null ? null : p.Owner.Name));
            // The loaded owner's own children are not loaded, so its Pets stays null.
            Assert.Null(((Pet)pets[0]).Owner.Pets);
            IList people = session.List(typeof(Person), new TableField("Name") == "Ann", new LoadInfo(LoadRelationType.Child));
            Person ann = (Person)Assert.Single(people);
            // Child loading sets Pets to an EntityItems whose pets point back at Ann as Owner.
            Assert.IsType<EntityItems>(ann.Pets);
            Assert.Equal(new[] { "Rex", "Tom" }, Names(ann.Pets));
            Assert.Equal("Ann", ((Pet)ann.Pets[0]).Owner.Name);
        }

        [Fact]
        public void ListLoadsOnlyTheRelationsAskedFor()
        {
            Pets();
            // Child alone leaves Owner null, and All fills it.
            Assert.Null(((Pet)session.List(typeof(Pet), null, new LoadInfo(LoadRelationType.Child))[0]).Owner);
            Assert.NotNull(((Pet)session.List(typeof(Pet), null, new LoadInfo(LoadRelationType.All))[0]).Owner);
            IList rex = session.List(typeof(Pet), Exps.Eq("Name", "Rex"), new LoadInfo(LoadRelationType.Parent));
            Assert.Equal("Ann", ((Pet)Assert.Single(rex)).Owner.Name);
            IQuery q = session.CreateQuery(new Table("Pet"));
            // The third argument names the related type to load: Person fills Owner, and Pet does
            // not.
            Assert.Equal("Ann", ((Pet)q.List(typeof(Pet), null, typeof(Person))[0]).Owner.Name);
            Assert.Null(((Pet)q.List(typeof(Pet), null, typeof(Pet))[0]).Owner);
            // Person has only a child relation, so Parent loading leaves Pets null.
            Assert.Null(((Person)session.List(typeof(Person), null, new LoadInfo(LoadRelationType.Parent))[0]).Pets);
        }

        [Fact]
        public void QueryBuilderSelectsGroupsAndOrders()
        {
            People();
            session.Save(new Person { Name = "Dan", Age = 40 });
            TableField age = new TableField("Age");
            IQuery q = session.CreateQuery(new Table("Person"));
            // Dan adds a second person aged 40, so with Age >= 40, grouped and ordered descending,
            // the rows are (50, 1) and (40, 2); the count comes back as long.
            q.Selects = new[] { age, SqlMath.Count(new TableField("Id")).As("N") };
            q.GroupBy = new[] { age };
            q.OrderBy = new[] { age.DESC };
            q.Expreesion = age >= 40;
            DataTable t = q.ExecuteDataSet().Tables[0];
            Assert.Equal(new object[] { 50, 1L, 40, 2L }, t.Rows.Cast<DataRow>().SelectMany(r => new[] { r["Age"], r["N"] }));
            // Execute on the same query is only checked not to throw.
            q.Execute();
        }

        [Fact]
        public void JoinQueryListsTheMainTable()
        {
            Pets();
            Table person = new Table("Person"), pet = new Table("Pet");
            TableField id = new TableField("Id");
            IInsert zed = session.CreateInsert(person);
            zed.Fields = new[] { id.Set(100), new TableField("Name").Set("Zed") };
            zed.Execute();
            // The join matches Pet.Id to Person.Id, not OwnerId; the pets' keys start at 100, so
            // only Rex (Id 100) joins Zed.
            IQuery q = session.CreateQuery(pet.INNER(person, id));
            q.Expreesion = new TableField("Name").At(person) == "Zed";
            Assert.Equal(new[] { "Rex" }, Names(q.List(typeof(Pet))));
            Assert.Equal(1, q.ExecuteDataSet().Tables[0].Rows.Count);
            // & chains joins into one table text.
            Assert.Equal("Pet INNER JOIN Person ON Pet.Id=Person.Id LEFT JOIN Owner ON Pet.Id=Owner.Id",
                (pet.INNER(person, id) & pet.LEFT(new Table("Owner"), id)).Name);
            Assert.Equal("Pet RIGHT JOIN Person ON Pet.Id=Person.Id", pet.RIGHT(person, id).Name);
        }

        [Fact]
        public void BulkInsertUpdateAndDelete()
        {
            TableField name = new TableField("Name"), age = new TableField("Age");
            IInsert ins = session.CreateInsert(new Table("Person"));
            ins.Fields = new[] { name.Set("Ann"), age.Set(30) };
            // Execute returns the number of affected rows.
            Assert.Equal(1, ins.Execute());
            ins.Fields = new[] { name.Set("Bob"), age.Set(40) };
            ins.Execute();
            IUpdate up = session.CreateUpdate(new Table("Person"));
            up.Fields = new[] { age.Set(31) };
            // Ann is set to 31 and then deleted by that age; once the filter is cleared, Delete
            // removes the one row left, Bob.
            up.Expreesion = name == "Ann";
            Assert.Equal(1, up.Execute());
            IDelete del = session.CreateDelete(new Table("Person"));
            del.Expreesion = age == 31;
            Assert.Equal(1, del.Execute());
            Assert.Equal(new[] { "Bob" }, Names(session.List(typeof(Person), null)));
            del.Expreesion = null;
            Assert.Equal(1, del.Execute());
        }

        [Fact]
        public void BulkCommandsNeedATableAndFields()
        {
            // 210 means no table; 203 means Fields unset or empty.
            Assert.Equal(210, Assert.Throws<MappingError>(() => session.CreateInsert(null).Execute()).Number);
            Assert.Equal(210, Assert.Throws<MappingError>(() => session.CreateUpdate(null).Execute()).Number);
            Assert.Equal(203, Assert.Throws<MappingError>(() => session.CreateInsert(new Table("Person")).Execute()).Number);
            IUpdate up = session.CreateUpdate(new Table("Person"));
            up.Fields = new FieldValue[0];
            Assert.Equal(203, Assert.Throws<MappingError>(() => up.Execute()).Number);
        }

        [Fact]
        public void ObjectMapCommandsRunOnASession()
        {
            ObjectMap map = Map(typeof(Pet));
            IDriver d = session.Driver;
            Pet rex = new Pet { Id = 7, OwnerId = 1, Name = "Rex" };
            // The ObjectMap methods only build commands, and the session runs them; Ids are set by
            // hand here.
            session.ExecuteNonQuery(map.GetInsert(rex, d));
            session.ExecuteNonQuery(map.GetInsert(new Pet { Id = 8, OwnerId = 2, Name = "Tom" }, d));
            rex.Name = "Max";
            Assert.Equal(1, session.ExecuteNonQuery(map.GetUpdate(rex, d)));
            using (IDataReader r = session.ExecuteReader(map.GetLoad(7, d)))
            {
                Assert.True(r.Read());
                // Bind turns the reader's current row into a Pet.
                Assert.Equal("Max", ((Pet)map.Bind(r)).Name);
            }
            FieldCollection fields = new FieldCollection();
            fields.Add(new FieldValue("Name", "Kit"));
            Assert.Equal(1, session.ExecuteNonQuery(map.GetUpdateObjects(Exps.Eq("OwnerId", 2L), fields, d)));
            Assert.Equal("Kit", ((Pet)session.Load(typeof(Pet), 8)).Name);
            Assert.Equal(1, session.ExecuteNonQuery(map.GetDelete(rex, d)));
            Assert.Equal(1, session.ExecuteNonQuery(map.GetDeleteObjects(Exps.Eq("OwnerId", 2L), d)));
            // Rex is deleted by object and Kit by OwnerId, leaving no rows; the count comes back
            // as long.
            Assert.Equal(0L, session.ExecuteScalar(Cmd("select count(*) from Pet")));
        }
    }
}
