/*
 * Holds a fixed value and display text together; list controls show the text through ToString, and
 * the caller reads Value from the selected item.
 */
namespace Kancelista
{
    //-----------------------------------------------------
    // Pozycja listy dodawana przez Items.Add: wyświetlany jest opis, wartość w Value
    //-----------------------------------------------------
    public class ComboItemString
    {
        public ComboItemString(string par_value, string par_display)
        {
            Value = par_value;
            Display = par_display;
        }

        /// <summary>
        /// Both setters are private, so value and text stay as the constructor set them.
        /// </summary>
        public string Value { get; private set; }
        public string Display { get; private set; }

        public override string ToString()
        {
            return Display;
        }
    }
}
