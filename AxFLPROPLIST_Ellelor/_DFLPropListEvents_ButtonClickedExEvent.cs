namespace AxFLPROPLIST_Ellelor
{
     /// <summary>
     /// Carries the arguments of the ButtonClickedEx event in public, writable fields.
     /// </summary>
     public class _DFLPropListEvents_ButtonClickedExEvent
     {
        public int id;

        public string category;

        public string propertyName;

        public short buttonType;

        public object value;

        /// <summary>
        /// A public field on a shared reference object: a handler can set processed and the raising
        /// code can read it after the call.
        /// </summary>
        public bool processed;

        public _DFLPropListEvents_ButtonClickedExEvent(int id, string category, string propertyName, short buttonType, object value, bool processed)
        {
            this.id = id;
            this.category = category;
            this.propertyName = propertyName;
            this.buttonType = buttonType;
            this.value = value;
            this.processed = processed;
        }
     }
}
