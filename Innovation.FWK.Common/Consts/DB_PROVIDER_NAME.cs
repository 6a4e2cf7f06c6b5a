namespace Innovation.FWK.Common.Consts
{
    /// <summary>
    /// 数据库提供器
    /// </summary>
    /// <create>2014-09-17</create>
    /// <log date="2014-09-17">创建类</log>
    public class DB_PROVIDER_NAME
    {
        /// <summary>
        /// 微软SQLServer数据库
        /// </summary>
        public const string MSSQL = "System.Data.SqlClient";

        /// <summary>
        /// MySql数据库
        /// </summary>
        public const string MYSQL = "MySql.Data.MySqlClient";

        /// <summary>
        /// SQLite数据库
        /// </summary>
        public const string SQLITE = "System.Data.SQLite";
    }
}
