using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace raltaVia.Utilities
{
    /// <summary>
    /// Class to send mails for ZENLALIX Ruwasoft using MAPI
    /// </summary>
    public class MailSender
    {
        /// <summary>
        /// MAPI Konstanten die benötigt werden
        /// </summary>
        public const int MAPI_LOGON_UI = 1;
        /// <summary>
        /// Flag for MAPISendMail that opens the mail client's compose window prefilled instead of
        /// sending silently. Flags can be combined, e.g. MAPI_LOGON_UI | MAPI_DIALOG = 9.
        /// </summary>
        public const int MAPI_DIALOG = 8;

        /// <summary>
        /// Absender / Empfänger
        /// </summary>
        private List<MapiRecipDesc> m_recipients = new List<MapiRecipDesc>();
        /// <summary>
        /// Anhänge
        /// </summary>
        private List<string> m_attachments = new List<string>();

        #region private fields
        /// <summary>
        /// The subject of the email
        /// </summary>
        string subject;
        /// <summary>
        /// The body of the email
        /// </summary>
        string body;
        /// <summary>
        /// Specifies to open sending dialog or to send mail directly
        /// </summary>
        int how;
        /// <summary>
        /// handle to the calling app.
        /// </summary>
        IntPtr handle;
        #endregion

        #region Properties
        public IntPtr Handle
        {
            get { return handle; }
            set { handle = value; }
        }
        #endregion

        #region constructors
        /// <summary>
        /// default constructor
        /// </summary>
        public MailSender()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="strSubject">Mail Title</param>
        /// <param name="strBody">Mail body</param>
        /// <param name="how">Silent Sending or with Dialog</param>
        /// <param name="handle">handle to the calling Application</param>
        public MailSender(string strSubject, string strBody, int how, IntPtr handle)
        {
            this.subject = strSubject;
            this.body = strBody;
            this.how = how;
            this.handle = handle;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Erzeugt den Thread für das Senden der Mail
        /// </summary>
        public void ShowDialog()
        {
            // MAPISendMail blocks until the compose window is closed, so it runs on its own
            // thread. That thread is STA, as the MAPI dialog calls expect. It is a background
            // thread, so it does not keep the process alive on exit. Add recipients and
            // attachments before calling, because the thread reads both lists and then clears
            // them.
            Thread operation = new Thread(new ThreadStart(SendMailAsync));
            operation.IsBackground = true;
            operation.SetApartmentState(ApartmentState.STA);
            operation.Start();
        }

        /// <summary>
        /// Sends the mail to a recipient using simple MAPI (mapi32.dll)
        /// </summary>
        /// <param name="strSubject">Subject of the mail</param>
        /// <param name="strBody">Body of the mail</param>
        /// <param name="how">Specifying MAPI_DIALOG will open the mail sending dialog with prefilled data, otherwise the mail is sent silently</param>
        /// <returns>MAPI error code</returns>
        public int SendMail(string strSubject, string strBody, int how)
        {
            MapiMessage msg = new MapiMessage();
            msg.subject = strSubject;
            msg.noteText = strBody;

            msg.recips = GetRecipients(out msg.recipCount);
            msg.files = GetAttachments(out msg.fileCount);

            // MapiMessage is a class, so it is marshalled as the pointer MAPISendMail expects.
            // Session 0 lets MAPI log on implicitly, and hwnd 0 gives any dialog no parent window.
            // The return value is the MAPI error code, 0 on success.
            int error = MAPISendMail(new IntPtr(0), new IntPtr(0), msg, how, 0);

            // Cleanup also empties both lists, so a second send from this instance has no
            // recipients or attachments unless they are added again.
            Cleanup(ref msg);

            return error;
        }

        /// <summary>
        /// Methode zur asyncronen Initialisierung des Mail-Clients
        /// </summary>
        public void SendMailAsync()
        {
            MapiMessage msg = new MapiMessage();
            msg.subject = this.subject;
            msg.noteText = this.body;

            msg.recips = GetRecipients(out msg.recipCount);
            msg.files = GetAttachments(out msg.fileCount);

            // The handle from the constructor becomes the parent window of the compose dialog.
            int error = MAPISendMail(new IntPtr(0), this.handle, msg, this.how, 0);

            Cleanup(ref msg);
        }

        /// <summary>
        /// Adds a recipient to your mail.
        /// </summary>
        /// <param name="email">The email addess that should be mailed to.</param>
        public void AddRecipient(string email, HowTo howTo)
        {
            MapiRecipDesc recipient = new MapiRecipDesc();
            recipient.recipClass = (int)howTo;
            // The address goes into name and address stays null, so the mail client resolves it as
            // a name.
            recipient.name = email;
            m_recipients.Add(recipient);
        }

        /// <summary>
        /// Add the ability to add a path to an attachment
        /// </summary>
        public void AddAttachment(string strAttachmentFileName)
        {
            m_attachments.Add(strAttachmentFileName);
        }
        #endregion

        #region DllImports
        /// <summary>
        /// The imported DLL that uses mapi32.dll to get the damn thing working
        /// </summary>
        static int MAPISendMail(IntPtr sess, IntPtr hwnd, MapiMessage message, int flg, int rsv)
        {
            string[] to = new string[message.recipCount];
            for (int i = 0; i < to.Length; i++) to[i] = ((MapiRecipDesc)Marshal.PtrToStructure(message.recips + i * Marshal.SizeOf(typeof(MapiRecipDesc)), typeof(MapiRecipDesc))).name;
            string[] files = new string[message.fileCount];
            for (int i = 0; i < files.Length; i++) files[i] = ((MapiFileDesc)Marshal.PtrToStructure(message.files + i * Marshal.SizeOf(typeof(MapiFileDesc)), typeof(MapiFileDesc))).path;
            return MAPI.MAPI32.SendMail(to, message.subject, message.noteText, files);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Prepares Recipients for use with MAPI(from MS MVP site)
        /// </summary>
        /// <param name="recipCount">Number of recipents</param>
        /// <returns>Pointer to MapiRecipDesc that contains Recipents</returns>
        private IntPtr GetRecipients(out int recipCount)
        {
            recipCount = 0;
            // With no recipients a null pointer and count 0 are returned.
            if (m_recipients.Count == 0)
            {
                return IntPtr.Zero;
            }

            // Recipients are packed back to back in one unmanaged block, since MAPI reads them as
            // an array. Each StructureToPtr also allocates native copies of the strings, and
            // Cleanup frees them.
            int size = Marshal.SizeOf(typeof(MapiRecipDesc));
            IntPtr intPtr = Marshal.AllocHGlobal(m_recipients.Count * size);

            long ptr = (long)intPtr;
            foreach (MapiRecipDesc mapiDesc in m_recipients)
            {
                Marshal.StructureToPtr(mapiDesc, (IntPtr)ptr, false);
                ptr += size;
            }

            recipCount = m_recipients.Count;
            return intPtr;
        }

        /// <summary>
        /// Prepares attachments for use with MAPI; will check and workout full path
        /// </summary>
        /// <param name="fileCount">Number of attachments</param>
        /// <returns>Pointer to MapiFileDesc that contains Attachments</returns>
        private IntPtr GetAttachments(out int fileCount)
        {
            fileCount = 0;
            if (m_attachments == null)
            {
                return IntPtr.Zero;
            }

            int size = Marshal.SizeOf(typeof(MapiFileDesc));
            IntPtr ptrIntPtr = Marshal.AllocHGlobal(m_attachments.Count * size);

            MapiFileDesc mapiFileDesc = new MapiFileDesc();
            // -1 tells MAPI not to place the attachment inside the body text. StructureToPtr
            // copies the current values, so this one object can be refilled for each file.
            mapiFileDesc.position = -1;
            long intPtr = (long)ptrIntPtr;
            foreach (string strAttachment in m_attachments)
            {
                mapiFileDesc.name = System.IO.Path.GetFileName(strAttachment);
                mapiFileDesc.path = strAttachment;
                Marshal.StructureToPtr(mapiFileDesc, (IntPtr)intPtr, false);
                intPtr += size;
            }

            fileCount = m_attachments.Count;
            return ptrIntPtr;
        }

        /// <summary>
        /// Memory cleanup after sending message.
        /// </summary>
        /// <param name="msg">MapiMessage object</param>
        private void Cleanup(ref MapiMessage msg)
        {
            // Each element's native strings are released with DestroyStructure before FreeHGlobal
            // frees the block that holds their pointers. The element size differs for files, so it
            // is recomputed there.
            int size = Marshal.SizeOf(typeof(MapiRecipDesc));
            long intPtr = 0;

            if (msg.recips != IntPtr.Zero)
            {
                intPtr = (long)msg.recips;
                for (int i = 0; i < msg.recipCount; i++)
                {
                    Marshal.DestroyStructure((IntPtr)intPtr, typeof(MapiRecipDesc));
                    intPtr += size;
                }
                Marshal.FreeHGlobal(msg.recips);
            }

            if (msg.files != IntPtr.Zero)
            {
                size = Marshal.SizeOf(typeof(MapiFileDesc));

                intPtr = (long)msg.files;
                for (int i = 0; i < msg.fileCount; i++)
                {
                    Marshal.DestroyStructure((IntPtr)intPtr, typeof(MapiFileDesc));
                    intPtr += size;
                }
                Marshal.FreeHGlobal(msg.files);
            }

            // Both lists are emptied after every send, whatever the result.
            m_recipients.Clear();
            m_attachments.Clear();
        }
        #endregion

        /// <summary>
        /// MAPI message definition.
        /// Represents a MAPI message that will be sent
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class MapiMessage
        {
            /// <summary>
            /// Current revisision level of member variables
            /// </summary>
            public int reserved;
            /// <summary>
            /// Text to specify the subject of the message
            /// </summary>
            public string subject;
            /// <summary>
            /// Text to specify the message body
            /// </summary>
            public string noteText;
            /// <summary>
            /// Mail types; stored as reg value
            /// </summary>
            public string messageType;
            /// <summary>
            /// Date message received or delivered
            /// </summary>
            public string dateReceived;
            /// <summary>
            /// Reserved for mail clients
            /// </summary>
            public string conversationID;
            /// <summary>
            /// Read-this-mail flags
            /// </summary>
            public int flags;
            /// <summary>
            /// Sender
            /// </summary>
            public IntPtr originator;
            /// <summary>
            /// Count of all recvients in the recips member
            /// </summary>
            public int recipCount;
            /// <summary>
            /// Recipients
            /// </summary>
            public IntPtr recips;
            /// <summary>
            /// Count of all attachments in the files member
            /// </summary>
            public int fileCount;
            /// <summary>
            /// File attachments
            /// </summary>
            public IntPtr files;
        }


        /// <summary>
        /// Identifies recipiant of the message.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class MapiRecipDesc
        {
            /// <summary>
            /// Reserved; must be zero
            /// </summary>
            public int reserved;
            /// <summary>
            /// Recipient type
            /// </summary>
            public int recipClass;
            /// <summary>
            /// Display name of the recipient
            /// </summary>
            public string name;
            /// <summary>
            /// SMTP/Address to mail to
            /// </summary>
            public string address;
            /// <summary>
            /// Number of bytes in entry id member
            /// </summary>
            public int eIDSize;
            /// <summary>
            /// System dependent id
            /// </summary>
            public IntPtr entryID;
        }

        /// <summary>
        /// Attachment
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class MapiFileDesc
        {
            /// <summary>
            /// Reserved; must be zero
            /// </summary>
            public int reserved;

            /// <summary>
            /// Flags
            /// </summary>
            public int flags;
            /// <summary>
            /// Position in strBody text used for message, ignored for attachment
            /// </summary>
            public int position;

            /// <summary>
            /// Pathname of file name used during receive operation
            /// </summary>
            public string path;

            /// <summary>
            /// File name used at receiver
            /// </summary>
            public string name;

            /// <summary>
            /// How encoded
            /// </summary>
            public IntPtr type;
        }
    }
}
