using System;

namespace PelsaTor.Common
{
    /// <summary>
    /// The build identifier of an assembly, shown in the About dialog's tooltip.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class AssemblyBuildIdAttribute : Attribute
    {
        private readonly string buildId;

        public AssemblyBuildIdAttribute(string buildId)
        {
            this.buildId = buildId;
        }

        public string BuildId
        {
            get { return this.buildId; }
        }
    }
}
