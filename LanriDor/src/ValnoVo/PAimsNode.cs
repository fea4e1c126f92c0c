/*
 * Root tree node for a PAims controller group. Dragging a node that is already in the tree view's
 * root collection is a plain move. Dragging from anywhere else builds a new node from a clone of
 * the data, with a Base module and a communication adapter as its first children.
 */
using System.Linq;
using System.Windows.Forms;
using LanriDor;
using LanriDor.Classes.ProjectOverviewNodes;

namespace ValnoVo
{
  public sealed class PAimsNode : TCCNode
  {
    public PAimsNode()
    {         
    }
    public PAimsNode(TCCData data) : base(data)
    {
    }

    public override bool canDrop(TCCNode pTo)
    {
      // Only a null target is accepted, so this node is never dropped onto another node.
      return pTo == null;
    }

    public bool ContainsModule(PAimsModuleType moduleType)
    {
      return Nodes.OfType<PAimsModuleNode>().Any(node => node.ccData.Type == moduleType);
    }

    public override void handleDragTo(TCCNode destinationNode, TreeView treeView)
    {
      if (treeView.Nodes.Contains(this))
      {
        moveTo(destinationNode, treeView);
      }
      else
      {
        var node = new PAimsNode((TCCData)ccData.Clone());
        var baseNode = PAimsModuleNode.CreateInstance(PAimsModuleType.Base, false);
        var commNode = CommunicationAdapterNode.CreateInstance();
        node.Nodes.Add(baseNode);
        node.Nodes.Add(commNode);

        treeView.Nodes.Add(node);
        node.Expand();
        TfrmMain.Current.SetProjectChangedState();
      }
    }
  }
}
