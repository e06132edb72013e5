using SoftwarePatterns;
using System;
using System.Collections;

namespace GUISubject.ParameterSafes
{
	/// <summary>
	/// Singleton most-recently-used file list, persisted in the user parameter store. The newest
	/// entry is at index 0.
	/// </summary>
	public class ParameterSafe_MRUFiles : ParameterSafe
	{
		/// <summary>
		/// A default of 4 entries. MaxCount rejects zero and negatives.
		/// </summary>
		private int m_maxCount = 4;
		private ArrayList m_Filenames;

		/// <summary>
		/// Gets the number of files within the mru list.
		/// </summary>
		/// <value>The number of files</value>
		public int FileCount
		{
			get
			{
				return m_Filenames.Count;
			}
		}

		/// <summary>
		/// Gets/Sets the maximum number of files. Must be > 0.
		/// </summary>
		public int MaxCount
		{
			get
			{
				return m_maxCount;
			}
			set
			{
				if (value > 0)
				{
					// Lowering the limit does not trim the list; the next Add does that.
					m_maxCount = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("MaxCount", "Value must be > 0");
				}
			}
		}

		/// <summary>
		/// Gets the filenames.
		/// </summary>
		/// <value>The filenames.</value>
		public string[] Filenames
		{
			get
			{
				// Returns a copy, so changes to the array do not alter the list.
				return (string[])m_Filenames.ToArray(typeof(string));
			}
		}

		/// <summary>
		/// Adds a file to the front of the mru list.
		/// </summary>
		/// <param name="filename">The full filename to add.</param>
		public void Add(string filename)
		{
			// Removes an earlier copy of the name so it moves to the front and is not listed
			// twice. The comparison is ordinal and case-sensitive.
			for (int i= m_Filenames.Count; i > 0; i--)
			{
				string s = (string)m_Filenames[i-1];
				if (s == filename)
				{
					m_Filenames.RemoveAt(i-1);
					break;
				}
			}

			// Drops the oldest entries until there is room for the new one. With max 4 and 4
			// entries, the last one goes.
			while (m_Filenames.Count >= m_maxCount)
			{
				m_Filenames.RemoveAt(m_Filenames.Count-1);
			}
			m_Filenames.Insert(0, filename);

			// Update menu items
            GUISubject.ExpTreeSubjectNode.Instance.FileOperation.Set((int)GUISubject.ExpTreeSubjectNode.Instance.FileOperation.Get()+1);

			SoftwarePatterns.SubjectManager.Update();
		}

		private static ParameterSafe_MRUFiles m_Instance = new ParameterSafe_MRUFiles();

		private ParameterSafe_MRUFiles():base(ParameterSafe.ESystem.eAllSystems, "ImageProcessing", "MostRecentlyUsed")
		{

			m_Filenames = new ArrayList();
		}

		public static ParameterSafe_MRUFiles Instance
		{
			get
			{
				return m_Instance;
			}
		}

		#region Overrides

		public override void OnSerialize(ParameterSafeArchive ar)
		{
			// A version mismatch is only traced; loading goes on.
			if( ar.SerializeAndCheckVersion( 1) != 1)
				DebugSystem.Trace("Wrong Version in " +  GetType().ToString() + "::OnSerialize\r\n");

			if(ar.IsStoring)
			{
				//
				// 1. Save count of files
				//
				int c = m_Filenames.Count;
				ar.SerializeParam("FileCount", ref c);

				//
				// 2. Save filenames
				//

				string s = "";
				for (int i = 0; i < c; i++)
				{
					string tmp = "Filename" + i.ToString();
					s = (string)m_Filenames[i];
					ar.SerializeParam(tmp, ref s);
				}
			}
			else
			{
				// First, clear everthing that may be in the list
				m_Filenames.Clear();

				// When loading, c is always 0 here because the list was just cleared. It only
				// takes the stored count through SerializeParam.
				int c = m_Filenames.Count;
				ar.SerializeParam("FileCount", ref c);

				string s = "";
				// MaxCount is not applied on load, so a stored list longer than the limit stays
				// long until the next Add.
				for (int i = 0; i < c; i++)
				{
					string tmp = "Filename" + i.ToString();
					ar.SerializeParam(tmp, ref s);
					m_Filenames.Add(s);
				}
			}
		}

		public override void Reset()
		{
			m_Filenames.Clear();
            GUISubject.ExpTreeSubjectNode.Instance.FileOperation.Set((int)GUISubject.ExpTreeSubjectNode.Instance.FileOperation.Get()+1);
		}
		#endregion
	}
}
