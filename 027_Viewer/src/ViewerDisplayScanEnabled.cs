using System;
using SoftwarePatterns;
using TaldeVel;
using GUISubject.SubjectNodes;
using HWServerConnection;

namespace Viewer
{
	/// <summary>
	/// Display that also draws again while the image it shows is being acquired: each new frame
	/// the hardware server reports for that image refilters and redraws it.
	/// </summary>
	public class ViewerDisplayScanEnabled : ViewerDisplayObserverEnabled
	{
		private IObserver m_ScanObserver;

		public ViewerDisplayScanEnabled( ViewerDisplaySubjectNode subject, EDisplayFlags flags )
			: base( subject, flags )
		{
			m_ScanObserver = SubjectManager.CreateObserver( "ViewerDisplayScanEnabled" );
			m_ScanObserver.UpdateEvent += new ObserverUpdateHandler( OnUpdateScanObserver );
			m_ScanObserver.Register( ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentFrameNr );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && m_ScanObserver != null )
			{
				m_ScanObserver.UpdateEvent -= new ObserverUpdateHandler( OnUpdateScanObserver );
				m_ScanObserver.Dispose();
				m_ScanObserver = null;
			}
			base.Dispose( disposing );
		}

		private void OnUpdateScanObserver( object sender, EventArgs e )
		{
			if ( IsDisposed )
			{
				return;
			}
			if ( (int)ServerStateNode_Root.Instance.Acquire.ScanUpdate.CurrentDCImageID.Value == m_Subject.InputImageID.Value &&
				m_Subject.InputImageID.Value != 0 )
			{
				RefilterInputImage();
			}
		}
	}
}
