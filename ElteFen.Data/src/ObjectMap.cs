/*
 * Mapping for one entity class, read from an XML mapping document in the constructor. Parsing
 * fills the class type and table, the optional ID, the column properties and the relation
 * adapters. After parsing, the map reads and writes entity values and turns data-reader rows into
 * entities. It does this by reflection until the first Bind creates a dynamic entity binder, which
 * later calls use instead. It also hands itself to builder objects that produce the insert,
 * update, delete and load commands for an entity or for a filter.
 */
using System.Collections ;
using System ;
using System.Xml ;
using System.Data  ;
using System.Reflection;
using ElteFen.Data.Dynamics;

namespace ElteFen.Data {
    public class ObjectMap {
        /// <summary>
        /// Consumed only during construction; Init closes it whether parsing succeeds or fails.
        /// </summary>
        private XmlReader _Reader;
        /// <summary>
        /// Maps column name to Property for ordinary columns; the ID column is kept apart in
        /// mIDProperty.
        /// </summary>
        private Hashtable _Columns = new Hashtable();
        private IList _Relations = new ArrayList();
        public IList Relations {
            get {
                return _Relations;
            }
        }
        /// <summary>
        /// Filled by MappingContainer.AddInputStream after construction, not by parsing itself.
        /// </summary>
        private ColumnCollection mCodeDomColumns = new ColumnCollection();
        private string mTableName = null;
        /// <summary>
        /// 此类对应数据库里的表名
        /// </summary>
        public string TableName {
            get {
                return mTableName;
            }
        }


        private Type mObjectType = null;
        /// <summary>
        /// 运行时，此类对象的原型，即为此类的数据类型
        /// </summary>
        public Type ObjectType {
            get {
                return mObjectType;
            }
        }
        /// <summary>
        /// 通过容器  反射机制查找属性  赋值
        /// </summary>
        /// <param name="entity">类型实例</param>
        /// <param name="property">属性对象</param>
        /// <param name="value">属性值</param>
        public void SetValue(object entity, Property property, object value) {
            // Uses the dynamic binder once a first Bind has created it; before that the
            // PropertyInfo is set by reflection.
            if (DynamicObject != null)
                DynamicObject.SetValue(entity, property.RunTimeProperty, value);
            else
                property.RunTimeProperty.SetValue(entity, value, null);
        }

