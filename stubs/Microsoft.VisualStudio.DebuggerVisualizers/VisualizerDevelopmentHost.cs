// Stand-in for Visual Studio's Microsoft.VisualStudio.DebuggerVisualizers assembly: only what the
// visualizer and its example call.
using System;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    /// <summary>
    /// Does the debugger's part outside the debugger: creates the visualizer and shows it the
    /// object, with its forms shown modally.
    /// </summary>
    public class VisualizerDevelopmentHost
    {
        private readonly object mObjectToVisualize;
        private readonly Type mVisualizer;

        public VisualizerDevelopmentHost(object objectToVisualize, Type visualizer)
        {
            mObjectToVisualize = objectToVisualize;
            mVisualizer = visualizer;
        }

        public void ShowVisualizer()
        {
            var visualizer = (DialogDebuggerVisualizer)Activator.CreateInstance(mVisualizer);
            visualizer.ShowFromHost(new DialogService(), new ObjectProvider(mObjectToVisualize));
        }

        private class DialogService : IDialogVisualizerService
        {
            public DialogResult ShowDialog(Form form)
            {
                return form.ShowDialog();
            }
        }

        private class ObjectProvider : IVisualizerObjectProvider
        {
            private readonly object mObject;

            public ObjectProvider(object obj)
            {
                mObject = obj;
            }

            public object GetObject()
            {
                return mObject;
            }
        }
    }
}
