using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace Office2007Renderer
{
    /// <summary>
    /// Use Clipping on gradient fill. Use with USING to get selected.
    /// </summary>
    public class UseClipping : IDisposable
    {
        Graphics _g;
        Region _old;

        public UseClipping(Graphics g, GraphicsPath path)
        {
            _g = g;
            _old = g.Clip;

            // Intersects with the current clip rather than replacing it, so drawing stays inside
            // both areas; the clone leaves the saved region unchanged. The Clip setter copies the
            // region, so the clone is released at once and the saved one on Dispose.
            Region r = _old.Clone();
            r.Intersect(path);
            _g.Clip = r;
            r.Dispose();
        }

        public UseClipping(Graphics g, Region region)
        {
            _g = g;
            _old = g.Clip;

            Region r = _old.Clone();
            r.Intersect(region);
            _g.Clip = r;
            r.Dispose();
        }

        public void Dispose()
        {
            _g.Clip = _old;
            _old.Dispose();
        }
    }
}
