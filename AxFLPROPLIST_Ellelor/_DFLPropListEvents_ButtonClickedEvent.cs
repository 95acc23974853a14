namespace AxFLPROPLIST_Ellelor
{
     /// <summary>
     /// Carries the arguments of the ButtonClicked event in public, writable fields.
     /// </summary>
     public class _DFLPropListEvents_ButtonClickedEvent
     {
        public string propertyName;

        public short buttonType;

        public object value;

        public _DFLPropListEvents_ButtonClickedEvent(string propertyName, short buttonType, object value)
        {
            this.propertyName = propertyName;
            this.buttonType = buttonType;
            this.value = value;
        }
     }
}
