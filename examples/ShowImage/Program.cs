using System;
using System.Drawing;
using Microsoft.VisualStudio.DebuggerVisualizers;
using Zensator.Visualizers;

namespace ShowImage
{
    /// <summary>
    /// Does the debugger's part: shows the image file named on the command line in the visualizer.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Image image = Image.FromFile(args[0]);
            new VisualizerDevelopmentHost(image, typeof(ImageVisualizer)).ShowVisualizer();
        }
    }
}
