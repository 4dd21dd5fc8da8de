/*
 * Holds fixed values and lookups for the validation code: catch factors, default times, areas and
 * counts as constants, a run-time adjustable warning length, net grid sizes with their area, and
 * color mappings. FishColor turns an art code into a color through a fixed switch table; any other
 * code draws the next color from a small rotating palette, using a counter shared by every caller
 * in the process. The same unknown code can therefore get a different color on a later call, and
 * the result depends on the order of all earlier unknown lookups. GildenColor maps a numeric code
 * to a color and keeps no state.
 */
using System.Drawing;

namespace Dralatia.FDA.Common.Validation
{
    /// <summary>
    /// Holds no instance state; it groups the constants, the shared palette state and the nested
    /// GridSize type.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Immutable size record: each property is get-only and set once by the constructor, so a
        /// GridSize never changes after it is built.
        /// </summary>
        public class GridSize
        {
            /// <summary>
            /// Stores its arguments as given; nothing here checks for null strings or for zero or
            /// negative sizes.
            /// </summary>
            public GridSize(string setzart, string netztyp, float width, float height)
            {
                Setzart = setzart;
                Netztyp = netztyp;
                Width = width;
                Height = height;
            }



            public string Setzart { get; }

            public string Netztyp { get; }

            public float Width { get; }

            public float Height { get; }

            /// <summary>
            /// Multiplies the two float sides. The entries of nLakesGridSize give 27.5 × 6 = 165
            /// for the Freiwassernetz row and 30 × 1.5 = 45 for the other two. A zero side yields
            /// an area of 0.
            /// </summary>
            public float GetArea()
            {
                return (Height * Width);
            }
        }



        /// <summary>
        /// These are const fields, so C# copies their values into each assembly that uses them at
        /// compile time; a change here only takes effect in callers that are rebuilt.
        /// </summary>
        public const float nDefFangWStreifen = 0.7F; // Fangweisefaktor fuer Setzart Streifen

        public const float nDefFangW = 0.8F; // Fangweisefaktor fuer alle Setzarten ausser Streifen und DeLury

        public const float nDefFangWDeLury = 0.9F; // Fangweisefaktor fuer Setzart DeLury

        /// <summary>
        /// nLakesDefTime, nCPUEDefTime and nLegleinenDefTime all hold 720 but are separate
        /// constants, so changing one leaves the other two at 720.
        /// </summary>
        public const float nLakesDefTime = 720; //Gefischte Zeit in B_STR_Fisch wird Standardmaessig auf 720 gesetzt 
        public const float nLakesDefArea = 100; //Gewaesserflaeche

        public const float nCPUEDefTime = 720; //Gefischte Zeit in C11 B_STR, wird Standardmaessig auf 720 gesetzt

        public const float nLegleinenDefTime = 720; //Gefischte Zeit in C13 (B_STR) im Legleinen-Formular wird Standardmaessig auf 720 gesetzt

        public const float nLegleinenHacken = 50; //Anzahl Hacken in Legleinen-Formular

        /// <summary>
        /// Unlike the const fields above, this is a plain static field. It can be reassigned at run
        /// time, and every later read sees the new value.
        /// </summary>
        public static float Streams_Fish_WarnLength = 90; //Wenn eine gefangene Felchenart länger (in mm) als diesen Wert ist, wird ein Warnung ausgegeben

        /// <summary>
        /// A static array that is not readonly, so both the field and its elements can be replaced
        /// at run time. The two Nordic rows differ in Setzart and size, and the third row is keyed
        /// by Setzart "-1" with Netztyp Renkensatz, exactly as written.
        /// </summary>
        public static GridSize[] nLakesGridSize =
        {
            new GridSize("Freiwassernetz", "Nordic", 27.5F, 6F),
            new GridSize("Bodennetz", "Nordic", 30F, 1.5F),
            new GridSize("-1", "Renkensatz", 30F, 1.5F)
        };



        /// <summary>
        /// Palette used only by FishColor's default branch, handed out in this order. Red, Yellow,
        /// Green, Plum and BlueViolet also appear in the fixed switch table, so an unknown code can
        /// get the same color as a known one.
        /// </summary>
        private static readonly Color[] m_colorList =
        {
            Color.Blue,
            Color.Red,
            Color.Yellow,
            Color.Green,
            Color.Pink,
            Color.Peru,
            Color.BlueViolet,
            Color.Plum,
            Color.RosyBrown,
            Color.Coral
        };

        /// <summary>
        /// Next index into m_colorList, shared by all callers. FishColor's default branch keeps it
        /// within 0..m_colorList.Length-1 by wrapping it to 0.
        /// </summary>
        private static int m_colorCounter = 0;



