/*
 * Wraps a PAimsModule in a tree node and controls how modules move by drag and drop. A module may
 * only land among siblings that hold no module of the same type. GetPaimsNodes turns a drop target
 * into the collection to add to. handleDragTo copies template nodes there, and moves other
 * non-Base nodes by clone, remove and add.
 */
using System.Windows.Forms;
using LanriDor;
using System.Linq;

namespace ValnoVo
{
  public sealed class PAimsModuleNode : TCCNode
  {
    public PAimsModuleNode()
    {         
    }
    public PAimsModuleNode(PAimsModule data) : base(data)
    {
    }

    public new PAimsModule ccData { get { return (PAimsModule)base.ccData; } }

    /// <summary>
    /// Base modules cannot be removed; the tree loader also adds a Base module to any root PAims
    /// node that lacks one.
    /// </summary>
    public override bool CanRemove { get { return ccData.Type != PAimsModuleType.Base; } }

    public override bool canDrop(TCCNode pTo)
    {
      if (pTo == null)
      {
        return false;
      }
      var nodes = GetPaimsNodes(pTo);
      // A null collection, meaning the target is neither AMY nor a module, rejects the drop. All
      // returns true on an empty collection, so an empty AMY node accepts any type.
      return nodes != null && nodes.OfType<PAimsModuleNode>().All(node => node.ccData.Type != ccData.Type);
    }

    public override void handleDragTo(TCCNode destinationNode, TreeView treeView)
    {
      if (base.ccData.isTemplate)
      {
        var destNodeCollection = GetPaimsNodes(destinationNode);
        if (destNodeCollection != null)
        {
          destNodeCollection.Add((TCCNode)Clone());
          TfrmMain.Current.SetProjectChangedState();
        }
        return;
      }
      if (ccData.Type == PAimsModuleType.Base)
      {
        return;
      }
      var parentCollection = GetPaimsNodes(destinationNode);

      if (parentCollection != null)
      {
        // The clone, not this node, is added to the new collection after this node is removed from
        // its old place.
        var node = (TCCNode)Clone();
        Remove();
        parentCollection.Add(node);
        node.EnsureVisible();
        TfrmMain.Current.SetProjectChangedState();
      }
    }

    public static PAimsModuleNode CreateInstance(PAimsModuleType type, bool isTemplate = false)
    {
      return new PAimsModuleNode(PAimsModule.CreateInstance(type, isTemplate));
    }

    /// <summary>
    /// An AMY target yields its own children, and a module target yields its siblings, so dropping
    /// onto a module places the new one beside it.
    /// </summary>
    private static TreeNodeCollection GetPaimsNodes(TCCNode tccNode)
    {
      switch (tccNode.ccData.CCType)
      {
        case TCCData.eCCType.AMY:
          return tccNode.Nodes;
        case TCCData.eCCType.PAIMSModuleController:
          return tccNode.Parent.Nodes;
        default:
          return null;
      }
    }
  }
}
