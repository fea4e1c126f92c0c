using System;

namespace LanriDor.Design.Tools
{
    /// <summary>
    /// Names the tool that edits a visual on a split system's drawing, where ToolAttribute is not
    /// used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class SplitToolAttribute : Attribute
    {
        private readonly Type _toolType;

        public SplitToolAttribute(Type toolType)
        {
            _toolType = toolType;
        }

        public Type ToolType
        {
            get { return _toolType; }
        }
    }
}
