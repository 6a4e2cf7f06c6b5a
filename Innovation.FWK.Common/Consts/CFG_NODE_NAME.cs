namespace Innovation.FWK.Common.Consts
{
    /// <summary>
    /// 配置文件名称常量
    /// </summary>
    /// <create>2014-08-28</create>
    /// <log date="2014-08-28">创建类</log>
    public class CFG_NODE_NAME
    {
        #region 系统节点名称
        /// <summary>
        /// 系统信息节点
        /// &ltSystem&gt...&lt/System&gt
        /// </summary>
        public const string SYSTEM = "System";

        /// <summary>
        /// 数据库节点
        /// &ltDatabase&gt...&lt/Database&gt
        /// </summary>
        public const string DATABASE = "Database";

        /// <summary>
        /// 参数节点
        /// &ltProperty&gt...&lt/Property&gt
        /// </summary>
        public const string PROPERTY = "Property";

        /// <summary>
        /// 产品节点
        /// &ltProduct&gt...&lt/Product&gt
        /// </summary>
        public const string PRODUCT = "Product";

        /// <summary>
        /// 模块节点
        /// &ltModule&gt...&lt/Module&gt
        /// </summary>
        public const string MODULE = "Module";

        /// <summary>
        /// 插件节点
        /// &ltPlugin&gt...&lt/Plugin&gt
        /// </summary>
        public const string PLUGIN = "Plugin";

        /// <summary>
        /// 菜单组节点
        /// &ltNavigations&gt...&lt/Navigations&gt
        /// </summary>
        public const string NAVIGATIONS = "Navigations";

        /// <summary>
        /// 菜单
        /// &ltNavigation&gt...&lt/Navigation&gt
        /// </summary>
        public const string NAVIGATION = "Navigation";

        /// <summary>
        /// 菜单项节点
        /// &ltItems&gt...&lt/Items&gt
        /// </summary>
        public const string ITEMS = "Items";

        /// <summary>
        /// OEM节点
        /// </summary>
        public const string OEM = "OEM";
        #endregion
    }
}
