namespace LanriDor.Presenters
{
    /// <summary>
    /// Translation ids of the project tree's context menu texts: each is the id the main window's
    /// menus and the drawing panel's context menu use for the same command.
    /// </summary>
    public enum MenuCommands
    {
        addSystem = 323,
        properties = 1525,
        closeProject = 451,
        projectOverview = 320,
        cloneSystem = 1603,
        convertTo3To2 = 606,
        convertTo2To3 = 607,
        convertToPrinciple = 1602,
        convertToMounting = 1601,
        removeSystem = 275,
        updateOldWirelessControllers = 1780
    }
}
