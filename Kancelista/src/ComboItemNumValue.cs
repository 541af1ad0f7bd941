/*
 * ComboBox entry holding display text, a numeric value and a second text; all three are fixed once
 * the constructor has run.
 */
namespace Kancelista
{
    //-----------------------------------------------------
    // Pozycja listy ComboBox z wartością liczbową (ValueMember "Value")
    //-----------------------------------------------------
    public class ComboItemNumValue
    {
        public ComboItemNumValue(string par_display, long par_value, string par_value2)
        {
            Display = par_display;
            Value = par_value;
            Value2 = par_value2;
        }

        public string Display { get; private set; }
        public long Value { get; private set; }
        public string Value2 { get; private set; }
    }
}
