/*
 * Exposes members of LinqToTwitter.TwitterContext to tests by reflection: the Status query source,
 * the Execute and CreateRequestProcessor steps, the QueryTwitter and ExecuteTwitter calls that
 * take a URL and an IRequestProcessor, the UpdateStatus overloads and Destroy, and the UserName,
 * Password and BaseUrl properties. The static constructor resolves the type once, and AttachShadow
 * binds a context instance. Each member builds a parameter-type array and an argument array, calls
 * Invoke on the inherited m_privateObject by member name, and casts the result. The accessor
 * stores no values of its own, so every read and write goes straight to the wrapped context.
 */
namespace LinqToTwitter
{
    // Name space for the referenced assembly
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Collections.Generic;
    using System.Linq;
    [ShadowingAttribute("LinqToTwitter.TwitterContext")]
    public class TwitterContext_Accessor : BaseShadow
    {
        /// <summary>
        /// Resolved once per application domain by the static constructor and shared by all
        /// instances of this accessor.
        /// </summary>
        protected static PrivateType m_privateType;
        static TwitterContext_Accessor()
        {
            m_privateType = new PrivateType("LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "LinqToTwitter.TwitterContext");
        }
        public TwitterContext_Accessor(PrivateObject a) : 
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
    
        public static TwitterContext_Accessor AttachShadow(object a)
        {
            // The returned accessor holds only the PrivateObject, so several accessors attached to
            // one context all see the same state.
            return new TwitterContext_Accessor(new PrivateObject(a, m_privateType));
        }
    
        /// <summary>
        ///Internal accessor for Status
        ///</summary>
        [ShadowingAttribute("Status")]
        public TwitterQueryable<Status> Status
        {
            [ShadowingAttribute("get_Status@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // Returns the context's own TwitterQueryable<Status>; queries composed on it run
                // against the wrapped context.
                return ((TwitterQueryable<Status> )(m_privateObject.Invoke("get_Status", param_types, parameters)));
            }
        }

        /// <summary>
        ///Internal accessor for Execute
        ///</summary>
        [ShadowingAttribute("Execute@1")]
        public IQueryable Execute(System.Linq.Expressions.Expression expression)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters = new object[1];
            // The parameter type is the abstract Expression, so any expression subclass passed in
            // matches this single overload.
            param_types[0] = typeof(System.Linq.Expressions.Expression);
            parameters[0] = expression;
            return ((IQueryable)(m_privateObject.Invoke("Execute", param_types, parameters)));
        }

        /// <summary>
        ///Internal accessor for CreateRequestProcessor
        ///</summary>
        [ShadowingAttribute("CreateRequestProcessor@1")]
        public IRequestProcessor CreateRequestProcessor(System.Linq.Expressions.Expression expression)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters = new object[1];
            param_types[0] = typeof(System.Linq.Expressions.Expression);
            parameters[0] = expression;
            // Returns the real IRequestProcessor, not an accessor, so reaching its private members
            // needs one of the AttachShadow methods on the processor accessors.
            return ((IRequestProcessor) (m_privateObject.Invoke("CreateRequestProcessor", param_types, parameters)));
        }

        /// <summary>
        ///Internal accessor for QueryTwitter
        ///</summary>
        [ShadowingAttribute("QueryTwitter@2")]
        public IQueryable QueryTwitter(string url, IRequestProcessor requestProcessor)
        {
            System.Type[] param_types = new Type[2];
            object[] parameters = new object[2];
            param_types[0] = typeof(string);
            // Declaring the interface type keeps a null or concrete processor matching the same
            // two-parameter QueryTwitter.
            param_types[1] = typeof(IRequestProcessor);
            parameters[0] = url;
            parameters[1] = requestProcessor;
            return ((IQueryable) (m_privateObject.Invoke("QueryTwitter", param_types, parameters)));
        }

