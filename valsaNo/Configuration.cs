
/*
 * Holds pen numbers and line-type codes for drawing as public static fields.
 */
namespace valsaNo
{
    public class Configuration
    {
        // Stiftdefinitionen
        public static int StiftBG = 255;
        public static int StiftWand = 250;
        public static int StiftSchnittPfeil = 1;
        public static int StiftVermassung = 150;
        public static int StiftXAchse = 254;
        public static int StiftYAchse = 253;

        // Linientypen
        public static int LineTypeDurchgehend = 0;
        public static int LineTypeGestrichelt = 1;
        public static int LineTypeGepunktet = 3;

        /// <summary>
        /// Instances hold nothing; the fields are static and writable, so any change is seen by
        /// every reader.
        /// </summary>
        public Configuration()
        {
        }
    }
}
