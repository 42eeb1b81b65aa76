/*
 * Supplies the colors for a set of UI elements from one stored theme value. The constructor stores
 * the theme in a public field. The private Scheme property folds that value onto one of four
 * palettes, and each color property switches on Scheme to pick a color, mostly by passing a hex or
 * named string to FormBase.StringToColor. Nothing is cached: every read recomputes Scheme and the
 * color, so assigning the theme field later changes all subsequent reads at once. A theme that
 * lands on none of the four palettes yields Color.Empty from every color property and an empty
 * dictionary from ChartPoints.
 */
using System.Collections.Generic;
using System.Drawing;
using CommonLibrary;
namespace ADAccountManager
{
    /// <summary>
    /// Instances are cheap to create: the only state is the theme field, and no computed color is
    /// stored between reads.
    /// </summary>
    public class ASNThemeManager
    {
        /// <summary>
        /// Public and writable, and read on every property access through Scheme. A change here
        /// takes effect at the next read, but colors that callers already applied are not refreshed
        /// by anything in this class.
        /// </summary>
        public ASNThemes theme;
        /// <summary>
        /// Accepts any ASNThemes value without checking it. A value outside the handled set is not
        /// rejected here; it only shows up later as Color.Empty from the color properties.
        /// </summary>
        public ASNThemeManager(ASNThemes theme)
        {
            this.theme = theme;
        }
        /// <summary>
        /// Maps the theme onto one of four palettes: WhiteSmoke, Ocean, OceanDark or Tomato. These
        /// are the only cases the color properties handle, so a new palette needs a case in every
        /// getter below.
        /// </summary>
        private ASNThemes Scheme
        {
            get
            {
                switch (theme)
                {
                    // Default and Red fall through to the same return, so both read identical
                    // colors. For example, ButtonBackColor is then built from the name "Tomato".
                    case ASNThemes.Default:
                    case ASNThemes.Red:
                        return ASNThemes.Tomato;
                    // Example: theme Gray gives Scheme WhiteSmoke, so ButtonBackColor is built
                    // from "#DDE1E6".
                    case ASNThemes.Gray:
                        return ASNThemes.WhiteSmoke;
                    case ASNThemes.Blue:
                        return ASNThemes.Ocean;
                    // Example: theme Green gives Scheme OceanDark, so ButtonBackColor is built
                    // from "#03045E" and LabelHeaderForeColor from "White".
                    case ASNThemes.Green:
                        return ASNThemes.OceanDark;
                    // Any other value passes through unchanged. If it is already one of the four
                    // palette values, it selects that palette directly. Anything else matches no
                    // case in the color getters and ends at their default branch.
                    default:
                        return theme;
                }
            }
        }
        /// <summary>
        /// Palette colors are chosen per read; the switch runs again on every access, so reading
        /// several properties in a row evaluates Scheme once per property.
        /// </summary>
        public Color ButtonBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#DDE1E6");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#001B48");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#03045E");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("Tomato");
                        break;
                    // Reached only for values that Scheme did not fold onto a palette. Color.Empty
                    // lets a caller test IsEmpty rather than receive a visible color.
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// Under WhiteSmoke, this property, MainHeaderCenterBackColor, SecondHeaderCenterBackColor
        /// and SecondHeaderItemSelectedBackColor all use "#336699". The other three palettes give
        /// different start and center values.
        /// </summary>
        public Color MainHeaderStartBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#336699");
                        break;
                    // The cases here list Tomato before Ocean, unlike ButtonBackColor. Case order
                    // has no effect when switching on distinct enum constants, so entries can be
                    // reordered freely.
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#55222B");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#001233");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#E63946");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// Tomato uses "#E94F37" here. Tomato uses the same literal in most selection, hover and
        /// header properties below, so changing that palette's accent means editing each of those
        /// cases separately.
        /// </summary>
        public Color MainHeaderCenterBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#336699");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#E94F37");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#003F88");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#9B2226");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// Only Ocean and OceanDark differ from MainHeaderCenterBackColor. WhiteSmoke and Tomato
        /// return the same strings as that property.
        /// </summary>
        public Color SecondHeaderCenterBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#336699");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#E94F37");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#0077B6");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#22577A");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// Ocean's "#48CAE4" matches its value in the hover, header-selected and combo-selection
        /// properties. WhiteSmoke stays at "#336699" here but uses "#71A2F1" in
        /// HeaderItemSelectedBackColor.
        /// </summary>
        public Color SecondHeaderItemSelectedBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#336699");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#E94F37");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#48CAE4");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#93C5FD");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// OceanDark is the only palette whose selected and hover values differ between this
        /// property and HeaderItemHoverBackColor: "#FF5400" here versus "#F48C06" there. The other
        /// three return the same string for both.
        /// </summary>
        public Color HeaderItemSelectedBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#71A2F1");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#E94F37");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#48CAE4");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#FF5400");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// Under OceanDark this gives "#F48C06", while SecondHeaderItemHoverBackColor gives
        /// "#71A2F1" for the same palette. The two hover properties therefore agree for every
        /// palette except OceanDark.
        /// </summary>
        public Color HeaderItemHoverBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#71A2F1");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#E94F37");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#48CAE4");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#F48C06");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// OceanDark reuses the WhiteSmoke value "#71A2F1" here and in ComboBoxSelectionBackColor,
        /// rather than a value of its own.
        /// </summary>
        public Color SecondHeaderItemHoverBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#71A2F1");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#E94F37");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#48CAE4");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#71A2F1");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// WhiteSmoke takes Color.Maroon directly. Apart from Color.Empty and the ChartPoints
        /// entries, it is the one color in these getters not built through FormBase.StringToColor.
        /// </summary>
        public Color LabelHeaderForeColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = Color.Maroon;
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#1A0033");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("White");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("White");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// WhiteSmoke and Tomato share "#EBF2FF", the same literal both use in
        /// DataGridViewSelectionForeColor. Ocean's "#001233" also appears as its
        /// MainHeaderStartBackColor and MenuButtonSelectedBackColor.
        /// </summary>
        public Color LabelHeaderBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#EBF2FF");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#EBF2FF");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#001233");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#240046");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// WhiteSmoke's "#DDE1E6" equals its ButtonBackColor value, so under that palette the two
        /// properties return the same color.
        /// </summary>
        public Color MenuButtonSelectedBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#DDE1E6");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#E55325");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#001233");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#3C096C");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// The palettes split two by two: WhiteSmoke and Tomato give "#000814", and Ocean and
        /// OceanDark give "#ADB5C9". That second string is also Ocean's
        /// DataGridViewHeaderEdgeBackColor.
        /// </summary>
        public Color MenuButtonSelectedBorderColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#000814");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#000814");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#ADB5C9");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#ADB5C9");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// All four palettes return "#AAB4C8". The theme therefore only decides between that value
        /// and Color.Empty for an unmapped theme.
        /// </summary>
        public Color MenuItemSelectedBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#AAB4C8");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#AAB4C8");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#AAB4C8");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#AAB4C8");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// OceanDark passes the name "Black" rather than a hex literal. StringToColor receives both
        /// forms across these getters, for example "Tomato", "White" and "Maroon" alongside
        /// "#RRGGBB" strings.
        /// </summary>
        public Color DataGridViewHeaderEdgeBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#3E629E");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#9E3E4B");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#ADB5C9");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("Black");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// WhiteSmoke and Tomato reuse their header hover values "#71A2F1" and "#E94F37". Ocean's
        /// "#003E8D" and OceanDark's "#10002B" appear in no other getter.
        /// </summary>
        public Color DataGridViewHeaderMainBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#71A2F1");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#E94F37");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#003E8D");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#10002B");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// WhiteSmoke and OceanDark both give "#0353A4". Ocean uses "#FF5400", the string OceanDark
        /// uses for HeaderItemSelectedBackColor.
        /// </summary>
        public Color DataGridViewSelectedCellBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#0353A4");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#A4031F");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#FF5400");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#0353A4");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// WhiteSmoke and Tomato pass the hex literal "#EBF2FF". Ocean and OceanDark pass the names
        /// "White" and "Maroon".
        /// </summary>
        public Color DataGridViewSelectionForeColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#EBF2FF");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#EBF2FF");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("White");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("Maroon");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// Returns the same strings as SecondHeaderItemHoverBackColor for all four palettes. The
        /// values are duplicated rather than shared, so editing one property does not change the
        /// other.
        /// </summary>
        public Color ComboBoxSelectionBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#71A2F1");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#E94F37");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("#48CAE4");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("#71A2F1");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// Ocean and OceanDark share "White". WhiteSmoke's "#E7DDFF" and Tomato's "#FFF8E3" appear
        /// in no other getter.
        /// </summary>
        public Color ComboBoxBackColor
        {
            get
            {
                Color result;
                switch (Scheme)
                {
                    case ASNThemes.WhiteSmoke:
                        result = FormBase.StringToColor("#E7DDFF");
                        break;
                    case ASNThemes.Tomato:
                        result = FormBase.StringToColor("#FFF8E3");
                        break;
                    case ASNThemes.Ocean:
                        result = FormBase.StringToColor("White");
                        break;
                    case ASNThemes.OceanDark:
                        result = FormBase.StringToColor("White");
                        break;
                    default:
                        result = Color.Empty;
                        break;
                }

                return result;
            }
        }
        /// <summary>
        /// Builds a new dictionary on each read. A caller may modify the returned instance without
        /// affecting later reads, but each read allocates again. A mapped palette yields keys 0
        /// through 3. An unmapped theme reaches the default branch and gets an empty dictionary, so
        /// indexing key 0 on it throws KeyNotFoundException.
        /// </summary>
        public Dictionary<int, Color> ChartPoints
        {
            get
            {
                Dictionary<int, Color> dictionary;
                dictionary = new Dictionary<int, Color>();
                switch (Scheme)
                {
                    // The WhiteSmoke result holds keys 0 through 3, all set to Color.Orange.
                    case ASNThemes.WhiteSmoke:
                        dictionary[0] = FormBase.StringToColor("#a3e635");
                        dictionary[0] = Color.Orange;
                        dictionary[1] = Color.Orange;
                        dictionary[2] = Color.Orange;
                        dictionary[3] = Color.Orange;
                        break;
                    // The Ocean result holds keys 0 through 3, all set to Color.LightBlue.
                    case ASNThemes.Ocean:
                        dictionary[0] = FormBase.StringToColor("#fca311");
                        dictionary[0] = Color.LightBlue;
                        dictionary[1] = Color.LightBlue;
                        dictionary[2] = Color.LightBlue;
                        dictionary[3] = Color.LightBlue;
                        break;
                    // The OceanDark result holds keys 0 through 3, all set to Color.LightGreen.
                    case ASNThemes.OceanDark:
                        dictionary[0] = FormBase.StringToColor("#e5e5e5");
                        dictionary[0] = Color.LightGreen;
                        dictionary[1] = Color.LightGreen;
                        dictionary[2] = Color.LightGreen;
                        dictionary[3] = Color.LightGreen;
                        break;
                    // The Tomato palette, which serves Default and Red, ends with keys 0 through 3
                    // all set to Color.LightGray.
                    case ASNThemes.Tomato:
                        dictionary[0] = FormBase.StringToColor("#9d4edd");
                        dictionary[0] = Color.LightGray;
                        dictionary[1] = Color.LightGray;
                        dictionary[2] = Color.LightGray;
                        dictionary[3] = Color.LightGray;
                        break;
                    // Adds no entries, so the count is zero. Callers that iterate the dictionary
                    // simply see nothing; callers that index it need a ContainsKey or TryGetValue
                    // check.
                    default:
                        break;
                }

                return dictionary;
            }
        }
    }
}
