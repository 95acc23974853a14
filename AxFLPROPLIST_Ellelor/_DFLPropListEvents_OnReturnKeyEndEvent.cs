namespace AxFLPROPLIST_Ellelor
{
     /// <summary>
     /// Carries the arguments of the OnReturnKeyEnd event in public, writable fields.
     /// </summary>
     public class _DFLPropListEvents_OnReturnKeyEndEvent
     {
        public bool repeat;

        public bool processed;

        public _DFLPropListEvents_OnReturnKeyEndEvent(bool repeat, bool processed)
        {
            this.repeat = repeat;
            this.processed = processed;
        }
     }
}
