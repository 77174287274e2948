// Stand-in for Visual Studio's Microsoft.VisualStudio.DebuggerVisualizers assembly: only what the
// visualizer and its example call.
namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    /// <summary>
    /// Hands the visualizer the object being debugged.
    /// </summary>
    public interface IVisualizerObjectProvider
    {
        object GetObject();
    }
}
