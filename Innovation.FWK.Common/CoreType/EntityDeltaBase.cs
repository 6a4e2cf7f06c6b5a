/*
 * Serializable description of a change to one entity: its type name, a set of condition values,
 * the changed property values and a list of SSOT items. Only the Type constructor fills these in.
 * The parameterless constructor leaves every collection null, so a caller that uses it must assign
 * the collections before adding to them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Innovation.FWK.Common.CoreType.Tuples;

namespace Innovation.FWK.Common.CoreType
{
    /// <summary>
    /// 实体变化
    /// </summary>
    [Serializable]
    [DataContract]
    public class EntityDeltaBase : EntityBase
    {
        /// <summary>
        /// 实体名称
        /// </summary>
        [DataMember]
        public string EntityName { get; set; }

        /// <summary>
        /// 条件集合
        /// </summary>
        [DataMember]
        public Dictionary<string, object> Conditions { get; set; }

        /// <summary>
        /// 实体变化属性
        /// </summary>
        [DataMember]
        public Dictionary<string, object> DeltaProperties { get; set; }
        
        [DataMember]
        public List<SSOT> Properties { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public EntityDeltaBase()
        { 
            
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="entityType">实体类型</param>
        public EntityDeltaBase(Type entityType)
        {
            // Type.Name omits the namespace, so same-named types in different namespaces give the
            // same EntityName.
            this.EntityName = entityType.Name;

            this.Conditions = new Dictionary<string, object>();

            this.DeltaProperties = new Dictionary<string, object>();

            this.Properties = new List<SSOT>();
        }
    }
}
