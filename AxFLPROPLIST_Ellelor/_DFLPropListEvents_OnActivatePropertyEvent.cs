namespace AxFLPROPLIST_Ellelor
{
     /// <summary>
     /// Carries the arguments of the OnActivateProperty event in public, writable fields.
     /// </summary>
     public class _DFLPropListEvents_OnActivatePropertyEvent
     {
        public int id;

        public string category;

        public string propertyName;

        public string description;

        public _DFLPropListEvents_OnActivatePropertyEvent(int id, string category, string propertyName, string description)
        {
            this.id = id;
            this.category = category;
            this.propertyName = propertyName;
            this.description = description;
        }
     }
}
