/*
 * Base for command builders: holds the ObjectMap that subclasses read when they build a driver
 * command from an entity.
 */
using System.Data;
namespace ElteFen.Data
{
	internal abstract class BuilderBase : IBuilderCommand
	{
		private ObjectMap mMap = null;
		public ObjectMap Map
		{
			set { mMap = value; }
			get { return mMap; }
		}
		public abstract IDbCommand CreateCommand(IDriver driver, object entity);
	}
}
