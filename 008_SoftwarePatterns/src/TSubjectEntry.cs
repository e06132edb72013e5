/*
 * Gives SubjectEntry a typed Value. The getter casts the copy returned by Get, and a failing cast
 * is logged with the entry's name and rethrown. The setter ignores Set's result, so a null or
 * wrongly typed value leaves the entry unchanged.
 */
using System;

namespace SoftwarePatterns
{
	internal class TSubjectEntry<Type> : SubjectEntry, ITSubjectEntry<Type>
	{
		public TSubjectEntry(Subject ASubject, Status ParentStatus, string AName, object InitialValue): base(ASubject, ParentStatus, AName, InitialValue)
		{}

		#region TSubjectEntry<Type> Member

		public Type Value
		{
			get
			{
				try
				{
					return (Type)Get();
				}
				catch(Exception E) 
				{   
					DebugTracer Trace = new DebugTracer();
					Trace.WriteLine("Exeption in SubjectEntry.getValue, Name: {0}",Name);
                    Trace.Write(E);
                    Trace.Trace();
                    throw;					
				}

			}
			set{Set(value);}
		}

		#endregion
	}

}
