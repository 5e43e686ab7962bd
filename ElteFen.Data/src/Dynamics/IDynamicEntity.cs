using System.Reflection;

namespace ElteFen.Data.Dynamics
{
    /// <summary>
    /// 动态生成的实体类接口
    /// </summary>
     public interface IDynamicEntity
    {
        /// <summary>
        /// 创建实体类对象
        /// </summary>
        /// <returns></returns>
        object CreateInstance();
        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="property"></param>
        /// <param name="value"></param>
        void SetValue(object obj, PropertyInfo property, object value);
        /// <summary>
        /// 获取属性
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        object GetValue(object obj, PropertyInfo property);

        /// <summary>
        /// 根据属性名设值
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="pname"></param>
        /// <param name="value"></param>
        void SetValueByName(object obj, string pname, object value);

         /// <summary>
         /// 根据属性名读取值
         /// </summary>
         /// <param name="obj"></param>
         /// <param name="pname"></param>
         /// <returns></returns>
         object GetValueByName(object obj, string pname);

         /// <summary>
         /// This fills an entity the caller already holds and returns nothing, unlike
         /// CreateInstance. An IDataReader only yields values once it is positioned on a row, so
         /// call Read first and check that it returned true.
         /// </summary>
         void SetObjectProperties(object entity, System.Data.IDataReader reader);

    }
}
