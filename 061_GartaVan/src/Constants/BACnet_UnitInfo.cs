/*
 * Static lookup tables of BACnet engineering units and the searches over them that turn a unit
 * number into its name, test whether a protocol revision knows a unit, and map a chosen unit name
 * to a number the revision can use. Every lookup by number goes through FindUnits, a linear scan
 * of arrayUnits2nd that skips sub-group rows and returns the first row whose number column equals
 * the number's text. GetUnitsNextID scans the same table by name and walks forward in row order,
 * wrapping to the top, so the row order of arrayUnits2nd is the order its fallback follows. The
 * tables are public, mutable arrays read afresh on each call, so a change to them shows in the
 * next lookup.
 */
using GartaVan.BACNet.DataClasses;

namespace GartaVan.Constants
{
    /// <summary>
    /// The BACnet engineering units (the Units property of the analog objects) offered in the
    /// units menu: arrayUnits1st holds the menu's groups { name, group key }; arrayUnits2nd the
    /// units { name, group key, unit number, "1" when the row is a sub-group, "1" when protocol
    /// revision 14 knows the unit }; arrayUnits3rd the units of sub-groups { name, sub-group
    /// number, unit number, "1" when protocol revision 14 knows the unit }.
    /// </summary>
    public class BACnet_UnitInfo
    {
        /// <summary>
        /// Column 0 is the text shown for a group and column 1 its key. Every key here appears as
        /// the group column of some arrayUnits2nd rows, and the units of each group sit together in
        /// arrayUnits2nd in the same group order as this table.
        /// </summary>
        public static string[,] arrayUnits1st =
        {
            { "Acceleration", "ACCELERATION" },
            { "Area", "AREA" },
            { "Currency", "CURRENCY" },
            { "Electrical", "ELECTRICAL" },
            { "Energy", "ENERGY" },
            { "Enthalpy", "ENTHALPY" },
            { "Entropy", "ENTROPY" },
            { "Force", "FORCE" },
            { "Frequency", "FREQUENCY" },
            { "Humidity", "HUMIDITY" },
            { "Length", "LENGTH" },
            { "Light", "LIGHT" },
            { "Mass", "MASS" },
            { "Mass Flow", "MASSFLOW" },
            { "Power", "POWER" },
            { "Pressure", "PRESSURE" },
            { "Temperature", "TEMPERATURE" },
            { "Time", "TIME" },
            { "Torque", "TORQUE" },
            { "Velocity", "VELOCITY" },
            { "Volume", "VOLUME" },
            { "Volumetric Flow", "VOLUMETRICFLOW" },
            { "Other", "OTHER" },
        };

