namespace ParseManager
{
    /// <summary>
    /// An entry of TSXParametersTabbedPage's object pointer list; the sources give it no members.
    /// </summary>
    public class ObjPointer
    {
    }
}
