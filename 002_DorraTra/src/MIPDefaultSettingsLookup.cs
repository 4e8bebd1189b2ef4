/*
 * Plain data holder for a legal entity's default fiscal calendar, reporting currency, chart of
 * accounts and numeric ledger record id.
 */
namespace DorraTra
{
    public class MIPDefaultSettingsLookup
    {
        public string LegalEntityId { get; set; }
        public string FiscalCalendar { get; set; }
        public string ReportingCurrency { get; set; }
        public string ChartOfAccounts { get; set; }
        public long LedgerRecId { get; set; }
    }

}
