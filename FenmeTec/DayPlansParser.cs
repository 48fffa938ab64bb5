/*
 * Checks a working-hours plan string and decides whether the current local time falls inside it.
 * Parse uppercases and trims the input, splits it into ';'-separated DAY:FROM-TO segments, stores
 * each as a DayPlan in the instance list, then checks every stored entry against DateTime.Now. The
 * result is a message string: "OK" or a parsing or out-of-hours text. The list is never cleared,
 * so entries from earlier calls on the same instance remain part of the check.
 */
using System;
using System.Collections.Generic;

namespace FenmeTec
{
    /// <summary>
    /// One weekday with an inclusive range of whole hours, as read from a DAY:FROM-TO segment.
    /// </summary>
    public class DayPlan
    {
        public DayOfWeek Day;
        public int From;
        public int To;
    }

    public class DayPlansParser
    {
        private List<DayPlan> DayPlans = new List<DayPlan>();

        public string Parse(string iValues)
        {
            // A bare OK, in any case and with surrounding spaces, is returned uppercased without
            // parsing.
            if (iValues.ToUpper().Trim() == "OK") return iValues.ToUpper().Trim();

            // An empty segment, such as the one after a trailing ';', has no ':' and ends parsing
            // with an error.
            string[] temp = iValues.ToUpper().Trim().Split(';');
            foreach (string s in temp)
            {
                string[] temp2 = s.Split(':');
                if (temp2.Length == 2)
                {
                    string day = temp2[0];
                    string[] temp3 = temp2[1].Split('-');
                    // Segments whose hour part does not split into exactly two pieces are skipped
                    // without an error.
                    if (temp3.Length == 2)
                    {
                        string sFrom = temp3[0];
                        string sTo = temp3[1];

                        DayOfWeek eDay;

                        if (day == "MON") eDay = DayOfWeek.Monday;
                        else if (day == "TUE") eDay = DayOfWeek.Tuesday;
                        else if (day == "WED") eDay = DayOfWeek.Wednesday;
                        else if (day == "THU") eDay = DayOfWeek.Thursday;
                        else if (day == "FRI") eDay = DayOfWeek.Friday;
                        else if (day == "SAT") eDay = DayOfWeek.Saturday;
                        else if (day == "SUN") eDay = DayOfWeek.Sunday;
                        else return "Error during parsing day of week from day plan '" + s + "' in plan '" + iValues + "'";

                        int iFrom, iTo;

                        // Hours are not range-checked, so any integer is accepted.
                        if (int.TryParse(sFrom, out iFrom)
                            && int.TryParse(sTo, out iTo))
                        {
                            DayPlan newDay = new DayPlan();
                            newDay.Day = eDay;
                            newDay.From = iFrom;
                            newDay.To = iTo;
                            DayPlans.Add(newDay);
                        }
                        else return "Error during parsing working hours from day plan '" + s + "' in plan '" + iValues + "'";
                    }
                }
                else return "Error during parsing day plan '" + s + "' from '" + iValues + "'.";
            }

            foreach (DayPlan day in DayPlans)
            {
                // Both bounds are inclusive and compared with the hour only: for MON:8-17, Monday
                // at 17:59 has hour 17 and still returns OK.
                if (day.Day == DateTime.Now.DayOfWeek
                    && day.From <= DateTime.Now.TimeOfDay.Hours
                    && day.To >= DateTime.Now.TimeOfDay.Hours)
                    return "OK";
            }

            // A non-empty list means at least one segment parsed, so the current time lies outside
            // every stored range.
            if (DayPlans.Count > 0)
                return "Out of working plan hours of plan '" + iValues + "'. Execution of module will be stopped.";
            else return "Parsing of plan '" + iValues + "' was not successful";
        }
    }
}
