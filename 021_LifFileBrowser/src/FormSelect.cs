/*
 * Keeps a filter dialog for the browsed folder and image tree in step with the shared selection
 * model at ApplicationLogic.Instance.LIFSelection. Control events write the edited value into the
 * matching selection entry and then call SubjectManager.Update or m_Observer.Update. The reverse
 * path runs through m_Observer: its update event checks which entries changed and refreshes only
 * the matching controls. Boolean flags are set while the form writes to its own controls, so the
 * change events this raises are ignored or the refresh returns early. Construction order matters:
 * controls first, then the tree and dimension list, then observer registration, then a full
 * refresh.
 */
#region using statements

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SoftwarePatterns;
using TaldeVel;

#endregion


namespace LifFileBrowser
	{
	internal partial class FormSelect : Form
		{
		#region Members
		/// <summary>
		/// Maps each row index of m_checkedListBoxDims to its dimension identifier, so row i of the
		/// list box stands for DimList[i].
		/// </summary>
		System.Collections.Generic.List<EDimIdentifier> DimList = new System.Collections.Generic.List<EDimIdentifier>();
		private FolderInfo m_Root;
		private IObserver m_Observer; 
		#endregion


		#region ConstructionDestruction
		/// <summary>
		/// InitializeComponent must run before FillTree and FillDimList, because both add items to
		/// controls that it creates. It also sets this.Name, which names the observer.
		/// </summary>
		public FormSelect(FolderInfo Root)
			{
			// FillTree reads m_Root, so it is stored first.
			m_Root = Root;
			InitializeComponent();
			FillTree();
			FillDimList();
			m_Observer = SubjectManager.CreateObserver(this.Name);
			m_Observer.UpdateEvent += new ObserverUpdateHandler(m_Observer_UpdateEvent);
			// Each registered entry is one whose change makes m_Observer_UpdateEvent refresh the
			// matching controls.
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.FileSizeCheckOption);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.DateAfter);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.DateBefore);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.FileSize);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.SubFolder);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.FullTextNameSearch);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.DimensionsSearch);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.VoxelTypeOption);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.ZthanLambdaOnly);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.XZonly);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.BitResolution);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.NumberOfChannels);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.UseDateAfter);
			m_Observer.Register(ApplicationLogic.Instance.LIFSelection.UseDateBefore);

			// The first refresh copies the current selection into every control, so the dialog
			// opens showing the model's state.
			UpdateRadioButtonsCheckSizeChanged();
			UpdateRadioButtonsButtonRAWandRGB();
			UpdateDateTimePickers();
			UpdateTextBoxSize();
			UpdateNameSearch();
			UpdateDimSearch();
			UpdateCheckBoxes();
			UpdateTextBoxBitResolution();
			UpdateTextBoxChannelNumber();
			}
		/// <summary>
		/// Runs when registered entries change. Each check refreshes only the controls tied to the
		/// changed entries, so controls the user is editing are not rewritten without need.
		/// </summary>
		void m_Observer_UpdateEvent(object source, EventArgs e)
			{
			LifSelection Sel = ApplicationLogic.Instance.LIFSelection;

			if (m_Observer.HasEntryChanged(Sel.FileSizeCheckOption))
				{
				UpdateRadioButtonsCheckSizeChanged();
				}
			if (m_Observer.HaveEntriesChanged(Sel.DateAfter, Sel.DateBefore))
				{
				UpdateDateTimePickers();
				}
			if (m_Observer.HasEntryChanged(Sel.FileSize))
				{
				UpdateTextBoxSize();
				}
			if (m_Observer.HasEntryChanged(Sel.FullTextNameSearch))
				{
				UpdateNameSearch();
				}
			if (m_Observer.HasEntryChanged(Sel.DimensionsSearch))
				{
				UpdateDimSearch();
				}
			if (m_Observer.HasEntryChanged(Sel.VoxelTypeOption))
				{
				UpdateRadioButtonsButtonRAWandRGB();
				}
			if (m_Observer.HaveEntriesChanged(Sel.XZonly, Sel.ZthanLambdaOnly, Sel.UseDateAfter, Sel.UseDateBefore))
				{
				UpdateCheckBoxes();
				}
			if (m_Observer.HasEntryChanged(Sel.BitResolution))
				{
				UpdateTextBoxBitResolution();
				}
			if (m_Observer.HasEntryChanged(Sel.NumberOfChannels))
				{
				UpdateTextBoxChannelNumber();
				}
			}
		/// <remarks>
		/// unregister Observers
		/// </remarks>
		protected void FirstStepDispose(bool disposing)
			{
			// Called from Dispose before the component container is released. It disposes the
			// observer only on an explicit dispose, not from a finalizer.
			if (disposing)
				{
				m_Observer.Dispose();
				}
			}
		#endregion

		#region UI trees and folders
		/// <summary>
		/// Rebuilds the whole tree with one root node for m_Root. The nodes below it come from
		/// FillBranch.
		/// </summary>
		private void FillTree()
			{
			m_treeView_Folders.Nodes.Clear();
			TreeNode Root = new TreeNode(m_Root.Name);
			m_treeView_Folders.Nodes.Add(Root);
			FillBranch(Root, m_Root);
			}
		/// <summary>
		/// Depth first: child folders are added recursively before the folder's experiments. Folder
		/// nodes get their FolderInfo as Tag and experiment nodes their ExperimentInfo, which the
		/// AfterSelect handler relies on.
		/// </summary>
		private void FillBranch(TreeNode Node, FolderInfo Folder)
			{
			Node.Tag = Folder;
			List<FolderInfo> L = Folder.ChildFolders;
			foreach(FolderInfo F in L)
				{
				TreeNode N = new TreeNode(F.Name);
				Node.Nodes.Add(N);
				FillBranch(N, F);
				}
			List<ExperimentInfo> E = Folder.Experiments;
			foreach (ExperimentInfo i in E)
				{
				TreeNode N = new TreeNode(i.DisplayName);
				Node.Nodes.Add(N);
				N.Tag = i;
				}
			}
		/// <summary>
		/// The selected node's Tag decides the value written to SubFolder. A folder gives its
		/// CompleteFolder, an experiment gives its FileName, and no selection or an unknown tag
		/// gives an empty string.
		/// </summary>
		private void m_treeView_Folders_AfterSelect(object sender, TreeViewEventArgs e)
			{
			TreeNode SelectNode = m_treeView_Folders.SelectedNode;
			FolderInfo Folder = null;
			ExperimentInfo Exp = null;
			if (null != SelectNode)
				{
				Folder = SelectNode.Tag as FolderInfo;
				Exp = SelectNode.Tag as ExperimentInfo;
				}
			string Folder1 = "";
			if (null != Folder)
				{
				Folder1 = Folder.CompleteFolder;
				}
			if (null != Exp)
				{
				Folder1 = Exp.FileName;
				}
			ApplicationLogic.Instance.LIFSelection.SubFolder.Value = Folder1;
			SubjectManager.Update();
			}
		#endregion

		#region Reset Button
		/// <summary>
		/// Resetting the model and then updating lets the observer refresh every control from the
		/// reset values.
		/// </summary>
		private void m_buttonReset_Click(object sender, EventArgs e)
			{
			ApplicationLogic.Instance.LIFSelection.Reset();
			SubjectManager.Update();
			}
		#endregion

		#region Date Stuff
		private void m_dateTimePicker_After_ValueChanged(object sender, EventArgs e)
			{
			// Skips the write back while UpdateDateTimePickers is setting the value itself.
			if (bUpdateDateimePicker)
				{
				return;
				}
			ApplicationLogic.Instance.LIFSelection.DateAfter.Value = m_dateTimePicker_After.Value;
			SubjectManager.Update();
			}
		private void m_dateTimePickerBefore_ValueChanged(object sender, EventArgs e)
			{
			if (bUpdateDateimePicker)
				{
				return;
				}
			ApplicationLogic.Instance.LIFSelection.DateBefore.Value = m_dateTimePickerBefore.Value;
			SubjectManager.Update();
			}
		/// <summary>
		/// Clamps a date into the range a DateTimePicker accepts, because setting Value outside
		/// that range throws. For example, DateTime.MinValue becomes
		/// DateTimePicker.MinimumDateTime, and a date inside the range is returned unchanged.
		/// </summary>
		System.DateTime DateCheckDate(System.DateTime WantedDate)
			{
			if (WantedDate < DateTimePicker.MinimumDateTime)
				{
				WantedDate = DateTimePicker.MinimumDateTime;
				}
			if (WantedDate > DateTimePicker.MaximumDateTime)
				{
				WantedDate = DateTimePicker.MaximumDateTime;
				}
			return WantedDate;
			}
		private bool bUpdateDateimePicker = false;
		private void UpdateDateTimePickers()
			{
			// The try/finally clears the flag even if setting a value throws, so later user edits
			// are not silently ignored.
			bUpdateDateimePicker = true;
			try
				{
				m_dateTimePicker_After.Value = DateCheckDate(ApplicationLogic.Instance.LIFSelection.DateAfter.Value);
				m_dateTimePickerBefore.Value = DateCheckDate(ApplicationLogic.Instance.LIFSelection.DateBefore.Value);
				}
			finally
				{
				bUpdateDateimePicker = false;
				}
			}
		#endregion

		#region FileSize Check
		/// <summary>
		/// Shared by both radio button groups. While either group is being refreshed, a nested
		/// request to refresh either group returns at once.
		/// </summary>
		private bool bRadioUpdateActive = false;
		private void UpdateRadioButtonsCheckSizeChanged()
			{
			if (bRadioUpdateActive)
				{
				return;
				}
			try
				{
				bRadioUpdateActive = true; 
				ELifFileSizeCheck FileSize = ApplicationLogic.Instance.LIFSelection.FileSizeCheckOption.Value;

				// Exactly one button of the group is set to match the stored option.
				m_radioButtonCheckSize_None.Checked = (ELifFileSizeCheck.eNone == FileSize);
				m_radioButtonCheckSize_SmalerAs.Checked = (ELifFileSizeCheck.eSmallerAs == FileSize);
				m_radioButtonCheckSize_BiggerAs.Checked = (ELifFileSizeCheck.eBiggerAs == FileSize);
				}
			finally
				{
				bRadioUpdateActive = false;
				}

			}
		private void m_radioButtonCheckSize_None_CheckedChanged(object sender, EventArgs e)
			{
			// A radio button raises CheckedChanged when it is cleared as well, so only the button
			// that became checked writes the option.
			if (m_radioButtonCheckSize_None.Checked)
				{
				ApplicationLogic.Instance.LIFSelection.FileSizeCheckOption.Value = ELifFileSizeCheck.eNone;
				SubjectManager.Update();
				}
			}

		private void m_radioButtonCheckSize_SmalerAs_CheckedChanged(object sender, EventArgs e)
			{
			if (m_radioButtonCheckSize_SmalerAs.Checked)
				{
				ApplicationLogic.Instance.LIFSelection.FileSizeCheckOption.Value = ELifFileSizeCheck.eSmallerAs;
				SubjectManager.Update();
				}
			}

		private void m_radioButtonCheckSize_BiggerAs_CheckedChanged(object sender, EventArgs e)
			{
			if (m_radioButtonCheckSize_BiggerAs.Checked)
				{
				ApplicationLogic.Instance.LIFSelection.FileSizeCheckOption.Value = ELifFileSizeCheck.eBiggerAs;
				SubjectManager.Update();
				}
			}

		private void UpdateTextBoxSize()
			{
			m_textBoxSize.Text = ApplicationLogic.Instance.LIFSelection.FileSize.Value.ToString();
			}
		/// <summary>
		/// Text that ulong.Parse cannot read, such as an empty box, "abc" or "-5", throws. The
		/// exception is traced and the stored size stays as it was. Typing "1024" stores 1024.
		/// </summary>
		private void m_textBoxSize_TextChanged(object sender, EventArgs e)
			{
			try
				{
				ulong i = ulong.Parse(m_textBoxSize.Text);
				ApplicationLogic.Instance.LIFSelection.FileSize.Value = i;
				m_Observer.Update();
				}
			catch (Exception Ex)
				{
                DebugTracer Trace = new DebugTracer();
				Trace.Write(Ex);
				Trace.Trace();
				}
			}
		#endregion

		#region Name/Dims
		private void UpdateNameSearch()
			{
			m_textBox_NameSearch.Text = ApplicationLogic.Instance.LIFSelection.FullTextNameSearch.Value;
			}
		private void UpdateDimSearch()
			{
			UpdateCheckedListBoxDims();
			}

		private void m_textBox_NameSearch_TextChanged(object sender, EventArgs e)
			{
			ApplicationLogic.Instance.LIFSelection.FullTextNameSearch.Value = m_textBox_NameSearch.Text;
			m_Observer.Update();
			}
		private void m_textBox_DimSearch_TextChanged(object sender, EventArgs e)
			{
			}
		/// <summary>
		/// Each list box row text comes from DMDimensionDescription for the identifier at the same
		/// index, which keeps rows and DimList aligned.
		/// </summary>
		private void FillDimList()
			{
			DimList.Clear();
			DimList.Add(EDimIdentifier.eDimX);
			DimList.Add(EDimIdentifier.eDimY);
			DimList.Add(EDimIdentifier.eDimZ);
			DimList.Add(EDimIdentifier.eDimXZ);
			DimList.Add(EDimIdentifier.eDimXYZ);
			DimList.Add(EDimIdentifier.eTime);
			DimList.Add(EDimIdentifier.eChannel);

			foreach (EDimIdentifier D in DimList)
				{
				m_checkedListBoxDims.Items.Add(DMDimensionDescription.GetDimensionNameTagFor(D));
				}
			}
		private bool bUpdateCheckedListBoxDimsActive = false;
		/// <summary>
		/// For every row, the box is checked only if its identifier appears in the stored array.
		/// For example, a stored {eDimX, eTime} checks rows 0 and 5 and clears the other five.
		/// </summary>
		private void UpdateCheckedListBoxDims()
			{
			// The flag stops m_checkedListBoxDims_SelectedIndexChanged from rebuilding the stored
			// array from a half updated list.
			bUpdateCheckedListBoxDimsActive = true;
			try
				{
				EDimIdentifier[] ExistingDims = ApplicationLogic.Instance.LIFSelection.DimensionsSearch.Value;
				
				for (int i = 0; i < DimList.Count; i++)
					{
					bool bCheck = false;
					foreach (EDimIdentifier Elem in ExistingDims)
						{
						if (Elem == DimList[i])
							{
							bCheck = true;
							break;
							}
						}
					m_checkedListBoxDims.SetItemChecked(i, bCheck);
					}
				}
			finally
				{
				bUpdateCheckedListBoxDimsActive = false;
				}
			}
		private void m_checkedListBoxDims_SelectedIndexChanged(object sender, EventArgs e)
			{
			if (bUpdateCheckedListBoxDimsActive)
				{
				return;
				}
			// The stored array is rebuilt from all checked rows on each change, in list order, not
			// patched for the one row that changed.
			List<EDimIdentifier> CheckedDims = new List<EDimIdentifier>();
			foreach (int i in m_checkedListBoxDims.CheckedIndices)
				{
				CheckedDims.Add(DimList[i]);
				}
			ApplicationLogic.Instance.LIFSelection.DimensionsSearch.Value = CheckedDims.ToArray();
			m_Observer.Update();
			}
		#endregion

		#region Raw/RGB Radio Buttons
		/// <summary>
		/// Voxel type eNone is shown by the "All" button.
		/// </summary>
		private void UpdateRadioButtonsButtonRAWandRGB()
			{
			if (bRadioUpdateActive)
				{
				return;
				}
			try
				{
				bRadioUpdateActive = true;
				ELifVoxelTypeCheck VoxCheck = ApplicationLogic.Instance.LIFSelection.VoxelTypeOption.Value;

				m_radioButtonRAWandRGB.Checked = (ELifVoxelTypeCheck.eNone == VoxCheck);
				m_radioButtonRAW.Checked = (ELifVoxelTypeCheck.eRaw == VoxCheck);
				m_radioButtonRGB.Checked = (ELifVoxelTypeCheck.eRGB == VoxCheck);
				}
			finally
				{
				bRadioUpdateActive = false;
				}

			}
		private void m_radioButtonRAWandRGB_CheckedChanged(object sender, EventArgs e)
			{
			if (m_radioButtonRAWandRGB.Checked)
				{
				ApplicationLogic.Instance.LIFSelection.VoxelTypeOption.Value = ELifVoxelTypeCheck.eNone;
				SubjectManager.Update();
				}
			}
		private void m_radioButtonRAW_CheckedChanged(object sender, EventArgs e)
			{
			if (m_radioButtonRAW.Checked)
				{
				ApplicationLogic.Instance.LIFSelection.VoxelTypeOption.Value = ELifVoxelTypeCheck.eRaw;
				SubjectManager.Update();
				}
			}
		private void m_radioButtonRGB_CheckedChanged(object sender, EventArgs e)
			{
			if (m_radioButtonRGB.Checked)
				{
				ApplicationLogic.Instance.LIFSelection.VoxelTypeOption.Value = ELifVoxelTypeCheck.eRGB;
				SubjectManager.Update();
				}
			}
		#endregion

		#region XZ and ZthanLambda checkboxes
		private void UpdateCheckBoxes()
			{
			m_checkBoxXZonly.Checked = ApplicationLogic.Instance.LIFSelection.XZonly.Value;
			m_checkBoxZthanLambda.Checked = ApplicationLogic.Instance.LIFSelection.ZthanLambdaOnly.Value;
			m_checkBoxUseDateAfter.Checked = ApplicationLogic.Instance.LIFSelection.UseDateAfter.Value;
			m_checkBoxUseDateBefore.Checked = ApplicationLogic.Instance.LIFSelection.UseDateBefore.Value;
			m_dateTimePicker_After.Enabled = ApplicationLogic.Instance.LIFSelection.UseDateAfter.Value;
			m_dateTimePickerBefore.Enabled = ApplicationLogic.Instance.LIFSelection.UseDateBefore.Value;
			}

		private void m_checkBoxXZonly_CheckedChanged(object sender, EventArgs e)
			{
			ApplicationLogic.Instance.LIFSelection.XZonly.Value = m_checkBoxXZonly.Checked;
			m_Observer.Update();
			}
		private void m_checkBoxZthanLambda_CheckedChanged(object sender, EventArgs e)
			{
			ApplicationLogic.Instance.LIFSelection.ZthanLambdaOnly.Value = m_checkBoxZthanLambda.Checked;
			m_Observer.Update();
			}
		#endregion

		#region Bit Resolution and Channel Number

		/// <summary>
		/// A resolution of 0 is shown as an empty box, and an empty box is stored as 0, so the two
		/// views of "no value" match.
		/// </summary>
		private void UpdateTextBoxBitResolution()
			{
			UInt32 Res = ApplicationLogic.Instance.LIFSelection.BitResolution.Value;
			if (0 == Res)
				{
				m_textBoxBitResolution.Text = "";
				return;
				}
			m_textBoxBitResolution.Text = Res.ToString();
			}
		/// <summary>
		/// Parse failures, such as letters or a value above UInt32.MaxValue, are traced and reset
		/// the resolution to 0. Unlike the success path, this path calls SubjectManager.Update.
		/// </summary>
		private void m_textBoxBitResolution_TextChanged(object sender, EventArgs e)
			{
			try
				{
				if (m_textBoxBitResolution.Text.Length > 0)
					{
					UInt32 i = UInt32.Parse(m_textBoxBitResolution.Text);
					ApplicationLogic.Instance.LIFSelection.BitResolution.Value = i;
					}
				else
					{
					ApplicationLogic.Instance.LIFSelection.BitResolution.Value = 0;
					}
				m_Observer.Update();
				}
			catch (Exception Ex)
				{
                DebugTracer Trace = new DebugTracer();
				Trace.Write(Ex);
				Trace.Trace();
				ApplicationLogic.Instance.LIFSelection.BitResolution.Value = 0;
				SubjectManager.Update();
				}
			}

		/// <summary>
		/// Same convention as the bit resolution: 0 channels is shown as an empty box.
		/// </summary>
		private void UpdateTextBoxChannelNumber()
			{
			UInt32 Res = ApplicationLogic.Instance.LIFSelection.NumberOfChannels.Value;
			if (0 == Res)
				{
				m_textBoxChannelNumber.Text = "";
				return;
				}
			m_textBoxChannelNumber.Text = Res.ToString();
			}
		/// <summary>
		/// An empty box stores 0. Text that cannot be parsed is traced and also stored as 0 through
		/// SubjectManager.Update.
		/// </summary>
		private void m_textBoxChannelNumber_TextChanged(object sender, EventArgs e)
			{
			try
				{
				if (m_textBoxChannelNumber.Text.Length > 0)
					{
					UInt32 i = UInt32.Parse(m_textBoxChannelNumber.Text);
					ApplicationLogic.Instance.LIFSelection.NumberOfChannels.Value = i;
					}
				else
					{
					ApplicationLogic.Instance.LIFSelection.NumberOfChannels.Value = 0;
					}
				m_Observer.Update();
				}
			catch (Exception Ex)
				{
                DebugTracer Trace = new DebugTracer();
				Trace.Write(Ex);
				Trace.Trace();
				ApplicationLogic.Instance.LIFSelection.NumberOfChannels.Value = 0;
				SubjectManager.Update();
				}
			}
		#endregion




		/// <summary>
		/// The date picker is enabled right away from the new value, so the picker follows the
		/// checkbox even before any observer refresh.
		/// </summary>
		private void m_checkBoxUseDateAfter_CheckedChanged(object sender, EventArgs e)
			{
			ApplicationLogic.Instance.LIFSelection.UseDateAfter.Value = m_checkBoxUseDateAfter.Checked;
			m_dateTimePicker_After.Enabled = ApplicationLogic.Instance.LIFSelection.UseDateAfter.Value;
            m_Observer.Update();
			}

		/// <summary>
		/// Same as the "after" checkbox, for the upper date limit and its picker.
		/// </summary>
		private void m_checkBoxUseDateBefore_CheckedChanged(object sender, EventArgs e)
			{
			ApplicationLogic.Instance.LIFSelection.UseDateBefore.Value = m_checkBoxUseDateBefore.Checked;
			m_dateTimePickerBefore.Enabled = ApplicationLogic.Instance.LIFSelection.UseDateBefore.Value;
            m_Observer.Update();
			}


		}
	}
