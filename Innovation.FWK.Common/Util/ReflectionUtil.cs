using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Util
{
    /// <summary>
    /// <para>Description: This is a "Reflection Util" implements .Net objects by reflection.</para>
    /// </summary>
    public class ReflectionUtil
    {
        /// <summary>
        /// 给指定组件的指定事件添加绑定的时间处理方法
        /// </summary>
        /// <param name="obj">指定的组件对象</param>
        /// <param name="eventName">指定的事件名称\</param>
        /// <param name="handler">指定的事件处理方法</param>
        public static void AddEventHandler(object obj, string eventName, Delegate handler)
        {
            // GetEvent with only a name searches public events, so an unknown or non-public event
            // name is skipped without error and obj keeps its handlers.
            EventInfo eventInfo = obj.GetType().GetEvent(eventName);
            if (eventInfo != null)
            {
                eventInfo.AddEventHandler(obj, handler);
            }
        }

        /// <summary>
        /// Determins whether the type is basic type of Framework.
        /// </summary>
        /// <param name="type">指定的类型</param>
        /// <returns></returns>
        public static bool IsBasicType(Type type)
        {
            bool result = false;

            // Only these five exact types count. Nullable forms, long, float, DateTime, enums and
            // arrays all return false.
            if (type == typeof(int) ||
                type == typeof(string) ||
                type == typeof(double) ||
                type == typeof(bool) ||
                type == typeof(decimal))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Gets assigned type.
        /// </summary>
        /// <param name="dllFileName">The path of assigned dll file.</param>
        /// <param name="className">The class name of assigned type.</param>
        /// <returns>The instance of assigned type.</returns>
        public static Type GetType(string dllFileName, string className)
        {
            // LoadAssembly uses Assembly.LoadFile, so dllFileName must be an absolute path. A
            // relative path throws ArgumentException.
            Assembly assembly = LoadAssembly(dllFileName);

            // throwOnError is false and ignoreCase is true. className must be the
            // namespace-qualified name, is compared without regard to case, and yields null rather
            // than an exception when no type matches.
            return assembly.GetType(className, false, true);
        }

        /// <summary>
        /// Creates an instance of the type whose constructor matches
        /// the specified argument types.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static object CreateInstance(Type type, params object[] args)
        {
            // The constructor is chosen by the runtime types of args. An empty args picks the
            // parameterless constructor.
            return Activator.CreateInstance(type, args);
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="className">Name of the class.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static object CreateInstance(string className, params object[] args)
        {
            // Searches the entry assembly only and matches the name without regard to case.
            // Assembly.CreateInstance returns null when no type has that name.
            return ApplicationUtil.GetEntryAssembly().CreateInstance(className, true, BindingFlags.CreateInstance, null, args, null, null);
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="dllFileName">Name of the DLL file.</param>
        /// <param name="className">Name of the class.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static object CreateInstance(string dllFileName, string className, params object[] args)
        {
            Assembly assembly = LoadAssembly(dllFileName);

            // Unlike GetType above and the entry-assembly overload, ignoreCase is false here, so
            // className must match case exactly. Null is returned when the type is not found.
            return assembly.CreateInstance(className, false, BindingFlags.CreateInstance, null, args, null, null);
        }

        public static object CreateGenericInstance(string dllFileName, string className)
        {
            return null;
        }

        /// <summary>
        /// Copy source object properties to target object.
        /// </summary>
        /// <param name="source">source object</param>
        /// <param name="target">target object</param>
        /// <param name="excludeTypes">exclude types</param>
        public static void CopyTo(object source, ref object target, params Type[] excludeTypes)
        {
            try
            {
                string propertyName;
                object propertyValue;

                PropertyInfo[] properties = GetProperties(source);

                // Properties are paired by name only. A same-named target property of an
                // incompatible type makes SetValue throw, and the exception is logged and
                // rethrown.
                foreach (PropertyInfo property in properties)
                {
                    propertyName = property.Name;
                    // GetValue with null index arguments requires the source to have no indexer
                    // properties. An indexer here throws TargetParameterCountException.
                    propertyValue = property.GetValue(source, null);
                    if (HasProperty(target, propertyName))
                    {
                        PropertyInfo targetProperty = GetProperty(target, propertyName);

                        if (targetProperty.CanWrite && !excludeTypes.Contains(targetProperty.PropertyType)) targetProperty.SetValue(target, propertyValue, null);
                    }
                }
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        public static void CopyTo(object source, ref object target)
        {
            try
            {
                string propertyName;
                object propertyValue;

                PropertyInfo[] properties = GetProperties(source);

                foreach (PropertyInfo property in properties)
                {
                    propertyName = property.Name;
                    propertyValue = property.GetValue(source, null);
                    if (HasProperty(target, propertyName))
                    {
                        PropertyInfo targetProperty = GetProperty(target, propertyName);

                        if (targetProperty.CanWrite) targetProperty.SetValue(target, propertyValue, null);
                    }
                }
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        /// <summary>
        /// Copies every public source property onto the same-named writable public target property.
        /// Read-only target properties and those with no source counterpart keep their values.
        /// </summary>
        public static void CopyTo(object source, object target)
        {
            try
            {
                string propertyName;
                object propertyValue;

                PropertyInfo[] properties = GetProperties(source);

                foreach (PropertyInfo property in properties)
                {
                    propertyName = property.Name;
                    propertyValue = property.GetValue(source, null);
                    if (HasProperty(target, propertyName) && GetProperty(target, propertyName).CanWrite)
                    {
                        GetProperty(target, propertyName).SetValue(target, propertyValue, null);
                    }
                }
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        /// <summary>
        /// Executes the specified method.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static object InvokeMethod(object obj, string methodName, params object[] args)
        {
            try
            {
                return InvokeMethod(obj.GetType(), methodName, obj, args);
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        /// <summary>
        /// Executes the specified method.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="target">The target.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static object InvokeMethod(Type type, string methodName, object target, params object[] args)
        {
            try
            {
                // The member is resolved by name and by the runtime types of args. target may be
                // null only when the resolved method is static.
                return type.InvokeMember(methodName, BindingFlags.InvokeMethod, null, target, args);
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        /// <summary>
        /// Executes the specified method.
        /// </summary>
        /// <param name="dllFileName">Name of the DLL file.</param>
        /// <param name="className">The type fullname.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="target">The target.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static object InvokeMethod(string dllFileName, string className, string methodName, object target, params object[] args)
        {
            try
            {
                // GetType returns null for an unknown class. The InvokeMember call below then
                // fails, and that exception is logged and rethrown.
                Type type = GetType(dllFileName, className);

                return type.InvokeMember(methodName, BindingFlags.InvokeMethod, null, target, args);
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        /// <summary>
        /// Executes the specified private method.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static object InvokePrivateMethod(object obj, string methodName, params object[] args)
        {
            try
            {
                return InvokePrivateMethod(obj.GetType(), methodName, obj, args);
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        /// <summary>
        /// Executes the specified private method.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="target">The target.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static object InvokePrivateMethod(Type type, string methodName, object target, params object[] args)
        {
            try
            {
                // Only instance non-public methods are searched. Public methods and private static
                // methods are not found and raise MissingMethodException.
                return type.InvokeMember(methodName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, target, args);
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        /// <summary>
        /// Executes the specified static method.
        /// </summary>
        /// <param name="dllFileName">Name of the DLL file.</param>
        /// <param name="className">Name of the class.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static object InvokeStaticMethod(string dllFileName, string className, string methodName, params object[] args)
        {
            try
            {
                Type type = GetType(dllFileName, className);

                return InvokeStaticMethod(type, methodName, args);
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        public static object InvokeStaticMethod(string dllFileName, string className, string methodName, Type[] argsTypes, params object[] args)
        {
            try
            {
                Type type = GetType(dllFileName, className);

                return InvokeStaticMethod(type, methodName, argsTypes, args);
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        /// <summary>
        /// Executes the specified static method.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static object InvokeStaticMethod(Type type, string methodName, params object[] args)
        {
            try
            {
                // GetMethod with a name only throws AmbiguousMatchException when the name is
                // overloaded. Use the argsTypes overload for overloaded methods. Invoking with a
                // null target also requires the method to be static.
                MethodInfo method = type.GetMethod(methodName);

                return method.Invoke(null, args);
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        public static object InvokeStaticMethod(Type type, string methodName, Type[] argsTypes, params object[] args)
        {
            try
            {
                // argsTypes must list the exact parameter types. When nothing matches, method is
                // null and the Invoke below fails.
                MethodInfo method = type.GetMethod(methodName, argsTypes);

                return method.Invoke(null, args);
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }

        /// <summary>
        /// Determines whether the specified method exists.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="argTypes">The arg types.</param>
        /// <returns></returns>
        public static bool HasMethod(object obj, string methodName, params Type[] argTypes)
        {
            // Public methods only. An empty argTypes matches only a parameterless overload.
            return (obj.GetType().GetMethod(methodName, argTypes) != null);
        }

        /// <summary>
        /// Gets the methods.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="flags">The flags.</param>
        /// <returns></returns>
        public static MethodInfo[] GetMethods(Type type, BindingFlags flags)
        {
            return type.GetMethods(flags);
        }

        /// <summary>
        /// Determines whether the specified property exists.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public static bool HasProperty(object obj, string propertyName)
        {
            // Public properties only, matched with case sensitivity.
            return (obj.GetType().GetProperty(propertyName) != null);
        }

        /// <summary>
        /// Gets specified field info with specified binding flags.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="flags">The flags.</param>
        /// <returns>The field info.</returns>
        public static FieldInfo GetField(object obj, string fieldName, BindingFlags flags)
        {
            return obj.GetType().GetField(fieldName, flags);
        }

        /// <summary>
        /// Gets specified public field info.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>The field info.</returns>
        public static FieldInfo GetPublicField(object obj, string fieldName)
        {
            return GetField(obj, fieldName, BindingFlags.Instance | BindingFlags.Public);
        }

        /// <summary>
        /// Gets specified non-public field info.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>The field info.</returns>
        public static FieldInfo GetNonPublicField(object obj, string fieldName)
        {
            // NonPublic with Instance finds private fields declared on the object's own type, but
            // not private fields declared on its base classes.
            return GetField(obj, fieldName, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        /// <summary>
        /// Gets specified field value with specified binding flags.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="flags">The flags.</param>
        /// <returns>The field value.</returns>
        public static object GetFieldValue(object obj, string fieldName, BindingFlags flags)
        {
            object result = null;

            FieldInfo field = GetField(obj, fieldName, flags);
            // A missing field returns null, the same result as a field that holds null.
            if (field != null)
            {
                result = field.GetValue(obj);
            }

            return result;
        }

        /// <summary>
        /// Gets specified public field value.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>The field value.</returns>
        public static object GetPublicFieldValue(object obj, string fieldName)
        {
            return GetFieldValue(obj, fieldName, BindingFlags.Instance | BindingFlags.Public);
        }

        /// <summary>
        /// Gets specified non-public field value.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>The field value.</returns>
        public static object GetNonPublicFieldValue(object obj, string fieldName)
        {
            return GetFieldValue(obj, fieldName, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        /// <summary>
        /// Sets specified field value with specified binding flags.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="fieldValue">The fieldValue.</param>
        /// <param name="flags">The flags.</param>
        public static void SetFieldValue(object obj, string fieldName, object fieldValue, BindingFlags flags)
        {
            FieldInfo field = GetField(obj, fieldName, flags);
            // A missing field leaves obj unchanged without any error.
            if (field != null)
            {
                field.SetValue(obj, fieldValue);
            }
        }

        /// <summary>
        /// Sets specified public field value.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="fieldValue">The fieldValue.</param>
        public static void SetPublicFieldValue(object obj, string fieldName, object fieldValue)
        {
            SetFieldValue(obj, fieldName, fieldValue, BindingFlags.Instance | BindingFlags.Public);
        }

        /// <summary>
        /// Sets specified non-public field value.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="fieldValue">The fieldValue.</param>
        public static void SetNonPublicFieldValue(object obj, string fieldName, object fieldValue)
        {
            SetFieldValue(obj, fieldName, fieldValue, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        /// <summary>
        /// Gets the property.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public static PropertyInfo GetProperty(object obj, string propertyName)
        {
            PropertyInfo property = null;

            try
            {
                Type type = obj.GetType();

                // GetProperty by name throws AmbiguousMatchException when more than one public
                // property has that name, for example one hidden with new in a derived class.
                property = type.GetProperty(propertyName);
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }

            return property;
        }

        /// <summary>
        /// Gets the value of the specified property.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public static object GetPropertyValue(object obj, string propertyName)
        {
            object propertyValue = null;

            try
            {
                PropertyInfo property = GetProperty(obj, propertyName);

                // An unknown property returns null, the same result as a property whose value is
                // null.
                if (property != null) propertyValue = property.GetValue(obj, null);
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }

            return propertyValue;
        }

        /// <summary>
        /// Gets the array.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        public static object GetArrayPropertyValue(object obj)
        {
            object propertyValue = null;

            // Returns the first public array-typed property found. GetProperties does not
            // guarantee an order, so with several array properties the choice is not fixed.
            // Returns null when there is none.
            foreach (PropertyInfo property in obj.GetType().GetProperties())
            {
                if (property.PropertyType.IsArray)
                {
                    propertyValue = property.GetValue(obj, null);
                    break;
                }
            }

            return propertyValue;
        }

        /// <summary>
        /// Sets the value of the specified property.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        public static void SetPropertyValue(object obj, string propertyName, object propertyValue)
        {
            try
            {
                // A null obj, a DBNull value and an unknown property name are all ignored without
                // error, so values taken straight from a data row can be passed in.
                if (obj != null)
                {
                    if (!(propertyValue is DBNull))
                    {
                        PropertyInfo property = obj.GetType().GetProperty(propertyName);
                        if (property != null)
                        {
                            // String values are trimmed before assignment, so "  A01 " is stored
                            // as "A01". Only the type name is compared here.
                            if (propertyValue != null && propertyValue.GetType().Name == "String") propertyValue = propertyValue.ToString().Trim();
                            property.SetValue(obj, propertyValue, null);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                throw e;
            }
        }


        /// <summary>
        /// Gets all properties.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        public static PropertyInfo[] GetProperties(object obj)
        {
            return obj.GetType().GetProperties();
        }

        /// <summary>
        /// 获取当前类型的所有属性，包含基类的属性
        /// </summary>
        /// <param name="type">获取没有基类属性的类型</param>
        /// <returns>该类型的属性列表</returns>
        public static PropertyInfo[] GetProperties(Type type)
        {
            // The result lists the type's own declared properties first, then those of each base
            // class in turn, walking up toward object.
            List<PropertyInfo> pList = new List<PropertyInfo>();

            PropertyInfo[] propertyArray = type.GetProperties();

            foreach (PropertyInfo item in propertyArray)
            {
                //no contain base class's property
                if (item.DeclaringType == type)
                {
                    pList.Add(item);
                }
            }

            // type must have a base type. For an interface, BaseType is null and the Name access
            // below throws.
            Type parentType = type.BaseType;
            // The recursion stops at any base type whose name is "Object", compared without regard
            // to case.
            if (parentType.Name.ToUpper() != "OBJECT")
            {
                PropertyInfo[] list = GetProperties(parentType);

                pList.AddRange(list);
            }

            return pList.ToArray();
        }

        /// <summary>
        /// Gets all properties.
        /// </summary>
        /// <param name="dllFileName">The dll file name.</param>
        /// <param name="className">The type fullname.</param>
        /// <returns></returns>
        public static PropertyInfo[] GetProperties(string dllFileName, string className)
        {
            Type type = GetType(dllFileName, className);

            return GetProperties(type);
        }


        /// <summary>
        /// Gets the properties with attribute.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="attributeType">Type of the attribute.</param>
        /// <returns></returns>
        public static PropertyInfo[] GetProperties(Type type, Type attributeType)
        {
            List<PropertyInfo> list = new List<PropertyInfo>();

            PropertyInfo[] propertyArray = GetProperties(type);

            foreach (PropertyInfo property in propertyArray)
            {
                // Only a property carrying exactly one such attribute is kept. Two instances of an
                // AllowMultiple attribute exclude the property.
                if (property.GetCustomAttributes(attributeType, true).Length == 1)
                {
                    list.Add(property);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Returns the first property, in GetProperties(Type) order, whose single attribute
        /// satisfies compareProcedure. Returns null when none does.
        /// </summary>
        public static PropertyInfo GetProperty(Type type, Type attributeType, Func<object, bool> compareProcedure)
        {
            PropertyInfo result = null;

            PropertyInfo[] propertyArray = GetProperties(type);

            foreach (PropertyInfo property in propertyArray)
            {
                object[] attributeArray = property.GetCustomAttributes(attributeType, true);
                if (attributeArray.Length == 1)
                {
                    object attribute = attributeArray[0];

                    if (compareProcedure.Invoke(attribute))
                    {
                        result = property;
                        break;
                    }
                }
            }

            return result;
        }

        public static PropertyInfo[] GetProperties(object obj, Type attributeType)
        {
            return GetProperties(obj.GetType(), attributeType);
        }

        /// <summary>
        /// 获取自定义实体
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="attributeType">属性类型</param>
        /// <returns>获取自定义实体</returns>
        public static PropertyInfo[] GetEntityProperties(Type type, Type attributeType)
        {
            List<PropertyInfo> list = new List<PropertyInfo>();

            List<PropertyInfo> allProperties = new List<PropertyInfo>();

            allProperties.AddRange(GetProperties(type));

            return list.ToArray();
        }

        /// <summary>
        /// Gets the property attribute.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">The object.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>if not found, return null.</returns>
        public static T GetPropertyAttribute<T>(object obj, string propertyName)
            where T : class
        {
            return GetPropertyAttribute<T>(GetProperty(obj, propertyName));
        }

        /// <summary>
        /// Gets the property attribute.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="property">The property.</param>
        /// <returns>if not found, return null.</returns>
        public static T GetPropertyAttribute<T>(PropertyInfo property)
            where T : class
        {
            T result = default(T);

            if (property != null)
            {
                object[] attributeArray = property.GetCustomAttributes(typeof(T), true);
                // More than one attribute of type T gives null, the same as none.
                if (attributeArray.Length == 1)
                {
                    result = attributeArray[0] as T;
                }
            }

            return result;
        }

        /// <summary>
        /// Determines whether the property of the specified object contains specified attribute.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="attributeType">Type of the attribute.</param>
        /// <returns>
        /// 	<c>true</c> if contains; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsContainAttribute(object obj, string propertyName, Type attributeType)
        {
            bool result = false;

            PropertyInfo property = GetProperty(obj, propertyName);
            if (property != null)
            {
                result = IsContainAttribute(property, attributeType);
            }

            return result;
        }

        /// <summary>
        /// Determines whether the specified property contains specified attribute.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="attributeType">Type of the attribute.</param>
        /// <returns>
        /// 	<c>true</c> if contains; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsContainAttribute(PropertyInfo property, Type attributeType)
        {
            // property must not be null. The object overload above checks this first.
            return (property.GetCustomAttributes(attributeType, true).Length == 1);
        }

        /// <summary>
        /// loads the assembly.
        /// </summary>
        /// <param name="dllFileName">Name of the DLL file.</param>
        /// <returns></returns>
        private static Assembly LoadAssembly(string dllFileName)
        {
            // LoadFile loads from the exact path given and requires it to be absolute.
            return Assembly.LoadFile(dllFileName);
        }
    }
}
