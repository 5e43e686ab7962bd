/*
 * Registry of ObjectMaps keyed by entity type, filled from ".orm.xml" mapping documents taken from
 * files, streams or assembly resources. Each added map gets its relations pointed back to this
 * container and its ID and property columns registered for runtime binding. A container also holds
 * the DataConfig, from which OpenSession takes the driver type and connection string to build
 * sessions. ConfigContainer gives a process-wide instance built from the "dataconfig"
 * configuration section.
 */
using System.Collections;
using System;
using System.IO ;
using System.Xml ;
using System.Reflection;
using System.Data.Common ; 
namespace ElteFen.Data {
    public class MappingContainer {
        /// <summary>
        /// Keyed by the mapped entity Type; Hashtable.Add rejects a second map for the same type
        /// with an ArgumentException.
        /// </summary>
        private Hashtable _Maps = new Hashtable();

        public IDictionary Mappings {
            get {
                return _Maps;
            }
        }
        private DataConfig mConfig = new DataConfig();
        private IDriver _Driver = null;

        public MappingContainer() {

        }

        /// <summary>
        /// 添加映射文件
        /// </summary>
        /// <param name="xmlname">文件名 如"Data/ObjXml.orm.xml"</param>
        public void AddXmlFiles(params string[] xmlname) {
            FileStream fs;
            foreach (string name in xmlname) {
                // The opened stream is handed to AddInputStream, whose ObjectMap closes its reader
                // once parsing ends.
                fs = File.OpenRead(name);
                AddInputStream(fs);
            }
        }

        /// <summary>
        /// 通过程序集初始化  加载该程序集里的映射文件列表
        /// </summary>
        /// <param name="assembly">模块对象</param>
        public void AddAssembly(Assembly assembly) {
            string[] xmlnames = assembly.GetManifestResourceNames();
            foreach (string item in xmlnames)
                if (item.EndsWith(".orm.xml")) AddInputStream(assembly.GetManifestResourceStream(item));
        }
        /// <summary>
        /// 通过程序集名称初始化 加载该程序集里的映射文件列表
        /// </summary>
        /// <param name="assemblyName">程序集</param>
        public void AddAssembly(string assemblyName) {
            AddAssembly(Assembly.Load(assemblyName));
        }

        /// <summary>
        /// 添加映射文件
        /// </summary>
        /// <param name="xmlInputStream">文件输入流</param>
        public void AddInputStream(Stream xmlInputStream) {
            XmlTextReader xr = new XmlTextReader(xmlInputStream);
            // With no resolver, external resources referenced by the document are not fetched
            // while reading.
            xr.XmlResolver = null;
            ObjectMap om = new ObjectMap(xr);
            _Maps.Add(om.ObjectType, om);
            // Relations need the container to find the ObjectMap of the related type when they
            // load.
            foreach (IRelation item in om.Relations) item.Container = this;
            //产生运行时的类型
            if (om.IDProperty != null)
                om.CodeDomColumns.Add(new ElteFen.Data.Dynamics.ColumnItem(om.IDProperty.ColnumName, om.IDProperty.RunTimeProperty));
            foreach (Property p in om.Properties)
                om.CodeDomColumns.Add(new ElteFen.Data.Dynamics.ColumnItem(p.ColnumName, p.RunTimeProperty));
        }


        /// <summary>
        /// 重载[]
        /// </summary>
        internal ObjectMap this[Type type] {
            get {
                // Yields null for a type that has no map, so callers that dereference the result
                // fail on unmapped types.
                return _Maps[type] as ObjectMap;
            }
        }



        public DataConfig Config {
            get {
                return mConfig;
            }
            set {
                mConfig = value;
            }
        }

        static MappingContainer mConfigSectionMapping = null;
        static readonly object mConfigLock = new object();

        public static MappingContainer ConfigContainer {
            get {
                // The instance is created lazily from the "dataconfig" section and loads every
                // assembly listed there; it is published only when filled, under a lock.
                lock (mConfigLock) {
                    if (mConfigSectionMapping == null) {
                        MappingContainer container = new MappingContainer();
                        container.Config = (DataConfig)System.Configuration.ConfigurationSettings.GetConfig("dataconfig");
                        foreach (object item in container.Config.AssemblyNames)
                            container.AddAssembly(item.ToString());
                        mConfigSectionMapping = container;
                    }
                    return mConfigSectionMapping;
                }
            }
        }

        public IDataSession OpenSession() {
            DataSession session;
            // The driver is created from Config.DriverType on the first OpenSession and reused for
            // every later session from this container.
            if(_Driver==null)_Driver= (IDriver)Activator.CreateInstance(Config.DriverType);
            session = new DataSession(_Driver);
            session.ConnectionString = Config.ConnectionString;
            session.Container = this;
            return session;
        }
    }
}
