using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Vrf.Core;
using LanriDor;

namespace ValnoVo {
  /// <summary>
  /// Writes the controls tree to XML and reads it back. Saved systems are relinked to the project
  /// by name.
  /// </summary>
  public class TreeViewSerializer {
    private const string XmlNodeTag = "node";
    private const string XmlNodeCCTypeAtt = "ccType";
    private const string XmlNodeTextAtt = "text";
    private const string XmlNodeImageIndexAtt = "imageindex";
    private const string XmlNodeIsExpandedAtt = "isExpanded";
    private const string XmlNodeSystemNameAtt = "systemName";
    private const string XmlNodeNumIUsAtt = "numIUs";
    private const string XmlNodeNumIUsUncAtt = "numIUsUncontrolled";
    private const string XmlNodeNumOUsAtt = "numOUs";
    private const string XmlNodePaimsModuleType = "PAimsModuleType";
    private const string XmlNodeId = "Id";

    public string SerializeTreeView(TreeView treeView) {
      StringWriter strwr = new StringWriter();
      SerializeTreeView(treeView, strwr);
      return strwr.ToString();
    }

    /// <summary>
    /// The writer is closed when the XmlTextWriter is closed.
    /// </summary>
    public void SerializeTreeView(TreeView treeView, string fileName) {
      StreamWriter strwr = new StreamWriter(fileName);
      SerializeTreeView(treeView, strwr);
    }

    public void SerializeTreeView(TreeView treeView, TextWriter pTextWriter) {
      XmlTextWriter textWriter = new XmlTextWriter(pTextWriter);

      // writing the xml declaration tag
      textWriter.WriteStartDocument(false);
      //writing the main tag that encloses all node tags
      textWriter.WriteStartElement("TreeView");

      SaveNodes(treeView.Nodes, textWriter);

      //close the main tag
      textWriter.WriteEndElement();
      // close the xml document
      textWriter.Close();
    }

    private void SaveNodes(TreeNodeCollection nodesCollection, XmlTextWriter textWriter) {
      //this loop saves all sibling nodes and, recursively, their child nodes
      foreach (var InTreeNode in nodesCollection) {
        var Node = InTreeNode as TCCNode;
        // Nodes that are not TCCNodes or that are marked as not needing saving are skipped,
        // together with their whole subtree.
        if (Node == null || !Node.NeedToSave) {
    continue;
        }
        TCCData data = Node.ccData;

        textWriter.WriteStartElement(XmlNodeTag);
        // The type is stored as a number ("D"), and the reader parses that number back into the
        // enum.
        textWriter.WriteAttributeString(XmlNodeCCTypeAtt, data.CCType.ToString("D"));
        textWriter.WriteAttributeString(XmlNodeTextAtt, Node.Text);
        textWriter.WriteAttributeString(XmlNodeImageIndexAtt, Node.ImageIndex.ToString());
        textWriter.WriteAttributeString(XmlNodeIsExpandedAtt, Node.IsExpanded.ToString());

        if (TCCData.eCCType.SYSTEM == data.CCType) {
          // The cast and systemObj are assumed non-null for every SYSTEM node.
          textWriter.WriteAttributeString(XmlNodeSystemNameAtt, ((TCCData_System)data).systemObj.SystemName);
          textWriter.WriteAttributeString(XmlNodeNumOUsAtt, ((TCCData_System)data).systemObj.LegacyModel.numOUs.ToString());
          textWriter.WriteAttributeString(XmlNodeNumIUsAtt, ((TCCData_System)data).systemObj.LegacyModel.numIUs.ToString());
          textWriter.WriteAttributeString(XmlNodeNumIUsUncAtt, ((TCCData_System)data).systemObj.LegacyModel.numIUsUncontrolled.ToString());
        } else if (data.CCType == TCCData.eCCType.PAIMSModuleController) {
          textWriter.WriteAttributeString(XmlNodePaimsModuleType, ((PAimsModule)data).Type.ToString());
        } else if (data.CCType == TCCData.eCCType.SYSTEM_CONTROLLER) {
          textWriter.WriteAttributeString(XmlNodeId, ((ITCCData_DBMapped)data).Id.ToString());
        }

        // Children are written inside this element, so XML nesting mirrors the tree.
        if (Node.Nodes.Count > 0) {
          SaveNodes(Node.Nodes, textWriter);
        }
        textWriter.WriteEndElement();
      }
    }

