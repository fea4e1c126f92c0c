namespace Vrf.Presentation
{
	/// <summary>
	/// Represents methods to move instance in drawing plane xy on a specified offset.
	/// </summary>
	public interface IMovable
	{
		/// <summary>
		/// Gets coordinates of the instance.
		/// </summary>
		/// <value>
		/// X and Y coordinates of the instance.
		/// </value>
		Point2D Location { get; }

		/// <summary>
		/// Moves the instance in drawing plane xy on the specified offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		void Move(Size2D offset);
	}
}
