namespace AxFLPROPLIST_Ellelor
{
     /// <summary>
     /// Carries the arguments of the OnUpdateDescription event in public, writable fields.
     /// </summary>
     public class _DFLPropListEvents_OnUpdateDescriptionEvent
     {
        public string propertyName;

        public string description;

        public _DFLPropListEvents_OnUpdateDescriptionEvent(string propertyName, string description)
        {
            this.propertyName = propertyName;
            this.description = description;
        }
     }
}
