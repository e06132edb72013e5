/*
 * Merges the images listed in IDs into one overlay image using a channel merge filter. The result
 * is added under the experiment, selected, and the UI is refreshed. Every image must match the
 * first image's channel resolution and total element count. A mismatch, a missing element or an
 * absent experiment stops the merge and shows one message containing the exception text.
 */
using System;
using TaldeVel;
using CommonDataStructures.MessageNotification;
using ResLibrary;
using ImageProcessing;
using Quantification;
using SoftwarePatterns;
using GUISubject.Helper;

namespace GUISubject.Commands
{
	/// <summary>
	/// Summary description for Command_MergeImages.
	/// </summary>
	public class Command_MergeImages : Command
	{
		/// <summary>
		/// Must be set before the command runs. A null array throws inside the try and is reported
		/// like any other failure.
		/// </summary>
		public int[] IDs;
		private IMessageNotificator messageNotificator;

		public Command_MergeImages(IMessageNotificator messageNotificator)
		{
			this.messageNotificator = messageNotificator;
		}

		protected override bool DoCommand()
		{
			ChannelMergeFilter mergeFilter = new ChannelMergeFilter();
			
			try
			{
                DMExperiment experiment = null;
				bool bWithDefaultInformation = true;
	
                uint Resolution = 0;
                ulong ElementCount = 1;

				foreach (int ID in IDs)    
				{
                    // A missing element throws, which aborts the whole merge rather than skipping
                    // that ID.
                    DMObject obj = DataManager.Instance.Factory.GetElement(ID);
					if(null == obj)
						throw new DMException(0);

					DMImage dmImage = obj as DMImage;
					if (dmImage != null) 
					{
						DMImageDescription imageDesc = dmImage.GetImageDescription();
                        uint chResolution  = imageDesc.GetChannelDescription(0).Resolution;

                        // The total element count is the product of every dimension's
                        // NumberOfElements. For example, dimensions of 512, 512 and 10 give
                        // 2621440, so images with equal totals but different shapes still pass.
                        ulong chElementCount = 1;
                        for (int i = 0; i < imageDesc.NumberOfDimensions; i++)
                        {
                            DMDimensionDescription dimDesc = imageDesc.GetDimDescription(i);
                          
                            chElementCount *= dimDesc.NumberOfElements;
                        }

                        // The first image found sets the reference resolution and element count,
                        // and later images must match both. Non-image objects are disposed and
                        // never set the reference.
                        if (bWithDefaultInformation)
                        {
                            Resolution = chResolution;
                            ElementCount = chElementCount;
                        }
                        else
                        {
                            if (chResolution != Resolution)
                            {
                                throw new Exception("Images have different Resolutions");
                            }
                            if (ElementCount != chElementCount)
                            {
                                
                                throw new Exception("Images have different sizes");
                            }
                        }            

						// Walks up the parents to the enclosing experiment. When several images
						// are merged, the experiment of the last image processed receives the
						// result.
						DMObject objExp  = dmImage;
						while (objExp != null)
						{
							if (objExp is DMExperiment)
								break;
							objExp = objExp.GetParentElement();
						}

						experiment = objExp  as DMExperiment;
						mergeFilter.AddInputImage(dmImage);

						bWithDefaultInformation = false;
						obj.Dispose();
					}
					else
						obj.Dispose();
				}
					

                // Null when IDs held no images or no image had an experiment ancestor. The merge
                // is then abandoned with "No Experiment found".
                if (experiment != null) 
				{

					// Generate output data
					mergeFilter.GenerateOutputData();					

					// Add result image to Input
					DMImage result = mergeFilter.OutputImage as DMImage;
					experiment.AddChild(result);

					result.Name = ExperimentTreeHelper.GenerateNewName(result, "Overlay");

					
					// Points the experiment tree selection at the merged result.
					ExpTreeSubjectNode.Instance.SelectedElementID.Set(result.ElementID);

					// Update the ui to show the added node on experment tree.
					SubjectManager.Update();
				}
				else
				{	
					// no CorrImage
					throw new Exception("No Experiment found");
				}
			}
			catch (Exception exp)
			{
				DebugTracer Tracer = new DebugTracer();
				Tracer.Write(exp);
				Tracer.Trace();

                messageNotificator.ShowMessage(ResObj.Instance.GetString("ID_UnableToMergeImage") + "\r\nDetails: " + exp.Message,
											   ResObj.Instance.GetString("ID_Overlay_Title"),
											   MessageConfirmationAction.OK,
											   MessageIcon.Information);
			}

			// Always returns true; errors are only shown to the user.
			return true;
		}
	}
}
