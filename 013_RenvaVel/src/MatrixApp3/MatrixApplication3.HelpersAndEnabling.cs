using Enumerations = RenvaVel.Common.Enumerations;
namespace RenvaVel.MatrixApp3
{
	#region Using Directives

	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.IO;
	
	using RenvaVel.Common;

	#endregion

	public partial class MatrixApplication3 : System.Windows.Forms.UserControl
	{
		#region Event Delegates
		/// Add an 'event' keyword to implement the event publisher.
		[Category("(Application Events)")]
		[Browsable(true)]
		[Description("This will delegate a mouse click onto the start scan button")]
		[Common.Author("Chris Walker", Version = 1, Date = "23.05.2009")]
		[Common.IsTested]
		public event EventHandler ButtonSaveTemplateClick;
		/// <summary>
		/// Each On... method raises its event with the caller's sender and arguments, and does
		/// nothing when no handler is attached.
		/// </summary>
		public void OnButtonSaveTemplateClick( object sender, EventArgs e )
		{
			//Fire off the ButtonSaveTemplateClick event args
			if( ButtonSaveTemplateClick != null )
				ButtonSaveTemplateClick( sender, e );
		}

		/// Add an 'event' keyword to implement the event publisher.
		[Category("(Application Events)")]
		[Browsable(true)]
		[Description("This will delegate a mouse click onto the start scan button")]
		[Common.Author("Chris Walker", Version = 1, Date = "23.05.2009")]
		[Common.IsTested]
		public event EventHandler ButtonLoadTemplateClick;
		public void OnButtonLoadTemplateClick( object sender, EventArgs e )
		{
			//Fire off the ButtonLoadTemplateClick event args
			if( ButtonLoadTemplateClick != null )
				ButtonLoadTemplateClick( sender, e );
		}

