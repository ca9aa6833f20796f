/*
 * Gives tests read and write access to the properties of LinqToTwitter.User by reflection: string
 * fields such as ID, Name, ScreenName, Location, Description, ProfileImageUrl and URL, plus the
 * bool Protected and the int FollowersCount. The static constructor resolves the type once, and
 * AttachShadow binds a User instance. Every getter invokes the target's get_ accessor with empty
 * arrays and casts the result. Every setter invokes set_ with a one-element type array and the
 * value. Nothing is cached here, so each access reflects the wrapped object's state at the moment
 * of the call.
 */
namespace LinqToTwitter
{
    // Name space for the referenced assembly
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    [ShadowingAttribute("LinqToTwitter.User")]
    public class User_Accessor : BaseShadow
    {
        /// <summary>
        /// Shared by every User_Accessor and used only to build the PrivateObject in AttachShadow.
        /// </summary>
        protected static PrivateType m_privateType;
        static User_Accessor()
        {
            // The type is named by string, so a rename of User surfaces when this class is first
            // touched, not at compile time.
            m_privateType = new PrivateType("LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "LinqToTwitter.User");
        }
        public User_Accessor(PrivateObject a) : 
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
        /// Wrapping the same User twice gives two accessors over one object; a write through either
        /// is visible through both.
        /// </summary>
        public static User_Accessor AttachShadow(object a)
        {
            return new User_Accessor(new PrivateObject(a, m_privateType));
        }
    
        /// <summary>
        ///Internal accessor for ID
        ///</summary>
        [ShadowingAttribute("ID")]
        public string ID
        {
            [ShadowingAttribute("get_ID@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // A string cast passes null through, so an unset ID reads back as null rather than
                // throwing.
                return ((string)(m_privateObject.Invoke("get_ID", param_types, parameters)));
            }
            [ShadowingAttribute("set_ID@1")]
            set
            {
                System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                param_types[0] = typeof(string);
                parameters[0] = value;
                // The value goes to the target's set_ID unchanged; any checks are the target
                // setter's own.
                m_privateObject.Invoke("set_ID", param_types, parameters);
            }
        }

        /// <summary>
        ///Internal accessor for Name
        ///</summary>
        [ShadowingAttribute("Name")]
        public string Name
        {
            [ShadowingAttribute("get_Name@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // The read goes through the target getter on each call, with no local copy.
                return ((string)(m_privateObject.Invoke("get_Name", param_types, parameters)));
            }
            [ShadowingAttribute("set_Name@1")]
            set
            {
                System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                param_types[0] = typeof(string);
                parameters[0] = value;
                // The type array is fixed to string, so a null name still resolves set_Name.
                m_privateObject.Invoke("set_Name", param_types, parameters);
            }
        }

        /// <summary>
        ///Internal accessor for ScreenName
        ///</summary>
        [ShadowingAttribute("ScreenName")]
        public string ScreenName
        {
            [ShadowingAttribute("get_ScreenName@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // Same string round trip as Name, bound to get_ScreenName.
                return ((string)(m_privateObject.Invoke("get_ScreenName", param_types, parameters)));
            }
            [ShadowingAttribute("set_ScreenName@1")]
            set
            {
                System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                param_types[0] = typeof(string);
                parameters[0] = value;
                // Writes through to the wrapped User; a following ScreenName read calls
                // get_ScreenName again.
                m_privateObject.Invoke("set_ScreenName", param_types, parameters);
            }
        }

        /// <summary>
        ///Internal accessor for Location
        ///</summary>
        [ShadowingAttribute("Location")]
        public string Location
        {
            [ShadowingAttribute("get_Location@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // Whatever string the target holds is returned as is, including null or empty.
                return ((string)(m_privateObject.Invoke("get_Location", param_types, parameters)));
            }
            [ShadowingAttribute("set_Location@1")]
            set
            {
                System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                param_types[0] = typeof(string);
                parameters[0] = value;
                // Forwarded unchanged to set_Location.
                m_privateObject.Invoke("set_Location", param_types, parameters);
            }
        }

        /// <summary>
        ///Internal accessor for Description
        ///</summary>
        [ShadowingAttribute("Description")]
        public string Description
        {
            [ShadowingAttribute("get_Description@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // Same getter pattern, bound to get_Description.
                return ((string)(m_privateObject.Invoke("get_Description", param_types, parameters)));
            }
            [ShadowingAttribute("set_Description@1")]
            set
            {
                System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                param_types[0] = typeof(string);
                parameters[0] = value;
                // Forwarded unchanged to set_Description.
                m_privateObject.Invoke("set_Description", param_types, parameters);
            }
        }

        /// <summary>
        ///Internal accessor for ProfileImageUrl
        ///</summary>
        [ShadowingAttribute("ProfileImageUrl")]
        public string ProfileImageUrl
        {
            [ShadowingAttribute("get_ProfileImageUrl@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // Returned as a plain string, with no parsing or URL checks in this accessor.
                return ((string)(m_privateObject.Invoke("get_ProfileImageUrl", param_types, parameters)));
            }
            [ShadowingAttribute("set_ProfileImageUrl@1")]
            set
            {
                System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                param_types[0] = typeof(string);
                parameters[0] = value;
                // Forwarded unchanged to set_ProfileImageUrl.
                m_privateObject.Invoke("set_ProfileImageUrl", param_types, parameters);
            }
        }

        /// <summary>
        ///Internal accessor for URL
        ///</summary>
        [ShadowingAttribute("URL")]
        public string URL
        {
            [ShadowingAttribute("get_URL@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // Bound to get_URL by exact name, so the uppercase spelling must match the target
                // property.
                return ((string)(m_privateObject.Invoke("get_URL", param_types, parameters)));
            }
            [ShadowingAttribute("set_URL@1")]
            set
            {
                System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                param_types[0] = typeof(string);
                parameters[0] = value;
                // Forwarded unchanged to set_URL.
                m_privateObject.Invoke("set_URL", param_types, parameters);
            }
        }

        /// <summary>
        ///Internal accessor for Protected
        ///</summary>
        [ShadowingAttribute("Protected")]
        public bool Protected
        {
            [ShadowingAttribute("get_Protected@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // Unboxing to bool: a null result throws NullReferenceException, and a boxed value
                // of another type throws InvalidCastException.
                return ((bool)(m_privateObject.Invoke("get_Protected", param_types, parameters)));
            }
            [ShadowingAttribute("set_Protected@1")]
            set
            {
                System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                // Declared as bool so that set_Protected(bool) is matched; the value is boxed into
                // the object array.
                param_types[0] = typeof(bool);
                parameters[0] = value;
                m_privateObject.Invoke("set_Protected", param_types, parameters);
            }
        }

        /// <summary>
        ///Internal accessor for FollowersCount
        ///</summary>
        [ShadowingAttribute("FollowersCount")]
        public int FollowersCount
        {
            [ShadowingAttribute("get_FollowersCount@0")]
            get
            {
                System.Type[] param_types = new Type[0];
                object[] parameters = new object[0];
                // Unboxing to int follows the same rules as Protected; for example, a boxed long
                // from the target would throw InvalidCastException rather than convert.
                return ((int)(m_privateObject.Invoke("get_FollowersCount", param_types, parameters)));
            }
            [ShadowingAttribute("set_FollowersCount@1")]
            set
            {
                System.Type[] param_types = new Type[1];
                object[] parameters = new object[1];
                // typeof(int) must match the target setter's parameter exactly, or Invoke finds no
                // set_FollowersCount.
                param_types[0] = typeof(int);
                parameters[0] = value;
                m_privateObject.Invoke("set_FollowersCount", param_types, parameters);
            }
        }
    }
}