        /// <summary>
        /// 通过容器  反射机制查找属性  取值
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        public object GetValue(object entity, Property property) {
            if (DynamicObject != null)
                return DynamicObject.GetValue(entity, property.RunTimeProperty);
            else
                return property.RunTimeProperty.GetValue(entity, null);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="reader"></param>
        public ObjectMap(XmlReader reader) {
            _Reader = reader;
            Init();
        }
        /// <summary>
        /// 返回列集合
        /// </summary>
        public ICollection Columns {
            get {
                return _Columns.Keys;
            }
        }
        /// <summary>
        /// 重载[]
        /// </summary>
        public Property this[string columnname] {
            get {
                // The ID column is checked first because it is not stored in _Columns; an unknown
                // column name yields null.
                if (IDProperty != null && columnname == IDProperty.ColnumName) return IDProperty;
                return _Columns[columnname] as Property;
            }
        }

        /// <summary>
        /// 返回CodeDomColumn,为了运行时赋值
        /// </summary>
        public ColumnCollection CodeDomColumns {
            get {
                return mCodeDomColumns;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init() {
            try {
				// Each start element is dispatched by its lower-cased name, so tag case does not
				// matter. The class element must come before id, property and relation, which all
				// call ObjectType.GetProperty. An id element met first, for example, fails with a
				// null ObjectType and surfaces as MappingError 103.
				while(_Reader.Read()){
				    	if(_Reader.IsStartElement())
				    	switch (_Reader .Name .ToLower ()){
				    		case "class":SetClass(_Reader );break;
				    		case "id":SetId(_Reader );break;
				    		case "property":SetProperty(_Reader );break;
				    		case "relation":LoadRelation(_Reader );break;
				    		default:break;
				    	}
				    }
				    // A mapping needs a resolved type and at least one property column; an ID
				    // alone does not satisfy this check.
				    if (ObjectType==null||_Columns.Count==0) 
				        throw new MappingError(101);
            }
            catch (Exception ex) {
                throw ex;
            }
            finally {
                // The reader, and the document it wraps, is closed after both success and failure.
                _Reader.Close();
            }
        }
        /// <summary>
        /// 装入关系对象的集合
        /// </summary>
        /// <param name="reader"></param>
        private void LoadRelation(XmlReader reader) {
            try {
                // The type attributes hold "TypeName,AssemblyName" pairs: part 0 is the type, part
                // 1 the assembly to load. A missing attribute raises a null reference that ends up
                // as MappingError 104.
                string[] typeenters = reader.GetAttribute("type").Split(',');
                string[] type1enters = reader.GetAttribute("entitytype").Split(',');
                // "A-B" gives SelfField A and PalField B; a value with no dash, such as "A", uses
                // A for both fields.
                string[] f = reader.GetAttribute("relationfield").Split('-');
        
                // GetType with throwOnError true raises an exception for an unknown type instead
                // of returning null.
                Type adprtype = Assembly.Load(typeenters[1]).GetType(typeenters[0], true);
                Type enttype = Assembly.Load(type1enters[1]).GetType(type1enters[0], true);
                IRelation adapter=(IRelation) Activator.CreateInstance(adprtype);
                adapter.PalField = f.Length == 1 ? f[0] : f[1];
                adapter.SelfField = f[0];
                adapter.PalType = enttype;
                adapter.RelationProperty = ObjectType.GetProperty(reader.GetAttribute("name"));
                // This 106 is caught by the catch below and rethrown as 104, with the 106 kept as
                // SourceError.
                if (adapter.RelationProperty == null) throw new MappingError(106);
                this.Relations.Add(adapter);
            }
            catch (Exception e) {
                throw new MappingError(104, e);
            }
        }
        /// <summary>
        /// 装入类型的名称，并把它变数据类型
        /// </summary>
        /// <param name="reader"></param>
        private void SetClass(XmlReader reader) {
            try {
                // A second class element raises 1021, which the catch wraps as 102.
                if (ObjectType != null) throw new MappingError(1021);
                string[] enters = reader.GetAttribute("name").Split(',');
                Assembly a = Assembly.Load(enters[1].Trim());
                // GetType without throwOnError returns null for an unknown name, leaving
                // ObjectType null for later elements and for the final check in Init.
                mObjectType = a.GetType(enters[0].Trim());
                mTableName = reader.GetAttribute("table");
            }
            catch (Exception e) {
                throw new MappingError(102, e);
            }
        }
        /// <summary>
        /// 装入ID属性
        /// </summary>
        /// <param name="reader"></param>
        private void SetId(XmlReader reader) {
            try {
                // A second id element raises 1031, wrapped as 103.
                if (IDProperty != null) throw new MappingError(1031);
                mIDProperty = new Property();

                mIDProperty.ColnumName = reader.GetAttribute("column");
                mIDProperty.RunTimeProperty = ObjectType.GetProperty(reader.GetAttribute("name"));
                string temp = reader.GetAttribute("value");
                // The value attribute reads "expression" or "expression,flag". For example,
                // "x,true" sets ValueExpression to "x" and GetValueAfterInsert to true; a flag
                // bool.Parse rejects fails as 103.
                if (temp != null && temp.Trim() != "") {
                    mIDProperty.ValueExpression = temp.Split(',')[0];
                    if (temp.Split(',').Length > 1)
                        mIDProperty.GetValueAfterInsert = bool.Parse(temp.Split(',')[1]);
                }
            }
            catch (Exception e) {
                throw new MappingError(103, e);
            }
        }

        /// <summary>
        /// 装入属性
        /// </summary>
        /// <param name="reader"></param>
        private void SetProperty(XmlReader reader) {
            try {
                string col = reader.GetAttribute("column");
                Property p = new Property();
                p.ColnumName = col;
                p.RunTimeProperty = ObjectType.GetProperty(reader.GetAttribute("name"));
                // The Property goes into both the column lookup and the ordered list; a repeated
                // column name makes Hashtable.Add throw, reported as 104.
                _Columns.Add(col, p);
                Properties.Add(p);
            }
            catch (Exception e) {
                throw new MappingError(104, e);
            }
        }



        /// <summary>
        /// 绑定Load返回的对象
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public object Bind(IDataReader reader) {
            // The first call takes the reflection path, which also builds DynamicObject; every
            // later call uses the dynamic binder.
            if (DynamicObject == null)
                return _GetObjRef(reader);
            else
                return _GetDynamic(reader);
        }
        /// <summary>
        /// 通过反射机制，绑定Load返回的对象
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private object _GetObjRef(IDataReader reader) {
            object instance = Activator.CreateInstance(ObjectType);
            foreach (ColumnItem item in CodeDomColumns) {
                // Ordinals come from this reader and are stored on the shared column items before
                // the binder is built; GetOrdinal throws if a mapped column is absent from the
                // result.
                item.ColumnIndex = reader.GetOrdinal(item.Name );
            }
            DynamicObject = ElteFen.Data.Dynamics.Binder.BindDynamicEntity(ObjectType, CodeDomColumns);
            // A DBNull ID is skipped, leaving the property at the value the new instance already
            // has.
            if (IDProperty != null && reader[IDProperty.ColnumName] != DBNull.Value)
                IDProperty.RunTimeProperty.SetValue(instance, reader[IDProperty.ColnumName], null);
            foreach (Property item in Properties)
                if (reader[item.ColnumName] != null && reader[item.ColnumName] != DBNull.Value)
                    item.RunTimeProperty.SetValue(instance, reader[item.ColnumName], null);

            return instance;
        }
        private object _GetDynamic(IDataReader reader){
            object instance = DynamicObject.CreateInstance();
            DynamicObject.SetObjectProperties(instance, reader);
            return instance;
        }
        //属性列表
        private PropertyCollection mProperties = new PropertyCollection();
        public PropertyCollection Properties {
            get {
                return mProperties;
            }
        }
        private Property mIDProperty = null;
        public Property IDProperty {
            get {
                return mIDProperty;
            }
        }




        /// <summary>
        /// One builder per map, reused across calls; its Map is assigned on first use.
        /// </summary>
        private BuilderDeleteObject _deletecmd = new BuilderDeleteObject();
        public IDbCommand GetDelete(object entity, IDriver driver) {
            if (_deletecmd.Map == null) _deletecmd.Map = this;
            return _deletecmd.CreateCommand(driver, entity);
        }
        /// <summary>
        /// 由分休条件得到批量处理删除的对象
        /// </summary>
        /// <param name="expression">分休条件</param>
        /// <param name="driver">数据库访问对象</param>
        /// <returns>SQL命令对象</returns>
        public IDbCommand GetDeleteObjects(ElteFen.Data.Expressions.IExpression expression, IDriver driver) {
            // Batch builders are created per call and take no entity, so null is passed.
            BuilderDeletes bd = new BuilderDeletes ();
            bd.Map = this;
            bd.Expression = expression;
            return bd.CreateCommand(driver, null);
        }

        private BuilderInsert _Insertcmd = new BuilderInsert();
        public IDbCommand GetInsert(object entity, IDriver driver) {
            if (_Insertcmd.Map == null) _Insertcmd.Map = this;
            return _Insertcmd.CreateCommand(driver, entity);
        }

        private BuilderUpdate _Updatecmd = new BuilderUpdate();
        public IDbCommand GetUpdate(object entity, IDriver driver) {
            if (_Updatecmd.Map == null) _Updatecmd.Map = this;
            return _Updatecmd.CreateCommand(driver, entity);
        }
        /// <summary>
        /// 由条件表达式，字段，得到批量更新的对象
        /// </summary>
        /// <param name="expressin"></param>
        /// <param name="fields">要更新的字段</param>
        /// <param name="driver"></param>
        /// <returns></returns>
        public IDbCommand GetUpdateObjects(ElteFen.Data.Expressions.IExpression expressin, FieldCollection fields, IDriver driver) {
            BuilderUpdateField bup = new BuilderUpdateField();
            bup.Expression = expressin;
            bup.Fields = fields;
            bup.Map = this;
            return bup.CreateCommand(driver, null);
        }

        public IDbCommand GetLoad(object id, IDriver driver) {
            BuilderGetObject b = new BuilderGetObject();
            b.Map = this;
            // The id travels in the entity argument of CreateCommand.
            return b.CreateCommand(driver, id);
        }
        private ElteFen.Data.Dynamics.IDynamicEntity mDynamicObject = null;
        public ElteFen.Data.Dynamics.IDynamicEntity  DynamicObject {
            get {
                return mDynamicObject;
            }
            set {
                mDynamicObject = value;
            }
        }
    }
}
