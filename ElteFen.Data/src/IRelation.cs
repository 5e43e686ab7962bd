using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using ElteFen.Data.Expressions;

namespace ElteFen.Data
{
    /// <summary>
    /// load 方式
    /// </summary>
    public enum LoadRelationType
    {
        /// <summary>
        /// With no explicit values, members number 0 to 3 in declaration order. None is therefore
        /// the default of an unset field, and reordering or inserting members changes any stored or
        /// compared numeric value.
        /// </summary>
        None,
        /// <summary>
        /// Child and Parent are separate members, so a caller picks one direction of a relation.
        /// </summary>
        Child,
        Parent,
        /// <summary>
        /// All is a member of its own, not a combination of flags, so it cannot be formed by OR-ing
        /// Child and Parent.
        /// </summary>
        All
    }
    /// <summary>
    /// 联系接口
    /// </summary>
    public interface IRelation
    {
        /// <summary>
        /// 联系对象类型
        /// </summary>
        Type PalType { get; set; }
        /// <summary>
        /// 属性
        /// </summary>
        PropertyInfo RelationProperty { get; set; }
        ///<summary>
        /// 自身主键
        ///</summary>
        string SelfField { get; set; }
        /// <summary>
        /// 配对对象的主键
        /// </summary>
        string PalField { get; set; }
        /// <summary>
        /// load存组信息
        /// </summary>
        /// <param name="session"></param>
        /// <param name="entitys"></param>
        /// <param name="exp"></param>
        void Load(IDataSession session, IList entitys, IExpression exp);
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="session"></param>
        /// <param name="entitys"></param>
        void Save(IDataSession session, IList entitys);
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="session"></param>
        /// <param name="entitys"></param>
        void Update(IDataSession session, IList entitys);
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="session"></param>
        /// <param name="entitys"></param>
        void Delete(IDataSession session, IList entitys);
        /// <summary>
        /// 容器
        /// </summary>
        MappingContainer Container { get; set; }

    }
}
