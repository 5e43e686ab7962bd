/*
 * Two relation adapters that fill a relation property on a list of loaded entities. Parent runs
 * one ListMap query for the related type and assigns each entity the matching related object by
 * key. Childs runs no query itself: it gives each entity an EntityItems set up with the container,
 * the related map and an equality filter on its key. Query.doList calls Load after the main rows
 * are read, passing the query's own filter.
 */
using System.Collections;
using System.Data;
using ElteFen.Data.Expressions ;
namespace ElteFen.Data {
    public class Parent: RelationAdapter {
        public override void Load(IDataSession session,IList entitys, IExpression exp) {
            object key;
            Property selfproperty = null;
            ObjectMap selfmap=null;
            // An empty list does nothing, which also avoids reading entitys[0].
            if (entitys.Count > 0) {
                // The map of the first entity is used for every entity, so the list is expected to
                // hold a single mapped type.
                selfmap = session.Container[entitys[0].GetType()];
                selfproperty = selfmap[SelfField];	
                InTableFieldExpression re = new InTableFieldExpression(PalField, selfmap.TableName, SelfField);
                // The caller's filter is added to the join-style expression so that only parents
                // of the loaded rows are fetched.
                re.Add(exp);
                // The result is keyed by the related type's PalField property, which lets the loop
                // below match each entity's SelfField value.
                IDictionary dic = session.ListMap(PalType, re , session.Container[PalType][PalField] );
                foreach (object entity in entitys) {
                    key = selfmap.GetValue(entity, selfproperty);
                    // An entity with no key or no matching parent gets null, because a Hashtable
                    // indexer returns null for a missing key.
                    RelationProperty.SetValue(entity,key == null ? null : dic[key] , null);
                }			
            }
        }
        public override void Delete(IDataSession session, IList entitys) {
        }

        public override void Save(IDataSession session, IList entitys) {

        }

        public override void Update(IDataSession session, IList entitys) {

        }
    }

    public class Childs : RelationAdapter {
        public override void Load(IDataSession session, IList entitys, IExpression exp) {
            EntityItems palentitys;
            object key;
            Property selfproperty = null;
            ObjectMap selfmap = null;
            if (entitys.Count > 0) {
                selfmap = session.Container[entitys[0].GetType()];
                selfproperty = selfmap[SelfField];
                foreach (object entity in entitys) {
                    // The key is the entity's SelfField value; the filter below is built from it
                    // whether or not it is null.
                    key = selfmap.GetValue(entity, selfproperty);
                    palentitys = new EntityItems();
                    palentitys.Container = session.Container;
                    palentitys.Map = (ObjectMap)session.Container.Mappings[PalType];
                    // Each entity's collection is restricted to related rows whose PalField equals
                    // this entity's key.
                    palentitys.Expression = Exps.Eq(PalField, key);
                    RelationProperty.SetValue(entity, palentitys,null);

                }
            }
        }

        public override void Delete(IDataSession session, IList entitys) {

        }

        public override void Save(IDataSession session, IList entitys) {

        }

        public override void Update(IDataSession session, IList entitys) {

        }
    }

}
