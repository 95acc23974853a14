/*
 * Bundles the id, category, property name, value and processed flag of one OnPropertyChangedEx
 * notification, and the constructor copies each argument into the field of the same name.
 */
namespace AxFLPROPLIST_Ellelor
{
     /// <summary>
     /// Carries the arguments of the OnPropertyChangedEx event in public, writable fields.
     /// </summary>
     public class _DFLPropListEvents_OnPropertyChangedExEvent
     {
        public int id;

        public string category;

        public string propertyName;

        public object value;

        public bool processed;

        public _DFLPropListEvents_OnPropertyChangedExEvent(int id, string category, string propertyName, object value, bool processed)
        {
            this.id = id;
            this.category = category;
            this.propertyName = propertyName;
            // Because value is typed object, a value-type argument arrives here boxed.
            this.value = value;
            this.processed = processed;
        }
     }
}
