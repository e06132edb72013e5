/*
 * Declares a three-dimensional kernel size and an abstract image-to-image filter base that keeps
 * its kernel settings in a cloneable parameter set. Parameters copies on both get and set, so
 * edits to a returned set take effect only after it is assigned back.
 */
using GUILibrary;
using System;

namespace ImageProcessing {
    #region struct Size3D
    public struct Size3D {
        public Size3D(int width,int height,int depth) {
            Width = width;
            Height = height;
            Depth = depth;
        }

        public int Width;
        public int Height;
        public int Depth;
    }
    #endregion

    #region KernelFilter
    public abstract class KernelFilter : ImageToImageFilter {
        #region ParameterSet nested Class
        public class ParameterSet : ICloneable {
            public ParameterSet() {
                // Depth 1 makes the default kernel a flat 5 by 5 window.
                Size3D defaultSize3D = new Size3D(5,5,1);
                KernelSize3D = defaultSize3D;
                KernelShape = EKernelShape.eSphere;
                Iterations = 1;
                WeightFactor = 1.0;
            }
            public virtual object Clone() {
                ParameterSet newObject = null;
                newObject = new ParameterSet();
                // Size3D is a struct, so this assignment copies it and the clone shares no state.
                newObject.KernelSize3D = KernelSize3D;
                newObject.KernelShape = KernelShape;
                newObject.Iterations = Iterations;
                newObject.WeightFactor = WeightFactor;
                object b = newObject;
                return b;
            }

            public Size3D KernelSize3D;
            public EKernelShape KernelShape;
            public int Iterations;
            public double WeightFactor;
        }
        #endregion

        #region Constructor
        public KernelFilter() {
        }
        #endregion

        #region Properties
        public ParameterSet Parameters {
            get {
                // m_Parameters must be non-null here; the clone keeps callers from editing filter
                // state in place.
                ParameterSet newParameters = (ParameterSet)m_Parameters.Clone();
                return newParameters;
            }
            set {
                // value must be non-null; later edits to the caller's object do not reach the
                // filter.
                m_Parameters = (ParameterSet)value.Clone();
            }
        }
        #endregion

        #region Data Members
        protected ParameterSet m_Parameters;
        #endregion

    }
    #endregion
}
