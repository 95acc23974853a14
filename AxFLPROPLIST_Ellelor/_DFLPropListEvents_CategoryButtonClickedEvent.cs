/*
 * Event argument holding a category name, a button number and a processed flag as public fields.
 * The constructor sets them, and any handler given the object can read or overwrite them.
 */
namespace AxFLPROPLIST_Ellelor
{
     public class _DFLPropListEvents_CategoryButtonClickedEvent
     {
        public string category;

        public int button;

        public bool processed;

        public _DFLPropListEvents_CategoryButtonClickedEvent(string category, int button, bool processed)
        {
            this.category = category;
            this.button = button;
            this.processed = processed;
        }
     }
}
