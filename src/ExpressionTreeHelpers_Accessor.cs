/*
 * Lets tests call the static helpers of LinqToTwitter.ExpressionTreeHelpers, which test and read
 * parts of LINQ expression trees. Each method copies its arguments into parallel type and value
 * arrays and calls InvokeStatic on the cached PrivateType. No instance of the helper class is ever
 * needed, and each result is cast to bool or string on the way back.
 */
namespace LinqToTwitter {
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using LinqToTwitter;
using System.Linq.Expressions;


[ShadowingAttribute(@"LinqToTwitter.ExpressionTreeHelpers")]
public class ExpressionTreeHelpers_Accessor : BaseShadow {

    protected static PrivateType m_privateType;

    static ExpressionTreeHelpers_Accessor() {
        m_privateType = new PrivateType("LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"LinqToTwitter.ExpressionTreeHelpers");
    }

    public ExpressionTreeHelpers_Accessor(PrivateObject a)
            : 
            base(a) {
    }

    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }

    public static ExpressionTreeHelpers_Accessor AttachShadow(object a) {
        return new ExpressionTreeHelpers_Accessor(new PrivateObject(a, m_privateType));
    }

    /// <summary>
    /// The three types listed must match the target's parameter list in order. InvokeStatic uses
    /// them to choose the method, so a null exp or memberName still reaches the same method.
    /// </summary>
    [ShadowingAttribute(@"IsMemberEqualsValueExpression@3")]
    public static bool IsMemberEqualsValueExpression(Expression exp, Type declaringType, string memberName) {
        Type[] types = new Type[3];
        object[] args = new object[3];
        types[0] = typeof(Expression);
        types[1] = typeof(Type);
        types[2] = typeof(string);
        args[0] = exp;
        args[1] = declaringType;
        args[2] = memberName;
        return ((bool)(m_privateType.InvokeStatic("IsMemberEqualsValueExpression", types, args)));
    }

    [ShadowingAttribute(@"IsSpecificMemberExpression@3")]
    public static bool IsSpecificMemberExpression(Expression exp, Type declaringType, string memberName) {
        Type[] types = new Type[3];
        object[] args = new object[3];
        types[0] = typeof(Expression);
        types[1] = typeof(Type);
        types[2] = typeof(string);
        args[0] = exp;
        args[1] = declaringType;
        args[2] = memberName;
        return ((bool)(m_privateType.InvokeStatic("IsSpecificMemberExpression", types, args)));
    }

    /// <summary>
    /// Declares BinaryExpression rather than Expression as the first parameter type, so the lookup
    /// only finds a target whose first parameter is exactly BinaryExpression.
    /// </summary>
    [ShadowingAttribute(@"GetValueFromEqualsExpression@3")]
    public static string GetValueFromEqualsExpression(BinaryExpression be, Type memberDeclaringType, string memberName) {
        Type[] types = new Type[3];
        object[] args = new object[3];
        types[0] = typeof(BinaryExpression);
        types[1] = typeof(Type);
        types[2] = typeof(string);
        args[0] = be;
        args[1] = memberDeclaringType;
        args[2] = memberName;
        return ((string)(m_privateType.InvokeStatic("GetValueFromEqualsExpression", types, args)));
    }

    /// <summary>
    /// Single-argument forwarder; a null string result comes back as null because the cast is a
    /// reference conversion.
    /// </summary>
    [ShadowingAttribute(@"GetValueFromExpression@1")]
    public static string GetValueFromExpression(Expression expression) {
        Type[] types = new Type[1];
        object[] args = new object[1];
        types[0] = typeof(Expression);
        args[0] = expression;
        return ((string)(m_privateType.InvokeStatic("GetValueFromExpression", types, args)));
    }
}
}
