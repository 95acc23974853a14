namespace AxFLPROPLIST_Ellelor
{
     /// <summary>
     /// Carries the arguments of the OnNotifyMovement event in public, writable fields.
     /// </summary>
     public class _DFLPropListEvents_OnNotifyMovementEvent
     {
        public short movement;

        public bool processed;

        public _DFLPropListEvents_OnNotifyMovementEvent(short movement, bool processed)
        {
            this.movement = movement;
            this.processed = processed;
        }
     }
}
