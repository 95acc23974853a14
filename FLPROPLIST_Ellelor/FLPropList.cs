namespace FLPROPLIST_Ellelor
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's coclass interface: its methods and its events; `new FLPropList()` creates an
    /// FLPropListClass.
    /// </summary>
    [ComImport]
    [Guid("08608EB3-4511-4BB5-8706-BCE2A6830250")]
    [CoClass(typeof(FLPropListClass))]
    public interface FLPropList : _DFLPropList, _DFLPropListEvents_Event
    {
    }
}
