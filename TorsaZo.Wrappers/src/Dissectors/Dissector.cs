/*
 * Builds display trees for a captured frame. Dissect asks the subclass's InternalDissect for a
 * root node. It then recursively dissects each registered inner dissector in list order and
 * attaches the non-null results as children. A null root skips all inner dissectors.
 * HexadecimalDissect works apart from that hierarchy: it lays out the raw header fields and data
 * of the frame's TFrameCopy as a flat tree of name, colon and value entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Utils.Helpers;

namespace TorsaZo.Wrappers.Dissectors
{
    /// <summary>
    /// Subclasses add entries to m_innerDissectors to form the child hierarchy. Both constructors
    /// create the list empty, so Dissect can iterate over it without a null check.
    /// </summary>
    internal abstract class Dissector
    {
        /// <summary>
        /// The parameterless constructor leaves this unset, and HexadecimalDissect reads it without
        /// checks, so it must be assigned before that call.
        /// </summary>
        protected DisplayFrame m_displayFrame;
        protected List<Dissector> m_innerDissectors;
        /// <summary>
        /// Returns this level's own node, or null to suppress it along with every inner dissector.
        /// </summary>
        protected abstract TreeNodeInfo InternalDissect();

        public Dissector()
        {
            m_innerDissectors = new List<Dissector>();
        }

        public Dissector(DisplayFrame displayFrame)
        {
            m_displayFrame = displayFrame;
            m_innerDissectors = new List<Dissector>();
        }
       
        public TreeNodeInfo Dissect()
        {
            TreeNodeInfo resultNode = InternalDissect();
            // A null result means the inner dissectors are never called, not just left out of the
            // tree.
            if (resultNode != null)
            {
                TreeNodeInfo innerNode;
                foreach (Dissector dissector in m_innerDissectors)
                {
                    // The recursion is depth-first, and each child applies the same null rule to
                    // its own children before its node is attached here.
                    innerNode = dissector.Dissect();
                    if (innerNode != null)
                        resultNode.Nodes.Add(innerNode);
                }
            }
            return resultNode;
        }
        public TreeNodeInfo HexadecimalDissect()
        {
            // The root holds a single label. Each child below is a three-item array of field name,
            // separator and value.
            TreeNodeInfo composition = new TreeNodeInfo(new object[] {"T_FRAME"});
            // BitConverter.GetBytes gives the field's bytes in machine byte order (little-endian
            // on typical x86/x64 hosts) before ByteFormatter turns them into text.
            TreeNodeInfo frameId = new TreeNodeInfo(new object[]{"FrameID",":",ByteFormatter.FormatReverse(BitConverter.GetBytes(m_displayFrame.TFrameCopy.Header.FrameId))});
            composition.Nodes.Add(frameId);
            TreeNodeInfo errorCode = new TreeNodeInfo(new object[]{"ErrorCode",":",ByteFormatter.FormatReverse(BitConverter.GetBytes(m_displayFrame.TFrameCopy.Header.ErrorCode))});
            composition.Nodes.Add(errorCode);
            // Both timestamp fields are passed as raw values instead of going through
            // ByteFormatter as the other header fields do.
            TreeNodeInfo timeStampS = new TreeNodeInfo(new object[]
                                                           {
                                                               "TimeStampSeconds", ":",
                                                               m_displayFrame.TFrameCopy.Header.TimeStampSeconds
                                                           });
            composition.Nodes.Add(timeStampS);
            TreeNodeInfo timeStampNs = new TreeNodeInfo(new object[]
                                                           {
                                                               "TimeStampNanoSeconds", ":",
                                                               m_displayFrame.TFrameCopy.Header.TimeStampNanoSeconds
                                                           });
            composition.Nodes.Add(timeStampNs);
            // The pattern's bytes come from its Vector member, not from the Pattern object itself.
            TreeNodeInfo pattern = new TreeNodeInfo(new object[]
                                                        {
                                                            "Pattern", ":",
                                                            ByteFormatter.FormatReverse(
                                                                BitConverter.GetBytes(m_displayFrame.TFrameCopy.Header.Pattern.Vector))
                                                        });
            composition.Nodes.Add(pattern);
            TreeNodeInfo sourceAddress = new TreeNodeInfo(new object[]
                                                             {
                                                                 "SourceAddress", ":",
                                                                 ByteFormatter.FormatReverse(
                                                                     BitConverter.GetBytes(m_displayFrame.TFrameCopy.Header.SourceAddress))
                                                             });
            composition.Nodes.Add(sourceAddress);
            TreeNodeInfo destinationAddress = new TreeNodeInfo(new object[]
                                                                  {
                                                                      "DestinationAddress", ":",
                                                                      ByteFormatter.FormatReverse(
                                                                          BitConverter.GetBytes(m_displayFrame.TFrameCopy.Header.DestinationAddress))
                                                                  });
            composition.Nodes.Add(destinationAddress);
            TreeNodeInfo frameNumber = new TreeNodeInfo(new object[]
                                                           {
                                                               "FrameNumber", ":",
                                                               ByteFormatter.FormatReverse(
                                                                   BitConverter.GetBytes(m_displayFrame.TFrameCopy.Header.FrameNumber))
                                                           });
            composition.Nodes.Add(frameNumber);
            TreeNodeInfo reserved = new TreeNodeInfo(new object[]
                                                        {
                                                            "Reserved", ":",
                                                            ByteFormatter.FormatReverse(
                                                                BitConverter.GetBytes(m_displayFrame.TFrameCopy.Header.Reserved))
                                                        });
            composition.Nodes.Add(reserved);
            // DataLength is shown as the header declares it, even when it differs from the actual
            // Data buffer size used below.
            TreeNodeInfo dataLength = new TreeNodeInfo(new object[]
                                                          {
                                                              "DataLength", ":",
                                                              ByteFormatter.FormatReverse(
                                                                  BitConverter.GetBytes(m_displayFrame.TFrameCopy.Header.DataLength))
                                                          });
            composition.Nodes.Add(dataLength);
            // The dump length is the smaller of the header's DataLength and the buffer size. For
            // example, a header claiming 64 bytes over a 32-byte buffer shows 32, and a header
            // claiming 8 over 32 shows only the first 8.
            TreeNodeInfo data = new TreeNodeInfo(new object[]
                                                    {
                                                        "Data", ":",
                                                        ByteFormatter.Format(m_displayFrame.TFrameCopy.Data, 0,
                                                                             Math.Min(
                                                                                 (int)m_displayFrame.TFrameCopy.Header.DataLength, (int)m_displayFrame.TFrameCopy.Data.Length))
                                                    });
            composition.Nodes.Add(data);
            // The tree is built fresh on each call and holds no output from inner dissectors.
            return composition;
        }
    }
}
