/*
 * Support for tabular output. TableEntry_Common holds a named value together with its display
 * text. Table is a prioritized list of entries that subclasses fill through CreateCommonEntry, and
 * TableMergeEvaluator merges many tables into one row layout. Analyse must run before GetStartRow
 * and NameList, because both read the list it builds; that list keeps one table per concrete type,
 * ordered by descending Priority. GetStartRow then counts rows using the header and footer sizes
 * given to SetHeaderAndFooterRowNumber.
 */
using System;
using System.Collections;
using System.Drawing.Text;
using CommonDataStructures.SISystem;

namespace CommonDataStructures
{
	#region [class TableEntry_Common]
	
	public class TableEntry_Common : ITableEntry
	{	
		public TableEntry_Common(string Name)
		{	m_Name = Name;}

		#region [ITableEntry interface]
		
		private object m_RealValue;
		private string m_Name = "";
		private string m_ValueAsString = "";
		private string m_Description = "";

		public string Name
		{
			get{return m_Name;}
		}

		public string ValueAsString
		{
			get{return m_ValueAsString;}
			set{m_ValueAsString = value;}
		}		
		
		public string Description
		{
			get{return m_Description;}
			set{m_Description = value;}
		}
				
		public object RealValue
		{
			get{return m_RealValue;}
			set{m_RealValue = value;}
		}
		
		#endregion [ITableEntry interface]
		
		#region [Common methods]

		/// <summary>
		/// Keeps the raw value and its ToString text in step; null gives an empty display string
		/// rather than an exception.
		/// </summary>
		public void Set(object Value)
		{
			m_RealValue = Value;
			if(m_RealValue != null)
				m_ValueAsString = m_RealValue.ToString();
			else
				m_ValueAsString = "";			
		}

		/// <summary>
		/// The display text comes from LMSQuantity with two digits and rounded zero digits shown;
		/// the raw double is stored unchanged as RealValue.
		/// </summary>
		public void SetDouble(double Value, string Unit)
		{
			m_RealValue = Value;
			LMSQuantity Quantity = new LMSQuantity();
			Quantity.BaseUnit = Unit;
			Quantity.Value = Value;
			Quantity.ShowRoundedZeroDigits = true;
			string FormatString = Quantity.CreateFormatString(2);
			m_ValueAsString = String.Format(FormatString,Quantity.ToString());
		}

		public void SetDoubleWithSquareUnit(double Value, string Unit)
		{
			m_RealValue = Value;
			LMSQuantity Quantity = new LMSQuantity();
			Quantity.BaseUnit = Unit;
			Quantity.Value = Value;
			m_ValueAsString = Quantity.GetQuadraticBaseUnit(Value,Unit,2);
		}
		

		public void SetDoubleWithCubedUnit(double Value, string Unit)
		{
			m_RealValue = Value;
			LMSQuantity Quantity = new LMSQuantity();
			Quantity.BaseUnit = Unit;
			Quantity.Value = Value;
			m_ValueAsString = Quantity.GetCubedBaseUnit(Value,Unit,2);
		}
		
		/// <summary>
		/// Unlike SetDoubleWithSquareUnit, this formats with EnumSIPotentials.eNone and appends a
		/// squared sign only when a unit is given, so an empty unit yields a bare number.
		/// </summary>
		public void SetDoubleSquareUnit(double Value, string Unit)
		{
			m_RealValue = Value;
			LMSQuantity Quantity = new LMSQuantity();
			Quantity.BaseUnit = Unit;
			Quantity.Value = Value;
			m_ValueAsString = Quantity.CreateFullSIString(EnumSIPotentials.eNone,2);
			if (Unit.Length > 0)
			{// just to be save ...
				m_ValueAsString += "²";
			}
		}
		#endregion 
	}

	#endregion [class TableEntry_Common]

	#region [class Table]

	public class Table : ITable
	{
		/// <summary>
		/// Protected, so only subclasses create tables; they add entries in display order through
		/// Register.
		/// </summary>
		protected Table(uint Priority)
		{
			m_Priority = Priority;
		}

		#region [ITable interface]
		private uint m_Priority;
		private ArrayList m_Entries = new ArrayList();


		public uint Priority
		{
			get{return m_Priority;}
		}

		public ITableEntry this[int index]
		{
			get{return (ITableEntry)m_Entries[index];}
		}
		
		public int Count
		{
			get{return m_Entries.Count;}
		}

		#endregion [ITable interface]

		/// <summary>
		/// Entries keep insertion order, which is the row order used by the indexer and by the
		/// merge evaluator.
		/// </summary>
		protected ITableEntry Register(ITableEntry Entry)
		{
			m_Entries.Add(Entry);
			return Entry;
		}

		#region [Common methods]

		protected TableEntry_Common CreateCommonEntry(string Name)
		{	
			return (TableEntry_Common)Register(new TableEntry_Common(Name));
		}
		#endregion
	}

	#endregion [class Table]

	#region [class TableMergeEvaluator]

	public class TableMergeEvaluator
	{
		private bool m_bChanged = false;

