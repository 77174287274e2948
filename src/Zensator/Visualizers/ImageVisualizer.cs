using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualStudio.DebuggerVisualizers;
using Zensator.Visualizers;

[assembly: DebuggerVisualizer(typeof(ImageVisualizer), Target = typeof(Image), Description = "Image Visualizer")]

namespace Zensator.Visualizers
{
    /// <summary>
    /// The class the debugger creates for an Image; it shows the image in ImageVisualizerDialog.
    /// </summary>
    public class ImageVisualizer : DialogDebuggerVisualizer
    {
        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            using (ImageVisualizerDialog dialog = new ImageVisualizerDialog())
            {
                dialog.Image = (Image)objectProvider.GetObject();
                windowService.ShowDialog(dialog);
            }
        }
    }
}
