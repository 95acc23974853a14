// Stand-in for the mail client behind MAPI32.DLL (simple MAPI's MAPISendMail, which
// raltaVia.Utilities.MailSender P/Invokes). The mail client is a host program that can't be had
// here: the message is written as a mail file (RFC 822, MIME, attachments in base64) into the outbox
// folder named by the appSetting "MapiOutbox" of the program's config (default: "Outbox" in the
// user's application-data folder), and the result is reported as MAPISendMail reports it.
using System;
using System.Configuration;
using System.IO;
using System.Text;

namespace MAPI
{
    public static class MAPI32
    {
        public const int SUCCESS_SUCCESS = 0;
        public const int MAPI_E_FAILURE = 2;
        public const int MAPI_E_ATTACHMENT_NOT_FOUND = 11;

        public static string Outbox
        {
            get { return ConfigurationManager.AppSettings["MapiOutbox"] ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Outbox"); }
        }

        /// <summary>
        /// Writes a mail to the addresses in to with the files as attachments into Outbox, named
        /// after the time of sending (yyyyMMdd-HHmmss-fff.eml). Returns SUCCESS_SUCCESS, or like
        /// MAPISendMail MAPI_E_ATTACHMENT_NOT_FOUND for a missing file and MAPI_E_FAILURE when the
        /// mail can't be written.
        /// </summary>
        public static int SendMail(string[] to, string subject, string body, string[] files)
        {
            foreach (string f in files)
                if (!File.Exists(f))
                    return MAPI_E_ATTACHMENT_NOT_FOUND;
            string grenze = "=_" + Guid.NewGuid().ToString("N");
            StringBuilder sb = new StringBuilder();
            sb.Append("To: ").Append(string.Join(", ", to)).Append("\r\n");
            sb.Append("Subject: ").Append(Kodiert(subject ?? "")).Append("\r\n");
            sb.Append("Date: ").Append(DateTime.UtcNow.ToString("r")).Append("\r\n");
            sb.Append("MIME-Version: 1.0\r\n");
            sb.Append("Content-Type: multipart/mixed; boundary=\"").Append(grenze).Append("\"\r\n\r\n");
            sb.Append("--").Append(grenze).Append("\r\n");
            sb.Append("Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
            sb.Append(Base64(Encoding.UTF8.GetBytes((body ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n")))).Append("\r\n");
            try
            {
                foreach (string f in files)
                {
                    string name = Kodiert(Path.GetFileName(f));
                    sb.Append("--").Append(grenze).Append("\r\n");
                    sb.Append("Content-Type: application/octet-stream; name=\"").Append(name).Append("\"\r\n");
                    sb.Append("Content-Transfer-Encoding: base64\r\n");
                    sb.Append("Content-Disposition: attachment; filename=\"").Append(name).Append("\"\r\n\r\n");
                    sb.Append(Base64(File.ReadAllBytes(f))).Append("\r\n");
                }
                sb.Append("--").Append(grenze).Append("--\r\n");
                Directory.CreateDirectory(Outbox);
                File.WriteAllText(Path.Combine(Outbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".eml"), sb.ToString(), Encoding.ASCII);
            }
            catch (Exception)
            {
                return MAPI_E_FAILURE;
            }
            return SUCCESS_SUCCESS;
        }

        // Kopfzeilen sind ASCII; anderes als "encoded word" (RFC 2047).
        private static string Kodiert(string text)
        {
            foreach (char c in text)
                if (c > 126)
                    return "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) + "?=";
            return text;
        }

        private static string Base64(byte[] daten)
        {
            return Convert.ToBase64String(daten, Base64FormattingOptions.InsertLineBreaks);
        }
    }
}
