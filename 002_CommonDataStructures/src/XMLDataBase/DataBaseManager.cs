/*
 * Keeps one DataBase per namespace and routes calls to it; every DataBase is created with the same
 * root element name, name field and file extension. Entries are addressed either by namespace and
 * name, or by a qualified name of the form namespace/name, which Open splits and Query produces.
 */
using System;
using System.Collections;

namespace CommonDataStructures.XMLDataBase
{
	/// <summary>
	/// Summary description for DataBaseManager.
	/// </summary>
	public class DataBaseManager
	{
		private string m_ElementRootName;
    private string m_NameFieldName;
    private string m_FileExtension;
		// Basic Databases, add new when needed for new Namescape
		private Hashtable m_Databases = new Hashtable();

		public DataBaseManager (string ElementRootName, string NameFieldName, string FileExtension)
		{
			m_ElementRootName = ElementRootName;
      m_NameFieldName = NameFieldName;
      m_FileExtension = FileExtension;
		}

    public void AddDataBase(string Folder, string Namespace)
    {
      // A repeated namespace is ignored, so the first folder registered for it stays in use.
      if (m_Databases.Contains(Namespace))
        return;

      XMLDataBase.DataBase DB = new DataBase(Folder, m_ElementRootName, m_NameFieldName, m_FileExtension);

      m_Databases.Add(Namespace, DB);
    }

		public void RemoveDataBase ( string Namespace )
		{
			if ( !m_Databases.Contains ( Namespace ) )
				return ;
			m_Databases.Remove( Namespace ) ;
		}

		public Hashtable Query(string Namespace, Hashtable Selection, Hashtable DefaultValues)
		{
			Hashtable ReturnValues = new Hashtable();

			foreach(DictionaryEntry de in m_Databases)
			{
				string namespaceName = (string)de.Key;
				// An empty namespace selects every database; otherwise only the namespace that
				// compares equal is queried.
				if(Namespace.Length<=0 || namespaceName.CompareTo(Namespace)==0)
				{
					DataBase DB = (DataBase)de.Value;
					Hashtable tempValues = DB.Query(Selection, DefaultValues);

					foreach (DictionaryEntry tde in tempValues)
					{
						string QualifiedName = (string)tde.Key;
						// Prefixing the namespace keeps keys unique across databases: entry Blue
						// in namespace Lasers becomes Lasers/Blue.
						QualifiedName = string.Format("{0}/{1}", namespaceName, QualifiedName);
						ReturnValues.Add(QualifiedName, tde.Value);
					}
				}
			}

			return ReturnValues;
		}

    /// <summary>
    /// Qualified name scheme = <Database Name> "/" <Name>
    /// </summary>
    /// <param name="Name">Qualified name</param>
    /// <returns>A database entry for reading and writing values from DataBase</returns>
    public DataBaseEntry Open(string Name)
    {
      int index = Name.IndexOf("/");
      // index is -1 without a slash and 0 for a leading slash, so both are rejected. Only the
      // first slash splits, so "A/b/c" opens entry "b/c" in namespace "A".
      if (index < 1)
        throw new System.Exception("No Namespace defined");

      string Namespace = Name.Substring(0, index);
      string EntryName = Name.Remove(0, index + 1);

      return Open(Namespace, EntryName);
    }

    public DataBaseEntry Open(string Namespace, string Name)
		{
			if (!m_Databases.Contains(Namespace))
					throw new System.Exception("Wrong Namespace: " + Namespace);

			return ((DataBase)m_Databases[Namespace]).Open(Name);
		}

		public DataBaseEntry Create(string Namespace, string Name)
		{
			if (!m_Databases.Contains(Namespace))
				throw new System.Exception("Wrong Namespace: " + Namespace);

			return ((DataBase)m_Databases[Namespace]).Create(Name);
		}

    public ArrayList GetAllNamespaces()
    {
      ArrayList arrayList =  new ArrayList();
      // Hashtable keys come in no defined order, so the list is not sorted.
      foreach (string name in m_Databases.Keys)
      {
        arrayList.Add(name);
      }
      return arrayList;
    }


  }
}
