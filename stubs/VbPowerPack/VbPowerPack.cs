// Stand-in for VbPowerPack, the third-party WinForms control library that both programs use and that no
// package registry serves. Only the members the programs call: a Panel that paints the gradient set in Blend.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VbPowerPack
{
    public enum BlendStyle
    {
        Horizontal = 0,
        Vertical = 1,
        ForwardDiagonal = 2,
        BackwardDiagonal = 3,
        FillHorizontal = 4
    }

    public class BlendFill
    {
        public BlendFill(BlendStyle style, Color startColor, Color finishColor)
        {
            Style = style;
            StartColor = startColor;
            FinishColor = finishColor;
        }

        public BlendStyle Style { get; }
        public Color StartColor { get; }
        public Color FinishColor { get; }

        public Brush CreateBrush(Rectangle bounds)
        {
            LinearGradientMode mode = Style == BlendStyle.Vertical ? LinearGradientMode.Vertical
                : Style == BlendStyle.ForwardDiagonal ? LinearGradientMode.ForwardDiagonal
                : Style == BlendStyle.BackwardDiagonal ? LinearGradientMode.BackwardDiagonal
                : LinearGradientMode.Horizontal;
            var brush = new LinearGradientBrush(bounds, StartColor, FinishColor, mode);
            if (Style == BlendStyle.FillHorizontal)
            {
                brush.SetBlendTriangularShape(0.5f);
            }
            return brush;
        }
    }

    public class BlendPanel : Panel
    {
        private BlendFill m_oBlend = new BlendFill(BlendStyle.Horizontal, SystemColors.Control, SystemColors.Control);

        public BlendPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public BlendFill Blend
        {
            get { return m_oBlend; }
            set { m_oBlend = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle bounds = ClientRectangle;
            if (bounds.Width <= 0 || bounds.Height <= 0 || m_oBlend == null)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (Brush brush = m_oBlend.CreateBrush(bounds))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
        }
    }
}
