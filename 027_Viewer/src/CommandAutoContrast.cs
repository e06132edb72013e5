/*
 * Recomputes each channel's lookup-table display limits from the current frame's pixel statistics,
 * then does the same for every filter plugin output image, and asks the viewer to redraw.
 * Statistics come from the whole frame, or from the first region in the ROI-scaling set when ROI
 * scaling is enabled and that set is not empty. Raw minimum and maximum are divided by the largest
 * value a channel's bit depth can hold, so the stored limits are fractions of full scale. The
 * display range is reset to the new limits only while AutoScalingState is below 2. Any exception
 * is traced, and the command then reports failure.
 */
using System;
using CommonDataStructures.LUTs;
using ImageConversion;
using ImageProcessing;
using Quantification;
using SoftwarePatterns;
using TaldeVel;
using CommonDataStructures.ROIs;


namespace Viewer
{
	namespace Commands
	{
		public class CommandAutoContrast : Command
		{
			/// <summary>
			/// Supplies the current frame of the active image; its InputImage is replaced on every
			/// run.
			/// </summary>
			private FrameFilter m_FrameFilter = new FrameFilter();

			/// <summary>
			/// default constructor
			/// </summary>
			public CommandAutoContrast() { }


			/// <summary>
			/// takes care of correct contrast values depending on selection
			/// </summary>
			protected override bool DoCommand()
			{
				// Read from the shared viewer subject node before any image work starts.
				int frameIndex = (int) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ActivePartitionIndex.Get();
				bool useROIScaling = (bool) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ROIScalingEnabled.Get();

				try
				{
					// A missing image skips all work and the method returns false.
					DMImage dmImage = GUISubject.DataManager.RetrieveImage((int) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentImageID.Get());
					m_FrameFilter.InputImage = dmImage;

					if (dmImage != null)
					{
						//check if one ROI exists
						ITSubjectEntry<CommonDataStructures.ObjectChangeDescription> entryROI = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ROIScaling).SubjectEntry;
						// If the entry's object is not a ROISet, the cast throws and the catch
						// block makes the command return false.
						CommonDataStructures.ObjectChangeDescription objChgDesc = (CommonDataStructures.ObjectChangeDescription)entryROI.Get();
						CommonDataStructures.ROIs.ROISet roiSet = (CommonDataStructures.ROIs.ROISet) objChgDesc.Object;
						// The whole-frame path runs when no region exists or ROI scaling is
						// switched off; otherwise only roiSet[0] is measured.
						if (roiSet.Count == 0 || !useROIScaling)
						{
							// The frame index is stored in the subject as an int and widened to
							// long for GetFrame.
							TaldeVel.IImage image = m_FrameFilter.GetFrame((long)(int) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentImageFrameIndex.Get());
							
							double fVBitMax;
							int iResolution = (int) image.GetImageDescription().GetChannelDescription(0).Resolution;
							// Full-scale value for the bit depth of channel 0, used for every
							// channel. For example, a resolution of 12 gives 4095, so a measured
							// Max of 2048 is stored as about 0.5.
							fVBitMax = (1 << iResolution) - 1;

							uint channelsBitMask = (uint) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.FocusedChannelMask.Get();
							ViewerControl.ExtractBits(channelsBitMask);

							//check for entire current channel
							ImageEvaluator evaluator = new ImageEvaluator();
							evaluator.InputImage = image;

							LUTSetting[] settingsOld = LUTRepository.Instance.GetLUTSettings(((DMObject) dmImage).GetElementID());

							for (int i=0; i<image.GetImageDescription().NumberOfChannels; i++)
							{
								int iChn = i;
								if (iChn >= image.GetImageDescription().NumberOfChannels)
								{
									iChn = 0;
								}
								evaluator.ChannelNumber = (uint)iChn;
								// With no top cut, the maximum is the true brightest pixel rather
								// than a percentile.
								evaluator.PercentileTopCut = 0;

								// A fresh measurement is taken for each channel by changing
								// ChannelNumber on the same evaluator.
								ROIStatistics statistics = evaluator.GetStatistics();

								double dMinAbsOld = settingsOld[iChn].Max - settingsOld[iChn].Min;
								double fPctRangeBeginOld = (settingsOld[iChn].RangeBegin - settingsOld[iChn].Min) / dMinAbsOld;
								double fPctRangeEndOld = (settingsOld[iChn].RangeEnd - settingsOld[iChn].Min) / dMinAbsOld;

								settingsOld[iChn].Min = statistics.Min/fVBitMax;
								settingsOld[iChn].Max = statistics.Max/fVBitMax;

								// At state 2 or higher, only Min and Max move and the user's
								// RangeBegin and RangeEnd are kept.
								if (GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AutoScalingState.Value < 2)
								{
									settingsOld[iChn].RangeBegin = settingsOld[iChn].Min;
									settingsOld[iChn].RangeEnd = settingsOld[iChn].Max;
								}
							}
						}
						else // handle ROIscale (other statement above)
						{ 
								TaldeVel.IImage image = m_FrameFilter.GetFrame((long)(int) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.CurrentImageFrameIndex.Get());
								
								//found rectangle to consider -> consider this ROI only
								double fVBitMax;
								int iResolution = (int) image.GetImageDescription().GetChannelDescription(0).Resolution;
								fVBitMax = (1 << iResolution) - 1;

								uint channelsBitMask = (uint) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.FocusedChannelMask.Get();
								ViewerControl.ExtractBits(channelsBitMask);

								//check for ROI in current channel
								ROIEvaluator evaluator = new ROIEvaluator();
								evaluator.InputImage = image;
								// Only the first region of the set is used, even if more exist.
								evaluator.ROI = (CommonDataStructures.ROIs.ROI) roiSet[0];
							
								LUTSetting[] settingsOld = LUTRepository.Instance.GetLUTSettings(((DMObject) dmImage).GetElementID());

								{
									for (int i=0; i<image.GetImageDescription().NumberOfChannels; i++)
									{
										int iChn = i;
										if (iChn >= image.GetImageDescription().NumberOfChannels)
										{
											iChn = 0;
										}
										evaluator.ChannelNumber = (uint)iChn;
										ROIStatistics statistics = evaluator.GetStatistics();

										settingsOld[iChn].Min = statistics.Min/fVBitMax;
										settingsOld[iChn].Max = statistics.Max/fVBitMax;

										if (GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AutoScalingState.Value < 2)
										{
											settingsOld[iChn].RangeBegin = settingsOld[iChn].Min;
											settingsOld[iChn].RangeEnd = settingsOld[iChn].Max;
										}
									}
								}

						} //end else


						//adjust the filter images
						ImageProcessing.FilterPlugin[] plugins  = (FilterPlugin[]) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.FilterPlugins.Value;

						// Filter outputs are handled the same way for both paths above, and each
						// plugin uses its own bit depth.
						for (int index = 0; index < plugins.Length; ++index)
						{
							ROIEvaluator evaluator = new ROIEvaluator();
							evaluator.InputImage = plugins[index].Filter.OutputImage;

							// Plugins that have not produced an output image yet are skipped.
							if (evaluator.InputImage != null)
							{
								//check if we have to adjust the lut
								double dVBitMax;
								int iResolution = (int) evaluator.InputImage.GetImageDescription().GetChannelDescription(0).Resolution;
								dVBitMax = (1 << iResolution) - 1;
								DMObject dmObject = evaluator.InputImage as DMObject;
								// Only outputs that are DMObjects have an element ID for a
								// lookup-table entry, so other outputs are skipped.
								if (dmObject != null)
								{
									LUTSetting[] settingsOld = LUTRepository.Instance.GetLUTSettings(dmObject.GetElementID());

									ROIStatistics statistics = evaluator.GetStatistics();

									double dMinAbsOld = settingsOld[0].Max - settingsOld[0].Min;
									double fPctRangeBeginOld = (settingsOld[0].RangeBegin - settingsOld[0].Min) / dMinAbsOld;
									double fPctRangeEndOld = (settingsOld[0].RangeEnd - settingsOld[0].Min) / dMinAbsOld;

									// Only channel 0 of a filter output is rescaled.
									settingsOld[0].Min = statistics.Min/dVBitMax;
									settingsOld[0].Max = statistics.Max/dVBitMax;

									if (GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AutoScalingState.Value < 2)
									{
										settingsOld[0].RangeBegin = settingsOld[0].Min;
										settingsOld[0].RangeEnd = settingsOld[0].Max;
									}
								}
							}

						} //end for

						// redraw images
						GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.LUTSettingsStatus.Set(1 + (int) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.LUTSettingsStatus.Get());
						// The status counter is bumped first so that the update passes the changed
						// value to observers, which triggers the redraw.
						SubjectManager.Update();
						return true;


					} // dmImage != null

				}
				catch (Exception e)
				{
					DebugTracer tracer = new DebugTracer();
					tracer.Write(e);
					tracer.Trace();
				}

				// Reached when the image is null or an exception was caught.
				return false;
			}

		}
	}

}
