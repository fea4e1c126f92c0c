namespace Vrf.Dxf
{
    /// <summary>
    /// Base element for handles in objects fields.
    /// </summary>
    /// <seealso cref="SoftPointerHandle"/>
    /// <seealso cref="HardPointerHandle"/>
    /// <seealso cref="SoftOwnerHandle"/>
    /// <seealso cref="HardOwnerHandle"/>
    /// <remarks>
    /// Handles are used to refer to other objects in the DXF database. These are some of the most significant handle types:
    /// 
    /// •  Soft pointer. Soft-pointer ID/handles are used to indicate B-has-a-pointer-to-A references, in which both of the
    /// following are true:
    /// — A has no interest in knowing that B references it. A never needs to find B.
    /// — A does not own B; therefore, when A is erased, B must remain.
    /// 
    /// •  Hard pointer. An object in the AcDbDatabase can control the lifetime of another by having a hard-pointer
    /// reference to it.Hard-pointer ID/handles are used to indicate B-has-a-pointer-to-A references, in which both of the
    /// following are true:
    /// — A needs to know that B references it. A needs to find B, so A needs a pointer to B.
    /// — A does not own B; therefore, when A is erased, B must remain.
    /// 
    /// •  Soft owner. Soft-owner ID/handles indicate A-owns-B references between objects, in which all of the following
    /// are true:
    /// — A owns B; in addition, B certainly knows that A owns it.
    /// — When A is erased, B must be erased as well.
    /// — A doesn't actually need to find B.
    /// 
    /// •  Hard owner. Hard-owner ID/handles indicate A-owns-B references between objects, in which all of the following
    /// are true:
    /// — A owns B; in addition, B certainly knows that A owns it.
    /// — When A is erased, B must be erased as well.
    /// — A must find B.
    /// </remarks>
    public abstract class DxfHandle
    {
        /// <summary>
        /// Holds the handle string as given; nothing checks its format.
        /// </summary>
        protected DxfHandle(string handle)
        {
            Handle = handle;
        }

        public string Handle { get; set; }
    }

    /// <summary>
    /// Soft-pointer ID/handles are used to indicate B-has-a-pointer-to-A references, in which both of the
    /// following are true:
    /// — A has no interest in knowing that B references it. A never needs to find B.
    /// — A does not own B; therefore, when A is erased, B must remain.
    /// </summary>
    public sealed class SoftPointerHandle : DxfHandle
    {
        public SoftPointerHandle(string handle) : base(handle)
        {
        }
    }

    /// <summary>
    /// An object in the AcDbDatabase can control the lifetime of another by having a hard-pointer
    /// reference to it.Hard-pointer ID/handles are used to indicate B-has-a-pointer-to-A references, in which both of the
    /// following are true:
    /// — A needs to know that B references it. A needs to find B, so A needs a pointer to B.
    /// — A does not own B; therefore, when A is erased, B must remain.
    /// </summary>
    public sealed class HardPointerHandle : DxfHandle
    {
        public HardPointerHandle(string handle) : base(handle)
        {
        }
    }

    /// <summary>
    /// Soft-owner ID/handles indicate A-owns-B references between objects, in which all of the following
    /// are true:
    /// — A owns B; in addition, B certainly knows that A owns it.
    /// — When A is erased, B must be erased as well.
    /// — A doesn’t actually need to find B.
    /// </summary>
    public sealed class SoftOwnerHandle : DxfHandle
    {

        public SoftOwnerHandle(string handle) : base(handle)
        {
        }

    }

    /// <summary>
    /// Hard-owner ID/handles indicate A-owns-B references between objects, in which all of the following
    /// are true:
    /// — A owns B; in addition, B certainly knows that A owns it.
    /// — When A is erased, B must be erased as well.
    /// — A must find B.
    /// </summary>
    public sealed class HardOwnerHandle : DxfHandle
    {
        public HardOwnerHandle(string handle) : base(handle)
        {
        }
    }
}
