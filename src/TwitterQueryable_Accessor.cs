/*
 * Wraps a TwitterQueryable<T> from the LinqToTwitter assembly for unit tests, forwarding each
 * queryable member by name to the wrapped instance. The static constructor resolves the target
 * type once for each T and caches it as a PrivateType. AttachShadow uses that cache to wrap an
 * existing object. Each member then builds matching type and value arrays, calls Invoke with the
 * target member's name and casts the returned object.
 */
namespace LinqToTwitter
{
    using LinqToTwitter;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;


    /// <summary>
    /// This class defines all of the shadows for the class LinqToTwitter.TwitterQueryable
    /// </summary>
    [Shadowing("LinqToTwitter.TwitterQueryable`1")]
    public class TwitterQueryable_Accessor<T> : BaseShadow, System.Linq.IOrderedQueryable<T>, System.Linq.IQueryable<T>, System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable, System.Linq.IQueryable, System.Linq.IOrderedQueryable
    {
        /// <summary>
        /// Static fields of a generic class are separate for each closed type, so
        /// TwitterQueryable_Accessor&lt;string&gt; and TwitterQueryable_Accessor&lt;int&gt; each
        /// hold their own PrivateType.
        /// </summary>
        protected static PrivateType m_privateType;
        static TwitterQueryable_Accessor()
        {
            // The target assembly is loaded by this display name, so it must match the built
            // assembly's name and version.
            string asm = "LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
            Type genType = typeof(TwitterQueryable_Accessor<>);
            Type[] genParams = { typeof(T) };
            // The open accessor type is closed with T, for example giving
            // TwitterQueryable_Accessor<string>, and handed to GetTargetType. The FullName of the
            // type it returns picks the target inside the assembly.
            Type type = BaseShadow.GetTargetType(genType.MakeGenericType(genParams));
            m_privateType = new PrivateType(asm, type.FullName);
        }
        /// <summary>
        /// Shadow constructor
        /// </summary>
        /// <param name="po">Private object that wraps the target object</param>
		public TwitterQueryable_Accessor(PrivateObject po) : 
                base(po)
        {
        }
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        /// <summary>
        /// Attach method for shadow type
        /// </summary>
        /// <param name="objToAttach">Object to attach shadow type to</param>
        public static TwitterQueryable_Accessor<T> AttachShadow(object objToAttach)
        {
            // Passing the cached PrivateType makes member lookups use the target type rather than
            // whatever runtime type objToAttach has.
            return new TwitterQueryable_Accessor<T>(new PrivateObject(objToAttach, m_privateType));
        }
        /// <summary>
        /// Shadow property for target object field/property access
        /// </summary>
        [Shadowing("ElementType")]
        public System.Type ElementType
        {
            [Shadowing("get_ElementType@0")]
            get
            {
                // Empty arrays select the parameterless getter.
                Type[] paramTypes = { };
                object[] paramValues = { };
                return (System.Type)(m_privateObject.Invoke("get_ElementType", paramTypes, paramValues));
            }
        }

        [Shadowing("GetEnumerator@0")]
        public System.Collections.Generic.IEnumerator<T> GetEnumerator()
        {
            Type[] paramTypes = { };
            object[] paramValues = { };
            object shadowResult = (m_privateObject.Invoke("GetEnumerator", paramTypes, paramValues));
            Type shadowResultType = typeof(System.Collections.Generic.IEnumerator<T>);
            // When the declared result type derives from BaseShadow, its static AttachShadow is
            // found by reflection and wraps the raw result. Otherwise the raw enumerator is
            // returned unchanged.
            if (shadowResultType.IsSubclassOf(typeof(BaseShadow)))
            {
                MethodInfo attachMethod = shadowResultType.GetMethod("AttachShadow");

                object[] attachParams = new object[] { shadowResult };
                shadowResult = attachMethod.Invoke(null, attachParams);
            }
            return ((System.Collections.Generic.IEnumerator<T>)(shadowResult));
        }
        [Shadowing("System.Collections.IEnumerable.GetEnumerator@0")]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            Type[] paramTypes = { };
            object[] paramValues = { };
            // Explicitly implemented interface members are looked up under their
            // interface-qualified name, so the full name is needed to reach the target's
            // non-generic enumerator.
            return ((System.Collections.IEnumerator)(m_privateObject.Invoke("System.Collections.IEnumerable.GetEnumerator", paramTypes, paramValues)));
        }
        /// <summary>
        /// Shadow property for target object field/property access
        /// </summary>
        [Shadowing("Provider")]
        public System.Linq.IQueryProvider Provider
        {
            [Shadowing("get_Provider@0")]
            get
            {
                Type[] paramTypes = { };
                object[] paramValues = { };
                return (System.Linq.IQueryProvider)(m_privateObject.Invoke("get_Provider", paramTypes, paramValues));
            }
            [Shadowing("set_Provider@1")]
            set
            {
                // The declared parameter type picks the setter even when value is null, since a
                // null value carries no type of its own.
                Type[] paramTypes = {typeof(System.Linq.IQueryProvider) };
                object[] paramValues = {value };
                m_privateObject.Invoke("set_Provider", paramTypes, paramValues);
            }
        }
        /// <summary>
        /// Shadow property for target object field/property access
        /// </summary>
        [Shadowing("Expression")]
        public System.Linq.Expressions.Expression Expression
        {
            [Shadowing("get_Expression@0")]
            get
            {
                Type[] paramTypes = { };
                object[] paramValues = { };
                return (System.Linq.Expressions.Expression)(m_privateObject.Invoke("get_Expression", paramTypes, paramValues));
            }
            [Shadowing("set_Expression@1")]
            set
            {
                // As with Provider, the explicit Expression type keeps the lookup working when a
                // null expression is assigned.
                Type[] paramTypes = {typeof(System.Linq.Expressions.Expression) };
                object[] paramValues = {value };
                m_privateObject.Invoke("set_Expression", paramTypes, paramValues);
            }
        }    }
}
