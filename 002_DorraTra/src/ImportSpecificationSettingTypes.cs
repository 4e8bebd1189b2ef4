namespace DorraTra
{
    /// <summary>
    /// setting_type codes of gl_integration_settings, in the order SaveIntegrationSettings
    /// writes them for each link.
    /// </summary>
    public enum ImportSpecificationSettingTypes
    {
        ChartOfAccounts = 0,
        Year = 1,
        Period = 2,
        IncludeInIntegration = 3,
        IntegrateSegments = 4,
        IntegrateBalances = 5
    }
}