    public void DeserializeTreeView(TreeView treeView, IEnumerable<TSystem> pSysArray, string pBase64XmlText) {
      XmlTextReader textReader = new XmlTextReader(new StringReader(pBase64XmlText));
      // With no resolver, external entities and DTDs are not fetched.
      textReader.XmlResolver = null;
      DeserializeTreeView(treeView, pSysArray, textReader);
    }

    public void DeserializeTreeView(TreeView treeView, IEnumerable<TSystem> pSysArray, XmlTextReader pReader) {
      try {
        TreeNode parentnode = null;
        while (pReader.Read()) {
          //Loop through XML, when finding a tag create a node, 
          //But only add it it to the parentNode when it is not empty 
          //As parentNode is the last non empty node created.
          if (pReader.NodeType == XmlNodeType.Element) {
            if (pReader.Name == XmlNodeTag) {
              string cctypeatt = pReader[XmlNodeCCTypeAtt];
              // The node and its data are created from the saved type first. The attributes then
              // fill them in.
              TCCNode node = TCCNode.CreateInstance((TCCData.eCCType)Enum.Parse(typeof(TCCData.eCCType), cctypeatt));
              node.ccData.owner = node;

              // IsEmptyElement is read before the attributes, because moving to attributes changes
              // what the reader reports.
              bool IsEmptyElement = pReader.IsEmptyElement;
              ReadNodeAttributes(pReader, node, pSysArray);
              if (parentnode != null)
                parentnode.Nodes.Add(node);
              else
                treeView.Nodes.Add(node);

              // Only a non-empty element can have children, so only then does it become the
              // parent. An empty element produces no EndElement to step back up.
              if (!IsEmptyElement)
                parentnode = node;
            }
          } else if (pReader.NodeType == XmlNodeType.EndElement) {
            if (pReader.Name == XmlNodeTag)
              parentnode = parentnode.Parent; //When node closes move node pointer back up
          } else if (pReader.NodeType == XmlNodeType.XmlDeclaration) {
            // this node type is fine
          } else if (pReader.NodeType == XmlNodeType.None) {
            // Reading stops early here, and the Base-module step is then skipped.
            return;
          } else if (pReader.NodeType == XmlNodeType.Text) {
            //When text found in node create and go back up to parent node
            parentnode.Nodes.Add(pReader.Value);
          }
        }

        // A system that the project no longer has leaves the tree with its subtree, as
        // TCCNode.updateSystems drops the node of a removed system.
        foreach (TCCNode systemNode in TCCNode.findAllByType(treeView, TCCData.eCCType.SYSTEM).Where(n => ((TCCData_System)n.ccData).systemObj == null)) {
          systemNode.Remove();
        }

        // Any restored PAIMS controller without a Base module gets one, keeping the rule that Base
        // is always present.
        SetDefaultPaimsModule(treeView);
      } finally {
        pReader.Close();
      }
    }

    private static void SetDefaultPaimsModule(TreeView treeView)
    {
      foreach (var paimsNode in treeView.Nodes.OfType<PAimsNode>().Where(node => !node.ContainsModule(PAimsModuleType.Base)))
      {
        paimsNode.Nodes.Add(PAimsModuleNode.CreateInstance(PAimsModuleType.Base));
        paimsNode.ExpandAll();
      }
    }

    private void ReadNodeAttributes(XmlTextReader xmlReader, TCCNode node, IEnumerable<TSystem> systems) {
      // Attributes are applied in document order. Counts are written by SaveNodes after
      // systemName, so the system is linked before they are applied.
      for (int et = 0; et < xmlReader.AttributeCount; et++) {
        xmlReader.MoveToAttribute(et);
        SetAttributeValue(node, xmlReader.Name, xmlReader.Value, systems);
      }
      // Module data is recreated from the saved module type and replaces the generic data made
      // from the controller type.
      if (node is PAimsModuleNode) {
        var cctypeatt = xmlReader[XmlNodePaimsModuleType];
        node.ccData = PAimsModule.CreateInstance((PAimsModuleType)Enum.Parse(typeof(PAimsModuleType), cctypeatt));
        node.ccData.owner = node;
      }
    }