		private bool StructureChanged
		{
			get{return m_bChanged;}
		}

		private int m_HeaderRowNumber;
		private int m_FooterRowNumber;

		/// <summary>
		/// These row counts are added before each table and after its entries when GetStartRow
		/// computes offsets; both are zero until set.
		/// </summary>
		public void SetHeaderAndFooterRowNumber(int HeaderRowNumber, int FooterRowNumber)
		{
			m_HeaderRowNumber = HeaderRowNumber;
			m_FooterRowNumber = FooterRowNumber;
		}

		/// <summary>
		/// Returns the row a specific subtable starts
		/// </summary>
		/// <param name="Table"></param>
		/// <returns>-1 if subtable was not found</returns>
		public int GetStartRow(ITable Table)
		{
			if(Table == null)
				return -1;
			
			// Tables are matched by runtime type, not by reference. Example: with header 1, footer
			// 2 and stored tables of 3 and 4 entries, the first starts at row 1 and the second at
			// 1 + 3 + 2 + 1 = 7.
			int CurrRow = 0;
			for(int i = 0; i < m_TableList.Count; i++)
			{
				CurrRow += m_HeaderRowNumber;	// tables start with a header ...

				ITable CurrTable = (ITable)m_TableList[i];

				if(Table.GetType().Equals(CurrTable.GetType()))
				{
					return CurrRow;
				}

				CurrRow += CurrTable.Count + m_FooterRowNumber;
			}
			return -1;
		}

		/// <summary>
		/// get the list of Table names
		/// </summary>
		public ArrayList NameList
		{
			get
			{
				// Collects the names of every entry of every merged table, in merged table order
				// and then entry order; names repeated across tables are kept.
				ArrayList AL = new ArrayList();
			
				for(int i = 0; i < m_TableList.Count; i++)
				{
					ITable CurrTable = (ITable)m_TableList[i];

					for(int j = 0; j < CurrTable.Count; j++)
					{
						AL.Add(CurrTable[j].Name);
					}
				}
				return AL;
			}
		}

		// an external facility can set the filter names??? => no 
		// use List.RemoveAt(i) from the calling side to remove elements
		//		based on NameList
		public ArrayList FilterNames
		{
			get {	// not used
				return null;
			}
			set{;}
		}
		
		public void Analyse(ArrayList List)
		{
			
			// remove duplicates, fill m_TableList with refs
			Hashtable ht = new Hashtable();
			
			ArrayList NewTableList = new ArrayList();

			// Items that are not ITable are skipped silently.
			for(int i = 0; i < List.Count; i++)
			{
				ITable CurrTable = List[i] as ITable;

				if(CurrTable == null)
					continue;

				// One table per concrete type: a later table of the same type replaces the stored
				// one only if it has strictly more entries, and it takes over the stored table's
				// position in the list.
				if(ht.Contains(CurrTable.GetType()))
				{
					ITable CStoredTable = (ITable)ht[CurrTable.GetType()];
					if(CStoredTable.Count < CurrTable.Count)
					{
						// better one, replace
						ht[CurrTable.GetType()] = CurrTable;
						
						for(int j = 0; j < NewTableList.Count; j++)
						{
							ITable CNewTable = (ITable)NewTableList[j];
							if(CNewTable.GetType().Equals(CurrTable.GetType()))
							{
								NewTableList[j] = CurrTable;
								break;
							}
						}
					}
				}
				else
				{					
					// Inserting before the first table with a lower priority keeps the list sorted
					// by descending Priority, and tables with equal priority keep their arrival
					// order.
					bool bInserted = false;
					for(int j = 0; j < NewTableList.Count; j++)
					{
						ITable CNewTable = (ITable)NewTableList[j];
						if(CNewTable.Priority < CurrTable.Priority)
						{	// insert upwards
							NewTableList.Insert(j, CurrTable);
							bInserted = true;
							break;
						}
					}
					if(bInserted == false)
					{
						NewTableList.Add(CurrTable);
					}

					ht.Add(CurrTable.GetType(), CurrTable);
				}
			}
			
			// test if changed
			bool bSame = false;
			// The list counts as unchanged only when types and entry counts match position by
			// position. Entry contents are not compared, so changed values alone do not mark a
			// change.
			if(m_TableList.Count == NewTableList.Count)
			{
				bSame = true;
				for(int i = 0; i < NewTableList.Count; i++)
				{
					ITable T0 = (ITable)NewTableList[i];
					ITable T1 = (ITable)m_TableList[i];

					if(!T0.GetType().Equals(T1.GetType()))
					{
						bSame = false;
						break;
					}
					if(T0.Count != T1.Count)
					{
						bSame = false;
						break;
					}
				}
			}
			
			// When the lists are equal the old list is kept, so the previously stored table
			// references stay in place.
			if(!bSame)
				m_TableList = NewTableList;

			m_bChanged = !bSame;
		}

		ArrayList m_TableList = new ArrayList();
	}
	#endregion [class TableMergeEvaluator]
}
