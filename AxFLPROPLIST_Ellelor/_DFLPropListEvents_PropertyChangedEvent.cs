namespace AxFLPROPLIST_Ellelor
{
     /// <summary>
     /// Carries the arguments of the PropertyChanged event in public, writable fields.
     /// </summary>
     public class _DFLPropListEvents_PropertyChangedEvent
     {
        public string propertyName;

        public object newValue;

        public _DFLPropListEvents_PropertyChangedEvent(string propertyName, object newValue)
        {
            this.propertyName = propertyName;
            this.newValue = newValue;
        }
     }
}
