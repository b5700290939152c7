using System;

namespace Gio
{
    /// <summary>
    /// The constructor stores the version string unparsed and unchecked.
    /// </summary>
    public class VersionAttribute : Attribute
    {
        /// <summary>
        /// The version in which the annotated method was introduced.
        /// </summary>
        public string Version { get; }

        public VersionAttribute(string version)
        {
            Version = version;
        }
    }
}
