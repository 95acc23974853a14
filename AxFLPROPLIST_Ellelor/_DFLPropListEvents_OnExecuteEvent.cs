namespace AxFLPROPLIST_Ellelor
{
     /// <summary>
     /// Carries the arguments of the OnExecute event in public, writable fields.
     /// </summary>
     public class _DFLPropListEvents_OnExecuteEvent
     {
        public object val1;

        public object val2;

        public object val3;

        public object val4;

        public bool processed;

        public _DFLPropListEvents_OnExecuteEvent(object val1, object val2, object val3, object val4, bool processed)
        {
            this.val1 = val1;
            this.val2 = val2;
            this.val3 = val3;
            this.val4 = val4;
            this.processed = processed;
        }
     }
}
