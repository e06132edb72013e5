/*
 * Presents a one-dimensional DataContainer image as an IGraph and reads sample values straight out
 * of image memory through unsafe pointers. A graph either wraps an existing image or copies
 * another IGraph into a new image that stores each sample as a value/axis pair of doubles.
 * SetImage caches the descriptions and takes a memory lock. GetValue and GetValueRange then share
 * one 1 MiB memory window, which SetPointer moves whenever a read falls outside it. Dispose
 * releases the window, the lock and a DMImage.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using SoftwarePatterns;
using TaldeVel;

namespace CommonDataStructures 
{
	/// <summary>
	/// IGraph implementaion of the DataContainers
	/// because of the intention to export test measurement
	/// into a data Container IGraph this class is able to
	/// wrap DataContainer terminology to IGraph's one.
	/// 
	/// </summary>
	public class DataContainerGraph : IGraph, IDisposable
	{
		//Image reference
		private IImage m_Image;
		public IImage Image
		{
			get{return m_Image;}
		}
		/// <summary>
		/// Size of the memory window in bytes (1 MiB). Window starts are aligned down to multiples
		/// of it.
		/// </summary>
		private ulong m_MemAccesGranularity = 1024u * 1024u;
		/// <summary>
		/// GetMemory in chunks of 1 MByte
		/// </summary>
		private MemoryAccess m_MA;
		/// <summary>
		/// m_Image has memory lock to avoid recovery
		/// while plotting
		/// </summary>
		private MemoryLock	m_Lock;
		/// <summary>
		/// Cached by UpdateImage. Channel 0 holds the sample values, and dimension 0 gives count,
		/// stride, origin and length for every lookup.
		/// </summary>
		private DMImageDescription m_ImgDesc;
		private DMChannelDescription m_Chan0;
		private DMDimensionDescription m_Dim0;
		/// <summary>
		/// Pointer to data
		/// </summary>
		private IntPtr m_Pointer;	
		/// <summary>
		/// Offset of Pointer watching from data start
		/// </summary>
		private ulong m_LocalOffset;
		/// <summary>
		/// Unit of physical value
		/// </summary>
		private string m_Unit = "";
		/// <summary>
		/// Label of the graph
		/// </summary>
		private string m_Label = "";
		/// <summary>
		/// If a set of graphs is working, this graph can
		/// be disabled while working without removing this
		/// graph object from the graph set
		/// </summary>
		private bool m_Selected = true;	// always plot
		private DataContainerAxis m_Axis;
		private bool m_IsDisposed;
		/// <summary>
		/// When a debugger is attached, the creating call stack is kept in CallStck. A DMImage is
		/// looked up again through the factory by its element ID, and the returned object is used
		/// in place of the argument.
		/// </summary>
		public DataContainerGraph( IImage Image )
		{
			if( Debugger.IsAttached )
			{
				StackTrace stackTrace = new StackTrace( true );
				CallStck = stackTrace.ToString();
			}
			if( Image is DMImage )
			{
				Image = DataContainerClient.Instance().GetFactory().GetElement( (Image as DMImage).GetElementID() ) as DMImage;
			}
			SetImage( Image );
		}
		/// <summary>
		/// create a dataContainer from the given graph
		/// </summary>
		/// <param name="Other"></param>
		public DataContainerGraph( IGraph Other )
		{
			StackTrace stackTrace;
			if( Debugger.IsAttached ){
				stackTrace = new StackTrace( true );
				CallStck = stackTrace.ToString();
			}
			DataContainerGraph Dcg = Other as DataContainerGraph;
			DMImage img = null;
			// The copy uses two 64-bit float channels interleaved per element: value at byte
			// offset 0 and axis at offset 8, with a 16-byte stride. So element i's value sits at
			// byte 16*i and its axis at 16*i+8.
			DMImageDescription pParent = new DMImageDescription();
			DMChannelDescription pChannel = new DMChannelDescription();
		
			pChannel.DataType = EDataType.eFloat;
			pChannel.Min = pChannel.Max = 0;
			pChannel.MemoryOffset.BitInc = 0;
			pChannel.MemoryOffset.BytesInc = 0;
			pChannel.Resolution = 64;
			pChannel.ChannelTag = EChannelTag.eChan_none;
			pChannel.NameOfMeasuredQuantity = Other.Label;
			pParent.AddChannelDescription( pChannel, false );
			pChannel.MemoryOffset.BitInc = 0;
			pChannel.MemoryOffset.BytesInc = 8;
			pParent.AddChannelDescription( pChannel, false );
			// dimension
			DMDimensionDescription pDim = new DMDimensionDescription();
			// An empty source still yields a one-element image; nothing is written into it and
			// Origin and Length keep their defaults.
			pDim.NumberOfElements = Other.Count;
			if( pDim.NumberOfElements == 0 ) 
				pDim.NumberOfElements = 1;
			pDim.MemoryIncrement.BitInc = 0;
			pDim.MemoryIncrement.BytesInc = 16;
			if( Other.Count > 0 )
			{
				// Origin is the first axis value and Length the span to the last one, e.g. axis
				// values 2..12 give Origin 2 and Length 10.
				pDim.Origin = Other.GetPhysValAt( 0 ).AxisValue;
				pDim.Length = Other.GetPhysValAt( Other.Count - 1 ).AxisValue - pDim.Origin;
			}
			pDim.Unit = Other.Axis.Unit;
			pDim.DimID = EDimIdentifier.eDim_x;
			pParent.AddDimDescription( pDim, false );
			img = DMImage.CreateNewImage( "Graph", "DCGraph", pParent );
			// set x, f(x) values
			MemoryAccess lma = img.GetMemory( true );
			unsafe
			{
				double* pAxisValue;
				double* pValue;
				uint i;
				// pMem walks the value slots and pAxisMem the axis slots 8 bytes further on; both
				// advance by the 16-byte stride per element.
				byte* pMem = (byte*)lma.GetMemoryPtr();
				byte* pAxisMem = pMem + 8;
				for( i = 0; i < Other.Count; ++i )
				{
					pValue = (double*)pMem;
					pAxisValue = (double*)pAxisMem;
					PhysicalGraphValue pgv = Other.GetPhysValAt( i );
					*pValue = pgv.Value;
					*pAxisValue = pgv.AxisValue;
					pMem += pDim.MemoryIncrement.BytesInc;
					pAxisMem += pDim.MemoryIncrement.BytesInc;
				}
			}
			lma.Dispose();
			SetImage( img );
		}
		~DataContainerGraph()
		{
		}
		/// <summary>
		/// Binds the graph to an image: rebuilds the axis, takes a memory lock held until Dispose,
		/// refreshes the cached descriptions and drops any window, so the next read maps a fresh
		/// one.
		/// </summary>
		private void SetImage( IImage Image )
		{
			m_Image = Image;
			m_Axis = new DataContainerAxis( m_Image );
			m_Lock = m_Image.LockMemory( false );
			UpdateImage();
			if( m_MA != null ) m_MA.Dispose();
			m_MA = null;
			m_Pointer = new IntPtr( 0 );
		}
		public bool IsDisposed{ get{ return m_IsDisposed; } }
		private void UpdateImage()
		{
			m_ImgDesc = m_Image.GetImageDescription();
			m_Chan0 = m_ImgDesc.GetChannelDescription( 0 );
			m_Unit = m_Chan0.Unit;
			m_Label = m_Chan0.NameOfMeasuredQuantity;
			m_Dim0 = m_ImgDesc.GetDimDescription( 0 );
		}
		/// <summary>
		/// Reads one sample as an axis/value pair; an index at or past NumberOfElements throws. The
		/// byte offset is stride times index, e.g. stride 16 and index 3 give 48.
		/// </summary>
		private void GetValue( uint Index, out double Axis, out double Value )
		{
			Axis = 0;
			Value = 0;
			if( Index >= m_Dim0.NumberOfElements )
				throw new Exception( "index out of range" );
			UInt64 Offset = 0, AxisOffset = 0;
			Offset = m_Dim0.MemoryIncrement.BytesInc * Index;
			bool bNoAxisChannel = m_ImgDesc.NumberOfChannels < 2;
			if( bNoAxisChannel )
			{
				// Without an axis channel the axis is linear: Origin 0, Length 10 and 11 elements
				// give step 1, so index 3 maps to axis 3. A single element gives step 0.
				double inc = 0;
				if( m_Dim0.NumberOfElements > 1 )
					inc = m_Dim0.Length / ( m_Dim0.NumberOfElements - 1 );
				Axis = m_Dim0.Origin + Index * inc;
			}
			else
				AxisOffset = m_ImgDesc.GetChannelDescription( 1 ).MemoryOffset.BytesInc;
			// Verify and alloc pointer
			bool ze = null == m_MA;
			// The window is reused only if it exists, starts at or before Offset, and Offset lies
			// less than one granularity past its start. Otherwise SetPointer maps the window that
			// contains Offset.
			bool ab2 = m_LocalOffset <= Offset;
			bool ab3 = Offset - m_LocalOffset < m_MemAccesGranularity;
			if( false == ( ze == false && ab2 && ab3 ) )
				SetPointer( Offset );
			unsafe
			{
				byte* pMem = (byte*)m_Pointer.ToPointer();
				pMem += Offset - m_LocalOffset;
				if( m_Chan0.DataType == EDataType.eFloat )
				{
					// With an axis channel, both numbers come from the same element. Resolutions
					// other than 32 or 64 leave Value at 0.
					switch( m_Chan0.Resolution )
					{
						case 64:
							Value = *( (double*)pMem );
							if( !bNoAxisChannel )
							{
								Axis = *( (double*)( pMem + AxisOffset ) );
								return;
							}
							break;
						case 32:
							Value = *( (float*)pMem );
							if( !bNoAxisChannel )
							{
								Axis = *( (float*)( pMem + AxisOffset ) );
								return;
							}
							break;
					}
					return;
				}
				if( m_Chan0.DataType == EDataType.eInteger )
				{
					// Integer samples are read unsigned and scaled onto channel 0's Min..Max. With
					// 8 bits the range is 255, so raw 51 with Min 0 and Max 10 gives 2. Only the
					// value is read here.
					switch( m_Chan0.Resolution )
					{
						case 8:
							Value = *( (byte*)pMem );
							break;
						case 16:
							Value = *( (UInt16*)pMem );
							break;
						case 32:
							Value = *( (UInt32*)pMem );
							break;
					}
					double range = ( 1L << (int)(m_Chan0.Resolution) ) - 1;
					Value = m_Chan0.Min + Value / range * ( m_Chan0.Max - m_Chan0.Min );
					return;
				}
			}
		}
		private void SetPointer( UInt64 Offset )
		{
			// The window starts at Offset rounded down to a granularity multiple and is shortened
			// near the end of image memory. For example, Offset 2,500,000 gives start 2,097,152.
			// The previous access is disposed first, and the image must be a DMImage.
			UInt64 chunk = Offset / m_MemAccesGranularity;
			m_LocalOffset = chunk * m_MemAccesGranularity;
			UInt64 size = m_Image.GetMemorySize() - m_LocalOffset;
			if( size > m_MemAccesGranularity ) size = m_MemAccesGranularity;
			if( m_MA != null )
			{
				m_MA.Dispose();
				m_MA = null;
			}
			m_MA = ( (DMImage)m_Image ).GetMemory( m_LocalOffset, size, true );
			unsafe { m_Pointer = new IntPtr( m_MA.GetMemoryPtr() ); }
		}
		#region IGraph Members
		public bool GetBounds(out double xmin,out double ymin,out double xmax,out double ymax)
		{
			xmin = m_Axis.Min;
			xmax = m_Axis.Max;
			ymin = m_Chan0.Min;
			ymax = m_Chan0.Max;
			return true;
		}
		/// <summary>
		/// Returns plot points for axis values from MinAxis to MaxAxis, and null for images with an
		/// axis channel, since positions here come from Origin and the linear step. Long ranges are
		/// cut into buckets, and each bucket emits its minimum and its maximum so that peaks
		/// survive decimation.
		/// </summary>
		public PointF[] GetValueRange( double MinAxis, double MaxAxis, bool bLastAndNext, int WantedNumberOfValues )
		{
			if( m_ImgDesc.NumberOfChannels > 1 ) return null;
			double inc = 0;
			if( m_Dim0.NumberOfElements > 1 )
				inc = m_Dim0.Length / ( m_Dim0.NumberOfElements - 1 );
			double dMin = ( MinAxis - m_Dim0.Origin ) / inc;
			// Truncated index bounds are widened by one sample on each side and clamped. With step
			// 1 and Origin 0, MinAxis 4.5 and MaxAxis 7.2 give indices 3..8; a range wholly
			// outside the data returns an empty array.
			Int64 iMin = (Int64)dMin - 1;
			if( iMin < 0 ) iMin = 0;
			double dMax = ( MaxAxis - m_Dim0.Origin ) / inc;
			Int64 iMax = (Int64)dMax + 1;
			if( iMax >= (Int64)m_Dim0.NumberOfElements ) iMax = (Int64)m_Dim0.NumberOfElements - 1;
			bool bRange = true;
			bRange &= iMin < (Int64)m_Dim0.NumberOfElements;
			bRange &= iMax >= 0;

			if( bRange == false ) return new PointF[0];

			long nMaxValues = iMax - iMin + 1;
			double skip = 1;
			// Non-positive or excessive requests take all values, and decimation happens only when
			// at most half are wanted. From 1000 values, asking for 600 returns all 1000; asking
			// for 100 sets skip to 10 and returns 200 points.
			if( WantedNumberOfValues <= 0 ) WantedNumberOfValues = (int)nMaxValues;
			if( WantedNumberOfValues > nMaxValues ) WantedNumberOfValues = (int)nMaxValues;
			if( WantedNumberOfValues * 2 > nMaxValues ) WantedNumberOfValues = (int)nMaxValues;
			bool bSkip = false;
			if( nMaxValues > WantedNumberOfValues )
			{
				skip = (double)nMaxValues / WantedNumberOfValues;
				bSkip = true;
			}
			long MaxPerChunk = 1024 * 1024;
			// Caps the samples read per bucket; e.g. 100 wanted values allow at most 10,485.
			long ValuesPerBytesAccess = MaxPerChunk / WantedNumberOfValues;
			PointF[] pfRet;
			if( bSkip )
				pfRet = new PointF[WantedNumberOfValues * 2];
			else
				pfRet = new PointF[WantedNumberOfValues];
			int nOutput = 0;
			for( int i = 0; i < WantedNumberOfValues; i++ )
			{
				// Bucket i runs from iMin + i*skip up to, but not including, iMin + (i+1)*skip,
				// both clamped to iMax. Without decimation it is the single index iMin + i.
				Int64 iStartOrgIndex = iMin + (Int64)( i * skip );
				if( iStartOrgIndex > iMax ) iStartOrgIndex = iMax;
				Int64 nMax = 1;
				if( bSkip ) 
				{
					Int64 iEndOrgIndex = iMin + (Int64)( ( i + 1 ) * skip );
					if( iEndOrgIndex > iMax ) iEndOrgIndex = iMax;
					nMax = iEndOrgIndex - iStartOrgIndex;
					nMax = Math.Max( nMax, 1 );
					if( nMax > ValuesPerBytesAccess ) nMax = ValuesPerBytesAccess;
				}
				double AccAxisValue = 0;
				double Max = 0;
				double Min = 0;
				double MaxValueAxis = 0, MinValueAxis = 0;
				for( Int64 j = 0; j < nMax; j++ )
				{
					UInt64 Offset = m_Dim0.MemoryIncrement.BytesInc * (UInt64)( iStartOrgIndex + j ); 
					// Verify and alloc pointer
					bool ze = m_Pointer == new IntPtr( 0 );
					ze |= null == m_MA;
					bool ab2 = m_LocalOffset <= Offset;
					bool ab3 = Offset - m_LocalOffset < m_MemAccesGranularity;
					if( false == ( ze == false && ab2 && ab3 ) ) SetPointer( Offset );
					unsafe
					{
						byte* pMem = (byte*)m_Pointer.ToPointer();
						pMem += Offset - m_LocalOffset;
						double Value = 0;
						double AxisValue = m_Dim0.Origin + ( iStartOrgIndex + j ) * inc;
						if( m_Chan0.DataType == EDataType.eFloat )
						{
							switch( m_Chan0.Resolution )
							{
								case 32:
									Value = *( (float*)pMem );
									break;
								case 64:
									Value = *( (double*)pMem );
									break;
							}
						}
						else if( m_Chan0.DataType == EDataType.eInteger )
						{
							switch( m_Chan0.Resolution )
							{
								case 8:
									Value = *( (byte*)pMem );
									break;
								case 16:
									Value = *( (UInt16*)pMem );
									break;
								case 32:
									Value = *( (UInt32*)pMem );
									break;
							}
							double range = ( 1L << (int)(m_Chan0.Resolution) ) - 1;
							Value = m_Chan0.Min + Value / range * ( m_Chan0.Max - m_Chan0.Min );
						}
						// The first sample seeds Min and Max; later samples update them and the
						// axis position where each extreme occurred.
						if( j == 0 )
						{
							Min = Max = Value;
							MinValueAxis = MaxValueAxis = AxisValue;
						}
						else
						{
							if( Min > Value )
							{
								Min = Value;
								MinValueAxis = AxisValue;
							}
							if( Max < Value )
							{
								Max = Value;
								MaxValueAxis = AxisValue;
							}
						}
						AccAxisValue += AxisValue;
					}
				}
				// swap min/max
				if( MinValueAxis > MaxValueAxis )
				{
					// The swap puts whichever extreme occurs earlier on the axis into Min, so the
					// pair below is emitted in axis order.
					double temp = Max;
					Max = Min;
					Min = temp;
				}

				// Both points of a bucket share its mean axis position; e.g. samples at axis
				// 10..19 are plotted at 14.5.
				AccAxisValue /= nMax;
				PointF Current;
				Current = new PointF( (float)AccAxisValue, (float)Min );
				pfRet[nOutput++] = Current;
				if( bSkip )
				{
					Current = new PointF( (float)AccAxisValue, (float)Max );
					pfRet[nOutput++] = Current;
				}
			}
			return pfRet;
		}
		/// <summary>
		/// If a set of graphs is working, this graph can
		/// be disabled while working without removing this
		/// graph object from the graph set
		/// </summary>
		public bool Selected
		{
			get{return m_Selected;}
			set{ m_Selected = value; }
		}
		public IAxis Axis
		{
			get{return m_Axis;}
		}
		/// <summary>
		/// AxisIndex is the requested index itself; the axis value read by GetValue is discarded.
		/// </summary>
		public GraphValue this[uint index]
		{		
			get
			{
				double axis, value;
				GetValue( index, out axis, out value );
				return new GraphValue{ AxisIndex = index, Value = value };
			}
		}
		/// <summary>
		/// Unit of physical value
		/// </summary>
		public string Unit
		{
			get{ return m_Unit; }
			set{ m_Unit = value; }
		}
		/// <summary>
		/// Label of the graph
		/// </summary>
		public string Label
		{
			get{ return m_Label; }
		}
		public uint Count
		{
			get
			{
				return (uint)m_Dim0.NumberOfElements;
			}
		}
		private string CallStck;
		public PhysicalGraphValue GetPhysValAt(uint Index)
		{
			double axis,value;
			GetValue( Index, out axis, out value );
			return new PhysicalGraphValue{ Value = value, AxisValue = axis, PauseAfter = false };
		}
		public PointF GetPhysPointFValAt(uint Index)
		{
			double axis,value;
			GetValue( Index, out axis, out value );
			return new PointF( (float)axis, (float)value );
		}
		public PhysicalGraphValue GetGraphValueByAxisIndex( uint iAxisIndex )
		{
			return new PhysicalGraphValue();
		}
		#endregion
		#region IDisposable Members
		public void Dispose()
		{
			// The window and the lock are released before a DMImage is disposed; only then is the
			// graph flagged as disposed.
			if( m_MA != null ) m_MA.Dispose();
			m_MA = null;
			if( m_Lock != null ) m_Lock.Dispose();
			m_Lock = null;
			if( m_Image is DMImage )
				(m_Image as DMImage).Dispose();
			m_IsDisposed = true;
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
