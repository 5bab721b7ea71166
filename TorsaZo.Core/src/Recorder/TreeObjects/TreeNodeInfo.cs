/*
 * Describes one tree node as a list of translation keys plus child nodes. TreeNodeInfoHelper
 * mirrors the children into a WinForms TreeNode and uses ToString as the node text. The text is
 * rebuilt from the keys on every ToString call, so a language change shows up the next time
 * TranslateTreeNode runs.
 */
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using System;
using System.Collections.Generic;
using System.Text;

namespace TorsaZo.Core.Recorder.TreeObjects
{
  [Serializable]
  public class TreeNodeInfo : INodeList<TreeNodeInfo>
  {
    #region Constructor

    public TreeNodeInfo()
    {
      m_translationKeys = new List<object>();
    }

    /// <summary>
    /// Each argument becomes one key in the given order; non-string keys are translated through
    /// their ToString text.
    /// </summary>
    public TreeNodeInfo(params object[] translationKeys)
    {
      m_translationKeys = new List<object>();
      m_translationKeys.AddRange(translationKeys);
    }

    #endregion

    #region Getters and Setters

    public List<Object> TranslationKeys
    {
      get
      {
        return m_translationKeys;
      }
    }

    public List<TreeNodeInfo> Nodes
    {
      get
      {
        return m_nodes;
      }
    }

    #endregion

    #region Overrides

    /// <summary>
    /// Sets the text of a TreeNode.
    /// </summary>
    public override string ToString()
    {
      StringBuilder builder = new StringBuilder();
      foreach (object translationKey in m_translationKeys)
      {
        if (translationKey != null)
        {
          // The separator keys ":", "." and "," are appended unchanged with no leading space;
          // every other key gets a space and its translation. Null keys are skipped.
          if (!SEPARATORS.Contains(translationKey.ToString()))
          {
            builder.Append(" ").Append(TranslateValue(translationKey.ToString()));
          }
          else
          {
            builder.Append(translationKey.ToString());
          }
        }
      }
      return builder.ToString();
    }

    private string TranslateValue(string value)
    {
      if (string.IsNullOrEmpty(value))
      {
        return "";
      }
      else
      {
        // A key such as "A, B" is split at commas, each trimmed part is looked up separately, and
        // the results are rejoined with ", ".
        string[] elements = value.Split(',');
        for (int i = 0; i < elements.Length; i++)
        {
          elements[i] = TranslationHelper.GetResourceString(Translation.ResourceManager, elements[i].Trim());
        }
        return string.Join(", ", elements);
      }
    }

    #endregion

    #region Fields

    private static readonly List<String> SEPARATORS = new List<string>(new string[] { ":", ".", "," });
    #endregion

    private readonly List<TreeNodeInfo> m_nodes = new List<TreeNodeInfo>();
    private readonly List<Object> m_translationKeys = new List<Object>();
  }
}
