/*
 * Gives tests read and write access to the members of LinqToTwitter.Status through reflection
 * instead of compiling against them. The static constructor resolves the target type once and
 * keeps it in m_privateType. Each accessor instance holds a PrivateObject wrapping one real
 * Status, and every property forwards to the matching get_ or set_ method on that object by name.
 * Instances come only from an existing object, either through the constructor or through
 * AttachShadow, so a test must build a real Status first and wrap it afterwards.
 */
namespace LinqToTwitter {
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using LinqToTwitter;


/// <summary>
/// The shadowing strings name the target member; the number after @ is the parameter count, 0 on
/// every getter and 1 on every setter in this class.
/// </summary>
[ShadowingAttribute(@"LinqToTwitter.Status")]
public class Status_Accessor : BaseShadow {

    /// <summary>
    /// Shared by all instances and set once in the static constructor; AttachShadow relies on it to
    /// tell PrivateObject which type the wrapped object is to be treated as.
    /// </summary>
    protected static PrivateType m_privateType;

    /// <summary>
    /// Resolves the type by assembly display name and full type name, so the assembly must load
    /// under exactly this identity; if it does not, the static constructor throws and every later
    /// use of the class fails with a TypeInitializationException.
    /// </summary>
    static Status_Accessor() {
        m_privateType = new PrivateType("LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"LinqToTwitter.Status");
    }

    /// <summary>
    /// Wraps the given PrivateObject. Unlike StatusType_Accessor there is no parameterless
    /// constructor, so tests must supply a Status to shadow.
    /// </summary>
    public Status_Accessor(PrivateObject a)
            : 
            base(a) {
    }

    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }

    /// <summary>
    /// Pairs the object with the cached m_privateType, so member lookups run against Status even
    /// when a is only typed as object at the call site.
    /// </summary>
    public static Status_Accessor AttachShadow(object a) {
        return new Status_Accessor(new PrivateObject(a, m_privateType));
    }

