namespace LanriDor.Components
{
	/// <summary>
	/// Text ids of the grab tool's menu. Its entries start the same drawing as the panel's context
	/// menu does, so they show the same texts: drawing in the pipe schema, drawing in the wire
	/// schema, and drawing a group wire. The auxiliary entry goes back to the selected item's tool,
	/// under the main window's select mode text.
	/// </summary>
	internal static class MessageId
	{
		public const int ToolCreateDevice = 904;
		public const int ToolCreatePipe = 905;
		public const int ToolCreateGroupWire = 1414;
		public const int ToolAuxilary = 906;
	}
}
