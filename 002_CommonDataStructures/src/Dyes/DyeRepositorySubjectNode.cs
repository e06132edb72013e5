/*
 * Holds a single shared subject node named DyeRepository, whose CurrentDyeSet entry starts out as
 * the repository's available dyes.
 */
using SoftwarePatterns;
using CommonDataStructures;

namespace CommonDataStructures.Dyes
{
  public class DyeRepositorySubjectNode : SubjectNode
  {
    private DyeRepositorySubjectNode() : base("DyeRepository")
      {
          initializeEntries();
      }
      public static DyeRepositorySubjectNode Instance 
      {
          get
          {
              return m_Instance;
          }
      }

      // VARIABLE HANDLING
      //-------------------
      public ITSubjectEntry<Dye[]> CurrentDyeSet;

      void initializeEntries()
      {
          CurrentDyeSet  = m_Subject.CreateEntry<Dye[]>("CurrentDyeSet", DyeRepository.Instance.AvailableDyes);
          
      }

      /// <summary>
      /// Built once during type initialization; the private constructor leaves Instance as the only
      /// way in.
      /// </summary>
      private static readonly DyeRepositorySubjectNode m_Instance = new DyeRepositorySubjectNode();
  }
}
