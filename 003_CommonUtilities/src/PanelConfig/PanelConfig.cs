/*
 * Turns panel configuration objects read from the web service into flat OG* objects for the UI:
 * card formats, EOL supervision, holidays, schedules, readers, access readers, badges and
 * cardholders. Each constructor reads its source object and lookup tables in WSPanelConfig.
 * Several also read or change OGPanelConfig, so build order matters: holidays before schedules,
 * door readers before access readers, and access levels and cardholders before badges. OGHoliday
 * hands out sequential indexes from the shared HolidayGroupCount counter, and schedules use those
 * indexes. Comparer subclasses turn objects into integer sort keys, and BackgroundProcessable
 * supplies progress and cancel callbacks that do nothing by default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUtilities.AcsWebservices;
using CommonUtilities.Resources;
using log4net;

namespace CommonUtilities.PanelConfig
{
    #region Card Format

    public class OGCardFormat : OGObject
    {
        public string name;
        public int bitLength;
        public int cardNumStart;
        public int cardNumLen;

        // if the length of the card number is more than 64, then cardnum length becomes 64.
        // orig length helps us just to display the original length in Flex UI card number box lable,
        // rather than hardcoded 64 bits, original card length will be displayed.
        public int cardNumLenOrig;

        public int facilityStart;
        public int facilityLen;
        public int facilityCode;
        public int issueStart;
        public int issueLen;
        public int oddParStart;
        public int oddParLen;
        public int oddParPos;
        public int evenParStart;
        public int evenParLen;
        public int evenParPos;

        public bool dropParity;

        /// <summary>
        /// Maps formatField1 to the card number, formatField2 to the facility code, formatField3 to
        /// the issue code, parity1 to even parity and parity2 to odd parity.
        /// </summary>
        public OGCardFormat(CardFormat fmt, WSPanelConfig conf)
        {
            ID = fmt.id;

            name = fmt.name;
            // A format with no name and an ID from 1 to 7 gets a predefined display name, so ID 3
            // shows the PREDEFINED_CARD_FORMATS_26_WIEGAND_F200 text. IDs of 0 or below reach the
            // default case and keep an empty name.
            if (String.IsNullOrEmpty(name) && ID < 8 && ID != null)
            {
                switch (ID)
                {
                    case 1:
                        name = FlexUI.PREDEFINED_CARD_FORMATS_32_RAW;
                        break;
                    case 2:
                        name = FlexUI.PREDEFINED_CARD_FORMATS_4002;
                        break;
                    case 3:
                        name = FlexUI.PREDEFINED_CARD_FORMATS_26_WIEGAND_F200;
                        break;
                    case 4:
                        name = FlexUI.PREDEFINED_CARD_FORMATS_37_F40;
                        break;
                    case 5:
                        name = FlexUI.PREDEFINED_CARD_FORMATS_37_F50;
                        break;
                    case 6:
                        name = FlexUI.PREDEFINED_CARD_FORMATS_37_F60;
                        break;
                    case 7:
                        name = FlexUI.PREDEFINED_CARD_FORMATS_26_RAW;
                        break;
                    default:
                        name = "";
                        break;
                }
            }

            bitLength = fmt.bitLength;
            cardNumStart = fmt.formatField1.start;
            cardNumLen = fmt.formatField1.length;
            cardNumLenOrig = cardNumLen;

            if (cardNumLen >= 64)
            {
                cardNumLen = 64;
            }
            facilityStart = fmt.formatField2.start;
            facilityLen = fmt.formatField2.length;
            facilityCode = (int) fmt.formatField2.value;
            issueStart = fmt.formatField3.start;
            issueLen = fmt.formatField3.length;

            evenParLen = fmt.parity1.length;
            evenParStart = fmt.parity1.start;
            evenParPos = fmt.parity1.bitLocation;
            oddParLen = fmt.parity2.length;
            oddParStart = fmt.parity2.start;
            oddParPos = fmt.parity2.bitLocation;

            // dropParity becomes true when a parity block sits outside the standard layout. Even
            // parity must start at bit 1 with its bit at position 0. Odd parity must end just
            // before the last bit, with its bit at the last position. For a 26-bit format with 12
            // odd-parity bits, the start must be 26-12-1 = 13 and the position 25. A parity block
            // of length 0 is never checked.
            dropParity = false;
            if (evenParLen > 0)
            {
                if (evenParStart != 1 ||
                    evenParPos != 0)
                {
                    dropParity = true;
                }
            }
            if (oddParLen > 0)
            {
                if (oddParStart != bitLength - oddParLen - 1 ||
                    oddParPos != bitLength - 1)
                {
                    dropParity = true;
                }
            }

            // +1 is important from the proces:
            // The length should be the total length of card number, parity and bit
            if (oddParLen > 0) oddParLen += 1;
            if (evenParLen > 0) evenParLen += 1;
        }
    }

    #endregion

    #region EOL

    /// <summary>
    /// Describes one EOL input configuration. The low bit of the index selects normally open or
    /// closed, and indexes of 2 or more also get the supervision ranges for the panel's EOL type.
    /// </summary>
    public class OGEOLConfig : OGObject
    {
        public int[] lower;
        public int[] higher;

        public bool normallyOpen;
        public bool notSupportedWarning;
        public bool notSupportedError;

        public int stdRedirect;

        /// <summary>
        /// Returns the localized label for a supervision type, or an empty string for any value not
        /// listed.
        /// </summary>
        public static String TP_EOLName(TPSupervision s)
        {
            switch (s)
            {
                case TPSupervision.e_Dual1K:
                    return FlexUI.SECURITY_PAGE_OPTION_1K_DUAL;
                case TPSupervision.e_SingleSer1K:
                    return FlexUI.SECURITY_PAGE_OPTION_1K_SINGLE_SERIES;
                case TPSupervision.e_SinglePar1K:
                    return FlexUI.SECURITY_PAGE_OPTION_1K_SINGLE_PARALLEL;
                case TPSupervision.e_Dual4K7:
                    return FlexUI.SECURITY_PAGE_OPTION_4K7_DUAL;
                case TPSupervision.e_SingleSer4K7:
                    return FlexUI.SECURITY_PAGE_OPTION_4K7_SINGLE_SERIES;
                case TPSupervision.e_SinglePar4K7:
                    return FlexUI.SECURITY_PAGE_OPTION_4K7_SINGLE_PARALLEL;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Ascending boundaries. FillRanges takes three consecutive entries from one of these
        /// tables to build two adjacent ranges.
        /// </summary>
        private readonly int[] superv1K = { 0, 725, 1275, 2280 };
        private readonly int[] superv4K7 = { 0, 4175, 4975, 9700 };

        /// <summary>
        /// With i set to 0 or 1, lower becomes [table[i], table[i+1]] and higher becomes
        /// [table[i+1], table[i+2]], or Int32.MaxValue when endAtInfinity is set. For superv1K with
        /// both flags false: lower {725,1275}, higher {1275,2280}. With startAtZero set: lower
        /// {0,725}, higher {725,1275}.
        /// </summary>
        private void FillRanges(int[] table, bool startAtZero, bool endAtInfinity)
        {
            int i = startAtZero ? 0 : 1;
            lower = new[] { table[i], table[1 + i] };
            higher = new[] { table[1 + i], endAtInfinity ? Int32.MaxValue : table[2 + i] };
        }

        /// <summary>
        /// For a type not listed, lower and higher stay null and no flag is set. Only Dual1K and
        /// Dual4K7 override stdRedirect; the single series and single parallel types keep the value
        /// from the constructor and set a warning or an error flag instead.
        /// </summary>
        private void FillFields(TPSupervision type)
        {
            switch (type)
            {
                case TPSupervision.e_Dual1K:
                    FillRanges(superv1K, false, false);
                    // Reads normallyOpen, so the constructor must set it before calling
                    // FillFields.
                    stdRedirect = normallyOpen ? 2 : 3;
                    break;
                case TPSupervision.e_SingleSer1K:
                    FillRanges(superv1K, false, true);
                    notSupportedWarning = true;
                    break;
                case TPSupervision.e_SinglePar1K:
                    FillRanges(superv1K, true, false);
                    notSupportedError = true;
                    break;
                case TPSupervision.e_Dual4K7:
                    FillRanges(superv4K7, false, false);
                    stdRedirect = -1;
                    break;
                case TPSupervision.e_SingleSer4K7:
                    FillRanges(superv4K7, false, true);
                    notSupportedError = true;
                    break;
                case TPSupervision.e_SinglePar4K7:
                    FillRanges(superv4K7, true, false);
                    notSupportedWarning = true;
                    break;
            }
        }

        /// <summary>
        /// The supervision type is read from conf for every index, but it is applied only when i
        /// &gt;= 2. Example: i = 3 gives stdRedirect 1 and normallyOpen false, then Dual1K raises
        /// stdRedirect to 3. For i of 0 or 1, lower and higher stay null.
        /// </summary>
        public OGEOLConfig(int i, WSPanelConfig conf)
        {
            var type = (TPSupervision)conf.EOL.supervisedEolType;
            stdRedirect = i & 1;
            normallyOpen = (i & 1) == 0 ? true : false;

            if (i >= 2)
            {
                FillFields(type);
            }
            ID = i;
        }
    }

    #endregion

    #region Holiday

    /// <summary>
    /// One holiday occurrence. It is either a fixed day and month, or a rule such as "second Monday
    /// of March" encoded in a day value of 32 or more and resolved for a given year.
    /// </summary>
    public class OGHolidayRange
    {
        /// <summary>
        /// The order matters: value / 2 + 1 is the occurrence number, and odd values count back
        /// from the end of the month. The constructor decodes the rule this way.
        /// </summary>
        public enum HolidayRule { HR_1st, HR_1st_last, HR_2nd, HR_2nd_last, HR_3rd, HR_3rd_last, HR_4th, HR_4th_last };

        public DateTime date;
        public int duration;
        public bool isRepeated;

        /// <summary>
        /// The name properties return text only for rule-based holidays and an empty string for
        /// fixed dates.
        /// </summary>
        public bool isCustom { get { return customMonth > 0; } }
        public string ruleName { get { return isCustom ? RuleName(holidayRule) : String.Empty; } }
        public string dayName { get { return isCustom ? DayName(dayOfWeek) : String.Empty; } }
        public string monthName { get { return isCustom ? MonthName(customMonth) : String.Empty; } }

        private int customMonth;
        private HolidayRule holidayRule;
        private DayOfWeek dayOfWeek;

        public static bool isSourceCustom(Holiday h)
        {
            return (h.day >= 32);
        }

        /// <summary>
        /// Starts at the 1st, or at the last day when reverse is set, and steps one day at a time
        /// within the month, counting days that match wd. Returns the nth match, or
        /// DateTime.MinValue if the month has fewer than nth matches.
        /// </summary>
        private DateTime FindNthInMonth(int year, int month, DayOfWeek wd, int nth, bool reverse)
        {
            var day = new DateTime(year, month, 1);
            var n = 0;

            if (reverse)
            {
                day = day.AddMonths(1).AddDays(-1);
            }

            for (; day.Month == month; day = day.AddDays(reverse ? -1 : +1))
            {
                if (day.DayOfWeek == wd)
                {
                    ++n;
                    if (n == nth)
                    {
                        return day;
                    }
                }
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// For a rule, offset = day - 32 splits into rule = offset / 7 and weekday = offset % 7,
        /// using DayOfWeek numbering where 0 is Sunday. Example: day 47 gives offset 15, rule 2
        /// (HR_2nd) and Monday, so the date is the second Monday of h.month in computeForYear.
        /// Fixed dates ignore computeForYear.
        /// </summary>
        public OGHolidayRange(Holiday h, int computeForYear)
        {
            if (isSourceCustom(h))
            {
                var offset = h.day - 32;
                var wd = offset / 7;
                var dew = offset % 7;

                holidayRule = (HolidayRule)wd;
                dayOfWeek = (DayOfWeek)dew;
                customMonth = h.month;
                isRepeated = false;
                var nth = wd / 2 + 1;
                var reverse = ((wd & 1) == 1);
                date = FindNthInMonth(computeForYear, customMonth, dayOfWeek, nth, reverse);
            }
            else
            {
                customMonth = 0;
                int year;
                // Year 0 marks a holiday that repeats every year; it is placed in the current
                // year.
                if (h.year == 0) 
                {
                    year = DateTime.Today.Year; 
                    isRepeated = true;
                }
                else { year = h.year; isRepeated = false; }            
                date = new DateTime(year, h.month, h.day);
            }
            // The duration falls back to 1 day when it is not specified or is null.
            duration = (h.durationSpecified && h.duration != null) ? (int)h.duration : 1;
        }

        private String RuleName(HolidayRule rule)
        {
            switch (rule)
            {
                case HolidayRule.HR_1st:
                    return FlexUI.WEEK_FIRST;
                case HolidayRule.HR_1st_last:
                    return FlexUI.WEEK_LAST;
                case HolidayRule.HR_2nd:
                    return FlexUI.WEEK_SECOND;
                case HolidayRule.HR_2nd_last:
                    return FlexUI.WEEK_SECONDFROMLAST;
                case HolidayRule.HR_3rd:
                    return FlexUI.WEEK_THIRD;
                case HolidayRule.HR_3rd_last:
                    return FlexUI.WEEK_THIRDFROMLAST;
                case HolidayRule.HR_4th:
                    return FlexUI.WEEK_FOURTH;
                case HolidayRule.HR_4th_last:
                    return FlexUI.WEEK_FOURTHFROMLAST;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Maps months 1 to 12 to localized names; any other number gives an empty string.
        /// </summary>
        private String MonthName(int i)
        {
            switch (i)
            {
                case 1:
                    return FlexUI.MONTH_JANUARY;
                case 2:
                    return FlexUI.MONTH_FEBRUARY;
                case 3:
                    return FlexUI.MONTH_MARCH;
                case 4:
                    return FlexUI.MONTH_APRIL;
                case 5:
                    return FlexUI.MONTH_MAY;
                case 6:
                    return FlexUI.MONTH_JUNE;
                case 7:
                    return FlexUI.MONTH_JULY;
                case 8:
                    return FlexUI.MONTH_AUGUST;
                case 9:
                    return FlexUI.MONTH_SEPTEMBER;
                case 10:
                    return FlexUI.MONTH_OCTOBER;
                case 11:
                    return FlexUI.MONTH_NOVEMBER;
                case 12:
                    return FlexUI.MONTH_DECEMBER;
                default:
                    return String.Empty;
            }
        }

        private String DayName(DayOfWeek wd)
        {
            switch (wd)
            {
                case DayOfWeek.Sunday:
                    return FlexUI.DAY_SUNDAY;
                case DayOfWeek.Monday:
                    return FlexUI.DAY_MONDAY;
                case DayOfWeek.Tuesday:
                    return FlexUI.DAY_TUESDAY;
                case DayOfWeek.Wednesday:
                    return FlexUI.DAY_WEDNESDAY;
                case DayOfWeek.Thursday:
                    return FlexUI.DAY_THURSDAY;
                case DayOfWeek.Friday:
                    return FlexUI.DAY_FRIDAY;
                case DayOfWeek.Saturday:
                    return FlexUI.DAY_SATURDAY;
                default:
                    return String.Empty;
            }
        }
    }

    /// <summary>
    /// A named holiday group. Rule-based holidays in it are expanded into concrete dates for the
    /// coming years.
    /// </summary>
    public class OGHoliday : OGObject
    {
        public const int EXP_YEARS = 5;
        public String name;
        public List<OGHolidayRange> holidays;
        public int typeIndex;

        public OGHoliday(HolidayGroup hGrp, WSPanelConfig conf, OGPanelConfig ogconf)
        {
            holidays = new List<OGHolidayRange>();
            ID = hGrp.id;

            name = Trunc(hGrp.name, 64);
            // The post-increment hands each group the next free index, in construction order.
            // OGSchedule uses that index as a slot in its 8-entry holidays array.
            typeIndex = ogconf.HolidayGroupCount++;

            foreach (var h in hGrp.holidays)
            {
                // pull custom holidays
                if (OGHolidayRange.isSourceCustom(h))
                {
                    DateTime now = DateTime.Today;
                    int have = 0;

                    // Tries the current year and the next EXP_YEARS years, keeping only dates on
                    // or after today, and stops at 5 kept dates. If this year's date has already
                    // passed, years +1 to +5 are used. Otherwise years 0 to 4 are used and the
                    // loop breaks early.
                    for (int i = 0; i < EXP_YEARS + 1; ++i)
                    {
                        var expanded = new OGHolidayRange(h, now.Year + i);
                        if (expanded.date >= now)
                        {
                            holidays.Add(expanded);
                            ++have;
                        }

                        if (have == EXP_YEARS)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // can be added right away
                    holidays.Add(new OGHolidayRange(h, 0));
                }
            }
        }
    }

    #endregion

    #region Schedule

    /// <summary>
    /// Flattens a schedule into ranges, one per time slot of each group. Each range gets its own
    /// copy of that group's weekday and holiday flags.
    /// </summary>
    public class OGSchedule : OGObject
    {
        public String name;
        public List<OGSchedRange> Ranges;

        public OGSchedule(Schedule sched, WSPanelConfig conf, OGPanelConfig ogconf)
        {
            ID = sched.id;

            name = Trunc(sched.name, 64);

            // Empty names are replaced only for IDs 1 to 4. There is no default case, so other IDs
            // keep whatever Trunc returned.
            if (String.IsNullOrEmpty(name) && ID < 5 && ID != null)
            {
                switch (ID)
                {
                    case 1:
                        name = FlexUI.PREDEFINED_SCHEDULE_ALL_TIMES;
                        break;
                    case 2:
                        name = FlexUI.PREDEFINED_SCHEDULE_WEEKDAYS_8TO5;
                        break;
                    case 3:
                        name = FlexUI.PREDEFINED_SCHEDULE_WEEKDAYS_9TO6;
                        break;
                    case 4:
                        name = FlexUI.PREDEFINED_SCHEDULE_WEEKDAYS_7TO7;
                        break;
                }
            }

            Ranges = new List<OGSchedRange>();
            foreach (var row in sched.groups)
            {
                foreach (var ts in row.timeslots)
                {
                    var o = new OGSchedRange();
                    o.startHour = ts.start.hour;
                    o.startMinute = ts.start.minute;
                    o.endHour = ts.end.hour;
                    o.endMinute = ts.end.minute;

                    // Index 0 is Sunday and index 6 is Saturday, the same order as DayOfWeek.
                    o.weekdays = new bool[7];
                    o.weekdays[0] = row.appliesSunday != 0;
                    o.weekdays[1] = row.appliesMonday != 0;
                    o.weekdays[2] = row.appliesTuesday != 0;
                    o.weekdays[3] = row.appliesWednesday != 0;
                    o.weekdays[4] = row.appliesThursday != 0;
                    o.weekdays[5] = row.appliesFriday != 0;
                    o.weekdays[6] = row.appliesSaturday != 0;

                    // Indexed by OGHoliday.typeIndex. OG_Holidays must already be filled; a group
                    // ID missing from it is skipped without error.
                    o.holidays = new bool[8];

                    foreach (UInteger hgroup in row.holidayGroupIDs)
                    {
                        OGHoliday hoDay;
                        if (ogconf.OG_Holidays.TryGetValue(Convert.ToInt32(hgroup.integer), out hoDay))
                        {
                            o.holidays[hoDay.typeIndex] = true;
                        }
                    }
                    Ranges.Add(o);
                }
            }
        }
    }

    #endregion

    #region Reader

    /// <summary>
    /// One door access point. Every field is filled only when the point is enabled, so a disabled
    /// point keeps default values, including its ID.
    /// </summary>
    public class OGReader : OGObject
    {
        public bool baseboard;
        public bool CASI;
        public int panelID;
        public int serial;
        public int doorNum;
        public String name;

        public int accessMode;
        public int schedUnlockMode;
        public int schedID;

        public int strikeMode;
        public int strikeTime;
        public int strikeTimeExt;
        public int heldTime;
        public int heldTimeExt;
        public bool heldEnabled;
        public bool forcedEnabled;
        public int DCType;
        public bool REXEnabled;
        public int REXType;
        public bool REXDoesNotActStrike;

        public bool RTEnabled;
        public int RTType;

        public int AUXInpMode;
        public int AUXInpType;

        public int AUXOutMode;
        public int AUXOutTime;

        public OGAccReader inReader;
        public OGAccReader outReader;

        public OGReader(AccessPoint pnt, WSPanelConfig conf)
        {
            if (pnt.enabled != 0)
            {
                ID = pnt.device.devID;
                var brdID = pnt.device.parentID;

                // The parent board's device type decides the panel: type 54 marks a baseboard, and
                // a type 73 subcontroller is the panel itself. Any other board takes its own
                // parent as the panel.
                var typ = conf.DevDict[brdID].devType;
                baseboard = typ == 54;
                // subcontroller
                if (typ == 73)
                {
                    CASI = true;
                    panelID = brdID;
                }
                else
                {
                    CASI = false;
                    panelID = conf.DevDict[brdID].parentID;
                }
                serial = conf.IOBrdDict[pnt.device.parentID].serialNumber;

                name = pnt.device.devName;
                // The OGAccReader constructors fill these in later when they find this door in
                // OG_Readers.
                inReader = null; outReader = null;

                doorNum = pnt.position;

                accessMode = pnt.accessMode;
                schedUnlockMode = pnt.scheduledUnlockMode;
                schedID = pnt.scheduleID;

                strikeMode = pnt.doorStrikeMode;
                strikeTime = pnt.grantAccessTime;
                strikeTimeExt = pnt.extendedGrantAccessTime;

                DCType = pnt.doorCircuitType;
                heldEnabled = pnt.doorHeldOpenEnabled != 0;
                heldTime = pnt.doorHeldOpenTime;
                heldTimeExt = pnt.extendedDoorHeldOpenTime;
                forcedEnabled = pnt.doorForcedOpenEnabled != 0;

                REXEnabled = pnt.rexEnabled != 0;
                REXType = pnt.rexCircuitType;
                REXDoesNotActStrike = pnt.noStrikeOnRex;

                RTEnabled = pnt.tamperEnabled != 0;
                RTType = pnt.tamperCircuitType;

                AUXInpMode = pnt.auxInputMode;
                AUXInpType = pnt.auxCircuit;
                AUXOutMode = pnt.auxOutputMode;
                AUXOutTime = pnt.auxOutputRelayTime;
            }
        }
    }

    #endregion

    #region Access Reader

    /// <summary>
    /// A card reader on a door. Reader position 0 is the in-reader and any other position is the
    /// out-reader.
    /// </summary>
    public class OGAccReader : OGObject
    {
        public String name;

        public int defaultMode;
        public int scheduledMode;
        public int scheduleID;

        public int areaTo;
        public int areaFrom;
        public int APBMode;
        public bool outReader;
        public bool APBDropped;

        public OGAccReader(Reader rdr, WSPanelConfig conf, OGPanelConfig ogconf)
        {
            if (rdr.enabled != 0)
            {
                ID = rdr.device.devID;
                APBDropped = false;
                outReader = rdr.readerPos == 0 ? false : true;

                defaultMode = rdr.accessMethod;
                scheduledMode = rdr.scheduleMode;
                scheduleID = rdr.scheduleID;
                areaFrom = rdr.areaOut;
                areaTo = rdr.areaIn;
                APBMode = rdr.apbType;

                name = "";
                // Links this reader into its parent door's inReader or outReader and copies the
                // door name, adding " [Out]" for the out side. If the door is not in OG_Readers,
                // the name stays empty and no link is made.
                if (ogconf.OG_Readers.ContainsKey(rdr.device.parentID))
                {
                    name = ogconf.OG_Readers[rdr.device.parentID].name;
                    if (outReader)
                    {
                        name += " [Out]";
                        ogconf.OG_Readers[rdr.device.parentID].outReader = this;
                    }
                    else
                    {
                        ogconf.OG_Readers[rdr.device.parentID].inReader = this;
                    }
                }
            }
        }
    }

    #endregion

    #region Badge

    /// <summary>
    /// One card credential, resolved against the access levels and cardholders already present in
    /// OGPanelConfig.
    /// </summary>
    public class OGBadge : OGObject
    {
        public int personID;
        public String cardNumber;
        public uint issueCode;
        public int pin;

        public bool apbExempt;
        public bool extendedTimes;

        public String activeFrom;
        public String activeTo;

        public List<OGAccessLevel> accessLevels;
        private List<int> _accessLevelIDs;

        public OGBadge(Card c, WSPanelConfig conf, OGPanelConfig ogconf)
        {

            personID = c.credential.personId;
            cardNumber = c.cardNumber;
            pin = 0;
            // A pin that is missing or not numeric leaves pin at 0.
            int.TryParse(c.pin, out pin);
            extendedTimes = c.extendAccess != 0;
            issueCode = c.cardIssueLevel;

            activeFrom = c.credential.activeFrom;
            activeTo = c.credential.activeTo;
            apbExempt = (c.credential.apbExempt != 0);

            // Zero marks an unused slot among the eight access group slots. An ID appearing in two
            // slots is added twice.
            _accessLevelIDs = new List<int>();
            if (c.credential.accessGroup1 != 0) _accessLevelIDs.Add(c.credential.accessGroup1);
            if (c.credential.accessGroup2 != 0) _accessLevelIDs.Add(c.credential.accessGroup2);
            if (c.credential.accessGroup3 != 0) _accessLevelIDs.Add(c.credential.accessGroup3);
            if (c.credential.accessGroup4 != 0) _accessLevelIDs.Add(c.credential.accessGroup4);
            if (c.credential.accessGroup5 != 0) _accessLevelIDs.Add(c.credential.accessGroup5);
            if (c.credential.accessGroup6 != 0) _accessLevelIDs.Add(c.credential.accessGroup6);
            if (c.credential.accessGroup7 != 0) _accessLevelIDs.Add(c.credential.accessGroup7);
            if (c.credential.accessGroup8 != 0) _accessLevelIDs.Add(c.credential.accessGroup8);

            accessLevels = new List<OGAccessLevel>();

            foreach (var acl in _accessLevelIDs)
            {
                // Access level IDs not yet present in OG_AccLevels are dropped from the badge.
                if (ogconf.OG_AccLevels.ContainsKey(acl))
                {
                    accessLevels.Add(ogconf.OG_AccLevels[acl]);
                }
            }

            // Attaches the badge to its cardholder. If the cardholder has not been built yet, the
            // badge is attached to no one.
            if (ogconf.OG_Cardholders.ContainsKey(personID))
            {
                ogconf.OG_Cardholders[personID].AddBadgeData(this);
            }
        }
    }

    #endregion

    #region Cardholders

    /// <summary>
    /// A person with name and custom text fields, a picture and the badges that OGBadge attaches.
    /// Each text field is also passed to OGPanelConfig.SetFieldString.
    /// </summary>
    public class OGCardholder : OGObject
    {
        Dictionary<OGTextFieldId, string> _textFields;

        public string pictureFile;
        public List<OGBadge> badges;
        public byte[] picture;

        public OGCardholder(User u, WSPanelConfig conf, OGPanelConfig ogconf)
        {

            var p = u.person;
            ID = p.id;
            pictureFile = p.picture;

            _textFields = new Dictionary<OGTextFieldId, string>();
            _textFields.Add(OGTextFieldId.firstName, p.firstname);
            ogconf.SetFieldString(OGTextFieldId.firstName, p.firstname);
            _textFields.Add(OGTextFieldId.midName, p.middlename);
            ogconf.SetFieldString(OGTextFieldId.midName, p.middlename);
            _textFields.Add(OGTextFieldId.lastName, p.lastname);
            ogconf.SetFieldString(OGTextFieldId.lastName, p.lastname);

            // Dictionary.Add rejects a duplicate key, so no two enabled custom fields may share a
            // displayOrder.
            foreach (var fld in p.customFields)
            {
                if (conf.UserFldDict[fld.userDefinedFieldId].enabled != 0)
                {
                    var idx = conf.UserFldDict[fld.userDefinedFieldId].displayOrder - 1;
                    // Custom fields occupy enum values from 11 upward, so displayOrder 1 maps to
                    // 11 and displayOrder 3 maps to 13. Disabled fields are skipped.
                    var fid = (OGTextFieldId)(idx + 11);
                    _textFields.Add(fid, fld.data);
                    ogconf.SetFieldString(fid, fld.data);
                }
            }

            badges = new List<OGBadge>();

            // A person with no entry in PictureDict gets a null picture.
            if (conf.PictureDict.ContainsKey(p.id))
            {
                picture = conf.PictureDict[p.id];
            }
            else
            {
                picture = null;
            }
        }

        /// <summary>
        /// Called from the OGBadge constructor after the badge is fully built.
        /// </summary>
        public void AddBadgeData(OGBadge b)
        {
            badges.Add(b);
        }

        /// <summary>
        /// A field that was never set returns "" instead of throwing. A field stored from a null
        /// source value still returns null.
        /// </summary>
        public String GetTextField(OGTextFieldId fid)
        {
            try
            {
                return _textFields[fid];
            }
            catch
            {
                return "";
            }
        }
    }

    #endregion
}

#region Comparers

// This is NOT a "real" comparer, just a wrapper over different 
// sorting functions.
namespace CommonUtilities.PanelConfig
{
    /// <summary>
    /// Compare subtracts the CompVal keys of its two arguments, so subclasses only define a key.
    /// The base key is 0, which makes all items compare equal.
    /// </summary>
    public class OGComparer<T> : IComparer<T>
    {
        private OGPanelConfig _conf;

        public OGComparer() : this(null) { }

        public OGComparer(OGPanelConfig conf)
        {
            _conf = conf;
        }

        public int Compare(T x, T y)
        {
            return CompVal(x) - CompVal(y);
        }

        public virtual int CompVal(T o)
        {
            return 0;
        }
    }

    public class OGReaderComparer : OGComparer<OGReader>
    {
        /// <summary>
        /// Key is serial * 2 + doorNum, with serial 8888 counting as 0. Serial 10 with door 1 gives
        /// 21, and serial 8888 with door 2 gives 2.
        /// </summary>
        public override int CompVal(OGReader ogr)
        {
            int ret = 0;
            if (ogr.serial != 8888) ret += ogr.serial * 2;
            ret += ogr.doorNum;

            return ret;
        }
    }

    public class OGAreaComparer : OGComparer<OGArea>
    {
        /// <summary>
        /// Key is the first access panel ID * 10 plus 1 for the outside area, 2 for the default
        /// area and 3 for any other. Within a panel, areas therefore sort outside, default, then
        /// the rest; panel 4's default area gets 42.
        /// </summary>
        public override int CompVal(OGArea oga)
        {
            int ret = 0;
            ret += oga.accessPanelID.FirstOrDefault() * 10;
            if (oga.isOutside) ++ret;
            else
            {
                if (oga.isDefault) ret += 2;
                else ret += 3;
            }

            return ret;
        }
    }
}



#endregion



namespace CommonUtilities.PanelConfig
{
    /// <summary>
    /// Background work reports progress and checks for cancellation through these handlers. The
    /// defaults report nothing and never cancel, so callers can invoke them without null checks.
    /// </summary>
    public class BackgroundProcessable
    {
        public ProgressNotifier ProgressHandler { get; set; }
        public CancelNotifier CancelHandler { get; set; }

        public BackgroundProcessable() { 
			ProgressHandler = (int progress, string str) => { };
			CancelHandler = () => { return false; };
		}

        public delegate bool CancelNotifier();
        public delegate void ProgressNotifier(int progress, string str = "");
    }
}
