/*
 * Gives test code a typed handle on any object treated as LinqToTwitter.IRequestProcessor,
 * reaching its BaseUrl property and its GetParameters, BuildURL and ProcessResults methods by
 * reflection. The static constructor resolves the target type once. AttachShadow wraps an object
 * in a PrivateObject bound to that type. Each member then fills two parallel arrays, one of
 * parameter types and one of argument values, calls Invoke by member name and casts the returned
 * object back to the declared type.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Linq.Expressions;
namespace LinqToTwitter
{
    public class IRequestProcessor_Impl : BaseShadow, IRequestProcessor_Accessor
    {
        /// <summary>
        /// Shared by every instance and resolved from the assembly display name and full type name
        /// as strings, so a wrong name shows up only when this class is first used.
        /// </summary>
        protected static PrivateType m_privateType;
        static IRequestProcessor_Impl()
        {
            m_privateType = new PrivateType("LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "LinqToTwitter.IRequestProcessor");
        }
        public IRequestProcessor_Impl(PrivateObject a) : 
                base(a)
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
        /// The PrivateObject is tied to m_privateType, so member lookups run against the interface
        /// type named above rather than against the wrapped object's concrete class.
        /// </summary>
        public static IRequestProcessor_Impl AttachShadow(object a)
        {
            return new IRequestProcessor_Impl(new PrivateObject(a, m_privateType));
        }

		[ShadowingAttribute("BaseUrl")]
        public virtual string BaseUrl
        {
            [ShadowingAttribute("get_BaseUrl@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // A property read is invoked under its accessor method name, and the empty type
                // array selects the parameterless get_BaseUrl.
                return ((string)(m_privateObject.Invoke("get_BaseUrl", param_types, parameters)));
			}
            [ShadowingAttribute("set_BaseUrl@1")]
            set
            {
				System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                param_types[0] = typeof(string);
                parameters[0] = value;
                m_privateObject.Invoke("set_BaseUrl", param_types, parameters);
            }
        }

		[ShadowingAttribute("GetParameters@1")]
        public virtual Dictionary<string, string> GetParameters(LambdaExpression lambdaExpression)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters = new object[1];
            // The declared type goes into param_types, so the one-parameter overload is still
            // matched when lambdaExpression is null.
            param_types[0] = typeof(System.Linq.Expressions.LambdaExpression);
            parameters[0] = lambdaExpression;
            return ((Dictionary<string, string> )(m_privateObject.Invoke("GetParameters", param_types, parameters)));
        }

		[ShadowingAttribute("BuildURL@1")]
        public virtual string BuildURL(Dictionary<string, string> parameters)
        {
            System.Type[] param_types = new Type[1];
            // Named parameters1 because parameters is already the method's argument name.
            object[] parameters1 = new object[1];
            param_types[0] = typeof(System.Collections.Generic.Dictionary<string, string>);
            parameters1[0] = parameters;
			return ((string )(m_privateObject.Invoke("BuildURL", param_types, parameters1)));
        }

		[ShadowingAttribute("ProcessResults@1")]
        public virtual IQueryable ProcessResults(XElement twitterResponse)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters = new object[1];
            param_types[0] = typeof(System.Xml.Linq.XElement);
            parameters[0] = twitterResponse;
            return ((IQueryable )(m_privateObject.Invoke("ProcessResults", param_types, parameters)));
        }
    }
}
