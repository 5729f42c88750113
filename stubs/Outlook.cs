// Stand-in for Microsoft.Office.Interop.Outlook (Outlook is a host program, not on this machine).
// The code names the namespace in using lines and an alias for its Task type; the e-mail editor
// creates a mail item, fills it in and sends or shows it. Nothing reaches a mail program: Send and
// Display write what the item was handed (recipients, subject, attachments, body) to Outlook.txt
// in the temp folder, where a run can read it.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
	public interface Task { }

	public enum OlItemType { olMailItem }

	public class Application
	{
		public object CreateItem(OlItemType ItemType)
		{
			return new MailItem();
		}
	}

	public class Attachments
	{
		internal List<string> Sources = new List<string>();

		public void Add(object Source)
		{
			Sources.Add((string)Source);
		}
	}

	public class MailItem
	{
		public string To = "";
		public string CC = "";
		public string BCC = "";
		public string Subject = "";
		public string Body = "";
		public Attachments Attachments = new Attachments();

		public void Send()
		{
			File.WriteAllText(Path.Combine(Path.GetTempPath(), "Outlook.txt"), "To: " + To + "\r\nCc: " + CC + "\r\nBcc: " + BCC
				+ "\r\nSubject: " + Subject + "\r\nAttachments: " + string.Join("; ", Attachments.Sources) + "\r\n\r\n" + Body);
		}

		/// <summary>Outlook would show the message for editing; here it goes as it is.</summary>
		public void Display(object Modal)
		{
			Send();
		}
	}
}
