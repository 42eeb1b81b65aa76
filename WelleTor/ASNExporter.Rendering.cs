/*
 * Fills renderingExts with every rendering extension a new LocalReport lists, keyed by lowercased
 * name; names equal after lowercasing keep the last extension.
 */
using Microsoft.Reporting.WinForms;

namespace WelleTor
{
    public partial class ASNExporter
    {
        private void LoadRenderingExtensions()
        {
            foreach (RenderingExtension extension in new LocalReport().ListRenderingExtensions())
            {
                renderingExts[extension.Name.ToLower()] = extension;
            }
        }
    }
}
