namespace LinqToTwitter
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Collections.ObjectModel;
using Microsoft.VisualStudio.TestTools.UnitTesting;

    
    /// <summary>
    ///This type is used to test the accessibility of the ExpressionVisitor class.
    ///</summary>
    [ShadowingAttribute("LinqToTwitter.ExpressionVisitor")]
    public class ExpressionVisitor_Accessor : BaseShadow
    {
        /// <summary>
        /// Shared by every accessor instance and by AttachShadow; it is assigned only in the static
        /// constructor and read by ShadowedType.
        /// </summary>
        protected static PrivateType m_privateType;
    
        /// <summary>
        ///Static constructor to initialize the PrivateType object for the type being shadowed.
        ///</summary>
        static ExpressionVisitor_Accessor()
        {
            // The type is found by the assembly's display name plus the full type name, so both
            // must match the built library. If loading fails, the exception escapes the static
            // constructor, and every later use of this class throws TypeInitializationException.
            m_privateType = new PrivateType("LinqToTwitter, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "LinqToTwitter.ExpressionVisitor");
        }
    
        /// <summary>
        ///The ctor that takes an PrivateObject as a paramter.  It stores the PrivateObject in the m_privateObject field and
        ///also instantiates the PrivateType for the Type being shadowed.
        ///</summary>
        /// <param name="privateObject">The PrivateObject containing the instance of ExpressionVisitor being shadowed.</param>
        public ExpressionVisitor_Accessor(PrivateObject privateObject) : 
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
                // Returns the one PrivateType built in the static constructor, so every caller
                // gets the same object for static lookups on the walker type.
                return m_privateType;
            }
        }
    
        /// <summary>
        ///Gets the ExpressionVisitor_Accessor that containing the PrivateObject used to shadow an instance of ExpressionVisitor.
        ///</summary>
        /// <param name="objectToBeShadowed">The ExpressionVisitor instance to be shadowed.</param>
        static public ExpressionVisitor_Accessor AttachShadow(object objectToBeShadowed)
        {
            // Passing the shared PrivateType ties member lookups on the wrapped object to the
            // walker type loaded in the static constructor.
            return new ExpressionVisitor_Accessor(new PrivateObject(objectToBeShadowed, m_privateType));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.Visit method.
        ///</summary>
        [ShadowingAttribute("Visit@1")]
        virtual public System.Linq.Expressions.Expression Visit(System.Linq.Expressions.Expression exp)
        {
            // Both arrays have exactly one slot because Visit takes one argument. The Type array
            // is what lets Invoke choose the method by its declared signature.
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // The declared parameter type is given, not exp.GetType(). That way a derived node
            // such as a BinaryExpression still binds to Visit(Expression), and a null exp still
            // finds the method.
            types[0] = typeof(System.Linq.Expressions.Expression);
            parameters[0] = exp;
            // Invoke calls the hidden method on the wrapped instance. The cast to Expression
            // accepts any node kind the walker returns, and null as well.
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("Visit", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitBinding method.
        ///</summary>
        [ShadowingAttribute("VisitBinding@1")]
        virtual public System.Linq.Expressions.MemberBinding VisitBinding(System.Linq.Expressions.MemberBinding binding)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // MemberBinding is the abstract base of MemberAssignment, MemberMemberBinding and
            // MemberListBinding, so any of those can be passed here.
            types[0] = typeof(System.Linq.Expressions.MemberBinding);
            parameters[0] = binding;
            // The cast expects a MemberBinding back; a result of any other type throws
            // InvalidCastException here, in the test, not inside the walker.
            return ((System.Linq.Expressions.MemberBinding)(m_privateObject.Invoke("VisitBinding", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitElementInitializer method.
        ///</summary>
        [ShadowingAttribute("VisitElementInitializer@1")]
        virtual public System.Linq.Expressions.ElementInit VisitElementInitializer(System.Linq.Expressions.ElementInit initializer)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // ElementInit does not derive from Expression, so it cannot be passed to the Visit
            // shadow and needs this separate entry.
            types[0] = typeof(System.Linq.Expressions.ElementInit);
            parameters[0] = initializer;
            // The walker's return must be an ElementInit or null, or the cast throws.
            return ((System.Linq.Expressions.ElementInit)(m_privateObject.Invoke("VisitElementInitializer", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitUnary method.
        ///</summary>
        [ShadowingAttribute("VisitUnary@1")]
        virtual public System.Linq.Expressions.Expression VisitUnary(System.Linq.Expressions.UnaryExpression u)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            types[0] = typeof(System.Linq.Expressions.UnaryExpression);
            parameters[0] = u;
            // The argument is a UnaryExpression, but the result is cast only to Expression, so a
            // test must not assume it gets a unary node back.
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitUnary", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitBinary method.
        ///</summary>
        [ShadowingAttribute("VisitBinary@1")]
        virtual public System.Linq.Expressions.Expression VisitBinary(System.Linq.Expressions.BinaryExpression b)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // Invoke looks up VisitBinary with exactly this parameter type. If the walker's
            // signature changes, the lookup fails at run time, not at compile time.
            types[0] = typeof(System.Linq.Expressions.BinaryExpression);
            parameters[0] = b;
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitBinary", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitTypeIs method.
        ///</summary>
        [ShadowingAttribute("VisitTypeIs@1")]
        virtual public System.Linq.Expressions.Expression VisitTypeIs(System.Linq.Expressions.TypeBinaryExpression b)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // The method name looked up is VisitTypeIs, which does not follow the node class name
            // TypeBinaryExpression, so this string must be kept in step with the walker.
            types[0] = typeof(System.Linq.Expressions.TypeBinaryExpression);
            parameters[0] = b;
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitTypeIs", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitConstant method.
        ///</summary>
        [ShadowingAttribute("VisitConstant@1")]
        virtual public System.Linq.Expressions.Expression VisitConstant(System.Linq.Expressions.ConstantExpression c)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            types[0] = typeof(System.Linq.Expressions.ConstantExpression);
            parameters[0] = c;
            // The result is returned as a plain Expression. A test that checks whether the same
            // node came back must compare references with c.
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitConstant", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitConditional method.
        ///</summary>
        [ShadowingAttribute("VisitConditional@1")]
        virtual public System.Linq.Expressions.Expression VisitConditional(System.Linq.Expressions.ConditionalExpression c)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            types[0] = typeof(System.Linq.Expressions.ConditionalExpression);
            // ConditionalExpression is the node for the ?: operator; its test, true branch and
            // false branch are all children of this one node.
            parameters[0] = c;
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitConditional", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitParameter method.
        ///</summary>
        [ShadowingAttribute("VisitParameter@1")]
        virtual public System.Linq.Expressions.Expression VisitParameter(System.Linq.Expressions.ParameterExpression p)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // ParameterExpression is the lambda parameter node, such as the x in x => x.Id.
            types[0] = typeof(System.Linq.Expressions.ParameterExpression);
            parameters[0] = p;
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitParameter", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitMemberAccess method.
        ///</summary>
        [ShadowingAttribute("VisitMemberAccess@1")]
        virtual public System.Linq.Expressions.Expression VisitMemberAccess(System.Linq.Expressions.MemberExpression m)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // MemberExpression covers both field access and property access, for example the x.Id
            // in x => x.Id.
            types[0] = typeof(System.Linq.Expressions.MemberExpression);
            parameters[0] = m;
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitMemberAccess", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitMethodCall method.
        ///</summary>
        [ShadowingAttribute("VisitMethodCall@1")]
        virtual public System.Linq.Expressions.Expression VisitMethodCall(System.Linq.Expressions.MethodCallExpression m)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // MethodCallExpression covers static calls and instance calls; for a static call its
            // Object is null, so a test may pass either form.
            types[0] = typeof(System.Linq.Expressions.MethodCallExpression);
            parameters[0] = m;
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitMethodCall", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitExpressionList method.
        ///</summary>
        [ShadowingAttribute("VisitExpressionList@1")]
        virtual public System.Collections.ObjectModel.ReadOnlyCollection<System.Linq.Expressions.Expression> VisitExpressionList(System.Collections.ObjectModel.ReadOnlyCollection<System.Linq.Expressions.Expression> original)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // Invoke matches the closed generic type exactly, so the walker's parameter must be
            // ReadOnlyCollection<Expression>, not an IList or IEnumerable of Expression.
            types[0] = typeof(System.Collections.ObjectModel.ReadOnlyCollection<System.Linq.Expressions.Expression>);
            parameters[0] = original;
            // The result comes back as the same read-only collection type, so a test cannot change
            // it in place.
            return ((System.Collections.ObjectModel.ReadOnlyCollection<System.Linq.Expressions.Expression>)(m_privateObject.Invoke("VisitExpressionList", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitMemberAssignment method.
        ///</summary>
        [ShadowingAttribute("VisitMemberAssignment@1")]
        virtual public System.Linq.Expressions.MemberAssignment VisitMemberAssignment(System.Linq.Expressions.MemberAssignment assignment)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // MemberAssignment is the binding for Name = value inside a member initializer such as
            // new T { Name = value }.
            types[0] = typeof(System.Linq.Expressions.MemberAssignment);
            parameters[0] = assignment;
            return ((System.Linq.Expressions.MemberAssignment)(m_privateObject.Invoke("VisitMemberAssignment", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitMemberMemberBinding method.
        ///</summary>
        [ShadowingAttribute("VisitMemberMemberBinding@1")]
        virtual public System.Linq.Expressions.MemberMemberBinding VisitMemberMemberBinding(System.Linq.Expressions.MemberMemberBinding binding)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // This binding sets members of a nested member, as in new T { Inner = { Name = value }
            // }, and holds its own list of bindings.
            types[0] = typeof(System.Linq.Expressions.MemberMemberBinding);
            parameters[0] = binding;
            return ((System.Linq.Expressions.MemberMemberBinding)(m_privateObject.Invoke("VisitMemberMemberBinding", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitMemberListBinding method.
        ///</summary>
        [ShadowingAttribute("VisitMemberListBinding@1")]
        virtual public System.Linq.Expressions.MemberListBinding VisitMemberListBinding(System.Linq.Expressions.MemberListBinding binding)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // This binding adds elements to a collection member, as in new T { Items = { a, b } },
            // and holds ElementInit entries.
            types[0] = typeof(System.Linq.Expressions.MemberListBinding);
            parameters[0] = binding;
            return ((System.Linq.Expressions.MemberListBinding)(m_privateObject.Invoke("VisitMemberListBinding", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitBindingList method.
        ///</summary>
        [ShadowingAttribute("VisitBindingList@1")]
        virtual public System.Collections.Generic.IEnumerable<System.Linq.Expressions.MemberBinding> VisitBindingList(System.Collections.ObjectModel.ReadOnlyCollection<System.Linq.Expressions.MemberBinding> original)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // The argument is the read-only collection type the walker takes, but the result is
            // cast only to IEnumerable<MemberBinding>. A test should therefore enumerate it rather
            // than index it.
            types[0] = typeof(System.Collections.ObjectModel.ReadOnlyCollection<System.Linq.Expressions.MemberBinding>);
            parameters[0] = original;
            return ((System.Collections.Generic.IEnumerable<System.Linq.Expressions.MemberBinding>)(m_privateObject.Invoke("VisitBindingList", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitElementInitializerList method.
        ///</summary>
        [ShadowingAttribute("VisitElementInitializerList@1")]
        virtual public System.Collections.Generic.IEnumerable<System.Linq.Expressions.ElementInit> VisitElementInitializerList(System.Collections.ObjectModel.ReadOnlyCollection<System.Linq.Expressions.ElementInit> original)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            types[0] = typeof(System.Collections.ObjectModel.ReadOnlyCollection<System.Linq.Expressions.ElementInit>);
            parameters[0] = original;
            // This has the same shape as VisitBindingList: a ReadOnlyCollection goes in and an
            // IEnumerable comes out, so enumerate the result to see the visited initializers.
            return ((System.Collections.Generic.IEnumerable<System.Linq.Expressions.ElementInit>)(m_privateObject.Invoke("VisitElementInitializerList", types, parameters)));
        }
    
        /// <summary>
        ///Shadows the ExpressionVisitor.VisitLambda method.
        ///</summary>
        [ShadowingAttribute("VisitLambda@1")]
        virtual public System.Linq.Expressions.Expression VisitLambda(System.Linq.Expressions.LambdaExpression lambda)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // LambdaExpression is the untyped base of Expression<TDelegate>, so a typed lambda can
            // be passed without conversion.
            types[0] = typeof(System.Linq.Expressions.LambdaExpression);
            parameters[0] = lambda;
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitLambda", types, parameters)));
        }

        /// <summary>
        ///Shadows the ExpressionVisitor.VisitNew method.
        ///</summary>
        [ShadowingAttribute("VisitNew@1")]
        virtual public System.Linq.Expressions.NewExpression VisitNew(System.Linq.Expressions.NewExpression nex)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            types[0] = typeof(System.Linq.Expressions.NewExpression);
            parameters[0] = nex;
            // Unlike most shadows here, the result is cast to NewExpression. The walker must
            // return that node type or null, or the cast throws InvalidCastException.
            return ((System.Linq.Expressions.NewExpression)(m_privateObject.Invoke("VisitNew", types, parameters)));
        }

        /// <summary>
        ///Shadows the ExpressionVisitor.VisitMemberInit method.
        ///</summary>
        [ShadowingAttribute("VisitMemberInit@1")]
        virtual public System.Linq.Expressions.Expression VisitMemberInit(System.Linq.Expressions.MemberInitExpression init)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // MemberInitExpression pairs a NewExpression with its member bindings, as in new T {
            // Name = value }.
            types[0] = typeof(System.Linq.Expressions.MemberInitExpression);
            parameters[0] = init;
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitMemberInit", types, parameters)));
        }

        /// <summary>
        ///Shadows the ExpressionVisitor.VisitListInit method.
        ///</summary>
        [ShadowingAttribute("VisitListInit@1")]
        virtual public System.Linq.Expressions.Expression VisitListInit(System.Linq.Expressions.ListInitExpression init)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // ListInitExpression pairs a NewExpression with Add initializers, as in new List<int>
            // { 1, 2 }.
            types[0] = typeof(System.Linq.Expressions.ListInitExpression);
            parameters[0] = init;
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitListInit", types, parameters)));
        }

        /// <summary>
        ///Shadows the ExpressionVisitor.VisitNewArray method.
        ///</summary>
        [ShadowingAttribute("VisitNewArray@1")]
        virtual public System.Linq.Expressions.Expression VisitNewArray(System.Linq.Expressions.NewArrayExpression na)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // NewArrayExpression covers both the new[] { a, b } form and the new T[n] form.
            types[0] = typeof(System.Linq.Expressions.NewArrayExpression);
            parameters[0] = na;
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitNewArray", types, parameters)));
        }

        /// <summary>
        ///Shadows the ExpressionVisitor.VisitInvocation method.
        ///</summary>
        [ShadowingAttribute("VisitInvocation@1")]
        virtual public System.Linq.Expressions.Expression VisitInvocation(System.Linq.Expressions.InvocationExpression iv)
        {
            Type[] types = new Type[1];
            object[] parameters = new object[1];
            // InvocationExpression applies a delegate or lambda expression to a list of arguments,
            // as built by Expression.Invoke.
            types[0] = typeof(System.Linq.Expressions.InvocationExpression);
            parameters[0] = iv;
            return ((System.Linq.Expressions.Expression)(m_privateObject.Invoke("VisitInvocation", types, parameters)));
        }
    }
}
