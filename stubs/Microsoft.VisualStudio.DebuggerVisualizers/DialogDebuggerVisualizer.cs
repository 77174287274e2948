// Stand-in for Visual Studio's Microsoft.VisualStudio.DebuggerVisualizers assembly: only what the
// visualizer and its example call.
namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    /// <summary>
    /// Base of a visualizer that the debugger shows in a dialog.
    /// </summary>
    public abstract class DialogDebuggerVisualizer
    {
        protected abstract void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider);

        internal void ShowFromHost(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            Show(windowService, objectProvider);
        }
    }
}
