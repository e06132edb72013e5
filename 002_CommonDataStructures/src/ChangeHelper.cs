using System;
using SoftwarePatterns;


namespace CommonDataStructures
{
    /// <summary>
    /// ObjectChangeDescription is a value type for all ChangeHelpers.
    /// Is unique within a whole program, because is a part of the ISubject s_ChangeHelperSubject, which is static.
    /// 
    /// </summary>
    public struct ObjectChangeDescription
    {
        /// <summary>
        /// Identifies the object whose change is being reported; ChangeCount grows with each
        /// notification.
        /// </summary>
        public object Object;
        public uint ChangeCount;

        private void Init(object TheObject)
        {
            this.Object = TheObject;
            this.ChangeCount = 1;
        }
        private void Change()
        {
            this.ChangeCount++;
        }
    }
    /// <summary>
    /// This Helper could be used in all objects, who hanves to notify the their possible (unknown) suscribers.
    /// The main graphic attachments are pressisted somwhere in the MDS controller and they shall not be copyed from
    /// or to for every change, e.g. a property inside a, or their properties have been changed.
    /// 
    /// At first, the change helper class (only one instance for a DynamicList, representing a runtume type (e.g. LMSGraphicLayout)  )
    ///  has to be initalized with the type, normally the DL creates and initalizes it; e.g. DL.AddChangeHelper( thisIhanvetoRegisterAnIDFor )
    ///  to have a new entrypoint for each instance of this runtime type is lateron registered in every constructor or DynamicListItem.CopyFromChangeHelper, e.g. myChanegHelper = DLChangeHelperManager.CreateChangeHelper(this)  
    ///  the change helper has to be disposed, if the item is realy disposed (it might have been copied), so entrypoints wont be a mess and every data is unique:
    ///  e.g. in afterdelete() call DLChangeHelperManager.DisposeChangeHelper
    ///  
    /// If the properties have been changed, the attachment or the complete object must be subsribed by the view control, so whenever when calling myChangeHelper.ChangeSubjectEntry() 
    /// the control, who wants to have notification of these, will be informed.
    /// notifier. to be registered in the view control (.render), call e.g  myChanegHelper.SubjectEntry.EventRaised += new TSubjectEvent<ObjectChangeDescription>(
    /// 
    /// The receiver of the notifications is never stored, this is also provided inside the subject architecture. this means, if the mdschartcontrol or something
    ///  have called the reference object.render_method() and registered its delegates, the render_method will never be called again until the reference object has been closed(deleted/disposed)
    ///  and opened again by the application. 
    ///  
    /// for ex: window1.graphiclayout.attachments.graphs  has been deleted by destructor so it is also deleted from the next render method.
    /// window1.graphiclayout is exchanged by adding a new gl from another plate -> create new raw, view rerenders the gl.
    /// 
    /// a matrix  is members in graphiclayout becomes scaled... the object must be copyied deeply (by serialize deserialze in memory method).
    /// -> new attachment = new attachmentname = new key in the subject entry (exists, if nothing else changed) -> until may.
    /// 
    /// </summary>
    public class ChangeHelper : IDisposable
    {
        private static SoftwarePatterns.ISubject s_ChangeHelperSubject = null;
        private ITSubjectEntry<ObjectChangeDescription> m_SubjectEntry;
        private ObjectChangeDescription m_ChangeDescription;

        /// <summary>
        /// Lazily creates the one shared subject on first use; the entry is keyed by the object's
        /// runtime type name.
        /// </summary>
        public ChangeHelper(object Object)
        {
            this.m_ChangeDescription.Object = Object;
            // Starts at 1 so the first ChangeSubjectEntry publishes 2.
            this.m_ChangeDescription.ChangeCount = 1;

            if (s_ChangeHelperSubject == null)
                s_ChangeHelperSubject = SubjectManager.CreateSubject("ChangeHelper");

            this.m_SubjectEntry = s_ChangeHelperSubject.CreateEntry<ObjectChangeDescription>(Object.GetType().ToString(), this.m_ChangeDescription);
        }

        /// <summary>
        /// The finalizer still removes the entry; any exception is swallowed because finalizers
        /// must not throw.
        /// </summary>
        ~ChangeHelper()
        {
            try
            {
                Dispose(false);
            }
            catch
            {
                ;
            }

        }

        public ITSubjectEntry<ObjectChangeDescription> SubjectEntry
        {
            get
            {
                return m_SubjectEntry;
            }
        }
        /// <summary>
        /// this method is called after changing any properties of the dynamic object.
        /// </summary>
        public void ChangeSubjectEntry()
        {
            // Incrementing before Set makes each notification carry a new count so subscribers can
            // tell changes apart.
            this.m_ChangeDescription.ChangeCount++;
            this.m_SubjectEntry.Set(this.m_ChangeDescription);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // The entry is already removed, so the finalizer is suppressed to avoid removing it
            // again.
            GC.SuppressFinalize(this);
        }

        #endregion
        /// <summary>
        /// The disposing flag is ignored; both paths remove the subject entry.
        /// </summary>
        private void Dispose(bool disposing)
        {
            s_ChangeHelperSubject.RemoveEntry(m_SubjectEntry);
        }
    }
}
