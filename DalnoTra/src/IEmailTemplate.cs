namespace DalnoTra
{
    /// <summary>
    /// The parts of an e-mail template: copy lists, subject, body and an extra attachment.
    /// </summary>
    public interface IEmailTemplate
    {
        string GetCC();
        string GetBCC();
        string GetSubject();
        string GetBody();
        string GetAttachment();
    }
}
