/*
 * Holds the description and image index given to it at construction for a controller tree node,
 * with the base set up as a Controller type. The two overrides return those stored values
 * unchanged.
 */
using ValnoVo;

namespace LanriDor.Classes.ProjectOverviewNodes
{
    public sealed class ControllerNodeData : TCCData
    {
        private readonly string _description;
        private readonly int _imageIndex;

        public ControllerNodeData(string name, string description, int imageIndex)
            : base(name, eCCType.Controller, false)
        {
            _description = description;
            _imageIndex = imageIndex;
        }

        public override int IMAGE_INDEX
        {
            get { return _imageIndex; }
        }

        public override string DESCRIPTION
        {
            get { return _description; }
        }
    }
}
