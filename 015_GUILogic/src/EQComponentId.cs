namespace GUILogic
{
    /// <summary>
    /// Element IDs of the experiment tree's fixed components. The tree's root object, under which
    /// the experiments hang, always has the ID 1.
    /// </summary>
    public enum EQComponentId
    {
        QCI_EXP = 1
    }
}
