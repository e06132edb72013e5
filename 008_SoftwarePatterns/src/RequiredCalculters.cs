/*
 * Combines many boolean "required" votes into one observable subject entry. OperationRequired
 * hands out clients, and each client's Required change or disposal calls back into
 * OperationRequired.Update, which ORs all votes, writes the result to its bool entry and triggers
 * a SubjectManager update so observers react. OperationRequiredClient_ControlManager drives one
 * client from a Windows Forms control, voting true only while the control is visible, bound and
 * not disposed, and retiring the client when the control is disposed.
 */
using System;

namespace SoftwarePatterns
{
	// ********************************************
	// ******** OperationRequired class ***********
	// ********************************************
	public class OperationRequired : IDisposable
	{
		public ITSubjectEntry<bool> IsRequired {get{return this.m_IsRequired;}}
		private System.Collections.ArrayList	m_ClientList	= new System.Collections.ArrayList();
		private   ITSubjectEntry<bool>			m_IsRequired;
		private   ISubject						m_Subject;
		// ..............................................................
		public OperationRequired()
		{
			// The subject is named after the runtime type, so a derived class shows up under its
			// own name.
			this.m_Subject		=	SubjectManager.CreateSubject(this.GetType().ToString());
			this.m_IsRequired	=	this.m_Subject.CreateEntry<bool>("CalculationAllowed", false);
		}		
		// ..............................................................
		public OperationRequiredClient CreateClient()
		{
			// The client starts with a false vote, so adding it neither changes the combined state
			// nor notifies until its Required is set.
			OperationRequiredClient Client	=	new OperationRequiredClient(false, new OperationRequiredClient.UpdateFkt(this.Update));
			m_ClientList.Add(Client);
			return Client;
		}		
		// ..............................................................
		public void Dispose()
		{
			// Disposing a client removes it from the list, so iterate over a copy
			foreach(OperationRequiredClient i in this.m_ClientList.ToArray())
			{
				i.Dispose();
			}
			
			this.m_ClientList.Clear();
			
			// The subject goes last, after each client's eDelete callback has already written the
			// final state, which is false once no clients remain.
			this.m_Subject.Dispose();
		}		
		// ..............................................................
		private void Update(OperationRequiredClient obj, OperationRequiredClient.EUpdateReason Reason)
		{
			// A true vote settles the OR at once; only a false vote or a removal needs the full
			// scan, because the changed client may have been the last true one. Example: A is true
			// and B is false; B sets false, the scan finds A, and the state stays true; A then
			// sets false, the scan finds nothing, and the state becomes false.
			bool	bNewState	=	false;
			bool	bRecalc		=	false;
						
			if(Reason == OperationRequiredClient.EUpdateReason.eDelete)
			{
				// Check if a client have been removed
				this.m_ClientList.Remove(obj);
				// The removed client is already out of the list, so the scan below no longer
				// counts its vote.
				bRecalc		=	true;
			}
			else
			{
				bNewState	|=	obj.Required;
				// OR operation is now fulfilled
				if(! bNewState)
				{
					// We have to recalculate, because we have to look for a possible status change
					bRecalc	=	true;
				}
			}
			
			// Do we have to recalculate?
			if(bRecalc)
			{
				// Run it thorugh a looop
				foreach(OperationRequiredClient i in this.m_ClientList)
				{
					bNewState	|=	i.Required;
				}
			}
			
			// Set new state
			this.m_IsRequired.Set(bNewState);
			// Call Subject Manager update to make the observers work
			SubjectManager.Update();
		}
	}
	
	// ********************************************
	// ******** OperationRequiredClient class *****
	// ********************************************
	public class OperationRequiredClient : IDisposable
	{
		public enum EUpdateReason : int
		{
			eNone = 0,
			eDelete = 1,
			eChange = 2
		};
		
		public delegate void UpdateFkt(OperationRequiredClient obj, EUpdateReason Reason);
		
