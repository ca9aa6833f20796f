// Stand-in for the MSTest private-accessor support, which no package serves for .NET: written
// from the calls of src/ alone, with only what they use.
using System;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualStudio.TestTools.UnitTesting
{
    /// <summary>
    /// Base of every accessor class: holds the PrivateObject that wraps the target.
    /// </summary>
    public abstract class BaseShadow
    {
        /// <summary>
        /// The wrapped target.
        /// </summary>
        protected PrivateObject m_privateObject;

        /// <summary>
        /// Creates the shadow of the wrapped target.
        /// </summary>
        protected BaseShadow(PrivateObject privateObject)
        {
            m_privateObject = privateObject;
        }

        /// <summary>
        /// Maps a shadow type to its target: the type named by the ShadowingAttribute of the shadow
        /// (of its generic definition), found among the loaded assemblies and closed over the
        /// shadow's type arguments.
        /// </summary>
        protected static Type GetTargetType(Type shadowType)
        {
            Type definition = shadowType.IsGenericType ? shadowType.GetGenericTypeDefinition() : shadowType;
            ShadowingAttribute shadowing = (ShadowingAttribute)Attribute.GetCustomAttribute(definition, typeof(ShadowingAttribute), false);
            Type target = AppDomain.CurrentDomain.GetAssemblies()
                .Select(assembly => assembly.GetType(shadowing.Shadowing))
                .First(type => type != null);
            return shadowType.IsGenericType ? target.MakeGenericType(shadowType.GetGenericArguments()) : target;
        }
    }
}
