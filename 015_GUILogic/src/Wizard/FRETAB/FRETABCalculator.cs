/*
 * Computes acceptor-bleaching FRET results per region of interest and stores them in the shared
 * quantification results. The constructor registers the viewer input element, the ROI set and the
 * calculation-enabled flag with an observer and calculates once; later changes rerun Calculate
 * unless calculation is disabled. Calculate gets a pre and a post image through CheckInputImages
 * and splits each into channel 0 and channel 1 planes with GetSubImage. It measures the ROI means
 * and writes one FRETABTable per area ROI. Every result object it creates is kept in
 * resultTableObjects and disposed on the next run, on failure or in Dispose.
 */
using System;
using System.Collections;	
using CommonDataStructures;
using GUISubject;
using TaldeVel;
using SoftwarePatterns;
using Quantification;

namespace GUILogic.Wizard.FRETAB
{
	/// <summary>
	/// Calculates the result table for the FRET AB wizard.
	/// </summary>
	public class FRETABCalculator : IDisposable
	{
		#region members
		private readonly CalculatorSourceData resourceInfoData;

		private QuantificationResults results;
		private IObserver observer;

		private DMImage currentImagePre;
		private DMImage currentImagePost;

		/// <summary>
		/// Result objects owned by this calculator; ClearResults disposes and empties them before a
		/// new set is built.
		/// </summary>
		private readonly ArrayList resultTableObjects = new ArrayList();
		#endregion members

		#region constructor / destructor
		public FRETABCalculator( CalculatorSourceData resourceInfoDataVal, QuantificationResults resultsVal )
		{
			results = resultsVal;
			resourceInfoData = resourceInfoDataVal;
			observer = SubjectManager.CreateObserver( this.GetType().ToString() );

			observer.Register( resourceInfoData.ViewerInputElementID );
			observer.Register( resourceInfoData.ROISetEntry );
			observer.Register( resourceInfoData.CalculationEnabledEntry);
			observer.UpdateEvent += new ObserverUpdateHandler( ObserverUpdateEvent );
			// Calculates at once, without consulting the calculation-enabled flag that
			// ObserverUpdateEvent checks.
			Calculate();
		}

		/// <summary>
		/// ClearResults still works after results is set to null, because it touches only the owned
		/// list.
		/// </summary>
		public void Dispose()
		{
			if (currentImagePre != null) currentImagePre.Dispose();
			currentImagePre = null;
			if (currentImagePost != null) currentImagePost.Dispose();
			currentImagePost = null;
			if (observer != null) observer.Dispose();
			observer = null;
			results = null;
			ClearResults();
		}
		#endregion constructor / destructor

