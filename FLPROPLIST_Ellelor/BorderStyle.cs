/*
 * Declares three named border style values, numbered 0 to 2.
 */
namespace FLPROPLIST_Ellelor
{
    public enum BorderStyle
    {
        rahmen_duenn = 0,
        rahmen_dick = 1,
        rahmen_dick_titel = 2
    }
}
