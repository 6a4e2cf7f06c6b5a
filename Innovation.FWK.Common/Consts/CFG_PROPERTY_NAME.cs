namespace Innovation.FWK.Common.Consts
{
    /// <summary>
    /// 配置文件名称常量
    /// </summary>
    /// <create>2014-08-28</create>
    /// <log date="2014-08-28">创建类</log>
    public class CFG_PROPERTY_NAME
    {
        #region 参数

        /// <summary>
        /// 名称名称
        /// </summary>
        /// <example>
        /// &lt;Property name="Name" value="示例名称" /&gt;
        /// </example>
        public const string NAME = "name";

        /// <summary>
        /// 值名称
        /// </summary>
        /// <example>
        /// &lt;Property name="ID" value="示例值" /&gt;
        /// </example>
        public const string VALUE = "value";

        /// <summary>
        /// ID名称
        /// </summary>
        /// <example>
        /// &lt;Products&gt;
        ///     &lt;Product&gt;
        ///         &lt;Property name="ID" value="XTJK" /&gt;     
        ///     &lt;/Product&gt;
        /// &lt;/Products&gt;
        /// </example>
        public const string ID = "Id";

        /// <summary>
        /// 应用程序ID名称
        /// </summary>
        /// <example>
        /// &lt;Products&gt;
        ///     &lt;Product&gt;
        ///         &lt;Property name="AppID" value="XTJK" /&gt;     
        ///     &lt;/Product&gt;
        /// &lt;/Products&gt;
        /// </example>
        public const string APP_ID = "AppId";

        /// <summary>
        /// 产品全称
        /// </summary>
        /// <example>
        /// &lt;Products&gt;
        ///     &lt;Product&gt;
        ///         &lt;Property name="ProductName" value="卫生监督执法与监督信息系统" /&gt;
        ///     &lt;/Product&gt;
        /// &lt;/Products&gt;
        /// </example>
        public const string PRODUCT_NAME = "ProductName";

        /// <summary>
        /// 代码名称
        /// </summary>
        /// <example>
        /// &lt;Products&gt;
        ///     &lt;Product&gt;
        ///         &lt;Property name="CodeName" value="XTJK" /&gt;     
        ///     &lt;/Product&gt;
        /// &lt;/Products&gt;
        /// </example>
        public const string CODE_NAME = "CodeName";

        /// <summary>
        /// 中文名称
        /// </summary>
        /// <example>
        /// &lt;Products&gt;
        ///     &lt;Product&gt;
        ///         &lt;Property name="ChineseName" value="卫生监督执法与监督信息系统" /&gt;
        ///     &lt;/Product&gt;
        /// &lt;/Products&gt;
        /// </example>
        public const string CHINESE_NAME = "ChineseName";

        /// <summary>
        /// 服务全称
        /// </summary>
        /// <example>
        /// &lt;Product&gt;
        ///     &lt;Property name="FullVersion" value="ServerOne XTJK 1.0.2 Build 20121115" /&gt;     
        /// &lt;/Product&gt;
        /// </example>
        public const string FULL_VERSION = "FullVersion";

        /// <summary>
        /// 服务简称
        /// </summary>
        /// <example>
        /// &lt;Product&gt;
        ///     &lt;Property name="ShortVersion" value="XTJK 1.0.2 Build 20121115" /&gt;     
        /// &lt;/Product&gt;
        /// </example>
        public const string SHORT_VERSION = "ShortVersion";

        /// <summary>
        /// 模块ID名称
        /// </summary>
        /// <example>
        /// &lt;Modules&gt;
        ///     &lt;Module&gt;
        ///         &lt;Property name="ModuleId" value="SimpleDBEditor" /&gt;
        ///     &lt;/Module&gt;
        /// &lt;/Modules&gt;
        /// </example>
        public const string MODULE_ID = "ModuleId";

        /// <summary>
        /// 路径名称
        /// </summary>
        /// <example>
        /// &lt;Plugins&gt;
        ///     &lt;Plugin&gt;
        ///         &lt;Property name="Path" value="Plugin/Sample001P" /&gt;
        ///     &lt;/Plugin&gt;
        /// &lt;/Plugins&gt;
        /// </example>
        public const string PATH = "Path";

        /// <summary>
        /// 标题名称
        /// </summary>
        /// <example>
        /// &lt;Navigation&gt;
        ///     &lt;Property name="Caption" value="系统视图" /&gt;
        /// &lt;/Navigation&gt;
        /// </example>
        public const string CAPTION = "Caption";

        /// <summary>
        /// 类名名称
        /// </summary>
        /// <example>
        /// &lt;Modules&gt;
        ///     &lt;Module&gt;
        ///         &lt;Property name="ClassName" value="Innovation.FWK.SimpleDBEditor.SimpleDBEditor on Window">
        ///     &lt;/Module&gt;
        /// &lt;/Modules&gt;
        /// </example>
        public const string CLASS_NAME = "ClassName";

        /// <summary>
        /// 图标名称
        /// </summary>
        /// <example>
        /// &lt;Modules&gt;
        ///     &lt;Module&gt;
        ///         &lt;Property name="Icon" value="Sample001P.png" /&gt;
        ///     &lt;/Module&gt;
        /// &lt;/Modules&gt;
        /// </example>
        public const string ICON = "Icon";

        /// <summary>
        /// 客户ID
        /// </summary>
        /// <example>
        /// &lt;System&gt;
        ///     &lt;Property name="CustomerId" value="88888888888888888888888888888888" /&gt;
        /// &lt;/System&gt;
        /// </example>
        public const string CUSTOMER_ID = "CustomerId";

        /// <summary>
        /// 客户名称
        /// </summary>
        /// <example>
        /// &lt;System&gt;
        ///     &lt;Property name="CustomerName" value="示例客户" /&gt;
        /// &lt;/System&gt;
        /// </example>
        public const string CUSTOMER_NAME = "CustomerName";

        /// <summary>
        /// 系统级别
        /// </summary>
        /// <example>
        /// &lt;System&gt;
        ///     &lt;Property name="SystemLevel" value="9" /&gt;
        /// &lt;/System&gt;
        /// </example>
        public const string SYSTEM_LEVEL = "SystemLevel";

        /// <summary>
        /// 本地数据库ID
        /// </summary>
        /// <example>
        /// &lt;System&gt;
        ///     &lt;Property name="LocalDatabase" value="0" /&gt;
        /// &lt;/System&gt;
        /// </example>
        public const string LOCAL_DB_ID = "LocalDatabase";

        /// <summary>
        /// 远程数据库ID
        /// </summary>
        /// <example>
        /// &lt;System&gt;
        ///     &lt;Property name="RemoteDatabase" value="0" /&gt;
        /// &lt;/System&gt;
        /// </example>
        public const string REMOTE_DB_ID = "RemoteDatabase";

        /// <summary>
        /// 是否自动打包
        /// </summary>
        /// <example>
        /// &lt;Product&gt;
        ///     &lt;Property name="IsAutoUpdate" value="false" /&gt;
        /// &lt;/Product&gt;
        /// </example>
        public const string IS_AUTO_UPDATE = "IsAutoUpdate";

        /// <summary>
        /// 数据库ID
        /// </summary>
        /// <example>
        /// &lt;Database&gt;
        ///     &lt;Property Name="DBId" Value="0" /&gt;
        /// &lt;/Database&gt;
        /// </example>
        public const string DB_ID = "DBId";

        /// <summary>
        /// 服务器类型
        /// </summary>
        /// <example>
        /// &lt;Database&gt;
        ///     &lt;Property Name="DBSourceType" Value="MSSQLSERVER" /&gt;
        /// &lt;/Database&gt;
        /// </example>
        public const string DB_SERVER_TYPE = "DBServerType";

        /// <summary>
        /// 数据源
        /// </summary>
        /// <example>
        /// &lt;Database&gt;
        ///     &lt;Property Name="DataSource" Value="127.0.0.1, 1433" /&gt;
        /// &lt;/Database&gt;
        /// </example>
        public const string DATA_SOURCE = "DataSource";

        /// <summary>
        /// 用户名
        /// </summary>
        /// <example>
        /// &lt;Database&gt;
        ///     &lt;Property Name="Username" Value="sa" /&gt;
        /// &lt;/Database&gt;
        /// </example>
        public const string USERNAME = "Username";

        /// <summary>
        /// 密码
        /// </summary>
        /// <example>
        /// &lt;Database&gt;
        ///     &lt;Property Name="Password" Value="Password" /&gt;
        /// &lt;/Database&gt;
        /// </example>
        public const string PASSWORD = "Password";

        /// <summary>
        /// 公司名
        /// </summary>
        /// <example>
        /// &lt;OEM&gt;
        ///     &lt;Property Name="CompanyName" Value="示例公司" /&gt;
        /// &lt;/OEM&gt;
        /// </example>
        public const string COMPANY_NAME = "CompanyName";

        /// <summary>
        /// 公司LOGO
        /// </summary>
        /// <example>
        /// &lt;OEM&gt;
        ///     &lt;Property Name="CompanyLogo" Value="logo.png" /&gt;
        /// &lt;/OEM&gt;
        /// </example>
        public const string COMPANY_LOGO = "CompanyLogo";
        #endregion
    }
}
