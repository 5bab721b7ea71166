/*
 * Describes a slave's GSD file and station model as display nodes for a given ident number, using
 * GsdCache to locate and parse the file; the result holds one top-level node, with model or
 * missing-info children beneath it.
 */
namespace TorsaZo.Wrappers.Dissectors.Diagnose
{
    using System.Collections.Generic;
    using System.IO;

    using TorsaZo.Core.Recorder.TreeObjects;

    using PARSEGSDLib;

    /// <summary>
    ///     dissector support help.
    /// </summary>
    public static class DissectorHelper
    {
        /// <summary>
        ///     return slave information of module/slave.
        /// </summary>
        /// <param name="identNo">
        ///     The ident No.
        /// </param>
        /// <returns>a list of TreeNodeInfo objects.</returns>
        public static List<TreeNodeInfo> GetSlaveInfo(uint identNo)
        {
            var tree = new List<TreeNodeInfo>();
            string gsdFile = GsdCache.FindGsdFile(identNo);
            // FindGsdFile signals "no match" with string.Empty, so this comparison is the no-file
            // branch.
            if (gsdFile == string.Empty)
            {
                // The ident is shown as four uppercase hex digits, e.g. 165 becomes "00A5".
                var treeNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_NO_GSD, ":", identNo.ToString("X4"));
                tree.Add(treeNode);
            }
            else
            {
                var gsdKeyTreeNode = new TreeNodeInfo(
                    CONFIGURATION_NODE_NAMES.GSDK_GSD_FILE, 
                    string.Format("\"{0}\"", Path.GetFileName(gsdFile)), 
                    CONFIGURATION_NODE_NAMES.GSDK_FOUND_IDENT_NUMBER, 
                    identNo.ToString("X4"));
                tree.Add(gsdKeyTreeNode);
                // Parses on first request and caches; null means parsing failed or the cached
                // object is not an IDP_Station.
                var idpStation = GsdCache.GetSlaveInfo<IDP_Station>(identNo);
                if (idpStation != null)
                {
                    var moduleTreeNode = new TreeNodeInfo(
                        PARAMETERS_NODE_NAMES.GSDK_MODEL, 
                        idpStation.Model_Name, 
                        idpStation.Vendor_Name);
                    gsdKeyTreeNode.Nodes.Add(moduleTreeNode);
                }
                else
                {
                    // Without station data, the children report missing module info and prompt a
                    // GSD import.
                    gsdKeyTreeNode.Nodes.Add(new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_NO_MODULE_INFO));
                    gsdKeyTreeNode.Nodes.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_IMPORT_GSD));
                }
            }

            return tree;
        }
    }
}
