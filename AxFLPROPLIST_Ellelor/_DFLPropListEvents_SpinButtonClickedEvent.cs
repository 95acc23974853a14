namespace AxFLPROPLIST_Ellelor
{
     /// <summary>
     /// Carries the arguments of the SpinButtonClicked event in public, writable fields.
     /// </summary>
     public class _DFLPropListEvents_SpinButtonClickedEvent
     {
        public int id;

        public string category;

        public string propertyName;

        public short buttonType;

        /// <summary>
        /// The constructor sets every field once. After that a handler may overwrite lSpin or value
        /// on the instance it receives.
        /// </summary>
        public int lSpin;

        public object value;

        public _DFLPropListEvents_SpinButtonClickedEvent(int id, string category, string propertyName, short buttonType, int lSpin, object value)
        {
            this.id = id;
            this.category = category;
            this.propertyName = propertyName;
            this.buttonType = buttonType;
            this.lSpin = lSpin;
            this.value = value;
        }
     }
}
