/*
 * Null-tolerant accessors for SYS_DomainItem. Each one returns a single property of the item, or
 * null when the item itself is null, so callers can read an optional domain item without checking
 * it first.
 */
using Innovation.FWK.Common.CoreType;
using Innovation.FWK.Common.EntityType;

namespace Innovation.FWK.Common.Util
{
    public class DomainUtil
    {
        /// <summary>
        /// 获取域项编号 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static int? GetItemId(SYS_DomainItem item)
        {
            if (item != null)
            {
                return item.ItemId;
            }
            return null;
        }
        /// <summary>
        /// 获取域项值
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string GetItemValue(SYS_DomainItem item)
        {
            // A null return can mean either a null item or an item whose Value is null.
            if (item != null)
            {
                return item.Value;
            }
            return null;
        }

        /// <summary>
        /// 获取域项含意
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string GetItemImplication(SYS_DomainItem item)
        {
            if (item != null)
            {
                return item.Implication;
            }
            return null;
        }
        /// <summary>
        /// 获取域项描述
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string GetItemDescription(SYS_DomainItem item)
        {
            if (item != null)
            {
                return item.Description;
            }
            return null;
        }
    }
}
