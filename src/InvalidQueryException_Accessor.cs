namespace LinqToTwitter
{
    using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

    
    /// <summary>
    ///This type is used to test the accessibility of the InvalidQueryException class.
    ///</summary>
    [ShadowingAttribute("LinqToTwitter.InvalidQueryException")]
    public class InvalidQueryException_Accessor : BaseShadow
    {
        /// <summary>
        /// Shared by all instances and assigned only by the static constructor; a failed load there
        /// makes every later use of this class throw TypeInitializationException.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        ///Static constructor to initialize the PrivateType object for the type being shadowed.
        ///</summary>
        static InvalidQueryException_Accessor()
        {
            m_privateType = new PrivateType("LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "LinqToTwitter.InvalidQueryException");
        }

        /// <summary>
        ///The ctor that takes an PrivateObject as a paramter.  It stores the PrivateObject in the m_privateObject field and
        ///also instantiates the PrivateType for the Type being shadowed.
        ///</summary>
        /// <param name="privateObject">The PrivateObject containing the instance of
        /// InvalidQueryException being shadowed.</param>
        public InvalidQueryException_Accessor(PrivateObject privateObject)
            : 
                base(privateObject)
        {
        }
    
        /// <summary>
        ///Gets PrivateType object cosntructed for the Type being shadowed.
        ///</summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
    
        /// <summary>
        ///Gets the InvalidQueryException_Accessor that containing the PrivateObject used to shadow an
        /// instance of InvalidQueryException.
        ///</summary>
        /// <param name="objectToBeShadowed">The InvalidQueryException instance to be shadowed.</param>
        static public InvalidQueryException_Accessor AttachShadow(object objectToBeShadowed)
        {
            return new InvalidQueryException_Accessor(new PrivateObject(objectToBeShadowed, m_privateType));
        }
    
        /// <summary>
        ///Shadows the InvalidQueryException.message field.
        ///</summary>
        [ShadowingAttribute("message")]
        public string message
        {
            get
            {
                // Reads the private field by name on the wrapped exception. The cast expects a
                // string, and a field that was never assigned comes back as null.
                return ((string)(m_privateObject.GetField("message")));
            }
            set
            {
                // Writes the field directly, bypassing any property logic on the exception, so a
                // test can set up state before reading Message.
                m_privateObject.SetField("message", value);
            }
        }
    
        /// <summary>
        ///Shadows the InvalidQueryException.Message property.
        ///</summary>
        [ShadowingAttribute("Message")]
        public string Message
        {
            [ShadowingAttribute("get_Message@0")]
            get
            {
                // The empty arrays select the getter that takes no arguments, which is invoked by
                // its method name get_Message.
                Type[] types = new Type[0];
                object[] parameters = new object[0];
                // The value comes from the real getter, so it can differ from the message field
                // set above.
                return ((string)(m_privateObject.Invoke("get_Message", types, parameters)));
            }
        }
    }
}
