/*
 * Groups every recorder channel of a multi-channel tool under one document. The base is built on
 * the first channel definition, but the overrides here return false and null, so this object gets
 * no channel or viewer of its own. Instead the constructor creates one DocumentInfoTool per
 * channel definition, the first included, and AdditionalChannelDocuments exposes them.
 * CloseDocument closes each child and does not call the base implementation.
 */
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Utils.Helpers;


namespace TorsaZo.Core.Viewers
{
    public class DocumentInfoToolMultiChannel : DocumentInfoTool, IToolInfo
    {
        private readonly DocumentInfoTool[] m_additionalChannelDocuments;

        #region c'tor
        public DocumentInfoToolMultiChannel(Tool tool)
            : base(tool, tool.ToolDefinition.RecChannelDefinition[0], tool.ToolDefinition.Document)
        {
            // Index i matches RecChannelDefinition[i]. An empty definition array already fails at
            // [0] in the base constructor call.
            m_additionalChannelDocuments = new DocumentInfoTool[tool.ToolDefinition.RecChannelDefinition.Length];
            for (int i = 0; i < tool.ToolDefinition.RecChannelDefinition.Length; i++)
            {
                m_additionalChannelDocuments[i] = new DocumentInfoTool(tool, tool.ToolDefinition.RecChannelDefinition[i], tool.ToolDefinition.Document);
            }
        }
        #endregion

        public DocumentInfoTool[] AdditionalChannelDocuments
        {
            get { return m_additionalChannelDocuments; }
        }

        #region abstract members implementation

        protected internal override bool InitializeRecorderChannel()
        {
            return false;
        }

        internal override Viewer CreateViewer(ViewerControlDefinition vDef)
        {
            return null;
        }

        public override void CloseDocument()
        {
            foreach (var documentInfoTool in m_additionalChannelDocuments)
            {
                documentInfoTool.CloseDocument();
            }
        }
        #endregion abstract members implementation
    }
}