        /// <summary>
        /// Returns a fixed color for each art code listed in the switch; any other code gets the
        /// next palette color and advances the shared counter.
        /// </summary>
        public static Color FishColor(string artcode)
        {
            Color eColor;

            // A C# string switch matches exactly and is case-sensitive, so "abr-bal" or a code
            // with extra spaces falls to the default branch. A null artcode also lands in default.
            switch (artcode)
            {
                case "ABR-BAL":
                    eColor = Color.AliceBlue;
                    break;
                case "ABR-BJO":
                    eColor = Color.Olive;
                    break;
                case "ABR-BRA":
                    eColor = Color.SeaGreen;
                    break;
                case "ABR-SAP":
                    eColor = Color.Aquamarine;
                    break;
                case "ACI-BAE":
                    eColor = Color.Azure;
                    break;
                case "ACI-GUE":
                    eColor = Color.Beige;
                    break;
                case "ACI-NUD":
                    eColor = Color.Bisque;
                    break;
                case "ACI-RUT":
                    eColor = Color.Thistle;
                    break;
                case "ACI-STE":
                    eColor = Color.BlanchedAlmond;
                    break;
                case "ACI-STU":
                    eColor = Color.WhiteSmoke;
                    break;
                case "ALB-ALB":
                    eColor = Color.GreenYellow;
                    break;
                case "ALB-BIP":
                    eColor = Color.PaleVioletRed;
                    break;
                case "ALB-CHA":
                    eColor = Color.LightGreen;
                    break;
                case "AME-MEL":
                    eColor = Color.PapayaWhip;
                    break;
                case "AME-NEB":
                    eColor = Color.BurlyWood;
                    break;
                case "ANG-ANG":
                    eColor = Color.Black;
                    break;
                case "ASP-ASP":
                    eColor = Color.CadetBlue;
                    break;
                case "BAR-BAL":
                    eColor = Color.Tan;
                    break;
                case "BAR-BAR":
                    eColor = Color.Aqua;
                    break;
                case "BAR-BUL":
                    eColor = Color.Chocolate;
                    break;
                case "BAR-PLE":
                    eColor = Color.CornflowerBlue;
                    break;
                case "CAR-AUR":
                    eColor = Color.Crimson;
                    break;
                case "CAR-CAR":
                    eColor = Color.Cornsilk;
                    break;
                case "CAR-GIB":
                    eColor = Color.SandyBrown;
                    break;
                case "CHO-NAS":
                    eColor = Color.SkyBlue;
                    break;
                case "COB-TAE":
                    eColor = Color.DarkBlue;
                    break;
                case "COR-LAV":
                    eColor = Color.DarkCyan;
                    break;
                case "COR-PEL":
                    eColor = Color.DarkGoldenrod;
                    break;
                case "COR-SP1":
                    eColor = Color.DodgerBlue;
                    break;
                case "COR-SP2":
                    eColor = Color.DarkTurquoise;
                    break;
                case "COT-GOB":
                    eColor = Color.Gray;
                    break;
                case "CTE-IDE":
                    eColor = Color.DarkMagenta;
                    break;
                case "CYP-CAR":
                    eColor = Color.Gainsboro;
                    break;
                case "ESO-LUC":
                    eColor = Color.MediumAquamarine;
                    break;
                case "EUD-MAR":
                    eColor = Color.DarkOrchid;
                    break;
                case "GAS-ACU":
                    eColor = Color.DarkRed;
                    break;
                case "GOB-ALB":
                    eColor = Color.DarkSalmon;
                    break;
                case "GOB-GOB":
                    eColor = Color.DarkSeaGreen;
                    break;
                case "GOB-KES":
                    eColor = Color.DarkSlateBlue;
                    break;
                case "GYM-BAL":
                    eColor = Color.DarkSlateGray;
                    break;
                case "GYM-CER":
                    eColor = Color.LightPink;
                    break;
                case "GYM-SCH":
                    eColor = Color.DarkViolet;
                    break;
                case "HUC-HUC":
                    eColor = Color.DeepPink;
                    break;
                case "HUS-HUS":
                    eColor = Color.RoyalBlue;
                    break;
                case "HYP-MOL":
                    eColor = Color.LimeGreen;
                    break;
                case "HYP-NOB":
                    eColor = Color.Orange;
                    break;
                case "ICT-PUN":
                    eColor = Color.Plum;
                    break;
                case "LAM-PLA":
                    eColor = Color.FloralWhite;
                    break;
                case "LEP-GIB":
                    eColor = Color.ForestGreen;
                    break;
                case "LEU-CEP":
                    eColor = Color.DarkGreen;
                    break;
                case "LEU-DEL":
                    eColor = Color.Chartreuse;
                    break;
                case "LEU-IDU":
                    eColor = Color.GhostWhite;
                    break;
                case "LEU-LEU":
                    eColor = Color.Fuchsia;
                    break;
                case "LEU-SOU":
                    eColor = Color.Goldenrod;
                    break;
                case "LOT-LOT":
                    eColor = Color.Indigo;
                    break;
                case "MIC-DOL":
                    eColor = Color.AntiqueWhite;
                    break;
                case "MIC-SAL":
                    eColor = Color.SpringGreen;
                    break;
                case "MIS-FOS":
                    eColor = Color.Honeydew;
                    break;
                case "NEO-EUR":
                    eColor = Color.PowderBlue;
                    break;
                case "NEO-FLU":
                    eColor = Color.Purple;
                    break;
                case "NEO-GYM":
                    eColor = Color.HotPink;
                    break;
                case "NEO-KES":
                    eColor = Color.LightSteelBlue;
                    break;
                case "NEO-MEL":
                    eColor = Color.MidnightBlue;
                    break;
                case "NEO-SYR":
                    eColor = Color.Wheat;
                    break;
                case "ONC-KIS":
                    eColor = Color.NavajoWhite;
                    break;
                case "ONC-MYK":
                    eColor = Color.Yellow;
                    break;
                case "PEL-CUL":
                    eColor = Color.Lavender;
                    break;
                case "PER-FLU":
                    eColor = Color.Gold;
                    break;
                case "PHO-PHO":
                    eColor = Color.Turquoise;
                    break;
                case "PRO-MAR":
                    eColor = Color.LemonChiffon;
                    break;
                case "PSE-PAR":
                    eColor = Color.LightBlue;
                    break;
                case "PUN-PUN":
                    eColor = Color.LightCoral;
                    break;
                case "RHO-SER":
                    eColor = Color.BlueViolet;
                    break;
                case "ROM-URA":
                    eColor = Color.LightGoldenrodYellow;
                    break;
                case "RUT-FRI":
                    eColor = Color.LightGray;
                    break;
                case "RUT-PIG":
                    eColor = Color.YellowGreen;
                    break;
                case "RUT-RUT":
                    eColor = Color.Red;
                    break;
                case "SAB-BAL":
                    eColor = Color.LightSalmon;
                    break;
                case "SAL-ALP":
                    eColor = Color.LightSlateGray;
                    break;
                case "SAL-FON":
                    eColor = Color.Firebrick;
                    break;
                case "SAL-LAB":
                    eColor = Color.SeaShell;
                    break;
                case "SAL-NAM":
                    eColor = Color.LightYellow;
                    break;
                case "SAL-SAL":
                    eColor = Color.IndianRed;
                    break;
                case "SAL-TFF":
                    eColor = Color.DeepSkyBlue;
                    break;
                case "SAL-TRU":
                    eColor = Color.DarkOrange;
                    break;
                case "SAN-LUC":
                    eColor = Color.PeachPuff;
                    break;
                case "SAN-VOL":
                    eColor = Color.Ivory;
                    break;
                case "SCA-ERY":
                    eColor = Color.Sienna;
                    break;
                case "SIL-GLA":
                    eColor = Color.Maroon;
                    break;
                case "THY-THY":
                    eColor = Color.MediumOrchid;
                    break;
                case "TIN-TIN":
                    eColor = Color.PaleGreen;
                    break;
                case "UMB-KRA":
                    eColor = Color.Green;
                    break;
                case "VIM-ELO":
                    eColor = Color.MediumPurple;
                    break;
                case "VIM-VIM":
                    eColor = Color.Orchid;
                    break;
                case "ZIN-STR":
                    eColor = Color.MediumSeaGreen;
                    break;
                case "ZIN-ZIN":
                    eColor = Color.MediumSlateBlue;
                    break;
                // Example: with the counter at 0, the first unknown code gets Blue and the counter
                // becomes 1. The tenth unknown lookup gets Coral and moves the counter to 10,
                // which is reset to 0, so the eleventh gets Blue again.
                default:
                    eColor = m_colorList[m_colorCounter++];
                    // The counter is wrapped after the post-increment, so the next read at the top
                    // of this branch always stays inside the array.
                    if (m_colorCounter >= m_colorList.Length) m_colorCounter = 0;
                    break;
            }

            return eColor;
        }

        /// <summary>
        /// Maps the multiples of ten from 10 to 70 to fixed colors. Any other value, such as 0, 15
        /// or 80, returns Gold. Unlike FishColor, this method touches no shared state, so the same
        /// code always yields the same color.
        /// </summary>
        public static Color GildenColor(int code)
        {
            switch (code)
            {
                case 10: return Color.LightBlue;
                case 20: return Color.Gray;
                case 30: return Color.Blue;
                case 40: return Color.Green;
                case 50: return Color.Red;
                case 60: return Color.Black;
                case 70: return Color.White;
                default: return Color.Gold;
            }
        }
    }
}
