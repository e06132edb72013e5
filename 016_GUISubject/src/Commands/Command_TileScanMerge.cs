/*
 * Merges the images of one collection into a single image by their microscope stage positions. The
 * collection is given either by ID or as an explicit ID list. For each image, the X/Y stage
 * position is read from its XML and written into the image's dimension origins. From these
 * positions the code infers the scan's row length and which stage axis runs along a row. It then
 * feeds the images in grid order to a TileScanMergeFilter and stores the output under TargetID, or
 * as a preview. The filter, the last processed ID list and the last SwapXY value persist between
 * runs. When the same list is merged again with the same SwapXY, the images are not re-read or
 * re-added, and only the output is regenerated with the current options. Progress and a stage
 * number are published through GUISubjectNode, and a cancel flag set through the observer stops
 * the loops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;

using ConstValues;
using TaldeVel;
using ImageProcessing;
using GUISubject.MessageNotification;
using GUISubject.Controllers;
using GUISubject.Interfaces;

using SoftwarePatterns;

using System.Xml;
using ResLibrary;


namespace GUISubject.Commands
{
	//------------------------------------------------------------------------
	public class Command_TileScanMerge : SoftwarePatterns.Command
	{
		//--------------------------------------------------------------------
		public class CollectionDescription
		{
			public string Name = "";
			/// <summary>
			/// Element IDs in the order they are merged; DoCommand accepts either this description
			/// or CollectionID, never both and never neither.
			/// </summary>
			public List<int> IDList = new List<int>();
		}

		//--------------------------------------------------------------------
		// Auxiliary structure for sorting the stage positions
		private struct XYImage
		{
			public double XPos;
			public double YPos;
			public TaldeVel.DMImage Image;

			//----------------------------------------------------------------
			public double GetPos(int Dim)
			{
				// Dim 0 selects X; any other value selects Y, so 1 means Y.
				if (Dim == 0)
					return XPos;

				return YPos;
			}
		}
		//--------------------------------------------------------------------
		public CollectionDescription CollectionInfo; 

		/// <summary>
		/// Nonzero means the children of this collection are merged; it must be zero when
		/// CollectionInfo is set.
		/// </summary>
		public int CollectionID;
		public bool FindMatching;
		public bool DefaultMatchSearch = true;
		public bool IgnoreImagePos;
		public bool SmoothComposing;
		public bool MultiFrameSearch;
		public int[] ArrSearchChannels;

		public bool FlipX = false;
		public bool FlipY = false;
		public bool SwapXY = false;

		/// <summary>
		/// When nonzero, the result is added as a child of this element, renamed and selected. When
		/// zero, the result is a preview, and a nested collection ends the outer merge after it is
		/// merged.
		/// </summary>
		public int TargetID;
		/// <summary>
		/// Only overwritten with the new image's ID when it is already nonzero before the merge.
		/// </summary>
		public int ResultEntry;

		private const string s_sMsgCancelledByUser = "Canceled by user";

		/// <summary>
		/// Set only after the filter produced an output image; it gates the offset and index
		/// getters and DoCommand's final check.
		/// </summary>
		private bool m_MergedSomething = false;
		private bool m_MergeCanceled = false;


		// Preview current image displayed in the Image Viewer
		private int m_CurrentPreviewImageID = 0;

		protected SoftwarePatterns.IObserver m_Observer;

		private TileScanMergeFilter m_Filter;
		/// <summary>
		/// Together with m_SwapXYOld, this is compared with the next call's input to decide whether
		/// the images must be re-read and re-added.
		/// </summary>
		private List<int> m_IDListLastProcessed;
		/// <summary>
		/// Element IDs in the order they were handed to the filter, which the ordered-indices
		/// mapping refers to.
		/// </summary>
		private List<int> m_IDListOrdered;
		private bool m_SwapXYOld;
		/// <summary>
		/// Grid columns and rows computed during the reset pass; reused unchanged when a later call
		/// does not reset.
		/// </summary>
		private int m_XSize;
		private int m_YSize;

		private IMessageNotificator messageNotificator;
		private IViewer viewer;

		//--------------------------------------------------------------------
		public Command_TileScanMerge(GUISubject.MessageNotification.IMessageNotificator messageNotificator, IViewer viewer)
		{
			this.m_Observer = SoftwarePatterns.SubjectManager.CreateObserver("Command_TileScanMerge");
			// Update handling
			this.m_Observer.UpdateEvent += new SoftwarePatterns.ObserverUpdateHandler(OnUpdateObserver);
			// Registering on the cancel flag makes OnUpdateObserver run whenever that flag
			// changes.
			this.m_Observer.Register(GUISubjectNode.Instance.IsMergeImagesCanceled);

			this.messageNotificator = messageNotificator;
			this.viewer = viewer;
		}

		//--------------------------------------------------------------------
		public void Dispose()
		{
			if (m_Filter != null)
			{
				m_Filter.Reset(true);
			}
		}

		//--------------------------------------------------------------------
		public void OnUpdateObserver(object source, EventArgs e)
		{
			// receiving update
			if (m_Observer.HasEntryChanged(GUISubjectNode.Instance.IsMergeImagesCanceled))
			{
				// Only a true value cancels; DoCommand setting the flag back to false at start
				// does not trigger anything.
				if (GUISubjectNode.Instance.IsMergeImagesCanceled.Value)
				{
					// merging image was canceled
					Cancel();
				}
			}
		}
		//--------------------------------------------------------------------
		public bool GetFlipX()
		{
			// The stored setting is unboxed directly, so a value of another type raises an
			// InvalidCastException.
			return (bool)GUISubjectNode.Instance.MergeSettingsXaxes.Get();
		}
		//--------------------------------------------------------------------
		public bool GetFlipY()
		{
			return (bool)GUISubjectNode.Instance.MergeSettingsYaxes.Get();
		}

		//--------------------------------------------------------------------
		public bool GetSwapXY()
		{
			return (bool)GUISubjectNode.Instance.MergeSettingsSwapXYaxes.Get();
		}
		//--------------------------------------------------------------------
		public bool GetFindMatching()
		{
			return (bool)GUISubjectNode.Instance.FindMatching.Get();
		}
		//--------------------------------------------------------------------
		public bool GetSmoothComposing()
		{
			return (bool)GUISubjectNode.Instance.SmoothComposing.Get();
		}
		//--------------------------------------------------------------------
		public bool GetMultiFrameSearch()
		{
			return (bool)GUISubjectNode.Instance.MultiFrameSearch.Get();
		}
		//--------------------------------------------------------------------
		public bool GetDefaultMatchSearch()
		{
			return (bool)GUISubjectNode.Instance.DefaultMatchSearch.Get();
		}

		//--------------------------------------------------------------------
		public System.Collections.ArrayList GetSearchChannels()
		{
			return (System.Collections.ArrayList)GUISubjectNode.Instance.SearchChannels.Get();
		}

		//--------------------------------------------------------------------
		public bool GetAutoStiching()
		{
			return (bool)GUISubjectNode.Instance.AutoStiching.Get();
		}

		//--------------------------------------------------------------------
		public int GetParentElement()
		{
			int iSelectedElementId = (int)ExpTreeSubjectNode.Instance.SelectedElementID.Get();
			// If the selected element is not a collection, its parent is tried; the ID returned is
			// that collection's own parent.
			TaldeVel.DMObject sColToMerge = DataManager.Instance.Factory.GetElement(iSelectedElementId);
			TaldeVel.DMCollection col = sColToMerge as TaldeVel.DMCollection;

			if (col == null)
			{
				col = sColToMerge.GetParentElement() as TaldeVel.DMCollection;
				if (col == null)
					throw new Exception("Please select a collection");
			}

			// Get Parent Element
			int iParentID = col.GetParentElement().ElementID;

			sColToMerge.Dispose();
			return iParentID;
		}
		//------------------------------------------
		public int CurrentPreviewImageID
		{
			get { return this.viewer.CurrentImageId; }
			set { m_CurrentPreviewImageID = value; }
		}

		//--------------------------------------------------------------------
		public void Cancel()
		{
			if (m_Filter != null)
			{
				// StopExecution lets a running filter stop early; the flag alone only affects the
				// next CheckCanceled.
				m_Filter.StopExecution = true;
			}
			m_MergeCanceled = true;
		}
		//--------------------------------------------------------------------
		public int XSize
		{
			get { return m_XSize; }
		}
		//--------------------------------------------------------------------
		public int YSize
		{
			get { return m_YSize; }
		}

		//--------------------------------------------------------------------
		public Point[] GetListOfRelativeOffsets()
		{
			Point[] ptRet = null;
			if (m_MergedSomething && m_Filter != null)
			{
				// The filter returns offsets in its own processing order, and ordered[k] gives the
				// slot for the k-th one. For example, ordered {2,0,1} with offsets {a,b,c} yields
				// {b,c,a}. Without a merge, a single (0,0) is returned.
				Point[] offsets = m_Filter.GetRelativeOffsets();
				ptRet = new Point[offsets.Length];

				int[] ordered = m_Filter.GetOrderedImageIndices();

				int iOrderedIndex = 0;
				foreach (Point pt in offsets)
				{
					int iIndex = ordered[iOrderedIndex];
					ptRet[iIndex] = pt;
					iOrderedIndex++;
				}
			}
			else
			{
				ptRet = new Point[1];
				ptRet[0] = new Point(0, 0);
			}

			return ptRet;
		}
		//--------------------------------------------------------------------
		public int[] GetSortedImageIndexList()
		{
			int[] IDsRet = null;
			// Uses the same scatter for IDs. Without a merged result it falls back to the last
			// processed list in input order, and returns null if neither exists.
			if (m_MergedSomething && m_Filter != null && m_IDListOrdered != null)
			{
				IDsRet = new int[m_IDListOrdered.Count];
				int[] ordered = m_Filter.GetOrderedImageIndices();

				int iOrderedIndex = 0;
				foreach (int iID in m_IDListOrdered)
				{
					int iIndex = ordered[iOrderedIndex];
					IDsRet[iIndex] = iID;
					iOrderedIndex++;
				}
			}
			else if (m_IDListLastProcessed != null)
			{
				IDsRet = new int[m_IDListLastProcessed.Count];

				int iOrderedIndex = 0;
				foreach (int iID in m_IDListLastProcessed)
				{
					IDsRet[iOrderedIndex] = iID;
					iOrderedIndex++;
				}
			}

			return IDsRet;
		}

		#region SoftwarePatterns.Command

		//--------------------------------------------------------------------
		protected override bool DoCommand()
		{
			// Cleared per run, so an earlier result or cancel does not leak into this one.
			m_MergedSomething = false;
			m_MergeCanceled = false;
			try
			{
				if (CollectionInfo == null && CollectionID == 0)
					throw new Exception("No valid Collection defined (1)");

				if (CollectionInfo != null && CollectionID != 0)
					throw new Exception("No valid collection definition");

				TaldeVel.DMCollection collectionToMerge = null;
				if (CollectionID != 0)
				{
					collectionToMerge = DataManager.GetElementAs<TaldeVel.DMCollection>(CollectionID);
					if (collectionToMerge == null)
						throw new Exception("No valid Collection defined (2)");
				}

				// Clears the cancel request and sets the running stage to 0; this code later sets
				// stages 1 to 3 and finally -1.
				GUISubjectNode.Instance.IsMergeImagesCanceled.Set(false);
				GUISubjectNode.Instance.IsMergeImagesRunning.Set(0);

				m_Observer.Update();

				if (collectionToMerge != null)
				{
					MergeCollection(collectionToMerge);
					collectionToMerge.Dispose();
				}

				if (CollectionInfo != null)
				{
					MergeCollection(CollectionInfo.IDList, CollectionInfo.Name);
				}


				GUISubjectNode.Instance.IsMergeImagesRunning.Set(-1);
				m_Observer.Update();

				// Reached when, for example, fewer than two images with stage positions were
				// found, since that path returns without merging.
				if (!m_MergedSomething)
					throw new Exception("No valid images for merge");
			}
			catch (Exception exc)
			{
				DebugTracer tracer = new DebugTracer();
				tracer.Write(exc);
				tracer.Trace();

				// Every failure, including a user cancel, ends here as a message box, and the
				// command reports false.
				this.messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_UnableToMergeImage") + "\r\nDetails: \n" + exc.Message, ResObj.Instance.GetString("ID_Merge_Title"), MessageConfirmationAction.OK, MessageIcon.Information);


				return false;
			}
			finally
			{
				// Runs on success and failure, so progress always ends at 1 and the running stage
				// at -1.
				GUISubjectNode.Instance.Progress.Set(1.0d);
				SubjectManager.Update();
				GUISubjectNode.Instance.IsMergeImagesRunning.Set(-1);
				m_Observer.Update();
			}

			return true;
		}

		#endregion


		//--------------------------------------------------------------------
		private void MergeCollection(TaldeVel.DMCollection Col)
		{
			List<int> lstIDList = new List<int>();
			// Child IDs are taken in the order GetChildrenInfo returns them, which drives the row
			// detection below.
			ArrayList objects = Col.GetChildrenInfo();

			foreach (TaldeVel.DMObjectChildInfo info in objects)
			{
				lstIDList.Add(info.ElementID);
			}

			MergeCollection(lstIDList, Col.Name);
		}

		//--------------------------------------------------------------------
		private void MergeCollection(List<int> IDList, string Name)
		{
			bool bCollectionInsqideCollectionFound = false;
			bool bReset = true;

			// Decides whether to reset. With a previous list [5,7,9], a new [5,7,9] with unchanged
			// SwapXY gives bReset false, while any difference in count, order or SwapXY forces a
			// reset.
			if (m_IDListLastProcessed != null)
			{
				if (IDList.Count == m_IDListLastProcessed.Count)
				{
					bool bEqual = true;
					for (int i = 0; i < IDList.Count; i++)
						bEqual &= m_IDListLastProcessed[i] == IDList[i];
					bReset = !bEqual;
				}
			}
			bReset |= !(m_SwapXYOld == SwapXY);

			// During reading, progress advances by one per ID, so it reaches 1 even if some IDs
			// are skipped.
			double dProgressCount = IDList.Count;
			double dCurrentProgress = 0;

			int iImageOffset = 0;
			int iImageWidth = 0;
			int iImageHeight = 0;

			List<XYImage> sortedImages = null;
			if (bReset)
			{
				sortedImages = new List<XYImage>();
				if (m_IDListOrdered == null)
					m_IDListOrdered = new List<int>();
				else
					m_IDListOrdered.Clear();

				int DimX = 0;
				int DimY = 1;

				double dDiffY = 0;
				double dDiffX = 0;

				double dStepX = 0;
				double dStepY = 0;

				int iPrevLineEnd = 0;

				{
					GUISubjectNode.Instance.IsMergeImagesRunning.Set(1);
					GUISubjectNode.Instance.Progress.Value = 0.0;

					SoftwarePatterns.SubjectManager.Update();
				}

				foreach (int iID in IDList)
				{
					CheckCanceled();

					dCurrentProgress++;
					GUISubjectNode.Instance.Progress.Set(dCurrentProgress / dProgressCount);
					SoftwarePatterns.SubjectManager.Update();

					XYImage newImg = new XYImage();
					TaldeVel.DMObject pElement = DataManager.Instance.Factory.GetElement(iID);
					newImg.Image = pElement as TaldeVel.DMImage;

					if (newImg.Image == null)
					{
						// A nested collection is merged recursively; any other non-image element
						// is skipped.
						if (pElement is DMCollection)
						{
							MergeCollection(pElement as DMCollection);
							bCollectionInsqideCollectionFound = true;
							// With a target, the loop continues over further entries; without one,
							// the outer merge stops here.
							if (TargetID != 0)
								continue;
							return;
						}
						continue;
					}



					string strImgXmlString = newImg.Image.GetXMLAsString();
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.LoadXml(strImgXmlString);

					// Positions come from CXYZStage filter records; an image lacking either one is
					// logged and left out of the grid.
					XmlElement pidElemX = xmlDocument.SelectSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='XPos']") as XmlElement;
					XmlElement pidElemY = xmlDocument.SelectSingleNode("//FilterSettingRecord[@ClassName='CXYZStage' and @Attribute='YPos']") as XmlElement;

					// This image does not have stage info for merging
					if (pidElemX == null || pidElemY == null)
					{
						DebugTracer tracer = new DebugTracer();
						tracer.WriteLine("Image without complete stage info: {0}", pElement.Name);
						tracer.Trace();
						continue;
					}

					newImg.XPos = Double.Parse(pidElemX.GetAttribute("Variant"), Command_ShowDMObjectProperties.Culture);
					newImg.YPos = Double.Parse(pidElemY.GetAttribute("Variant"), Command_ShowDMObjectProperties.Culture);


					DMImageDescription pImageDesc = newImg.Image.GetImageDescription();
					DMDimensionDescription dimX = pImageDesc.GetDimDescription(EDimIdentifier.eDimX);
					DMDimensionDescription dimY = pImageDesc.GetDimDescription(EDimIdentifier.eDimY);
					// Origins are written before any swap, so the stored description keeps the
					// unswapped stage coordinates.
					dimX.Origin = newImg.XPos;
					dimY.Origin = newImg.YPos;
					pImageDesc.AddDimDescription(dimX, true);
					pImageDesc.AddDimDescription(dimY, true);

					newImg.Image.SetImageDescription(pImageDesc);

					// The swap only affects the sort copy used for row detection.
					if (SwapXY)
					{
						double OldX = newImg.XPos;
						newImg.XPos = newImg.YPos;
						newImg.YPos = OldX;
					}

					sortedImages.Add(newImg);

					// Determine X and Y Axes
					if (sortedImages.Count == 2)
					{
						dDiffX = newImg.XPos - sortedImages[0].XPos;
						dDiffY = newImg.YPos - sortedImages[0].YPos;
						if (Math.Abs(dDiffX) > Math.Abs(dDiffY))
						{
							DimX = 0;
							DimY = 1;
						}
						else
						{
							DimX = 1;
							DimY = 0;
						}
						dStepX = newImg.GetPos(DimX) - sortedImages[0].GetPos(DimX);
						if (dStepX == 0)
						{
							throw new Exception("No valid stage positions for merge");
						}
					}
					else if (sortedImages.Count > 2)
					{
						double dDiff = newImg.GetPos(DimX) - sortedImages[sortedImages.Count - 2].GetPos(DimX);
						// A move along the row axis opposite in sign to dStepX marks a new row.
						// For X positions 0,100,200,0,… the fourth image gives -200/100 < 0, so
						// the width becomes 3.
						if (dDiff / dStepX < 0.0)
						{
							// We navigate backwards here!
							if (iImageWidth == 0)
								iImageWidth = iPrevLineEnd;
							if (dStepY == 0)
								dStepY = newImg.GetPos(DimY) - sortedImages[sortedImages.Count - 2].GetPos(DimY);
							iPrevLineEnd = 0;
						}
					}
					// Counts images in the current row; after a reversal it restarts at 1 for the
					// image that began the row.
					iPrevLineEnd++;
				}

				// Important - don't merge an empty list.
				if (sortedImages.Count < 2)
				{
					return;
				}

				// Handle implicit merge settings
				if (iImageWidth == 0)
					iImageWidth = iPrevLineEnd;

				// Auto calc size
				int iDimX = sortedImages.Count / iImageWidth;

				if (iDimX * iImageWidth != sortedImages.Count)
				{
					DebugTracer tracer = new DebugTracer();
					tracer.WriteLine("ImageCount = {0} Out = {1} Inner = {2} ListCount = {3}",
						sortedImages.Count,
						iDimX,
						iImageWidth,
						IDList.Count);
					tracer.Trace();

					// Merge anyway
					MessageResult res = this.messageNotificator.ShowMessage("The collection should ONLY contain ALL the images captured by a single tile-scan!\n\nTry to process anyway?\n",
						"Invalid number of images for merge!",
						MessageConfirmationAction.YesNo,
						MessageIcon.Warning);

					// Answering No aborts the merge. Answering Yes continues with the truncated
					// grid, and images beyond rows × width are not added.
					if (res == MessageResult.No)
					{
						throw new Exception("\tNo valid number of images for merge!\n\tPlease assert the collection ONLY contains ALL the images captured by a single tile-scan.");
					}
				}

				// The grid is row-major when rows run along stage X. Otherwise, columns and rows
				// are transposed and the index stride switches, so the index formula reads the
				// list column-wise.
				m_XSize = iImageWidth;
				m_YSize = iDimX;

				iImageOffset = 1;
				iImageHeight = iImageWidth;

				if (DimX != 0)
				{
					m_XSize = iDimX;
					m_YSize = iImageWidth;
					iImageOffset = iImageWidth;
					iImageHeight = 1;
				}
			}


			if (m_Filter == null)
			{
				// The filter is created once and reused; Reset(bReset) keeps its inputs when no
				// reset is needed.
				m_Filter = new TileScanMergeFilter();
			}
			else
			{
				m_Filter.Reset(bReset);
			}


			new ImageConversion.ProcessFilterProgressAdapter(
				m_Filter,
				GUISubjectNode.Instance.Progress,
				GUISubjectNode.Instance.ProgressStatusAppendMsg);



			// Parameters are applied on every call, so changed options take effect even when
			// inputs are reused.
			m_Filter.SetParameters(m_XSize, m_YSize, FlipX, FlipY, SwapXY, FindMatching, IgnoreImagePos, SmoothComposing, MultiFrameSearch, DefaultMatchSearch);
			if (ArrSearchChannels != null)
			{
				for (int i = 0; i < ArrSearchChannels.Length; i++)
				{
					m_Filter.AddSearchChannel(ArrSearchChannels[i]);

				}
			}
			// Images are only added on a reset pass; otherwise the filter still holds the previous
			// inputs.
			if (bReset)
			{
				dCurrentProgress = 0;
				dProgressCount = m_YSize * m_XSize;
				GUISubjectNode.Instance.Progress.Set(0.0);
				GUISubjectNode.Instance.IsMergeImagesRunning.Set(2);
				SoftwarePatterns.SubjectManager.Update();

				for (int iY = 0; iY < m_YSize; iY++)
				{
					for (int iX = 0; iX < m_XSize; iX++)
					{
						CheckCanceled();

						dCurrentProgress++;
						GUISubjectNode.Instance.Progress.Set(dCurrentProgress / dProgressCount);
						SoftwarePatterns.SubjectManager.Update();

						// With width 3 and 2 rows, a row-major layout maps (iX=1, iY=1) to 1+3=4.
						// A transposed layout (XSize 2, YSize 3) maps (1,1) to 3+1=4 as well, and
						// (1,0) to 3.
						int iIndex = iX * iImageOffset + iY * iImageHeight;
						m_Filter.AddInputImage(sortedImages[iIndex].Image);
						// The ID is taken from the tile itself, so it stays paired with the image
						// added above even when entries of IDList were skipped.
						m_IDListOrdered.Add(sortedImages[iIndex].Image.ElementID);
					}
				}
			}
GUISubjectNode.Instance.Progress.Set(0.0);
			GUISubjectNode.Instance.IsMergeImagesRunning.Set(3);

			SoftwarePatterns.SubjectManager.Update();


			// This call can end early once Cancel has set StopExecution, which leaves OutputImage
			// null.
			m_Filter.GenerateOutputData();

			TaldeVel.DMImage pNewImage = m_Filter.OutputImage as TaldeVel.DMImage;

			if (pNewImage == null)
			{
				// After a nested collection already produced a result, a missing output for the
				// outer list is not an error.
				if (bCollectionInsqideCollectionFound && m_MergedSomething)
				{
					return;
				}
				if (m_MergeCanceled)
				{
					// The list is kept on cancel, so rerunning the same list and SwapXY reuses the
					// inputs already added to the filter.
					m_IDListLastProcessed = IDList;
					m_SwapXYOld = SwapXY;
					throw new Exception(s_sMsgCancelledByUser);
				}

				throw new Exception("Could not merge images");
			}

			m_MergedSomething = true;
			// Recorded only on success or cancel, so a failed read pass forces a full reset next
			// time.
			m_IDListLastProcessed = IDList;
			m_SwapXYOld = SwapXY;


			if (ResultEntry != 0)
				ResultEntry = pNewImage.ElementID;

			if (TargetID != 0)
			{
				TaldeVel.DMObject pParentCol = DataManager.Instance.Factory.GetElement(TargetID);

				if (pParentCol != null)
					pParentCol.AddChild(pNewImage);

				// The name is generated from the collection name plus "_Merging", and the new
				// image becomes the selected tree element.
				pNewImage.Name = GUISubject.Helper.ExperimentTreeHelper.GenerateNewName(pNewImage, Name + "_Merging");

				ExpTreeSubjectNode.Instance.SelectedElementID.Set(pNewImage.ElementID);
			}
			else
			{
				pNewImage.Name = "Merging Preview";
			}


			SoftwarePatterns.SubjectManager.Update();
		}
		//--------------------------------------------------------------------
		private void CheckCanceled()
		{
			// The exception unwinds through MergeCollection to DoCommand, which shows it as a
			// merge failure.
			if (m_MergeCanceled)
				throw new Exception(s_sMsgCancelledByUser);
		}
	}
}
