/*
 * Lets tests reach the members of LinqToTwitter.StatusRequestProcessor by reflection: the BaseUrl
 * property, the GetParameters and BuildURL pair, and several Build...Url helpers, plus
 * ProcessResults for an XElement response. A PrivateType resolved once in the static constructor
 * backs every member. AttachShadow wraps a target instance so that the instance members can call
 * Invoke on the inherited m_privateObject. TransformIDUrl is static and goes through the
 * PrivateType instead, so it needs no wrapped instance. Each wrapper lists parameter types and
 * argument values in the target signature's order and casts the returned object.
 */
namespace LinqToTwitter
{
    // Name space for the referenced assembly
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using System.Linq.Expressions;
    [ShadowingAttribute("LinqToTwitter.StatusRequestProcessor")]
    public class StatusRequestProcessor_Accessor : BaseShadow, IRequestProcessor_Accessor
    {
        /// <summary>
        /// Static and shared across instances; TransformIDUrl uses it directly for static
        /// invocation, while instance members use the PrivateObject built from it.
        /// </summary>
        protected static PrivateType m_privateType;
        /// <summary>
        /// The language runs this before the first static member or instance is used, so
        /// AttachShadow and TransformIDUrl always see a resolved type.
        /// </summary>
        static StatusRequestProcessor_Accessor()
        {
            m_privateType = new PrivateType("LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "LinqToTwitter.StatusRequestProcessor");
        }
        public StatusRequestProcessor_Accessor(PrivateObject a) : 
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
        /// Wraps any object of the shadowed type; calls on the result reach that object's private
        /// members through m_privateObject.
        /// </summary>
        public static StatusRequestProcessor_Accessor AttachShadow(object a)
        {
            return new StatusRequestProcessor_Accessor(new PrivateObject(a, m_privateType));
        }
    
        /// <summary>
        ///Internal accessor for BaseUrl
        ///</summary>
        [ShadowingAttribute("BaseUrl")]
        public string BaseUrl
        {
            [ShadowingAttribute("get_BaseUrl@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // The number after @ in each ShadowingAttribute matches the count of arguments the
                // wrapper passes: get_BaseUrl@0 sends none, set_BaseUrl@1 sends one.
                return ((string)(m_privateObject.Invoke("get_BaseUrl", param_types, parameters)));
            }
            [ShadowingAttribute("set_BaseUrl@1")]
            set
            {
                System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                // Declaring typeof(string) lets a null value still select the one-string setter.
                param_types[0] = typeof(string);
                parameters[0] = value;
                m_privateObject.Invoke("set_BaseUrl", param_types, parameters);
            }
        }

        /// <summary>
        ///Internal accessor for GetParameters
        ///</summary>
        [ShadowingAttribute("GetParameters@1")]
        public Dictionary<string, string> GetParameters(LambdaExpression lambdaExpression)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters = new object[1];
            param_types[0] = typeof(System.Linq.Expressions.LambdaExpression);
            parameters[0] = lambdaExpression;
            // The result is cast directly, so a returned object that is not a Dictionary<string,
            // string> raises InvalidCastException here.
            return ((Dictionary<string, string> )(m_privateObject.Invoke("GetParameters", param_types, parameters)));
        }

        /// <summary>
        ///Internal accessor for BuildURL
        ///</summary>
        [ShadowingAttribute("BuildURL@1")]
        public string BuildURL(Dictionary<string, string> parameters)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters1 = new object[1];
            // Overload selection rests on this type array; a dictionary of another generic type
            // would not match this one-parameter BuildURL.
            param_types[0] = typeof(System.Collections.Generic.Dictionary<string, string>);
            parameters1[0] = parameters;
            return ((string)(m_privateObject.Invoke("BuildURL", param_types, parameters1)));
        }

        /// <summary>
        ///Internal accessor for BuildRepliesUrl
        ///</summary>
        [ShadowingAttribute("BuildRepliesUrl@1")]
        public string BuildRepliesUrl(Dictionary<string, string> parameters)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters1 = new object[1];
            param_types[0] = typeof(System.Collections.Generic.Dictionary<string, string>);
            parameters1[0] = parameters;
            // Same one-dictionary shape as BuildURL, but bound by name to the replies builder on
            // the target.
            return ((string)(m_privateObject.Invoke("BuildRepliesUrl", param_types, parameters1)));
        }

