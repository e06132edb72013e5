/*
 * Exercises the XML database manager on a fresh folder per test. xUnit creates the class for each
 * test, the constructor makes a uniquely named temp folder, and Dispose removes it with its
 * contents. Tests create entries in a named database, save them, and query them by attribute
 * values.
 */
using System;
using System.Collections;
using System.IO;
using CommonDataStructures.XMLDataBase;
using Xunit;

namespace Tests.CommonDataStructuresTests
{
	public class XMLDataBaseTests : IDisposable
	{
		private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "xmldb_" + Guid.NewGuid().ToString("N"));

		public XMLDataBaseTests()
		{
			Directory.CreateDirectory(m_Folder);
		}

		public void Dispose()
		{
			Directory.Delete(m_Folder, true);
		}

		[Fact]
		public void SavedEntryIsFoundByItsAttributesAfterRelease()
		{
			DataBaseManager manager = new DataBaseManager("MAINTAG", "Name", ".xml");
			manager.AddDataBase(m_Folder, "Objectives");

			DataBaseEntry entry = manager.Create("Objectives", "Obj63");
			entry.SetAttribute("Name", "HCX PL APO 63x");
			entry.SetAttribute("Magnification", "63");
			entry.Save();
			entry.Release();

			Hashtable found = manager.Query("Objectives", new Hashtable { { "Magnification", "63" } }, new Hashtable());
			// Query results map the key "database/entry" to the value set for Name, the manager's
			// name attribute; a selection that matches nothing gives an empty table.
			Assert.Equal("HCX PL APO 63x", found["Objectives/Obj63"]);
			Assert.Empty(manager.Query("Objectives", new Hashtable { { "Magnification", "20" } }, new Hashtable()));

			DataBaseEntry reopened = manager.Open("Objectives/Obj63");
			Assert.Equal("63", reopened.GetAttribute("Magnification"));
		}

		[Fact]
		public void MissingAttributeMatchesOnlyThroughItsDefault()
		{
			DataBaseManager manager = new DataBaseManager("MAINTAG", "Name", ".xml");
			manager.AddDataBase(m_Folder, "Filters");
			DataBaseEntry entry = manager.Create("Filters", "F1");
			entry.SetAttribute("Name", "Filter 1");
			entry.Save();

			Hashtable selection = new Hashtable { { "Factor", "0.2" } };
			// The entry has no Factor attribute, so with no defaults it does not match; giving 0.2
			// as the default for Factor makes it match.
			Assert.Empty(manager.Query("Filters", selection, new Hashtable()));
			Assert.Single(manager.Query("Filters", selection, new Hashtable { { "Factor", "0.2" } }));
		}

		[Fact]
		public void OpenWithoutNamespaceThrows()
		{
			DataBaseManager manager = new DataBaseManager("MAINTAG", "Name", ".xml");
			manager.AddDataBase(m_Folder, "Filters");
			// An entry path without the database part throws; Assert.Throws requires exactly
			// Exception, not a subtype.
			Assert.Throws<Exception>(() => manager.Open("F1"));
		}
	}
}
