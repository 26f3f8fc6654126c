/*
 * Switches a Graphics object to ClearType grid-fitted text until disposed, then restores the
 * previous hint; meant for a using block.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

namespace Office2007Renderer
{
    /// <summary>
    /// Use ClearType Grid Fit to get selected.
    /// </summary>
    public class UseClearTypeGridFit : IDisposable
    {
        Graphics _g;
        TextRenderingHint _old;

        public UseClearTypeGridFit(Graphics g)
        {
            _g = g;
            // Saved first so Dispose can put back the caller's setting.
            _old = _g.TextRenderingHint;
            _g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        }

        public void Dispose()
        {
            _g.TextRenderingHint = _old;
        }
    }
}