        /// <summary>
        ///Internal accessor for ExecuteTwitter
        ///</summary>
        [ShadowingAttribute("ExecuteTwitter@3")]
        public IQueryable ExecuteTwitter(string url, Dictionary<string, string> parameters, IRequestProcessor requestProcessor)
        {
            // Three slots, in the order url, parameters, requestProcessor, must follow the target
            // signature for Invoke to resolve it.
            System.Type[] param_types = new Type[3];
            object[] parameters1 = new object[3];
            param_types[0] = typeof(string);
            param_types[1] = typeof(System.Collections.Generic.Dictionary<string, string>);
            param_types[2] = typeof(IRequestProcessor);
            parameters1[0] = url;
            parameters1[1] = parameters;
            parameters1[2] = requestProcessor;
            return ((IQueryable)(m_privateObject.Invoke("ExecuteTwitter", param_types, parameters1)));
        }

        /// <summary>
        ///Internal accessor for UpdateStatus
        ///</summary>
        [ShadowingAttribute("UpdateStatus@1")]
        public IQueryable<Status> UpdateStatus(string status)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters = new object[1];
            param_types[0] = typeof(string);
            parameters[0] = status;
            // The one-element type array picks UpdateStatus(string); passing "hi" sends a
            // one-string call to the target.
            return ((IQueryable<Status>) (m_privateObject.Invoke("UpdateStatus", param_types, parameters)));
        }

        /// <summary>
        ///Internal accessor for UpdateStatus
        ///</summary>
        [ShadowingAttribute("UpdateStatus@2")]
        public IQueryable<Status> UpdateStatus(string status, string inReplyToStatusID)
        {
            // Two string entries select the two-argument overload instead, so UpdateStatus("hi",
            // "123") reaches the reply form with "123" as inReplyToStatusID.
            System.Type[] param_types = new Type[2];
            object[] parameters = new object[2];
            param_types[0] = typeof(string);
            param_types[1] = typeof(string);
            parameters[0] = status;
            parameters[1] = inReplyToStatusID;
            return ((IQueryable<Status>)(m_privateObject.Invoke("UpdateStatus", param_types, parameters)));
        }

        /// <summary>
        ///Internal accessor for Destroy
        ///</summary>
        [ShadowingAttribute("Destroy@1")]
        public IQueryable<Status> Destroy(string id)
        {
            System.Type[] param_types = new Type[1];
            object[] parameters = new object[1];
            param_types[0] = typeof(string);
            parameters[0] = id;
            // The id string is passed through unchanged; the cast expects the target to return
            // IQueryable<Status>.
            return ((IQueryable<Status> )(m_privateObject.Invoke("Destroy", param_types, parameters)));
        }

        /// <summary>
        ///Internal accessor for UserName
        ///</summary>
        [ShadowingAttribute("UserName")]
        public string UserName
        {
            [ShadowingAttribute("get_UserName@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                return ((string)(m_privateObject.Invoke("get_UserName", param_types, parameters)));
			}
            [ShadowingAttribute("set_UserName@1")]
            set
            {
				System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                param_types[0] = typeof(string);
                parameters[0] = value;
                // The value is forwarded to the target's setter; this accessor keeps no copy, so a
                // later read returns whatever the target stored.
                m_privateObject.Invoke("set_UserName", param_types, parameters);
            }
        }

        /// <summary>
        ///Internal accessor for Password
        ///</summary>
        [ShadowingAttribute("Password")]
        public string Password
        {
            [ShadowingAttribute("get_Password@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                return ((string)(m_privateObject.Invoke("get_Password", param_types, parameters)));
			}
            [ShadowingAttribute("set_Password@1")]
            set
            {
				System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                param_types[0] = typeof(string);
                parameters[0] = value;
                // Same forwarding as UserName, through set_Password on the wrapped context.
                m_privateObject.Invoke("set_Password", param_types, parameters);
            }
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
                // Reads the context's BaseUrl, which is separate from the BaseUrl properties on
                // the request-processor accessors.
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
    }
}
