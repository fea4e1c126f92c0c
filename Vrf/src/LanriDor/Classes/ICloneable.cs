namespace LanriDor.Classes {
	/// <summary>
	/// The interface which not requires cast to object as default ICloneable interface.
	/// </summary>
	/// <typeparam name="TClone"></typeparam>
	public interface ICloneable < out TClone > : System.ICloneable {
		/// <summary>
		/// Create new object without casting to object.
		/// </summary>
		/// <returns>New cloned object of given type.</returns>
		new TClone Clone();
	}
}