        /// <summary>
        /// Each row is five strings read by index: column 0 is matched against a name by
        /// GetUnitsNextID, column 2 is compared as text by FindUnits and parsed by int.Parse in
        /// GetUnitsNextID, column 3 is skipped on "1" by both searches, and column 4 gates revision
        /// 14. In every row here column 3 is "0", so no row is currently skipped as a sub-group.
        /// The rows with "0" in column 4 are exactly the units numbered 236 to 254, and those are
        /// the ones revision 14 lookups pass over. Within a group the row order, not the unit
        /// number, decides where the fallback walk goes next.
        /// </summary>
        public static string[,] arrayUnits2nd =
        {
            { "meters-per-second-per-second", "ACCELERATION", "166", "0", "1" },
            { "square-meters", "AREA", "0", "0", "1" },
            { "square-feet", "AREA", "1", "0", "1" },
            { "square-inches", "AREA", "115", "0", "1" },
            { "square-centimeters", "AREA", "116", "0", "1" },
            { "currency1", "CURRENCY", "105", "0", "1" },
            { "currency2", "CURRENCY", "106", "0", "1" },
            { "currency3", "CURRENCY", "107", "0", "1" },
            { "currency4", "CURRENCY", "108", "0", "1" },
            { "currency5", "CURRENCY", "109", "0", "1" },
            { "currency6", "CURRENCY", "110", "0", "1" },
            { "currency7", "CURRENCY", "111", "0", "1" },
            { "currency8", "CURRENCY", "112", "0", "1" },
            { "currency9", "CURRENCY", "113", "0", "1" },
            { "currency10", "CURRENCY", "114", "0", "1" },
            { "milliamperes", "ELECTRICAL", "2", "0", "1" },
            { "amperes", "ELECTRICAL", "3", "0", "1" },
            { "ohms", "ELECTRICAL", "4", "0", "1" },
            { "volts", "ELECTRICAL", "5", "0", "1" },
            { "kilovolts", "ELECTRICAL", "6", "0", "1" },
            { "megavolts", "ELECTRICAL", "7", "0", "1" },
            { "volt-amperes", "ELECTRICAL", "8", "0", "1" },
            { "kilovolt-amperes", "ELECTRICAL", "9", "0", "1" },
            { "megavolt-amperes", "ELECTRICAL", "10", "0", "1" },
            { "volt-amperes-reactive", "ELECTRICAL", "11", "0", "1" },
            { "kilovolt-amperes-reactive", "ELECTRICAL", "12", "0", "1" },
            { "megavolt-amperes-reactive", "ELECTRICAL", "13", "0", "1" },
            { "degrees-phase", "ELECTRICAL", "14", "0", "1" },
            { "power-factor", "ELECTRICAL", "15", "0", "1" },
            { "kilohms", "ELECTRICAL", "122", "0", "1" },
            { "megohms", "ELECTRICAL", "123", "0", "1" },
            { "millivolts", "ELECTRICAL", "124", "0", "1" },
            { "milliohms", "ELECTRICAL", "145", "0", "1" },
            { "amperes-per-meter", "ELECTRICAL", "167", "0", "1" },
            { "amperes-per-square-meter", "ELECTRICAL", "168", "0", "1" },
            { "ampere-square-meters", "ELECTRICAL", "169", "0", "1" },
            { "farads", "ELECTRICAL", "170", "0", "1" },
            { "henrys", "ELECTRICAL", "171", "0", "1" },
            { "ohm-meters", "ELECTRICAL", "172", "0", "1" },
            { "siemens", "ELECTRICAL", "173", "0", "1" },
            { "siemens-per-meter", "ELECTRICAL", "174", "0", "1" },
            { "teslas", "ELECTRICAL", "175", "0", "1" },
            { "volts-per-degree-kelvin", "ELECTRICAL", "176", "0", "1" },
            { "volts-per-meter", "ELECTRICAL", "177", "0", "1" },
            { "webers", "ELECTRICAL", "178", "0", "1" },
            { "micro-siemens", "ELECTRICAL", "190", "0", "1" },
            { "decibels", "ELECTRICAL", "199", "0", "1" },
            { "decibels-millivolt", "ELECTRICAL", "200", "0", "1" },
            { "decibels-volt", "ELECTRICAL", "201", "0", "1" },
            { "millisiemens", "ELECTRICAL", "202", "0", "1" },
            { "ohm-meter-squared-per-meter", "ELECTRICAL", "237", "0", "0" },
            { "ampere-seconds", "ELECTRICAL", "238", "0", "0" },
            { "volt-ampere-hours", "ELECTRICAL", "239", "0", "0" },
            { "kilovolt-ampere-hours", "ELECTRICAL", "240", "0", "0" },
            { "megavolt-ampere-hours", "ELECTRICAL", "241", "0", "0" },
            { "volt-ampere-hours-reactive", "ELECTRICAL", "242", "0", "0" },
            { "kilovolt-ampere-hours-reactive", "ELECTRICAL", "243", "0", "0" },
            { "megavolt-ampere-hours-reactive", "ELECTRICAL", "244", "0", "0" },
            { "volt-square-hours", "ELECTRICAL", "245", "0", "0" },
            { "ampere-square-hours", "ELECTRICAL", "246", "0", "0" },
            { "joules", "ENERGY", "16", "0", "1" },
            { "kilojoules", "ENERGY", "17", "0", "1" },
            { "watt-hours", "ENERGY", "18", "0", "1" },
            { "kilowatt-hours", "ENERGY", "19", "0", "1" },
            { "btus", "ENERGY", "20", "0", "1" },
            { "therms", "ENERGY", "21", "0", "1" },
            { "ton-hours", "ENERGY", "22", "0", "1" },
            { "megajoules", "ENERGY", "126", "0", "1" },
            { "megawatt-hours", "ENERGY", "146", "0", "1" },
            { "kilo-btus", "ENERGY", "147", "0", "1" },
            { "mega-btus", "ENERGY", "148", "0", "1" },
            { "watt-hours-reactive", "ENERGY", "203", "0", "1" },
            { "kilowatt-hours-reactive", "ENERGY", "204", "0", "1" },
            { "megawatt-hours-reactive", "ENERGY", "205", "0", "1" },
            { "joule-per-hours", "ENERGY", "247", "0", "0" },
            { "watt-hours-per-cubic-meter", "ENERGY", "250", "0", "0" },
            { "joules-per-cubic-meter", "ENERGY", "251", "0", "0" },
            { "joules-per-kilogram-dry-air", "ENTHALPY", "23", "0", "1" },
            { "btus-per-pound-dry-air", "ENTHALPY", "24", "0", "1" },
            { "btus-per-pound", "ENTHALPY", "117", "0", "1" },
            { "kilojoules-per-kilogram", "ENTHALPY", "125", "0", "1" },
            { "kilojoules-per-kilogram-dry-air", "ENTHALPY", "149", "0", "1" },
            { "megajoules-per-kilogram-dry-air", "ENTHALPY", "150", "0", "1" },
            { "joules-per-degree-kelvin", "ENTROPY", "127", "0", "1" },
            { "joules-per-kilogram-degree-kelvin", "ENTROPY", "128", "0", "1" },
            { "kilojoules-per-degree-kelvin", "ENTROPY", "151", "0", "1" },
            { "megajoules-per-degree-kelvin", "ENTROPY", "152", "0", "1" },
            { "newton", "FORCE", "153", "0", "1" },
            { "cycles-per-hour", "FREQUENCY", "25", "0", "1" },
            { "cycles-per-minute", "FREQUENCY", "26", "0", "1" },
            { "hertz", "FREQUENCY", "27", "0", "1" },
            { "kilohertz", "FREQUENCY", "129", "0", "1" },
            { "megahertz", "FREQUENCY", "130", "0", "1" },
            { "per-hour", "FREQUENCY", "131", "0", "1" },
            { "per-minute", "FREQUENCY", "100", "0", "1" },
            { "per-second", "FREQUENCY", "101", "0", "1" },
            { "grams-of-water-per-kilogram-dry-air", "HUMIDITY", "28", "0", "1" },
            { "percent-relative-humidity", "HUMIDITY", "29", "0", "1" },
            { "millimeters", "LENGTH", "30", "0", "1" },
            { "meters", "LENGTH", "31", "0", "1" },
            { "inches", "LENGTH", "32", "0", "1" },
            { "feet", "LENGTH", "33", "0", "1" },
            { "centimeters", "LENGTH", "118", "0", "1" },
            { "kilometers", "LENGTH", "193", "0", "1" },
            { "micrometers", "LENGTH", "194", "0", "1" },
            { "watts-per-square-foot", "LIGHT", "34", "0", "1" },
            { "watts-per-square-meter", "LIGHT", "35", "0", "1" },
            { "lumens", "LIGHT", "36", "0", "1" },
            { "luxes", "LIGHT", "37", "0", "1" },
            { "foot-candles", "LIGHT", "38", "0", "1" },
            { "candelas", "LIGHT", "179", "0", "1" },
            { "candelas-per-square-meter", "LIGHT", "180", "0", "1" },
            { "kilowatt-hours-per-square-meter", "LIGHT", "137", "0", "1" },
            { "kilowatt-hours-per-square-foot", "LIGHT", "138", "0", "1" },
            { "megajoules-per-square-meter", "LIGHT", "139", "0", "1" },
            { "megajoules-per-square-foot", "LIGHT", "140", "0", "1" },
            { "kilograms", "MASS", "39", "0", "1" },
            { "pounds-mass", "MASS", "40", "0", "1" },
            { "tons", "MASS", "41", "0", "1" },
            { "grams", "MASS", "195", "0", "1" },
            { "milligrams", "MASS", "196", "0", "1" },
            { "kilograms-per-second", "MASSFLOW", "42", "0", "1" },
            { "kilograms-per-minute", "MASSFLOW", "43", "0", "1" },
            { "kilograms-per-hour", "MASSFLOW", "44", "0", "1" },
            { "pounds-mass-per-minute", "MASSFLOW", "45", "0", "1" },
            { "pounds-mass-per-hour", "MASSFLOW", "46", "0", "1" },
            { "pounds-mass-per-second", "MASSFLOW", "119", "0", "1" },
            { "grams-per-second", "MASSFLOW", "154", "0", "1" },
            { "grams-per-minute", "MASSFLOW", "155", "0", "1" },
            { "tons-per-hour", "MASSFLOW", "156", "0", "1" },
            { "watts", "POWER", "47", "0", "1" },
            { "kilowatts", "POWER", "48", "0", "1" },
            { "megawatts", "POWER", "49", "0", "1" },
            { "btus-per-hour", "POWER", "50", "0", "1" },
            { "horsepower", "POWER", "51", "0", "1" },
            { "tons-refrigeration", "POWER", "52", "0", "1" },
            { "milliwatts", "POWER", "132", "0", "1" },
            { "kilo-btus-per-hour", "POWER", "157", "0", "1" },
            { "pascals", "PRESSURE", "53", "0", "1" },
            { "kilopascals", "PRESSURE", "54", "0", "1" },
            { "bars", "PRESSURE", "55", "0", "1" },
            { "pounds-force-per-square-inch", "PRESSURE", "56", "0", "1" },
            { "centimeters-of-water", "PRESSURE", "57", "0", "1" },
            { "inches-of-water", "PRESSURE", "58", "0", "1" },
            { "millimeters-of-mercury", "PRESSURE", "59", "0", "1" },
            { "centimeters-of-mercury", "PRESSURE", "60", "0", "1" },
            { "inches-of-mercury", "PRESSURE", "61", "0", "1" },
            { "hectopascals", "PRESSURE", "133", "0", "1" },
            { "millibars", "PRESSURE", "134", "0", "1" },
            { "millimeters-of-water", "PRESSURE", "206", "0", "1" },
            { "degrees-celsius", "TEMPERATURE", "62", "0", "1" },
            { "degrees-kelvin", "TEMPERATURE", "63", "0", "1" },
            { "degrees-fahrenheit", "TEMPERATURE", "64", "0", "1" },
            { "degree-days-celsius", "TEMPERATURE", "65", "0", "1" },
            { "degree-days-fahrenheit", "TEMPERATURE", "66", "0", "1" },
            { "degrees-celsius-per-hour", "TEMPERATURE", "91", "0", "1" },
            { "degrees-celsius-per-minute", "TEMPERATURE", "92", "0", "1" },
            { "degrees-fahrenheit-per-hour", "TEMPERATURE", "93", "0", "1" },
            { "degrees-fahrenheit-per-minute", "TEMPERATURE", "94", "0", "1" },
            { "delta-degrees-fahrenheit", "TEMPERATURE", "120", "0", "1" },
            { "delta-degrees-kelvin", "TEMPERATURE", "121", "0", "1" },
            { "degrees-kelvin-per-hour", "TEMPERATURE", "181", "0", "1" },
            { "degrees-kelvin-per-minute", "TEMPERATURE", "182", "0", "1" },
            { "minutes-per-degree-kelvin", "TEMPERATURE", "236", "0", "0" },
            { "years", "TIME", "67", "0", "1" },
            { "months", "TIME", "68", "0", "1" },
            { "weeks", "TIME", "69", "0", "1" },
            { "days", "TIME", "70", "0", "1" },
            { "hours", "TIME", "71", "0", "1" },
            { "minutes", "TIME", "72", "0", "1" },
            { "seconds", "TIME", "73", "0", "1" },
            { "hundredths-seconds", "TIME", "158", "0", "1" },
            { "milliseconds", "TIME", "159", "0", "1" },
            { "newton-meters", "TORQUE", "160", "0", "1" },
            { "meters-per-second", "VELOCITY", "74", "0", "1" },
            { "kilometers-per-hour", "VELOCITY", "75", "0", "1" },
            { "feet-per-second", "VELOCITY", "76", "0", "1" },
            { "feet-per-minute", "VELOCITY", "77", "0", "1" },
            { "miles-per-hour", "VELOCITY", "78", "0", "1" },
            { "millimeters-per-second", "VELOCITY", "161", "0", "1" },
            { "millimeters-per-minute", "VELOCITY", "162", "0", "1" },
            { "meters-per-minute", "VELOCITY", "163", "0", "1" },
            { "meters-per-hour", "VELOCITY", "164", "0", "1" },
            { "cubic-feet", "VOLUME", "79", "0", "1" },
            { "cubic-meters", "VOLUME", "80", "0", "1" },
            { "imperial-gallons", "VOLUME", "81", "0", "1" },
            { "liters", "VOLUME", "82", "0", "1" },
            { "us-gallons", "VOLUME", "83", "0", "1" },
            { "milliliters", "VOLUME", "197", "0", "1" },
            { "cubic-feet-per-minute", "VOLUMETRICFLOW", "84", "0", "1" },
            { "cubic-meters-per-second", "VOLUMETRICFLOW", "85", "0", "1" },
            { "imperial-gallons-per-minute", "VOLUMETRICFLOW", "86", "0", "1" },
            { "liters-per-second", "VOLUMETRICFLOW", "87", "0", "1" },
            { "liters-per-minute", "VOLUMETRICFLOW", "88", "0", "1" },
            { "us-gallons-per-minute", "VOLUMETRICFLOW", "89", "0", "1" },
            { "cubic-meters-per-hour", "VOLUMETRICFLOW", "135", "0", "1" },
            { "liters-per-hour", "VOLUMETRICFLOW", "136", "0", "1" },
            { "cubic-feet-per-second", "VOLUMETRICFLOW", "142", "0", "1" },
            { "cubic-meters-per-minute", "VOLUMETRICFLOW", "165", "0", "1" },
            { "cubic-feet-per-hour", "VOLUMETRICFLOW", "191", "0", "1" },
            { "us-gallons-per-hour", "VOLUMETRICFLOW", "192", "0", "1" },
            { "milliliters-per-second", "VOLUMETRICFLOW", "198", "0", "1" },
            { "cubic-feet-per-day", "VOLUMETRICFLOW", "248", "0", "0" },
            { "cubic-meters-per-day", "VOLUMETRICFLOW", "249", "0", "0" },
            { "million-standard-cubic-feet-per-minute", "VOLUMETRICFLOW", "254", "0", "0" },
            { "degrees-angular", "OTHER", "90", "0", "1" },
            { "no-units", "OTHER", "95", "0", "1" },
            { "parts-per-million", "OTHER", "96", "0", "1" },
            { "parts-per-billion", "OTHER", "97", "0", "1" },
            { "percent", "OTHER", "98", "0", "1" },
            { "percent-per-second", "OTHER", "99", "0", "1" },
            { "psi-per-degree-fahrenheit", "OTHER", "102", "0", "1" },
            { "radians", "OTHER", "103", "0", "1" },
            { "revolutions-per-minute", "OTHER", "104", "0", "1" },
            { "watts-per-square-meter-degree-kelvin", "OTHER", "141", "0", "1" },
            { "percent-obscuration-per-foot", "OTHER", "143", "0", "1" },
            { "percent-obscuration-per-meter", "OTHER", "144", "0", "1" },
            { "joule-seconds", "OTHER", "183", "0", "1" },
            { "radians-per-second", "OTHER", "184", "0", "1" },
            { "square-meters-per-newton", "OTHER", "185", "0", "1" },
            { "kilograms-per-cubic-meter", "OTHER", "186", "0", "1" },
            { "newton-seconds", "OTHER", "187", "0", "1" },
            { "newtons-per-meter", "OTHER", "188", "0", "1" },
            { "watts-per-meter-per-degree-kelvin", "OTHER", "189", "0", "1" },
            { "per-mille", "OTHER", "207", "0", "1" },
            { "grams-per-gram", "OTHER", "208", "0", "1" },
            { "kilograms-per-kilogram", "OTHER", "209", "0", "1" },
            { "grams-per-kilogram", "OTHER", "210", "0", "1" },
            { "milligrams-per-gram", "OTHER", "211", "0", "1" },
            { "milligrams-per-kilogram", "OTHER", "212", "0", "1" },
            { "grams-per-milliliter", "OTHER", "213", "0", "1" },
            { "grams-per-liter", "OTHER", "214", "0", "1" },
            { "milligrams-per-liter", "OTHER", "215", "0", "1" },
            { "micrograms-per-liter", "OTHER", "216", "0", "1" },
            { "grams-per-cubic-meter", "OTHER", "217", "0", "1" },
            { "milligrams-per-cubic-meter", "OTHER", "218", "0", "1" },
            { "micrograms-per-cubic-meter", "OTHER", "219", "0", "1" },
            { "nanograms-per-cubic-meter", "OTHER", "220", "0", "1" },
            { "grams-per-cubic-centimeter", "OTHER", "221", "0", "1" },
            { "becquerels", "OTHER", "222", "0", "1" },
            { "kilobecquerels", "OTHER", "223", "0", "1" },
            { "megabecquerels", "OTHER", "224", "0", "1" },
            { "gray", "OTHER", "225", "0", "1" },
            { "milligray", "OTHER", "226", "0", "1" },
            { "microgray", "OTHER", "227", "0", "1" },
            { "sieverts", "OTHER", "228", "0", "1" },
            { "millisieverts", "OTHER", "229", "0", "1" },
            { "microsieverts", "OTHER", "230", "0", "1" },
            { "microsieverts-per-hour", "OTHER", "231", "0", "1" },
            { "decibels-a", "OTHER", "232", "0", "1" },
            { "nephelometric-turbidity-unit", "OTHER", "233", "0", "1" },
            { "pH", "OTHER", "234", "0", "1" },
            { "grams-per-square-meter", "OTHER", "235", "0", "1" },
            { "mole-percent", "OTHER", "252", "0", "0" },
            { "pascal-seconds", "OTHER", "253", "0", "0" },
        };

