using System;
using SoftwarePatterns;
using TaldeVel;
using GUISubject.SubjectNodes;

namespace Viewer
{
	/// <summary>
	/// Display that follows its subject node: the input image, frame, channels (with
	/// eAllowActiveChannelUpdates), the quick LUT (with eAllowQLUT) and the LUT settings status.
	/// It writes the ID of the image it draws to OutputImageID.
	/// </summary>
	public class ViewerDisplayObserverEnabled : ViewerDisplay
	{
		#region Member variables
		protected ViewerDisplaySubjectNode	m_Subject;
		protected EDisplayFlags				m_Flags;
		private IObserver					m_Observer;
		#endregion

		#region Constructor, Dispose
		public ViewerDisplayObserverEnabled( ViewerDisplaySubjectNode subject, EDisplayFlags flags )
		{
			m_Subject = subject;
			m_Flags = flags;

			m_Observer = SubjectManager.CreateObserver( "ViewerDisplayObserverEnabled" );
			m_Observer.UpdateEvent += new ObserverUpdateHandler( OnUpdateObserver );
			m_Observer.Register( m_Subject.InputImageID );
			m_Observer.Register( m_Subject.InputImageStatus );
			m_Observer.Register( m_Subject.FrameIndex );
			m_Observer.Register( m_Subject.ActiveChannels );
			m_Observer.Register( m_Subject.QLUT );
			m_Observer.Register( m_Subject.LUTSettingsStatus );

			// The state the subject holds now is shown at once
			if ( ( m_Flags & EDisplayFlags.eAllowActiveChannelUpdates ) != 0 )
			{
				ChannelBitMask = m_Subject.ActiveChannels.Value;
			}
			if ( ( m_Flags & EDisplayFlags.eAllowQLUT ) != 0 )
			{
				QLUT = m_Subject.QLUT.Value;
			}
			FrameIndex = m_Subject.FrameIndex.Value;
			LoadInputImage();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && m_Observer != null )
			{
				m_Observer.UpdateEvent -= new ObserverUpdateHandler( OnUpdateObserver );
				m_Observer.Dispose();
				m_Observer = null;
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Observer
		private void OnUpdateObserver( object sender, EventArgs e )
		{
			if ( IsDisposed )
			{
				return;
			}
			if ( ( m_Flags & EDisplayFlags.eAllowActiveChannelUpdates ) != 0 && m_Observer.HasEntryChanged( m_Subject.ActiveChannels ) )
			{
				ChannelBitMask = m_Subject.ActiveChannels.Value;
			}
			if ( ( m_Flags & EDisplayFlags.eAllowQLUT ) != 0 && m_Observer.HasEntryChanged( m_Subject.QLUT ) )
			{
				QLUT = m_Subject.QLUT.Value;
			}
			if ( m_Observer.HasEntryChanged( m_Subject.InputImageID ) || m_Observer.HasEntryChanged( m_Subject.InputImageStatus ) )
			{
				FrameIndex = m_Subject.FrameIndex.Value;
				LoadInputImage();
			}
			else if ( m_Observer.HasEntryChanged( m_Subject.FrameIndex ) || m_Observer.HasEntryChanged( m_Subject.LUTSettingsStatus ) )
			{
				FrameIndex = m_Subject.FrameIndex.Value;
			}
		}

		/// <summary>
		/// Reads the input image from the data manager, filters and draws it, and reports the ID
		/// of the image drawn.
		/// </summary>
		private void LoadInputImage()
		{
			InputImage = GUISubject.DataManager.RetrieveImage( m_Subject.InputImageID.Value );
			DMImage output = OutputImage as DMImage;
			m_Subject.OutputImageID.Value = ( output != null ) ? output.ElementID : m_Subject.InputImageID.Value;
		}
		#endregion
	}
}