        /// <summary>
        ///Internal accessor for BuildShowUrl
        ///</summary>
        [ShadowingAttribute("BuildShowUrl@1")]
        public string BuildShowUrl(Dictionary<string, string> parameters)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters1 = new object[1];
            param_types[0] = typeof(System.Collections.Generic.Dictionary<string, string>);
            parameters1[0] = parameters;
            // Returns the target's string unchanged; any use of BaseUrl happens inside the target
            // method.
            return ((string)(m_privateObject.Invoke("BuildShowUrl", param_types, parameters1)));
        }

        /// <summary>
        ///Internal accessor for BuildFriendRepliesAndUrlParameters
        ///</summary>
        [ShadowingAttribute("BuildFriendRepliesAndUrlParameters@2")]
        public string BuildFriendRepliesAndUrlParameters(Dictionary<string, string> parameters, string url)
        {
            // Two slots, filled dictionary first and url second, must follow the target's
            // parameter order, since Invoke matches positionally against param_types.
            System.Type[] param_types = new Type[2];
            object[] parameters1 = new object[2];
            param_types[0] = typeof(System.Collections.Generic.Dictionary<string, string>);
            param_types[1] = typeof(string);
            parameters1[0] = parameters;
            parameters1[1] = url;
            return ((string)(m_privateObject.Invoke("BuildFriendRepliesAndUrlParameters", param_types, parameters1)));
        }

        /// <summary>
        ///Internal accessor for TransformIDUrl
        ///</summary>
        [ShadowingAttribute("TransformIDUrl@2")]
        public static string TransformIDUrl(Dictionary<string, string> parameters, string url)
        {
            System.Type[] param_types = new Type[2];
            object[] parameters1 = new object[2];
            param_types[0] = typeof(System.Collections.Generic.Dictionary<string, string>);
            param_types[1] = typeof(string);
            parameters1[0] = parameters;
            parameters1[1] = url;
            // InvokeStatic on the PrivateType rather than Invoke on an instance, so this works
            // without AttachShadow or any status processor object.
            return ((string)(m_privateType.InvokeStatic("TransformIDUrl", param_types, parameters1)));
        }

        /// <summary>
        ///Internal accessor for BuildUserUrl
        ///</summary>
        [ShadowingAttribute("BuildUserUrl@1")]
        public string BuildUserUrl(Dictionary<string, string> parameters)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters1 = new object[1];
            param_types[0] = typeof(System.Collections.Generic.Dictionary<string, string>);
            parameters1[0] = parameters;
            // Forwards the same dictionary reference to the target method.
            return ((string)(m_privateObject.Invoke("BuildUserUrl", param_types, parameters1)));
        }

        /// <summary>
        ///Internal accessor for BuildFriendUrl
        ///</summary>
        [ShadowingAttribute("BuildFriendUrl@1")]
        public string BuildFriendUrl(Dictionary<string, string> parameters)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters1 = new object[1];
            param_types[0] = typeof(System.Collections.Generic.Dictionary<string, string>);
            parameters1[0] = parameters;
            // Same pattern as BuildUserUrl, bound to BuildFriendUrl on the target.
            return ((string)(m_privateObject.Invoke("BuildFriendUrl", param_types, parameters1)));
        }

        /// <summary>
        ///Internal accessor for BuildPublicUrl
        ///</summary>
        [ShadowingAttribute("BuildPublicUrl@0")]
        public string BuildPublicUrl()
        {
            // Zero-length arrays select the parameterless overload of BuildPublicUrl.
            System.Type[] param_types = new Type[0];
            object[] parameters = new object[0];
            return ((string)(m_privateObject.Invoke("BuildPublicUrl", param_types, parameters)));
        }

        /// <summary>
        ///Internal accessor for ProcessResults
        ///</summary>
        [ShadowingAttribute("ProcessResults@1")]
        public IQueryable ProcessResults(XElement twitterResponse)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters = new object[1];
            param_types[0] = typeof(System.Xml.Linq.XElement);
            parameters[0] = twitterResponse;
            // Cast to the non-generic IQueryable; the element type is whatever the target method
            // produced.
            return ((IQueryable) (m_privateObject.Invoke("ProcessResults", param_types, parameters)));
        }
    }
}
