/*
 * Exposes the StatusType enumeration to tests through reflection. The static constructor resolves
 * the type once, instance members wrap a single enum value, and the static properties read each
 * named constant from the type. The constant getters need no instance, so they work without
 * constructing an accessor.
 */
namespace LinqToTwitter {
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using LinqToTwitter;


[ShadowingAttribute(@"LinqToTwitter.StatusType")]
public class StatusType_Accessor : BaseShadow {

    protected static PrivateType m_privateType;

    static StatusType_Accessor() {
        m_privateType = new PrivateType("LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"LinqToTwitter.StatusType");
    }

    public StatusType_Accessor(PrivateObject a)
            : 
            base(a) {
    }

    /// <summary>
    /// Builds a new instance of the shadowed type, passing a null argument array, instead of
    /// wrapping an existing value.
    /// </summary>
    public StatusType_Accessor()
            : 
            base(new PrivateObject(m_privateType.ReferencedType, ((object[])(null)))) {
    }

    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }

    public static StatusType_Accessor AttachShadow(object a) {
        return new StatusType_Accessor(new PrivateObject(a, m_privateType));
    }

    /// <summary>
    /// value__ is the field in which a .NET enum stores its underlying number; it is read and
    /// written directly as a field rather than through a method, and the getter's cast unboxes it
    /// as an int.
    /// </summary>
    [ShadowingAttribute(@"value__")]
    public int value__ {
        get {
            return (int)(m_privateObject.GetField("value__"));
        }
        set {
            m_privateObject.SetField("value__", value);
        }
    }

    /// <summary>
    /// Enum members are static fields of the enum type, so GetStaticField reads them by name and
    /// the cast unboxes the result back to StatusType.
    /// </summary>
    [ShadowingAttribute(@"Public")]
    public static StatusType Public {
        get {
            return ((StatusType)(m_privateType.GetStaticField("Public")));
        }
    }

    [ShadowingAttribute(@"Friends")]
    public static StatusType Friends {
        get {
            return ((StatusType)(m_privateType.GetStaticField("Friends")));
        }
    }

    [ShadowingAttribute(@"User")]
    public static StatusType User {
        get {
            return ((StatusType)(m_privateType.GetStaticField("User")));
        }
    }

    [ShadowingAttribute(@"Show")]
    public static StatusType Show {
        get {
            return ((StatusType)(m_privateType.GetStaticField("Show")));
        }
    }

    [ShadowingAttribute(@"Replies")]
    public static StatusType Replies {
        get {
            return ((StatusType)(m_privateType.GetStaticField("Replies")));
        }
    }
}
}
