/*
 * Holds the outcome of an action as a map from property names to objects, plus a separate Data
 * object; Code and Message read the "code" and "message" entries through the converting getters
 * below.
 */
using System;
using System.Collections.Generic;

namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// action result 
    /// </summary>
    public class ActionResult
    {
        public ActionResult()
        {
            this.m_propertyMap = new Dictionary<string, object>();
        }

        /// <summary>
        /// Action execute code defined by QEN
        /// </summary>
        public int? Code
        {
            get
            {
                return this.GetIntValue("code");
            }
        }

        public string Message
        {
            get
            {
                return this.GetStringValue("message");
            }
        }

        public object Data { get; set; }

        public void AddProperty(string name, object value)
        {
            // Adding a name that already exists overwrites its value instead of throwing, so the
            // last value set wins.
            if (this.m_propertyMap.ContainsKey(name))
            {
                this.m_propertyMap[name] = value;
            }
            else
            {
                this.m_propertyMap.Add(name, value);
            }
        }

        public object GetPropertyValue(string name)
        {
            object value = null;
            // A missing name leaves value null, so absent properties read as null, and Code then
            // reads as null too.
            this.m_propertyMap.TryGetValue(name, out value);
            return value;
        }

        public string GetStringValue(string name)
        {
            object value = this.GetPropertyValue(name);
            return (value == null ? null : value.ToString());
        }

        public int? GetIntValue(string name)
        {
            object value = this.GetPropertyValue(name);
            // Convert.ToInt32 accepts boxed numbers or numeric strings, e.g. "42" becomes 42; a
            // non-numeric string throws.
            return (value == null ? (int?)null : Convert.ToInt32(value));
        }

        private Dictionary<string, object> m_propertyMap = null;
    }
}
