/*
 * Empty base class with only a parameterless constructor and no fields or members.
 */
using Innovation.FWK.Common.Util;

namespace Innovation.FWK.Common.CoreType
{
    /// <summary>
    /// 配置基类
    /// </summary>
    public class ConfigurationBase
    {
        public ConfigurationBase()
        { 
            
        }

    }
}
