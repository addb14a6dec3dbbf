/*
 * Fills document bookmark values from one ReportEx. The report is set through Report, and each
 * bookmark is a read-only string property whose name is an underscore plus the bookmark name in
 * upper case. The getters read the order, patient, physicians, transcriptionist, voice job and
 * routing slips of that report. They format dates, assemble names and initials, and work out a
 * patient age. PopulateBookmarks takes a Hashtable keyed by bookmark name and fills each value by
 * finding the matching property through reflection. RemoveNullBookmarks and
 * GetNewCustomPropertyBookmarkCatalog build new tables from that result. Report must be set before
 * any getter or PopulateBookmarks is used, because every getter reads it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IxneLia.SharedCodeCS.Util;
using System.Collections;
using System.Reflection;

namespace IxneLia.SharedCodeCS.Entity.Reports
{
    /// <summary>
    /// Holds no state other than the report. Every property is computed again on each read, so a
    /// bookmark always shows the report's fields as they are at the moment it is read.
    /// </summary>
    public class BookmarkCatalog
    {
        public BookmarkCatalog()
        {
        }

        /// <summary>
        /// Shared by every getter and helper. It is null until Report is set, and each getter
        /// reaches through it into sub-objects such as order, patient, dictating or routingSlips
        /// without any null checks.
        /// </summary>
        private ReportEx report;

        /// <summary>
        /// The setter replaces the report without checking it. Nothing is cached, so setting a
        /// different report changes the results of every getter from then on.
        /// </summary>
        public ReportEx Report
        {
            set { this.report = value; }
            get { return this.report; }
        }

        #region Bookmark Property Methods
        #region A

        public String _ADMIT_DATE
        {
            // Missing text gives "" and not null, so RemoveNullBookmarks keeps this bookmark. Text
            // that is present goes to DateUtil.ParseOracleDate, and any exception from that call
            // propagates to the caller.
            get
            {
                // The "d" specifier writes the current culture's short date pattern, so the output
                // depends on the thread culture.
                if (!(isEmpty(report.order.admitDate)))
                    return DateUtil.ParseOracleDate(report.order.admitDate).ToString("d");
                else
                    return "";
            }
        }

        public String _ADMIT_DATE_TIME
        {
            get
            {
                // The "G" specifier writes the culture's short date followed by its long time, so
                // the time of day is included.
                if (!(isEmpty(report.order.admitDate)))
                    return DateUtil.ParseOracleDate(report.order.admitDate).ToString("G");
                else
                    return "";
            }
        }

        public String _ASSIGNED_LOCATION_BUILDING
        {
            get
            {
                // Plain pass-throughs like this return the stored value unchanged, including null.
                // PopulateBookmarks then stores that null, and RemoveNullBookmarks drops it.
                return report.order.assignedBuilding;
            }
        }

        public String _ASSIGNED_LOCATION_FLOOR
        {
            get
            {
                return report.order.assignedFloor;
            }
        }

        public String _ASSIGNED_LOCATION_POC
        {
            get
            {
                return report.order.assignedPoc;
            }
        }
        #endregion

        public String _DATE_OF_SERVICE
        {
            get
            {
                // The text is a full month name, a two-digit day and the year, written under the
                // current culture. _PATIENT_AGE parses this same text back into a date, so a
                // change to this format changes how the age is worked out.
                if (!(isEmpty(report.order.dateOfService)))
                    return DateUtil.ParseOracleDate(report.order.dateOfService).ToString("MMMM dd, yyyy");
                else
                    return "";
            }
        }

        #region D
        public String _DICT_DOC
        {
            get
            {
                // Gives the same dictating id as _DICT_PHYS_PHYSICIANID, so a template can use
                // either bookmark.
                return report.dictating.id;
            }
        }

        public String _DICT_JOB_NUM
        {
            get
            {
                return report.voice.voiceId;
            }
        }

        public String _DICT_PHYS_FAX
        {
            get
            {
                return report.dictating.faxNumber;
            }
        }

        public String _DICT_PHYS_FIRSTNAME
        {
            get
            {
                return report.dictating.firstName;
            }
        }

        public String _DICT_PHYS_FULLNAME
        {
            get
            {
                // A full name is built only when both first and last names are non-empty;
                // otherwise the result is "". With first "F", middle "M", last "L" and title "T",
                // the result is "F M L, T". Without the middle name it is "F L, T", and without
                // the title it is "F M L".
                if (!(isEmpty(report.dictating.firstName)) && !(isEmpty(report.dictating.lastName)))
                {
                    // The default is one space, so the first and last names stay separated when
                    // there is no middle name. A middle name replaces this with the middle name
                    // padded by a space on each side.
                    String strTempMiddle = " ";

                    if (!(isEmpty(report.dictating.middleName)))
                    {
                        strTempMiddle = " " + report.dictating.middleName + " ";
                    }
                    String strTempTitle = "";
                    if (!(isEmpty(report.dictating.title)))
                    {
                        strTempTitle = ", " + report.dictating.title;
                    }
                    return report.dictating.firstName + strTempMiddle + report.dictating.lastName + strTempTitle;
                }
                else
                    return "";
            }
        }

        public String _DICT_PHYS_INITIALS
        {
            get
            {
                // Initials need both a first and a last name. The middle initial is added only
                // when a middle name exists. For example, "F","M","L" gives "FML", and "F", null,
                // "L" gives "FL". The case is kept as stored.
                if (!(isEmpty(report.dictating.firstName)) && !(isEmpty(report.dictating.lastName)))
                {
                    if (report.dictating.firstName.Length >= 1
                        && report.dictating.lastName.Length >= 1)
                    {
                        String strTempMiddle = "";
                        if (!(isEmpty(report.dictating.middleName)))
                        {
                            // Only the first character of the middle name is used.
                            strTempMiddle = report.dictating.middleName.Substring(0, 1);
                        }
                        return report.dictating.firstName.Substring(0, 1) + strTempMiddle + report.dictating.lastName.Substring(0, 1);
                    }
                    else
                        return "";
                }
                else
                    return "";
            }
        }

        public String _DICT_PHYS_LASTNAME
        {
            get
            {
                return report.dictating.lastName;
            }
        }

        public String _DICT_PHYS_MIDDLENAME
        {
            get
            {
                return report.dictating.middleName;
            }
        }

        public String _DICT_PHYS_PHYSICIANID
        {
            get
            {
                return report.dictating.id;
            }
        }

        public String _SIGNING_DOC
        {
            get
            {
                return report.signing.id;
            }
        }

        public String _SIGNING_PHYS_FAX
        {
            get
            {
                return report.signing.faxNumber;
            }
        }

        public String _SIGNING_PHYS_FIRSTNAME
        {
            get
            {
                return report.signing.firstName;
            }
        }

        /// <summary>
        /// Uses the same rules as the dictating full name, applied to the signing physician.
        /// </summary>
        public String _SIGNING_PHYS_FULLNAME
        {
            get
            {
                if (!(isEmpty(report.signing.firstName)) && !(isEmpty(report.signing.lastName)))
                {
                    String strTempMiddle = " ";

                    if (!(isEmpty(report.signing.middleName)))
                    {
                        strTempMiddle = " " + report.signing.middleName + " ";
                    }
                    String strTempTitle = "";
                    if (!(isEmpty(report.signing.title)))
                    {
                        strTempTitle = ", " + report.signing.title;
                    }
                    return report.signing.firstName + strTempMiddle + report.signing.lastName + strTempTitle;
                }
                else
                    return "";
            }
        }

        public String _SIGNING_PHYS_INITIALS
        {
            get
            {
                // Uses the same rules as the dictating initials, applied to the signing physician.
                // Letters keep their stored case.
                if (!(isEmpty(report.signing.firstName)) && !(isEmpty(report.signing.lastName)))
                {
                    if (report.signing.firstName.Length >= 1
                        && report.signing.lastName.Length >= 1)
                    {
                        String strTempMiddle = "";
                        if (!(isEmpty(report.signing.middleName)))
                        {
                            strTempMiddle = report.signing.middleName.Substring(0, 1);
                        }
                        return report.signing.firstName.Substring(0, 1) + strTempMiddle + report.signing.lastName.Substring(0, 1);
                    }
                    else
                        return "";
                }
                else
                    return "";
            }
        }

        public String _SIGNING_PHYS_LASTNAME
        {
            get
            {
                return report.signing.lastName;
            }
        }

        public String _SIGNING_PHYS_MIDDLENAME
        {
            get
            {
                return report.signing.middleName;
            }
        }

        public String _SIGNING_PHYS_PHYSICIANID
        {
            get
            {
                return report.signing.id;
            }
        }

        public String _DICT_WORK_TYPE
        {
            get
            {
                // Reads through voice.worktype, which must be non-null. This is a different source
                // from _WORK_TYPE_DESCRIPTION, which reads report.reportWorktype.
                return report.voice.worktype.description;
            }
        }
        #endregion

        #region D
        public String _DOS
        {
            get
            {
                // Gives the same text as _DATE_OF_SERVICE, for example "March 10, 2023" in an
                // English culture.
                if (!(isEmpty(report.order.dateOfService)))
                    return DateUtil.ParseOracleDate(report.order.dateOfService).ToString("MMMM dd, yyyy");
                else
                    return "";
            }
        }
        #endregion

        #region DOS_SHORTDATE
        public String _DOS_SHORTDATE
        {
            get
            {
                // In a custom format, "/" is replaced by the culture's date separator. The text is
                // therefore "03/10/2023" only where that separator is a slash.
                if (!(isEmpty(report.order.dateOfService)))
                    return DateUtil.ParseOracleDate(report.order.dateOfService).ToString("MM/dd/yyyy");
                else
                    return "";
            }
        }
        #endregion

        #region E
        public String _ORDER_ENTERED_BY
        {
            get
            {
                return report.order.enteredBy;
            }
        }

        public String _ORDER_ENTERERS_LOC
        {
            get
            {
                return report.order.entryLocation;
            }
        }

        public String _ORDER_ENTERING_ORG
        {
            get
            {
                return report.order.enteringOrganization;
            }
        }

        public string _ORDER_ORDERID
        {
            get
            {
                return report.order.id;
            }
        }

        public String _ORDER_PHYS_FAX
        {
            get
            {
                // The ordering physician getters all need report.order.orderingPhysician to be
                // non-null.
                return report.order.orderingPhysician.faxNumber;
            }
        }

        public String _ORDER_PHYS_FIRSTNAME
        {
            get
            {
                return report.order.orderingPhysician.firstName;
            }
        }

        public String _ORDER_PHYS_LASTNAME
        {
            get
            {
                return report.order.orderingPhysician.lastName;
            }
        }

        public String _ORDER_PHYS_MIDDLENAME
        {
            get
            {
                return report.order.orderingPhysician.middleName;
            }
        }

        public String _ORDER_PHYS_PREFIX
        {
            get
            {
                // Reads the title field, which is also what _ORDER_PHYS_DEGREE and
                // _ORDER_PHYS_SUFFIX return.
                return report.order.orderingPhysician.title;
            }
        }

        #region P

        public String _PATIENT_AGE
        {
            get
            {
                // With no date of birth the result is "D.O.B.". Otherwise the age is measured up
                // to a reference date, which is the date of service when one is present and today
                // when not. The result is in years from 24 months upward, in months from 1 to 23
                // months, and in days below one month.
                if (!(isEmpty(report.patient.dob)))
                {
                    DateTime oracleDob = DateUtil.ParseOracleDate(report.patient.dob);
                    // Copying only the year, month and day removes the time of day. This keeps the
                    // day difference in DateDiff a whole number.
                    DateTime dob = new DateTime(oracleDob.Year, oracleDob.Month, oracleDob.Day);
                    // Today at midnight is the reference date unless a date of service replaces
                    // it.
                    DateTime currentDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    // The date of service is read through the formatted _DATE_OF_SERVICE text, not
                    // the raw field. That text is "" when the field is missing, so this branch is
                    // skipped.
                    if (this._DATE_OF_SERVICE != null && this._DATE_OF_SERVICE.Trim().Length > 0)
                    {
                        try
                        {
                            // DateTime.Parse reads the month-name text under the current culture,
                            // the same culture that wrote it.
                            currentDate = DateTime.Parse(this._DATE_OF_SERVICE);
                        }
                        catch (Exception)
                        {
                            // If the text cannot be parsed, the age falls back to being measured
                            // against today.
                            currentDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                        }
                    }
                    // This raw year difference only chooses the branch below. It can be one too
                    // high before the birthday: a birth on 2021-12-31 measured on 2023-01-01 gives
                    // 2 here.
                    int age = currentDate.Year - oracleDob.Year;

                    if (2 <= age)
                    {
                        int months = 0;
                        months = this.MonthDiff(dob, currentDate);
                        // In the example above, MonthDiff gives 12, so the result is "12 Months"
                        // even though the year difference is 2.
                        if (24 <= months)
                        {
                            // Takes off the year that has not yet been completed. For a birth on
                            // 2020-03-15 and a reference date of 2023-03-10, the raw age is 3 and
                            // the months are 35; the day 10 is before the 15th, so the age drops
                            // to 2 and the result is "2 Years".
                            if (currentDate.Month < oracleDob.Month || (currentDate.Month == oracleDob.Month && currentDate.Day < oracleDob.Day)) age--;
                            return age.ToString() + " Years";
                        }
                        else
                        {
                            return months.ToString() + " Months";
                        }
                    }
                    else
                    {
                        // Covers year differences of 0 or 1, and also negative differences when
                        // the birth date is after the reference date. In those cases MonthDiff
                        // returns 0.
                        int months = 0;
                        months = this.MonthDiff(dob, currentDate);
                        // Zero months means either less than one full month old or a birth date
                        // later than the reference date.
                        if (0 == months)
                        {
                            if (this._DATE_OF_SERVICE == null || this._DATE_OF_SERVICE.Trim().Length == 0)
                            {
                                // With no date of service there is no day count, and this text is
                                // returned. It has no final period.
                                return "D.O.B";
                            }
                            else
                            {
                                try
                                {
                                    // This parses again only to detect unreadable date-of-service
                                    // text. On failure the result is "D.O.B." with a period, and
                                    // no day count is made.
                                    DateTime.Parse(this._DATE_OF_SERVICE);
                                }
                                catch (Exception)
                                {
                                    return "D.O.B.";
                                }
                                // Both dates are at midnight, so the difference is a whole number
                                // of days. A birth on 2023-06-01 against 2023-06-04 gives 3, which
                                // produces "3 Days".
                                double days = this.DateDiff(dob, currentDate);
                                if (0 == days)
                                {
                                    // Zero days means the same calendar day. It also covers a
                                    // birth date after the reference date, because DateDiff
                                    // returns 0 in that case.
                                    return "Less than 1 day old";
                                }
                                else
                                {
                                    if (this.DateDiff(dob, currentDate) == 1)
                                    {
                                        return this.DateDiff(dob, currentDate).ToString() + " Day";
                                    }
                                    else
                                    {
                                        return this.DateDiff(dob, currentDate).ToString() + " Days";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Covers 1 to 23 months. A birth on 2022-01-20 against 2023-06-05
                            // gives 17 months minus 1 for the earlier day, so the result is "16
                            // Months".
                            return months.ToString() + " Months";
                        }
                    }
                }
                else
                {
                    return "D.O.B.";
                }
            }
        }

        /// <summary>
        /// Counts the calendar months completed from BirthDate to CurrentDate. It returns 0 instead
        /// of a negative number when the birth date is later.
        /// </summary>
        private int MonthDiff(DateTime BirthDate, DateTime CurrentDate)
        {
            if (BirthDate > CurrentDate)
            {
                return 0;
            }
            else
            {
                // Turns each date into a running month index by multiplying the year by 12 and
                // adding the month. For 2022-01-20 and 2023-06-05 this is 24342 and 24329, which
                // gives 17.
                int months = CurrentDate.Year * 12 + CurrentDate.Month - (BirthDate.Year * 12 + BirthDate.Month);

                // A month counts only once its day has been reached. A birth on January 31 against
                // February 28 gives 1 raw month, and 28 < 31 takes it back to 0.
                if (CurrentDate.Day < BirthDate.Day)
                {
                    months--;
                }
                return months;
            }
        }

        /// <summary>
        /// Returns TotalDays, which can include a fraction when either date has a time of day. A
        /// birth date later than the current date gives 0.
        /// </summary>
        private double DateDiff(DateTime BirthDate, DateTime CurrentDate)
        {
            if (BirthDate > CurrentDate)
            {
                return 0;
            }
            else return (CurrentDate - BirthDate).TotalDays;
        }

        /// <summary>
        /// Uses TimeSpan.Hours, which is only the hours part from 0 to 23 and not the total hours.
        /// A gap of 1 day and 5 hours gives 5. A birth date later than the current date gives 0.
        /// </summary>
        private double TimeDiff(DateTime BirthDate, DateTime CurrentDate)
        {
            if (BirthDate > CurrentDate)
            {
                return 0;
            }
            else return (CurrentDate - BirthDate).Hours;
        }

        public String _PATIENT_DATE_OF_BIRTH
        {
            get
            {
                if (!(isEmpty(report.patient.dob)))
                {
                    DateTime DOB = DateUtil.ParseOracleDate(report.patient.dob);
                    // The date separator comes from the culture, as explained above. Any time of
                    // day is dropped from the output.
                    return DOB.ToString("yyyy/MM/dd");
                }
                else
                    return "";
            }
        }

        public String _PATIENT_LASTNAME
        {
            get
            {
                return report.patient.lastName;
            }
        }
        #endregion

        #region T
        public String _TRANS_FIRSTNAME
        {
            get
            {
                return report.transcriptionist.firstName;
            }
        }

        public String _TRANS_LASTNAME
        {
            get
            {
                return report.transcriptionist.lastName;
            }
        }
        #endregion
        #region W
        public String _WORK_TYPE_DESCRIPTION
        {
            get
            {
                return report.reportWorktype.description;
            }
        }
        #endregion
        #region O
        public String _ORDER_PHYS_PHYSICIANID
        {
            get
            {
                return report.order.orderingPhysician.id;
            }
        }

        public String _ORDER_PHYS_FULLNAME
        {
            get
            {
                if (!(isEmpty(report.order.orderingPhysician.firstName)) && !(isEmpty(report.order.orderingPhysician.lastName)))
                {
                    String strTempMiddle = " ";

                    if (!(isEmpty(report.order.orderingPhysician.middleName)))
                    {
                        strTempMiddle = " " + report.order.orderingPhysician.middleName + " ";
                    }
                    String strTempTitle = "";
                    if (!(isEmpty(report.order.orderingPhysician.title)))
                    {
                        strTempTitle = ", " + report.order.orderingPhysician.title;
                    }
                    return report.order.orderingPhysician.firstName + strTempMiddle + report.order.orderingPhysician.lastName + strTempTitle;
                }
                else
                    return "";
            }
        }
        #endregion
        #region P
        public String _PATIENT_MIDDLENAME
        {
            get
            {
                return report.patient.middleName;
            }
        }

        public String _PATIENT_ID_EXTERNAL
        {
            get
            {
                return report.patient.externalId;
            }
        }

        public String _PATIENT_FIRSTNAME
        {
            get
            {
                return report.patient.firstName;
            }
        }

        public String _PATIENT_RELIGION
        {
            get
            {
                return report.patient.religion;
            }
        }

        public String _PATIENT_NATIONALITY
        {
            get
            {
                return report.patient.nationality;
            }
        }

        public string _PATIENT_MOTHERS_MAIDEN_NAME
        {
            get
            {
                return report.patient.mothersMaidenName;
            }
        }

        public String _PATIENT_DOB
        {
            get
            {
                if (!(isEmpty(report.patient.dob)))
                    return DateUtil.ParseOracleDate(report.patient.dob).ToString("MM/dd/yyyy");
                else
                    return "";
            }
        }

        public String _PATIENT_DATE_TIME_OF_BIRTH
        {
            get
            {
                // The "hh" and "tt" specifiers write a 12-hour clock with the culture's AM/PM
                // designator. A birth date stored without a time is written as 12:00:00 with the
                // AM designator.
                if (!(isEmpty(report.patient.dob)))
                    return DateUtil.ParseOracleDate(report.patient.dob).ToString("yyyy/MM/dd hh:mm:ss tt");
                else
                    return "";
            }
        }

        public String _PATIENT_MOTHERS_ID
        {
            get
            {
                return report.patient.mothersId;
            }
        }

        public String _PATIENT_FULLNAME
        {
            get
            {
                // Follows the same first and last name rule as the physicians but adds no title.
                // For example, "F", null, "L" gives "F L".
                if (!(isEmpty(report.patient.firstName)) && !(isEmpty(report.patient.lastName)))
                {
                    String strTempMiddle = " ";

                    if (!(isEmpty(report.patient.middleName)))
                    {
                        strTempMiddle = " " + report.patient.middleName + " ";
                    }
                    return report.patient.firstName + strTempMiddle + report.patient.lastName;
                }
                else return "";
            }
        }

        public String _PATIENT_SSN
        {
            get
            {
                return report.patient.ssn;
            }
        }

        public String _PATIENT_ADDRESS1
        {
            get
            {
                return report.patient.address1;
            }
        }

        public String _PATIENT_ADDRESS2
        {
            get
            {
                return report.patient.address2;
            }
        }

        public String _PATIENT_CITY
        {
            get
            {
                return report.patient.city;
            }
        }

        public String _PATIENT_STATE
        {
            get
            {
                return report.patient.state;
            }
        }

        public String _PATIENT_ZIP
        {
            get
            {
                return report.patient.zip;
            }
        }
        #endregion

        public String _TRANS_INITIALS
        {
            get
            {
                // Follows the same initials rule as the physicians, but the result is lower-cased
                // under the current culture. "F","M","L" gives "fml".
                if (!(isEmpty(report.transcriptionist.firstName)) && !(isEmpty(report.transcriptionist.lastName)))
                {
                    if (report.transcriptionist.firstName.Length >= 1
                        && report.transcriptionist.lastName.Length >= 1)
                    {
                        String strTempMiddle = "";
                        if (!(isEmpty(report.transcriptionist.middleName)))
                        {
                            strTempMiddle = report.transcriptionist.middleName.Substring(0, 1);
                        }
                        String strTempTotal = report.transcriptionist.firstName.Substring(0, 1) + strTempMiddle + report.transcriptionist.lastName.Substring(0, 1);
                        return strTempTotal.ToLower();
                    }
                    else
                        return "";
                }
                else
                    return "";

            }
        }

        public String _TRANS_TRANSID
        {
            get
            {
                return report.transcriptionist.id;
            }
        }
        #endregion
        #region W
        public String _WORK_TYPE_NAME
        {
            get
            {
                return report.reportWorktype.name;
            }
        }
        #endregion
        #region A

        public String _ASSIGNED_LOCATION_BED
        {
            get
            {
                return report.order.assignedBed;
            }
        }

        public String _ASSIGNED_LOCATION_DESCRIPTION
        {
            get
            {
                return report.order.assignedLocDesc;
            }
        }

        public String _ASSIGNED_LOCATION_ROOM
        {
            get
            {
                return report.order.assignedRoom;
            }
        }
        #endregion
        #region C
        public String _COMMENTS
        {
            get
            {
                return report.tag;
            }
        }
        #endregion
        #region O

        public String _ORDER_STUDY_DESCRIPTION
        {
            get
            {
                return report.order.description;
            }
        }
        #endregion
        #region D

        public String _DICT_CREATION_DATE
        {
            get
            {
                // Dictation creation, completion and external creation dates below all give ""
                // when the source text is missing or empty.
                if (!(isEmpty(report.voice.creationDate)))
                    return DateUtil.ParseOracleDate(report.voice.creationDate).ToString("d");
                else
                    return "";
            }
        }

        public String _DICT_CREATION_DATE_24HR
        {
            get
            {
                // "HH" is the 24-hour clock, so 2:05 PM is written as 14:05:00 after the date.
                if (!(isEmpty(report.voice.creationDate)))
                    return DateUtil.ParseOracleDate(report.voice.creationDate).ToString("MM/dd/yyyy HH:mm:ss");
                else
                    return "";
            }
        }

        public String _DICT_EXT_CREATION_DATE
        {
            get
            {
                if (!(isEmpty(report.voice.extCreationDate)))
                    return DateUtil.ParseOracleDate(report.voice.extCreationDate).ToString("d");
                else
                    return "";
            }
        }

        public String _DICT_EXT_CREATION_TIME
        {
            get
            {
                // Writes only the time of day in 24-hour form. The ":" follows the culture's time
                // separator.
                if (!(isEmpty(report.voice.extCreationDate)))
                    return DateUtil.ParseOracleDate(report.voice.extCreationDate).ToString("HH:mm:ss");
                else
                    return "";
            }
        }
        #endregion
        #region O

        public String _ORDER_ORDERING_PROVIDER
        {
            get
            {
                // Gives the same ordering physician id as _ORDER_PHYS_PHYSICIANID.
                return report.order.orderingPhysician.id;
            }
        }
        #endregion
        #region D

        public String _DICT_DATE_COMPLETE
        {
            get
            {
                if (!(isEmpty(report.voice.endDate)))
                    return DateUtil.ParseOracleDate(report.voice.endDate).ToString("d");
                else
                    return "";
            }
        }

        public String _DICT_DATE_TIME_COMPLETE
        {
            get
            {
                // "G" writes the culture's short date and long time, in the same way as
                // _ADMIT_DATE_TIME.
                if (!(isEmpty(report.voice.endDate)))
                    return DateUtil.ParseOracleDate(report.voice.endDate).ToString("G");
                else
                    return "";
            }
        }

        public String _DICT_DATE_TIME_COMPLETE_24HR
        {
            get
            {
                if (!(isEmpty(report.voice.endDate)))
                    return DateUtil.ParseOracleDate(report.voice.endDate).ToString("MM/dd/yyyy HH:mm:ss");
                else
                    return "";
            }
        }

        public String _DICT_CUSTOM1
        {
            get
            {
                // The three custom fields below pass through unchanged and can be null.
                return report.voice.customField1;
            }
        }

        public String _DICT_CUSTOM2
        {
            get
            {
                return report.voice.customField2;
            }
        }

        public String _DICT_CUSTOM3
        {
            get
            {
                return report.voice.customField3;
            }
        }

        public String _DICT_ORIG_ID
        {
            get
            {
                return report.voice.extJobId;
            }
        }

        public String _DICT_PHYS_DEGREE
        {
            get
            {
                return report.dictating.title;
            }
        }

        public String _DICT_TRANS_NUM
        {
            get
            {
                return report.globalTelsarixTransId;
            }
        }
        #endregion
        #region O

        public String _ORDER_DATE_OF_TRANSACTION
        {
            get
            {
                // For a date of service of 2023-03-10, this gives "2023/03/10", with "/" replaced
                // by the culture's date separator.
                if (!(isEmpty(report.order.dateOfService)))
                    return DateUtil.ParseOracleDate(report.order.dateOfService).ToString("yyyy/MM/dd");
                else
                    return "";
            }
        }

        public String _ORDER_DATE_TIME_OF_TRANSACTION
        {
            get
            {
                if (!(isEmpty(report.order.dateOfService)))
                    return DateUtil.ParseOracleDate(report.order.dateOfService).ToString("yyyy/MM/dd");
                else
                    return "";
            }
        }

        public String _ORDER_DOT
        {
            get
            {
                // Gives the same text as _DOS_SHORTDATE.
                if (!(isEmpty(report.order.dateOfService)))
                    return DateUtil.ParseOracleDate(report.order.dateOfService).ToString("MM/dd/yyyy");
                else
                    return "";
            }
        }

        public String _ORDER_PHYS_DEGREE
        {
            get
            {
                return report.order.orderingPhysician.title;
            }
        }
        #endregion
        #region P

        public String _PATIENT_PATIENTID
        {
            get
            {
                // The patient id bookmark is filled from the mrn field, not from externalId, which
                // has its own bookmark.
                return report.patient.mrn;
            }
        }

        public String _PATIENT_SEX
        {
            get
            {
                return report.patient.gender;
            }
        }
        #endregion
        #region R
        // Referring Provider Bookmarks
        public String _REF1_PHYS_FAX
        {
            // REF1 reads routing slip index 0, and REF2 to REF5 read indexes 1 to 4. A slip number
            // beyond the number of slips gives "" and not null.
            get
            {
                return build_REF_PHYS_FAX(0);
            }
        }

        public String _REF1_PHYS_FULLNAME
        {
            get
            {
                return build_REF_PHYS_FULLNAME(0);
            }
        }

        public String _REF1_PHYS_INITIALS
        {
            get
            {
                return build_REF_PHYS_INITIALS(0);
            }
        }

        public String _REF1_PHYS_LASTNAME
        {
            get
            {
                return build_REF_PHYS_LASTNAME(0);
            }
        }

        public String _REF1_PHYS_MIDDLENAME
        {
            get
            {
                return build_REF_PHYS_MIDDLENAME(0);
            }
        }

        public String _REF1_PHYS_FIRSTNAME
        {
            get
            {
                return build_REF_PHYS_FIRSTNAME(0);
            }
        }

        public String _REF1_PHYS_DEGREE
        {
            get
            {
                return build_REF_PHYS_DEGREE(0);
            }
        }

        public String _REF1_PHYS_PHYSICIANID
        {
            get
            {
                return build_REF_PHYS_PHYSICIANID(0);
            }
        }

        public String _REFER_PHYSICIANS
        {
            get
            {
                String strPhysicians = "";
                // Needs report.routingSlips and each slip's physician to be non-null, because they
                // are read without any checks.
                foreach (RoutingSlip rs in report.routingSlips)
                {
                    String strTempTitle = "";
                    if (!(isEmpty(rs.physician.title)))
                    {
                        strTempTitle = ", " + rs.physician.title;
                    }
                    // A null name part joins as an empty string. A slip with first "F", last "L"
                    // and title "T" adds "F L, T" followed by CRLF.
                    strPhysicians += rs.physician.firstName + " " + rs.physician.lastName + strTempTitle + "\r\n";
                }
                // Only the final CRLF is cut off, so lines are separated but not ended by a line
                // break. Two slips give "F L, T\r\nG K". With no slips the result is "".
                if (strPhysicians != "")
                {
                    if (strPhysicians.Length >= 2)
                    {
                        strPhysicians = strPhysicians.Substring(0, strPhysicians.Length - 2);
                    }
                }
                return strPhysicians;
            }
        }


        public String _REF1_PHYS_PHONE
        {
            get
            {
                return build_REF_PHYS_PHONE(0);
            }
        }

        public String _REF1_PHYS_CITY
        {
            get
            {
                return build_REF_PHYS_CITY(0);
            }
        }

        public String _REF1_PHYS_PAGER
        {
            get
            {
                return build_REF_PHYS_PAGER(0);
            }
        }

        public String _REF1_PHYS_STATE
        {
            get
            {
                return build_REF_PHYS_STATE(0);
            }
        }

        public String _REF1_PHYS_ZIP
        {
            get
            {
                return build_REF_PHYS_ZIP(0);
            }
        }

        public String _REF1_PHYS_SUFFIX
        {
            get
            {
                return build_REF_PHYS_SUFFIX(0);
            }
        }

        public String _REF1_PHYS_ADDRESS1
        {
            get
            {
                return build_REF_PHYS_ADDRESS1(0);
            }
        }

        /// <summary>
        /// The REF2 group reads routing slip index 1.
        /// </summary>
        public String _REF2_PHYS_FAX
        {
            get
            {
                return build_REF_PHYS_FAX(1);
            }
        }

        public String _REF2_PHYS_FULLNAME
        {
            get
            {
                return build_REF_PHYS_FULLNAME(1);
            }
        }

        public String _REF2_PHYS_INITIALS
        {
            get
            {
                return build_REF_PHYS_INITIALS(1);
            }
        }

        public String _REF2_PHYS_LASTNAME
        {
            get
            {
                return build_REF_PHYS_LASTNAME(1);
            }
        }

        public String _REF2_PHYS_MIDDLENAME
        {
            get
            {
                return build_REF_PHYS_MIDDLENAME(1);
            }
        }

        public String _REF2_PHYS_FIRSTNAME
        {
            get
            {
                return build_REF_PHYS_FIRSTNAME(1);
            }
        }

        public String _REF2_PHYS_DEGREE
        {
            get
            {
                return build_REF_PHYS_DEGREE(1);
            }
        }

        public String _REF2_PHYS_PHYSICIANID
        {
            get
            {
                return build_REF_PHYS_PHYSICIANID(1);
            }
        }

        public String _REF2_PHYS_PHONE
        {
            get
            {
                return build_REF_PHYS_PHONE(1);
            }
        }

        public String _REF2_PHYS_CITY
        {
            get
            {
                return build_REF_PHYS_CITY(1);
            }
        }

        public String _REF2_PHYS_PAGER
        {
            get
            {
                return build_REF_PHYS_PAGER(1);
            }
        }

        public String _REF2_PHYS_STATE
        {
            get
            {
                return build_REF_PHYS_STATE(1);
            }
        }

        public String _REF2_PHYS_ZIP
        {
            get
            {
                return build_REF_PHYS_ZIP(1);
            }
        }

        public String _REF2_PHYS_SUFFIX
        {
            get
            {
                return build_REF_PHYS_SUFFIX(1);
            }
        }

        public String _REF2_PHYS_ADDRESS1
        {
            get
            {
                return build_REF_PHYS_ADDRESS1(1);
            }
        }

        /// <summary>
        /// The REF3 group reads routing slip index 2.
        /// </summary>
        public String _REF3_PHYS_FAX
        {
            get
            {
                return build_REF_PHYS_FAX(2);
            }
        }

        public String _REF3_PHYS_FULLNAME
        {
            get
            {
                return build_REF_PHYS_FULLNAME(2);
            }
        }

        public String _REF3_PHYS_INITIALS
        {
            get
            {
                return build_REF_PHYS_INITIALS(2);
            }
        }

        public String _REF3_PHYS_LASTNAME
        {
            get
            {
                return build_REF_PHYS_LASTNAME(2);
            }
        }

        public String _REF3_PHYS_MIDDLENAME
        {
            get
            {
                return build_REF_PHYS_MIDDLENAME(2);
            }
        }

        public String _REF3_PHYS_FIRSTNAME
        {
            get
            {
                return build_REF_PHYS_FIRSTNAME(2);
            }
        }

        public String _REF3_PHYS_DEGREE
        {
            get
            {
                return build_REF_PHYS_DEGREE(2);
            }
        }

        public String _REF3_PHYS_PHYSICIANID
        {
            get
            {
                return build_REF_PHYS_PHYSICIANID(2);
            }
        }

        public String _REF3_PHYS_PHONE
        {
            get
            {
                return build_REF_PHYS_PHONE(2);
            }
        }

        public String _REF3_PHYS_CITY
        {
            get
            {
                return build_REF_PHYS_CITY(2);
            }
        }

        public String _REF3_PHYS_PAGER
        {
            get
            {
                return build_REF_PHYS_PAGER(2);
            }
        }

        public String _REF3_PHYS_STATE
        {
            get
            {
                return build_REF_PHYS_STATE(2);
            }
        }

        public String _REF3_PHYS_ZIP
        {
            get
            {
                return build_REF_PHYS_ZIP(2);
            }
        }

        public String _REF3_PHYS_SUFFIX
        {
            get
            {
                return build_REF_PHYS_SUFFIX(2);
            }
        }

        public String _REF3_PHYS_ADDRESS1
        {
            get
            {
                return build_REF_PHYS_ADDRESS1(2);
            }

        }

        /// <summary>
        /// The REF4 group reads routing slip index 3.
        /// </summary>
        public String _REF4_PHYS_FAX
        {
            get
            {
                return build_REF_PHYS_FAX(3);
            }
        }

        public String _REF4_PHYS_FULLNAME
        {
            get
            {
                return build_REF_PHYS_FULLNAME(3);
            }
        }

        public String _REF4_PHYS_INITIALS
        {
            get
            {
                return build_REF_PHYS_INITIALS(3);
            }
        }

        public String _REF4_PHYS_LASTNAME
        {
            get
            {
                return build_REF_PHYS_LASTNAME(3);
            }
        }

        public String _REF4_PHYS_MIDDLENAME
        {
            get
            {
                return build_REF_PHYS_MIDDLENAME(3);
            }
        }

        public String _REF4_PHYS_FIRSTNAME
        {
            get
            {
                return build_REF_PHYS_FIRSTNAME(3);
            }
        }

        public String _REF4_PHYS_DEGREE
        {
            get
            {
                return build_REF_PHYS_DEGREE(3);
            }
        }

        public String _REF4_PHYS_PHYSICIANID
        {
            get
            {
                return build_REF_PHYS_PHYSICIANID(3);
            }
        }

        public String _REF4_PHYS_PHONE
        {
            get
            {
                return build_REF_PHYS_PHONE(3);
            }
        }

        public String _REF4_PHYS_CITY
        {
            get
            {
                return build_REF_PHYS_CITY(3);
            }
        }

        public String _REF4_PHYS_PAGER
        {
            get
            {
                return build_REF_PHYS_PAGER(3);
            }
        }

        public String _REF4_PHYS_STATE
        {
            get
            {
                return build_REF_PHYS_STATE(3);
            }
        }

        public String _REF4_PHYS_ZIP
        {
            get
            {
                return build_REF_PHYS_ZIP(3);
            }
        }

        public String _REF4_PHYS_SUFFIX
        {
            get
            {
                return build_REF_PHYS_SUFFIX(3);
            }
        }

        public String _REF4_PHYS_ADDRESS1
        {
            get
            {
                return build_REF_PHYS_ADDRESS1(3);
            }
        }

        /// <summary>
        /// The REF5 group reads routing slip index 4.
        /// </summary>
        public String _REF5_PHYS_FAX
        {
            get
            {
                return build_REF_PHYS_FAX(4);
            }
        }

        public String _REF5_PHYS_FULLNAME
        {
            get
            {
                return build_REF_PHYS_FULLNAME(4);
            }
        }

        public String _REF5_PHYS_INITIALS
        {
            get
            {
                return build_REF_PHYS_INITIALS(4);
            }
        }

        public String _REF5_PHYS_LASTNAME
        {
            get
            {
                return build_REF_PHYS_LASTNAME(4);
            }
        }

        public String _REF5_PHYS_MIDDLENAME
        {
            get
            {
                return build_REF_PHYS_MIDDLENAME(4);
            }
        }

        public String _REF5_PHYS_FIRSTNAME
        {
            get
            {
                return build_REF_PHYS_FIRSTNAME(4);
            }
        }

        public String _REF5_PHYS_DEGREE
        {
            get
            {
                return build_REF_PHYS_DEGREE(4);
            }
        }

        public String _REF5_PHYS_PHYSICIANID
        {
            get
            {
                return build_REF_PHYS_PHYSICIANID(4);
            }
        }

        public String _REF5_PHYS_PHONE
        {
            get
            {
                return build_REF_PHYS_PHONE(4);
            }
        }

        public String _REF5_PHYS_CITY
        {
            get
            {
                return build_REF_PHYS_CITY(4);
            }
        }

        public String _REF5_PHYS_PAGER
        {
            get
            {
                return build_REF_PHYS_PAGER(4);
            }
        }

        public String _REF5_PHYS_STATE
        {
            get
            {
                return build_REF_PHYS_STATE(4);
            }
        }

        public String _REF5_PHYS_ZIP
        {
            get
            {
                return build_REF_PHYS_ZIP(4);
            }
        }

        public String _REF5_PHYS_SUFFIX
        {
            get
            {
                return build_REF_PHYS_SUFFIX(4);
            }
        }

        public String _REF5_PHYS_ADDRESS1
        {
            get
            {
                return build_REF_PHYS_ADDRESS1(4);
            }
        }

        /// <summary>
        /// Each build_REF helper checks the index against the number of slips, but only on the
        /// upper side. The callers shown pass 0 to 4. A missing slip gives "", while a missing
        /// field on an existing slip gives null, which RemoveNullBookmarks then drops.
        /// </summary>
        private String build_REF_PHYS_FAX(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.faxNumber;
            }
            else
                return "";
        }

        private String build_REF_PHYS_FULLNAME(int index)
        {
            // Uses the same full name rules as the dictating physician: both first and last names
            // are required, the middle name is padded with spaces, and ", title" is added when a
            // title exists.
            if (report.routingSlips.Length > index)
            {
                if (!(isEmpty(report.routingSlips[index].physician.firstName)) && !(isEmpty(report.routingSlips[index].physician.lastName)))
                {
                    String strTempMiddle = " ";

                    if (!(isEmpty(report.routingSlips[index].physician.middleName)))
                    {
                        strTempMiddle = " " + report.routingSlips[index].physician.middleName + " ";
                    }
                    String strTempTitle = "";
                    if (!(isEmpty(report.routingSlips[index].physician.title)))
                    {
                        strTempTitle = ", " + report.routingSlips[index].physician.title;
                    }
                    return report.routingSlips[index].physician.firstName + strTempMiddle + report.routingSlips[index].physician.lastName + strTempTitle;
                }
                else
                    return "";
            }
            else
                return "";
        }

        /// <summary>
        /// As with the other initials, the first and last names are checked for null or empty here.
        /// A slip physician with a null or empty name part gives "".
        /// </summary>
        private String build_REF_PHYS_INITIALS(int index)
        {
            if (report.routingSlips.Length > index)
            {
                if (!(isEmpty(report.routingSlips[index].physician.firstName))
                    && !(isEmpty(report.routingSlips[index].physician.lastName)))
                {
                    String strTempMiddle = "";
                    if (!(isEmpty(report.routingSlips[index].physician.middleName)))
                    {
                        // Only the first character of a non-empty middle name is used. Non-empty
                        // first and last names each have at least one character, so Substring(0,
                        // 1) cannot fail here.
                        strTempMiddle = report.routingSlips[index].physician.middleName.Substring(0, 1);
                    }
                    return report.routingSlips[index].physician.firstName.Substring(0, 1) + strTempMiddle + report.routingSlips[index].physician.lastName.Substring(0, 1);
                }
                else
                    return "";
            }
            else
                return "";
        }

        private String build_REF_PHYS_LASTNAME(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.lastName;
            }
            else
                return "";
        }

        private String build_REF_PHYS_MIDDLENAME(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.middleName;
            }
            else
                return "";
        }

        private String build_REF_PHYS_FIRSTNAME(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.firstName;
            }
            else
                return "";
        }

        private String build_REF_PHYS_DEGREE(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.title;
            }
            else
                return "";
        }

        private String build_REF_PHYS_PHYSICIANID(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.id;
            }
            else
                return "";
        }

        private String build_REF_PHYS_PHONE(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.phone;
            }
            else
                return "";
        }

        private String build_REF_PHYS_CITY(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.city;
            }
            else
                return "";
        }

        private String build_REF_PHYS_PAGER(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.pager;
            }
            else
                return "";
        }

        private String build_REF_PHYS_STATE(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.state;
            }
            else
                return "";
        }

        private String build_REF_PHYS_ZIP(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.zip;
            }
            else
                return "";
        }

        /// <summary>
        /// Reads the same title field as build_REF_PHYS_DEGREE.
        /// </summary>
        private String build_REF_PHYS_SUFFIX(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.title;
            }
            else
                return "";
        }

        private String build_REF_PHYS_ADDRESS1(int index)
        {
            if (report.routingSlips.Length > index)
            {
                return report.routingSlips[index].physician.pager;
            }
            else
                return "";
        }
        #endregion
        #region D
        public String _DICT_PHYS_CITY
        {
            get
            {
                return report.dictating.city;
            }
        }

        public String _DICT_PHYS_PAGER
        {
            get
            {
                return report.dictating.pager;
            }
        }

        public String _DICT_PHYS_PHONE
        {
            get
            {
                return report.dictating.phone;
            }
        }

        public String _DICT_PHYS_STATE
        {
            get
            {
                return report.dictating.state;
            }
        }

        public String _DICT_PHYS_ZIP
        {
            get
            {
                return report.dictating.zip;
            }
        }
        #endregion
        #region O
        public String _ORDER_PHYS_CITY
        {
            get
            {
                return report.order.orderingPhysician.city;
            }
        }

        public String _ORDER_PHYS_PAGER
        {
            get
            {
                return report.order.orderingPhysician.pager;
            }
        }

        public String _ORDER_PHYS_PHONE
        {
            get
            {
                return report.order.orderingPhysician.phone;
            }
        }

        public String _ORDER_PHYS_STATE
        {
            get
            {
                return report.order.orderingPhysician.state;
            }
        }

        public String _ORDER_PHYS_ZIP
        {
            get
            {
                return report.order.orderingPhysician.zip;
            }
        }

        public String _DICT_PHYS_ADDRESS1
        {
            get
            {
                return report.dictating.pager;
            }

        }

        public String _DICT_PHYS_SUFFIX
        {
            get
            {
                return report.dictating.title;
            }
        }
        public String _ORDER_PHYS_ADDRESS1
        {
            get
            {
                return report.order.orderingPhysician.pager;
            }
        }
        public String _ORDER_PHYS_SUFFIX
        {
            get
            {
                return report.order.orderingPhysician.title;
            }
        }
        #endregion
        #endregion

        #region Utilities

        /// <summary>
        /// Only null and "" count as empty. A name that is only spaces passes, and the spaces are
        /// carried into full names and initials.
        /// </summary>
        private bool isEmpty(String text)
        {
            if (text == null || text == "") return true; else return false;
        }

        /// <summary>
        /// Returns a new table with every entry whose value is non-null, and leaves the input
        /// unchanged. Applied after PopulateBookmarks, it drops names that matched no property and
        /// properties that returned null. An empty string is kept.
        /// </summary>
        public Hashtable RemoveNullBookmarks(Hashtable bookmarks)
        {
            Hashtable filteredBookmarks = new Hashtable();
            // Adding to a separate table avoids changing the table being enumerated. Every key
            // must be a string, or the foreach cast throws.
            foreach (string bookmarkName in bookmarks.Keys)
            {
                if (bookmarks[bookmarkName] != null)
                    filteredBookmarks.Add(bookmarkName, bookmarks[bookmarkName]);
            }
            return filteredBookmarks;
        }

        /// <summary>
        /// Finds bookmark names that are not yet recorded among the values of
        /// currentCustomProperties. Each new name is given the next key in the series
        /// validBookmark1, validBookmark2, and so on. The result holds only the new entries, plus
        /// the updated count when there is at least one.
        /// </summary>
        public Hashtable GetNewCustomPropertyBookmarkCatalog(Hashtable bookmarks, Hashtable currentCustomProperties)
        {
            Hashtable newCustomProperties = new Hashtable();
            int validBookmarkCnt;
            try
            {
                // A missing count gives a null string, which Convert.ToInt32 turns into 0. A value
                // that is not a string, or is not numeric, throws and is handled below.
                validBookmarkCnt = Convert.ToInt32((String)currentCustomProperties["validBookmarkCnt"]);
            }
            catch
            {
                // If the count cannot be read, numbering starts again from validBookmark1.
                validBookmarkCnt = 0;
            }
            foreach (string bkmkName in bookmarks.Keys)
            {
                // ContainsValue scans every value in the current properties, so a name already
                // stored under any key is skipped.
                if (!currentCustomProperties.ContainsValue(bkmkName))
                {
                    validBookmarkCnt += 1;
                    // With a stored count of "3" and new names C and D, the keys become
                    // validBookmark4 and validBookmark5. Which name gets which number follows the
                    // Hashtable's enumeration order.
                    newCustomProperties.Add("validBookmark" + validBookmarkCnt.ToString(), bkmkName);
                }
            }
            if (newCustomProperties.Count > 0)
            {
                // The count is stored as an int, not as a string, and only when something new was
                // added. With nothing new, the table comes back empty.
                newCustomProperties.Add("validBookmarkCnt", validBookmarkCnt);
            }
            return newCustomProperties;
        }

        /// <summary>
        /// Replaces each value in the table passed in with the text of the matching property. It
        /// writes null where no property matches. The keys stay the same.
        /// </summary>
        public void PopulateBookmarks(Hashtable bookmarks)
        {
            Type type = this.GetType();
            string[] arrKeys = new String[bookmarks.Count];
            // The keys are copied first because assigning through the indexer below changes the
            // Hashtable. That would make an enumerator over Keys throw.
            bookmarks.Keys.CopyTo(arrKeys, 0);
            foreach (string bkmkName in arrKeys)
            {
                try
                {
                    string header = "HEADER_";
                    string footer = "FOOTER_";
                    string alteredBookmarkName;
                    // The prefix check is case-sensitive. "HEADER_ADMIT_DATE" looks up
                    // _ADMIT_DATE, but "header_admit_date" keeps its prefix, looks up
                    // _HEADER_ADMIT_DATE, and ends up null.
                    if (bkmkName.StartsWith(header))
                    {
                        alteredBookmarkName = bkmkName.Substring(header.Length, bkmkName.Length - header.Length);
                    }
                    else if (bkmkName.StartsWith(footer))
                    {
                        alteredBookmarkName = bkmkName.Substring(footer.Length, bkmkName.Length - footer.Length);
                    }
                    else
                    {
                        alteredBookmarkName = bkmkName;
                    }

                    // The lookup name is "_" plus the upper-cased bookmark name, so "patient_sex"
                    // reads _PATIENT_SEX. The cast holds because every bookmark property returns a
                    // string.
                    String bkmkVal = (String)type.InvokeMember("_" + alteredBookmarkName.ToUpper(), BindingFlags.GetProperty, null, this, null);
                    bookmarks[bkmkName] = bkmkVal;
                }
                catch (MissingMethodException)
                {
                    // Only an unmatched name is caught here. An exception thrown inside a getter,
                    // such as one caused by a null sub-object of the report, is not caught and
                    // leaves the loop. The keys not yet reached keep their old values.
                    bookmarks[bkmkName] = null;
                }
            }
        }
        
        #endregion
    }
}
