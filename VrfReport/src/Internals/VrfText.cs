namespace Vrf.Report.Internals
{
	/// <summary>
	/// Contains a program identification information.
	/// Provides a localized (if any) strings for the name and identification of the text.
	/// </summary>
	public class VrfText
	{
		private readonly VrfLocalizedSourceBase _name;
		private readonly VrfLocalizedSourceBase _value;

		/// <summary>
		/// Initializes a new instance of the <see cref="VrfText"/> class.
		/// </summary>
		/// <param name="name"><see cref="VrfLocalization"/> identifier for the name of the text.</param>
		public VrfText(VrfLocalization name) : this(name, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VrfText"/> class.
		/// </summary>
		/// <param name="name"><see cref="VrfLocalization"/> identifier for the name of the text.</param>
		/// <param name="id">Text identifier.</param>
		public VrfText(VrfLocalization name, string id)
		{
			_name = new VrfLocalizedString(name);
			// Name resolves through the member's Resource attribute. Value resolves through its
			// ResourceText attribute, keyed with id.
			_value = new VrfLocalizedText(name, id);
		}

		/// <summary>
		///Gets a localized name text.
		/// <remarks>Override this property if you need more complex relationship between controller and view.</remarks></summary>
		public virtual string Name
		{
			get { return _name.Value; }
		}

		/// <summary>
		///Gets a localized text.
		/// <remarks>Override this property if you need more complex relationship between controller and view.</remarks></summary>
		public virtual string Value
		{
			get { return _value.Value; }
		}

		/// <summary>
		/// Reads the stored text directly rather than the virtual Value. Subclasses that override
		/// Value still print the single-id text here.
		/// </summary>
		public override string ToString()
		{
			return _value.Value;
		}
	}
}
