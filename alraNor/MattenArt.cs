/*
 * Three values; LAGERMATTE is 0 and therefore the default.
 */
namespace alraNor
{
    public enum MattenArt
    {
        LAGERMATTE,
        SPEZIALMATTE,
        FORWA2000
    }
}