		/// <summary>
		/// The series is the viewer's element if it is a collection, else that element's parent.
		/// The first child image with at least two channels becomes pre and the last such child
		/// becomes post; children failing the test are disposed at once. Returns false when the
		/// element, the series or a suitable image is missing, when only one such image exists, or
		/// on any exception.
		/// </summary>
		private bool CheckInputImages()
		{
			try
			{
				if (currentImagePre != null) currentImagePre.Dispose();
				// Pre and post may be the same instance, so it is disposed only once.
				if (currentImagePost != null && currentImagePost != currentImagePre) currentImagePost.Dispose();
				currentImagePre = currentImagePost = null;
				int viewerInputElementID = (int)resourceInfoData.ViewerInputElementID.Get();

				DMObject dMObject = DataManager.Instance.Factory.GetElement( viewerInputElementID );
				if (dMObject == null)
					return false;

				DMCollection DMSeries = null;
				if (dMObject is DMCollection)
				{
					DMSeries = dMObject as DMCollection;
				}
				else
				{
					dMObject = dMObject.GetParentElement();
					if (dMObject is DMCollection)
						DMSeries = dMObject as DMCollection;
				}
				if (DMSeries == null) return false;
				ArrayList children = DMSeries.GetChildrenInfo();
				foreach (DMObjectChildInfo childInfo in children)
				{
					DMImage child = DataManager.RetrieveImage(childInfo.ElementID);
					if (child != null)
					{
						if (child.GetImageDescription().NumberOfChannels >= 2)
						{
							currentImagePre = child;
							break;
						}
						child.Dispose();
					}
				}
				if (currentImagePre == null) return false;
				// Reversing the child list turns the second scan into a search from the end.
				children.Reverse();
				foreach (DMObjectChildInfo childInfo in children)
				{
					DMImage child = DataManager.RetrieveImage(childInfo.ElementID);
					if (child != null)
					{
						if (child.GetImageDescription().NumberOfChannels >= 2)
						{
							currentImagePost = child;
							break;
						}
						child.Dispose();
					}
				}
				if (currentImagePost == null) return false;
				if (currentImagePre == currentImagePost)
				{
					currentImagePre = currentImagePost = null;
					return false;
				}
			}
			catch( Exception exc )
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write( exc );		
				tracer.Trace();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds a view onto one channel, restricted to the first two dimensions. The cloned
		/// description keeps dimensions 0 and 1 and that single channel with its byte offset set to
		/// 0, and the original offset goes to parent.GetSubImage instead. Images with fewer than
		/// two dimensions throw.
		/// </summary>
		private static IImage GetSubImage( IImage parent, int channelNr )
		{
			DMImageDescription imgdesc = parent.GetImageDescription();
			int nrOfDimensions = imgdesc.NumberOfDimensions;
			if (nrOfDimensions < 2) throw new Exception("Wrong dimension number");
			DMImageDescription subImageDesc = (DMImageDescription)imgdesc.Clone();
			subImageDesc.RemoveAllDimDescriptions();
			for (int i = 0; i < nrOfDimensions; ++i)
			{
				DMDimensionDescription dimDescription = imgdesc.GetDimDescription(i);
				if (i >= 2) break;
				subImageDesc.AddDimDescription(dimDescription, true);
			}

			subImageDesc.RemoveAllChannelDescriptions();
			DMChannelDescription chanDescription = imgdesc.GetChannelDescription(channelNr);
			ulong offset = chanDescription.MemoryOffset.BytesInc;
			chanDescription.MemoryOffset.BytesInc = 0;
			subImageDesc.AddChannelDescription(chanDescription, false);
			return parent.GetSubImage(offset, subImageDesc);
		}

		private void ClearResults()
		{
			foreach (ResultObject resultTableObject in resultTableObjects)
			{
				resultTableObject.Dispose();
			}
			resultTableObjects.Clear();
		}
		
		private void Calculate()
		{
			try
			{
				if (!CheckInputImages())
				{
					ClearResults();
					return;
				}
				IImage preChannel1 = GetSubImage(currentImagePre, 0);
				IImage postChannel1 = GetSubImage(currentImagePost, 0);
				IImage preChannel2 = GetSubImage(currentImagePre, 1);
				IImage postChannel2 = GetSubImage(currentImagePost, 1);
				ROIEvaluator roiEvaluator = new ROIEvaluator();
				ObjectChangeDescription objectChangeDescription = (ObjectChangeDescription)resourceInfoData.ROISetEntry.Get();
				CommonDataStructures.ROIs.ROISet roiset = (CommonDataStructures.ROIs.ROISet)objectChangeDescription.Object;
				// Old results are dropped only after the images and ROI set were obtained; an
				// earlier failure reaches the catch, which clears them too.
				ClearResults();
				foreach (CommonDataStructures.ROIs.ROI roi in roiset)
				{
					// Only circumference, ellipse and polygon ROIs are measured; any other type
					// produces no result row.
					if ((TaldeVel.EROIType)((int)roi.ROIType & (
						(int)TaldeVel.EROIType.ESelectionROIType_Circumference | 
						(int)TaldeVel.EROIType.ESelectionROIType_Ellipse| 
						(int)TaldeVel.EROIType.ESelectionROIType_Polygon)) != 0)
					{
						roiEvaluator.ROI = roi;
						roiEvaluator.InputImage = preChannel1;
						ROIStatistics stat = roiEvaluator.GetStatistics();
						double D_pre = stat.MeanValue;
						roiEvaluator.InputImage = postChannel1;
						stat = roiEvaluator.GetStatistics();
						double D_post = stat.MeanValue;
						roiEvaluator.InputImage = preChannel2;
						stat = roiEvaluator.GetStatistics();
						double A_pre = stat.MeanValue;
						roiEvaluator.InputImage = postChannel2;
						stat = roiEvaluator.GetStatistics();
						double A_post = stat.MeanValue;

						double diff = D_post - D_pre;
						// Efficiency is the channel-0 gain relative to its post value: D_pre 40
						// and D_post 50 give 10 / 50 = 0.2. No gain or a non-positive D_post gives
						// 0.
						double efficency = ((diff > 0.0) && (D_post > 0.0)) ? (diff / D_post) : 0.0;

						FRETABTable table = new FRETABTable();
						table.DonorPre.Set(Math.Round(D_pre, 2));
						table.DonorPost.Set(Math.Round(D_post, 2));
						table.AcceptorPre.Set(Math.Round(A_pre, 2));
						table.AcceptorPost.Set(Math.Round(A_post, 2));
						table.Efficency.Set(Math.Round(efficency, 4));

						Hashtable selectors = new Hashtable();
						string selectorName = roi.Name;
						selectors.Add("ROIs", selectorName);

						// Each row is keyed by the ROI name under the ROIs selector in the FRET AB
						// group and takes the ROI's colour.
						ResultObject resultObject = results.CreateResultObject(selectors, "FRET AB");
						resultObject.SetSelectorColor("ROIs", roi.ROIColor);
						resultTableObjects.Add(resultObject);

						resultObject.Object = table;
					}
				}
			}
			catch( Exception exc )
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write( exc );		
				tracer.Trace();
				ClearResults();
			}
		}

		/// <summary>
		/// A missing calculation-enabled entry counts as enabled; when disabled, the previous
		/// results stay as they are.
		/// </summary>
		private void ObserverUpdateEvent( object source, EventArgs e )
		{
			bool calcEnabled = true;
			if(resourceInfoData.CalculationEnabledEntry != null)
			{
				calcEnabled = (bool) resourceInfoData.CalculationEnabledEntry.Get();
			}
			if(!calcEnabled)
				return;	
			Calculate();
		}
	}

}
