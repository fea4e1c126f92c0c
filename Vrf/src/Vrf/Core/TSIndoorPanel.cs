/*
 * Describes a serializable indoor panel model with its width and depth, and looks panels up by Id
 * in the loaded catalogue; ToString shows the model name.
 */
namespace Vrf.Core
{
    using System.Linq;
    using LanriDor;

    [System.Serializable]
    public class TSIndoorPanel
    {
        public int Id { get; set; }
        public string ModelName { get; set; }
        public float Width { get; set; }
        public float Depth { get; set; }

        public bool HasOwnDxfImage { get; set; }

        public static TSIndoorPanel GetIndoorPanelById(int id)
        {
            // Returns null when no panel has the id.
            return TSApplication.Instance.TALVATOData.IndoorPanels.FirstOrDefault(p => p.Id == id);
        }

        public override string ToString()
        {
            return this.ModelName;
        }
    }
}
