namespace DalnoTra
{
    /// <summary>
    /// A settings panel of the Setup page (tax rates, payment terms): saved on Apply, reloaded on
    /// Undo, and asked before the page closes.
    /// </summary>
    public interface ISettingsControl
    {
        void Save();
        void Undo();
        bool OkToClose(bool ShutDown);
    }

    /// <summary>
    /// A page of the main window that is asked before it is left or the program shuts down.
    /// </summary>
    public interface IDetailsControl
    {
        bool OkToClose(bool ShutDown);
    }

    /// <summary>
    /// The page that holds the business details; nothing calls through it.
    /// </summary>
    public interface BusinessDetailsInterface
    {
    }
}
