// Stand-in for the MSTest private-accessor support, which no package serves for .NET: written
// from the calls of src/ alone, with only what they use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualStudio.TestTools.UnitTesting
{
    /// <summary>
    /// Reaches the static members of a type, public or not, by name and exact parameter types.
    /// </summary>
    public class PrivateType
    {
        private const BindingFlags AllMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Loads the assembly by its name and the type by its full name, generic names included.
        /// </summary>
        public PrivateType(string assemblyName, string typeName)
        {
            ReferencedType = Assembly.Load(assemblyName).GetType(typeName, true);
        }

        /// <summary>
        /// The type reached.
        /// </summary>
        public Type ReferencedType { get; private set; }

        /// <summary>
        /// Calls the static method of that name and those parameter types.
        /// </summary>
        public object InvokeStatic(string name, Type[] parameterTypes, object[] args)
        {
            return Invoke(ReferencedType, null, name, parameterTypes, args, null);
        }

        /// <summary>
        /// Reads the static field of that name.
        /// </summary>
        public object GetStaticField(string name)
        {
            return FindField(ReferencedType, name).GetValue(null);
        }

        /// <summary>
        /// Calls the method of that name and those parameter types, declared by the type or
        /// inherited; without type arguments only non-generic methods match, with them the generic
        /// method of that arity is closed over them. The target's exception comes out unwrapped.
        /// </summary>
        internal static object Invoke(Type type, object target, string name, Type[] parameterTypes, object[] args, Type[] typeArguments)
        {
            foreach (Type declaring in Hierarchy(type))
            {
                foreach (MethodInfo candidate in declaring.GetMethods(AllMembers))
                {
                    MethodInfo method = candidate;
                    if (method.Name != name || method.IsGenericMethodDefinition != (typeArguments != null))
                    {
                        continue;
                    }

                    if (typeArguments != null)
                    {
                        if (method.GetGenericArguments().Length != typeArguments.Length)
                        {
                            continue;
                        }

                        method = method.MakeGenericMethod(typeArguments);
                    }

                    if (method.GetParameters().Select(p => p.ParameterType).SequenceEqual(parameterTypes))
                    {
                        return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
                    }
                }
            }

            throw new MissingMethodException(type.FullName, name);
        }

        /// <summary>
        /// Finds the field of that name, declared by the type or inherited.
        /// </summary>
        internal static FieldInfo FindField(Type type, string name)
        {
            foreach (Type declaring in Hierarchy(type))
            {
                FieldInfo field = declaring.GetField(name, AllMembers);
                if (field != null)
                {
                    return field;
                }
            }

            throw new MissingFieldException(type.FullName, name);
        }

        private static IEnumerable<Type> Hierarchy(Type type)
        {
            if (type.IsInterface)
            {
                return new Type[] { type }.Concat(type.GetInterfaces());
            }

            List<Type> types = new List<Type>();
            for (Type current = type; current != null; current = current.BaseType)
            {
                types.Add(current);
            }

            return types;
        }
    }
}
