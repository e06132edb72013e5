using System;
using System.Collections;

namespace SoftwarePatterns
{
	/// <summary>
	/// This is the base class for SubjectNodes.
	/// </summary>
	public abstract class SubjectNode : IDisposable
	{
		/// <summary>
		/// Interface to the subject and the newly created ISubject
		/// </summary>
		/// <param name="name"></param>
		protected SubjectNode(string name)
		{
			// Each node owns one subject, disposed with the node.
			m_Subject = SubjectManager.CreateSubject(name);					
		}

		/// <summary>
		/// Gets the ISubject object
		/// </summary>
		public ISubject Subject
		{
			get { return m_Subject; }
		}
		
		/// <summary>
		/// Dispose method for Subject
		/// </summary>
		public virtual void Dispose()
		{
			m_bDisposed	=	true;
			
			if (this.m_Subject != null)
			{
				this.m_Subject.Dispose();
			}
		}

		public bool Disposed()
		{
			return this.m_bDisposed;
		}
		
		// ............. Data ...............
		/// <summary>
		/// The Subject ISubject Link
		/// </summary>
		protected ISubject m_Subject;
		
		private bool m_bDisposed;
	}
	
	/// <summary>
	/// Object to encapsulate a container of Subject node objects
	/// </summary>
	public abstract class SubjectNodeArray : SubjectNode, IEnumerable
	{
		/// <summary>
		/// Constructor to add an entry for count
		/// </summary>
		protected SubjectNodeArray(string name):base(name)
		{
			this.InitializeEntries();
		}
		
		/// <summary>
		/// Function to access the change entry for count changes
		/// </summary>
		public ISubjectEntry CountEntry
		{
			get {return this.m_CountEntry;}
		}
		
		/// <summary>
		/// Returns the number of subject nodes
		/// </summary>
		public int Count
		{
			get{return this.m_SubjectNodes.Count;}
		}
		/// <summary>
		/// Adds a new observed node
		/// </summary>
		protected void AddNode(SubjectNode node)
		{
			this.m_SubjectNodes.Add(node);
			// Setting Count marks the change for observers of the node count.
			this.m_CountEntry.Set(this.m_SubjectNodes.Count);
		}
		
		/// <summary>
		/// Delete an observed object
		/// </summary>
		public void RemoveNode(SubjectNode node)
		{
			this.m_SubjectNodes.Remove(node);
			this.m_CountEntry.Set(this.m_SubjectNodes.Count);
			// The node is disposed even if it was not in the list.
			node.Dispose();
		}
		
		public void Clear()
		{
			foreach(SubjectNode node in this.m_SubjectNodes)
			{
				node.Dispose();
			}
			// The nodes are disposed before the list is cleared, since disposing inside foreach
			// must not change the list.
			this.m_SubjectNodes.Clear();
			this.m_CountEntry.Set(0);
		}
		
		public override void Dispose()
		{
			foreach(SubjectNode node in this.m_SubjectNodes)
			{
				node.Dispose();
			}
			this.m_SubjectNodes.Clear();
			// After Dispose, Count and enumerating throw because the list is null.
			this.m_SubjectNodes = null;
			base.Dispose();
		}
		
		/// <summary>
		/// Returns an enumerator for an object 
		/// </summary>
		/// <returns>Enumerator for SubjectNode</returns>
		public IEnumerator GetEnumerator()
		{
			// The enumerator reads the live list; adding or removing during enumeration moves
			// positions with no error.
			return new SubjectNodeArrayEnumerator(this.m_SubjectNodes);
		}

		/// <summary>
		/// Private enumerator implementation
		/// </summary>
		private class SubjectNodeArrayEnumerator : IEnumerator
		{
			public SubjectNodeArrayEnumerator(ArrayList NodeArray)
			{
				this.m_NodeArray = NodeArray;
				this.m_Index	 = -1;
			}
		
			public void Reset()
			{	
				this.m_Index = -1;	
			}
		
			public object Current
			{
				get{return m_NodeArray[m_Index];}
			}
		
			public bool MoveNext()
			{
				m_Index++;
				if(m_Index >= this.m_NodeArray.Count)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			
			private ArrayList m_NodeArray;
			private int		  m_Index;
		}

		
		private void InitializeEntries()
		{
			// Called from the constructor, after the base has created m_Subject.
			this.m_CountEntry = this.m_Subject.CreateEntry<int>("Count", 0);
		}
		
		/// <summary>
		/// .Storage for nested subject nodes
		/// </summary>
		protected ArrayList		m_SubjectNodes	= new ArrayList();
		
		/// <summary>
		/// Count entry to indicate changes in node count
		/// </summary>
		private ISubjectEntry	m_CountEntry;

	}
}
