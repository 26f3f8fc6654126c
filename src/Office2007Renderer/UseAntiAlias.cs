using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace Office2007Renderer
{
    /// <summary>
    /// Use AntiAlias on gradient fill. Use with USING to get selected.
    /// </summary>
    public class UseAntiAlias : IDisposable
    {
        Graphics _g;
        SmoothingMode _old;

        public UseAntiAlias(Graphics g)
        {
            _g = g;
            // The old mode is saved first so Dispose restores it; wrap in using so restore also
            // runs on exceptions.
            _old = _g.SmoothingMode;
            _g.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void Dispose()
        {
            _g.SmoothingMode = _old;
        }
    }
}