    /// <summary>
    /// Every property below follows one pattern: the getter invokes get_X with empty type and
    /// argument arrays, and the setter invokes set_X with one parameter type and the value, so
    /// Invoke finds the member by name plus signature.
    /// </summary>
    [ShadowingAttribute(@"Type")]
    public StatusType Type {
        [ShadowingAttribute(@"get_Type@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // The result comes back boxed as object; casting to StatusType unboxes it, which
            // throws if the call returns null.
            return ((StatusType)(m_privateObject.Invoke("get_Type", types, args)));
        }
        [ShadowingAttribute(@"set_Type@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // The type array selects the setter signature; it has to equal the declared property
            // type, or no set_Type method matches and the call fails.
            types[0] = typeof(StatusType);
            args[0] = value;
            m_privateObject.Invoke("set_Type", types, args);
        }
    }

    [ShadowingAttribute(@"Since")]
    public DateTime Since {
        [ShadowingAttribute(@"get_Since@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((DateTime)(m_privateObject.Invoke("get_Since", types, args)));
        }
        [ShadowingAttribute(@"set_Since@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // The lookup matches on the declared parameter type given here, not on the runtime
            // type of the value placed in args[0].
            types[0] = typeof(DateTime);
            args[0] = value;
            m_privateObject.Invoke("set_Since", types, args);
        }
    }

    [ShadowingAttribute(@"SinceID")]
    public int SinceID {
        [ShadowingAttribute(@"get_SinceID@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // Unboxing to int needs the boxed value to be an int; a result of another numeric type
            // would throw InvalidCastException here instead of being converted.
            return ((int)(m_privateObject.Invoke("get_SinceID", types, args)));
        }
        [ShadowingAttribute(@"set_SinceID@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(int);
            args[0] = value;
            m_privateObject.Invoke("set_SinceID", types, args);
        }
    }

    [ShadowingAttribute(@"Count")]
    public int Count {
        [ShadowingAttribute(@"get_Count@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((int)(m_privateObject.Invoke("get_Count", types, args)));
        }
        [ShadowingAttribute(@"set_Count@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(int);
            args[0] = value;
            m_privateObject.Invoke("set_Count", types, args);
        }
    }

    [ShadowingAttribute(@"Page")]
    public int Page {
        [ShadowingAttribute(@"get_Page@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((int)(m_privateObject.Invoke("get_Page", types, args)));
        }
        [ShadowingAttribute(@"set_Page@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(int);
            args[0] = value;
            m_privateObject.Invoke("set_Page", types, args);
        }
    }

    [ShadowingAttribute(@"CreatedAt")]
    public DateTime CreatedAt {
        [ShadowingAttribute(@"get_CreatedAt@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((DateTime)(m_privateObject.Invoke("get_CreatedAt", types, args)));
        }
        [ShadowingAttribute(@"set_CreatedAt@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(DateTime);
            args[0] = value;
            m_privateObject.Invoke("set_CreatedAt", types, args);
        }
    }

    [ShadowingAttribute(@"ID")]
    public string ID {
        [ShadowingAttribute(@"get_ID@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // String results are cast, not unboxed, so a null ID from the wrapped Status passes
            // through as null.
            return ((string)(m_privateObject.Invoke("get_ID", types, args)));
        }
        [ShadowingAttribute(@"set_ID@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            // A null value is allowed: the setter is located through types[0], so a null in
            // args[0] does not affect which method is found.
            args[0] = value;
            m_privateObject.Invoke("set_ID", types, args);
        }
    }

    [ShadowingAttribute(@"Text")]
    public string Text {
        [ShadowingAttribute(@"get_Text@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((string)(m_privateObject.Invoke("get_Text", types, args)));
        }
        [ShadowingAttribute(@"set_Text@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = value;
            m_privateObject.Invoke("set_Text", types, args);
        }
    }

    [ShadowingAttribute(@"Source")]
    public string Source {
        [ShadowingAttribute(@"get_Source@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((string)(m_privateObject.Invoke("get_Source", types, args)));
        }
        [ShadowingAttribute(@"set_Source@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = value;
            m_privateObject.Invoke("set_Source", types, args);
        }
    }

    [ShadowingAttribute(@"Truncated")]
    public bool Truncated {
        [ShadowingAttribute(@"get_Truncated@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // Boolean results unbox the same way as int ones; only a boxed bool casts
            // successfully.
            return ((bool)(m_privateObject.Invoke("get_Truncated", types, args)));
        }
        [ShadowingAttribute(@"set_Truncated@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(bool);
            args[0] = value;
            m_privateObject.Invoke("set_Truncated", types, args);
        }
    }

    [ShadowingAttribute(@"InReplyToStatusID")]
    public string InReplyToStatusID {
        [ShadowingAttribute(@"get_InReplyToStatusID@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((string)(m_privateObject.Invoke("get_InReplyToStatusID", types, args)));
        }
        [ShadowingAttribute(@"set_InReplyToStatusID@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = value;
            m_privateObject.Invoke("set_InReplyToStatusID", types, args);
        }
    }

    [ShadowingAttribute(@"InReplyToUserID")]
    public string InReplyToUserID {
        [ShadowingAttribute(@"get_InReplyToUserID@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((string)(m_privateObject.Invoke("get_InReplyToUserID", types, args)));
        }
        [ShadowingAttribute(@"set_InReplyToUserID@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = value;
            m_privateObject.Invoke("set_InReplyToUserID", types, args);
        }
    }

    [ShadowingAttribute(@"Favorited")]
    public bool Favorited {
        [ShadowingAttribute(@"get_Favorited@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((bool)(m_privateObject.Invoke("get_Favorited", types, args)));
        }
        [ShadowingAttribute(@"set_Favorited@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(bool);
            args[0] = value;
            m_privateObject.Invoke("set_Favorited", types, args);
        }
    }

    [ShadowingAttribute(@"User")]
    public User User {
        [ShadowingAttribute(@"get_User@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // User is a reference type, so the cast hands back whatever object the wrapped Status
            // holds, including null.
            return ((User)(m_privateObject.Invoke("get_User", types, args)));
        }
        [ShadowingAttribute(@"set_User@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(User);
            args[0] = value;
            m_privateObject.Invoke("set_User", types, args);
        }
    }
}
}
