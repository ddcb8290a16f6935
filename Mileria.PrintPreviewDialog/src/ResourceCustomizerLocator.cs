/*
 * Holds one process-wide Infragistics resource customizer for the preview-jump strings.
 */
namespace Mileria.PrintPreviewDialog
{
    internal class ResourceCustomizerLocator
    {
        internal static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
    }
}
