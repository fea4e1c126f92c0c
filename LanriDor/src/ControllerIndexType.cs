namespace LanriDor
{
    /// <summary>
    /// Controller types (TSystemController.SCtype) whose input and output options the controller
    /// options dialog edits.
    /// </summary>
    public static class ControllerIndexType
    {
        public const int MethodControl = 6;
        public const int MaintenanceCentralControl = 7;
    }
}
