using System;

namespace Vrf.Dxf
{
    /// <summary>
    /// Dxf group property. This attribute is required in a DXF entity to marked groups.
    /// </summary>
    /// <example>
    /// An example of a DXF entity proeprty:
    /// [DxfMember(Group<see cref="DxfGroupCode.LayerName"/>)]
    /// public string Layer { get; set; }
    /// </example>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    [Serializable]
    internal sealed class DxfMemberAttribute : Attribute
    {
        /// <summary>
        /// Null when the value is written in its own type; otherwise it names the type used in the
        /// file.
        /// </summary>
        private readonly Type _type;
        /// <summary>
        /// Several codes are given for composite values, such as the X, Y and Z codes of a point.
        /// </summary>
        private readonly short[] _groupCodes;

        /// <summary>
        /// Initializes a new instance of the <see cref="DxfMemberAttribute"/> class.
        /// </summary>
        /// <param name="groupCodes">The group codes of the stored value.</param>
        public DxfMemberAttribute(params short[] groupCodes)
            : this(null, groupCodes)
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="DxfMemberAttribute"/> class.
        /// </summary>
        /// <param name="type">Defines a special type of the file value (usually boolean).</param>
        /// <param name="groupCodes">The group codes of the stored value.</param>
        public DxfMemberAttribute(Type type, params short[] groupCodes)
        {
            _type = type;
            _groupCodes = groupCodes;
        }

        public Type Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Gets the group code of the stored value.
        /// </summary>
        public short[] GroupCodes
        {
            get { return _groupCodes; }
        }
    }

    /// <summary>
    /// Dxf list. This applied to arrays with same item type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    [Serializable]
    internal sealed class DxfListAttribute : Attribute
    {
        private readonly short _groupCode;

        /// <summary>
        /// Initializes a new instance of the <see cref="DxfListAttribute"/> class.
        /// </summary>
        /// <param name="groupCode">The group code of the array length item.</param>
        /// <remarks>
        /// This parameter could be optional if the group code is on memeber.
        /// </remarks>
        public DxfListAttribute(short groupCode)
        {
            _groupCode = groupCode;
        }

        /// <summary>
        /// Gets the group code of the array length item.
        /// </summary>
        /// <value>The group code of the array length item.</value>
        public short GroupCode
        {
            get { return _groupCode; }
        }
    }

    /// <summary>
    /// AllowMultiple lets one class be registered under several item names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    [Serializable]
    internal sealed class DxfItemAttribute : Attribute
    {
        private readonly string _name;

        public DxfItemAttribute(string name)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }
    }

    /// <summary>
    /// Carries a group code together with an enum type. The constructor rejects a null type or any
    /// type that is not an enum.
    /// </summary>
    [Serializable]
    internal sealed class DxfChoiceAttribute : Attribute
    {
        private readonly short _groupCode;
        private readonly Type _choiceEnum;

        public DxfChoiceAttribute(short groupCode, Type choiceEnum)
        {
            if (choiceEnum == null)
                throw new ArgumentNullException("choiceEnum");
            if (!choiceEnum.IsEnum)
                throw new ArgumentException("Invalid enum type", "choiceEnum");
            _groupCode = groupCode;
            _choiceEnum = choiceEnum;
        }
        
        public short GroupCode
        {
            get { return _groupCode; }
        }

        public Type ChoiceEnum
        {
            get { return _choiceEnum; }
        }
    }
}
