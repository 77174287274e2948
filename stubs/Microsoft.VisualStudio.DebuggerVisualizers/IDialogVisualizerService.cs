// Stand-in for Visual Studio's Microsoft.VisualStudio.DebuggerVisualizers assembly: only what the
// visualizer and its example call.
using System.Windows.Forms;

namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    /// <summary>
    /// Shows a visualizer's form on the debugger's behalf.
    /// </summary>
    public interface IDialogVisualizerService
    {
        DialogResult ShowDialog(Form form);
    }
}
