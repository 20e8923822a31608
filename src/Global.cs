/*
 * Static settings shared across the program: version text, a title colour, and the res and invres
 * scale factors.
 */
namespace Pocket_World_Cup_2010
{
    public class Global
    {
        public static string version = "1.3";

        public static System.Drawing.Color colorTitulo = System.Drawing.Color.FromArgb(170, 122, 75);

        public static int res = 2;
        public static int invres = 1;

        public Global()
        {
        }
    }
}