    private void SetAttributeValue(TCCNode node, string propertyName, string value,
                                   IEnumerable<TSystem> pSysArray) {
      if (propertyName == XmlNodeTextAtt) {
        node.Text = value;
      } else if (propertyName == XmlNodeImageIndexAtt) {
        // The selected image is kept equal to the normal image.
        node.ImageIndex = node.SelectedImageIndex = int.Parse(value);
      } else if (propertyName == XmlNodeIsExpandedAtt) {
        if (bool.Parse(value)) {
          node.Expand();
        }
      } else if (propertyName == XmlNodeSystemNameAtt) {
        // If no system has this name, systemObj is left unlinked, the count attributes that
        // follow are ignored, and the node is dropped once the tree is read.
        TSystem existingSystem = findSystemByName(value, pSysArray);
        SystemModel Model = null;
        if (existingSystem != null) {
          Model = TSApplication.Instance.ActiveProject.SystemModels.Where(m => m.LegacyModel == existingSystem).FirstOrDefault();
        }
        ((TCCData_System)node.ccData).systemObj = Model;
      } else if (propertyName == XmlNodeNumIUsAtt) {
        if (((TCCData_System)node.ccData).systemObj == null)
          return;
        ((TCCData_System)node.ccData).systemObj.LegacyModel.numIUs = int.Parse(value);
        ((TCCData_System)node.ccData).updateSummaryStats();
      } else if (propertyName == XmlNodeNumIUsUncAtt) {
        if (((TCCData_System)node.ccData).systemObj == null)
          return;
        ((TCCData_System)node.ccData).systemObj.LegacyModel.numIUsUncontrolled = int.Parse(value);
        ((TCCData_System)node.ccData).updateSummaryStats();
      } else if (propertyName == XmlNodeNumOUsAtt) {
        if (((TCCData_System)node.ccData).systemObj == null)
          return;
        ((TCCData_System)node.ccData).systemObj.LegacyModel.numOUs = int.Parse(value);
        ((TCCData_System)node.ccData).updateSummaryStats();
      } else if (propertyName == XmlNodeId) {
        ((ITCCData_DBMapped)node.ccData).Id = int.Parse(value);
      }
    }

    private static TSystem findSystemByName(string value, IEnumerable<TSystem> pSysArray) {
      foreach (TSystem psys in pSysArray) {
        if (value == psys.SystemName) {
          return psys;
        }
      }
      return null;
    }
    
    //Loads XML file into treeview as nodes
    public void LoadXmlFileInTreeView(TreeView treeView, String fileName) {
      XmlTextReader textReader = null;
      try {
        //Prepare the tree view controls for being populated
        treeView.BeginUpdate();
        //Open the XML file as an XmlTextReader
        textReader = new XmlTextReader(fileName);
        // With no resolver, external entities and DTDs are not fetched.
        textReader.XmlResolver = null;
        //Create a parent tree node that has the path of the file we are reading
        TreeNode treeNode = new TreeNode(fileName);
        treeView.Nodes.Add(treeNode);
        while (textReader.Read()) {
          if (textReader.NodeType == XmlNodeType.Element) //if node type is an element 
          {
            bool IsEmptyElement = textReader.IsEmptyElement;
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            b.Append(textReader.Name);

            int ac = textReader.AttributeCount;
            if (ac > 0) {
              b.Append(" ( ");
              for (int i = 0; i < ac; i++) {
                if (i != 0)
                  b.Append(", ");
                textReader.MoveToAttribute(i);
                b.Append(textReader.Name);
                b.Append(" = ");
                b.Append(textReader.Value);
              }
              b.Append(" ) ");
            }
            // Empty elements get no EndElement, so they are added as leaves rather than stepped
            // into.
            if (IsEmptyElement)
              treeNode.Nodes.Add(b.ToString());
            else
              treeNode = treeNode.Nodes.Add(b.ToString());
          } else if (textReader.NodeType == XmlNodeType.EndElement) {
            // Steps back up one level for each closing tag.
            treeNode = treeNode.Parent;
          } else if (textReader.NodeType == XmlNodeType.XmlDeclaration) {
            // this node type is fine
          } else if (textReader.NodeType == XmlNodeType.None) {
            return;
          } else if (textReader.NodeType == XmlNodeType.Text) {
            treeNode.Nodes.Add(textReader.Value);
          }
        }
      } finally {
        //Enable redrawing the tree view now that we have finished adding nodes
        treeView.EndUpdate();
        //Close the XmlTextReader
        textReader.Close();
      }
    }
  }
}
