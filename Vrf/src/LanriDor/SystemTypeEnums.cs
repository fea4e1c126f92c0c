/*
 * String constants for system types, FS types and FSM groups. Callers compare them as plain text,
 * not as enum values, so a stored value must match exactly, including case and underscores.
 */
namespace  LanriDor
{
    /// <summary>
    /// Типы systemов.
    /// </summary>
    public static class SystemTypeEnums
    {
        // Types of Systems
        public const string Split = "Split";

        public const string BigPACi = "BigPACi";
        public const string Mini = "Mini";
        public const string Mini_H = "Mini_H";
        public const string GHP = "GHP";

        // FS
        public const string Type4 = "4";
        /// <summary>
        /// Suffixes such as N, H and _1 make separate values, so "6H" and "6H_1" never match each
        /// other.
        /// </summary>
        public const string Type5 = "5";
        public const string Type5N = "5N";
        public const string Type6 = "6";
        public const string Type6_1 = "6_1";
        public const string Type6H = "6H";
        public const string Type6H_1 = "6H_1";

        public const string FSM_4_5_6 = "FSM_4_5_6";
        public const string FSM_8_10 = "FSM_8_10";

        //FSM_5
        public const string ElitePACi = "ElitePACi";
        public const string StandartPACi = "StandartPACi";
        /// <summary>
        /// These two constants hold text that differs from their names.
        /// </summary>
        public const string TypeMf2 = "5_MF2";
        public const string TypeMf2HighCop = "5_MF2_HighCOP";
    }
}
