/*
 * Forwards to the two static methods of LinqToTwitter.TypeSystem, which work on sequence types, by
 * calling InvokeStatic on the PrivateType resolved once in the static constructor. Both take and
 * return a System.Type, so the arrays hold typeof(Type) as the only parameter type and the result
 * is cast back to Type.
 */
namespace LinqToTwitter {
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using LinqToTwitter;


[ShadowingAttribute(@"LinqToTwitter.TypeSystem")]
public class TypeSystem_Accessor : BaseShadow {

    protected static PrivateType m_privateType;

    static TypeSystem_Accessor() {
        m_privateType = new PrivateType("LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"LinqToTwitter.TypeSystem");
    }

    public TypeSystem_Accessor(PrivateObject a)
            : 
            base(a) {
    }

    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }

    public static TypeSystem_Accessor AttachShadow(object a) {
        return new TypeSystem_Accessor(new PrivateObject(a, m_privateType));
    }

    /// <summary>
    /// Passes seqType through unchanged; a null result from the target reaches the caller as null.
    /// </summary>
    [ShadowingAttribute(@"GetElementType@1")]
    public static Type GetElementType(Type seqType) {
        Type[] types = new Type[1];
        object[] args = new object[1];
        types[0] = typeof(Type);
        args[0] = seqType;
        return ((Type)(m_privateType.InvokeStatic("GetElementType", types, args)));
    }

    /// <summary>
    /// Same single-Type signature as GetElementType; only the method name handed to InvokeStatic
    /// differs.
    /// </summary>
    [ShadowingAttribute(@"FindIEnumerable@1")]
    public static Type FindIEnumerable(Type seqType) {
        Type[] types = new Type[1];
        object[] args = new object[1];
        types[0] = typeof(Type);
        args[0] = seqType;
        return ((Type)(m_privateType.InvokeStatic("FindIEnumerable", types, args)));
    }
}
}
