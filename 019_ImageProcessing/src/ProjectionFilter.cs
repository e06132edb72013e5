/*
 * Holds settings for projecting image data and builds the description of the output images, with
 * native work reached through the unmanaged filter pointer. The settings live in a ParameterSet
 * that is cloned on every read and write of Parameters. CreateOutputImageDescription resizes the X
 * and Y dimensions of a cloned input description, lays out the channels and adds a frame-index
 * dimension running from the start angle to the end angle. ResetAnimation and AddAnimationPoint
 * pass the animation path to the native wrapper. FrameCompleted takes handlers that receive a
 * frame index.
 */
using System;
using GUILibrary;
using CommonDataStructures;
using LCSImagingWrapper;
using TaldeVel;

namespace ImageProcessing
{
	public partial class ProjectionFilter : ImageToImageFilter, System.IDisposable
	{
		public class ParameterSet : System.ICloneable
		{
			public Rotation3D				ViewingAngle		= new Rotation3D(0,0,0);
			public Rotation3D				EndRotation			= new Rotation3D(0,0,0);
			public EProjectionMethod        ProjectionMethod	= EProjectionMethod.eMaximum;
			public double					SliceThickness		= 1;
			public bool						CreateMovie			= false;
			public int						FrameCount			= 1;
			public double					Transparency		= 0.9;
			public int						Threshold			= 10;
			public int						HCCChannelIndex		= 0;
			public int						StereoProjectionChannel = 0;
			public bool						StereoOn			= false;
			public double					StereoEyeAngle		= 10;

			public ParameterSet()
			{
			}

			#region  ICloneable Members 

			/// <summary>
			/// This is a field-by-field copy, so any new field must be added here as well, or
			/// clones will reset it to its default.
			/// </summary>
			public virtual object Clone()
			{
				ParameterSet clone = null;
				clone = new ParameterSet();
				clone.ViewingAngle			 = this.ViewingAngle;
				clone.ProjectionMethod		 = this.ProjectionMethod;
				clone.EndRotation			 = this.EndRotation;
				clone.SliceThickness		 = this.SliceThickness;
				clone.CreateMovie			 = this.CreateMovie;
				clone.FrameCount			 = this.FrameCount;
				clone.Transparency			 = this.Transparency;
				clone.Threshold				 = this.Threshold;
				clone.HCCChannelIndex		 = this.HCCChannelIndex;
				clone.StereoProjectionChannel = this.StereoProjectionChannel;
				clone.StereoOn				 = this.StereoOn;
				clone.StereoEyeAngle		 = this.StereoEyeAngle;
				return clone;
			}

			#endregion
		}

		public delegate void FrameCompletedHandler(Int32 frameIndex);

		public event FrameCompletedHandler FrameCompleted;

		protected ParameterSet				 m_Parameters;

		public static void ClearSplittedImageCache()
		{
			Module1.ClearSplittedImageCache();
		}


		#region  Constructors
		
		public ProjectionFilter()
		{
			m_Parameters = new ParameterSet();
		}

		#endregion


		#region Properties
		public ParameterSet Parameters
		{
			get
			{
				ParameterSet newSet = (ParameterSet)m_Parameters.Clone();
				return newSet;
			}
			set
			{
				m_Parameters = (ParameterSet)value.Clone() ;
			}
		}

		private DMImageDescription CreateOutputImageDescription(DMImageDescription pInputDesc, Int32 frameCount, Int32 xMax, Int32 yMax, double startAngle, double endAngle)
		{
			DMImageDescription dstDesc		= null;
			DMDimensionDescription xFrameDim = null;

			dstDesc = pInputDesc.Clone() as DMImageDescription;

			dstDesc.GetDimDescription(0).NumberOfElements = (ulong)xMax;
			dstDesc.GetDimDescription(1).NumberOfElements = (ulong)yMax;

			// Rows are packed without padding: the Y increment is xMax times the X increment.
			dstDesc.GetDimDescription(1).MemoryIncrement.BytesInc = ((ulong)xMax) * dstDesc.GetDimDescription(0).MemoryIncrement.BytesInc;

			xFrameDim = new DMDimensionDescription();
			xFrameDim.DimID                      = EDimIdentifier.eFrameIndex;
			xFrameDim.NumberOfElements           = (ulong)frameCount;
			xFrameDim.Origin                     = startAngle;
			// Length is the angle span; a start of 0 and an end of 360 give 360 degrees spread
			// over frameCount frames.
			xFrameDim.Length                     = endAngle - startAngle;
			xFrameDim.Unit                       = "°";

			//write data about channel offset number in MemoryIncrement to be used later
			//if hcc-coded image, channel offset must be set similarly for every channel
			//as later all are needed in one channel only!
			if (m_Parameters.ProjectionMethod == EProjectionMethod.eHeightColorCoded)
			{
				//correct channel memory offset for padding
				ulong padding = dstDesc.GetDimDescription(1).MemoryIncrement.BytesInc % 4;
				// Height-colour-coded output keeps the cloned channel offsets and pads each row to
				// a multiple of 4 bytes, so a 101-byte row becomes 104. The frame increment is
				// then one padded plane.
				if (padding != 0)
				{
					dstDesc.GetDimDescription(1).MemoryIncrement.BytesInc += (4 - padding);
				}

				ulong memInc = dstDesc.GetDimDescription(1).MemoryIncrement.BytesInc * dstDesc.GetDimDescription(1).NumberOfElements;
				xFrameDim.MemoryIncrement.BytesInc = memInc;
			}
			else
			{
				// Otherwise channels are stored plane after plane inside each frame. With 2
				// channels, 100 columns of 2 bytes and 50 rows, a plane is 10000 bytes, the
				// channel offsets are 0 and 10000, and each frame takes 20000 bytes.
				ulong memInc = dstDesc.GetDimDescription(1).MemoryIncrement.BytesInc * dstDesc.GetDimDescription(1).NumberOfElements;
				for (Int32 i = 0; i < dstDesc.NumberOfChannels; ++i)
				{
					dstDesc.GetChannelDescription(i).MemoryOffset.BytesInc = (ulong) i * memInc;
				}
				xFrameDim.MemoryIncrement.BytesInc = (ulong)memInc * (ulong)dstDesc.NumberOfChannels;
			}

			dstDesc.AddDimDescription(xFrameDim, true);
			return dstDesc;
		}

		#endregion

		#region  Methods
		public void ResetAnimation()
		{
			unsafe
			{
				// Both animation calls reinterpret m_pUnmanagedFilter as a
				// CProjectionFilterWrapper pointer, so it must point at such an object.
				CProjectionFilterWrapper* wrapper = (CProjectionFilterWrapper*)m_pUnmanagedFilter;

				Module1.ResetAnimation(wrapper);
			}
		}

		public void AddAnimationPoint(Rotation3D Rot)
		{
			unsafe
			{
				CProjectionFilterWrapper* wrapper = (CProjectionFilterWrapper*)m_pUnmanagedFilter;

				Module1.AddAnimationPoint(wrapper, Rot.X, Rot.Y, Rot.Z);
			}
		}

		public override void UpdateOutputData()
		{
			GenerateOutputData();
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseFilter();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