		/// Add an 'event' keyword to implement the event publisher.
		[Category("(Application Events)")]
		[Browsable(true)]
		[Description("This will delegate a mouse click to learn a new x,y, z position for the current selected scan field")]
		[Common.Author("Chris Walker", Version = 1, Date = "23.05.2009")]
		[Common.IsTested]
		public event EventHandler ButtonLearnCurrentXYZClick;
		public void OnButtonLearnCurrentXYZClick( object sender, EventArgs e )
		{
			//Fire off the ButtonLearnCurrentXYZClick event args
			if( ButtonLearnCurrentXYZClick != null )
				ButtonLearnCurrentXYZClick( sender, e );
		}

	
		/// Add an 'event' keyword to implement the event publisher.
		[Category("(Application Events)")]
		[Browsable(true)]
		[Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
		[Common.Author("Chris Walker", Version = 1, Date = "24.05.2009")]
		[Common.IsTested]
		public event EventHandler ButtonFocusMapPatternClick;
		public void OnButtonFocusMapPatternClick(
			object sender, EventArgs e )
		{
			//Fire off the OnButtonFocusMapPatternClick event args
			if( ButtonFocusMapPatternClick != null )
				ButtonFocusMapPatternClick( sender, e );
		}

		/// Add an 'event' keyword to implement the event publisher.
		[Category("(Application Events)")]
		[Browsable(true)]
		[Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
		[Common.Author("Chris Walker", Version = 1, Date = "24.05.2009")]
		[Common.IsTested]
		public event EventHandler ButtonDriftCompensationClick;
		public void OnButtonDriftCompensationClick(
			object sender, EventArgs e )
		{
			//Fire off the OnButtonDriftCompensationClick event args
			if( ButtonDriftCompensationClick != null )
				ButtonDriftCompensationClick( sender, e );
		}

		/// Add an 'event' keyword to implement the event publisher.
		[Category("(Application Events)")]
		[Browsable(true)]
		[Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
		[Common.Author("Chris Walker", Version = 1, Date = "25.08.2009")]
		[Common.IsTested]
		public event EventHandler ButtonIndividualAFPointClick;
		public void OnBtnIndividualAFPointClick(
			object sender, EventArgs e )
		{
			//Fire off the OnBtnIndividualAFPointClick event args
			if( ButtonIndividualAFPointClick != null )
				ButtonIndividualAFPointClick( sender, e );
		}

		/// Add an 'event' keyword to implement the event publisher.
		[Category("(Application Events)")]
		[Browsable(true)]
		[Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
		[Common.Author("Chris Walker", Version = 1, Date = "13.08.2009")]
		[Common.IsTested]
		public event EventHandler ButtonSetTrackingPointClick;
		public void OnButtonSetTrackingPointClick(
			object sender, EventArgs e )
		{
			//Fire off the OnButtonSetTrackingPointClick event args
			if( ButtonSetTrackingPointClick != null )
				ButtonSetTrackingPointClick( sender, e );
		}

		/// Add an 'event' keyword to implement the event publisher.
		[Category("(Application Events)")]
		[Browsable(true)]
		[Description("This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected")]
		[Common.Author("Chris Walker", Version = 1, Date = "24.05.2009")]
		[Common.IsTested]
		public event EventHandler ButtonSetAllZZeroClick;
		public void OnButtonSetAllZZeroClick( object sender, EventArgs e )
		{
			//Fire off the ButtonSetAllZZeroClick event args
			if( ButtonSetAllZZeroClick != null )
				ButtonSetAllZZeroClick( sender, e );
		}

		// Add an 'event' keyword to implement the event publisher.
		[Category(@"(Application Events)")]
		[Browsable( true )]
		[Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
		[Common.Author("Chris Walker", Version = 2, Date = "27.05.2009")]
		[Common.IsTested]
		public event EventHandler ButtonSetZCurrentToAll;
		public void OnButtonSetZCurrentToAll( object sender, EventArgs e )
		{
			//Fire off the ButtonSetZCurrentToAll event args
			if( ButtonSetZCurrentToAll != null )
				ButtonSetZCurrentToAll( sender, e );
		}


		// Add an 'event' keyword to implement the event publisher.
		[Category(@"(Application Events)")]
		[Browsable( true )]
		[Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
		[Common.Author("Chris Walker", Version = 2, Date = "27.05.2009")]
		[Common.IsTested]
		public event EventHandler ButtonSetZCurrentToWell;
		public void OnButtonSetZCurrentToWell( object sender, EventArgs e )
		{
			//Fire off the ButtonSetZCurrentToWell event args
			if( ButtonSetZCurrentToWell != null )
				ButtonSetZCurrentToWell( sender, e );
		}

		/// Add an 'event' keyword to implement the event publisher.
		[Category(@"(Application Events)")]
		[Browsable(true)]
		[Description("Set the current selected z- value to all scan fields within this well")]
		[Common.Author("Chris Walker", Version = 1, Date = "24.05.2009")]
		[Common.IsTested]
		public event EventHandler ButtonLearnCurrentXYZ;
		public void OnLearnCurrentXYZClick( object sender, EventArgs e )
		{
			//Fire off the ButtonLearnCurrentXYZ event args
			if( ButtonLearnCurrentXYZ != null )
				ButtonLearnCurrentXYZ( sender, e );
		}

		#endregion

		/// <summary>
		/// This method will activate a new selected page.
		/// </summary>
		public void ShowPage( TabPage tp )
		{
			if( tabsControl.Contains( tp ) )
			{
				// The scanning template is one control shared by both pages, so it is moved into
				// this page's panel before the page is shown.
				if( tp == tabPage1 )
				{
					( ( Control )scanningTemplate ).Parent = scanningTemplatePanel1;
					// The first page shows the individually selected well; the second page sets
					// this back to false.
					scanningTemplate.ShowIndividualWellSelected = true;
					tp.Refresh();

					tp.Show();
				}
				if( tp == tabPage2 )
				{
					// A failure while loading system data or reading free drive space is
					// swallowed, so the page still gets reparented and shown.
					try
					{
						LoadIndividualSystemData();
						SetFreeSpaceOnDriveToMonitor( mediaPath );
					}
					catch (System.Exception )
					{}

					( ( Control )scanningTemplate ).Parent = scanningTemplatePanel2;
					scanningTemplate.ShowIndividualWellSelected = false;
					( ( Control )countOfLoopsPanel ).Parent = experimentPanel2;
					tp.Refresh();
					
					tp.Show();
					// With its own focus map in use, the Z values come from that map, so the
					// reset-to-zero button stays disabled whatever else is enabled.
					btnSetAllZZero.Enabled = ( scanningTemplate.ZUseModus == EvvaTra.ScanningTemplate.EZUSEMODE.eOWN_FOCUSMAP ) ? false : true;
					// The timer is started here but never stopped in this method, so it keeps
					// running after leaving this page.
					timer.Enabled = true;
					MatrixHelper.UpdateMonitorSmartIcons( ref scanningTemplate, ref monitor, true  );
					// Z values are resynchronised on every visit to this page, after the template
					// is reparented and its icons are updated.
					scanningTemplate.SendOnSyncronizeAllBlocksForZ();
				}
			}
		}
		/// <summary>
		/// This method will activate a new selected page.
		/// </summary>
		public void ShowPage( Int32 index )
		{
			// Any index outside 0 to TabCount - 1 throws an ArgumentException, so the later range
			// check always passes.
			if ( ( index < 0 ) || ( index > ( (TabControl)tabsControl).TabCount -1) )
				throw( new ArgumentException( "Tabindex out of Range." ) );

			if( index >= 0 && index < tabsControl.TabCount )
			{
				// Selecting the tab first makes SelectedTab the page that the other overload then
				// sets up.
				tabsControl.SelectedIndex = index;
				ShowPage( tabsControl.SelectedTab );
			}
		}

		/// <summary>
		/// This method will ensure that one item in the joblist is selected.
		/// </summary>
		public void CheckSelectedItemsInListbox()
		{
			//Sicherstellen, daß nie kein Job in der linken Listbox selectiert ist
			if ( jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0 )
				jobListBox.SelectedIndex = 0;
		}

		/// <summary>
		/// This method will hide some controls depending on current released jobs
		/// </summary>
		[Common.Author("Chris Walker", Version = 3, Date = "15.07.2010")]
		[IsTested]
		public void CheckWhatCanTheApplicationDo()
		{
			// Controls are only ever hidden here and never made visible again, so calling this a
			// second time cannot restore a feature.
			if( !canDoDriftCompensation )
			{
				chkEnableDriftCompensation.Visible = false;
				tabsControl1.HideTabPage( tabDrift );
			}
			// Without autofocus, the drift compensation checkbox and the drift tab are hidden too,
			// even when canDoDriftCompensation is true.
			if( !canDoAutofocus )
			{
				chkEnableDriftCompensation.Visible = false;
				chkAutoStartAfterAF.Visible = false;
				chkShowFocusMap.Visible = false;
				chkDzOffset.Visible = false;
				btnCreateFocusMap.Visible = false;
				btnEnableAF2.Visible = false;
				btnEnableAF.Visible = false;
				tabsControl1.HideTabPage( tabPattern );
				tabsControl1.HideTabPage( tabDrift );
				tabsControl1.HideTabPage( tabAF );
			}
			if( !canDoTracking )
			{
				chkEnableTracking.Visible = false;
				tabsControl1.HideTabPage( tabTrack );
			}
			if( !canDoPump )
			{
				chkPumpEnabled.Visible = false;
				tabsControl1.HideTabPage( tabPump );
			}
			if( !canDoCAM )
			{
				chkCAMEnabled.Visible = false;
				// CAM is also switched off on the monitor, not only in this control's UI.
				monitor.CanDoCAM = false;
			}
		}

		/// <summary>
		/// This method initializes the scanning template data
		/// </summary>
		public void LoadIndividualSystemData()
		{
			try
			{
				// The sound, system ID and tooltip settings are only copied when loading reports
				// success; otherwise the current values stay. Any exception is swallowed.
				if( scanningTemplate.LoadSaveIndividualSystemDataFromXMLFile() == true )
				{
					scanningTemplate.EnableSoundprogress = scanningTemplate.IndividualSystemData.EnableSoundprogress;
					scanningTemplate.SystemID = scanningTemplate.IndividualSystemData.SystemID;
					ToolTip.Active = scanningTemplate.IndividualSystemData.ShowToolTips;
				}
			}
			catch (System.Exception )
			{}
		}

		#region StartDesigning Scanning
		private void StartTemplateDesign()
		{
			MatrixHelper.MatrixStartTemplateDesign( ref scanningTemplate, Enumerations.EMatrixApp.eMatrixApplication3 );
		}

		#endregion StartDesigning Scanning

		#region Helper functions

		/// <summary>
		/// This method will use the exact stage position for the starting scanfield position without shift.
		/// </summary>
		[Common.Author("Chris Walker", Version = 1, Date = "23.10.2009")]
		[Common.IsTested]
		public void SetCurrentStagePositionToStartPosition()
		{
			// The position is read from the stage first, so CurrentStagePositionXYZ holds the
			// current value before it is used below.
			scanningTemplate.GetCurrentStagePosition();

			EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition stagePos = scanningTemplate.CurrentStagePositionXYZ;
			// The first scan field of the matrix takes the raw stage units; only the numeric
			// controls and the template start positions are scaled by MeterToMicrons.
			scanningTemplate.Matrix.Data[ 0 ][ 0 ][ 0 ][ 0 ][ 0 ].FieldXCoordinate = stagePos.XPosition;
			scanningTemplate.Matrix.Data[ 0 ][ 0 ][ 0 ][ 0 ][ 0 ].FieldYCoordinate = stagePos.YPosition;
			
			decimal valueX = ( decimal )( stagePos.XPosition * MeterToMicrons );
			decimal valueY = ( decimal )( stagePos.YPosition * MeterToMicrons );

			scanningTemplate.ScanFieldStageStartPositionX = ( double ) stagePos.XPosition * MeterToMicrons;
			scanningTemplate.ScanFieldStageStartPositionY = ( double ) stagePos.YPosition * MeterToMicrons;

			// The comparisons are strict, so a value equal to Minimum or Maximum, or outside the
			// range, leaves the control unchanged instead of throwing. The template start position
			// above is still set.
			if ( valueX > numStartPtX2.Minimum && valueX < numStartPtX2.Maximum )
				numStartPtX2.Value = valueX;
			if ( valueY > numStartPtY2.Minimum && valueY < numStartPtY2.Maximum )
				numStartPtY2.Value = valueY;
			if ( valueX > numStartPtX.Minimum && valueX < numStartPtX.Maximum )
				numStartPtX.Value = valueX;
			if ( valueY > numStartPtY.Minimum && valueY < numStartPtY.Maximum )
				numStartPtY.Value = valueY;
		}

		#endregion Helper functions

		/// <summary>
		/// This method checks if the scanning templates has been saved.
		/// </summary>
		/// <param name="st">The scanning template to save.</param>
		[Common.Author("Chris Walker", Version = 1, Date = "31.08.2010")]
		[Common.IsTested]
		public void CheckScanningTemplateSaved( ref EvvaTra.ScanningTemplate.ScanningTemplate st )
		{
			try
			{
				
				// Folder locations are loaded before Folder.ScanningTemplatePath is used to build
				// the new file name.
				st.LoadFolderLocationFiles();
				bool _hasChanged = false;

				//if the current file exists - then use the same filename
				string currentFileName = st.CurrentSelectedScanningTemplateFile;

				// An existing file gets an updated name derived from the old one; otherwise a new
				// file is created with the default experiment name suffix.
				if ( File.Exists( currentFileName ) )
				{
					_hasChanged = true;
				}

				// Colons are replaced because Windows does not allow them in file names.
				string timeStamp = MatrixHelper.GetTimestamp( "s" ).Replace( ":", "-" );
				string templateName = st.MetaTagScanningTemplate;
				// The name is template tag + timestamp + "--UndefinedExperimentName.xml", placed
				// straight after the template path with no separator added here.
				string newFileName = st.Folder.ScanningTemplatePath + templateName + timeStamp + "--UndefinedExperimentName.xml";

				if ( _hasChanged )
				{
					//update the current selected scanning template file
					string actualFileName = MatrixHelper.GenerateUpdateFileName( currentFileName, timeStamp, templateName );
					st.SaveToXMLFile( actualFileName );
					
				}
				else
				{
					//write a new file
					st.SaveToXMLFile( newFileName );
				}
			}
			catch ( Exception e )
			{
				// Errors are written to the console and logged, not rethrown, so the caller is not
				// told that saving failed.
				System.Console.WriteLine( e );
				scanningTemplate.OnLogDetailsEvent( EvvaTra.ScanningTemplate.ELogLevel.eERROR, "CheckScanningTemplateSaved", e, new System.Diagnostics.StackTrace( 0, true ) );
			}
		}

		/// <summary>
		/// This method will open the help file on a certain topic.
		/// </summary>
		/// <param name="helpFileTopic">The help topic to show.</param>
		[IsTested]
		[Common.Author( "Chris Walker", Version = 1, Date = "07.08.2009" )]
		public void ShowHelpFileTopic( String helpFileTopic )
		{
			MatrixHelper.ShowHelpFileTopic( this, thisApp, helpFileTopic );
		}

		/// <summary>
		/// This method will open the help file
		/// </summary>
		[IsTested]
		[Common.Author( "Chris Walker", Version = 1, Date = "07.08.2009" )]
		public void ShowHelp()
		{
			MatrixHelper.ShowHelpFileTopic( this, thisApp );

		}


		/// <summary>
		/// This method will display a messagebox inside the application automized for the standard messageboxes.
		/// </summary>
		///<param name="text">The text to display in the message box.</param>
		///<param name="caption">The text to display in the title bar of the message box.</param>
		///<param name="mbb">One of the MessageBoxButtons values that specifies which buttons to display in the message box.</param>
		///<param name="mbi">One of the MessageBoxIcon values that specifies which icon to display in the message box.</param>
		[Common.Author("Chris Walker", Version = 1, Date = "07.08.2009")]
		[Common.IsTested]
		public DialogResult ShowMessageBox( String text, String caption, MessageBoxButtons mbb, MessageBoxIcon mbi )
		{
			// When message boxes are disabled, nothing is shown and OK is returned as if the user
			// had confirmed.
			if(!CanDoMsgBox) return DialogResult.OK;
			// The application's own message box is used when enabled; otherwise the standard
			// Windows Forms box is shown, owned by this control.
			if ( GlobalVariable.EnableLASAFMsgBoxes )
				return MatrixHelper.ShowMessageBox( this, thisApp, text, caption, mbb, mbi );
			return System.Windows.Forms.MessageBox.Show( this, text, caption, mbb, mbi );
		}

		/// <summary>
		/// This method will display a messagebox inside the application intended for all internal use of the class hardware
		/// </summary>
		///<param name="mbd">Name of an encapsulated messagebox - the messagebox itself is in Common.MsgBoxes the enumeration present inside Common.Enumerations</param>
		[Common.Author("Chris Walker", Version = 1, Date = "02.09.2009")]
		[Common.IsTested]
		public DialogResult ShowMessageBox( Enumerations.EMsgBoxDesigns mbd )
		{
			// These two designs are never shown and always answer OK, so scan field or well count
			// changes go through without asking.
			if  ( 
					( Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged == mbd ) 
				|| 	( Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged == mbd ) )
				return DialogResult.OK;

			Common.MsgBoxes _msgBoxes = new Common.MsgBoxes();

			String text = _msgBoxes.GetMsgBoxData( mbd ).Text;
			String caption = _msgBoxes.GetMsgBoxData( mbd ).Caption;
			MessageBoxButtons mbb = _msgBoxes.GetMsgBoxData( mbd ).Mbb;
			MessageBoxIcon mbi = _msgBoxes.GetMsgBoxData( mbd ).Mbi;

			// When message boxes are disabled, OK is returned without showing anything, the same
			// as in the text overload.
			if ( GlobalVariable.EnableLASAFMsgBoxes && CanDoMsgBox )
				return MatrixHelper.ShowMessageBox( this, thisApp, text, caption, mbb, mbi );
			if( !CanDoMsgBox ) return DialogResult.OK;
			return System.Windows.Forms.MessageBox.Show( this, text, caption, mbb, mbi );
		}

		/// <summary>
		/// This method will display a messagebox inside the application intended for all internal use of the class hardware
		/// </summary>
		///<param name="mbd">Name of an encapsulated messagebox - the messagebox itself is in Common.MsgBoxes the enumeration present inside Common.Enumerations</param>
		///<param name="show">Boolean value switch</param>
		[Common.Author("Chris Walker", Version = 1, Date = "05.09.2009")]
		[Common.IsTested]
		public DialogResult ShowMessageBox( Enumerations.EMsgBoxDesigns mbd, Boolean show )
		{
			// A suppressed box answers Yes rather than OK, so callers that check for Yes carry on
			// as though the user had agreed.
			if ( show == false )	
				return DialogResult.Yes;
			return ShowMessageBox( mbd );
		}


		/// <remarks>
		///	This method is used to set the pause button status.
		/// </remarks>
		/// <summary>
		/// This method is used to set the pause button image.
		/// </summary>
		/// <param name="ePauseState">Image value</param>
		private void SetPauseStatus( Enumerations.EPauseState ePauseState )
		{
			// The button is passed by ref so the helper can update it directly.
			MatrixHelper.SetPauseButtonStatus( ref btnPause, ePauseState );
		}


		/// <summary>
		/// This method will disable the upper part of the application in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnablePlayPauseStopAutofocus( Boolean status )
		{
			btnCreateFocusMap.Enabled = status;
			btnStart.Enabled = status;
			// Pause and Stop are always set to the opposite of Start, so they are only usable
			// while a run is active.
			btnPause.Enabled = !status;
			btnStop.Enabled = !status;
			btnLive.Enabled = status;
			btnLive2.Enabled = status;
		}

		/// <summary>
		/// This method will disable access to the predefined templates
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnablePredefinedTemplates( Boolean status )
		{
			btnWellPlate1536.Enabled = status;
			btnWellPlate384.Enabled = status;
			btnWellPlate96.Enabled = status;
			btnWellPlate24.Enabled = status;
			btnWellPlate1.Enabled = status;
			btnLabTEK8.Enabled = status;
			btnLabTEK4.Enabled = status;
			btnLabTEK2.Enabled = status;
			btnLabTEK1.Enabled = status;
		}

		/// <summary>
		/// This method will disable the individual autofocus point controls in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableIndividualAFPoints( Boolean status )
		{
			// This is inverted: the set-point button is enabled when status is false, while the
			// density control follows status.
			this.btnSetAutofocusPoint.Enabled = !status;
			numAFPointDesity.Enabled = status;
		}



		/// <summary>
		/// This method will disable the AF-tab in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableAutoFocusControls( Boolean status )
		{
			btnTestAutoFocus.Enabled = status;
			comboBoxAFJob.Enabled = status;
			numDriftScanRange.Enabled = status;
			numDriftCountSlices.Enabled = status;
			numAFScanRange.Enabled = status;
			numAFCountSlices.Enabled = status;
			numAFPointDesity.Enabled = status;
			btnStandardAFScanFieldPattern.Enabled = status;
			btnCornerPointAFScanFieldPattern.Enabled = status;
			btnStandardAFWellPattern.Enabled = status;
			btnCornerPointAFWellPattern.Enabled = status;
			btnIndividualAFScanFieldPattern.Enabled = status;
			chkAutoStartAfterAF.Enabled = status;
			chkDzOffset.Enabled = status;
			// While a scan series runs, the offset and plane buttons follow status; in the idle
			// state below they follow the dz-offset checkbox instead.
			if ( curScanState == Enumerations.EScanState.eScanSeries )
			{
				numAFOffset.Enabled = status;
				btnSetImagePlane.Enabled = status;
				btnSetFocusPlane.Enabled = status;
				btnMoveToImagePlane.Enabled = status;
				btnMoveToFocusPlane.Enabled = status;
			}
			//IDLE
			if ( curScanState == 0 )
			{
				numAFOffset.Enabled = chkDzOffset.Checked;
				btnSetImagePlane.Enabled = chkDzOffset.Checked;
				btnSetFocusPlane.Enabled = chkDzOffset.Checked;
				btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
				btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
			}
		}

		/// <summary>
		/// This method will disable the Track-tab in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableTrackingControls2( Boolean status )
		{
			// With tracking on, the detection parameters stay enabled whatever status is; only the
			// job, point and interval controls follow status.
			if ( chkEnableTracking.Checked )
			{
				comboBoxTrackingJob.Enabled = status;
				btnSetTrackingPoint.Enabled = status;
				numTrackRepeatInterval.Enabled = status;
				numTrackSmallObjects.Enabled = true;
				numTrackAdaptiveThreshold.Enabled = true;
				chkTrackRemoveBoundaryObjects.Enabled = true;
				chkTrackRemoveSmallObjects.Enabled = true;
			}
			else
			{
				comboBoxTrackingJob.Enabled = false;
				btnSetTrackingPoint.Enabled = false;
				numTrackRepeatInterval.Enabled = false;
				numTrackSmallObjects.Enabled = false;
				numTrackAdaptiveThreshold.Enabled = false;
				chkTrackRemoveBoundaryObjects.Enabled = false;
				chkTrackRemoveSmallObjects.Enabled = false;
			}
		}

		/// <summary>
		/// This method will disable the manual adjustment controls in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableManualAdjustment( Boolean status )
		{
			// The reset-to-zero button stays disabled while the template uses its own focus map,
			// whatever status is.
			btnSetAllZZero.Enabled = ( scanningTemplate.ZUseModus == EvvaTra.ScanningTemplate.EZUSEMODE.eOWN_FOCUSMAP ) ? false : status;

			btnSetZCurrentToAll.Enabled = status;
			btnSetZCurrentToWell.Enabled = status;
			btnLearnCurrentXYZ.Enabled = status;
			numCurrentXPos.Enabled = status;
			numCurrentYPos.Enabled = status;
			numCurrentZPos.Enabled = status;
		}


		/// <summary>
		/// This method will disable the design area in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableStartCoordinates( Boolean status )
		{
			chkEnableIndividualStartCoordinates.Enabled = status;
			this.btnLearnStartPtXY2.Enabled = status;
			this.btnMoveToStartPtXY2.Enabled = status;
			this.numStartPtX2.Enabled = status;
			this.numStartPtY2.Enabled = status;
			this.btnLearnStartPtXY.Enabled = status;
			this.btnMoveToStartPtXY.Enabled = status;
			this.numStartPtX.Enabled = status;
			this.numStartPtY.Enabled = status;
			this.btnLearnDistanceWellsXY.Enabled = status;
			this.btnMoveToWellXY.Enabled = status;
			this.numDistanceWellX.Enabled = status;
			this.numDistanceWellY.Enabled = status;
			this.btnLearnDistanceFieldsXY.Enabled = status;
			this.btnMoveToFieldXY.Enabled = status;
			this.numDistanceFieldX.Enabled = status;
			this.numDistanceFieldY.Enabled = status;
		}

		/// <summary>
		/// This method will disable the Template-Settings in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableTemplateSettings( Boolean status )
		{
			this.numCountWellsX.Enabled = status;
			this.numCountWellsY.Enabled = status;
			this.numCountFieldsX.Enabled = status;
			this.numCountFieldsY.Enabled = status;
			this.numWellDistanceX.Enabled = status;
			this.numWellDistanceY.Enabled = status;
			this.numFieldDistanceX.Enabled = status;
			this.numFieldDistanceY.Enabled = status;
			this.numWellHeight.Enabled = status;
			this.numWellWidth.Enabled = status;
		}

		/// <summary>
		/// This method will disable the Track-tab in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableTrackingControls( Boolean status )
		{
			//IDLE
			if ( curScanState == 0 )
			{
				comboBoxTrackingJob.Enabled = status;
				btnSetTrackingPoint.Enabled = status;
				numTrackRepeatInterval.Enabled = status;
				numTrackSmallObjects.Enabled = status;
				numTrackAdaptiveThreshold.Enabled = status;
				chkTrackRemoveBoundaryObjects.Enabled = status;
				chkTrackRemoveSmallObjects.Enabled = status;
			}
			else
			{
				if ( chkEnableTracking.Checked )
				{
					comboBoxTrackingJob.Enabled = false;
					btnSetTrackingPoint.Enabled = false;
					numTrackRepeatInterval.Enabled = false;
					numTrackSmallObjects.Enabled = true;
					numTrackAdaptiveThreshold.Enabled = true;
					chkTrackRemoveBoundaryObjects.Enabled = true;
					chkTrackRemoveSmallObjects.Enabled = true;
				}
				else
				{
					comboBoxTrackingJob.Enabled = false;
					btnSetTrackingPoint.Enabled = false;
					numTrackRepeatInterval.Enabled = false;
					numTrackSmallObjects.Enabled = false;
					numTrackAdaptiveThreshold.Enabled = false;
					chkTrackRemoveBoundaryObjects.Enabled = false;
					chkTrackRemoveSmallObjects.Enabled = false;
				}
			}
		}

		/// <summary>
		/// This method will disable the Pump-tab in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnablePumpControls2( Boolean status )
		{
			// The pump checkbox follows status, but the dependent controls are enabled only when
			// the pump is checked.
			chkPumpEnabled.Enabled = status;
			if ( chkPumpEnabled.Checked )
			{
				btnSetPumpPoint.Enabled = status;
				numPumpRepeatInterval.Enabled = status;
				numPumpDelay.Enabled = status;
				numPumpTime.Enabled = status;
			}
			else
			{
				btnSetPumpPoint.Enabled = false;
				numPumpRepeatInterval.Enabled = false;
				numPumpDelay.Enabled = false;
				numPumpTime.Enabled = false;
			}
		}
		/// <summary>
		/// This method will disable the Joblist-Buttons.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableAssignButtons( Boolean status )
		{
			btnDeleteJobsFromSelection.Enabled = status;
			btnAssignScanJob.Enabled = status;
			jobListBox.Enabled = status;
		}

		/// <summary>
		/// This method will disable the Pump-tab in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnablePumpControls( Boolean status )
		{
			// During a scan, the pump controls follow the checkbox and ignore status, so they stay
			// editable while the pump is enabled.
			if ( curScanState == 0 )
			{
				btnSetPumpPoint.Enabled = status;
				numPumpRepeatInterval.Enabled = status;
				numPumpDelay.Enabled = status;
				numPumpTime.Enabled = status;
			}
			else
			{
				if ( chkPumpEnabled.Checked )
				{
					btnSetPumpPoint.Enabled = true;
					numPumpRepeatInterval.Enabled = true;
					numPumpDelay.Enabled = true;
					numPumpTime.Enabled = true;
				}
				else
				{
					btnSetPumpPoint.Enabled = false;
					numPumpRepeatInterval.Enabled = false;
					numPumpDelay.Enabled = false;
					numPumpTime.Enabled = false;
				}
			}
		}

		/// <summary>
		/// This method will disable the DriftComp-GUI in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableDriftCompGUI( Boolean status )
		{
			chkEnableDriftCompensation.Enabled = status;
			// The drift settings are only enabled when drift compensation is checked; otherwise
			// they are disabled whatever status is.
			if ( chkEnableDriftCompensation.Checked )
			{
				numDriftCompensationRepeatInterval.Enabled = status;
				btnSetDriftCompensationPoint.Enabled = status;
				numDriftCountSlices.Enabled = status;
				numDriftScanRange.Enabled = status;
			}
			else
			{
				numDriftCompensationRepeatInterval.Enabled = false;
				btnSetDriftCompensationPoint.Enabled = false;
				numDriftCountSlices.Enabled = false;
				numDriftScanRange.Enabled = false;
			}
		}


		/// <summary>
		/// This method will disable the Lower Toolbuttons in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableToolButtons( Boolean status )
		{
			this.btnEnableRubberBand2.Enabled = status;
			this.btnEnableAF2.Enabled = status;
			this.btnFlipWellText2.Enabled = status;
			this.btnSaveTemplate.Enabled = status;
			this.btnLoadTemplate2.Enabled = status;
			this.btnLoadTemplate.Enabled = status;
			this.btnEnableRubberBand.Enabled = status;
			this.btnEnableAF.Enabled = status;
			this.btnFlipWellText.Enabled = status;
		}

		/// <summary>
		/// This method will disable the Loop-Repeat-GUI in edit mode.
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableLoopRepeat( Boolean status )
		{
			numTotalRunTimeH.Enabled = status;
			numTotalRunTimeM.Enabled = status;
			numTotalRunTimeS.Enabled = status;
			numTimeRepeatH.Enabled = status;
			numTimeRepeatM.Enabled = status;
			numTimeRepeatS.Enabled = status;
			numCountLoops.Enabled = status;
		}

		/// <summary>
		/// This method will disable the focus-map creation facilities
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnablePlayLive( Boolean status )
		{
			btnCreateFocusMap.Enabled = status;
			btnStart.Enabled = status;

			// Pause and Stop are always disabled here, whatever status is.
			btnPause.Enabled = false;
			btnStop.Enabled = false;
		}
		/// <summary>
		/// This method will disable the tracking job selection
		/// </summary>
		/// <param name="status">The enable status.</param>
		private void EnableTracking( Boolean status )
		{
			comboBoxTrackingJob.Enabled = status;
		}

		private void EnablePause( Boolean status )
		{
			// Stop is enabled and Start is disabled whatever the status argument is.
			btnStop.Enabled = true;
			btnStart.Enabled = false;
		}

		/// <summary>
		/// This method will disable the GUI if no jobs are assigned
		/// </summary>
		private void EnableStartStopPauseIfJobAssigned()
		{
			// This only disables the controls; with jobs assigned, their current state is left as
			// it is.
			if ( scanningTemplate.TotalAssignedJobs == 0 )
			{
				btnCreateFocusMap.Enabled = false;
				btnStart.Enabled = false;
				btnPause.Enabled = false;
				btnStop.Enabled = false;
			}
			
		}
	}
}
