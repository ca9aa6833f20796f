// Stand-in for the MSTest private-accessor support, which no package serves for .NET: written
// from the calls of src/ alone, with only what they use.
using System;
using System.Reflection;

namespace Microsoft.VisualStudio.TestTools.UnitTesting
{
    /// <summary>
    /// Reaches the members of an object, public or not, by name and exact parameter types.
    /// </summary>
    public class PrivateObject
    {
        private readonly object target;
        private readonly Type type;

        /// <summary>
        /// Wraps the object, whose members are looked up on the PrivateType's type.
        /// </summary>
        public PrivateObject(object obj, PrivateType type)
        {
            target = obj;
            this.type = type.ReferencedType;
        }

        /// <summary>
        /// Creates an instance of the type with those constructor arguments, and wraps it.
        /// </summary>
        public PrivateObject(Type type, object[] args)
        {
            this.type = type;
            target = Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, args, null);
        }

        /// <summary>
        /// Calls the non-generic method of that name and those parameter types.
        /// </summary>
        public object Invoke(string name, Type[] parameterTypes, object[] args)
        {
            return PrivateType.Invoke(type, target, name, parameterTypes, args, null);
        }

        /// <summary>
        /// Calls the generic method of that name, closed over the type arguments.
        /// </summary>
        public object Invoke(string name, Type[] parameterTypes, object[] args, Type[] typeArguments)
        {
            return PrivateType.Invoke(type, target, name, parameterTypes, args, typeArguments);
        }

        /// <summary>
        /// Reads the field of that name.
        /// </summary>
        public object GetField(string name)
        {
            return PrivateType.FindField(type, name).GetValue(target);
        }

        /// <summary>
        /// Writes the field of that name.
        /// </summary>
        public void SetField(string name, object value)
        {
            PrivateType.FindField(type, name).SetValue(target, value);
        }
    }
}
