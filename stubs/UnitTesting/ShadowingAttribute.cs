// Stand-in for the MSTest private-accessor support, which no package serves for .NET: written
// from the calls of src/ alone, with only what they use.
using System;

namespace Microsoft.VisualStudio.TestTools.UnitTesting
{
    /// <summary>
    /// Names the target that an accessor type or member shadows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class ShadowingAttribute : Attribute
    {
        /// <summary>
        /// Creates the attribute for the target's name.
        /// </summary>
        public ShadowingAttribute(string shadowing)
        {
            Shadowing = shadowing;
        }

        /// <summary>
        /// The target's name, such as LinqToTwitter.Status or get_ID@0.
        /// </summary>
        public string Shadowing { get; private set; }
    }
}
