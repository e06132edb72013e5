/*
 * Holds the settings of a topography filter behind copy-on-get and copy-on-set access. Output is
 * regenerated on every update, because UpdateOutputData hands straight to GenerateOutputData.
 */
using System;
using System.Runtime.InteropServices;
using TaldeVel;
using TaldeVel.UnManaged;

namespace ImageProcessing
{
public partial class TopoFilter : ImageToImageFilter, IDisposable
{
    public class ParameterSet : ICloneable
    {
        public int Operation = 0;
        public int Threshold = 120;
        public bool resize = false;
        public bool invert = false;
        public ParameterSet()
        {
        }

        /// <summary>
        /// Copies the four fields one by one, so any new field has to be added here as well.
        /// </summary>
        public virtual object Clone()
        {
            ParameterSet newParams = null;
            newParams = new ParameterSet();
            newParams.Operation = Operation;
            newParams.Threshold = Threshold;
            newParams.resize = resize;
            newParams.invert = invert;
            return newParams;
        }
    }
    protected ParameterSet m_Parameters;
    public ParameterSet Parameters
    {
        get { ParameterSet parameters = (ParameterSet)m_Parameters.Clone(); return parameters; }
        set
        {
            // Stores a copy and raises no parameters-changed notification.
            m_Parameters = (ParameterSet)value.Clone();
 
        }
    }
    public override void UpdateOutputData()
    {
        GenerateOutputData();
    }
    protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
    {
        if (disposing)
        {
            // Only the explicit Dispose path releases resources; a false flag does nothing.
            ReleaseResources();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
}
