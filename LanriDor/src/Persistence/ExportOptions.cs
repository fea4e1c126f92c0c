/*
 * Carries six independent on/off choices for an export, passed by value. A default instance, like
 * any struct whose auto-properties are unset, has every flag false.
 */
namespace LanriDor.Persistence
{
    internal struct ExportOptions
    {
        public bool ExportProjectWiring
        {
            get;
            set;
        }
        public bool ExportPiping
        {
            get;
            set;
        }
        public bool ExportWiring
        {
            get;
            set;
        }
        public bool ExportSystemPower
        {
            get;
            set;
        }
        public bool ExportMountingScheme
        {
            get;
            set;
        }
        public bool MergeMaximum
        {
            get;
            set;
        }
    }
}
