using System.Windows.Forms;
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;

namespace TorsaZo.Core.Recorder.TreeObjects
{
  public static class TreeNodeInfoHelper
  {
    /// <summary>
    /// Reuses existing child TreeNodes by position so that expand state and selection on matching
    /// nodes are kept; removes extra ones from the end and appends any missing.
    /// </summary>
    public static void SynchronizeTreeNode<T>(TreeNode treeNode, T treeNodeInfo) where T : INodeList<T>
    {
      // Set TreeNode object to tag object. This object is needed for translation task
      treeNode.Tag = treeNodeInfo;
      // Remove all TreeNodes that are no longer in TreeNodeInfo
      while (treeNode.Nodes.Count > treeNodeInfo.Nodes.Count)
      {
        // Removes at the first index past the data count, so only trailing nodes go.
        treeNode.Nodes.RemoveAt(treeNodeInfo.Nodes.Count);
      }
      // Iterate through all remaining TreeNodes and synchronize them 
      int count = 0;
      for (; count < treeNode.Nodes.Count; count++)
      {
        SynchronizeTreeNode<T>(treeNode.Nodes[count], treeNodeInfo.Nodes[count]);
      }
      // Create all remaining TreeNodes
      while (treeNode.Nodes.Count < treeNodeInfo.Nodes.Count)
      {
        var newTreeNode = new TreeNode();
        // count already equals the old child count, so it indexes the first data node without a
        // TreeNode.
        SynchronizeTreeNode(newTreeNode, treeNodeInfo.Nodes[count]);
        newTreeNode.ExpandAll();
        treeNode.Nodes.Add(newTreeNode);
        count++;
        treeNode.Expand();
      }
    }

    /// <summary>
    /// Reads the data back from Tag as set by SynchronizeTreeNode; nodes whose Tag is not a T keep
    /// their text, but their children are still visited.
    /// </summary>
    public static void TranslateTreeNode<T>(TreeNode treeNode) where T : class, INodeList<T>
    {
      var treeNodeInfo = treeNode.Tag as T;
      if (treeNodeInfo != null)
      {
        treeNode.Text = treeNodeInfo.ToString();
      }
      for (int i = 0; i < treeNode.Nodes.Count; i++)
      {
        TranslateTreeNode<T>(treeNode.Nodes[i]);
      }
    }
  }
}
