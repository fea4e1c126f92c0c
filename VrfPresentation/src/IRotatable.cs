namespace Vrf.Presentation
{
	/// <summary>
	/// Represents methods to rotate instance in drawing plane on specified angle.
	/// </summary>
	public interface IRotatable
	{
		/// <summary>
		/// Gets a current rotation.
		/// </summary>
		/// <value>
		/// The rotation.
		/// </value>
		double Rotation { get; }

		/// <summary>
		/// Rotates instance in drawing plane on a specified angle.
		/// </summary>
		/// <param name="angle">The angle.</param>
		void Rotate(double angle);
	}
}
