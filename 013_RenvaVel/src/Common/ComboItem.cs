namespace RenvaVel.Common
{
    /// <summary>
    /// An entry of a job list box: the job's id and the name the list shows.
    /// </summary>
    public class ComboItem
    {
        public ComboItem(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
