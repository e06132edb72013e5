using System;

namespace EvvaTra.GUILibrary.ScanningTemplate.ValneNix
{
    /// <summary>
    /// One user who runs experiments.
    /// </summary>
    [Serializable]
    public class UserData
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// The users known to the template.
    /// </summary>
    [Serializable]
    public class Experimenter
    {
        public UserData[] Items = new UserData[0];
    }

    /// <summary>
    /// One group of users.
    /// </summary>
    [Serializable]
    public class GroupData
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// The user groups known to the template.
    /// </summary>
    [Serializable]
    public class Group
    {
        public GroupData[] Items = new GroupData[0];
    }
}
