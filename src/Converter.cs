/*
 * Keeps a table of unit conversions keyed by unit number, fills it with built-in entries on
 * construction, and converts numbers between two units that share a category. Each entry supplies
 * a factor, an offset and an inverse flag. Convert and Formula each choose one of four matching
 * formulas from the inverse flags of the source and target, so the two methods must stay in step.
 * Units at or above CustomConversionStart count as user-defined: the CustomConversions property
 * writes them out as pipe-separated text and reads such text back, replacing only those units.
 * Callers should check ConversionExists before calling Convert or Formula, because both look units
 * up directly.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Pelretor.DralaVo
{
    /// <summary>
    /// Handles conversions
    /// </summary>
    public class Converter
    {
        /// <summary>
        /// Starting number for custom conversions
        /// </summary>
        public const int CustomConversionStart = 9001;

        /// <summary>
        /// Starting number for custom categories
        /// Numbers lower than this are used by the program itself,
        ///     and must not be overwritten
        /// </summary>
        public const int CustomCategoryStart = 81;

        // All conversions, including builtin and custom
        private Dictionary<int, Conversion> _conversions =
            new Dictionary<int, Conversion>();

        /// <summary>
        /// Create a new converter
        /// </summary>
        public Converter()
        {
            // Load builin conversions
            LoadPredefinedConversions();
        }

        /// <summary>
        /// get/set custom conversions
        ///     Used for saving and restoring user settings.
        /// </summary>
        /// <returns>A 'list' of custom conversions</returns>
        public String CustomConversions
        {
            // Walks every stored conversion and keeps only those whose unit is at or above
            // CustomConversionStart, so built-in entries never appear in the saved text. With no
            // custom entries the result is an empty string.
            get
            {
                StringBuilder sb = new StringBuilder("");

                // Entries are written in the dictionary's enumeration order, which this code does
                // not sort.
                foreach (Conversion conv in _conversions.Values)
                    if (conv.Unit >= CustomConversionStart)
                    {
                        // Add the conversion, separated by pipe chars
                        if (sb.Length > 0)
                            sb.Append('|');

                        // The text for each entry comes from Conversion.ToString, and the setter
                        // reads it back through the Conversion(string) constructor. Saved text
                        // restores correctly only as far as those two agree and the text itself
                        // holds no pipe character.
                        sb.Append(conv.ToString());
                    }

                // A separator is added only before the second and later entries, so the text has
                // no leading or trailing pipe; two custom entries give "A|B".
                return sb.ToString();
            }

            // Replaces the whole custom set: existing custom units are removed first, then each
            // pipe-separated piece is parsed and added. A null value throws from Split after the
            // old custom entries are already gone. An empty string splits into one empty piece,
            // which goes through the same parse-and-catch path as any other piece.
            set
            {
                // Start by clearing existing custom conversions
                ClearCustomConversions();

                // Split the string with pipe chars
                String[] conversions = value.Split(new char[]{'|'});

                // Read in and add a conversion
                foreach(String conv in conversions)
                    try
                    {
                        // Any piece that the Conversion(string) constructor rejects by throwing is
                        // dropped by the empty catch below, and the remaining pieces still load.
                        Conversion newconv = new Conversion(conv);

                        // Dictionary.Add throws on a unit number that is already present, for
                        // example a piece repeating an earlier custom unit or one naming a
                        // built-in unit; the catch then skips that piece. The setter does not
                        // check the unit range. A parsed entry below CustomConversionStart that
                        // does not collide is kept, but ClearCustomConversions never clears it and
                        // the getter never writes it out.
                        _conversions.Add(newconv.Unit, newconv);
                    }
                    catch
                    {
                    }
            }
        }

        /// <summary>
        /// Get a conversion by Unit
        /// </summary>
        /// <param name="unit">The unit to get</param>
        /// <returns>A conversion, or null if not found</returns>
        public Conversion this[int unit]
        {
            // Unlike Convert and Formula, this lookup returns null for an unknown unit instead of
            // throwing. The null return also means Conversion is a reference type.
            get
            {
                // An unknown unit, including any custom number never added, yields null here, so
                // callers must check for null before reading Factor or Offset from the result.
                if (!_conversions.ContainsKey(unit))
                    return null;

                return _conversions[unit];
            }
        }

        /// <summary>
        /// Get all conversions in all categories
        /// </summary>
        /// <returns>An array of conversions</returns>
        public Conversion[] Conversions
        {
            // Copies the values into a new array on every read. The array belongs to the caller,
            // but its elements are the same Conversion objects held in the table, so any change
            // made to one of those objects is also seen by the converter.
            get
            {
                // Build a list of all conversions
                List<Conversion> ret = new List<Conversion>();

                // The values are taken as they stand at the time of the call; later additions or
                // removals do not change an array already returned.
                foreach (Conversion conversion in _conversions.Values)
                    ret.Add(conversion);

                // Return an array of all conversions
                return ret.ToArray();
            }
        }

        /// <summary>
        /// Get all conversions for a certain category
        /// </summary>
        /// <param name="category">The category to include</param>
        /// <returns>Array of matching conversions</returns>
        public Conversion[] CategoryConversions(int category)
        {
            // Build a list of conversions, based on category
            List<Conversion> ret = new List<Conversion>();

            // Linear scan over all entries; an unknown category gives an empty array rather than
            // null.
            foreach (Conversion conversion in _conversions.Values)
                if (conversion.Category == category)
                    ret.Add(conversion);

            // Return an array of all conversions in given category
            return ret.ToArray();
        }

        /// <summary>
        /// Remove all conversions in the given category
        /// </summary>
        /// <param name="category">The category to remove</param>
        public void RemoveCategory(int category)
        {
            // Removes every entry whose category matches, built-in and custom alike; a category
            // with no entries leaves the table unchanged.
            List<int> removequeue = new List<int>();

            // You can't delete from a collection in a foreach, so
            // we have to build a list of units to remove first
            foreach (Conversion conversion in _conversions.Values)
                if (conversion.Category == category)
                    removequeue.Add(conversion.Unit);

            // Units are removed only after the scan has finished, and each removal goes through
            // RemoveUnit.
            foreach (int unit in removequeue)
                RemoveUnit(unit);
        }

        /// <summary>
        /// Remove a unit; used internally by RemoveCategory()
        /// </summary>
        /// <param name="unit">The unit to remove</param>
        public void RemoveUnit(int unit)
        {
            // Dictionary.Remove returns false without throwing when the unit is absent, so
            // removing an unknown or already-removed unit has no effect. It accepts built-in unit
            // numbers as well, and nothing in this class puts them back short of creating a new
            // Converter.
            _conversions.Remove(unit);
        }

        /// <summary>
        /// Add a new conversion
        /// </summary>
        /// <param name="conversion">Conversion to add</param>
        public void AddConversion(Conversion conversion)
        {
            // Uses Dictionary.Add, so adding a unit number that already exists throws
            // ArgumentException and leaves the existing entry in place. A null conversion throws
            // when its Unit is read. The number range is not checked, so only entries at or above
            // CustomConversionStart are saved through CustomConversions.
            _conversions.Add(conversion.Unit, conversion);
        }
        
        /// <summary>
        /// Check if a conversion can be made from value of type 'from'
        ///     to type of 'to'
        /// </summary>
        /// <param name="from">From unit</param>
        /// <param name="to">To unit</param>
        /// <returns>True if the conversion is possible</returns>
        public bool ConversionExists(int from, int to)
        {
            // Both units must be present and share a category. A missing unit on either side gives
            // false rather than an exception, and passing the same known unit twice gives true.
            bool ret = false;

            if (_conversions.ContainsKey(from) && _conversions.ContainsKey(to))
                ret = _conversions[from].Category ==
                    _conversions[to].Category;

            return ret;
        }

        /// <summary>
        /// Return a conversion from 'from' to 'to' of 'value'
        /// </summary>
        /// <param name="value">The value to convert</param>
        /// <param name="from">From unit</param>
        /// <param name="to">To unit</param>
        /// <returns>The converted value</returns>
        public double Convert(
            double value, int from, int to)
        {
            // Invalid conversion
            double ret = 0.0;

            // The dictionary indexer throws KeyNotFoundException for an unknown unit, so callers
            // are expected to call ConversionExists first. Neither lookup compares categories, so
            // units from different categories still produce a number here.
            Conversion convfrom = _conversions[from];
            Conversion convto = _conversions[to];

            // Which formula?
            if (!convfrom.Inverse)
                if (!convto.Inverse)
                {
                    // To type F; From type F
                    // (value + from.offset) * from.factor / to.factor  -
                    //     to.offset
                    double vmove = convfrom.Offset;
                    // Both non-inverse: the formula above is rearranged into one multiplier and
                    // one constant shift. For example, take a source with factor 5/9 and offset
                    // -32 and a target with factor 1 and offset 0. The factor is 0.5556 and vmove
                    // is -32 × 0.5556 = -17.78, so a value of 212 gives 117.78 - 17.78 = 100.
                    double factor = convfrom.Factor;

                    // These are doubles, so a target factor of zero gives an infinite or NaN
                    // multiplier instead of an exception.
                    factor /= convto.Factor;

                    // The source offset is scaled by the same factor before the target offset is
                    // taken off. That lets the code add the shift after multiplying, while the
                    // formula adds the offset before scaling.
                    vmove *= factor;
                    // The target offset is subtracted after scaling, matching its place outside
                    // the parentheses in the formula.
                    vmove -= convto.Offset;

                    ret = value * factor + vmove;
                }
                else 
                {
                    // To type I; From type F
                    // to.factor / from.factor  / (value + from.offset) -
                    //     to.offset
                    double factor = convto.Factor / convfrom.Factor;

                    // The target is inverse: the value is shifted by the source offset, the
                    // reciprocal of the result is scaled by to.Factor / from.Factor, and the
                    // target offset is subtracted. With a source of factor 2 and offset 0 and a
                    // target of factor 100 and offset 0, a value of 4 gives 50 / 4 = 12.5. When
                    // the value equals -from.Offset the division is by zero, which for doubles
                    // yields infinity or NaN rather than an exception.
                    ret = factor / (value + convfrom.Offset) -
                        convto.Offset;
                }
            else
                if (!convto.Inverse)
                {
                    // To type F; From type I
                    // from.factor / to.factor  / (value + from.offset) -
                    //     to.offset
                    double factor = convfrom.Factor / convto.Factor;

                    // Same shape as the branch above, with the ratio reversed to from.Factor /
                    // to.Factor. With an inverse source of factor 100 and a target of factor 2, a
                    // value of 12.5 gives 50 / 12.5 = 4, undoing the previous example.
                    ret = factor / (value + convfrom.Offset) -
                        convto.Offset;
                }
                else 
                {
                    // To type I; From type I
                    // (value + from.offset) / from.factor * to.factor -
                    //     to.offset
                    double vmove = convfrom.Offset;
                    // Both inverse: the reciprocals cancel, so this case is linear like the first,
                    // using the ratio to.Factor / from.Factor. A source with factor 4 and offset 1
                    // and a target with factor 2 and offset 0 give factor 0.5 and vmove 0.5, so a
                    // value of 9 maps to 4.5 + 0.5 = 5.
                    double factor = 1 / convfrom.Factor;

                    // Taking 1 / from.Factor first and then multiplying keeps this branch in the
                    // same value * factor + vmove shape as the first case.
                    factor *= convto.Factor;

                    vmove *= factor;
                    // As in the first case, the target offset comes off only after the source
                    // offset has been scaled.
                    vmove -= convto.Offset;

                    ret = value * factor + vmove;
                }

            return ret;
        }

        /// <summary>
        /// Show the formula needed to convert 'from' to 'to'
        /// </summary>
        /// <param name="from">From unit</param>
        /// <param name="to">To unit</param>
        /// <returns>The formula</returns>
        public string Formula(int from, int to)
        {
            // Builds display text for the same four formulas Convert uses, so a change to a branch
            // there needs the matching change here. Numbers go through double.ToString() under the
            // current culture, so the decimal separator and digits follow the running system.
            string ret = "";

            // Throws KeyNotFoundException for unknown units, just as Convert does.
            Conversion convfrom = _conversions[from];
            Conversion convto = _conversions[to];

            // Which formula?
            if (!convfrom.Inverse)
                if (!convto.Inverse)
                {
                    // To type F; From type F
                    // (value + from.offset) * from.factor / to.factor  -
                    //     to.offset
                    double vmove = convfrom.Offset;
                    // These steps repeat Convert's first branch, so the printed factor and shift
                    // are the same numbers Convert would apply.
                    double factor = convfrom.Factor;

                    factor /= convto.Factor;

                    vmove *= factor;
                    vmove -= convto.Offset;

                    // The text starts with "x " and the factor, which is printed even when it is
                    // 1. With factor 0.5556 and vmove -17.78, the text reads roughly "x 0.5556 -
                    // 17.78", printed at full double precision.
                    ret = "x " + factor.ToString();

                    // Only a nonzero shift is shown. A negative shift is printed as " - " with its
                    // magnitude, so the text never shows "+ -".
                    if (vmove > 0)
                        ret += " + " + vmove.ToString();
                    else if (vmove < 0)
                        ret += " - " + Math.Abs(vmove).ToString();
                }
                else
                {
                    // To type I; From type F
                    // to.factor / from.factor  / (value + from.offset) -
                    //     to.offset
                    double factor = convto.Factor / convfrom.Factor;

                    // An opening parenthesis is written only when a target offset will be
                    // appended, so the closing parenthesis added after the division always has a
                    // match.
                    if (convto.Offset != 0)
                        ret = "(";
                    else
                        ret = "";

                    // The source offset appears inside the denominator, with its sign written as "
                    // + " or " - " followed by its magnitude; with a zero offset the bare word
                    // "value" is used. A source with factor 2 and offset 3 and a target with
                    // factor 100 and offset 1 give "(50 / (value + 3)) - 1".
                    if (convfrom.Offset > 0)
                        ret += factor.ToString() + " / (value + " +
                            convfrom.Offset.ToString() + ")";
                    else if (convfrom.Offset < 0)
                        ret += factor.ToString() + " / (value - " +
                            Math.Abs(convfrom.Offset).ToString() + ")";
                    else
                        ret += factor.ToString() + " / value";

                    // Convert subtracts the target offset, so a positive offset prints as ") - n"
                    // and a negative one as ") + n"; a zero offset adds nothing and matches the
                    // missing opening parenthesis.
                    if (convto.Offset > 0)
                        ret += ") - " + convto.Offset.ToString();
                    else if (convto.Offset < 0)
                        ret += ") + " + Math.Abs(convto.Offset).ToString();

                }
            else
                if (!convto.Inverse)
                {
                    // To type F; From type I
                    // from.factor / to.factor  / (value + from.offset) -
                    //     to.offset
                    double factor = convfrom.Factor / convto.Factor;

                    // Same text layout as the branch above, but with the factor from.Factor /
                    // to.Factor, matching Convert's branch for an inverse source and a normal
                    // target.
                    if (convto.Offset != 0)
                        ret = "(";
                    else
                        ret = "";

                    if (convfrom.Offset > 0)
                        ret += factor.ToString() + " / (value + " +
                            convfrom.Offset.ToString() + ")";
                    else if (convfrom.Offset < 0)
                        ret += factor.ToString() + " / (value - " +
                            Math.Abs(convfrom.Offset).ToString() + ")";
                    else
                        ret += factor.ToString() + " / value";

                    if (convto.Offset > 0)
                        ret += ") - " + convto.Offset.ToString();
                    if (convto.Offset < 0)
                        ret += ") + " + Math.Abs(convto.Offset).ToString();
                }
                else
                {
                    // To type I; From type I
                    // (value + from.offset) / from.factor * to.factor -
                    //     to.offset
                    double vmove = convfrom.Offset;
                    // Both inverse: the text is built like the first linear case, with factor
                    // to.Factor / from.Factor. A source with factor 4 and offset 1 and a target
                    // with factor 2 and offset 0 print "x 0.5 + 0.5".
                    double factor = 1 / convfrom.Factor;

                    factor *= convto.Factor;

                    // As in Convert, the shift is the source offset scaled by the factor minus the
                    // target offset; when both offsets are zero, nothing follows the factor.
                    vmove *= factor;
                    vmove -= convto.Offset;

                    ret = "x " + factor.ToString();

                    if (vmove > 0)
                        ret += " + " + vmove.ToString();
                    else if (vmove < 0)
                        ret += " - " + Math.Abs(vmove).ToString();
                }

            return ret;
        }

        /// <summary>
        /// Load all builtin conversions
        /// </summary>
        private void LoadPredefinedConversions()
        {

            // Category names are found in Properties/Resources.resx

            // Length
            _conversions.Add(1, new Conversion(1, 1, 1));
            // Each built-in entry is keyed by the number passed as its second argument. The first
            // argument is the same for every entry under one heading comment, and the first entry
            // of each group passes 1 as its third argument. Every call uses Dictionary.Add, so a
            // repeated key anywhere in this method makes the Converter constructor throw.
            _conversions.Add(2, new Conversion(1, 2, 0.3048));
            _conversions.Add(3, new Conversion(1, 3, 0.3048006096));
            _conversions.Add(4, new Conversion(1, 4, 0.9144));
            _conversions.Add(45, new Conversion(1, 45, 0.0254));
            _conversions.Add(49, new Conversion(1, 49, 0.01));
            _conversions.Add(50, new Conversion(1, 50, 0.001));
            _conversions.Add(51, new Conversion(1, 51, 1609.344));
            _conversions.Add(52, new Conversion(1, 52, 1852));
            _conversions.Add(53, new Conversion(1, 53, 1000));
            _conversions.Add(54, new Conversion(1, 54, 149598550000));
            _conversions.Add(55, new Conversion(1, 55, 9460500000000000));
            _conversions.Add(56, new Conversion(1, 56, 30856770000000000));
            _conversions.Add(57, new Conversion(1, 57, 0.0000000001));
            _conversions.Add(58, new Conversion(1, 58, 0.000001));
            _conversions.Add(59, new Conversion(1, 59, 0.1016));
            _conversions.Add(60, new Conversion(1, 60, 201.168));
            _conversions.Add(61, new Conversion(1, 61, 1.8288));
            _conversions.Add(62, new Conversion(1, 62, 20.1168));
            _conversions.Add(63, new Conversion(1, 63, 0.201168));
            _conversions.Add(64, new Conversion(1, 64, 0.0042333));
            _conversions.Add(65, new Conversion(1, 65, 0.004233333));
            _conversions.Add(66, new Conversion(1, 66, 0.004217518));
            _conversions.Add(67, new Conversion(1, 67, 0.0003527778));
            _conversions.Add(68, new Conversion(1, 68, 0.0003514598));
            _conversions.Add(69, new Conversion(1, 69, 5.0292));
            _conversions.Add(70, new Conversion(1, 70, 5.0292));
            _conversions.Add(71, new Conversion(1, 71, 5.0292));
            _conversions.Add(72, new Conversion(1, 72, 0.008467));
            _conversions.Add(73, new Conversion(1, 73, 27.432));
            _conversions.Add(74, new Conversion(1, 74, 185.2));

            // Speed
            _conversions.Add(5, new Conversion(2, 5, 1));
            _conversions.Add(6, new Conversion(2, 6, 0.2777777777777778));
            _conversions.Add(7, new Conversion(2, 7, 0.44704));
            _conversions.Add(8, new Conversion(2, 8, 0.514444));
            _conversions.Add(75, new Conversion(2, 75, 0.0002777777777777778));
            _conversions.Add(76, new Conversion(2, 76, 1000));
            _conversions.Add(77, new Conversion(2, 77, 1609.344));
            _conversions.Add(78, new Conversion(2, 78, 0.3048));
            _conversions.Add(79, new Conversion(2, 79, 0.0254));
            _conversions.Add(80, new Conversion(2, 80, 0.9144));
            _conversions.Add(81, new Conversion(2, 81, 26.8224));
            _conversions.Add(82, new Conversion(2, 82, 16.666666666666668));

            // Angle
            _conversions.Add(9, new Conversion(3, 9, 1));
            _conversions.Add(10, new Conversion(3, 10, 57.29577951308232));
            _conversions.Add(11, new Conversion(3, 11, 0.9));
            _conversions.Add(46, new Conversion(3, 46, 0.0572957795785523));
            _conversions.Add(47, new Conversion(3, 47, 0.05625));
            _conversions.Add(48, new Conversion(3, 48, 0.06));

            // Area
            _conversions.Add(12, new Conversion(4, 12, 1));
            _conversions.Add(13, new Conversion(4, 13, 0.83612736));
            _conversions.Add(14, new Conversion(4, 14, 4046.8564224));
            _conversions.Add(85, new Conversion(4, 85, 0.09290304));
            _conversions.Add(86, new Conversion(4, 86, 0.092903411613));
            _conversions.Add(84, new Conversion(4, 84, 10000));
            _conversions.Add(83, new Conversion(4, 83, 100));
            _conversions.Add(90, new Conversion(4, 90, 0.0001));
            _conversions.Add(91, new Conversion(4, 91, 0.00064516));
            _conversions.Add(92, new Conversion(4, 92, 1000000));
            _conversions.Add(93, new Conversion(4, 93, 2589988.110336));
            _conversions.Add(94, new Conversion(4, 94, 0.000001));
            _conversions.Add(95, new Conversion(4, 95, 9.290304));
            _conversions.Add(96, new Conversion(4, 96, 25.29285264));
            _conversions.Add(97, new Conversion(4, 97, 25.29285264));
            _conversions.Add(98, new Conversion(4, 98, 93239571.972));
            _conversions.Add(87, new Conversion(4, 87, 0.000506707479));
            _conversions.Add(88, new Conversion(4, 88, 485000));
            _conversions.Add(89, new Conversion(4, 89, 1011.7141056));

            // Volume
            _conversions.Add(15, new Conversion(5, 15, 1));
            _conversions.Add(16, new Conversion(5, 16, 4.54609));
            _conversions.Add(17, new Conversion(5, 17, 4.40488377086));
            _conversions.Add(18, new Conversion(5, 18, 3.785411784));
            _conversions.Add(99, new Conversion(5, 99, 1000));
            _conversions.Add(100, new Conversion(5, 100, 0.56826125));
            _conversions.Add(101, new Conversion(5, 101, 1.1365225));
            _conversions.Add(102, new Conversion(5, 102, 0.0284130625));
            _conversions.Add(103, new Conversion(5, 103, 0.5506104713575));
            _conversions.Add(104, new Conversion(5, 104, 0.473176473));
            _conversions.Add(105, new Conversion(5, 105, 1.101220942715));
            _conversions.Add(106, new Conversion(5, 106, 0.946352946));
            _conversions.Add(107, new Conversion(5, 107, 0.0295735295625));
            _conversions.Add(108, new Conversion(5, 108, 0.1));
            _conversions.Add(109, new Conversion(5, 109, 0.001));
            _conversions.Add(110, new Conversion(5, 110, 1.000028));
            _conversions.Add(111, new Conversion(5, 111, 28.316846592));
            _conversions.Add(112, new Conversion(5, 112, 0.016387064));
            _conversions.Add(113, new Conversion(5, 113, 764.554857984));
            _conversions.Add(114, new Conversion(5, 114, 0.000001));
            _conversions.Add(115, new Conversion(5, 115, 0.01));
            _conversions.Add(116, new Conversion(5, 116, 0.001));
            _conversions.Add(117, new Conversion(5, 117, 0.005));
            _conversions.Add(118, new Conversion(5, 118, 0.015));
            _conversions.Add(119, new Conversion(5, 119, 158.987294928));
            _conversions.Add(120, new Conversion(5, 120, 36.36872));
            _conversions.Add(121, new Conversion(5, 121, 35.23907016688));
            _conversions.Add(122, new Conversion(5, 122, 8.80976754172));
            _conversions.Add(123, new Conversion(5, 123, 9.09218));
            _conversions.Add(124, new Conversion(5, 124, 0.0035516328125));
            _conversions.Add(125, new Conversion(5, 125, 0.1420653125));
            _conversions.Add(126, new Conversion(5, 126, 0.11829411825));
            _conversions.Add(127, new Conversion(5, 127, 0.284130625));
            _conversions.Add(128, new Conversion(5, 128, 0.2365882365));
            _conversions.Add(129, new Conversion(5, 129, 0.0000591938802083333319737567037256));
            _conversions.Add(130, new Conversion(5, 130, 109.10616));
            _conversions.Add(131, new Conversion(5, 131, 290.94976));
            _conversions.Add(132, new Conversion(5, 132, 1309.27392));
            _conversions.Add(133, new Conversion(5, 133, 1454.7488));
            _conversions.Add(134, new Conversion(5, 134, 453.069545472));
            _conversions.Add(135, new Conversion(5, 135, 3624.556363776));
            _conversions.Add(136, new Conversion(5, 136, 1208.185454592));
            _conversions.Add(137, new Conversion(5, 137, 2.359737216));
            _conversions.Add(138, new Conversion(5, 138, 1132.67386368));

            // Mass
            _conversions.Add(19, new Conversion(6, 19, 1));
            _conversions.Add(20, new Conversion(6, 20, 0.45359237));
            _conversions.Add(139, new Conversion(6, 139, 0.001));
            _conversions.Add(140, new Conversion(6, 140, 0.028349523125));
            _conversions.Add(141, new Conversion(6, 141, 6.35029318));
            _conversions.Add(142, new Conversion(6, 142, 1016.0469088));
            _conversions.Add(143, new Conversion(6, 143, 907.18474));
            _conversions.Add(144, new Conversion(6, 144, 1000));
            _conversions.Add(145, new Conversion(6, 145, 50.80234544));
            _conversions.Add(146, new Conversion(6, 146, 45.359237));
            _conversions.Add(147, new Conversion(6, 147, 0.0311034768));
            _conversions.Add(148, new Conversion(6, 148, 0.0311034768));
            _conversions.Add(149, new Conversion(6, 149, 0.3732417216));
            _conversions.Add(150, new Conversion(6, 150, 14.593903));
            _conversions.Add(151, new Conversion(6, 151, 0.0002));
            _conversions.Add(152, new Conversion(6, 152, 0.00006479891));
            _conversions.Add(153, new Conversion(6, 153, 0.0012959782));
            _conversions.Add(154, new Conversion(6, 154, 0.00155517384));
            _conversions.Add(155, new Conversion(6, 155, 0.0038879346));
            _conversions.Add(156, new Conversion(6, 156, 0.000002));
            _conversions.Add(157, new Conversion(6, 157, 0.0017718451953125));

            // Fuel
            _conversions.Add(44, new Conversion(7, 44, 1));
            _conversions.Add(21, new Conversion(7, 21, 0.001));
            _conversions.Add(22, new Conversion(7, 22, 27.679905));
            _conversions.Add(158, new Conversion(7, 158, 1.729994044));
            _conversions.Add(159, new Conversion(7, 159, 1));
            _conversions.Add(160, new Conversion(7, 160, 0.000014253745171543823239881));
            _conversions.Add(161, new Conversion(7, 161, 0.0000171180115717758226609));
            _conversions.Add(162, new Conversion(7, 162, 1));
            _conversions.Add(163, new Conversion(7, 163, 0.001));
            _conversions.Add(164, new Conversion(7, 164, 1));
            _conversions.Add(165, new Conversion(7, 165, 0.006236023));
            _conversions.Add(166, new Conversion(7, 166, 0.007489152));
            _conversions.Add(167, new Conversion(7, 167, 0.016018463));
            _conversions.Add(168, new Conversion(7, 168, 0.099776373));
            _conversions.Add(169, new Conversion(7, 169, 0.119826427));
            _conversions.Add(170, new Conversion(7, 170, 1.328939184));
            _conversions.Add(171, new Conversion(7, 171, 1.186552843));

            // Currency
            _conversions.Add(23, new Conversion(8, 23, 1));
            _conversions.Add(24, new Conversion(8, 24, 1.488164));
            _conversions.Add(172, new Conversion(8, 172, 0.00000011111111111111111));
            _conversions.Add(173, new Conversion(8, 173, 0.0000001));
            _conversions.Add(174, new Conversion(8, 174, 0.1));
            _conversions.Add(175, new Conversion(8, 175, 0.000001));
            _conversions.Add(176, new Conversion(8, 176, 0.001));
            _conversions.Add(177, new Conversion(8, 177, 1));
            _conversions.Add(178, new Conversion(8, 178, 0.001));
            _conversions.Add(179, new Conversion(8, 179, 1.116125));
            _conversions.Add(180, new Conversion(8, 180, 0.09301));
            _conversions.Add(181, new Conversion(8, 181, 17.858));
            _conversions.Add(182, new Conversion(8, 182, 0.496055));
            _conversions.Add(183, new Conversion(8, 183, 0.000281849));
            _conversions.Add(184, new Conversion(8, 184, 0.000001));
            _conversions.Add(185, new Conversion(8, 185, 0.631342));
            _conversions.Add(186, new Conversion(8, 186, 0.563698));
            _conversions.Add(187, new Conversion(8, 187, 1));

            // Temperature
            _conversions.Add(25, new Conversion(9, 25, 1));
            // This entry and the next are the only built-in ones given a fourth numeric argument.
            // The cast to double happens before the division, so the value is about 0.5556 rather
            // than the integer result 0.
            _conversions.Add(26, new Conversion(9, 26, (double)5 / 9, -32));
            _conversions.Add(27, new Conversion(9, 27, 1, -273.15));

            // Energy
            _conversions.Add(28, new Conversion(10, 28, 1));
            _conversions.Add(29, new Conversion(10, 29, 1.355818));
            _conversions.Add(188, new Conversion(10, 188, 4.1868));
            _conversions.Add(189, new Conversion(10, 189, 4.184));
            _conversions.Add(190, new Conversion(10, 190, 4186.8));
            _conversions.Add(191, new Conversion(10, 191, 3600000));
            _conversions.Add(192, new Conversion(10, 192, 1));
            _conversions.Add(193, new Conversion(10, 193, 0.04214));
            _conversions.Add(194, new Conversion(10, 194, 0.0000001));
            _conversions.Add(195, new Conversion(10, 195, 1900.4));
            _conversions.Add(196, new Conversion(10, 196, 9.80665));

            // Force
            _conversions.Add(30, new Conversion(11, 30, 1));
            _conversions.Add(31, new Conversion(11, 31, 4.448222));
            _conversions.Add(197, new Conversion(11, 197, 0.00001));
            _conversions.Add(198, new Conversion(11, 198, 9.80665));
            _conversions.Add(199, new Conversion(11, 199, 1000));
            _conversions.Add(200, new Conversion(11, 200, 4448.222));
            _conversions.Add(201, new Conversion(11, 201, 0.138255));
            _conversions.Add(202, new Conversion(11, 202, 1000));
            _conversions.Add(203, new Conversion(11, 203, 9806.65));
            _conversions.Add(204, new Conversion(11, 204, 9964.016));
            _conversions.Add(205, new Conversion(11, 205, 8896.443));

            // Fuel Consumption
            _conversions.Add(32, new Conversion(12, 32, 1));
            _conversions.Add(33, new Conversion(12, 33, 0.3540062));
            _conversions.Add(206, new Conversion(12, 206, 0.4251437));
            _conversions.Add(207, new Conversion(12, 207, 1.609344));
            _conversions.Add(208, new Conversion(12, 208, 0.2199692));
            _conversions.Add(209, new Conversion(12, 209, 0.2641721));
            // The entries from here to the end of this group pass true as a fourth argument, the
            // only built-in entries to do so.
            _conversions.Add(210, new Conversion(12, 210, 100, true));
            _conversions.Add(211, new Conversion(12, 211, 160.9344, true));
            _conversions.Add(212, new Conversion(12, 212, 21.99692, true));
            _conversions.Add(213, new Conversion(12, 213, 26.41721, true));
            _conversions.Add(214, new Conversion(12, 214, 35.40062, true));
            _conversions.Add(215, new Conversion(12, 215, 42.51437, true));

            // Power
            _conversions.Add(34, new Conversion(13, 34, 1));
            _conversions.Add(35, new Conversion(13, 35, 746));
            _conversions.Add(216, new Conversion(13, 216, 735.499));
            _conversions.Add(217, new Conversion(13, 217, 1000));
            _conversions.Add(218, new Conversion(13, 218, 1000000));
            _conversions.Add(219, new Conversion(13, 219, 4.1868));
            _conversions.Add(220, new Conversion(13, 220, 4.184));
            _conversions.Add(221, new Conversion(13, 221, 4186.8));
            _conversions.Add(222, new Conversion(13, 222, 0.0002777777777777778));
            _conversions.Add(223, new Conversion(13, 223, 1.35582));

            // Pressure
            _conversions.Add(36, new Conversion(14, 36, 1));
            _conversions.Add(37, new Conversion(14, 37, 6894.757));
            _conversions.Add(224, new Conversion(14, 224, 101325));
            _conversions.Add(225, new Conversion(14, 225, 100000));
            _conversions.Add(226, new Conversion(14, 226, 1333.22));
            _conversions.Add(227, new Conversion(14, 227, 98.0665));
            _conversions.Add(228, new Conversion(14, 228, 3386.388));
            _conversions.Add(229, new Conversion(14, 229, 249.08891));
            _conversions.Add(230, new Conversion(14, 230, 133.322));
            _conversions.Add(231, new Conversion(14, 231, 9.80665));
            _conversions.Add(232, new Conversion(14, 232, 2989.06692));
            _conversions.Add(233, new Conversion(14, 233, 9806.65));
            _conversions.Add(234, new Conversion(14, 234, 98066.5));
            _conversions.Add(235, new Conversion(14, 235, 9.80665));
            _conversions.Add(236, new Conversion(14, 236, 6894760));
            _conversions.Add(237, new Conversion(14, 237, 100));
            _conversions.Add(238, new Conversion(14, 238, 10000));
            _conversions.Add(239, new Conversion(14, 239, 1));
            _conversions.Add(240, new Conversion(14, 240, 1000000));
            _conversions.Add(241, new Conversion(14, 241, 47.88));
            _conversions.Add(242, new Conversion(14, 242, 1.44816));
            _conversions.Add(243, new Conversion(14, 243, 107252));
            _conversions.Add(244, new Conversion(14, 244, 15444256));
            _conversions.Add(245, new Conversion(14, 245, 95760));
            _conversions.Add(246, new Conversion(14, 246, 13789500));
            _conversions.Add(247, new Conversion(14, 247, 98066500));
            _conversions.Add(248, new Conversion(14, 248, 9806.65));

            // Torque
            _conversions.Add(38, new Conversion(15, 38, 1));
            _conversions.Add(39, new Conversion(15, 39, 4.882428));
            _conversions.Add(249, new Conversion(15, 249, 10));
            _conversions.Add(250, new Conversion(15, 250, 0.001));
            _conversions.Add(251, new Conversion(15, 251, 2.54));
            _conversions.Add(252, new Conversion(15, 252, 0.0001));
            _conversions.Add(253, new Conversion(15, 253, 10000));
            _conversions.Add(254, new Conversion(15, 254, 1));
            _conversions.Add(255, new Conversion(15, 255, 0.305152));
            _conversions.Add(256, new Conversion(15, 256, 43.942));
            _conversions.Add(257, new Conversion(15, 257, 0.020204469228593366));
            _conversions.Add(258, new Conversion(15, 258, 0.00011208511833554496));
            _conversions.Add(259, new Conversion(15, 259, 703.07));
            _conversions.Add(260, new Conversion(15, 260, 0.542492));
            _conversions.Add(261, new Conversion(15, 261, 0.1));
            _conversions.Add(262, new Conversion(15, 262, 0.2510706909616058));
            _conversions.Add(263, new Conversion(15, 263, 0.22417021154494524));

            // This group and the next have no heading comment; only their first argument, 16 and
            // 17, sets them apart from the other groups.
            _conversions.Add(40, new Conversion(16, 40, 1));
            _conversions.Add(41, new Conversion(16, 41, 25.4));
            _conversions.Add(264, new Conversion(16, 264, 0.006997264069748728));
            _conversions.Add(265, new Conversion(16, 265, 0.019598620257133898));
            _conversions.Add(266, new Conversion(16, 266, 0.0002951962420337604));
            _conversions.Add(267, new Conversion(16, 267, 0.1));
            _conversions.Add(268, new Conversion(16, 268, 0.001));
            _conversions.Add(269, new Conversion(16, 269, 1000));
            _conversions.Add(270, new Conversion(16, 270, 0.03398124235422047));
            _conversions.Add(271, new Conversion(16, 271, 0.0011233632597305726));
            _conversions.Add(272, new Conversion(16, 272, 0.0009353959437490296));
            _conversions.Add(273, new Conversion(16, 273, 0.0004546090998194293));
            _conversions.Add(274, new Conversion(16, 274, 0.00037854111013237206));
            _conversions.Add(275, new Conversion(16, 275, 0.0001));
            _conversions.Add(276, new Conversion(16, 276, 0.001));
            _conversions.Add(277, new Conversion(16, 277, 1));

            _conversions.Add(42, new Conversion(17, 42, 1));
            _conversions.Add(43, new Conversion(17, 43, 1.355818));
            _conversions.Add(278, new Conversion(17, 278, 0.0000001));
            _conversions.Add(279, new Conversion(17, 279, 0.0000980665));
            _conversions.Add(280, new Conversion(17, 280, 0.0980665));
            _conversions.Add(281, new Conversion(17, 281, 9.80665));
            _conversions.Add(282, new Conversion(17, 282, 0.01));
            _conversions.Add(283, new Conversion(17, 283, 0.007061548456345507));
            _conversions.Add(284, new Conversion(17, 284, 0.112984));
            _conversions.Add(285, new Conversion(17, 285, 0.04214));
            _conversions.Add(286, new Conversion(17, 286, 3037.032));
            _conversions.Add(287, new Conversion(17, 287, 2711.636));
            _conversions.Add(288, new Conversion(17, 288, 9806.65));

            // Area
            _conversions.Add(289, new Conversion(18, 289, 1));
            _conversions.Add(296, new Conversion(18, 296, 1.19599005));
            _conversions.Add(290, new Conversion(18, 290, 10.763910417));
            _conversions.Add(297, new Conversion(18, 297, 10.763867361));
            _conversions.Add(291, new Conversion(18, 291, 0.000001));
            _conversions.Add(292, new Conversion(18, 292, 0.0000003861021585));
            _conversions.Add(293, new Conversion(18, 293, 0.0002471053815));
            _conversions.Add(294, new Conversion(18, 294, 0.0001));
            _conversions.Add(295, new Conversion(18, 295, 0.01));
        }

        /// <summary>
        /// Remove all custom conversions
        /// </summary>
        private void ClearCustomConversions()
        {
            // Removes every unit at or above CustomConversionStart and leaves the built-in table
            // intact. The CustomConversions setter runs this first, so new text replaces the old
            // custom set rather than merging with it.
            List<int> removequeue = new List<int>();

            // You can't delete from a collection in a foreach, so
            // we have to build a list of units to remove first
            foreach (Conversion conversion in _conversions.Values)
                if (conversion.Unit >= CustomConversionStart)
                    removequeue.Add(conversion.Unit);

            // Each removal goes through RemoveUnit, which ignores units that are already absent.
            foreach (int unit in removequeue)
                RemoveUnit(unit);
        }
    }
}