        /// <summary>
        /// Starts with zero rows of four columns, so its GetLength(0) is 0 and any loop over it
        /// runs no times.
        /// </summary>
        public static string[,] arrayUnits3rd = new string[0, 4];

        /// <summary>
        /// The unit's name, or an empty string for a number that is no unit.
        /// </summary>
        public static string GetUnitsName(int units)
        {
            // Goes through FindUnits, so a sub-group row never supplies a name and the first row
            // carrying the number wins; for example, 62 finds the row "degrees-celsius".
            int row = FindUnits(units);
            // A negative row means no unit row carries the number, as for 300 or -1, and yields an
            // empty string rather than an exception.
            return row < 0 ? string.Empty : arrayUnits2nd[row, 0];
        }

        /// <summary>
        /// True when protocol revision 14 knows the unit.
        /// </summary>
        public static bool GetUnitsUseR14(int units)
        {
            // Uses the same row search as GetUnitsName, so an unknown number counts as not known
            // to revision 14.
            int row = FindUnits(units);
            // The && stops before indexing when row is -1. For example, 62 gives true from its "1"
            // flag, and 238 (ampere-seconds) gives false from its "0".
            return row >= 0 && arrayUnits2nd[row, 4] == "1";
        }

        /// <summary>
        /// True when the unit is one of the protocol revision's (0: revision 14, else 16).
        /// </summary>
        public static bool SupportsUnitsValue(uint protocolRevision, int units)
        {
            // An unknown number is false for every revision. A known one is true for any revision
            // other than PR14, and under PR14 only when its column 4 flag is "1". For example, 238
            // is false under PR14 and true otherwise, while 62 is true under both. The enum member
            // is cast to uint so it can be compared with the uint parameter.
            return FindUnits(units) >= 0 && (protocolRevision != (uint)PROTOCOLREVISION.PR14 || GetUnitsUseR14(units));
        }

