
namespace Vrf.Core
{
	/// <summary>
	/// Communication bus between remote control and indoor. At least remote control - indoor communication must
	/// be instance of this type, but also:
	/// * outdoor - indoor and outdoor - outdoor can have it's wire,
	/// * two remote controls which control one indoor (switch conroll).
	/// </summary>
	public class GroupWireModel : VrfCommunicationModel
	{
		/// <summary>
		/// Each connection made by this wire is the nested type, which exposes the typed
		/// Communication and OppositeConnection.
		/// </summary>
		protected override Connection CreateConnection()
		{
			return new GroupWireConnection(this);
		}

		/// <summary>
		/// The body is empty: calling this has no effect on the item or the connection.
		/// </summary>
		public void ReconnectTo(IndoorModel item, IConnection<VrfCommunicationModel, VrfItemModel> connection)
		{
		}

		private sealed class GroupWireConnection : Connection, IConnection<GroupWireModel, VrfItemModel>
		{
			public GroupWireConnection(GroupWireModel owner)
				: base(owner)
			{
			}

			/// <summary>
			/// Hides the base member with a typed view. The cast always succeeds because the
			/// constructor only accepts a GroupWireModel owner.
			/// </summary>
			public new GroupWireModel Communication
			{
				get { return (GroupWireModel)base.Communication; }
			}

			public new IConnection<GroupWireModel, VrfItemModel> OppositeConnection
			{
				// The cast throws InvalidCastException when the opposite end is not an IConnection
				// of GroupWireModel and VrfItemModel.
				get { return (IConnection<GroupWireModel, VrfItemModel>)base.OppositeConnection; }
			}
		}
	}
}
