/*
 * Switches the viewer's input to the image that the hardware server reports as the current online
 * projection, but only while the viewer shows a valid image. DoCommand saves the old input element
 * in PreviousInputElementID before overwriting InputElementID, then calls SubjectManager.Update so
 * observers see both changes. It returns false when nothing changed or when an exception was
 * traced.
 */
using System;


using SoftwarePatterns;

using HWServerConnection;
using TaldeVel;
using GUISubject;

namespace Viewer.Commands
{
	/// <summary>
	/// Command for Switching to online Maximum-Projection.
	/// </summary>
	public class CommandViewerOnlineMaxProjection : Command
	{
		private GUISubject.SubjectNodes.ViewerSubjectNode m_ViewerSubject;
				
		public CommandViewerOnlineMaxProjection(GUISubject.SubjectNodes.ViewerSubjectNode ViewerControlSubject)
		{
			m_ViewerSubject = ViewerControlSubject;
		}
		#region Command methods

		protected override bool DoCommand()
		{
			int ImageID = (int)m_ViewerSubject.CurrentImageID.Value;
			// An ID of zero or below means no image is shown, so the command does nothing and
			// returns false.
			if (ImageID > 0)
			{
				try
				{
					DMObject image = DataManager.Instance.Factory.GetElement (ImageID);
					if ((image != null) && (image is DMImage))
					{
						uint DCImageID = (uint)HWServerConnection.ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentOnlineProjectionDCImageID.Value;
						DMImage DCImage = (DMImage)DataManager.Instance.Factory.GetElement ((int)DCImageID);
						if (DCImage != null)
						{
							// Saved before the next line replaces the input, so the prior element
							// stays reachable.
							m_ViewerSubject.PreviousInputElementID.Set((int)m_ViewerSubject.InputElementID.Value);
							m_ViewerSubject.InputElementID.Set(DCImage.GetElementID());
							SubjectManager.Update();
							return true;
						}
					}
				}
				catch (Exception exp)
				{
					DebugTracer tracer = new DebugTracer();
					tracer.Write(exp);
					tracer.Trace();
				}
			}
			return false;
		}
		#endregion
	}
}
