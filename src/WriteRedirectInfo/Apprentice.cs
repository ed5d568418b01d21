/*
 * Wraps a lazily loaded Apprentice server so that one document at a time can be opened, have its
 * redirection info read or replaced, and be closed. The first use of Server, whether through
 * OpenDoc, Workspace or InventorVersion, loads the server through the native loader and caches it
 * for later calls. Dispose closes any open document before releasing the server.
 */
using System;
using System.Runtime.InteropServices;

namespace WriteRedirectInfo
{
    using Inventor;

    internal class Apprentice : IDisposable
    {
        // calls non-add-in code that creates an ApprenticeServer object,
        // and gets its dispatch pointer.
        [DllImport("InventorServerLoader.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern Int32 LoadApprenticeServer(out IntPtr pDispatch);

        private ApprenticeServerComponent m_apprenticeServer = null;

        private ApprenticeServerComponent Server
        {
            get
            {
                // The server is created only on first access; later reads return the cached object
                // until ReleaseServer clears the field.
                if (m_apprenticeServer == null) {
                    LoadApprenticeServer(out var Ptr);

                    // convert the dispatch pointer to an object
                    m_apprenticeServer = (ApprenticeServerComponent)
                        Marshal.GetTypedObjectForIUnknown(Ptr,
                            typeof(ApprenticeServerComponent));
                }
                return m_apprenticeServer;
            }
        }

        /// <summary>
        /// The document must be closed before the server is released, because CloseDoc
        /// reaches the server through Server.
        /// </summary>
        private void ReleaseServer()
        {
            if (Doc != null)
                CloseDoc();

            if (m_apprenticeServer != null)
                Marshal.ReleaseComObject(m_apprenticeServer);
            // Clearing the field makes a later Server access load a fresh server instead of
            // reusing the released COM object.
            m_apprenticeServer = null;
        }

        private ApprenticeServerDocument m_openDoc = null;

        private ApprenticeServerDocument Doc
        {
            get { return m_openDoc; }
        }

        public string DocFileName
        {
            get { return (Doc == null ? null : Doc.FullFileName); }
        }

        public string Workspace
        {
            get { return Server.FileLocations.Workspace; }
        }

        public void OpenDoc(string docName)
        {
            // Only one document may be open at a time, so CloseDoc must run before another
            // OpenDoc.
            if (m_openDoc != null)
                throw new InvalidOperationException("Document already open");

            m_openDoc = Server.Open(docName);
        }

        public void CloseDoc()
        {
            Server.Close();

            Marshal.ReleaseComObject(m_openDoc);
            // Nulling the field lets OpenDoc accept a new document and makes Doc and DocFileName
            // report that none is open.
            m_openDoc = null;
        }

        public string RedirectionInfo
        {
            get
            {
                // The getter never returns null: it returns an empty string both when no document
                // is open and when the document's value is null.
                if (m_openDoc == null) {
                    return string.Empty;
                }
                string Result = m_openDoc.RedirectionInfo;
                if (Result == null) {
                    Result = string.Empty;
                }
                return Result;
            }
            set
            {
                // Assigning while no document is open is silently ignored, and a null value is
                // stored as an empty string.
                if (m_openDoc == null) {
                    return;
                }
                string Val = value;
                if (Val == null)
                    Val = string.Empty;
                m_openDoc.RedirectionInfo = Val;
            }
        }

        public long InventorVersion
        {
            get
            {
                return Server.SoftwareVersion.Major;
            }
        }

        public void Dispose() // IDisposable
        {
            ReleaseServer();
        }
    }
}
