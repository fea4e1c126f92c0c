/*
 * Names the active schema, pipes, wires or none, with aliases sharing each value.
 */
namespace Vrf.Presentation
{
	public enum ActiveSchema : byte
	{
		Pipes,
		Wires,
		None,
		Piping = Pipes,
		Pipe = Pipes,
		PipingScheme = Pipes,
		Master = Pipes,
		Technical = Pipes,
		Mounting = Pipes,
		Wiring = Wires,
		Wire = Wires,
		ControlWire = Wires,
		SystemWiringScheme = Wires
	}
}
