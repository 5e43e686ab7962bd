/*
 * Holds the data layer's settings: the driver type, the connection string, the mapping assembly
 * names, and the command and entity caching options. DataConfigSectionHandler fills it from
 * configuration. Values not set there keep the defaults below: caching off, command buffer 0,
 * entity buffer 50000 and lock timeout 1000.
 */
using System;
using System.Collections;
using System.Configuration;//ConfigurationSettings Class 现在在这个公共语言运行库类别中 

namespace ElteFen.Data
{
	public class DataConfig
	{
		private Type mDriverType;
		public Type DriverType
		{
			get{return mDriverType;}
			set{mDriverType=value;}
		}
		private string mConnectionString;
		public string ConnectionString
		{
			get{return mConnectionString;}
			set{mConnectionString=value;}
		}
		private bool mIsCacheCommand=false;
		public bool IsCacheCommand
		{
			get{return mIsCacheCommand;}
			set{mIsCacheCommand=value;}
		}
		/// <summary>
		/// Set from the default attribute of the cachecommands element.
		/// </summary>
		private int mCommandBuffer=0;
		public int CommandBuffer
		{
			get{return mCommandBuffer;}
			set{mCommandBuffer=value;}
		}
		/// <summary>
		/// Filled with the value of each assembly child of the mappingassemblys element.
		/// </summary>
		private ArrayList mAssemblyNames=new ArrayList();
		public IList AssemblyNames
		{
			get{return mAssemblyNames;}
		}
		/// <summary>
		/// Keys are built by the section handler from each child's name attribute, and each value
		/// is the parsed size.
		/// </summary>
		private Hashtable mCommandsCache=new Hashtable();
		public Hashtable CommandsCache
		{
			get{return mCommandsCache;}
		}
		private bool mIsCacheEntity=false;

		public bool IsCacheEntity
		{
			get{return mIsCacheEntity;}
			set{mIsCacheEntity=value;}
		}

		private int mEntityBuffer=50000;

		public int EntityBuffer
		{
			get{return mEntityBuffer;}
			set{mEntityBuffer=value;}
		}

		private int mEntityLockTimeOut=1000;

		public int EntityLockTimeOut
		{
			get{return mEntityLockTimeOut;}
			set{mEntityLockTimeOut=value;}
		}
	}
}
