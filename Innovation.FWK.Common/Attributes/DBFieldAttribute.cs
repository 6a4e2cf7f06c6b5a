using System;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Attributes
{
    /// <summary>
    /// 数据库字段属性
    /// </summary>
    /// <create>2014-09-10</create>
    /// <example>
    /// <code language="C#">
    /// # 使用示例
    /// [DBFieldAttribute(DBFieldType.PrimaryKey, DBKeyType.Automatic)]
    /// </code>
    /// </example>
    /// <log date="2014-09-10">创建类</log>
    public class DBFieldAttribute : Attribute
    {
        #region 属性

        /// <summary>
        /// 数据库字段类型
        /// </summary>
        public DBFieldType DBFieldType { get { return m_dbFieldType; } }

        /// <summary>
        /// 主键类型
        /// </summary>
        public DBKeyType DBKeyType { get { return m_dbKeyType; } }

        /// <summary>
        /// 数据库字段类型
        /// </summary>
        private DBFieldType m_dbFieldType = DBFieldType.Normal;

        /// <summary>
        /// 主键类型
        /// </summary>
        private DBKeyType m_dbKeyType = DBKeyType.Automatic;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public DBFieldAttribute() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DBFieldAttribute(DBFieldType dbFieldType)
        {
            // Only the field type is set here; the key type keeps its initial value, Automatic.
            // Plain [DBField] yields Normal with Automatic.
            m_dbFieldType = dbFieldType;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbFieldType">数据库字段类型</param>
        /// <param name="dbKeyType">主键类型</param>
        public DBFieldAttribute(DBFieldType dbFieldType, DBKeyType dbKeyType)
        {
            // Both values are taken as given; no combination of field type and key type is
            // rejected.
            m_dbFieldType = dbFieldType;
            m_dbKeyType = dbKeyType;
        }
        #endregion
    }
}
