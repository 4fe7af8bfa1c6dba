namespace AlarmConfiguration
{
    /// <summary>
    /// A page that refreshes itself each time it is picked in the settings tree; MainWindow calls
    /// NavigateTo before the frame shows the page.
    /// </summary>
    public interface ITreeViewChanged
    {
        void NavigateTo();
    }
}
