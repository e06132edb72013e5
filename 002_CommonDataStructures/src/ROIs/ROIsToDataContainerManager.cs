/*
 * Keeps an in-memory ROI tree (ROISet, CompositeROI, SingleROI) and the data container's ROI
 * objects (DMROISet, DMROIComposite, DMROISingle) mirrored in both directions.
 * ROIToDataContainerManager owns a root ROItoDCControler for the set. Each controler pairs one ROI
 * with one DM object and owns controlers for its children. Local changes reach the container
 * through an observer that syncs set membership and rewrites descriptions. Container changes
 * arrive as PostMessage_DataContainerChange messages, which the set controler uses to rebuild its
 * children. Dispose detaches the observers and the message handler.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Xml.Serialization;
using System.Net.Sockets;

using ResLibrary;
using SoftwarePatterns;
using TaldeVel;

namespace CommonDataStructures.ROIs
{
	//
	// Central class that handles all described environment
	// on the server side.
	// 
	public class ROIToDataContainerManager : IDisposable
	{
		private ROISet m_ROISet;
		private DMROISet m_DCROISet;
		private ROItoDCControler m_Controler;

		public ROIToDataContainerManager(ROISet ROISet, DMROISet DCROISet)
		{
			m_ROISet = ROISet;
			m_DCROISet = DCROISet;

			m_Controler = new ROItoDCControler (m_ROISet, m_DCROISet);
		}

		#region IDisposable Members
		~ROIToDataContainerManager ()
		{
			try
			{
				Dispose (false);
			}
			catch
			{
			}
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		/// <summary>
		/// On the finalizer path only references are dropped, because the controler tree may
		/// already have been finalized; the tree is disposed only on explicit disposal.
		/// </summary>
		public void Dispose (bool bDisposing)
		{
			if (bDisposing)
			{	
				m_Controler.Dispose ();
				m_Controler = null;
			}
			m_ROISet = null;
			m_DCROISet = null;
		}
		#endregion


	}

	// internal use only
	internal class ROItoDCControler : IDisposable
	{
		private ROI m_Roi;
		/// <summary>
		/// Always paired with m_Roi by type: SingleROI with DMROISingle, CompositeROI with
		/// DMROIComposite, ROISet with DMROISet. The casts in ExchangeDataToDataContaier rely on
		/// this.
		/// </summary>
		private DMObject m_DCObject;
		private SoftwarePatterns.IObserver m_Observer;
		private SoftwarePatterns.ITSubjectEntry <ObjectChangeDescription> SubjectEntry_Members;
		/// <summary>
		/// Controlers for direct children, owned by this controler and disposed with it.
		/// </summary>
		private ArrayList m_Children = new ArrayList();
		/// <summary>
		/// The container's children status last seen or caused here, used to ignore change messages
		/// that leave membership unchanged.
		/// </summary>
		private uint m_LastChildrenState;

		/// <summary>
		///   Called for a CompositeROI or ROIS
		/// </summary>
		/// <param name="ExistingRoi"></param>
		public ROItoDCControler(ROI ExistingRoi)
		{
			m_Roi = ExistingRoi;
			// The DM object is built before InitObserver so that the observer starts on an
			// already-paired ROI.
			m_DCObject = CreateDataContainerObj (ExistingRoi);

			InitObserver ();
		}

		/// <summary>
		///   Called for a DMROISet
		/// </summary>
		/// <param name="RoiSet"></param>
		/// <param name="DMSet"></param>
		public ROItoDCControler(ROISet RoiSet, DMROISet DMSet)
		{
			m_Roi = RoiSet;
			m_DCObject = DMSet;

			// Only the set controler subscribes to container change messages; child controlers are
			// updated through its rebuild.
			PostMessage_DataContainerChange.GetHandler ().Event += new PostMessageChangeHandler(OnDataManager_Change);
			
			// The container's children win: the local set is cleared and rebuilt from them. Local
			// ROIs are pushed into the container only when it has no children, and nothing happens
			// when both are empty.
			if (DMSet.GetNumberOfChildren() != 0)
			{
				RoiSet.Clear();
				ArrayList childrenDescriptions = DMSet.GetChildren();

				foreach (DMObject child in childrenDescriptions)
				{
					ROItoDCControler dcControler = new ROItoDCControler(child);
					m_Children.Add (dcControler);
					ROI roi = dcControler.m_Roi;
					RoiSet.Add (roi);
				}
			}
			else if (RoiSet.Count != 0)
			{
				foreach (ROI roi in RoiSet)
				{
					ROItoDCControler roiControler = new ROItoDCControler (roi);
					DMObject dmModel = roiControler.m_DCObject;

					DMSet.AddChild (dmModel);
					m_Children.Add (roiControler);
				}
			}

		    // Taken after this controler's own additions, so they do not trigger a rebuild when
		    // their change message arrives.
		    m_LastChildrenState = m_DCObject.Status.Children;

			InitObserver ();
		}

		/// <summary>
		///   Called for a DMROISingle or DMROIComposite
		/// </summary>
		/// <param name="ExistingDMRoiObj"></param>
		public ROItoDCControler (DMObject ExistingDMRoiObj)
		{
			m_DCObject = ExistingDMRoiObj;
			m_Roi = CreateROI (m_DCObject);

			InitObserver ();
		}

		~ROItoDCControler()
		{
			Dispose (false);
		}

		private void OnDataManager_Change (object source, PostMessageArgs Args )
		{
			PostMessage_DataContainerChange Message = (PostMessage_DataContainerChange) Args.Information;

			// Messages for other elements, or changes that leave the children status unchanged
			// (such as property edits), are ignored.
			if (!Message.IDTable.ContainsKey (m_DCObject.ElementID))
				return;

		    if (m_DCObject.Status.Children == m_LastChildrenState)
		        return;
		    m_LastChildrenState = m_DCObject.Status.Children;

			
			ROISet set1 = m_Roi as ROISet;
			DMROISet set2 = m_DCObject as DMROISet;

			if (set1 != null && set2 != null)
			{
				// The rebuild replaces local ROI objects instead of diffing, so references held to
				// old child ROIs no longer match the set.
				set1.Clear();

				foreach (ROItoDCControler roiControler in m_Children)
				{
					roiControler.Dispose();
				}
				m_Children.Clear();

				ArrayList childrenDescriptions = set2.GetChildren ();
				foreach (DMObject child in childrenDescriptions)
				{
					ROItoDCControler dcControler = new ROItoDCControler (child);
					m_Children.Add (dcControler);
					ROI roi = dcControler.m_Roi;
					set1.Add (roi);
				}
			}

			m_Observer.Update ();
		}

		private void InitObserver ()
		{
			// The ROI's own entry is always observed. For sets, the members entry is also stored
			// so the update handler can tell a membership change from a property change.
			m_Observer = SubjectManager.CreateObserver ("ROItoDCControler",EObserverUpdate.ePostponed);
			m_Observer.UpdateEvent += new ObserverUpdateHandler (m_Observer_UpdateEvent);
			m_Observer.Register (m_Roi.SubjectEntry);
			if (m_Roi is ROISet)
			{
				ROISet set = (ROISet) m_Roi;
				m_Observer.Register (set.SubjectEntry_Members);
				SubjectEntry_Members = set.SubjectEntry_Members;
			}
		}

		private DMROISetDescription CreateDMROISetDescription (ROISet roi)
		{
			DMROISetDescription desc = new DMROISetDescription (false);
			desc.PossibleROIActions = roi.ROIAction;
			desc.ROISetType = roi.ROISetType;
			desc.PossibleROITransforms = roi.ROITransformType;
			desc.PossibleChildROITypes = roi.ROIType;
			
			return desc;
		}

		private DMROISingleDescription CreateDMROISingleDescription (SingleROI roi)
		{
			DMROISingleDescription desc = new DMROISingleDescription ();
			desc.RoiAction = roi.ROIAction;
			desc.RoiType = roi.ROIType;
			desc.Transformation = roi.Transformation;
			desc.Vertices = roi.Vertices;
			desc.IsClosed = roi.IsClosed;
			// ToArgb returns a signed int, and the cast reinterprets its bits in the default
			// unchecked context: opaque red, -65536, is stored as 4294901760, and CreateROI casts
			// it back to int.
			desc.Color = (uint) roi.ROIColor.ToArgb();
			desc.Inverted = roi.Inverted;
			desc.TransformationType = roi.ROITransformType;

			return desc;
		}

		private DMROICompositeDescription CreateDMROICompositeDescription (CompositeROI roi)
		{
			DMROICompositeDescription desc = new DMROICompositeDescription ();
			desc.RoiAction = roi.ROIAction;
			desc.RoiType = roi.ROIType;
			desc.Transformation = roi.Transformation;
			desc.Color = (uint) roi.ROIColor.ToArgb();
			desc.TransformationType = roi.ROITransformType;

			return desc;
		}

		/// <summary>
		/// Writes a fresh description on every update instead of changing single fields, so every
		/// tracked property is sent each time.
		/// </summary>
		private void ExchangeDataToDataContaier ()
		{
			SingleROI single = m_Roi as SingleROI;
			CompositeROI composite = m_Roi as CompositeROI;
			ROISet roiSet = m_Roi as ROISet;

			if (single != null)
			{
				DMROISingle dcSingle = (DMROISingle) m_DCObject;
				DMROISingleDescription desc = CreateDMROISingleDescription (single);
				dcSingle.ROISingleDescription = desc;
				dcSingle.Name = single.Name;
			}
			
			if (composite != null)
			{
				DMROIComposite dcComposite = (DMROIComposite) m_DCObject;
				DMROICompositeDescription desc = CreateDMROICompositeDescription (composite);
				dcComposite.ROICompositeDescription = desc;
				dcComposite.Name = composite.Name;
			}

			if (roiSet != null)
			{
				DMROISet dcSet = (DMROISet) m_DCObject;
				DMROISetDescription desc = CreateDMROISetDescription (roiSet);
				dcSet.ROISetDescription = desc;
				// No name for a ROISet!
			}
		}

		/// <summary>
		/// Composite children get their own controlers in m_Children and their DM objects attached
		/// before the composite is returned; other ROI types give null.
		/// </summary>
		private DMObject CreateDataContainerObj (ROI roi)
		{
			DMObject dm = null;
			if (roi is SingleROI)
			{
				SingleROI single = (SingleROI) roi;
				DMROISingleDescription desc = CreateDMROISingleDescription (single);
				dm = DMROISingle.CreateNewROISingle (single.Name, desc);
				roi.DataManagerROI = dm;

				return dm;
			}

			if (roi is CompositeROI)
			{
				CompositeROI composite = (CompositeROI) roi;
				DMROICompositeDescription desc = CreateDMROICompositeDescription (composite);
				dm = DMROIComposite.CreateNewROIComposite (composite.Name, desc);

				foreach (ROI child in composite)
				{
					ROItoDCControler dcControler = new ROItoDCControler(child);
					DMObject model = dcControler.m_DCObject;

					dm.AddChild (model);
					m_Children.Add (dcControler);
				}

				return dm;
			}

			return null;
		}

		/// <summary>
		/// Children are converted first because the CompositeROI constructor takes the finished
		/// child list.
		/// </summary>
		private ROI CreateROI(DMObject DMROI)
		{
			if (DMROI is DMROISingle)
			{
				DMROISingle roi1 = (DMROISingle) DMROI;
				DMROISingleDescription desc = roi1.ROISingleDescription;
				SingleROI single = new SingleROI (desc.RoiType, desc.RoiAction, desc.TransformationType);
				single.Transformation = desc.Transformation;
				single.ROIColor = Color.FromArgb ((int) desc.Color);
				single.Vertices = desc.Vertices;
				single.IsClosed = desc.IsClosed;
				single.Inverted = desc.Inverted;
				single.Name = roi1.Name;
				single.DataManagerROI = roi1;
				
				return single;
			}


			if (DMROI is DMROIComposite)
			{
				DMROIComposite composite = (DMROIComposite) DMROI;
				ArrayList childrenROIs = new ArrayList();
				
				ArrayList childrenDescriptions = composite.GetChildren ();
				foreach (DMObject child in childrenDescriptions)
				{
					ROItoDCControler dcControler = new ROItoDCControler (child);
					m_Children.Add (dcControler);
					ROI childROIObj = dcControler.m_Roi;
					childrenROIs.Add (childROIObj);
				}
				DMROICompositeDescription desc = composite.ROICompositeDescription;
				CompositeROI compositeROI = new CompositeROI (childrenROIs);
				compositeROI.Transformation = desc.Transformation;
				compositeROI.ROIAction = desc.RoiAction;
				compositeROI.ROIColor = Color.FromArgb ((int) desc.Color);
				compositeROI.ROITransformType = desc.TransformationType;
				compositeROI.Name = composite.Name;
			
				return compositeROI;
			}

			return null;
		}

		#region IDisposable Members

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		public void Dispose (bool bDisposing)
		{
			// Only explicit disposal detaches the observer, the children and the message handler.
			// Removing a new delegate instance works because delegate equality compares target and
			// method.
			if (bDisposing)
			{
				m_Observer.Dispose ();
				m_Observer = null;

				foreach (ROItoDCControler roiControler in m_Children)
				{
					roiControler.Dispose();
				}
				m_Children.Clear();

				// Unregister from him
				PostMessage_DataContainerChange.GetHandler ().Event -= new PostMessageChangeHandler(OnDataManager_Change);
			}
		}
		#endregion

		/// <summary>
		/// Diffs by SubjectEntry.ID. With existing children A and B and the set now holding B and
		/// C, B is kept, a controler and DM child are created for C, and A's DM object is deleted
		/// and its controler disposed. A duplicate ID among existing children makes Hashtable.Add
		/// throw.
		/// </summary>
		private void UpdateChildren ()
		{
			ROISet set1 = m_Roi as ROISet;
			DMROISet set2 = m_DCObject as DMROISet;
			
			if (set1 == null || set2 == null)
				return;


			// Build local dictionary and remove children from hashtable
			Hashtable currentChildrenTable = new Hashtable ();
			foreach (ROItoDCControler roicontroler in m_Children)
			{		
				currentChildrenTable.Add (roicontroler.m_Roi.SubjectEntry.ID, roicontroler);
			}
			
			// Remove all children that match an id remove key otherwise
			foreach (ROI roi in set1)
			{
				if (currentChildrenTable.Contains (roi.SubjectEntry.ID))
				{
					// ROISet in ROISet in ROISet can do this...
					currentChildrenTable.Remove (roi.SubjectEntry.ID);
					continue;
				}

				// not found -> add internal
				
				ROItoDCControler dcControler = new ROItoDCControler (roi);
				m_Children.Add (dcControler);
				set2.AddChild (dcControler.m_DCObject);
			}
			
			// Destroy all ROIs remaining in hashtable
			foreach (ROItoDCControler roicontroler in currentChildrenTable.Values)
			{
				m_Children.Remove (roicontroler);
				roicontroler.m_DCObject.Delete ();
				roicontroler.Dispose ();
			}
			
		    // Recorded after these additions and deletions, so the container message they cause
		    // does not rebuild the set again.
		    m_LastChildrenState = m_DCObject.Status.Children;
		}
		

		//
		// event is fired in order to process ROI (Device) changes
		//
		// AGAINST FALSE NOTIFICATIONS!!!!!!
		// DO NOT SET IDENTICAL VALUES EVEN OF TRANSFORMS!!
		//
		private void m_Observer_UpdateEvent(object source, EventArgs e)
		{
			// Membership is synced before descriptions are written, so new children already exist
			// in the container.
			if (SubjectEntry_Members != null && m_Observer.HasEntryChanged (SubjectEntry_Members))
			{
				// Update members collection on lower level
				UpdateChildren();
			}
			
			// Inform DataContainer
			ExchangeDataToDataContaier ();
		}
	}
}
