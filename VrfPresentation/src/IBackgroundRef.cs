using System;

namespace Vrf.Presentation
{
	/// <summary>
	/// Represents common methods for background image.
	/// </summary>
	public interface IBackgroundRef: IDisposable
	{
		/// <summary>
		/// Gets the background image.
		/// </summary>
		/// <value>
		/// The background image.
		/// </value>
		object Background { get; }

		/// <summary>
		/// Gets the path to original background image file path.
		/// </summary>
		/// <value>
		/// The path object represents original background image file path.
		/// </value>
		string PathToRealFile { get; }

		/// <summary>
		/// Gets the name of original background image file.
		/// </summary>
		/// <value>
		/// The name of original background image file.
		/// </value>
		string FileName { get; }
	}
}
