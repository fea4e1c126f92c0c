namespace LanriDor
{
    /// <summary>
    /// A split system indoor's fan setting, kept in its FanSpeed code: the fixed setting needs the
    /// unit's ultra-high airflow; a unit without one runs on auto.
    /// </summary>
    public enum FanSpeedMode
    {
        Auto = TFanSpeed.High,
        Fixed = TFanSpeed.UltraHigh
    }
}
