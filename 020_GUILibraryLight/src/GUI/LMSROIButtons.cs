/*
 * Builds a one-column vertical toolbar of region-of-interest and annotation buttons and turns each
 * button click into its own event. Each Add method creates one ToolBarBtn, keeps it in a field,
 * wires its Click to a private handler, appends it to the caller's list and, for most buttons,
 * registers a tooltip. Putting the buttons into m_ToolBar.Buttons happens outside these methods.
 * Each click handler marks push buttons checked and calls UpdateSelection, which leaves the
 * clicked push button as the only checked push button, then raises the event. SetToolBarSize sets
 * the toolbar and panel height from the button count, and ClearAll detaches handlers, empties the
 * toolbar and tooltips, then resizes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using VelmeTro.General;
using VelmeTro.SubControls;
using VelmeTro.Drawing;


namespace VelmeTro.GUI
{
	/// <summary>
	/// Makes the panel available in the Windows Forms designer toolbox. The panel hosts one
	/// LMSToolBar child, and its own height is kept equal to that toolbar's height by
	/// SetToolBarSize, which runs on every resize.
	/// </summary>
	[ToolboxItem(true)]
	public class LMSROIButtons : RALVONOBufferedPanel
	{
		//
		// Members
		//

		public bool			EnableAllButtons = false;


		//  Buttons ...

		protected LMSToolBar m_ToolBar = null;

		/// <summary>
		/// Each button field stays null until its Add method runs. The Remove methods test for
		/// null, so calling one before the matching Add does nothing.
		/// </summary>
		protected ToolBarBtn	BtnRoiEdit = null;
		protected ToolBarBtn	BtnRoiErase = null;
		protected ToolBarBtn	BtnRoiGroup = null;
		protected ToolBarBtn	BtnRoiRect = null;
		protected ToolBarBtn	BtnRoiSquare = null;
		protected ToolBarBtn	BtnRoiEllipsis = null;
		protected ToolBarBtn	BtnRoiPolygon = null;
		protected ToolBarBtn	BtnRoiPolyline = null;
		protected ToolBarBtn	BtnRoiPoint = null;
		protected ToolBarBtn	BtnRoiLine = null;
		protected ToolBarBtn	BtnRoiScalebar = null;
		protected ToolBarBtn	BtnRoiRange = null;
		protected ToolBarBtn	BtnRoiSelectAll = null;
		protected ToolBarBtn	BtnRoiUngroup = null;
		protected ToolBarBtn	BtnRoiCrossHair = null;

		/// <summary>
		/// The annotation buttons are set up the same way as the ROI buttons above. Only the
		/// bitmap, name, tooltip and raised event differ.
		/// </summary>
		protected ToolBarBtn	BtnAnnArrow = null;
		protected ToolBarBtn	BtnAnnAccept = null;
		protected ToolBarBtn	BtnAnnText = null;
		protected ToolBarBtn	BtnAnnRestore = null;
		protected ToolBarBtn	BtnAnnDate = null;
		protected ToolBarBtn	BtnAnnDistance = null;
		protected ToolBarBtn	BtnAnnCounter = null;

		/// <summary>
		/// One ToolTip serves every button. ClearAll calls RemoveAll on it so tooltip text from
		/// earlier buttons does not stay attached.
		/// </summary>
		protected ToolTip		m_ToolTip = null;


		//  The delegates
		public class ROIButtonEventArgs : EventArgs
		{
			/// <summary>
			/// Carries no data. The handlers below raise every event with null instead of an
			/// instance, so subscribers must not read members of e.
			/// </summary>
			public ROIButtonEventArgs() : base() { }
		}
		public delegate void BtnEventhandler(object sender, ROIButtonEventArgs e);

		/// <summary>
		/// All events share one delegate type and are raised with this panel as sender, after the
		/// clicked button's selection state has been updated. A null check comes before each raise,
		/// so an event with no subscribers is skipped.
		/// </summary>
		public event BtnEventhandler EditBtnEvent;
		public event BtnEventhandler RectBtnEvent;
		public event BtnEventhandler SquareBtnEvent;
		public event BtnEventhandler EllipsisBtnEvent;
		public event BtnEventhandler CrossHairBtnEvent;
		public event BtnEventhandler PolygonBtnEvent;
		public event BtnEventhandler PolylineBtnEvent;
		public event BtnEventhandler PointBtnEvent;
		public event BtnEventhandler LineBtnEvent;
		public event BtnEventhandler ArrowBtnEvent;
		public event BtnEventhandler TextBtnEvent;
		public event BtnEventhandler DateBtnEvent;
		public event BtnEventhandler DistanceBtnEvent;
		public event BtnEventhandler CounterBtnEvent;
		public event BtnEventhandler AcceptBtnEvent;
		public event BtnEventhandler RestoreBtnEvent;
		public event BtnEventhandler ScalebarBtnEvent;
		public event BtnEventhandler RangeBtnEvent;
		public event BtnEventhandler EraseBtnEvent;
		public event BtnEventhandler GroupBtnEvent;
		public event BtnEventhandler UngroupBtnEvent;
		public event BtnEventhandler SelectAllBtnEvent;


		//
		//  Construction / Destruction
		//

		//----------------------------------------------------------------
		public LMSROIButtons() : base()
		{
			//  General settings ...
			Name = "LMSROIButtons";
			// With a transparent background, the parent shows through the strip beside the
			// 37-pixel-wide toolbar inside the 40-pixel width set below.
			BackColor = Color.Transparent;


			//  Init GUI objects
			m_ToolBar = new LMSToolBar();

			// The toolbar is the only child control. Its position, rows, columns and size come
			// from SetToolBarSize.
			Controls.Add(m_ToolBar);
			// Width is set only here. SetToolBarSize keeps whatever width the panel has and
			// changes only its height.
			Width=40;
			
			
			// Init Tooltip
			m_ToolTip = new ToolTip();
			// Delays are in milliseconds: a tip appears 300 ms after hovering, stays up to 5 s,
			// and reappears after 500 ms when the pointer moves between buttons. ShowAlways keeps
			// tips working while the owning form is inactive.
			m_ToolTip.AutoPopDelay = 5000;
			m_ToolTip.InitialDelay = 300;
			m_ToolTip.ReshowDelay =500;
			m_ToolTip.ShowAlways = true;
		}
		


		//
		//  Public methods
		//

		//----------------------------------------------------------------
		public void AddEditButton(ref ArrayList ButtonList)
		{
			// Edit is a push button, so clicking it unchecks any other checked push button. The
			// button is only appended to ButtonList, and UpdateSelection and SetToolBarSize see it
			// only once it is in m_ToolBar.Buttons. Calling this again replaces the field with a
			// new button, while the earlier one keeps its handler, and RemoveEditButton then
			// reaches only the new one.
			BtnRoiEdit = new ToolBarBtn();
			BtnRoiEdit.CheckState = false;
			BtnRoiEdit.Font = FontHelper.DefaultFont;
			BtnRoiEdit.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiEdit.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_SELECT");
			BtnRoiEdit.Name = "BtnRoiEdit";
			BtnRoiEdit.Style = ToolBarBtnStyle.PushButton;
			BtnRoiEdit.Click += new EventHandler(this.BtnRoiEdit_Click);

			ButtonList.Add(BtnRoiEdit);

			m_ToolTip.SetToolTip(BtnRoiEdit, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipSingleROI"));
		}

		//----------------------------------------------------------------
		public void AddSelectAllButton(ref ArrayList ButtonList)
		{
			// Select-all is a toggle button. Its handler does not set CheckState, and
			// UpdateSelection ignores clicks on non-push buttons, so pressing it leaves the
			// checked drawing tool as it was.
			BtnRoiSelectAll = new ToolBarBtn();
			BtnRoiSelectAll.CheckState = false;
			BtnRoiSelectAll.Font = FontHelper.DefaultFont;
			BtnRoiSelectAll.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiSelectAll.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_SELECT_ALL");
			BtnRoiSelectAll.Name = "BtnRoiSelectAll";
			BtnRoiSelectAll.Style = ToolBarBtnStyle.ToggleButton;
			BtnRoiSelectAll.Click += new EventHandler(this.BtnRoiSelectAll_Click);

			ButtonList.Add(BtnRoiSelectAll);

			m_ToolTip.SetToolTip(BtnRoiSelectAll, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipAllROIs"));
		}

		//----------------------------------------------------------------
		public void AddEraseButton(ref ArrayList ButtonList)
		{
			// Erase, like Group and Ungroup below, is a toggle button and follows the same click
			// path as select-all.
			BtnRoiErase = new ToolBarBtn();
			BtnRoiErase.CheckState = false;
			BtnRoiErase.Font = FontHelper.DefaultFont;
			BtnRoiErase.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiErase.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_ERASE");
			BtnRoiErase.Style = ToolBarBtnStyle.ToggleButton;
			BtnRoiErase.Click += new EventHandler(this.BtnRoiErase_Click);

			ButtonList.Add(BtnRoiErase);

			m_ToolTip.SetToolTip(BtnRoiErase, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipClearROIs"));
		}

		//----------------------------------------------------------------
		public void AddGroupButton(ref ArrayList ButtonList)
		{
			BtnRoiGroup = new ToolBarBtn();
			BtnRoiGroup.CheckState = false;
			BtnRoiGroup.Font = FontHelper.DefaultFont;
			BtnRoiGroup.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiGroup.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_GROUP");
			BtnRoiGroup.Name = "BtnRoiGroup";
			BtnRoiGroup.Style = ToolBarBtnStyle.ToggleButton;
			BtnRoiGroup.Click += new EventHandler(this.BtnRoiGroup_Click);

			ButtonList.Add(BtnRoiGroup);

			m_ToolTip.SetToolTip(BtnRoiGroup, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipGroup"));
		}

				//----------------------------------------------------------------
		public void AddUngroupButton(ref ArrayList ButtonList)
		{
			BtnRoiUngroup = new ToolBarBtn();
			BtnRoiUngroup.CheckState = false;
			BtnRoiUngroup.Font = FontHelper.DefaultFont;
			BtnRoiUngroup.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiUngroup.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_UNGROUP");
			BtnRoiUngroup.Name = "BtnRoiUngroup";
			BtnRoiUngroup.Style = ToolBarBtnStyle.ToggleButton;
			BtnRoiUngroup.Click += new EventHandler(this.BtnRoiUngroup_Click);

			ButtonList.Add(BtnRoiUngroup);

			m_ToolTip.SetToolTip(BtnRoiUngroup, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipUnGroup"));
		}

		//----------------------------------------------------------------
		public void AddRectangleButton(ref ArrayList ButtonList)
		{
			// From here on the drawing tools are push buttons. Their handlers force CheckState
			// true and clear the other push buttons, so only one tool is chosen at a time.
			BtnRoiRect = new ToolBarBtn();
			BtnRoiRect.CheckState = false;
			BtnRoiRect.Font = FontHelper.DefaultFont;
			BtnRoiRect.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiRect.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_RECT");
			BtnRoiRect.Name = "BtnRoiRect";
			BtnRoiRect.Style = ToolBarBtnStyle.PushButton;
			BtnRoiRect.Click += new EventHandler(this.BtnRoiRect_Click);

			ButtonList.Add(BtnRoiRect);

			m_ToolTip.SetToolTip(BtnRoiRect, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipRectangle"));
		}

		//----------------------------------------------------------------
		public void AddSquareButton(ref ArrayList ButtonList)
		{
			// Square reuses the rectangle bitmap and tooltip text. Only its name and
			// SquareBtnEvent set it apart from the rectangle button.
			BtnRoiSquare = new ToolBarBtn();
			BtnRoiSquare.CheckState = false;
			BtnRoiSquare.Font = FontHelper.DefaultFont;
			BtnRoiSquare.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiSquare.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_RECT");
			BtnRoiSquare.Name = "BtnRoiSquare";
			BtnRoiSquare.Style = ToolBarBtnStyle.PushButton;
			BtnRoiSquare.Click += new EventHandler(this.BtnRoiSquare_Click);

			ButtonList.Add(BtnRoiSquare);

			m_ToolTip.SetToolTip(BtnRoiSquare, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipRectangle"));
		}

		//----------------------------------------------------------------
		public void AddEllipsisButton(ref ArrayList ButtonList)
		{
			BtnRoiEllipsis = new ToolBarBtn();
			BtnRoiEllipsis.CheckState = false;
			BtnRoiEllipsis.Font = FontHelper.DefaultFont;
			BtnRoiEllipsis.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiEllipsis.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_ELLIPSIS");
			BtnRoiEllipsis.Name = "BtnRoiEllipsis";
			BtnRoiEllipsis.Style = ToolBarBtnStyle.PushButton;
			BtnRoiEllipsis.Click += new EventHandler(this.BtnRoiEllipsis_Click);

			ButtonList.Add(BtnRoiEllipsis);

			m_ToolTip.SetToolTip(BtnRoiEllipsis, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipEllipse"));
		}

		//----------------------------------------------------------------
		public void AddCrossHairButton(ref ArrayList ButtonList)
		{
			// No tooltip is registered for the crosshair button.
			BtnRoiCrossHair = new ToolBarBtn();
			BtnRoiCrossHair.CheckState = false;
			BtnRoiCrossHair.Font = FontHelper.DefaultFont;
			BtnRoiCrossHair.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiCrossHair.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_CROSSHAIR");
			BtnRoiCrossHair.Name = "BtnRoiCrossHair";
			BtnRoiCrossHair.Style = ToolBarBtnStyle.PushButton;
			BtnRoiCrossHair.Click += new EventHandler(this.BtnRoiCrossHair_Click);

			ButtonList.Add(BtnRoiCrossHair);
		}

		//----------------------------------------------------------------
		public void AddPolygonButton(ref ArrayList ButtonList)
		{
			BtnRoiPolygon = new ToolBarBtn();
			BtnRoiPolygon.CheckState = false;
			BtnRoiPolygon.Font = FontHelper.DefaultFont;
			BtnRoiPolygon.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiPolygon.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_POLYGON");
			BtnRoiPolygon.Name = "BtnRoiPolygon";
			BtnRoiPolygon.Style = ToolBarBtnStyle.PushButton;
			BtnRoiPolygon.Click += new EventHandler(this.BtnRoiPolygon_Click);

			ButtonList.Add(BtnRoiPolygon);

			m_ToolTip.SetToolTip(BtnRoiPolygon, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipPolygon"));
		}

		//----------------------------------------------------------------
		public void AddPolylineButton(ref ArrayList ButtonList)
		{
			BtnRoiPolyline = new ToolBarBtn();
			BtnRoiPolyline.CheckState = false;
			BtnRoiPolyline.Font = FontHelper.DefaultFont;
			BtnRoiPolyline.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiPolyline.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_POLYLINE");
			BtnRoiPolyline.Name = "BtnRoiPolyline";
			BtnRoiPolyline.Style = ToolBarBtnStyle.PushButton;
			BtnRoiPolyline.Click += new EventHandler(this.BtnRoiPolyline_Click);

			ButtonList.Add(BtnRoiPolyline);

			m_ToolTip.SetToolTip(BtnRoiPolyline, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipPolyline"));
		}

		//----------------------------------------------------------------
		public void AddPointButton(ref ArrayList ButtonList)
		{
			BtnRoiPoint = new ToolBarBtn();
			BtnRoiPoint.CheckState = false;
			BtnRoiPoint.Font = FontHelper.DefaultFont;
			BtnRoiPoint.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiPoint.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_POINT");
			BtnRoiPoint.Name = "BtnRoiPoint";
			BtnRoiPoint.Style = ToolBarBtnStyle.PushButton;
			BtnRoiPoint.Click += new EventHandler(this.BtnRoiPoint_Click);

			ButtonList.Add(BtnRoiPoint);

			m_ToolTip.SetToolTip(BtnRoiPoint, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipPoint"));
		}

		//----------------------------------------------------------------
		public void AddLineButton(ref ArrayList ButtonList)
		{
			BtnRoiLine = new ToolBarBtn();
			BtnRoiLine.CheckState = false;
			BtnRoiLine.Font = FontHelper.DefaultFont;
			BtnRoiLine.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiLine.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_LINE");
			BtnRoiLine.Name = "BtnRoiLine";
			BtnRoiLine.Style = ToolBarBtnStyle.PushButton;
			BtnRoiLine.Click += new EventHandler(this.BtnRoiLine_Click);

			ButtonList.Add(BtnRoiLine);

			m_ToolTip.SetToolTip(BtnRoiLine, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipLine"));
		}


		//----------------------------------------------------------------
		public void AddArrowButton(ref ArrayList ButtonList)
		{
			// Arrow is a push button, so choosing it unchecks the current ROI drawing tool as well
			// as other annotation tools.
			BtnAnnArrow = new ToolBarBtn();
			BtnAnnArrow.CheckState = false;
			BtnAnnArrow.Font = FontHelper.DefaultFont;
			BtnAnnArrow.ForeColor = Color.FromArgb(255,255,255);
			BtnAnnArrow.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_ARROW");
			BtnAnnArrow.Name = "BtnAnnArrow";
			BtnAnnArrow.Style = ToolBarBtnStyle.PushButton;
			BtnAnnArrow.Click += new EventHandler(this.BtnAnnArrow_Click);

			ButtonList.Add(BtnAnnArrow);

			m_ToolTip.SetToolTip(BtnAnnArrow, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipArrow"));
		}	
		//----------------------------------------------------------------
		public void AddAnnTextButton(ref ArrayList ButtonList)
		{
			BtnAnnText = new ToolBarBtn();
			BtnAnnText.CheckState = false;
			BtnAnnText.Font = FontHelper.DefaultFont;
			BtnAnnText.ForeColor = Color.FromArgb(255,255,255);
			BtnAnnText.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_ANNTEXT");
			BtnAnnText.Name = "BtnAnnText";
			BtnAnnText.Style = ToolBarBtnStyle.PushButton;
			BtnAnnText.Click += new EventHandler(this.BtnAnnText_Click);

			ButtonList.Add(BtnAnnText);

			m_ToolTip.SetToolTip(BtnAnnText, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipText"));
		}

						//----------------------------------------------------------------
		public void AddAnnDateButton(ref ArrayList ButtonList)
		{
			BtnAnnDate = new ToolBarBtn();
			BtnAnnDate.CheckState = false;
			BtnAnnDate.Font = FontHelper.DefaultFont;
			BtnAnnDate.ForeColor = Color.FromArgb(255,255,255);
			BtnAnnDate.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_ANNDATE");
			BtnAnnDate.Name = "BtnAnnDate";
			BtnAnnDate.Style = ToolBarBtnStyle.PushButton;
			BtnAnnDate.Click += new EventHandler(this.BtnAnnDate_Click);

			ButtonList.Add(BtnAnnDate);

			m_ToolTip.SetToolTip(BtnAnnDate, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipDate"));
		}

		//----------------------------------------------------------------
		public void AddAnnAcceptButton(ref ArrayList ButtonList)
		{
			// Accept uses a player bitmap and gets no tooltip. It is still a push button, so
			// clicking it unchecks whichever drawing tool was selected.
			BtnAnnAccept = new ToolBarBtn();
			BtnAnnAccept.CheckState = false;
			BtnAnnAccept.Font = FontHelper.DefaultFont;
			BtnAnnAccept.ForeColor = Color.FromArgb(255,255,255);
			BtnAnnAccept.Image = ResourceObjects.Instance.GetBitmap("PLAYER_BUTTON_DOWN");
			BtnAnnAccept.Name = "BtnAnnAccept";
			BtnAnnAccept.Style = ToolBarBtnStyle.PushButton;
			BtnAnnAccept.Click += new EventHandler(this.BtnAnnAccept_Click);

			ButtonList.Add(BtnAnnAccept);
		}

		//----------------------------------------------------------------
		public void AddAnnRestoreButton(ref ArrayList ButtonList)
		{
			// Restore also gets no tooltip and behaves as a push button when clicked.
			BtnAnnRestore = new ToolBarBtn();
			BtnAnnRestore.CheckState = false;
			BtnAnnRestore.Font = FontHelper.DefaultFont;
			BtnAnnRestore.ForeColor = Color.FromArgb(255,255,255);
			BtnAnnRestore.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_ANNSHOW");
			BtnAnnRestore.Name = "BtnAnnRestore";
			BtnAnnRestore.Style = ToolBarBtnStyle.PushButton;
			BtnAnnRestore.Click += new EventHandler(this.BtnAnnRestore_Click);

			ButtonList.Add(BtnAnnRestore);
		}
		//----------------------------------------------------------------
		public void AddAnnCounterButton(ref ArrayList ButtonList)
		{
			// Counter follows the same push-button setup and has its own tooltip text.
			BtnAnnCounter = new ToolBarBtn();
			BtnAnnCounter.CheckState = false;
			BtnAnnCounter.Font = FontHelper.DefaultFont;
			BtnAnnCounter.ForeColor = Color.FromArgb(255,255,255);
			BtnAnnCounter.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_ANNCTR");
			BtnAnnCounter.Name = "BtnAnnCounter";
			BtnAnnCounter.Style = ToolBarBtnStyle.PushButton;
			BtnAnnCounter.Click += new EventHandler(this.BtnAnnCounter_Click);

			ButtonList.Add(BtnAnnCounter);

			m_ToolTip.SetToolTip(BtnAnnCounter, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipCounter"));

		}
		//----------------------------------------------------------------
		public void AddAnnDistanceButton(ref ArrayList ButtonList)
		{
			// Distance shares the scalebar bitmap and tooltip with AddScalebarButton but raises
			// DistanceBtnEvent instead.
			BtnAnnDistance = new ToolBarBtn();
			BtnAnnDistance.CheckState = false;
			BtnAnnDistance.Font = FontHelper.DefaultFont;
			BtnAnnDistance.ForeColor = Color.FromArgb(255,255,255);
			BtnAnnDistance.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_SCALEBAR");
			BtnAnnDistance.Name = "BtnAnnDistance";
			BtnAnnDistance.Style = ToolBarBtnStyle.PushButton;
			BtnAnnDistance.Click += new EventHandler(this.BtnAnnDistance_Click);

			ButtonList.Add(BtnAnnDistance);

			m_ToolTip.SetToolTip(BtnAnnDistance, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipScalebar"));

		}

		//----------------------------------------------------------------
		public void AddScalebarButton(ref ArrayList ButtonList)
		{
			BtnRoiScalebar = new ToolBarBtn();
			BtnRoiScalebar.CheckState = false;
			BtnRoiScalebar.Font = FontHelper.DefaultFont;
			BtnRoiScalebar.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiScalebar.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_SCALEBAR");
			BtnRoiScalebar.Name = "BtnRoiScalebar";
			BtnRoiScalebar.Style = ToolBarBtnStyle.PushButton;
			BtnRoiScalebar.Click += new EventHandler(this.BtnRoiScalebar_Click);

			ButtonList.Add(BtnRoiScalebar);

			m_ToolTip.SetToolTip(BtnRoiScalebar, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipScalebar"));
		}

		//----------------------------------------------------------------
		public void AddRangeButton(ref ArrayList ButtonList)
		{
			BtnRoiRange = new ToolBarBtn();
			BtnRoiRange.CheckState = false;
			BtnRoiRange.Font = FontHelper.DefaultFont;
			BtnRoiRange.ForeColor = Color.FromArgb(255,255,255);
			BtnRoiRange.Image = ResourceObjects.Instance.GetBitmap("ROI_BUTTON_RANGE");
			BtnRoiRange.Name = "BtnRoiRange";
			BtnRoiRange.Style = ToolBarBtnStyle.PushButton;
			BtnRoiRange.Click += new EventHandler(this.BtnRoiRange_Click);

			ButtonList.Add(BtnRoiRange);

			m_ToolTip.SetToolTip(BtnRoiRange, ResourceObjects.Instance.GetString("ID_LMSROIButtons_ToolTipRange"));
		}

		//----------------------------------------------------------------
		public void RemoveEditButton()
		{
			// Only the Click subscription is dropped. The button stays in the field, in ButtonList
			// and in the toolbar. The new EventHandler built here equals the one added in
			// AddEditButton because both target this instance and the same method, so removal
			// succeeds. If it was never added, the -= does nothing.
			if (BtnRoiEdit != null)
			{
				BtnRoiEdit.Click -= new EventHandler(this.BtnRoiEdit_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemoveSelectAllButton()
		{
			// Same pattern as RemoveEditButton: the button stays visible but no longer raises
			// SelectAllBtnEvent.
			if (BtnRoiSelectAll != null)
			{
				BtnRoiSelectAll.Click -= new EventHandler(this.BtnRoiSelectAll_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemoveGroupButton()
		{
			if (BtnRoiGroup != null)
			{
				BtnRoiGroup.Click -= new EventHandler(this.BtnRoiGroup_Click);
			}
		}
		//----------------------------------------------------------------
		public void RemoveUngroupButton()
		{
			if (BtnRoiUngroup != null)
			{
				BtnRoiUngroup.Click -= new EventHandler(this.BtnRoiUngroup_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemoveEraseButton()
		{
			if (BtnRoiErase != null)
			{
				BtnRoiErase.Click -= new EventHandler(this.BtnRoiErase_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemoveRectangleButton()
		{
			if (BtnRoiRect != null)
			{
				BtnRoiRect.Click -= new EventHandler(this.BtnRoiRect_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemoveSquareButton()
		{
			// Unsubscribes the square handler. The button itself remains in the toolbar until
			// ClearAll empties it.
			if (BtnRoiSquare != null)
			{
				BtnRoiSquare.Click -= new EventHandler(this.BtnRoiSquare_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemoveEllipsisButton()
		{
			if (BtnRoiEllipsis != null)
			{
				BtnRoiEllipsis.Click -= new EventHandler(this.BtnRoiEllipsis_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemoveCrossHairButton()
		{
			// After this, clicks on the crosshair button no longer raise CrossHairBtnEvent or
			// change selection.
			if (BtnRoiCrossHair != null)
			{
				BtnRoiCrossHair.Click -= new EventHandler(this.BtnRoiCrossHair_Click);

			}
		}

		//----------------------------------------------------------------
		public void RemovePolygonButton()
		{
			if (BtnRoiPolygon != null)
			{
				BtnRoiPolygon.Click -= new EventHandler(this.BtnRoiPolygon_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemovePolylineButton()
		{
			if (BtnRoiPolyline != null)
			{
				BtnRoiPolyline.Click -= new EventHandler(this.BtnRoiPolyline_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemoveLineButton()
		{
			if (BtnRoiLine != null)
			{
				BtnRoiLine.Click -= new EventHandler(this.BtnRoiLine_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemoveAnnArrow()
		{
			if (BtnAnnArrow != null)
			{
				BtnAnnArrow.Click -= new EventHandler(this.BtnAnnArrow_Click);
			}
		}


		//----------------------------------------------------------------
		public void RemovePointButton()
		{
			if (BtnRoiPoint != null)
			{
				BtnRoiPoint.Click -= new EventHandler(this.BtnRoiPoint_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemoveScalebarButton()
		{
			if (BtnRoiScalebar != null)
			{
				BtnRoiScalebar.Click -= new EventHandler(this.BtnRoiScalebar_Click);
			}
		}

		//----------------------------------------------------------------
		public void RemoveRangeButton()
		{
			if (BtnRoiRange != null)
			{
				BtnRoiRange.Click -= new EventHandler(this.BtnRoiRange_Click);
			}
		}

		//----------------------------------------------------------------
		public void ClearAll()
		{
			// Detaches the click handlers of the thirteen buttons whose Remove methods are called
			// here, then empties the toolbar. The button fields keep their references, so later
			// Remove calls still find them and have nothing more to remove.
			RemoveEditButton();
			RemoveSelectAllButton();
			RemoveEraseButton();
			RemoveGroupButton();
			RemoveUngroupButton();
			RemoveLineButton();
			RemoveAnnArrow();
			RemovePointButton();
			RemoveScalebarButton();
			RemoveRectangleButton();
			RemoveEllipsisButton();
			RemovePolygonButton();
			RemovePolylineButton();

			// Once Buttons is empty, UpdateSelection no longer visits these buttons. RemoveAll
			// drops every tooltip registration made by the Add methods.
			m_ToolBar.Buttons.Clear();
			m_ToolTip.RemoveAll();

			// With zero buttons, SetToolBarSize gives the toolbar 0 rows and height 0, and the
			// panel shrinks to height 0 while keeping its width.
			SetToolBarSize();
		}


		//
		//  Private Methods
		//


		//----------------------------------------------------------------
		private void BtnRoiRect_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			// The cast holds because this handler is wired only to ToolBarBtn.Click. CheckState is
			// set before UpdateSelection, which skips the sender itself, so the clicked button
			// ends checked. Example: with Rect, Line and SelectAll in the toolbar and Line
			// checked, clicking Rect checks Rect, unchecks Line and leaves SelectAll untouched.
			UpdateSelection((ToolBarBtn)sender);

			// Raised after the selection update, so a derived class that reads the button states
			// in a handler sees the new tool already chosen.
			if (RectBtnEvent != null)
				RectBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiSquare_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (SquareBtnEvent != null)
				SquareBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiEdit_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (EditBtnEvent != null)
				EditBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiSelectAll_Click(object sender, EventArgs e)
		{
			// No CheckState change here. The sender is a toggle button, so UpdateSelection's style
			// test fails for every button and nothing is unchecked.
			UpdateSelection((ToolBarBtn)sender);

			if (SelectAllBtnEvent != null)
				SelectAllBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiErase_Click(object sender, EventArgs e)
		{
			// UpdateSelection changes nothing while Erase is a toggle button. Switching its style
			// to PushButton would make this call clear the current drawing tool.
			UpdateSelection((ToolBarBtn)sender);

			if (EraseBtnEvent != null)
				EraseBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiGroup_Click(object sender, EventArgs e)
		{
			UpdateSelection((ToolBarBtn)sender);

			if (GroupBtnEvent != null)
				GroupBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiUngroup_Click(object sender, EventArgs e)
		{
			UpdateSelection((ToolBarBtn)sender);

			if (UngroupBtnEvent != null)
				UngroupBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiPolygon_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			// Same order as the rectangle handler: check the sender, clear the other push buttons,
			// then raise PolygonBtnEvent.
			UpdateSelection((ToolBarBtn)sender);

			if (PolygonBtnEvent != null)
				PolygonBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiPolyline_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (PolylineBtnEvent != null)
				PolylineBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiPoint_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (PointBtnEvent != null)
				PointBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiLine_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (LineBtnEvent != null)
				LineBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnAnnArrow_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			// The arrow click clears every other push button, including ROI tools, because
			// UpdateSelection does not tell annotation buttons from ROI buttons.
			UpdateSelection((ToolBarBtn)sender);

			if (ArrowBtnEvent != null)
				ArrowBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnAnnText_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (TextBtnEvent != null)
				TextBtnEvent(this, null);
		}
			//----------------------------------------------------------------
		private void BtnAnnDate_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (DateBtnEvent != null)
				DateBtnEvent(this, null);
		}

		
		//----------------------------------------------------------------
		private void BtnAnnCounter_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (CounterBtnEvent != null)
				CounterBtnEvent(this, null);

		}

		//----------------------------------------------------------------
		private void BtnAnnAccept_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			// Accept is checked and made exclusive like a drawing tool before AcceptBtnEvent is
			// raised.
			UpdateSelection((ToolBarBtn)sender);

			if (AcceptBtnEvent != null)
				AcceptBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnAnnRestore_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (RestoreBtnEvent != null)
				RestoreBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnAnnDistance_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (DistanceBtnEvent != null)
				DistanceBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiScalebar_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (ScalebarBtnEvent != null)
				ScalebarBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiRange_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (RangeBtnEvent != null)
				RangeBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiEllipsis_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			UpdateSelection((ToolBarBtn)sender);

			if (EllipsisBtnEvent != null)
				EllipsisBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void BtnRoiCrossHair_Click(object sender, EventArgs e)
		{
			((ToolBarBtn)sender).CheckState = true;

			// The crosshair click joins the same exclusive group as the other push buttons before
			// CrossHairBtnEvent is raised.
			UpdateSelection((ToolBarBtn)sender);

			if (CrossHairBtnEvent != null)
				CrossHairBtnEvent(this, null);
		}

		//----------------------------------------------------------------
		private void UpdateSelection(ToolBarBtn button)
		{
			// Walks m_ToolBar.Buttons, not the ButtonList filled by the Add methods, so only
			// buttons already placed in the toolbar are unchecked. The foreach casts each entry to
			// ToolBarBtn, so the collection must hold only ToolBarBtn objects.
			foreach(ToolBarBtn btn in m_ToolBar.Buttons)
			{
				// Three tests: skip the clicked button itself, change only push buttons, and act
				// only when the clicked button is a push button. A toggle-button click therefore
				// unchecks nothing, and a push-button click never unchecks a toggle button.
				if ((!btn.Equals(button)) && (btn.Style == ToolBarBtnStyle.PushButton) &&
					(button.Style == ToolBarBtnStyle.PushButton))
				{
					btn.CheckState = false;
				}
			}
		}

		//----------------------------------------------------------------
		protected void SetButtonChecked( ToolBarBtn button )
		{
			// Lets derived classes select a button from code with the same exclusivity as a click,
			// but without raising any event. A null button, such as one whose Add method never
			// ran, is ignored.
			if( null != button )
			{
				button.CheckState = true;
				UpdateSelection( button );
			}
		}

		//----------------------------------------------------------------
		protected void SetToolBarSize()
		{
			// Stacks the buttons in one column, one row per button, in 37-pixel square cells
			// starting at the panel's top-left corner.
			m_ToolBar.Location = new Point(0, 0);
			m_ToolBar.Rows = m_ToolBar.Buttons.Count;
			m_ToolBar.Columns= 1;
			// Example: 6 buttons give a 37 x 222 toolbar, and the panel then takes height 222 and
			// keeps its current width, 40 unless changed elsewhere.
			m_ToolBar.Size = new Size(37, m_ToolBar.Buttons.Count * 37);

			// Setting Size raises OnResize when the size changes, and that calls this method
			// again. The second pass assigns the same size, so no further resize is raised and the
			// recursion stops.
			Size = new Size(Width, m_ToolBar.Height);
		}

		//----------------------------------------------------------------
		protected override void OnResize(EventArgs e)
		{
			// base.OnResize runs first, so Resize subscribers see the requested bounds.
			// SetToolBarSize then forces the height back to button count times 37, so a height set
			// from outside is overridden while a new width is kept.
			base.OnResize(e);
			SetToolBarSize();
		}
	}
}
