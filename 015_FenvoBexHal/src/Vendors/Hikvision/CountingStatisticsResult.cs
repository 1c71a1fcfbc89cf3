/*
 * Holds an XML-serializable counting-statistics result: enter and exit counts for a list of time
 * buckets. InitCountingStatisticsResult fills matchList with zero-count buckets for a day, week,
 * month or year, based on a selected date. Each bucket's end time is one second before the next
 * bucket's start. A CountingStatisticsElement keeps its interval in ElementTimeSpan, so
 * ElementTimeStart only works after that span is set.
 */
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "CountingStatisticsResult", IsNullable = false)]
    public class CountingStatisticsResult
    {
        [System.Xml.Serialization.XmlElementAttribute("responseStatus")]
        public string ResponseStatus;

        [System.Xml.Serialization.XmlElementAttribute("responseStatusStrg")]
        public string ResponseStatusStrg;

        /// <summary>
        /// The array is serialized as a wrapper element whose items are unqualified matchElement
        /// entries.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("matchElement", typeof(CountingStatisticsElement), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public CountingStatisticsElement[] matchList;

        /// <summary>
        /// Replaces matchList entirely. For a type outside the four handled cases, matchList stays
        /// unchanged. Only the date part of selectedDate is used.
        /// </summary>
        public void InitCountingStatisticsResult(ObjectCountingType type, DateTime selectedDate)
        {
            int daysInMonth = 0;
            DateTime StartTime = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day, 0, 0, 0);

            switch (type)
            {
                case ObjectCountingType.Daily:
                    // Daily gives 24 hourly buckets. Each ends 3599 seconds after it starts, for
                    // example 00:00:00 to 00:59:59.
                    this.matchList = new CountingStatisticsElement[24];
                    for (int i = 0; i < 24; i++)
                    {
                        this.matchList[i] = new CountingStatisticsElement();
                        this.matchList[i].EnterCount = 0;
                        this.matchList[i].ExitCount = 0;
                        this.matchList[i].ElementTimeSpan = new ElementTimeSpan();
                        this.matchList[i].ElementTimeSpan.StartTime = StartTime;
                        this.matchList[i].ElementTimeSpan.EndTime = StartTime.AddSeconds(3599);
                        StartTime = StartTime.AddHours(1);
                    }
                    break;
                case ObjectCountingType.Weekly:
                    // Weekly gives seven one-day buckets starting from the selected date itself,
                    // not from a week boundary. Each bucket ends at 23:59:59.
                    this.matchList = new CountingStatisticsElement[7];
                    for (int i = 0; i < 7; i++)
                    {
                        this.matchList[i] = new CountingStatisticsElement();
                        this.matchList[i].EnterCount = 0;
                        this.matchList[i].ExitCount = 0;
                        this.matchList[i].ElementTimeSpan = new ElementTimeSpan();
                        this.matchList[i].ElementTimeSpan.StartTime = StartTime;
                        this.matchList[i].ElementTimeSpan.EndTime = StartTime.AddSeconds(86399);
                        StartTime = StartTime.AddDays(1);
                    }
                    break;
                case ObjectCountingType.Monthly:
                    daysInMonth = DateTime.DaysInMonth(selectedDate.Year, selectedDate.Month);
                    this.matchList = new CountingStatisticsElement[daysInMonth];
                    // Monthly ignores the selected day and starts from the 1st. For example,
                    // February 2024 gives 29 buckets.
                    StartTime = new DateTime(selectedDate.Year, selectedDate.Month, 1, 0, 0, 0);
                    for (int i = 0; i < daysInMonth; i++)
                    {
                        this.matchList[i] = new CountingStatisticsElement();
                        this.matchList[i].EnterCount = 0;
                        this.matchList[i].ExitCount = 0;
                        this.matchList[i].ElementTimeSpan = new ElementTimeSpan();
                        this.matchList[i].ElementTimeSpan.StartTime = StartTime;
                        this.matchList[i].ElementTimeSpan.EndTime = StartTime.AddSeconds(86399);
                        StartTime = StartTime.AddDays(1);
                    }
                    break;
                case ObjectCountingType.Yearly:
                    // Yearly starts with January's length and begins on January 1, whatever month
                    // was selected.
                    daysInMonth = DateTime.DaysInMonth(selectedDate.Year, 1);
                    StartTime = new DateTime(selectedDate.Year, 1, 1, 0, 0, 0);
                    this.matchList = new CountingStatisticsElement[12];
                    for (int i = 0; i < 12; i++)
                    {
                        this.matchList[i] = new CountingStatisticsElement();
                        this.matchList[i].EnterCount = 0;
                        this.matchList[i].ExitCount = 0;
                        this.matchList[i].ElementTimeSpan = new ElementTimeSpan();
                        this.matchList[i].ElementTimeSpan.StartTime = StartTime;
                        // The end time is the last second of the bucket's own month. For example,
                        // February 2023 has 28 days: 86400 * 28 - 1 seconds after Feb 1 00:00:00
                        // is Feb 28 23:59:59.
                        this.matchList[i].ElementTimeSpan.EndTime = StartTime.AddSeconds(86400 * daysInMonth - 1);
                        StartTime = StartTime.AddMonths(1);
                        // Recomputed after the step so the next iteration uses the new month's
                        // length. After December, the value is never read.
                        daysInMonth = DateTime.DaysInMonth(StartTime.Year, StartTime.Month);
                    }
                    break;
            }
        }
    }

    public class CountingStatisticsElement
    {
        [System.Xml.Serialization.XmlElementAttribute("enterCount")]
        public int EnterCount;

        [System.Xml.Serialization.XmlElementAttribute("exitCount")]
        public int ExitCount;

        [System.Xml.Serialization.XmlElementAttribute("timeSpan")]
        public ElementTimeSpan ElementTimeSpan;

        /// <summary>
        /// Not serialized. Throws if ElementTimeSpan is null, as it is after a bare construction.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime ElementTimeStart
        {
            get
            {
                return this.ElementTimeSpan.StartTime;
            }
        }

        /// <summary>
        /// Not serialized, and nothing in this file assigns it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string XValue;
    }

    /// <summary>
    /// Both bounds are inclusive. EndTime is the last whole second of the interval, not the start
    /// of the next one.
    /// </summary>
    public class ElementTimeSpan
    {
        [System.Xml.Serialization.XmlElementAttribute("startTime")]
        public System.DateTime StartTime;

        [System.Xml.Serialization.XmlElementAttribute("endTime")]
        public System.DateTime EndTime;
    }
}
