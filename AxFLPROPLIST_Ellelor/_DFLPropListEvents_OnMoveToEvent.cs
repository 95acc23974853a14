namespace AxFLPROPLIST_Ellelor
{
     /// <summary>
     /// Carries the arguments of the OnMoveTo event in public, writable fields.
     /// </summary>
     public class _DFLPropListEvents_OnMoveToEvent
     {
        public int idx;

        public bool processed;

        public _DFLPropListEvents_OnMoveToEvent(int idx, bool processed)
        {
            this.idx = idx;
            this.processed = processed;
        }
     }
}
