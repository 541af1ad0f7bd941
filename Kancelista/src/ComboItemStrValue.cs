/*
 * ComboBox entry holding display text, a text value and a second text; the private setters fix all
 * three once the constructor has run.
 */
namespace Kancelista
{
    //-----------------------------------------------------
    // Pozycja listy ComboBox z wartością tekstową (ValueMember "Value")
    //-----------------------------------------------------
    public class ComboItemStrValue
    {
        public ComboItemStrValue(string par_display, string par_value, string par_value2)
        {
            Display = par_display;
            Value = par_value;
            Value2 = par_value2;
        }

        public string Display { get; private set; }
        public string Value { get; private set; }
        public string Value2 { get; private set; }
    }
}
