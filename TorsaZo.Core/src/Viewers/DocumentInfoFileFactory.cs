/*
 * Keeps one process-wide list, so that each file path maps to a single DocumentInfoFile. Lookups
 * compare full paths after lower-casing, so separate TorsaZoFile objects for the same path reuse
 * the first entry. A file whose extension has no configuration gets null and is not cached.
 * Removal matches by TorsaZoFile reference rather than by path.
 */
using System;
using System.Collections.Generic;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Core.Viewers
{
    /// <summary>
    /// Factory class for DocumentInfoFiles
    /// class uses a cache, because File is referenced in DocumentInfoFile
    /// </summary>
    public static class DocumentInfoFileFactory
    {
        private static readonly List<DocumentInfoFile> m_documentInfoFileCache;

        //creates the bis file cache list
        static DocumentInfoFileFactory()
        {
            m_documentInfoFileCache = new List<DocumentInfoFile>();
        }

        public static DocumentInfoFile CreateDocumentInfoFile(TorsaZoFile file)
        {
            // e.g. C:\Data\A.PDF and c:\data\a.pdf find the same cached entry.
            DocumentInfoFile documentInfoFile = m_documentInfoFileCache.Find(cachedInfo => cachedInfo.File.FileInfo.FullName.ToLower() == file.FileInfo.FullName.ToLower());
            if (documentInfoFile != null)
            {
                //found it in the cache!
                return documentInfoFile;
            }

            Extension extension = TorsaZoConfiguration.Core.GetFileExtension(file.FileInfo.Extension);
            if (extension != null)
            {
                DocumentInfoFile documentInfoFileNew = new DocumentInfoFile(file, extension.Document);
                m_documentInfoFileCache.Add(documentInfoFileNew);
                return documentInfoFileNew;
            }

            return null;
        }

        public static void RemoveInfoFromCache(TorsaZoFile file)
        {
            // Reference equality: a different TorsaZoFile object with the same path removes
            // nothing.
            m_documentInfoFileCache.RemoveAll(di => di.File == file);
        }
    }
}
