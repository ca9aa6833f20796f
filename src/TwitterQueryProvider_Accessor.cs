/*
 * Wraps an existing TwitterQueryProvider so tests can reach its Context and its CreateQuery
 * methods through reflection. Because the accessor itself implements IQueryProvider, tests can
 * hand it to code that expects a provider. Each call is then forwarded to the wrapped provider
 * through PrivateObject.Invoke.
 */
namespace LinqToTwitter {
using System;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using LinqToTwitter;
using System.Linq;


[ShadowingAttribute(@"LinqToTwitter.TwitterQueryProvider")]
public class TwitterQueryProvider_Accessor : BaseShadow, IQueryProvider {

    protected static PrivateType m_privateType;

    static TwitterQueryProvider_Accessor() {
        m_privateType = new PrivateType("LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", @"LinqToTwitter.TwitterQueryProvider");
    }

    public TwitterQueryProvider_Accessor(PrivateObject a)
            : 
            base(a) {
    }

    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }

    public static TwitterQueryProvider_Accessor AttachShadow(object a) {
        return new TwitterQueryProvider_Accessor(new PrivateObject(a, m_privateType));
    }

    /// <summary>
    /// Reads or replaces the TwitterContext held by the wrapped provider.
    /// </summary>
    [ShadowingAttribute(@"Context")]
    public TwitterContext Context {
        [ShadowingAttribute(@"get_Context@0")]
        get {
            Type[] types = new Type[0];
            object[] args = new object[0];
            return ((TwitterContext)(m_privateObject.Invoke("get_Context", types, args)));
        }
        [ShadowingAttribute(@"set_Context@1")]
        set {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(TwitterContext);
            args[0] = value;
            m_privateObject.Invoke("set_Context", types, args);
        }
    }

    /// <summary>
    /// Calling Invoke without type arguments selects the non-generic CreateQuery, even though both
    /// overloads carry the same shadowing name.
    /// </summary>
    [ShadowingAttribute(@"CreateQuery@1")]
    public IQueryable CreateQuery(Expression expression) {
        Type[] types = new Type[1];
        object[] args = new object[1];
        types[0] = typeof(Expression);
        args[0] = expression;
        return ((IQueryable)(m_privateObject.Invoke("CreateQuery", types, args)));
    }

    [ShadowingAttribute(@"CreateQuery@1")]
    public IQueryable<TResult> CreateQuery<TResult>(Expression expression) {
        Type[] types = new Type[1];
        object[] args = new object[1];
        types[0] = typeof(Expression);
        args[0] = expression;
        Type[] typeArguments = new Type[1];
        typeArguments[0] = typeof(TResult);
        // The typeArguments array closes the generic CreateQuery over TResult before it is
        // invoked, so this call reaches the generic method rather than the non-generic one.
        object result = m_privateObject.Invoke("CreateQuery", types, args, typeArguments);
        Type genericType = typeof(IQueryable<TResult>);
        // If the requested result type is itself an accessor class, the raw result is passed to
        // that type's static AttachShadow so the caller receives a wrapper; otherwise the result
        // is returned as it came back.
        if (genericType.IsSubclassOf(typeof(BaseShadow))) {
            MethodInfo attachShadow = genericType.GetMethod("AttachShadow");
            object[] attachShadowParams = new object[1];
            attachShadowParams[0] = result;
            result = attachShadow.Invoke(null, attachShadowParams);
        }
        return ((IQueryable<TResult>)(result));
    }

    [ShadowingAttribute(@"Execute@1")]
    public object Execute(Expression expression) {
        Type[] types = new Type[1];
        object[] args = new object[1];
        types[0] = typeof(Expression);
        args[0] = expression;
        return m_privateObject.Invoke("Execute", types, args);
    }

    [ShadowingAttribute(@"Execute@1")]
    public TResult Execute<TResult>(Expression expression) {
        Type[] types = new Type[1];
        object[] args = new object[1];
        types[0] = typeof(Expression);
        args[0] = expression;
        Type[] typeArguments = new Type[1];
        typeArguments[0] = typeof(TResult);
        return ((TResult)(m_privateObject.Invoke("Execute", types, args, typeArguments)));
    }
}
}
