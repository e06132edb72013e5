namespace CommonDataStructures.SISystem
{
    // defines for printing out SIDouble methods
    public enum EnumDataFormat
    { 
        eNice,
        eSI,
        eScientific,
        eTimeFormat
    }
}
