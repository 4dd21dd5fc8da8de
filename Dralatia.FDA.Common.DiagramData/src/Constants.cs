/*
 * Holds shared values for the diagram code: float defaults grouped by region, a fixed table of
 * three grid entries whose area is width times height, and two color lookups. FishColor maps exact
 * species-code strings to fixed System.Drawing colors. For any other code it hands out colors from
 * a ten-entry rotation whose position is kept in static state shared by every caller. GildenColor
 * maps the multiples of ten from 10 to 70 to fixed colors and everything else to gold. All members
 * are static, so nothing has to be created or called in a set order before use.
 */
using System.Drawing;

namespace Dralatia.FDA.Common.DiagramData
{
    /// <summary>
    /// The public const fields below are copied into calling assemblies at compile time, so
    /// changing a value here only takes effect in code that is rebuilt against it.
    /// </summary>
    public static class Constants
    {
        #region Streams

        public const float STREAMS_FISH_WARN_LENGTH = 90;

        #endregion

        #region N_Def

        /// <summary>
        /// Three separate values, ascending as 0.7, 0.8 and 0.9; each constant stands on its own,
        /// so callers pick one explicitly.
        /// </summary>
        public const float N_DEF_FANG_W_STREIFEN = 0.7f;
        public const float N_DEF_FANG_W = 0.8f;
        public const float N_DEF_FANG_W_DE_LURY = 0.9f;

        #endregion

        #region N_Lakes

        /// <summary>
        /// The 720 default appears again under N_Cpue and N_Leglein as separate constants, so
        /// changing one of them leaves the others as they are.
        /// </summary>
        public const float N_LAKES_DEF_TIME = 720;
        public const float N_LAKES_DEF_AREA = 100;

        #endregion

        #region N_Cpue

        public const float N_CPUE_DEF_TIME = 720;

        #endregion

        #region N_Leglein

        public const float N_LEGLEINEN_DEF_TIME = 720;
        public const float N_LEGLEINEN_HACKEN = 50;

        #endregion

        #region GridSize

        /// <summary>
        /// Built once when the class initializes; each entry pairs a Setzart and a Netztyp string
        /// with a width and a height, and the third entry uses the string "-1" as its Setzart
        /// exactly as written.
        /// </summary>
        public static readonly GridSize[] NLakesGridSize =
        {
            new GridSize("Freiwassernetz", "Nordic", 27.5f, 6f),
            new GridSize("Bodennetz", "Nordic", 30, 1.5f),
            new GridSize("-1", "Renkensatz", 30, 1.5f)
        };

        /// <summary>
        /// Immutable entry: all four values are set once in the constructor and exposed only
        /// through get-only properties.
        /// </summary>
        public class GridSize
        {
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
            /// Recomputed on each call as Height times Width; for the first table entry that is 6 ×
            /// 27.5 = 165, for the other two 1.5 × 30 = 45.
            /// </summary>
            public float GetArea()
            {
                return Height*Width;
            }
        }

        #endregion

        #region Colors

        /// <summary>
        /// Next index into ColorList for codes FishColor does not know; starts at 0, stays within 0
        /// to 9 between calls, and is static, so every caller advances the same counter.
        /// </summary>
        private static int s_colorCounter;

