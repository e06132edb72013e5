/*
 * Draws colocalisation guides over a scatterplot control from a filter parameter set whose values
 * are fractions of the control size. It draws a background ellipse centred on the bottom-left
 * corner and one threshold line per channel that starts on that ellipse. Assigning FilterParams
 * repaints at once.
 */
using System;
using System.Drawing;
using SoftwarePatterns;
using ImageProcessing;


namespace Viewer.Decorator
{
    public class DecoratorColocParameters : BDecorator
    {
       
        ImageProcessing.ScatterplotFilter.ParameterSet m_FilterParams;


        public DecoratorColocParameters(ViewerDisplayImage associatedControl)
            : base(associatedControl)
        {
            m_FilterParams = new ImageProcessing.ScatterplotFilter.ParameterSet();
        }
        public ImageProcessing.ScatterplotFilter.ParameterSet FilterParams
        {
            set { m_FilterParams = value; m_AssociatedControl.Invalidate(); m_AssociatedControl.Update(); }
        }

        public override void OnDecoratorPaint(Object sender, Graphics g)
        {
            base.OnDecoratorPaint(sender, g);
            Pen p = new Pen(Color.White, 1);
            // Background fractions become pixel radii. For example, 0.1 on a 256-pixel-wide
            // control gives bgx 25.6 and an ellipse 51 pixels wide.
            double bgx = m_FilterParams.BackgroundChannel0 * m_AssociatedControl.Width;
            double bgy = m_FilterParams.BackgroundChannel1 * m_AssociatedControl.Height;
            Size bgsize =new Size((int)(bgx*2), (int)(bgy*2));
            g.DrawEllipse(p, -bgsize.Width/2, m_AssociatedControl.Height-bgsize.Height/2, bgsize.Width, bgsize.Height);
            double k=0;
            // k solves x²/bgx² + (ThresholdChannel0·x)²/bgy² = 1. That is the x where the line of
            // that slope, drawn up from the corner, leaves the ellipse. k stays 0 when either
            // radius is 0, so the line then starts at the corner.
            if (bgx!=0 && bgy!=0)
                k=bgx*bgy/Math.Sqrt(bgy*bgy+m_FilterParams.ThresholdChannel0*m_FilterParams.ThresholdChannel0*bgx*bgx);
            g.DrawLine(p, (int)k, m_AssociatedControl.Height-(int)(m_FilterParams.ThresholdChannel0*k),
                    m_AssociatedControl.Width, (int)((1-m_FilterParams.ThresholdChannel0)*m_AssociatedControl.Height));
            double k2 = 0;
            // k2 is the matching height along the line x = ThresholdChannel1·y, measured up from
            // the bottom edge.
            if (bgx != 0 && bgy != 0)
                k2=bgx*bgy/Math.Sqrt(bgx*bgx+m_FilterParams.ThresholdChannel1*m_FilterParams.ThresholdChannel1*bgy*bgy);
            g.DrawLine(p, (int)(m_FilterParams.ThresholdChannel1*k2)-1, m_AssociatedControl.Height-(int)k2, 
                (int)(m_FilterParams.ThresholdChannel1*m_AssociatedControl.Width)-1, 0);
        }
    }

}
