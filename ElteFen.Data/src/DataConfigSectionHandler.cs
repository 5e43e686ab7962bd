/*
 * Turns a configuration section into a DataConfig. It walks the section's child nodes, matches
 * their names in lower case, and ignores names it does not know. Each handled element reads its
 * values from attributes. A missing attribute or a number that will not parse therefore throws
 * while the configuration is loaded.
 */
using System;
using System.Configuration;//ConfigurationSettings Class 现在在这个公共语言运行库类别中 
using System.Xml;

namespace ElteFen.Data
{
	public class DataConfigSectionHandler:IConfigurationSectionHandler
	{
		public DataConfigSectionHandler()
		{
		}
		#region IConfigurationSectionHandler 成员

		public object Create(object parent, object configContext, System.Xml.XmlNode section)
		{
			DataConfig config=new DataConfig();
			foreach(XmlNode node in section.ChildNodes)
			{
				switch(node.Name.ToLower())
				{
					case "drivertype":
						// Passing true makes Type.GetType throw when the named type cannot be
						// loaded, instead of returning null.
						config.DriverType=Type.GetType(node.Attributes["value"].Value,true);
						break;
					case "connectionstring":
						config.ConnectionString=node.Attributes["value"].Value;
						break;
					case "mappingassemblys":
						foreach(XmlNode child in node.ChildNodes)
							if(child.Name.ToLower()=="assembly")config.AssemblyNames.Add(child.Attributes["value"].Value);
						break;
					case "cachecommands":
						config.CommandBuffer=int.Parse(node.Attributes["default"].Value);
						config.IsCacheCommand=true;
						string[] names=null;
						foreach(XmlNode child in node.ChildNodes)
						{
							// Non-element children, such as comments, are skipped.
							if(child.NodeType!=XmlNodeType.Element)continue;
							names=child.Attributes["name"].Value.Split(',');
							// The name attribute must split on commas into at least two parts. The
							// key is the first part followed by the second in lower case; for
							// example, Orders,Load gives the key Ordersload. A repeated key throws
							// from Hashtable.Add.
							config.CommandsCache.Add(names[0]+names[1].ToLower(),int.Parse(child.Attributes["size"].Value));
						}
						break;
					case "caechentitys":
						// Turns entity caching on and reads its size and timeout from the
						// element's attributes.
						config.IsCacheEntity=true;
						config.EntityBuffer=int.Parse(node.Attributes["size"].Value);
						config.EntityLockTimeOut=int.Parse(node.Attributes["timeout"].Value);
						break;
				}
			}
			return config;
		}

		#endregion
	}
}