        /// <summary>
        /// Returns a fixed color for each listed species code, matched by exact, case-sensitive
        /// string comparison, so a lower-case code or one with extra spaces falls through to the
        /// default branch. Colors can repeat across paths: RUT-RUT maps to Red, which is also in
        /// the fallback rotation.
        /// </summary>
        public static Color FishColor(string artcode)
        {
            Color col;

            // A null artcode matches no case label and also lands in the default branch.
            switch (artcode)
            {
                case "ABR-BAL":
                    col = Color.AliceBlue;
                    break;
                case "ABR-BJO":
                    col = Color.Olive;
                    break;
                case "ABR-BRA":
                    col = Color.SeaGreen;
                    break;
                case "ABR-SAP":
                    col = Color.Aquamarine;
                    break;
                case "ACI-BAE":
                    col = Color.Azure;
                    break;
                case "ACI-GUE":
                    col = Color.Beige;
                    break;
                case "ACI-NUD":
                    col = Color.Bisque;
                    break;
                case "ACI-RUT":
                    col = Color.Thistle;
                    break;
                case "ACI-STE":
                    col = Color.BlanchedAlmond;
                    break;
                case "ACI-STU":
                    col = Color.WhiteSmoke;
                    break;
                case "ALB-ALB":
                    col = Color.GreenYellow;
                    break;
                case "ALB-BIP":
                    col = Color.PaleVioletRed;
                    break;
                case "ALB-CHA":
                    col = Color.LightGreen;
                    break;
                case "AME-MEL":
                    col = Color.PapayaWhip;
                    break;
                case "AME-NEB":
                    col = Color.BurlyWood;
                    break;
                case "ANG-ANG":
                    col = Color.Black;
                    break;
                case "ASP-ASP":
                    col = Color.CadetBlue;
                    break;
                case "BAR-BAL":
                    col = Color.Tan;
                    break;
                case "BAR-BAR":
                    col = Color.Aqua;
                    break;
                case "BAR-BUL":
                    col = Color.Chocolate;
                    break;
                case "BAR-PLE":
                    col = Color.CornflowerBlue;
                    break;
                case "CAR-AUR":
                    col = Color.Crimson;
                    break;
                case "CAR-CAR":
                    col = Color.Cornsilk;
                    break;
                case "CAR-GIB":
                    col = Color.SandyBrown;
                    break;
                case "CHO-NAS":
                    col = Color.SkyBlue;
                    break;
                case "COB-TAE":
                    col = Color.DarkBlue;
                    break;
                case "COR-LAV":
                    col = Color.DarkCyan;
                    break;
                case "COR-PEL":
                    col = Color.DarkGoldenrod;
                    break;
                case "COR-SP1":
                    col = Color.DodgerBlue;
                    break;
                case "COR-SP2":
                    col = Color.DarkTurquoise;
                    break;
                case "COT-GOB":
                    col = Color.Gray;
                    break;
                case "CTE-IDE":
                    col = Color.DarkMagenta;
                    break;
                case "CYP-CAR":
                    col = Color.Gainsboro;
                    break;
                case "ESO-LUC":
                    col = Color.MediumAquamarine;
                    break;
                case "EUD-MAR":
                    col = Color.DarkOrchid;
                    break;
                case "GAS-ACU":
                    col = Color.DarkRed;
                    break;
                case "GOB-ALB":
                    col = Color.DarkSalmon;
                    break;
                case "GOB-GOB":
                    col = Color.DarkSeaGreen;
                    break;
                case "GOB-KES":
                    col = Color.DarkSlateBlue;
                    break;
                case "GYM-BAL":
                    col = Color.DarkSlateGray;
                    break;
                case "GYM-CER":
                    col = Color.LightPink;
                    break;
                case "GYM-SCH":
                    col = Color.DarkViolet;
                    break;
                case "HUC-HUC":
                    col = Color.DeepPink;
                    break;
                case "HUS-HUS":
                    col = Color.RoyalBlue;
                    break;
                case "HYP-MOL":
                    col = Color.LimeGreen;
                    break;
                case "HYP-NOB":
                    col = Color.Orange;
                    break;
                case "ICT-PUN":
                    col = Color.Plum;
                    break;
                case "LAM-PLA":
                    col = Color.FloralWhite;
                    break;
                case "LEP-GIB":
                    col = Color.ForestGreen;
                    break;
                case "LEU-CEP":
                    col = Color.DarkGreen;
                    break;
                case "LEU-DEL":
                    col = Color.Chartreuse;
                    break;
                case "LEU-IDU":
                    col = Color.GhostWhite;
                    break;
                case "LEU-LEU":
                    col = Color.Fuchsia;
                    break;
                case "LEU-SOU":
                    col = Color.Goldenrod;
                    break;
                case "LOT-LOT":
                    col = Color.Indigo;
                    break;
                case "MIC-DOL":
                    col = Color.AntiqueWhite;
                    break;
                case "MIC-SAL":
                    col = Color.SpringGreen;
                    break;
                case "MIS-FOS":
                    col = Color.Honeydew;
                    break;
                case "NEO-EUR":
                    col = Color.PowderBlue;
                    break;
                case "NEO-FLU":
                    col = Color.Purple;
                    break;
                case "NEO-GYM":
                    col = Color.HotPink;
                    break;
                case "NEO-KES":
                    col = Color.LightSteelBlue;
                    break;
                case "NEO-MEL":
                    col = Color.MidnightBlue;
                    break;
                case "NEO-SYR":
                    col = Color.Wheat;
                    break;
                case "ONC-KIS":
                    col = Color.NavajoWhite;
                    break;
                case "ONC-MYK":
                    col = Color.Yellow;
                    break;
                case "PEL-CUL":
                    col = Color.Lavender;
                    break;
                case "PER-FLU":
                    col = Color.Gold;
                    break;
                case "PHO-PHO":
                    col = Color.Turquoise;
                    break;
                case "PRO-MAR":
                    col = Color.LemonChiffon;
                    break;
                case "PSE-PAR":
                    col = Color.LightBlue;
                    break;
                case "PUN-PUN":
                    col = Color.LightCoral;
                    break;
                case "RHO-SER":
                    col = Color.BlueViolet;
                    break;
                case "ROM-URA":
                    col = Color.LightGoldenrodYellow;
                    break;
                case "RUT-FRI":
                    col = Color.LightGray;
                    break;
                case "RUT-PIG":
                    col = Color.YellowGreen;
                    break;
                case "RUT-RUT":
                    col = Color.Red;
                    break;
                case "SAB-BAL":
                    col = Color.LightSalmon;
                    break;
                case "SAL-ALP":
                    col = Color.LightSlateGray;
                    break;
                case "SAL-FON":
                    col = Color.Firebrick;
                    break;
                case "SAL-LAB":
                    col = Color.SeaShell;
                    break;
                case "SAL-NAM":
                    col = Color.LightYellow;
                    break;
                case "SAL-SAL":
                    col = Color.IndianRed;
                    break;
                case "SAL-TFF":
                    col = Color.DeepSkyBlue;
                    break;
                case "SAL-TRU":
                    col = Color.DarkOrange;
                    break;
                case "SAN-LUC":
                    col = Color.PeachPuff;
                    break;
                case "SAN-VOL":
                    col = Color.Ivory;
                    break;
                case "SCA-ERY":
                    col = Color.Sienna;
                    break;
                case "SIL-GLA":
                    col = Color.Maroon;
                    break;
                case "THY-THY":
                    col = Color.MediumOrchid;
                    break;
                case "TIN-TIN":
                    col = Color.PaleGreen;
                    break;
                case "UMB-KRA":
                    col = Color.Green;
                    break;
                case "VIM-ELO":
                    col = Color.MediumPurple;
                    break;
                case "VIM-VIM":
                    col = Color.Orchid;
                    break;
                case "ZIN-STR":
                    col = Color.MediumSeaGreen;
                    break;
                case "ZIN-ZIN":
                    col = Color.MediumSlateBlue;
                    break;
                // Unknown codes take the color at the current counter and advance it, so the same
                // unknown code gets a different color on each call; with ten entries, the eleventh
                // unknown lookup returns Blue again.
                default:
                    // Post-increment: reads the entry at the old index, then moves the counter on.
                    col = ColorList[s_colorCounter++];
                    // Wraps right after the last entry is handed out, so the next read never goes
                    // past index 9; for example counter 9 yields Coral, becomes 10 and is reset to
                    // 0.
                    if (s_colorCounter >= ColorList.Length)
                    {
                        s_colorCounter = 0;
                    }
                    break;
            }

            return col;
        }

        /// <summary>
        /// Fallback rotation read by FishColor from index 0 to 9 in this order; as a static field
        /// initializer it is filled before FishColor first runs, even though it is declared below
        /// it.
        /// </summary>
        private static readonly Color[] ColorList =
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

        #endregion

        #region Gilden

        /// <summary>
        /// Maps the codes 10, 20, 30, 40, 50, 60 and 70 to fixed colors; any other value, including
        /// 0, negative numbers or in-between values such as 15, returns Gold.
        /// </summary>
        public static Color GildenColor(int code)
        {
            switch (code)
            {
                case 10:
                    return Color.LightBlue;
                case 20:
                    return Color.Gray;
                case 30:
                    return Color.Blue;
                case 40:
                    return Color.Green;
                case 50:
                    return Color.Red;
                case 60:
                    return Color.Black;
                case 70:
                    return Color.White;
                default:
                    return Color.Gold;
            }
        }

        #endregion
    }
}
