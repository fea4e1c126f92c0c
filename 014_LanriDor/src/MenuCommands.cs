namespace LanriDor
{
    /// <summary>
    /// The string ids of the project tree's context menu commands (the same texts as the main
    /// menu's items).
    /// </summary>
    public enum MenuCommands
    {
        removeSystem = 275,
        projectOverview = 320,
        addSystem = 323,
        closeProject = 451,
        convertTo3To2 = 606,
        convertTo2To3 = 607,
        properties = 1525,
        convertToMounting = 1601,
        convertToPrinciple = 1602,
        cloneSystem = 1603,
        updateOldWirelessControllers = 1780
    }
}