		public bool Required
		{
			get{return this.m_bRequired;}
			set
			{
				this.m_bRequired	=	value;
				if(this.m_UpdateFkt != null)
				{
					// The parent is notified on every assignment, even when the value is
					// unchanged.
					this.m_UpdateFkt(this, EUpdateReason.eChange);
				}
			}
		}

		private bool			m_bRequired;
		private UpdateFkt		m_UpdateFkt;
		//...............
		private	static	ulong	m_StaticCount	=	1;
		private			 ulong	m_TheID;
		// ..............................................................
		public OperationRequiredClient(bool bRequired, UpdateFkt Fkt)
		{
			// Increase static counter
			m_StaticCount++;
			// Assign ID
			this.m_TheID		=	m_StaticCount;
			// ..................
			this.m_bRequired	=	false;
			this.m_UpdateFkt	=	Fkt;
		}		
		// ..............................................................
		public void Dispose()
		{
			// Tell the parent instance that we are dying
			if(this.m_UpdateFkt != null)			
			{
				m_UpdateFkt(this, EUpdateReason.eDelete);
			}
			// Dropping the callback after eDelete means a second Dispose or later Required
			// assignments no longer reach the parent.
			this.m_UpdateFkt	=	null;
		}		
	}
	
	// ***** Simplified version *****
	public class OperationRequiredClient_ControlManager : IDisposable
	{
		public OperationRequiredClient_ControlManager(OperationRequiredClient Client, System.Windows.Forms.Control Ctrl)
		{
			// Remember the pointers
			this.m_Ctrl		=	Ctrl;
			this.m_Client	=	Client;
			// ............................
			this.m_Ctrl.BindingContextChanged	+=	new EventHandler(m_Ctrl_BindingContextChanged);
			// Only these events trigger a re-check, so the client keeps its initial false vote
			// until one of them fires.
			this.m_Ctrl.VisibleChanged			+=	new EventHandler(m_Ctrl_VisibleChanged);
			this.m_Ctrl.Disposed				+=	new EventHandler(m_Ctrl_Disposed);
		}
		
		public void Dispose()
		{
			if(this.m_Ctrl != null)
			{
				// Removing with new delegate instances works because delegates with the same
				// target and method compare equal.
				this.m_Ctrl.BindingContextChanged	-=	new EventHandler(this.m_Ctrl_BindingContextChanged);
				this.m_Ctrl.VisibleChanged			-=	new EventHandler(this.m_Ctrl_VisibleChanged);
				this.m_Ctrl.Disposed				-=	new EventHandler(this.m_Ctrl_Disposed);
				this.m_Ctrl		=	null;
			}
			// Disposing the client sends eDelete to its parent, which drops the vote and
			// recomputes the combined state.
			if(this.m_Client != null) {this.m_Client.Dispose();}
			this.m_Client	=	null;
		}
		
		private void CheckRequirement()
		{
			if(this.m_Ctrl == null)	{return;}
			if(this.m_Client == null)	{return;}
			
			// Example: a visible control that has a binding context and is not disposed votes
			// true; hiding it makes the vote false.
			bool	Requirement	=	true;
			// ........................			
			Requirement		&=	this.m_Ctrl.Visible;
			Requirement		&=	! (this.m_Ctrl.BindingContext == null);
			Requirement		&=	! this.m_Ctrl.IsDisposed;
			
			this.m_Client.Required	=	Requirement;
		}
		
		private OperationRequiredClient	m_Client;
		
		private	System.Windows.Forms.Control	m_Ctrl;
		// ============= Event Handler =================
		private void m_Ctrl_BindingContextChanged(object sender, EventArgs e)
		{
			CheckRequirement();
		}
		private void m_Ctrl_VisibleChanged(object sender, EventArgs e)
		{
			CheckRequirement();
		}
		private void m_Ctrl_Disposed(object sender, EventArgs e)
		{
			// Disposing the control unhooks these handlers and retires the client; a later
			// explicit Dispose finds both fields null and does nothing.
			Dispose();	
		}
	}
}
