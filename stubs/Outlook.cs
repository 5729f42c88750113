// Stand-in for Microsoft.Office.Interop.Outlook (Outlook is a host program). The code names the
// namespace in using lines and an alias for its Task type, and calls nothing in it.
namespace Microsoft.Office.Interop.Outlook
{
	public interface Task { }
}
