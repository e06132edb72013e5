using System;
using VelmeTro.GUI;
using VelmeTro.SubControls;

namespace Quantification
{
	/// <summary>
	/// The context menu of a quantification chart: the chart's scaling dialog, the export of all
	/// charts as one JPEG or TIFF image and, where the chart entries allow range selection, adding
	/// and removing a selected range. Each item only raises its event; the chart and its container
	/// do the work.
	/// </summary>
	public class QuantificationChartContextMenu : RALVONOContextMenu
	{
		private ChartSubjectEntries m_QEntries = null;
		private MenuCommand m_MenuRangeSelection = null;

		public event EventHandler EventScalingCommand;
		public event EventHandler EventExportAllJpegCommand;
		public event EventHandler EventExportAllTiffCommand;
		public event EventHandler EventRangeSelectionAdd;
		public event EventHandler EventRangeSelectionRemove;

		public QuantificationChartContextMenu(ChartSubjectEntries QEntries)
		{
			m_QEntries = QEntries;

			MenuCommand menuScaling = new MenuCommand(ResLibrary.ResObj.Instance.GetString("ID_QuantificationChartContextMenu_MenuScaling"), new EventHandler(OnScaling));
			MenuCommands.Add(menuScaling);

			MenuCommand menuExportAll = new MenuCommand(ResLibrary.ResObj.Instance.GetString("ID_QuantificationChartContextMenu_MenuExportAll"));
			menuExportAll.MenuCommands.Add(new MenuCommand("JPEG", new EventHandler(OnExportAllJpeg)));
			menuExportAll.MenuCommands.Add(new MenuCommand("TIFF", new EventHandler(OnExportAllTiff)));
			MenuCommands.Add(menuExportAll);

			m_MenuRangeSelection = new MenuCommand(ResLibrary.ResObj.Instance.GetString("ID_QuantificationChartContextMenu_MenuRangeSelection"));
			m_MenuRangeSelection.MenuCommands.Add(new MenuCommand(ResLibrary.ResObj.Instance.GetString("ID_QuantificationChartContextMenu_MenuAdd"), new EventHandler(OnRangeSelectionAdd)));
			m_MenuRangeSelection.MenuCommands.Add(new MenuCommand(ResLibrary.ResObj.Instance.GetString("ID_QuantificationChartContextMenu_MenuDelete"), new EventHandler(OnRangeSelectionRemove)));
			MenuCommands.Add(m_MenuRangeSelection);

			Popup += new EventHandler(OnPopup);
		}

		/// <summary>
		/// The range items are offered only while the chart entries allow range selection.
		/// </summary>
		private void OnPopup(object sender, EventArgs e)
		{
			m_MenuRangeSelection.Visible = (m_QEntries != null) && m_QEntries.CanDoRangeSelectionEntry.Value;
		}

		private void OnScaling(object sender, EventArgs e)
		{
			if (EventScalingCommand != null)
				EventScalingCommand(this, e);
		}

		private void OnExportAllJpeg(object sender, EventArgs e)
		{
			if (EventExportAllJpegCommand != null)
				EventExportAllJpegCommand(this, e);
		}

		private void OnExportAllTiff(object sender, EventArgs e)
		{
			if (EventExportAllTiffCommand != null)
				EventExportAllTiffCommand(this, e);
		}

		private void OnRangeSelectionAdd(object sender, EventArgs e)
		{
			if (EventRangeSelectionAdd != null)
				EventRangeSelectionAdd(this, e);
		}

		private void OnRangeSelectionRemove(object sender, EventArgs e)
		{
			if (EventRangeSelectionRemove != null)
				EventRangeSelectionRemove(this, e);
		}
	}
}
