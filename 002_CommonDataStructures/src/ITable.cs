/*
 * A table whose entries are read by int index, with a count and a priority. Each entry gives a
 * name, a string value, a description and the raw value.
 */
namespace CommonDataStructures
{
    public interface ITableEntry
    {
        string Name { get; }

        string ValueAsString { get; }
    
        string Description { get; }

        object RealValue { get; }
        
        
    };

    public interface ITable
    {
        ITableEntry this[int index]{get;}

        uint Priority{get;}

        int Count{get;}


  };

}