        /// <summary>
        /// The number of the unit named name; where the revision does not know it, the number of
        /// the next unit in the menu's order that it knows. 95 (no-units) for an unknown name.
        /// </summary>
        public static int GetUnitsNextID(string name, PROTOCOLREVISION revision)
        {
            // The row count is the table's first dimension; it bounds both the name search and the
            // length of the wrap-around walk.
            int count = arrayUnits2nd.GetLength(0);
            for (int row = 0; row < count; row++)
            {
                // The != operator compares ordinally and case-sensitively, so the name must match
                // exactly; "ph" does not find "pH".
                if (arrayUnits2nd[row, 0] != name)
                {
                    // A non-matching row is passed over. If a matching row's walk ends without a
                    // return, the outer loop goes on looking for another row with the same name.
                    continue;
                }
                // The walk starts at the matched row itself (step 0), so a unit the revision knows
                // is returned unchanged. It visits each row at most once before giving up.
                for (int step = 0; step < count; step++)
                {
                    // The modulo wraps past the last row to the first. For example,
                    // "pascal-seconds" is the last row and is flagged "0"; under PR14, step 1
                    // gives row 0 and returns 166 (meters-per-second-per-second).
                    int next = (row + step) % count;
                    // A row qualifies when it is not a sub-group and, under PR14 only, carries the
                    // revision 14 flag. For example, under PR14 "ampere-seconds" (238) steps over
                    // the rows for 239 to 246, all flagged "0", and stops at "joules", returning
                    // 16.
                    if (arrayUnits2nd[next, 3] != "1" && (revision != PROTOCOLREVISION.PR14 || arrayUnits2nd[next, 4] == "1"))
                    {
                        // int.Parse throws on a number column that is not an integer; every row
                        // here holds plain digits.
                        return int.Parse(arrayUnits2nd[next, 2]);
                    }
                }
            }
            // Reached when no row has the name, or when every walk from a matching row finds no
            // qualifying row; 95 is the number of the "no-units" row.
            return 95;
        }

        /// <summary>
        /// Returns the index of the first non-sub-group row of arrayUnits2nd whose number column
        /// equals units as text, or -1. Each call scans from the top, so its cost grows with the
        /// table.
        /// </summary>
        private static int FindUnits(int units)
        {
            // Turning the int into text lets it be compared with the string column directly; for
            // example, 0 becomes "0" and finds "square-meters".
            string number = units.ToString();
            for (int row = 0; row < arrayUnits2nd.GetLength(0); row++)
            {
                // A sub-group row is skipped even when its number matches, so it never counts as a
                // unit.
                if (arrayUnits2nd[row, 3] != "1" && arrayUnits2nd[row, 2] == number)
                {
                    return row;
                }
            }
            // -1 is the not-found value that GetUnitsName tests with row < 0 and GetUnitsUseR14
            // tests with row >= 0.
            return -1;
        }
    }
}
