/*
 * Declares plain data-holder classes, each made only of public get/set auto-properties with no
 * methods, constructors or checks. Any code can create, fill and read them, and none refers to
 * another. A property never set keeps its type's default: null for a String, 0 for numbers and
 * DateTime.MinValue for dates.
 */
using System;
using System.ComponentModel.Design;
using System.Data.Odbc;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;

namespace DorraTra
{
    public class GBEpicorCompany
    {
        public String company_code { get; set; }
        public String description { get; set;}
        public String db_name { get; set; }
    }
    public class GBCheckYear {
        public int iCount { get; set; }
    }
    public class GBYears {
        public String item { get; set; }
        public String info { get; set; }
    }
    public class GBBooks
    {
        public String item { get; set; }
        public String info { get; set; }
    }
    public class GBSegmentDef
    {
        public String item { get; set; }
        public String info { get; set; }

        /// <summary>
        /// These flags are short rather than bool, so any value from -32768 to 32767 fits, not just
        /// true or false.
        /// </summary>
        public short is_natural { get; set; }
        public short is_glref {  get; set; }
    }

    public class GBAccountCategories
    {
        public int prosp_type_code { get; set; }
        public short type_code { get; set; }

        public String type_description { get; set; }
    }
    public class GBSegmentValues
    {
        public String code { get; set; }
        public String description { get; set; }
        public String short_desc { get; set; }
        public short account_type { get; set; }
    }

    public class GBCalendar
    {
        public int fiscal_year { get; set; }
        /// <summary>
        /// These dates are DateTime while pstart and pend below are String; nothing here keeps the
        /// two pairs in step.
        /// </summary>
        public DateTime period_start_date { get; set; }
        public DateTime period_end_date { get; set; }
        public String period_description { get; set; }
        public short current_period { get; set; }
        public short period_type { get; set; }

        public String pstart { get; set; }
        public String pend { get; set; }
    }

    public class GBCurrencies
    {
        public String currency_code { get; set; }
        public String description { get; set; }
        public String curr_symbol { get; set; }
        /// <summary>
        /// The precision is held as text, so a caller needing a number must parse it and handle
        /// text that isn't one.
        /// </summary>
        public String curr_precision {  get; set; }
        public int def_cur { get; set; }

    }

    public class GBTransactions
    {
        public DateTime postingDate { get; set; }
        public String nat_cur_code { get; set; }
        public String description { get; set; }
        /// <summary>
        /// Ten fixed segment slots; the class keeps no count of how many are filled, so unused ones
        /// stay null.
        /// </summary>
        public String seg1 { get; set; }
        public String seg2 { get; set; }
        public String seg3 { get; set; }
        public String seg4 { get; set; }
        public String seg5 { get; set; }
        public String seg6 { get; set; }
        public String seg7 { get; set; }
        public String seg8 { get; set; }
        public String seg9 { get; set; }
        public String seg10 { get; set; }
        /// <summary>
        /// Both balances are double, so decimal amounts such as 0.1 are stored as binary
        /// approximations and sums may drift slightly.
        /// </summary>
        public double balance { get; set; }
        public double nat_balance { get; set; }
        public String tdesc { get; set; }
        public String jdesc { get; set; }
        public DateTime tapl { get; set; }
        public String tdoc { get; set; }
        public String tsdoc { get; set; }
        public String tref { get; set; }
        public String ttype { get; set; }
        public String tsid { get; set; }
        public String tbat { get; set; }

        public String tcur { get; set; }
        public double trate { get; set; }
        public String tcomp { get; set; }
        public String treftype { get; set; }
        public String tjtype { get; set; }
        public String ddoc1 { get; set; }
        public String ddoc2 { get; set; }

    }
}
