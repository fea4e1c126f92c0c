/*
 * Holds a start room name and a current room name as plain public fields.
 */
using LanriDor;

namespace LanriDor
{
    internal class RoomsRelationInfo
    {
        public string StartName;
        public string CurrentName;
    }

}
