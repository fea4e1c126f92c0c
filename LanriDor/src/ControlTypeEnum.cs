namespace LanriDor
{
    /// <summary>
    /// The SCtype of a project controller (TSystemController), as the main window's controller
    /// list creates them: 1 is the central system controller.
    /// </summary>
    public enum ControlTypeEnum
    {
        systemController = 1
    }
}
