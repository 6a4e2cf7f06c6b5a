/*
 * Compares two objects by the value of one named property, which it reads through ReflectionUtil
 * and converts with Convert.ToInt32. It therefore suits only properties whose values convert to
 * Int32.
 */
using Innovation.FWK.Common.Enums;
using Innovation.FWK.Common.Util;
using System;
using System.Collections.Generic;

namespace Innovation.FWK.Common.CoreType
{
    /// <summary>
    /// 简单比较器
    /// </summary>
    public class BasicComparer<T>:IComparer<T> where T:class
    {
        private string __propertyName;
        private OrderType __order;

        public BasicComparer(string propertyName, OrderType order = OrderType.Ascending)
        {
            this.__propertyName = propertyName;
            this.__order = order;
        }        

        public int Compare(T x, T y)
        {
            // A value Convert.ToInt32 cannot handle, such as non-numeric text, throws here and
            // aborts the sort.
            int vx = Convert.ToInt32(ReflectionUtil.GetPropertyValue(x, __propertyName));

            int vy = Convert.ToInt32(ReflectionUtil.GetPropertyValue(y, __propertyName));

            if (vx > vy)
            {
                // Example: vx 5 and vy 3 return 1 when ascending, which places x after y, and -1
                // when descending.
                return __order == OrderType.Ascending ? 1 : -1;
            }
            else if (vx < vy)
            {
                return __order == OrderType.Ascending ? -1 : 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
